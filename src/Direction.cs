/*
 * Lists three side choices: Left, Right, or Both together.
 */
using UnityEngine;

public enum Direction{
	Left,Right,Both
}

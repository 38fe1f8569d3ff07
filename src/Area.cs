/*
 * Enumerates the regions a GoalEvent can report, including a None value.
 */
using UnityEngine;

public enum Area{
	Top,Left,Right,Normal,CornerLeft,CornerRight,None
}

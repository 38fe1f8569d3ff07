/*
 * Callback signature reporting whether a goal occurred and its Area.
 */
using UnityEngine;

public delegate void GoalEvent(bool isGoal,Area area);

/*
 * Declares two serializable enums: axis choices X, Y, Z, and seven control states.
 */
using System;
using UnityEngine;

[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z,
}

[Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}

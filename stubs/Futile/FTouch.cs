/*
 * Stand-in for Futile's FTouch: one touch, with its global position and phase.
 */
using UnityEngine;

public struct FTouch
{
	public Vector2 position;
	public TouchPhase phase;
}

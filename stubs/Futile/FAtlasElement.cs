/*
 * Stand-in for Futile's FAtlasElement: a named image of an atlas and its size in points.
 */
using UnityEngine;

public class FAtlasElement
{
	public string name;
	public Vector2 sourceSize;
}

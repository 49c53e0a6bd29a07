/*
 * Stand-in for Futile's RXRectExtensions: extension methods on Rect.
 */
using UnityEngine;

public static class RXRectExtensions
{
	// The rect grown by expansionAmount on every side.
	public static Rect CloneWithExpansion(this Rect rect, float expansionAmount)
	{
		return new Rect(rect.x - expansionAmount, rect.y - expansionAmount, rect.width + expansionAmount * 2, rect.height + expansionAmount * 2);
	}
}

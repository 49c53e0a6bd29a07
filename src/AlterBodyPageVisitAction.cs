/*
 * Page visit action that adds an amount (negative to take away) to the current body points, kept
 * between 0 and the maximum.
 */
using System;

public class AlterBodyPageVisitAction : PageVisitAction
{
	protected int _amount;

	public AlterBodyPageVisitAction(int amount)
	{
		_amount = amount;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		int bodyPoints = bookmark.GetCurrentBodyPoints() + _amount;
		bookmark.SetCurrentBodyPoints(Math.Max(0, Math.Min(bodyPoints, bookmark.GetMaxBodyPoints())));
	}
}

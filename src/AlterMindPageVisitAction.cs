/*
 * Page visit action that adds an amount (negative to take away) to the current mind points, kept
 * between 0 and the maximum.
 */
using System;

public class AlterMindPageVisitAction : PageVisitAction
{
	protected int _amount;

	public AlterMindPageVisitAction(int amount)
	{
		_amount = amount;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		int mindPoints = bookmark.GetCurrentMindPoints() + _amount;
		bookmark.SetCurrentMindPoints(Math.Max(0, Math.Min(mindPoints, bookmark.GetMaxMindPoints())));
	}
}

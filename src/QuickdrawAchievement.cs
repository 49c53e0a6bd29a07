/*
 * Defines the "Quickdraw" achievement, unlocked whenever the bookmark's current page id is "1003".
 * The remaining methods return its fixed id, name, description and icon.
 */
using System;

public class QuickdrawAchievement : Achievement
{
	public QuickdrawAchievement ()
	{
	}

	public string GetId()
	{
		return "quick";
	}

	public string GetName()
	{
		return "Quickdraw";
	}

	public string GetDescription()
	{
		return "Give Stetson his comeuppance\n(and comedownance).";
	}

	public string GetIconElementName()
	{
		return "scavenge_background_wood";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("1003"))
		{
			return true;
		}

		return false;
	}
}

/*
 * Defines the "Beaten Keaton" achievement, unlocked whenever the bookmark's current page id is
 * "056". The other methods return fixed id, name, description and icon strings.
 */
using System;

public class BeatenKeatonAchievement : Achievement
{
	public BeatenKeatonAchievement ()
	{
	}

	public string GetId()
	{
		return "keat";
	}

	public string GetName()
	{
		return "Beaten Keaton";
	}

	public string GetDescription()
	{
		return "Win your first bout of fisticuffs!";
	}

	public string GetIconElementName()
	{
		return "keaton";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("056"))
		{
			return true;
		}

		return false;
	}
}

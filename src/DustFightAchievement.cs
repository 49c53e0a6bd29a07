/*
 * Defines the "Dust Fight" achievement, unlocked whenever the bookmark's current page id is
 * "1137". The remaining methods return its fixed id, name, description and icon.
 */
using System;

public class DustFightAchievement : Achievement
{
	public DustFightAchievement ()
	{
	}

	public string GetId()
	{
		return "dust";
	}

	public string GetName()
	{
		return "Dust Fight";
	}

	public string GetDescription()
	{
		return "Clear out the dust mite lair.";
	}

	public string GetIconElementName()
	{
		return "dust_mites";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("1137"))
		{
			return true;
		}

		return false;
	}
}

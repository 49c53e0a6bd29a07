/*
 * Defines the "Diamond Geezer" achievement, unlocked whenever the bookmark's current page id is
 * "1966". The remaining methods return its fixed id, name, description and icon.
 */
using System;

public class DiamondGeezerAchievement : Achievement
{
	public DiamondGeezerAchievement ()
	{
	}

	public string GetId()
	{
		return "diamond";
	}

	public string GetName()
	{
		return "Diamond Geezer";
	}

	public string GetDescription()
	{
		return "Return a sealed box to its rightful owner.";
	}

	public string GetIconElementName()
	{
		return "sealed_metal_box";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("1966"))
		{
			return true;
		}

		return false;
	}
}

/*
 * Defines the "Round Won" achievement, unlocked whenever the bookmark's current page id is "731".
 * The remaining methods return its fixed id, name, description and icon.
 */
using System;

public class RoundWonAchievement : Achievement
{
	public RoundWonAchievement ()
	{
	}

	public string GetId()
	{
		return "won";
	}

	public string GetName()
	{
		return "Round Won";
	}

	public string GetDescription()
	{
		return "Beat the feral dog without Keaton's help.";
	}

	public string GetIconElementName()
	{
		return "attack_dog";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("731"))
		{
			return true;
		}

		return false;
	}
}

/*
 * Defines the "Survivor" achievement, unlocked whenever the bookmark's current page id is "040".
 * The other methods return fixed identifying strings.
 */
using System;

public class SurvivorAchievement : Achievement
{
	public SurvivorAchievement ()
	{
	}

	public string GetId()
	{
		return "sur";
	}

	public string GetName()
	{
		return "Survivor";
	}

	public string GetDescription()
	{
		return "Survive End-Day.";
	}

	public string GetIconElementName()
	{
		return "shelter_view";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("040"))
		{
			return true;
		}

		return false;
	}
}

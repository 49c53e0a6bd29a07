/*
 * Defines the "Completionist" achievement, unlocked on page "2147" when the "completionist"
 * counter is at least 100 and pages "1143", "1137" and "2095" have all been visited.
 */
using System;

public class CompletionistAchievement : Achievement
{
	public CompletionistAchievement ()
	{
	}

	public string GetId()
	{
		return "comp";
	}

	public string GetName()
	{
		return "Completionist";
	}

	public string GetDescription()
	{
		return "Read the vast majority of pages in\n'The Eighth Continent' in a single playthrough.";
	}

	public string GetIconElementName()
	{
		return "book";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCounter("completionist") >= 100
			&& bookmark.IsPageVisited("1143") && bookmark.IsPageVisited("1137") && bookmark.IsPageVisited("2095")
			&& "2147".Equals(bookmark.GetCurrentPageId()))
		{
			return true;
		}

		return false;
	}
}

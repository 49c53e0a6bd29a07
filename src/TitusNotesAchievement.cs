/*
 * Defines the "Titus Notes" achievement, unlocked whenever the bookmark's current page id is
 * "779". The remaining methods return its fixed id, name, description and icon.
 */
using System;

public class TitusNotesAchievement : Achievement
{
	public TitusNotesAchievement ()
	{
	}

	public string GetId()
	{
		return "titus";
	}

	public string GetName()
	{
		return "Titus Notes";
	}

	public string GetDescription()
	{
		return "Find the note to Titus.";
	}

	public string GetIconElementName()
	{
		return "note";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("779"))
		{
			return true;
		}

		return false;
	}
}

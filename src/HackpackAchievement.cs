/// <summary>
/// Defines the "Hackpack" achievement, unlocked when the bookmark's cash exceeds 49, that is, 50 or
/// more, on any page.
/// </summary>
public class HackpackAchievement : Achievement
{
	public HackpackAchievement ()
	{
	}

	public string GetId()
	{
		return "hack";
	}

	public string GetName()
	{
		return "Hackpack";
	}

	public string GetDescription()
	{
		return "Save up 50 hack.";
	}

	public string GetIconElementName()
	{
		return "hack_metal";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCash() > 49)
		{
			return true;
		}

		return false;
	}
}

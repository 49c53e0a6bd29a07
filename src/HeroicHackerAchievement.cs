/// <summary>
/// Defines the "Heroic Hacker" achievement, unlocked when the "hacks_won" counter exceeds 9, that
/// is, ten or more wins.
/// </summary>
public class HeroicHackerAchievement : Achievement
{
	public HeroicHackerAchievement ()
	{
	}

	public string GetId()
	{
		return "hacking";
	}

	public string GetName()
	{
		return "Heroic Hacker";
	}

	public string GetDescription()
	{
		return "Win ten Hacking games.";
	}

	public string GetIconElementName()
	{
		return "hack_battery";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCounter("hacks_won") > 9)
		{
			return true;
		}

		return false;
	}
}

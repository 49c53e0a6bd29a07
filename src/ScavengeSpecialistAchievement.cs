/// <summary>
/// Defines the "Scavenge Specialist" achievement, unlocked when the "scavenges_won" counter exceeds
/// 9, that is, ten or more wins, on any page.
/// </summary>
public class ScavengeSpecialistAchievement : Achievement
{
	public ScavengeSpecialistAchievement ()
	{
	}

	public string GetId()
	{
		return "scav";
	}

	public string GetName()
	{
		return "Scavenge Specialist";
	}

	public string GetDescription()
	{
		return "Win ten Scavenge games.";
	}

	public string GetIconElementName()
	{
		return "backpack";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCounter("scavenges_won") > 9)
		{
			return true;
		}

		return false;
	}
}

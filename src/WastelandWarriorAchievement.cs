/// <summary>
/// Defines the "Wasteland Warrior" achievement, unlocked when the "fights_won" counter exceeds 9,
/// that is, ten or more wins, on any page.
/// </summary>
public class WastelandWarriorAchievement : Achievement
{
	public WastelandWarriorAchievement ()
	{
	}

	public string GetId()
	{
		return "warrior";
	}

	public string GetName()
	{
		return "Wasteland Warrior";
	}

	public string GetDescription()
	{
		return "Defeat ten enemies.";
	}

	public string GetIconElementName()
	{
		return "pda_combat_cards_icon";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCounter("fights_won") > 9)
		{
			return true;
		}

		return false;
	}
}

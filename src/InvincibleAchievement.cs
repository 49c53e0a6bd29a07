/*
 * Defines the "I Am Invincible!" achievement, unlocked only on page "2123" and only if the
 * "fights_lost" counter is still zero there.
 */
using System;

public class InvincibleAchievement : Achievement
{
	public InvincibleAchievement ()
	{
	}

	public string GetId()
	{
		return "inv";
	}

	public string GetName()
	{
		return "I Am Invincible!";
	}

	public string GetDescription()
	{
		return "Never lose a fight.";
	}

	public string GetIconElementName()
	{
		return "health_vial_example";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.GetCurrentPageId().Equals("2123")
			&& bookmark.GetCounter("fights_lost") == 0)
		{
			return true;
		}

		return false;
	}
}

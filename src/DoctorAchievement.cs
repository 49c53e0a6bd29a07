/// <summary>
/// Defines an achievement that unlocks when the bookmark's inventory holds three or more first aid
/// kits, and returns constant id, name, description and icon strings.
/// </summary>
public class DoctorAchievement : Achievement
{
	public DoctorAchievement ()
	{
	}

	public string GetId()
	{
		return "doc";
	}

	public string GetName()
	{
		return "Trust Me, I'm a Doctor";
	}

	public string GetDescription()
	{
		return "Have three first aid kits in your inventory.";
	}

	public string GetIconElementName()
	{
		return "first_aid";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		// A count above two means three or more kits unlock it, while a count of exactly two
		// returns false.
		if (bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT) > 2)
		{
			return true;
		}

		return false;
	}
}

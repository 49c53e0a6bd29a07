/// <summary>
/// An achievement unlocked when the bookmark's current page is 2147.
/// </summary>
public class AllPointsNorthAchievement : Achievement
{

	public AllPointsNorthAchievement()
	{
	}

	public string GetId()
	{
		return "all";
	}

	public string GetName()
	{
		return "All Points North";
	}

	public string GetDescription()
	{
		return "Complete 'The Eighth Continent'.";
	}

	public string GetIconElementName()
	{
		return "trike";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		// Only the current page counts, so after reaching that page and moving on, the condition
		// is no longer met.
		if(bookmark.GetCurrentPageId().Equals("2147")) {
			return true;
		}
		
		return false;
	}
}

/// <summary>
/// An achievement unlocked once pages 008, 009 and 010 have all been visited.
/// </summary>
public class AshAchievement : Achievement
{

	public AshAchievement()
	{
	}

	public string GetId()
	{
		return "ash";
	}

	public string GetName()
	{
		return "Reduced to Ashes";
	}

	public string GetDescription()
	{
		return "Fully explore the site of your family's\ndisappearance.";
	}

	public string GetIconElementName()
	{
		return "family_ash";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		// The order of visits does not matter; all three pages must be marked as visited in the
		// bookmark.
		if(bookmark.IsPageVisited("008") && bookmark.IsPageVisited("009") && bookmark.IsPageVisited("010")) {
			return true;
		}
		
		return false;
	}
}

/// <summary>
/// Defines the "Get Outer Ear" achievement, unlocked once pages "871" and "886" have both been
/// visited, in either order and regardless of the current page.
/// </summary>
public class GetOuterEarAchievement : Achievement
{
	public GetOuterEarAchievement ()
	{
	}

	public string GetId()
	{
		return "ear";
	}

	public string GetName()
	{
		return "Get Outer Ear";
	}

	public string GetDescription()
	{
		return "Defeat both the adult Earwigs.";
	}

	public string GetIconElementName()
	{
		return "earwig";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		if (bookmark.IsPageVisited("871") && bookmark.IsPageVisited("886"))
		{
			return true;
		}

		return false;
	}
}

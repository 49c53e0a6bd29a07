/*
 * An achievement: its id, the name, description and icon shown for it, and the test on a bookmark
 * that unlocks it.
 */
public interface Achievement
{
	string GetId();

	string GetName();

	string GetDescription();

	string GetIconElementName();

	bool CheckUnlockConditionsMet(Bookmark bookmark);
}

/// <summary>
/// Defines the "Code Breaker" achievement. It casts the bookmark to EighthContinentBookmark and
/// unlocks only if the journal list is non-empty and every entry is decrypted, stopping at the
/// first undecrypted one.
/// </summary>
public class CodeBreakerAchievement : Achievement
{
	public CodeBreakerAchievement ()
	{
	}

	public string GetId()
	{
		return "code";
	}

	public string GetName()
	{
		return "Code Breaker";
	}

	public string GetDescription()
	{
		return "Decrypt all 20 of your father's journal entries.";
	}

	public string GetIconElementName()
	{
		return "pda_journal_icon";
	}

	public bool CheckUnlockConditionsMet(Bookmark bookmark)
	{
		EighthContinentBookmark bookmark8 = (EighthContinentBookmark)bookmark;

		if (bookmark8.journalEntryList.Count > 0)
		{
			bool allDecrypted = true;
			for (int i = 0; i < bookmark8.journalEntryList.Count; i++)
			{
				if (!bookmark8.journalEntryList[i].isDecrypted)
				{
					allDecrypted = false;
					break;
				}
			}
			return allDecrypted;
		}

		return false;
	}
}

/*
 * The bookmark of this story: the gamebook state plus the reader's initials, when it was last
 * saved, the achievements unlocked and the 20 entries of the father's journal. It starts with an
 * empty inventory and deck. Whether a fight is in progress is only known while playing and is not
 * saved. Saving stamps the bookmark with the current time.
 */
using System;
using System.Collections.Generic;

public class EighthContinentBookmark : Bookmark
{
	public const int JOURNAL_ENTRY_COUNT = 20;

	protected string _name;
	protected DateTime _timestamp;
	protected bool _isFightInProgress;
	protected List<string> _unlockedAchievementIdList = new List<string>();
	protected List<JournalEntry> _journalEntryList = new List<JournalEntry>();

	public EighthContinentBookmark() : base()
	{
		_inventory = new EighthContinentInventory();
		_deck = new EighthContinentDeck();
		for(int i = 0; i < JOURNAL_ENTRY_COUNT; i++)
		{
			_journalEntryList.Add(new JournalEntry());
		}
	}

	public string name
	{
		get{return _name;}
		set{_name = value;}
	}

	public DateTime timestamp
	{
		get{return _timestamp;}
	}

	public bool isFightInProgress
	{
		get{return _isFightInProgress;}
		set{_isFightInProgress = value;}
	}

	public List<JournalEntry> journalEntryList
	{
		get{return _journalEntryList;}
	}

	public bool IsAchievementUnlocked(string achievementId)
	{
		return _unlockedAchievementIdList.Contains(achievementId);
	}

	public void UnlockAchievement(string achievementId)
	{
		if(!_unlockedAchievementIdList.Contains(achievementId))
		{
			_unlockedAchievementIdList.Add(achievementId);
		}
	}

	/// <summary>
	/// "Epilogue" once the epilogue flag is set, otherwise "Chapter N" for the highest ch_N flag, or
	/// an empty string before the first chapter.
	/// </summary>
	public static string GetChapterName(EighthContinentBookmark bookmark)
	{
		if(bookmark.IsFlagged("epilogue"))
		{
			return "Epilogue";
		}

		int highestChapter = 0;
		for(int i = 0; i < bookmark._flagList.Count; i++)
		{
			int chapter;
			if(bookmark._flagList[i].StartsWith("ch_") && int.TryParse(bookmark._flagList[i].Substring(3), out chapter) && chapter > highestChapter)
			{
				highestChapter = chapter;
			}
		}

		if(highestChapter == 0)
		{
			return "";
		}
		return "Chapter " + highestChapter;
	}

	public override void Save(string keyPrefix)
	{
		_timestamp = DateTime.Now;

		base.Save(keyPrefix);
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "name", _name ?? PlayerPrefsSerializationUtils.DEFAULT_STRING_VALUE);
		// PlayerPrefs holds no 64-bit integers, so the ticks are saved as text.
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "timestamp", _timestamp.Ticks.ToString());
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "unlockedAchievementIdList", _unlockedAchievementIdList);
		for(int i = 0; i < _journalEntryList.Count; i++)
		{
			PlayerPrefsSerializationUtils.SaveBoolean(keyPrefix, "journalEntryList" + PlayerPrefsSerializationUtils.KEY_SEPARATOR + i + PlayerPrefsSerializationUtils.KEY_SEPARATOR + "isDecrypted", _journalEntryList[i].isDecrypted);
		}
	}

	public override void Load(string keyPrefix)
	{
		base.Load(keyPrefix);
		_name = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "name");
		string ticks = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "timestamp");
		if(ticks != null)
		{
			_timestamp = new DateTime(long.Parse(ticks));
		}
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "unlockedAchievementIdList", _unlockedAchievementIdList);
		for(int i = 0; i < _journalEntryList.Count; i++)
		{
			_journalEntryList[i].isDecrypted = PlayerPrefsSerializationUtils.LoadBoolean(keyPrefix, "journalEntryList" + PlayerPrefsSerializationUtils.KEY_SEPARATOR + i + PlayerPrefsSerializationUtils.KEY_SEPARATOR + "isDecrypted");
		}
	}
}

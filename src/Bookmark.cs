/*
 * The state of one reading of a gamebook: the pages visited and the current one, named counters
 * (0 until added to) and flags, cash, current and maximum body and mind points, the inventory and
 * the combat deck. A subclass makes the inventory and the deck. Save and Load write and read all of
 * it under a key prefix through PlayerPrefsSerializationUtils.
 */
using System.Collections.Generic;

public abstract class Bookmark : PlayerPrefsSerializable
{
	/// <summary>
	/// Each page id is held once, since SetPageVisited skips ids already there; the order is that
	/// of first visits.
	/// </summary>
	protected List<string> _visitedPageIdList = new List<string>();
	protected string _currentPageId;
	/// <summary>
	/// Parallel lists: counter i is named _counterNameList[i] and holds _counterValueList[i].
	/// </summary>
	protected List<string> _counterNameList = new List<string>();
	protected List<int> _counterValueList = new List<int>();
	/// <summary>
	/// Each flag is held once because SetFlag skips duplicates, so a single UnsetFlag clears it.
	/// </summary>
	protected List<string> _flagList = new List<string>();
	protected int _cash;
	protected int _currentBodyPoints;
	protected int _maxBodyPoints;
	protected int _currentMindPoints;
	protected int _maxMindPoints;
	protected Inventory _inventory;
	protected Deck _deck;

	public bool IsPageVisited(string pageId)
	{
		return _visitedPageIdList.Contains(pageId);
	}

	public void SetPageVisited(string pageId)
	{
		if(!_visitedPageIdList.Contains(pageId))
		{
			_visitedPageIdList.Add(pageId);
		}
	}

	public string GetCurrentPageId()
	{
		return _currentPageId;
	}

	public void SetCurrentPageId(string pageId)
	{
		_currentPageId = pageId;
	}

	/// <summary>
	/// A linear search of the names; an unknown name reads 0 without being added, so reading a
	/// counter never grows the lists.
	/// </summary>
	public int GetCounter(string counterName)
	{
		int index = _counterNameList.IndexOf(counterName);
		if(index == -1)
		{
			return 0;
		}
		return _counterValueList[index];
	}

	/// <summary>
	/// A new name is appended with the amount as its value, as if it had started at 0: adding 2 to
	/// "keys" and then -1 leaves keys at 1.
	/// </summary>
	public void AddToCounter(string counterName, int amount)
	{
		int index = _counterNameList.IndexOf(counterName);
		if(index == -1)
		{
			_counterNameList.Add(counterName);
			_counterValueList.Add(amount);
		}
		else
		{
			_counterValueList[index] += amount;
		}
	}

	public bool IsFlagged(string flag)
	{
		return _flagList.Contains(flag);
	}

	public void SetFlag(string flag)
	{
		if(!_flagList.Contains(flag))
		{
			_flagList.Add(flag);
		}
	}

	/// <summary>
	/// Removing a flag that is not set does nothing.
	/// </summary>
	public void UnsetFlag(string flag)
	{
		_flagList.Remove(flag);
	}

	public int GetCash()
	{
		return _cash;
	}

	/// <summary>
	/// Adds without any bound, so cash can drop below 0; the cash conditions compare it as it
	/// stands.
	/// </summary>
	public void AlterCash(int amount)
	{
		_cash += amount;
	}

	public void SetCash(int amount)
	{
		_cash = amount;
	}

	public int GetCurrentBodyPoints()
	{
		return _currentBodyPoints;
	}

	/// <summary>
	/// Stores the value as given; AlterBodyPageVisitAction clamps it to 0..max before calling.
	/// </summary>
	public void SetCurrentBodyPoints(int value)
	{
		_currentBodyPoints = value;
	}

	public int GetMaxBodyPoints()
	{
		return _maxBodyPoints;
	}

	public void SetMaxBodyPoints(int value)
	{
		_maxBodyPoints = value;
	}

	public int GetCurrentMindPoints()
	{
		return _currentMindPoints;
	}

	/// <summary>
	/// No clamping here either; AlterMindPageVisitAction does it before calling.
	/// </summary>
	public void SetCurrentMindPoints(int value)
	{
		_currentMindPoints = value;
	}

	public int GetMaxMindPoints()
	{
		return _maxMindPoints;
	}

	public void SetMaxMindPoints(int value)
	{
		_maxMindPoints = value;
	}

	public Inventory GetInventory()
	{
		return _inventory;
	}

	/// <summary>
	/// The setter only swaps the reference; it does not set each card's deck field, which Deck.Add
	/// does.
	/// </summary>
	public Deck deck
	{
		get{return _deck;}
		set{_deck = value;}
	}

	/// <summary>
	/// Each field gets its own key name beneath keyPrefix, and the inventory and deck save under
	/// nested prefixes ending in "inventory" and "deck", so values are found by name and Load need
	/// not follow this order.
	/// </summary>
	public virtual void Save(string keyPrefix)
	{
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "visitedPageIdList", _visitedPageIdList);
		// SaveString skips null and would leave an older value in place, so null is saved as the
		// sentinel that LoadString turns back into null.
		PlayerPrefsSerializationUtils.SaveString(keyPrefix, "currentPageId", _currentPageId ?? PlayerPrefsSerializationUtils.DEFAULT_STRING_VALUE);
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "counterNameList", _counterNameList);
		// The two counter lists are saved under separate keys; Load has to read both to keep them
		// parallel.
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "counterValueList", _counterValueList);
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "flagList", _flagList);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "cash", _cash);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "currentBodyPoints", _currentBodyPoints);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "maxBodyPoints", _maxBodyPoints);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "currentMindPoints", _currentMindPoints);
		PlayerPrefsSerializationUtils.SaveInt(keyPrefix, "maxMindPoints", _maxMindPoints);
		_inventory.Save(keyPrefix + PlayerPrefsSerializationUtils.KEY_SEPARATOR + "inventory");
		_deck.Save(keyPrefix + PlayerPrefsSerializationUtils.KEY_SEPARATOR + "deck");
	}

	/// <summary>
	/// _inventory and _deck must already exist, as the subclass creates them; the lists are passed
	/// in to be filled in place, so the fields keep the same list objects.
	/// </summary>
	public virtual void Load(string keyPrefix)
	{
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "visitedPageIdList", _visitedPageIdList);
		_currentPageId = PlayerPrefsSerializationUtils.LoadString(keyPrefix, "currentPageId");
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "counterNameList", _counterNameList);
		PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "counterValueList", _counterValueList);
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "flagList", _flagList);
		_cash = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "cash");
		_currentBodyPoints = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "currentBodyPoints");
		_maxBodyPoints = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "maxBodyPoints");
		_currentMindPoints = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "currentMindPoints");
		_maxMindPoints = PlayerPrefsSerializationUtils.LoadInt(keyPrefix, "maxMindPoints");
		// These nested prefixes must match those built in Save, or the inventory and deck read
		// other keys.
		_inventory.Load(keyPrefix + PlayerPrefsSerializationUtils.KEY_SEPARATOR + "inventory");
		_deck.Load(keyPrefix + PlayerPrefsSerializationUtils.KEY_SEPARATOR + "deck");
	}
}

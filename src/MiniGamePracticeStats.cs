/*
 * Holds practice statistics for one mini-game as three parallel integer lists (games played, games
 * won and best score), each indexed by difficulty level and starting with four zero entries. Save
 * and Load pass each list to PlayerPrefsSerializationUtils under the caller's key prefix plus a
 * fixed suffix, so both must use the same prefix. The getters return the live lists, so callers
 * change the stats in place and then save them.
 */
using System.Collections.Generic;

public class MiniGamePracticeStats : PlayerPrefsSerializable
{
	/***********************************************************
	* CONSTRUCTORS
	***********************************************************/

	public MiniGamePracticeStats() : base() {
		// The loop runs for i = 0 to 3, so each list starts with four entries, indexes 0 to 3.
		for(int i = 0; i <= 3; i++) {
			_playedCountList.Add(0);
			_wonCountList.Add(0);
			_bestScoreList.Add(0);
		}
	}

	/***********************************************************
	* GETTERS / SETTERS
	***********************************************************/

	public List<int> playedCountList {
		get { return _playedCountList; }
	}

	public List<int> wonCountList {
		get { return _wonCountList; }
	}

	public List<int> bestScoreList {
		get { return _bestScoreList; }
	}

	/***********************************************************
	* COMMAND METHODS
	***********************************************************/

	public virtual void Save(string keyPrefix) {
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "playedCount", _playedCountList);
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "wonCount", _wonCountList);
		PlayerPrefsSerializationUtils.SaveIntList(keyPrefix, "bestScore", _bestScoreList);
	}
	
	public virtual void Load(string keyPrefix) {
		// Load fills the existing lists and never replaces them, so a list reference taken earlier
		// from a getter still sees the loaded values.
		PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "playedCount", _playedCountList);
		PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "wonCount",  _wonCountList);
		PlayerPrefsSerializationUtils.LoadIntList(keyPrefix, "bestScore", _bestScoreList);
	}

	/***********************************************************
	* PROPERTIES
	***********************************************************/

	protected List<int> _playedCountList = new List<int>();

	protected List<int> _wonCountList = new List<int>();

	protected List<int> _bestScoreList = new List<int>();
}

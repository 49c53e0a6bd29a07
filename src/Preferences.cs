/*
 * Wraps PlayerPrefs in static getters and setters, one pair per setting, each using a fixed key
 * and a default that applies until the key is written. Booleans are stored as ints through
 * GetPlayerPrefsBoolean and SetPlayerPrefsBoolean. The volume and mute setters also push the new
 * level to the sound player on EighthContinentBehaviour.INSTANCE, so that instance must exist
 * before Init or those setters run. Each save slot pairs a used or present flag with data saved
 * under a key prefix, and every loader returns a new object. Commit calls PlayerPrefs.Save to
 * write pending changes to storage.
 */
using UnityEngine;

public class Preferences
{
	/***********************************************************
	* CONSTANTS
	***********************************************************/

	public const int BOOLEAN_TRUE = 0;

	/// <summary>
	/// True is stored as 0 and false as 1, the reverse of the usual mapping.
	/// </summary>
	public const int BOOLEAN_FALSE = 1;

	/// <summary>
	/// These are the values stored under pageTurnAnimation. Fast is returned until a value is set.
	/// </summary>
	public const int PAGE_TURN_ANIMATION_FAST = 0;

	public const int PAGE_TURN_ANIMATION_SLOW = 1;

	public const int PAGE_TURN_ANIMATION_NONE = 2;

	/// <summary>
	/// These are the values stored under screenOrientation. Auto is returned until a value is set.
	/// </summary>
	public const int SCREEN_ORIENTATION_AUTO = 0;

	public const int SCREEN_ORIENTATION_PORTRAIT = 1;

	public const int SCREEN_ORIENTATION_LANDSCAPE = 2;

	/// <summary>
	/// These are key prefixes for SaveMiniGamePracticeStats and LoadMiniGamePracticeStats, one for
	/// each mini-game.
	/// </summary>
	public const string MINI_GAME_PRACTICE_STATS_SCAVENGE = "scavengePracticeStats";

	public const string MINI_GAME_PRACTICE_STATS_HACK = "hackPracticeStats";

	public const string MINI_GAME_PRACTICE_STATS_FIGHT = "fightPracticeStats";

	/***********************************************************
	* CONSTRUCTORS
	***********************************************************/

	public Preferences()
	{
	}


	/***********************************************************
	* STATIC METHODS
	***********************************************************/

	public static void Init()
	{
		// Applies the stored effect and music levels to the sound player, including muting.
		UpdateSoundEffectVolume();
		UpdateMusicVolume();
	}

	public static float GetFontScaleProportion() {
		return PlayerPrefs.GetFloat("fontScaleProportion", 0.5f);
	}

	public  static void SetFontScaleProportion(float fontScaleProportion) {
		PlayerPrefs.SetFloat("fontScaleProportion", fontScaleProportion);
	}

	public static bool IsMuteSound() {
		return GetPlayerPrefsBoolean("muteSound", false);
	}

	public static void SetMuteSound(bool muteSound) {
		SetPlayerPrefsBoolean("muteSound", muteSound);
		// Re-applies the effect volume at once, so muting sets it to 0 and unmuting restores
		// GetVolume.
		UpdateSoundEffectVolume();
	}

	public static bool IsMuteMusic() {
		return GetPlayerPrefsBoolean("muteMusic", false);
	}

	public static void SetMuteMusic(bool muteMusic) {
		SetPlayerPrefsBoolean("muteMusic", muteMusic);
		UpdateMusicVolume();
	}

	public static float GetVolume() {
		// Returns 1.0 until SetVolume is called. The sound player uses this value only while sound
		// is not muted.
		return PlayerPrefs.GetFloat("volume", 1.0f);
	}

	public static void SetVolume(float volume) {
		PlayerPrefs.SetFloat("volume", volume);
		// While sound is muted, this still stores the new level, but the player stays at 0 until
		// sound is unmuted.
		UpdateSoundEffectVolume();
	}

	public static float GetMusicVolume() {
		return PlayerPrefs.GetFloat("musicVolume", 0.5f);
	}

	public static void SetMusicVolume(float volume) {
		PlayerPrefs.SetFloat("musicVolume", volume);
		// Like SetVolume, this stores the level even while music is muted and applies it only when
		// music is not muted.
		UpdateMusicVolume();
	}

	public static bool IsPageTurnSoundEffectEnabled() {
		return GetPlayerPrefsBoolean("pageTurnSoundEffectEnabled", true);
	}

	public static void SetPageTurnSoundEffectEnabled(bool enabled) {
		SetPlayerPrefsBoolean("pageTurnSoundEffectEnabled", enabled);
	}

	public static int GetPageTurnAnimation() {
		return PlayerPrefs.GetInt("pageTurnAnimation", PAGE_TURN_ANIMATION_FAST);
	}

	public static void SetPageTurnAnimation(int pageTurnAnimation) {
		PlayerPrefs.SetInt("pageTurnAnimation", pageTurnAnimation);
	}

	public static int GetScreenOrientation() {
		return PlayerPrefs.GetInt("screenOrientation", SCREEN_ORIENTATION_AUTO);
	}

	public static void SetScreenOrientation(int screenOrientation) {
		PlayerPrefs.SetInt("screenOrientation", screenOrientation);
	}

	public static bool IsBookmarkSlotUsed(int index) {
		// Slot keys append the index, so index 2 uses bookmarkSlotUsed_2.
		return GetPlayerPrefsBoolean("bookmarkSlotUsed_" + index, false);
	}

	public static EighthContinentBookmark LoadBookmarkSlot(int index) {
		// Loads from bookmarkSlot_<index> without checking IsBookmarkSlotUsed first.
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		bookmark.Load("bookmarkSlot_" + index);
		return bookmark;
	}

	public static void SaveBookmarkSlot(EighthContinentBookmark bookmark, int index) {
		// Marks the slot as used, then writes its data under bookmarkSlot_<index>.
		SetPlayerPrefsBoolean("bookmarkSlotUsed_" + index, true);
		bookmark.Save("bookmarkSlot_" + index);
	}

	public static bool IsCheckpointSlotUsed(int index) {
		return GetPlayerPrefsBoolean("cpSlotUsed_" + index, false);
	}

	public static string GetCheckpointSlotName(int index) {
		// Returns Unknown when no name was saved for this index.
		return PlayerPrefs.GetString("cpSlotName_" + index, "Unknown");
	}

	public static EighthContinentBookmark LoadCheckpointSlot(int index) {
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		// Checkpoint data is stored under cp_<index>, a different prefix from the cpSlotUsed_ and
		// cpSlotName_ keys.
		bookmark.Load("cp_" + index);
		return bookmark;
	}

	public static void SaveCheckpointSlot(EighthContinentBookmark bookmark, int index, string checkpointName) {
		SetPlayerPrefsBoolean("cpSlotUsed_" + index, true);
		PlayerPrefs.SetString("cpSlotName_" + index, checkpointName);
		bookmark.Save("cp_" + index);
	}

	public static bool IsTitleBookmarkAvailable() {
		return GetPlayerPrefsBoolean("titleBookmarkAvailable", false);
	}

	public static EighthContinentBookmark LoadTitleBookmark() {
		EighthContinentBookmark bookmark = new EighthContinentBookmark();

		// The flag stays false until SaveTitleBookmark first runs. Until then a new-game bookmark
		// is built in memory and nothing is read.
		if(IsTitleBookmarkAvailable()) {
			bookmark.Load("titleBookmark");
		} else {
			// Set some defaults which must be loaded when starting a new game, before
			// the title bookmark is first saved.
			bookmark.SetMaxBodyPoints(50);
			bookmark.SetCurrentBodyPoints(50);
			bookmark.SetMaxMindPoints(50);
			bookmark.SetCurrentMindPoints(50);
			bookmark.deck = new EighthContinentDeck();
			bookmark.SetFlag("title");
		}

		return bookmark;
	}

	public static void SaveTitleBookmark(EighthContinentBookmark bookmark) {
		// Setting the flag makes later LoadTitleBookmark calls read this saved data instead of
		// building the defaults.
		SetPlayerPrefsBoolean("titleBookmarkAvailable", true);
		bookmark.Save("titleBookmark");
	}

	public static void ClearBookmarkSlot(int index) {
		// Clears only the used flag. The bookmark data under bookmarkSlot_<index> stays stored.
		SetPlayerPrefsBoolean("bookmarkSlotUsed_" + index, false);
	}

	public static int GetContinueBookmarkSlotIndex() {
		// Returns -1 when no continue slot has been set.
		return PlayerPrefs.GetInt("continueBookmarkSlotIndex", -1);
	}

	public static void SetContinueBookmarkSlotIndex(int index) {
		PlayerPrefs.SetInt("continueBookmarkSlotIndex", index);
	}

	public static bool IsWeatherEffectsEnabled() {
		return GetPlayerPrefsBoolean("weatherEffectsEnabled", true);
	}

	public static void SetWeatherEffectsEnabled(bool weatherEffectsEnabled) {
		SetPlayerPrefsBoolean("weatherEffectsEnabled", weatherEffectsEnabled);
	}

	public static bool IsTapPagingEnabled() {
		return GetPlayerPrefsBoolean("tapPagingEnabled", true);
	}

	public static void SetTapPagingEnabled(bool tapPagingEnabled) {
		SetPlayerPrefsBoolean("tapPagingEnabled", tapPagingEnabled);
	}

	public static bool IsSwipePagingEnabled() {
		return GetPlayerPrefsBoolean("swipePagingEnabled", true);
	}

	public static void SetSwipePagingEnabled(bool swipePagingEnabled) {
		SetPlayerPrefsBoolean("swipePagingEnabled", swipePagingEnabled);
	}

	public static bool IsKeepScreenAwake() {
		return GetPlayerPrefsBoolean("keepScreenAwake", true);
	}

	public static void SetKeepScreenAwake(bool keepScreenAwake) {
		SetPlayerPrefsBoolean("keepScreenAwake", keepScreenAwake);
	}

	public static bool IsMinigameSkippingAllowed() {
		return GetPlayerPrefsBoolean("minigameSkipping", false);		
	}

	public static void SetMinigameSkippingAllowed(bool minigameSkipping) {
		SetPlayerPrefsBoolean("minigameSkipping", minigameSkipping);
	}

	public static void SetCompleted(bool completed) {
		SetPlayerPrefsBoolean("completed", completed);
	}

	public static bool IsCompleted() {
		return GetPlayerPrefsBoolean("completed", false);
	}

	public static void SaveMiniGamePracticeStats(string name, MiniGamePracticeStats stats) {
		// The Present flag lets LoadMiniGamePracticeStats tell saved stats apart from stats that
		// were never saved.
		SetPlayerPrefsBoolean(name + "Present", true);
		stats.Save(name);
	}

	public static MiniGamePracticeStats LoadMiniGamePracticeStats(string name) {
		MiniGamePracticeStats stats = new MiniGamePracticeStats();
		// Without the flag, the stats keep the constructor's zeros. For example, the first load of
		// hackPracticeStats gives four levels, each with 0 played, 0 won and a best score of 0.
		bool present = GetPlayerPrefsBoolean(name + "Present", false);
		if(present) {
			stats.Load(name);
		}
		return stats;
	}

	public static void Commit() {
		PlayerPrefs.Save();
	}

	/***********************************************************
	* HELPER METHODS
	***********************************************************/

	protected static void UpdateSoundEffectVolume() {
		// Muting overrides the stored volume, so a muted player gets 0 even when the volume is
		// 1.0.
		if(IsMuteSound()) {
			EighthContinentBehaviour.INSTANCE.soundPlayer.SetSoundEffectVolume(0);
		} else {
			EighthContinentBehaviour.INSTANCE.soundPlayer.SetSoundEffectVolume(GetVolume());
		}
	}

	protected static void UpdateMusicVolume() {
		if(IsMuteMusic()) {
			// Loop fades are cancelled only when muting, not when unmuting.
			EighthContinentBehaviour.INSTANCE.soundPlayer.CancelLoopFadeInsAndFadeOuts();
			EighthContinentBehaviour.INSTANCE.soundPlayer.SetLoopedVolume(0);
		} else {
			EighthContinentBehaviour.INSTANCE.soundPlayer.SetLoopedVolume(GetMusicVolume());
		}
	}

	protected static bool GetPlayerPrefsBoolean(string name, bool defaultValue) {
		// Maps the bool default to its stored int, so a key that was never written reads back as
		// the default. For example, false maps to 1.
		int defaultValueInt = BOOLEAN_TRUE;
		if(!defaultValue) {
			defaultValueInt = BOOLEAN_FALSE;
		}
		int valueInt = PlayerPrefs.GetInt(name, defaultValueInt);
		// Only a stored 0 reads as true. A 1, or any other int under the key, reads as false.
		if(valueInt == BOOLEAN_TRUE) {
			return true;
		} else {
			return false;
		}
	}

	protected static void SetPlayerPrefsBoolean(string name, bool value) {
		// Writes only 0 or 1.
		if(value) {
			PlayerPrefs.SetInt(name, BOOLEAN_TRUE);
		} else {
			PlayerPrefs.SetInt(name, BOOLEAN_FALSE);
		}
	}
}

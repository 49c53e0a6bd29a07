// The dialogs the main behaviour can show; NONE closes the one shown.
public enum DialogId {
	NONE,
	OPTIONS,
	HELP,
	SETTINGS,
	CREDITS,
	LOAD_BOOKMARK,
	SAVE_BOOKMARK,
	FIGHT_HELP,
	HACK_HELP,
	SCAVENGE_HELP,
	PDA_HELP,
	JOURNAL_HELP,
	VENDOR_HELP
}

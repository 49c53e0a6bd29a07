/// <summary>
/// Dialog titled Load Bookmark whose content comes from the dialogs/load_bookmark resource.
/// </summary>
public class LoadBookmarkDialog : EighthContinentDialog
{
	public LoadBookmarkDialog () : base ("Load Bookmark", "dialogs/load_bookmark", UIConstants.DIALOG_STYLE)
	{
	}
}

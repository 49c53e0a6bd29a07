/// <summary>
/// Dialog titled Settings whose content comes from the dialogs/settings_mobile resource.
/// </summary>
public class SettingsDialog : EighthContinentDialog
{
	public SettingsDialog () : base ("Settings", "dialogs/settings_mobile", UIConstants.DIALOG_STYLE)
	{
	}
}

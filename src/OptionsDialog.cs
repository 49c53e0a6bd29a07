/// <summary>
/// Dialog titled Options whose content comes from the dialogs/options resource.
/// </summary>
public class OptionsDialog : EighthContinentDialog
{
	public OptionsDialog () : base ("Options", "dialogs/options", UIConstants.DIALOG_STYLE)
	{
	}
}

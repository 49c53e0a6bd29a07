/// <summary>
/// Credits dialog that shows the dialogs/credits text resource in the credits style.
/// </summary>
public class CreditsDialog : EighthContinentDialog
{
	public CreditsDialog() : base("Credits", "dialogs/credits", UIConstants.CREDITS_DIALOG_STYLE)
	{
	}
}

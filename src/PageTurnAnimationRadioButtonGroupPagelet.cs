/*
 * Radio group that starts on the saved page-turn animation index and saves each newly selected
 * index.
 */
using UnityEngine;

public class PageTurnAnimationRadioButtonGroupPagelet : RadioButtonGroupPagelet
{
	public PageTurnAnimationRadioButtonGroupPagelet () : base(UIConstants.STYLE)
	{
		selectedIndex = Preferences.GetPageTurnAnimation ();
	}
	
	public override void SetSelectedIndex (int selectedIndex)
	{
		base.SetSelectedIndex (selectedIndex);
		Preferences.SetPageTurnAnimation (selectedIndex);
	}
}

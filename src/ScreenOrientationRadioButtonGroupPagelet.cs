/*
 * Radio group for screen orientation: it starts from the saved index, and each new selection is
 * saved and applied through Futile.screen. Index 0 allows auto-rotate, 1 portrait only and 2
 * landscape only; any other index is saved but changes nothing.
 */
using UnityEngine;

public class ScreenOrientationRadioButtonGroupPagelet : RadioButtonGroupPagelet
{
	public ScreenOrientationRadioButtonGroupPagelet () : base(UIConstants.STYLE)
	{
		selectedIndex = Preferences.GetScreenOrientation ();
	}
	
	public override void SetSelectedIndex (int selectedIndex)
	{
		base.SetSelectedIndex (selectedIndex);
		Preferences.SetScreenOrientation (selectedIndex);
		// Auto-rotate.
		if (selectedIndex == 0) {
			Futile.screen.AllowAutoRotate();
			// Potrait-only.
		} else if (selectedIndex == 1) {
			Futile.screen.AllowPortraitOnly();
			// Landscape-only.
		} else if (selectedIndex == 2) {
			Futile.screen.AllowLandscapeOnly();
		}
	}
}

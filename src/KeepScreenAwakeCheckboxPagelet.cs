/*
 * Checkbox bound to the keep-screen-awake preference: it starts from the saved value, and each
 * tick change saves it and sets Unity's Screen.sleepTimeout to never sleep or the system setting.
 */
using UnityEngine;

public class KeepScreenAwakeCheckboxPagelet : CheckboxPagelet
{
	public KeepScreenAwakeCheckboxPagelet () : base(UIConstants.STYLE)
	{
		_isTicked = Preferences.IsKeepScreenAwake ();
	}

	public override void SetTicked(bool isTicked) {
		base.SetTicked (isTicked);
		Preferences.SetKeepScreenAwake (isTicked);
		if (_isTicked) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		} else {
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
}

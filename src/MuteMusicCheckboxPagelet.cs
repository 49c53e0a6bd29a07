/*
 * Checkbox mirroring the mute-music preference: read at construction, written after each tick
 * change.
 */
using UnityEngine;

public class MuteMusicCheckboxPagelet : CheckboxPagelet
{
	public MuteMusicCheckboxPagelet () : base(UIConstants.STYLE)
	{
		_isTicked = Preferences.IsMuteMusic ();
	}

	public override void SetTicked(bool isTicked) {
		base.SetTicked (isTicked);
		Preferences.SetMuteMusic (_isTicked);
	}
}

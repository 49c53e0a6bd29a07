/*
 * Checkbox mirroring the mute-sound preference: read at construction, written after each tick
 * change.
 */
using UnityEngine;

public class MuteSoundCheckboxPagelet : CheckboxPagelet
{
	public MuteSoundCheckboxPagelet () : base(UIConstants.STYLE)
	{
		_isTicked = Preferences.IsMuteSound ();
	}

	public override void SetTicked(bool isTicked) {
		base.SetTicked (isTicked);
		Preferences.SetMuteSound (_isTicked);
	}
}

/*
 * Checkbox whose ticked state is the inverse of the page-turn sound preference: ticked means the
 * effect is disabled, both when read and when saved.
 */
using UnityEngine;

public class MutePageTurnSoundCheckboxPagelet : CheckboxPagelet
{
	public MutePageTurnSoundCheckboxPagelet () : base(UIConstants.STYLE)
	{
		_isTicked = ! Preferences.IsPageTurnSoundEffectEnabled ();
	}
	
	public override void SetTicked(bool isTicked) {
		base.SetTicked (isTicked);
		Preferences.SetPageTurnSoundEffectEnabled (! _isTicked);
	}
}

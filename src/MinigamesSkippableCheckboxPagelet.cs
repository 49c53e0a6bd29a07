/*
 * Checkbox that starts from the saved minigame-skipping preference and stores the new tick state
 * after each change.
 */
using UnityEngine;

public class MinigamesSkippableCheckboxPagelet : CheckboxPagelet
{
	public MinigamesSkippableCheckboxPagelet () : base(UIConstants.STYLE)
	{
		_isTicked = Preferences.IsMinigameSkippingAllowed ();
	}

	public override void SetTicked(bool isTicked) {
		base.SetTicked (isTicked);
		Preferences.SetMinigameSkippingAllowed (_isTicked);
	}
}

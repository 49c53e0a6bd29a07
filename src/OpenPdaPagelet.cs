/*
 * An 80-unit button built from the power and pressed power images that switches the PDA on when it
 * is released.
 */
using UnityEngine;

public class OpenPdaPagelet : FContainerPagelet
{
	public OpenPdaPagelet()
		: base(UIConstants.STYLE)
	{
	}

	public override float GetWidth()
	{
		return 80f;
	}

	public override float GetHeight()
	{
		return 80f;
	}

	public override void Start()
	{
		Button button = new ChangeElementButton("button_power", "button_power_pressed");
		// The scale comes from the sprite's source width so the button is 80 units wide, for
		// example 0.5 for a 160-wide sprite.
		button.scale = GetWidth() / button.backgroundSprite.element.sourceSize.x;
		button.SignalRelease += HandleButtonSignalRelease;
		AddChild(button);
	}

	protected void HandleButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.pda.SetOn(true);
	}

	public override void Stop()
	{
	}
}

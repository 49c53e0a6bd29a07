/*
 * An 80-unit help button in the default style colours that opens the vendor help dialog when it is
 * released.
 */
using UnityEngine;

public class OpenVendorHelpPagelet : FContainerPagelet
{
	public OpenVendorHelpPagelet()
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
		Button button = new ChangeColorButton("help", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
		// The scale comes from the sprite's source width so the button is 80 units wide, for
		// example 0.5 for a 160-wide sprite.
		button.scale = GetWidth() / button.backgroundSprite.element.sourceSize.x;
		button.SignalRelease += HandleButtonSignalRelease;
		AddChild(button);
	}

	protected void HandleButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.VENDOR_HELP);
	}

	public override void Stop()
	{
	}
}

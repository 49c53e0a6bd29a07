/*
 * Shows a combat card, chosen by the id parameter, in a 240 by 360 area with an optional maximize
 * toggle. Parameters are read from the stored dictionary in Start. Unless maximizable is exactly
 * "false", both the card's own button and the toggle request maximize or minimize.
 */
using System;

public class ShowCombatCardPagelet : FContainerPagelet
{
	public ShowCombatCardPagelet()
		: base (UIConstants.STYLE)
	{

	}
	
	public override float GetWidth ()
	{
		return 240;
	}
	
	public override float GetHeight ()
	{
		return 360;
	}

	public override void Start ()
	{
		EighthContinentCard card = null;
		
		string maximizableString = null;
		_configParametersDictionary.TryGetValue ("maximizable", out maximizableString);
		bool maximizable = true;
		// Any value other than exactly "false", including a missing parameter, leaves the card
		// maximizable.
		if ("false".Equals (maximizableString)) {
			maximizable = false;
		}
		
		string cardId = null;
		_configParametersDictionary.TryGetValue ("id", out cardId);
		if (cardId != null) {
			card = EighthContinentCardFactory.GetInstance (cardId);
		}
		if (card != null) {
			_cardContainer = EighthContinentCardSizedFContainer.GetInstance(card);
			if (maximizable) {
				_cardContainer.button.SignalRelease += HandleMinMaxButtonRelease;
			}
			AddChild(_cardContainer);
		}
		if (maximizable) {
			_maximizeButton = new ChangeColorToggleButton ("maximize", "minimize", UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
			_maximizeButton.x = 85f;
			_maximizeButton.y = -145f;
			_maximizeButton.scale = 80f/_maximizeButton.backgroundSprite.element.sourceSize.x;
			_maximizeButton.SignalRelease += HandleMinMaxButtonRelease;
			AddChild(_maximizeButton);
		}
	}
	
	/// <summary>
	/// Both controls are disabled while the change is pending; SetMaximized re-enables the card
	/// button once the new state arrives.
	/// </summary>
	protected void HandleMinMaxButtonRelease(Button button) {
		_maximizeButton.isEnabled = false;
		if (_cardContainer != null) {
			_cardContainer.button.isEnabled = false;
		}
		if (!_maximized) {
			RequestMaximize();
		} else {
			RequestMinimize();
		}
	}
	
	public override void SetMaximized (bool maximized)
	{
		base.SetMaximized (maximized);
		if (_cardContainer != null) {
			_cardContainer.button.isEnabled = true;
		}
	}
	
	public override void Stop ()
	{
	}
	
	protected EighthContinentCardSizedFContainer _cardContainer;
}

/*
 * A checkbox row pagelet: a full-width tinted button underneath, a tick or cross sprite in the
 * square at its left end, and a label to the right of that square. Configuration only stores the
 * label text and the ticked state. The sprites are built in Start, and each release of the button
 * flips the state.
 */
using System;
using UnityEngine;

public class CheckboxPagelet : FContainerPagelet {
	protected float _naturalWidth;
	protected float _naturalHeight;

	protected bool _isTicked;
	
	protected string _labelText;
	
	protected Button _button;
	protected FSprite _tickSprite;
	protected FLabel _label;
	
	public CheckboxPagelet() : this(Style.DEFAULT) {
		
	}
	
	public CheckboxPagelet(Style style) : base(style) {
		_isTicked = false;
		
		_labelText = string.Empty;
		
		_button = new ChangeColorButton(_style.buttonBackgroundElementName, _style.backgroundColor, _style.backgroundPressedColor);
		
		// The size comes from the button element's source size, so scaling does not affect it.
		_naturalWidth = _button.backgroundSprite.element.sourceSize.x;
		_naturalHeight = _button.backgroundSprite.element.sourceSize.y;
	}

	public override void SetConfigParameter(string paramName, string paramValue) {
		base.SetConfigParameter(paramName, paramValue);
		
		if("label".Equals(paramName)) {
			// Underscores in config values stand for spaces, so "Sound_on" becomes "Sound on".
			_labelText = paramValue.Replace("_", " ");
		} if ("ticked".Equals(paramName)) {
			// Only the exact lowercase string "true" ticks the box; any other value unticks it.
			if("true".Equals(paramValue)) {
				_isTicked = true;
			} else {
				_isTicked = false;
			}
		}
	}

	public override float GetWidth() {
		return _naturalWidth;
	}

	public override float GetHeight() {
		return _naturalHeight * 1.05f;
	}

	public override void Start() {
		CreateAndAddChildren();
	}

	public override void Stop() {

	}

	public virtual bool IsTicked() {
		return _isTicked;
	}
	
	public virtual void SetTicked(bool isTicked) {
		_isTicked = isTicked;
		
		// Before Start the sprite does not exist, so only the flag is stored; CreateAndAddChildren
		// applies it later.
		if(_tickSprite != null) {
			if(isTicked) {
				_tickSprite.SetElementByName(_style.tickElementName);
			} else {
				_tickSprite.SetElementByName(_style.crossElementName);
			}
		}
	}
	
	public string GetLabelText() {
		return _labelText;
	}
	
	public void SetLabelText(string labelText) {
		_labelText = labelText;
		
		if(_label != null) {
			_label.UpdateText(labelText);
		}
	}
	
	protected virtual void CreateAndAddChildren() {
		_button.SignalRelease += HandleButtonSignalRelease;
		
		AddChild(_button);
		
		_tickSprite = new FSprite(_style.tickElementName);
		// Centres the tick in the left-end square, scaled to the row height. With width 400 and
		// height 60, the tick sits at x = -170 and the label starts at -140.
		_tickSprite.x = -(_naturalWidth/2) + (_naturalHeight/2);
		_tickSprite.y = 0;
		_tickSprite.scale = _naturalHeight / _tickSprite.element.sourceSize.y;
		
		_tickSprite.color = _style.color;
		
		AddChild(_tickSprite);
		SetTicked(_isTicked);
		
		_label = new FLabel(_style.fontNameBoldItalic, _labelText);
		_label.color = _style.color;
		_label.anchorX = 0.0f;
		_label.anchorY = 0.5f;
		_label.x = -(_naturalWidth/2) + _naturalHeight;
		_label.y = 0;
		_label.scale = _style.defaultLabelScale;
		
		AddChild(_label);
	}
	
	protected virtual void HandleButtonSignalRelease(Button button) {
		SetTicked(!_isTicked);
	}

	public override void SetMaximized(bool maximized) {
		_maximized = false;
	}
}

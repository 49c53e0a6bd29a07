/*
 * Touch-driven buttons built on a Futile container. The abstract Button owns a background sprite
 * and an optional centred label, registers with the touch manager while on stage, and turns each
 * began/moved/ended/canceled sequence into SignalPress, SignalRelease or SignalReleaseOutside.
 * Concrete subclasses only decide how the pressed and normal looks are drawn, either by tinting
 * the sprite or by swapping its atlas element. ToggleButton hooks its own release signal to flip
 * isOn, and its subclasses redraw through UpdateAfterToggle. Subclass constructors must assign
 * _backgroundSprite, because the anchor setters, label layout and touch tests all dereference it.
 */
using System;
using UnityEngine;

		public class BrightenButton : Button
		{
			public static Color DEFAULT_NORMAL_COLOR = new Color(0, 0, 0, 1);

			protected Color _normalColor;
			protected Color _pressedColor;

			public BrightenButton (string elementName, Color normalColor, Color pressedColor)
			{
				_normalColor = normalColor;
				_pressedColor = pressedColor;
				
				_backgroundSprite = new FSprite(elementName);
				_backgroundSprite.shader = FShader.AdditiveColor;
				// _anchorX and _anchorY still hold their 0.5 initial values here, so the sprite
				// starts centred on the button's origin; the anchorX/anchorY setters keep the
				// sprite and the button in step afterwards.
				_backgroundSprite.anchorX = _anchorX;
				_backgroundSprite.anchorY = _anchorY;
				_backgroundSprite.color = _normalColor;
				
				AddChild(_backgroundSprite);
			}

            /// <summary>
            /// Shorthand that rests at opaque black (0,0,0,1) and changes colour only while
            /// pressed.
            /// </summary>
            public BrightenButton(string elementName, Color pressedColor)
				: this(elementName, DEFAULT_NORMAL_COLOR, pressedColor)
			{

			}

			override public void UpdateDisplayPressed ()
			{
				_backgroundSprite.color = _pressedColor;
			}
			
			override public void UpdateDisplayNormal ()
			{
				_backgroundSprite.color = _normalColor;
			}
		}
		
		
	public abstract class Button : FContainer, FSingleTouchableInterface
	{
		/// <summary>
		/// Each subclass assigns this in its constructor. The setter only swaps the reference: it
		/// does not add the new sprite as a child, but hit tests and anchoring then use it.
		/// </summary>
		protected FSprite _backgroundSprite;
		protected FLabel _label;

		public FSprite backgroundSprite
		{
			get { return _backgroundSprite; }
			set { _backgroundSprite = value; }
		}
		
		/// <summary>
		/// A claimed touch raises SignalPress when it begins. It then raises SignalRelease if it
		/// ends inside the expanded rect, or SignalReleaseOutside if it ends outside or is
		/// canceled.
		/// </summary>
		public event System.Action<Button> SignalPress;
		public event System.Action<Button> SignalRelease;
		public event System.Action<Button> SignalReleaseOutside;
		
		protected bool _enabled = true;
		public bool isEnabled {
			get { return _enabled; }
			// Disabling also drops any pressed look. Re-enabling leaves the display as it is.
			set { _enabled = value; if (!_enabled) UpdateDisplayNormal(); }
		}

		protected float _anchorX = 0.5f;

		public float anchorX
		{
			get { return _anchorX; }
			set { 
				_anchorX = value; 
				_backgroundSprite.anchorX = _anchorX;
				
				if(_label != null) {
					// Keeps the label over the sprite's centre whatever the anchor. For a sprite
					// 100 wide, anchor 0 spans 0..100 and puts the label at 50; anchor 0.5 gives
					// 0, and anchor 1 gives -50.
					_label.x = (-_anchorX * _backgroundSprite.width) + (_backgroundSprite.width / 2);
				}
			}
		}

		protected float _anchorY = 0.5f;
		
		public float anchorY
		{
			get { return _anchorY; }
			set { 
				_anchorY = value; 
				_backgroundSprite.anchorY = _anchorY;
				
				if(_label != null) {
					_label.y = (-_anchorY * _backgroundSprite.height) + (_backgroundSprite.height / 2);
				}
			}
		}

		
		/// <summary>
		/// Replaces any existing label with a centre-anchored one, placed by the anchor-setter
		/// formula. The sprite's current size is used, so changing the element later does not move
		/// the label.
		/// </summary>
		public void AddLabel(string fontName, string text, Color color)
		{
			if(_label != null) {
				RemoveChild(_label);
			}

			_label = new FLabel(fontName, text);
			AddChild(_label);
			_label.color = color;
			_label.anchorX = _label.anchorY = 0.5f;
			_label.x = (-_anchorX * _backgroundSprite.width) + (_backgroundSprite.width / 2);
			_label.y = (-_anchorY * _backgroundSprite.height) + (_backgroundSprite.height / 2);
		}
		
		public FLabel label
		{
			get { return _label; }
		}
		
		public override void HandleAddedToStage ()
		{
			base.HandleAddedToStage();
			Futile.touchManager.AddSingleTouchTarget(this);
		}

		public override void HandleRemovedFromStage ()
		{
			base.HandleRemovedFromStage();
			Futile.touchManager.RemoveSingleTouchTarget(this);
		}



		public virtual bool HandleSingleTouchBegan(FTouch touch)
		{
			// The button refuses the touch if IsAncestryVisible is false, if it is disabled, or if
			// it is off the stage.
			if(!IsAncestryVisible() || !_enabled || _stage == null) {
				return false;
			}

			// The touch is converted into the sprite's own space so it can be tested against
			// textureRect, whatever the sprite's anchor, position or scale.
			Vector2 localPoint =_backgroundSprite.GlobalToLocal(touch.position);
	        if (_backgroundSprite.textureRect.Contains(localPoint)) {
				UpdateDisplayPressed();
	            if (SignalPress != null) SignalPress(this);
				return true;
	        }

			return false;

	    }
	    
		public bool IstouchInside(FTouch touch) {
						
			Vector2 localPoint =_backgroundSprite.GlobalToLocal(touch.position);
	        if (_backgroundSprite.textureRect.Contains(localPoint)) {
	            return true;
	        }

			return false;
	    }

	    public virtual void HandleSingleTouchMoved(FTouch touch)
		{
			Vector2 localPoint =_backgroundSprite.GlobalToLocal(touch.position);
			// Leaving the rect, grown by _expansionAmount, only restores the normal look. Moving
			// back in does not re-press the button, but the ended test can still report a release
			// inside.
			if(!_backgroundSprite.textureRect.CloneWithExpansion(_expansionAmount).Contains(localPoint))
			{
				UpdateDisplayNormal();
			}
	    }

		/// <summary>
		/// Margin added to the hit rect for moved and ended touches only, not for the initial
		/// press. At 0, all three tests use the plain texture rect.
		/// </summary>
		protected float _expansionAmount = 0;
	    public virtual void HandleSingleTouchEnded(FTouch touch)
		{
			// The normal look is restored before any signal fires, so release handlers such as
			// ToggleButton's redraw on top of the unpressed state.
			UpdateDisplayNormal();
			
			Vector2 localPoint =_backgroundSprite.GlobalToLocal(touch.position);

	        if (_backgroundSprite.textureRect.CloneWithExpansion(_expansionAmount).Contains(localPoint)) {
	            if (SignalRelease != null) SignalRelease(this);
	        } else {
	            if (SignalReleaseOutside != null) SignalReleaseOutside(this);
	        }

	    }

		public virtual void HandleSingleTouchCanceled(FTouch touch)
		{
			UpdateDisplayNormal();
			
			// A canceled touch is reported like a release outside, so listeners never treat it as
			// a click.
			if (SignalReleaseOutside != null) SignalReleaseOutside(this);
		}

		public abstract void UpdateDisplayPressed ();
		
		public abstract void UpdateDisplayNormal ();
	}
	
	
		public class ChangeColorButton : Button
		{
			protected Color _normalColor;
			protected Color _pressedColor;
			
			protected bool _isEnabled;
			
			public ChangeColorButton (string elementName, Color normalColor, Color pressedColor)
			{
				_normalColor = normalColor;
				_pressedColor = pressedColor;
				
				_backgroundSprite = new FSprite(elementName);
				_backgroundSprite.anchorX = _anchorX;
				_backgroundSprite.anchorY = _anchorY;
				_backgroundSprite.color = normalColor;
				
				AddChild(_backgroundSprite);
			}

			override public void UpdateDisplayPressed ()
			{
				_backgroundSprite.color = _pressedColor;
			}
			
			override public void UpdateDisplayNormal ()
			{
				_backgroundSprite.color = _normalColor;
			}
		}
		
		
		
		
		public class ChangeColorToggleButton : ToggleButton
		{
			protected FAtlasElement _elementOn;
			protected FAtlasElement _elementOff;
			
			protected Color _normalColor;
			protected Color _pressedColor;
			
			protected bool _isEnabled;
			
			public ChangeColorToggleButton (string elementOffName, string elementOnName, Color normalColor, Color pressedColor)
			{
				_elementOn = Futile.atlasManager.GetElementWithName(elementOnName);
				_elementOff = Futile.atlasManager.GetElementWithName(elementOffName);
				_normalColor = normalColor;
				_pressedColor = pressedColor;
				
				_backgroundSprite = new FSprite(elementOffName);
				_backgroundSprite.anchorX = _anchorX;
				_backgroundSprite.anchorY = _anchorY;
				_backgroundSprite.color = _normalColor;
				
				AddChild(_backgroundSprite);
			}

			override public void UpdateDisplayPressed ()
			{
				_backgroundSprite.color = _pressedColor;
			}
			
			override public void UpdateDisplayNormal ()
			{
				_backgroundSprite.color = _normalColor;
			}
			
			/// <summary>
			/// The toggle state chooses the element, while pressing changes only the tint, so the
			/// two never overwrite each other.
			/// </summary>
			override public void UpdateAfterToggle() {
				if(isOn) {
					_backgroundSprite.element = _elementOn;
				} else {
					_backgroundSprite.element = _elementOff;
				}
			}
		}
		
		
		public class ChangeElementButton : Button
		{
			protected FAtlasElement _upElement;
			protected FAtlasElement _downElement;
			
			public ChangeElementButton (string upElementName, string downElementName)
			{
				_upElement = Futile.atlasManager.GetElementWithName(upElementName);
				_downElement = Futile.atlasManager.GetElementWithName(downElementName);
				
				_backgroundSprite = new FSprite(_upElement);
				_backgroundSprite.anchorX = _anchorX;
				_backgroundSprite.anchorY = _anchorY;
				
				AddChild(_backgroundSprite);
			}

			/// <summary>
			/// With one name, the up and down elements are the same, so a press shows no change.
			/// </summary>
			public ChangeElementButton (string upElementName) : this(upElementName, upElementName){}
			
			public void SetElements(string upElementName, string downElementName) {
				_upElement = Futile.atlasManager.GetElementWithName(upElementName);
				_downElement = Futile.atlasManager.GetElementWithName(downElementName);
				
				// Shows the up element even if a touch is currently held down.
				_backgroundSprite.element = _upElement;
			}

			override public void UpdateDisplayPressed ()
			{
				_backgroundSprite.element = _downElement;
			}
			
			override public void UpdateDisplayNormal ()
			{
				_backgroundSprite.element = _upElement;
			}
		}
		
		public class ChangeElementToggleButton : ToggleButton
		{
			protected FAtlasElement _upElementOn;
			protected FAtlasElement _downElementOn;
			protected FAtlasElement _upElementOff;
			protected FAtlasElement _downElementOff;
			
			public ChangeElementToggleButton (string upElementOffName, string downElementOffName, string upElementOnName, string downElementOnName)
			{
				_upElementOn = Futile.atlasManager.GetElementWithName(upElementOnName);
				_downElementOn = Futile.atlasManager.GetElementWithName(downElementOnName);
				
				_upElementOff = Futile.atlasManager.GetElementWithName(upElementOffName);
				_downElementOff = Futile.atlasManager.GetElementWithName(downElementOffName);
				
				_backgroundSprite = new FSprite(_upElementOff);
				_backgroundSprite.anchorX = _anchorX;
				_backgroundSprite.anchorY = _anchorY;
				
				AddChild(_backgroundSprite);
			}

			/// <summary>
			/// The arguments come on-then-off here but off-then-on in the four-name constructor.
			/// Each element serves as both the up and the down look.
			/// </summary>
			public ChangeElementToggleButton (string upElementOnName, string upElementOffName) 
				: this(upElementOffName, upElementOffName, upElementOnName, upElementOnName){}
			
			/// <summary>
			/// The order is on-up, on-down, off-up, off-down, unlike the constructor's off-first
			/// order. The sprite is redrawn as the up element of the current state.
			/// </summary>
			public void SetElements(string upElementOnName, string downElementOnName, string upElementOffName, string downElementOffName) {
				_upElementOn = Futile.atlasManager.GetElementWithName(upElementOnName);
				_downElementOn = Futile.atlasManager.GetElementWithName(downElementOnName);
				
				_upElementOff = Futile.atlasManager.GetElementWithName(upElementOffName);
				_downElementOff = Futile.atlasManager.GetElementWithName(downElementOffName);
				
				_backgroundSprite.element = isOn ? _upElementOn : _upElementOff;
			}
			
			override public void UpdateDisplayPressed ()
			{
				if(isOn) {
					_backgroundSprite.element = _downElementOn;
				} else {
					_backgroundSprite.element = _downElementOff;
				}
			}

            override public void UpdateDisplayNormal()
			{
				if(isOn) {
					_backgroundSprite.element = _upElementOn;
				} else {
					_backgroundSprite.element = _upElementOff;
				}
			}
			
			/// <summary>
			/// A tap on an off button first shows _upElementOff, because HandleSingleTouchEnded
			/// restores the normal look before SignalRelease toggles. This method then switches to
			/// _upElementOn.
			/// </summary>
			override public void UpdateAfterToggle() {
				if(isOn) {
					_backgroundSprite.element = _upElementOn;
				} else {
					_backgroundSprite.element = _upElementOff;
				}
			}
		}
		
		
		
		public class DarkenButton : Button
		{
			public static Color DEFAULT_NORMAL_COLOR = Color.white;

			protected Color _normalColor;
			protected Color _pressedColor;

			public DarkenButton (string elementName, Color normalColor, Color pressedColor)
			{
				_normalColor = normalColor;
				_pressedColor = pressedColor;
				
				_backgroundSprite = new FSprite(elementName);
				_backgroundSprite.anchorX = _anchorX;
				_backgroundSprite.anchorY = _anchorY;
				_backgroundSprite.color = _normalColor;
				
				AddChild(_backgroundSprite);
			}

            public DarkenButton(string elementName, Color pressedColor)
				: this(elementName, DEFAULT_NORMAL_COLOR, pressedColor)
			{

			}

			override public void UpdateDisplayPressed ()
			{
				_backgroundSprite.color = _pressedColor;
			}
			
			override public void UpdateDisplayNormal ()
			{
				_backgroundSprite.color = _normalColor;
			}
		}
		
		public abstract class ToggleButton : Button
		{
			protected bool _isOn;
			
			public ToggleButton() {
				// This handler is subscribed during construction, so it is first in
				// SignalRelease's invocation list. Listeners added later therefore already see the
				// new isOn.
				SignalRelease += HandleSignalRelease;
			}
			
			public void HandleSignalRelease(Button button) {
				Toggle();
			}
			
			public bool isOn {
				get { return _isOn; }
				// The setter redraws even when the value is unchanged, and it raises no signal.
				set { _isOn = value; UpdateAfterToggle();}
			}

			
			public void Toggle() {
				isOn = !isOn;
			}
			
			public abstract void UpdateAfterToggle();
		}

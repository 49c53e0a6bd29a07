/*
 * A horizontal slider pagelet: a background strip, a stretch progress bar across the middle 70%,
 * and an arrow button at each end. Releasing an arrow nudges the value by a fixed step. The
 * pagelet is also a single-touch target, so pressing or dragging on the bar sets the value from
 * the touch's x position. Every path clamps through SetProportion, which needs the children that
 * Start creates.
 */
using System;
using UnityEngine;

public class SliderPagelet : FContainerPagelet, FSingleTouchableInterface {
	
	protected float _naturalWidth;
	protected float _naturalHeight;
	
	protected FSprite _backgroundSprite;
	
	protected Button _leftArrowButton;
	protected Button _rightArrowButton;
	
	protected StretchProgressBarFContainer _progressBar;
	protected float _progressBarWidth;
	protected float _progressBarHalfWidth;

	protected float _proportion;
	protected float _proportionDelta;
	
	public SliderPagelet() : this(Style.DEFAULT) {
		
	}
	
	public SliderPagelet(Style style) : base(style) {
		_backgroundSprite = new FSprite(_style.buttonBackgroundElementName);
		
		_naturalWidth = _backgroundSprite.element.sourceSize.x;
		_naturalHeight = _backgroundSprite.element.sourceSize.y;
		
		// Each arrow release moves the value by 2%, so 50 taps cross the full range.
		_proportionDelta = 0.02f;
	}

	public override void SetConfigParameter(string paramName, string paramValue) {
		base.SetConfigParameter(paramName, paramValue);
	}

	public override void HandleAddedToStage() {
		Futile.touchManager.AddSingleTouchTarget(this);
		
		base.HandleAddedToStage();
	}
	
	public override void HandleRemovedFromStage() {
		Futile.touchManager.RemoveSingleTouchTarget(this);
		
		base.HandleRemovedFromStage();
	}
	
	public override float GetWidth() {
		return _naturalWidth;
	}

	public override float GetHeight() {
		return _naturalHeight;
	}

	public override void Start() {
		CreateAndAddChildren();
	}

	public override void Stop() {

	}
	
	public virtual void SetProportion(float proportion) {
		_proportion = proportion;
		
		if(_proportion < 0) {
			_proportion = 0;
		} else if(_proportion > 1) {
			_proportion = 1;
		}
		
		// _progressBar is created in Start, so calling this earlier throws a
		// NullReferenceException.
		_progressBar.SetProportion(_proportion);
	}

	protected virtual void CreateAndAddChildren() {
		_backgroundSprite.color = _style.backgroundColor;
		AddChild(_backgroundSprite);
		
		_leftArrowButton = new ChangeColorButton(_style.arrowLeftElementName, _style.color, _style.pressedColor);
		_leftArrowButton.x = -(_naturalWidth/2) + _naturalHeight/2;
		_leftArrowButton.y = 0;
		// Each arrow is scaled to the row height and centred in the square at its end.
		_leftArrowButton.scale = _naturalHeight / _leftArrowButton.backgroundSprite.element.sourceSize.y;
		_leftArrowButton.SignalRelease += HandleLeftArrowButtonSignalRelease;
		
		AddChild(_leftArrowButton);
		
		_rightArrowButton = new ChangeColorButton(_style.arrowRightElementName, _style.color, _style.pressedColor);
		_rightArrowButton.x = _naturalWidth/2 - _naturalHeight/2;
		_rightArrowButton.y = 0;
		_rightArrowButton.scale = _naturalHeight / _rightArrowButton.backgroundSprite.element.sourceSize.y;
		_rightArrowButton.SignalRelease += HandleRightArrowButtonSignalRelease;
				
		AddChild(_rightArrowButton);
		
		// With a 400-wide row the bar is 280 wide, so touches map over -140..140 in bar space.
		_progressBarWidth = _naturalWidth * 0.7f;
		_progressBarHalfWidth = _progressBarWidth / 2;
		
		_progressBar = new StretchProgressBarFContainer(_style.sliderBarElementName, _progressBarWidth,
			_style.sliderBackgroundElementName, _style.sliderEndCapLeftElementName, _style.sliderEndCapRightElementName);
		
		_progressBar.color = _style.color;
		AddChild(_progressBar);
		
		_progressBar.SetProportion(_proportion);
	}
	
	protected virtual void HandleLeftArrowButtonSignalRelease(Button button) {
		SetProportion(_proportion - _proportionDelta);
	}
	
	protected virtual void HandleRightArrowButtonSignalRelease(Button button) {
		SetProportion(_proportion + _proportionDelta);
	}

	public override void SetMaximized(bool maximized) {
		_maximized = false;
	}
	
	#region implemented abstract members of FSingleTouchableInterface
	public virtual bool HandleSingleTouchBegan (FTouch touch)
	{
		// Only this pagelet's own visibility is checked, not that of its ancestors.
		if(!isVisible || _stage == null) {
			return false;
		}
		
		if(_progressBar.Contains(touch)) {
			HandleTouch(touch);
			
			return true;
		} else {
			// The bar container and the background sprite both sit at the pagelet origin, so
			// bar-local coordinates also work for testing the background rect.
			Vector2 localPoint =_progressBar.GlobalToLocal(touch.position);
			
			if(_backgroundSprite.textureRect.Contains(localPoint)) {
				HandleTouch(touch);
			
				return true;
			}
		}
		
		return false;
	}
	
	public virtual void HandleSingleTouchMoved (FTouch touch)
	{
		HandleTouch(touch);
	}
	
	/// <summary>
	/// The value already tracks the touch, so it stays where the last move left it.
	/// </summary>
	public virtual void HandleSingleTouchEnded (FTouch touch)
	{
		
	}
	
	public virtual void HandleSingleTouchCanceled (FTouch touch)
	{
		
	}
	
	protected void HandleTouch(FTouch touch) {
		Vector2 localPoint =_progressBar.GlobalToLocal(touch.position);
		
		if(localPoint.x > -_progressBarHalfWidth && localPoint.x < _progressBarHalfWidth) {
			// Inside the bar the value follows x linearly. For x = -70 with half-width 140, the
			// value is (-70 + 140) / 280 = 0.25.
			_proportion = (localPoint.x + _progressBarHalfWidth) / _progressBarWidth;
					
			SetProportion(_proportion);
		} else if(touch.phase == TouchPhase.Moved){
			if(localPoint.x <= -_progressBarHalfWidth) {
					_proportion = 0;
					
				SetProportion(_proportion);	
			} else if(localPoint.x >= _progressBarHalfWidth) {
					_proportion = 1;
					
				SetProportion(_proportion);	
			}
		}
	}
	#endregion
}

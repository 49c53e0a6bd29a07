/*
 * Builds a fixed 270 by 360 notepaper dialog with a title, a close button and a page browser
 * filled from a text resource. Show(parent) attaches the dialog and tweens alpha and scale up from
 * zero to the value stored by SetScale. Hide tweens both back to zero and detaches the dialog when
 * that tween completes. While on stage the dialog is a single-touch target that claims touches
 * landing on its background. The close button does not hide the dialog itself; it asks the main
 * behaviour to show no dialog.
 */
using System;

using UnityEngine;

public class EighthContinentDialog : FContainerDialog, FSingleTouchableInterface
{
	/// <summary>
	/// This constructor builds no children; only the constructor that takes a title and a resource
	/// lays out the dialog.
	/// </summary>
	public EighthContinentDialog() : base(UIConstants.DIALOG_STYLE)
	{
	}
	
	public const float SHOW_HIDE_TWEEN_DURATION = 0.5f;

	protected FSprite backgroundSprite;
	protected FLabel titleLabel;
	protected SinglePageBrowser contentBrowser;
	protected Button closeButton;
	
	protected float targetScale;
	
	protected GoTween showTween;
	protected GoTween hideTween;
	
	/// <summary>
	/// The named resource must load as a TextAsset, otherwise reading its text throws.
	/// </summary>
	public EighthContinentDialog(string title, string contentResourcePath, Style style = null) : base(style)
	{
		backgroundSprite = new FSprite("notepaper");
		// Stretches the sprite to exactly 270 by 360, which can change its aspect ratio.
		backgroundSprite.scaleX = GetWidth() / backgroundSprite.element.sourceSize.x;
		backgroundSprite.scaleY = GetHeight() / backgroundSprite.element.sourceSize.y;
		AddChild(backgroundSprite);
		
		titleLabel = new FLabel(_style.fontNameBoldItalic, title);
		titleLabel.x = 0;
		// 180 - 18 = 162, which places the title just under the top edge.
		titleLabel.y = GetHeight() * 0.5f - 18f;
		titleLabel.color = _style.textColor;
		titleLabel.scale = _style.defaultLabelScale * 0.5f;
		AddChild(titleLabel);
		
		closeButton = new ChangeColorButton("cross", _style.color, _style.pressedColor);
		closeButton.x = GetWidth() * 0.5f - 15;
		closeButton.y = GetHeight() * 0.5f - 15;
		// Scales the cross to 40 units wide whatever its source size; its position (120, 165) is
		// 15 in from the top-right corner.
		closeButton.scale = 40f / closeButton.backgroundSprite.element.sourceSize.x;
		closeButton.SignalRelease += HandleCloseButtonSignalRelease;
		AddChild(closeButton);
		
		contentBrowser = new DialogSinglePageBrowser(_style);
		contentBrowser.x = 0f;
		contentBrowser.y = -20f;
		// The browser is 20 shorter than the dialog and shifted down by 20 to leave room for the
		// title.
		contentBrowser.SetSize(GetWidth(), GetHeight() - 20f, 0.03f, 0.01f, 0.03f, 0.15f);
		AddChild(contentBrowser);
		contentBrowser.SetContent(((TextAsset)Resources.Load(contentResourcePath)).text, false);
		contentBrowser.UpdateLayout();
	}
	
	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	public override float GetWidth()
	{
		return 270f;
	}
	
	public override float GetHeight()
	{
		return 360f;
	}
	
	public override void SetScale(float scalingFactor)
	{
		// Only records the scale, which takes effect when the next Show tween runs. If SetScale is
		// not called before Show, the dialog grows to scale 0.
		targetScale = scalingFactor;
	}
	
	public virtual void Show(FContainer parent)
	{
		alpha = 0;
		scale = 0;
		
		parent.AddChild(this);
		
		// Stops any running show or hide tween first, so two tweens never drive alpha and scale at
		// the same time.
		if(showTween != null) showTween.destroy();
		if(hideTween != null) hideTween.destroy();
		
		GoTweenConfig showConfig = new GoTweenConfig();
		showConfig.setDelay(0f);
		showConfig.floatProp("alpha", 1f);
		showConfig.floatProp("scale", targetScale);
		showConfig.setEaseType(GoEaseType.QuadOut);
		showTween = Go.to(this, SHOW_HIDE_TWEEN_DURATION, showConfig);
	}
	
	/// <summary>
	/// This parameterless Show does nothing; showing the dialog requires a parent container.
	/// </summary>
	public override void Show()
	{
	}
	
	public override void Hide()
	{
		if(showTween != null) showTween.destroy();
		if(hideTween != null) hideTween.destroy();
		
		GoTweenConfig hideConfig = new GoTweenConfig();
		hideConfig.setDelay(0f);
		hideConfig.floatProp("alpha", 0f);
		hideConfig.floatProp("scale", 0f);
		hideConfig.setEaseType(GoEaseType.QuadIn);
		// The dialog is removed only after the fade and shrink have finished.
		hideConfig.onComplete(HideComplete);
		hideTween = Go.to(this, SHOW_HIDE_TWEEN_DURATION, hideConfig);
	}
	
	protected void HandleCloseButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.NONE);
	}
	
	protected void HideComplete(AbstractGoTween tween)
	{
		RemoveFromContainer();
	}
	
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		// When the dialog is hidden or off stage, the touch is left for other targets.
		if(!isVisible || _stage == null)
		{
			return false;
		}
		
		Vector2 localPosition = backgroundSprite.GlobalToLocal(touch.position);
		
		// textureRect is in the sprite's local space, so the touch position is converted first.
		// Returning true claims the touch for this dialog.
		if(backgroundSprite.textureRect.Contains(localPosition))
		{
			return true;
		}
		
		return false;
	}
	
	public virtual void HandleSingleTouchMoved(FTouch touch) {}
	
	public virtual void HandleSingleTouchEnded(FTouch touch) {}
	
	public virtual void HandleSingleTouchCanceled(FTouch touch) {}
}

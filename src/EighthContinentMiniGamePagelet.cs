/*
 * Base for pagelets that run a mini game inside a page. It stores the page ids to go to on a win
 * or a loss, set either directly or through the "win" and "lose" config parameters, and the
 * listener that option choices are reported to. It also owns a modal background button that fades
 * to half opacity when the pagelet is maximized, and fades out and then hides when it is
 * minimized. SetMaximized(false) hides the button at once.
 */
using UnityEngine;
using System;

// NOTE: To make this class concrete, you need to implement at least:
// - Start()
// - Stop()

// Optionally:
// - GetWidth()
// - GetHeight()

public abstract class EighthContinentMiniGamePagelet : FContainerPagelet, MiniGame
{
	protected OptionSelectionListener optionSelectionListener;
	protected string winPageId;
	protected string losePageId;

	protected ToggleButton _pauseButton;
	protected bool _isPaused;

	protected Button _modalBackgroundButton;

	public EighthContinentMiniGamePagelet()
		: base(UIConstants.STYLE)
	{
		_modalBackgroundButton = new ChangeElementButton("dialog_layer_background", "dialog_layer_background");
		// The scale works out to 10000, stretching the background far past the pagelet. It starts
		// hidden, and because it is added first it sits beneath any children added later.
		_modalBackgroundButton.scale = 50f * 200f;
		_modalBackgroundButton.isVisible = false;
		AddChild(_modalBackgroundButton);
	}

	public bool isPaused
	{
		get
		{
			return _isPaused;
		}

		set
		{
			_isPaused = value;
		}
	}

	public void SetInteractiveNovel(InteractiveNovel novel)
	{
	}

	public void SetOptionSelectionListener(OptionSelectionListener optionSelectionListener)
	{
		this.optionSelectionListener = optionSelectionListener;
	}

	public void SetWinPageId(string winPageId)
	{
		this.winPageId = winPageId;
	}

	public void SetLosePageId(string losePageId)
	{
		this.losePageId = losePageId;
	}

    public override void SetConfigParameter(string name, string value)
    {
		base.SetConfigParameter(name, value);

		if("win".Equals(name))
		{
			winPageId = value;
		}

		if("lose".Equals(name))
		{
			losePageId = value;
		}
	}

	protected override void RequestMaximize()
	{
		base.RequestMaximize();

		_modalBackgroundButton.isVisible = true;

		// The alpha is reset to transparent so each maximize fades from 0 to 0.5 over half a
		// second.
		_modalBackgroundButton.alpha = 0f;
		// Fade in background
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("alpha", 0.5f);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		Go.to(_modalBackgroundButton, 0.5f, tweenConfig);
	}

	protected override void RequestMinimize()
	{
		base.RequestMinimize();

		// Fade out background
		GoTweenConfig tweenConfig = new GoTweenConfig();
		tweenConfig.floatProp("alpha", 0f);
		tweenConfig.setEaseType(GoEaseType.QuadIn);
		// The button is hidden only after the fade ends; hiding it sooner would cut the fade-out
		// short.
		tweenConfig.onComplete(HideModalButtonComplete);
		Go.to(_modalBackgroundButton, 0.5f, tweenConfig);
	}

	protected void HideModalButtonComplete(AbstractGoTween tween)
	{
		_modalBackgroundButton.isVisible = false;
	}

	public override void SetMaximized(bool maximized)
	{
		base.SetMaximized(maximized);

		// A non-animated minimize hides the background immediately, with no fade.
		if(_maximized == false)
		{
			_modalBackgroundButton.isVisible = false;
		}
	}
}

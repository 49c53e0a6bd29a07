/*
 * Animates a single page turning on top of SinglePageBrowser, with one tween stage per turn and a
 * shine sprite sweeping across the turning page. Going forward, DisplayPage shows the new page at
 * once, and the old page, moved into _turningPageLayer above it, collapses toward the left edge.
 * Going back, the previous page grows out of the left edge over the current one, and DisplayPage
 * settles it when the tween ends. _turningPageFromIndex records which page sits in the turning
 * layer so the completion callbacks can remove it, and turningPageInProgress blocks new turns
 * until then.
 */
using System;
using UnityEngine;

public class TurningSinglePageBrowser : SinglePageBrowser {
	/// <summary>
	/// Holds the page being animated above _currentPageLayer; its x and scaleX are reset at the
	/// start of each turn.
	/// </summary>
	protected FContainer _turningPageLayer;
	
	protected FContainer _turningBackgroundContainer;

	protected FSprite _turningPageShineSprite;

	protected GoTweenConfig _nextPageTweenConfig;
	protected GoTweenConfig _previousPageTweenConfig;
	
	protected GoTweenConfig _nextPageShineTweenConfig;	
	protected GoTweenConfig _previousPageShineTweenConfig;
	
	protected GoTweenConfig _nextPageShineFadeTweenConfig;
	protected GoTweenConfig _previousPageShineFadeTweenConfig;

	protected float _pageTurnShineAlpha = 0.4f;
	
	protected bool _turningPageInProgress;
	/// <summary>
	/// Index of the page placed in _turningPageLayer: the page left behind on next, or the page
	/// arrived at on previous.
	/// </summary>
	protected int _turningPageFromIndex;
	
	protected PageletListener _pageletListener;
	
	protected string _previousPageTurnSound;
	protected string _nextPageTurnSound;

	public TurningSinglePageBrowser(Style style) : base(style) {
		_turningPageLayer = new FContainer();
		_pageLayer.AddChild(_turningPageLayer);

		_turningPageShineSprite = new FSprite("shine");
		_turningPageShineSprite.x = 0.0f;
		_turningPageShineSprite.y = 0.0f;
	}

    /// <summary>
    /// Setting this hides the page indicators for a turn and shows them again when it is cleared.
    /// </summary>
    public bool turningPageInProgress {
        get {
            return _turningPageInProgress;
        }
        set {
            _turningPageInProgress = value;
            if (value) {
                HidePageIndicators();
            }
            else {
                ShowPageIndicators();
            }
        }
    }

	/// <summary>
	/// Config end points use _width, so they are rebuilt after each base layout; the shine is
	/// scaled to cover the whole page.
	/// </summary>
	public override void UpdateLayout() {
		if (_width == 0 || _height == 0 || _document == null) {
            return;
        }

		base.UpdateLayout();

		SetUpPageTurnTweenConfigs();

		_turningPageShineSprite.scaleX = _width / _turningPageShineSprite.element.sourceSize.x;
		_turningPageShineSprite.scaleY = _height / _turningPageShineSprite.element.sourceSize.y;
	}
	
	// Overrideable to allow extention browsers to over ride the page turn tweens
	protected virtual void SetUpPageTurnTweenConfigs() {
		// Next collapses the turning page to x = -_width/2, scaleX 0, onto the page's left edge,
		// speeding up. Previous grows it from there back to x 0, scaleX 1, slowing down. Passing
		// false to floatProp makes each value an end point.
		_nextPageTweenConfig = new GoTweenConfig();
		_nextPageTweenConfig.floatProp("x", -_width*0.5f, false);
		_nextPageTweenConfig.floatProp("scaleX", 0.0f, false);
		_nextPageTweenConfig.onComplete(TurningNextPageComplete);
		_nextPageTweenConfig.setEaseType(GoEaseType.QuadIn);
		
		_previousPageTweenConfig = new GoTweenConfig();
		_previousPageTweenConfig.floatProp("x", 0.0f, false);
		_previousPageTweenConfig.floatProp("scaleX", 1.0f, false);
		_previousPageTweenConfig.onComplete(TurningPreviousPageComplete);
		_previousPageTweenConfig.setEaseType(GoEaseType.QuadOut);
		
		// On next the shine moves from -_width/4 to _width/4 and narrows from half to a quarter of
		// the width; previous goes the other way and ends half the width wide.
		_nextPageShineTweenConfig = new GoTweenConfig();
		_nextPageShineTweenConfig.floatProp("x", _width*0.25f, false);
		_nextPageShineTweenConfig.floatProp("scaleX", _width*0.25f/_turningPageShineSprite.element.sourceSize.x, false);
		_nextPageShineTweenConfig.setEaseType(GoEaseType.QuadIn);
		
		_previousPageShineTweenConfig = new GoTweenConfig();
		_previousPageShineTweenConfig.floatProp("x", -_width*0.25f, false);
		_previousPageShineTweenConfig.floatProp("scaleX", _width*0.5f/_turningPageShineSprite.element.sourceSize.x, false);
		_previousPageShineTweenConfig.setEaseType(GoEaseType.QuadOut);
		
		// Each fade climbs to _pageTurnShineAlpha and back (PingPong, two iterations) and is
		// started with half the turn time.
		_nextPageShineFadeTweenConfig = new GoTweenConfig();
		_nextPageShineFadeTweenConfig.floatProp("alpha", _pageTurnShineAlpha, false);
		_nextPageShineFadeTweenConfig.setIterations(2, GoLoopType.PingPong);
		_nextPageShineFadeTweenConfig.setEaseType(GoEaseType.Linear);
		
		_previousPageShineFadeTweenConfig = new GoTweenConfig();
		_previousPageShineFadeTweenConfig.floatProp("alpha", _pageTurnShineAlpha, false);
		_previousPageShineFadeTweenConfig.setIterations(2, GoLoopType.PingPong);
		_previousPageShineFadeTweenConfig.setEaseType(GoEaseType.Linear);
	}

	public override void SetContent(BrowserDocument document, bool updateLayout = false) {
		base.SetContent(document, updateLayout);
		// for this turning node book browser, set a default background if not set
		if (document.rightBackground == null) {
			document.rightBackground = "paper";
		}
	}

	public override void ClearLayout() {
		// The base ClearLayout is not called; the current, turning and maximized layers are
		// emptied here directly.
		_currentPageLayer.RemoveAllChildren();
		_turningPageLayer.RemoveAllChildren();
		_maximizedPageletLayer.RemoveAllChildren();
		// A new layout ends a turn under way, whose tweens would go on to work on pages that are gone.
		Go.killAllTweensWithTarget(_turningPageLayer);
		Go.killAllTweensWithTarget(_turningPageShineSprite);
		turningPageInProgress = false;
	}

	// sets the specified page to the current page
	public override bool DisplayPage(int pageIndex) {
		// Any index from 0 to Count - 1 is valid, and the background goes in before the page so it
		// stays behind it.
		if (pageIndex < 0 || pageIndex >= _pageContainerList.Count) {
			return false;
		}

		for (int i = 0; i < _pageContainerList.Count; i++) {
			_pageContainerList[i].RemoveFromContainer();
		}
		
		_currentPageIndex = pageIndex;
		
		if (_backgroundContainer != null) {
			_currentPageLayer.AddChild(_backgroundContainer);
		}		
		_currentPageLayer.AddChild(_pageContainerList[_currentPageIndex]);
		
		UpdatePageIndicators();
		
		return true;
	}

	// turns to the next page
	public override void NextPage() {
		// DisplayPage runs first so the next page already sits beneath. After it,
		// _currentPageIndex has advanced, so current - 1 is the page being turned away, which then
		// moves into the turning layer above.
		if (!turningPageInProgress && _currentPageIndex < _pageContainerList.Count - 1) {
			DisplayPage(_currentPageIndex + 1);
			_turningPageLayer.x = 0;
			_turningPageLayer.scaleX = 1.0f;
			if (_turningBackgroundContainer != null) {
				_turningPageLayer.AddChild(_turningBackgroundContainer);
			}
			_turningPageLayer.AddChild(_pageContainerList[_currentPageIndex - 1]);
			// The shine starts invisible at the left quarter, half the width wide, over the
			// turning page.
			_turningPageShineSprite.alpha = 0.0f;
			_turningPageShineSprite.x = -_width*0.25f;
			_turningPageShineSprite.scaleX = _width*0.5f/_turningPageShineSprite.element.sourceSize.x;
			_turningPageLayer.AddChild(_turningPageShineSprite);
			Go.to(_turningPageLayer, GetPageTurnTweenTime(), _nextPageTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _nextPageShineTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _nextPageShineFadeTweenConfig);
			// Set after DisplayPage, so the indicators it updated are then hidden for the turn.
			turningPageInProgress = true;
			_turningPageFromIndex = _currentPageIndex - 1;

			if (soundPlayer != null && nextPageTurnSound != null) {
				soundPlayer.Play(nextPageTurnSound);
			}
		}
	}
	
	// turns to the previous page
	public override void PreviousPage() {
		if (!turningPageInProgress && _currentPageIndex > 0) {
			// Here the current page stays displayed while the previous page (current - 1) starts
			// collapsed at the left edge in the turning layer and grows over it.
			_turningPageLayer.x = -_width*0.5f;
			_turningPageLayer.scaleX = 0.0f;
			if (_turningBackgroundContainer != null) {
				_turningPageLayer.AddChild(_turningBackgroundContainer);
			}
			_turningPageLayer.AddChild(_pageContainerList[_currentPageIndex - 1]);
			_turningPageShineSprite.alpha = 0.0f;
			_turningPageShineSprite.x = _width*0.25f;
			_turningPageShineSprite.scaleX = _width*0.5f/_turningPageShineSprite.element.sourceSize.x;
			_turningPageLayer.AddChild(_turningPageShineSprite);
			Go.to(_turningPageLayer, GetPageTurnTweenTime(), _previousPageTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _previousPageShineTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _previousPageShineFadeTweenConfig);
			turningPageInProgress = true;
			// Holds the page being turned to, which TurningPreviousPageComplete displays.
			_turningPageFromIndex = _currentPageIndex - 1;

			if (soundPlayer != null && previousPageTurnSound != null) {
				soundPlayer.Play(previousPageTurnSound);
			}
		}
	}
	
	public virtual void SetPageletListener(PageletListener pageletListener) {
		_pageletListener = pageletListener;
	}
	
	public override void RequestMaximize(Pagelet pagelet) {
		base.RequestMaximize(pagelet);
		if (_pageletListener != null) {
			_pageletListener.RequestMaximize(pagelet);
		}
	}
	
	public override void RequestMinimize(Pagelet pagelet) {
		base.RequestMinimize(pagelet);
		if (_pageletListener != null) {
			_pageletListener.RequestMinimize(pagelet);
		}
	}
	
	protected void TurningNextPageComplete(AbstractGoTween tween) {
		// The next page is already displayed, so only the turning background, the old page and the
		// shine need removing.
		if (_turningBackgroundContainer != null) {
			_turningBackgroundContainer.RemoveFromContainer();
		}
		_pageContainerList[_turningPageFromIndex].RemoveFromContainer();
		_turningPageShineSprite.RemoveFromContainer();
		turningPageInProgress = false;
	}

	protected void TurningPreviousPageComplete(AbstractGoTween tween) {
		if (_turningBackgroundContainer != null) {
			_turningBackgroundContainer.RemoveFromContainer();
		}
		// The page is taken out of the turning layer before DisplayPage moves it into
		// _currentPageLayer and sets _currentPageIndex.
		_pageContainerList[_turningPageFromIndex].RemoveFromContainer();
		_turningPageShineSprite.RemoveFromContainer();
		DisplayPage(_turningPageFromIndex);
		turningPageInProgress = false;
	}
	
	// Overridable to allow extention browsers to get custom page turn timing
	protected virtual float GetPageTurnTweenTime() {
		// One tween covers the whole single-page turn.
		return 0.4f;
	}
	
	// Overridable to allow extention browsers to override and let the background scale as white spage expands
	public override void CreateBackgroundContainers() {
		base.CreateBackgroundContainers();
		// The old turning background is detached before a new full-page one is built from
		// document.rightBackground.
		if (_turningBackgroundContainer != null) {
			_turningBackgroundContainer.RemoveFromContainer();
		}

		_turningBackgroundContainer = new FContainer();
		FSprite turningBackgroundSprite = new FSprite(_document.rightBackground);
		turningBackgroundSprite.scaleX = _width / turningBackgroundSprite.element.sourceSize.x;
		turningBackgroundSprite.scaleY = _height / turningBackgroundSprite.element.sourceSize.y;
		_turningBackgroundContainer.AddChild(turningBackgroundSprite);
	}

	public override void HandleIndicatorButtonSignalRelease(Button button) {
		// Button index equals page index here, and a press turns only one page toward it; for
		// example, from page 0 a press on indicator 4 shows page 1.
		int pageIndex = -1;
		for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
			if (button == _pageIndicatorButtonList[i]) {
				pageIndex = i;
				break;
			}
		}
        if (pageIndex != -1) {
            if (pageIndex > _currentPageIndex) {
                NextPage();
            } else if (pageIndex < _currentPageIndex) {
                PreviousPage();
            }
        }
    }
	
	/// <summary>
	/// Sound names passed to soundPlayer.Play when a turn starts; a null name plays nothing.
	/// </summary>
	public string previousPageTurnSound{
		get {
			return _previousPageTurnSound;
		}
		set {
			_previousPageTurnSound = value;
		}
	}
	
	public string nextPageTurnSound{
		get {
			return _nextPageTurnSound;
		}
		set {
			_nextPageTurnSound = value;
		}
	}
}

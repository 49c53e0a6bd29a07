/*
 * Animates a two-page spread turning like a book on top of DoublePageBrowser, and builds the page
 * containers with their arrows and spread indicators. NextPage and PreviousPage each run a
 * two-stage turn. In the first stage the leaving half-page folds into the spine in one turning
 * layer. In the second the arriving half-page unfolds from the spine in the other, with a shine or
 * shadow sprite riding along. Each stage's page tween completes into the next callback, and the
 * last callback calls DisplayPage to settle the new spread. turningPageInProgress blocks new turns
 * while tweens run, ClearLayout kills those tweens, and UpdateLayout rebuilds the width-dependent
 * tween configs.
 */
using UnityEngine;

public class TurningDoublePageBrowser : DoublePageBrowser {
	/// <summary>
	/// Hold the half-page being turned while it animates; both are appended to _pageLayer in the
	/// constructor and keep their x and scaleX between turns.
	/// </summary>
	protected FContainer _turningLeftPageLayer;
	protected FContainer _turningRightPageLayer;

	/// <summary>
	/// Backgrounds placed behind the turning page inside a turning layer;
	/// CreateBackgroundContainers rebuilds them at half the browser width.
	/// </summary>
	protected FContainer _turningBackgroundLeftContainer;
	protected FContainer _turningBackgroundRightContainer;

	/// <summary>
	/// The shadow rides on the left turning layer and the shine on the right one, and each is moved
	/// in and out of those layers as a turn needs it.
	/// </summary>
	protected FSprite _turningPageShadowSprite;
	protected FSprite _turningPageShineSprite;

	/// <summary>
	/// Stage one folds a page into the spine and stage two unfolds the next one from it;
	/// SetUpPageTurnTweenConfigs rebuilds all of these.
	/// </summary>
	protected GoTweenConfig _nextPageStageOneTweenConfig;
	protected GoTweenConfig _nextPageStageTwoTweenConfig;

	protected GoTweenConfig _previousPageStageOneTweenConfig;
	protected GoTweenConfig _previousPageStageTwoTweenConfig;

	protected GoTweenConfig _nextPageShadowTweenConfig;
	protected GoTweenConfig _previousPageShadowTweenConfig;
	
	protected GoTweenConfig _nextPageShineTweenConfig;	
	protected GoTweenConfig _previousPageShineTweenConfig;
	
	protected GoTweenConfig _nextPageShineFadeTweenConfig;
	protected GoTweenConfig _previousPageShineFadeTweenConfig;

	/// <summary>
	/// Peak alphas that the shadow and shine tweens aim for.
	/// </summary>
	protected float _pageTurnShadowAlpha = 1.0f;
	protected float _pageTurnShineAlpha = 0.4f;

	protected bool _turningPageInProgress;
	
	/// <summary>
	/// Optional; when set it is told about maximize and minimize requests after the base has
	/// handled them.
	/// </summary>
	protected PageletListener _pageletListener;

	protected string _previousPageTurnSound;
	protected string _nextPageTurnSound;

	public TurningDoublePageBrowser(Style style) : base(style) {
		_turningLeftPageLayer = new FContainer();
		_pageLayer.AddChild(_turningLeftPageLayer);
		
		_turningRightPageLayer = new FContainer();
		_pageLayer.AddChild(_turningRightPageLayer);

		_turningPageShadowSprite = new FSprite("shadow");
		_turningPageShineSprite = new FSprite("shine");
	}

    /// <summary>
    /// Setting this hides the page indicators while true and shows them again when false, so turns
    /// start and end through the property rather than the field.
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
	/// Without a size or a document there is nothing to lay out. The configs are rebuilt after the
	/// base layout because their end positions use the current _width. Shadow and shine are scaled
	/// to exactly one half-page; for example, width 1024 with a 256-wide source gives scaleX 2.
	/// </summary>
	public override void UpdateLayout() {
		if (_width == 0 || _height == 0 || _document == null) {
            return;
        }

		base.UpdateLayout();

		SetUpPageTurnTweenConfigs();

		_turningPageShadowSprite.scaleX = _width * 0.5f / _turningPageShadowSprite.element.sourceSize.x;
		_turningPageShadowSprite.scaleY = _height / _turningPageShadowSprite.element.sourceSize.y;
		_turningPageShineSprite.scaleX = _width * 0.5f / _turningPageShineSprite.element.sourceSize.x;
		_turningPageShineSprite.scaleY = _height / _turningPageShineSprite.element.sourceSize.y;
	}

	// Overrideable to allow extention browsers to have customized defaults
	public override void SetSize(float width, float height, float leftMarginFraction, float topMarginFraction, float rightMarginFraction, float bottomMarginFraction) {
		base.SetSize(width, height, leftMarginFraction, topMarginFraction, rightMarginFraction, bottomMarginFraction);
		// Assigned after the base call so this padding replaces whatever the base set.
		_defaultImagePadding = 10.0f;
	}
	
	// Overrideable to allow extention browsers to over ride the page turn tweens
	protected virtual void SetUpPageTurnTweenConfigs() {
		// Passing false to floatProp makes each value an end point rather than an offset. Next
		// stage one takes the right turning layer from x = _width/4, scaleX 1, to x 0, scaleX 0,
		// speeding into the spine. Stage two takes the left layer from 0 out to -_width/4 at full
		// scale, slowing down. With width 1000 the page centres are at 250 and -250.
		_nextPageStageOneTweenConfig = new GoTweenConfig();
		_nextPageStageOneTweenConfig.floatProp("x", 0.0f, false);
		_nextPageStageOneTweenConfig.floatProp("scaleX", 0.0f, false);
		_nextPageStageOneTweenConfig.onComplete(TurningNextPageStageOneComplete);
		_nextPageStageOneTweenConfig.setEaseType(GoEaseType.CubicIn);
		
		_nextPageStageTwoTweenConfig = new GoTweenConfig();
		_nextPageStageTwoTweenConfig.floatProp("x", -_width/4, false);
		_nextPageStageTwoTweenConfig.floatProp("scaleX", 1.0f, false);
		_nextPageStageTwoTweenConfig.onComplete(TurningNextPageStageTwoComplete);
		_nextPageStageTwoTweenConfig.setEaseType(GoEaseType.CubicOut);
		
		// The previous turn mirrors this: the left layer folds from -_width/4 into the spine, then
		// the right layer unfolds out to _width/4.
		_previousPageStageOneTweenConfig = new GoTweenConfig();
		_previousPageStageOneTweenConfig.floatProp("x", 0.0f, false);
		_previousPageStageOneTweenConfig.floatProp("scaleX", 0.0f, false);
		_previousPageStageOneTweenConfig.onComplete(TurningPreviousPageStageOneComplete);
		_previousPageStageOneTweenConfig.setEaseType(GoEaseType.CubicIn);
		
		_previousPageStageTwoTweenConfig = new GoTweenConfig();
		_previousPageStageTwoTweenConfig.floatProp("x", _width/4, false);
		_previousPageStageTwoTweenConfig.floatProp("scaleX", 1.0f, false);
		_previousPageStageTwoTweenConfig.onComplete(TurningPreviousPageStageTwoComplete);
		_previousPageStageTwoTweenConfig.setEaseType(GoEaseType.CubicOut);
		
		// Next fades the shadow out as the arriving left page opens; previous fades it in from 0
		// as the leaving left page closes.
		_nextPageShadowTweenConfig = new GoTweenConfig();
		_nextPageShadowTweenConfig.floatProp("alpha", 0.0f, false);
		_nextPageShadowTweenConfig.setEaseType(GoEaseType.QuadOut);
		
		_previousPageShadowTweenConfig = new GoTweenConfig();
		_previousPageShadowTweenConfig.floatProp("alpha", _pageTurnShadowAlpha, false);
		_previousPageShadowTweenConfig.setEaseType(GoEaseType.QuadIn);
		
		// Shine values are in the right turning layer's space. For next, the shine slides from
		// -_width/8 to _width/8 while narrowing from half the width to an eighth, squeezing toward
		// the fold; previous runs the reverse.
		_nextPageShineTweenConfig = new GoTweenConfig();
		_nextPageShineTweenConfig.floatProp("x", _width/8, false);
		_nextPageShineTweenConfig.floatProp("scaleX", _width/8/_turningPageShineSprite.element.sourceSize.x, false);
		_nextPageShineTweenConfig.setEaseType(GoEaseType.QuadIn);
		
		_previousPageShineTweenConfig = new GoTweenConfig();
		_previousPageShineTweenConfig.floatProp("x", -_width/8, false);
		_previousPageShineTweenConfig.floatProp("scaleX", _width*0.5f/_turningPageShineSprite.element.sourceSize.x, false);
		_previousPageShineTweenConfig.setEaseType(GoEaseType.QuadOut);
		
		// PingPong with two iterations takes the alpha up to _pageTurnShineAlpha and back down;
		// callers start it with half the turn time.
		_nextPageShineFadeTweenConfig = new GoTweenConfig();
		_nextPageShineFadeTweenConfig.floatProp("alpha", _pageTurnShineAlpha, false);
		_nextPageShineFadeTweenConfig.setIterations(2, GoLoopType.PingPong);
		_nextPageShineFadeTweenConfig.setEaseType(GoEaseType.Linear);
		
		_previousPageShineFadeTweenConfig = new GoTweenConfig();
		_previousPageShineFadeTweenConfig.floatProp("alpha", _pageTurnShineAlpha, false);
		_previousPageShineFadeTweenConfig.setIterations(2, GoLoopType.PingPong);
		_previousPageShineFadeTweenConfig.setEaseType(GoEaseType.Linear);
	}

	public override void ClearLayout() {
		base.ClearLayout();
		// Emptying the turning layers leaves no page parented there, and resetting through the
		// property allows turning again and shows the indicators.
		_turningLeftPageLayer.RemoveAllChildren();
		_turningRightPageLayer.RemoveAllChildren();
		_maximizedPageletLayer.RemoveAllChildren();
		// A new layout ends a turn under way, whose tweens would go on to work on pages that are gone.
		Go.killAllTweensWithTarget(_turningLeftPageLayer);
		Go.killAllTweensWithTarget(_turningRightPageLayer);
		Go.killAllTweensWithTarget(_turningPageShineSprite);
		Go.killAllTweensWithTarget(_turningPageShadowSprite);
		turningPageInProgress = false;
	}

	// sets the specified page to the current page
	public override bool DisplayPage(int pageIndex) {
		// Both pageIndex and pageIndex + 1 are shown, so the highest valid index is Count - 2. For
		// example, with 6 pages, 4 is accepted and 5 is rejected. Out-of-range calls return false
		// and change nothing.
		if (pageIndex < 0 || pageIndex >= _pageContainerList.Count - 1) {
			return false;
		}

		// Both backgrounds and every page are detached first, including any left in a turning
		// layer, so the spread is rebuilt from nothing.
		if (_backgroundLeftContainer != null) {
			_backgroundLeftContainer.RemoveFromContainer();
		}
		if (_backgroundRightContainer != null) {
			_backgroundRightContainer.RemoveFromContainer();
		}
		
		for (int i = 0; i < _pageContainerList.Count; i++) {
			_pageContainerList[i].RemoveFromContainer();
		}
		
		_currentPageIndex = pageIndex;
		
		// Each background is added before its page so it draws beneath it.
		if (_backgroundLeftContainer != null) {
			_currentLeftPageLayer.AddChild(_backgroundLeftContainer);
		}		
		_currentLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex]);
		
		if (_backgroundRightContainer != null) {
			_currentRightPageLayer.AddChild(_backgroundRightContainer);
		}		
		_currentRightPageLayer.AddChild(_pageContainerList[_currentPageIndex + 1]);
		
		UpdatePageIndicators();
		
		return true;
	}

	public override void SetContent(BrowserDocument document, bool updateLayout = false) {
		base.SetContent(document, updateLayout);
		// for this turning node book browser, set a default background if not set
		if (document.rightBackground == null) {
			document.rightBackground = "paper";
		}
	}

	// turns to the next page
	public override void NextPage() {
		// A following spread needs pages current+2 and current+3, hence current < Count - 3. For
		// example, with 6 pages a turn from 2 to 4 is allowed but none from 4. A turn already
		// running blocks the call.
		if (!turningPageInProgress && _currentPageIndex < _pageContainerList.Count - 3) {
			turningPageInProgress = true;

			// The leaving right page moves into the turning layer, and the next spread's right
			// page takes its place underneath, so it is revealed as the turning page folds away.
			_pageContainerList[_currentPageIndex + 1].RemoveFromContainer();
			_currentRightPageLayer.AddChild(_pageContainerList[_currentPageIndex + 3]);
			_turningRightPageLayer.x = _width/4;
			_turningRightPageLayer.scaleX = 1.0f;
			_turningRightPageLayer.AddChild(_turningBackgroundRightContainer);
			_turningRightPageLayer.AddChild(_pageContainerList[_currentPageIndex + 1]);
			// The shine starts transparent, toward the spine side of the turning page and half the
			// browser width wide; it is added last so it draws over the page.
			_turningPageShineSprite.alpha = 0.0f;
			_turningPageShineSprite.x = -_width/8;
			_turningPageShineSprite.scaleX = _width*0.5f/_turningPageShineSprite.element.sourceSize.x;
			_turningRightPageLayer.AddChild(_turningPageShineSprite);
			// Only the page tween carries onComplete, so its end alone starts stage two while the
			// shine tweens run alongside.
			Go.to(_turningRightPageLayer, GetPageTurnTweenTime(), _nextPageStageOneTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _nextPageShineTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _nextPageShineFadeTweenConfig);

			if (soundPlayer != null && nextPageTurnSound != null) {
				soundPlayer.Play(nextPageTurnSound);
			}
		}
	}
	
	// turns to the previous page
	public override void PreviousPage() {
		// Spreads start at even indices, so a previous spread exists only when current is at least
		// 2.
		if (!turningPageInProgress && _currentPageIndex > 1) {
			turningPageInProgress = true;

			// Mirror of NextPage: the leaving left page moves into the left turning layer and the
			// previous spread's left page takes its place below, while the shadow starts at alpha
			// 0 and darkens as the page folds.
			_pageContainerList[_currentPageIndex].RemoveFromContainer();
			_currentLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex - 2]);
			_turningLeftPageLayer.x = -_width/4;
			_turningLeftPageLayer.scaleX = 1.0f;
			_turningLeftPageLayer.AddChild(_turningBackgroundLeftContainer);
			_turningLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex]);
			_turningPageShadowSprite.alpha = 0.0f;
			_turningLeftPageLayer.AddChild(_turningPageShadowSprite);
			Go.to(_turningLeftPageLayer, GetPageTurnTweenTime(), _previousPageStageOneTweenConfig);
			Go.to(_turningPageShadowSprite, GetPageTurnTweenTime(), _previousPageShadowTweenConfig);

			if (soundPlayer != null && previousPageTurnSound != null) {
				soundPlayer.Play(previousPageTurnSound);
			}
		}
	}
	
	public virtual void SetPageletListener(PageletListener pageletListener) {
		_pageletListener = pageletListener;
	}
	
	/// <summary>
	/// The base handles the request first, then any listener is told.
	/// </summary>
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

	/// <summary>
	/// Stage one has left the right turning layer folded at scaleX 0. The old right page is dropped
	/// from it, and the next spread's left page (current+2) is set to open from the spine in the
	/// left turning layer. The shadow starts at full alpha and fades as the page opens.
	/// _currentPageIndex still names the starting spread here.
	/// </summary>
	protected void TurningNextPageStageOneComplete(AbstractGoTween tween) {
		_pageContainerList[_currentPageIndex + 1].RemoveFromContainer();
		_turningPageShadowSprite.RemoveFromContainer();
		_turningLeftPageLayer.x = 0;
		_turningLeftPageLayer.scaleX = 0.0f;
		_turningLeftPageLayer.AddChild(_turningBackgroundLeftContainer);
		_turningLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex + 2]);
		_turningPageShadowSprite.alpha = _pageTurnShadowAlpha;
		_turningLeftPageLayer.AddChild(_turningPageShadowSprite);
		Go.to(_turningLeftPageLayer, GetPageTurnTweenTime(), _nextPageStageTwoTweenConfig);
		Go.to(_turningPageShadowSprite, GetPageTurnTweenTime(), _nextPageShadowTweenConfig);
	}

	/// <summary>
	/// Clears the left background and shadow from the turning layer, then DisplayPage re-parents
	/// pages current+2 and current+3 into the normal layers and advances _currentPageIndex before
	/// the flag is cleared.
	/// </summary>
	protected void TurningNextPageStageTwoComplete(AbstractGoTween tween) {
		_turningBackgroundLeftContainer.RemoveFromContainer();
		_turningPageShadowSprite.RemoveFromContainer();
		DisplayPage(_currentPageIndex + 2);
		turningPageInProgress = false;
	}
	
	/// <summary>
	/// Stage one of previous has closed the left turning layer. The previous spread's right page
	/// (current-1) is set to open from the spine in the right turning layer, with a narrow shine at
	/// _width/8 that widens as it moves to -_width/8.
	/// </summary>
	protected void TurningPreviousPageStageOneComplete(AbstractGoTween tween) {
		_pageContainerList[_currentPageIndex].RemoveFromContainer();
		_turningPageShineSprite.RemoveFromContainer();
		_turningRightPageLayer.x = 0;
		_turningRightPageLayer.scaleX = 0.0f;
		_turningRightPageLayer.AddChild(_turningBackgroundRightContainer);
		_turningRightPageLayer.AddChild(_pageContainerList[_currentPageIndex - 1]);
		_turningPageShineSprite.alpha = 0.0f;
		_turningPageShineSprite.x = _width/8;
		_turningPageShineSprite.scaleX = _width/8/_turningPageShineSprite.element.sourceSize.x;
		_turningRightPageLayer.AddChild(_turningPageShineSprite);
		Go.to(_turningRightPageLayer, GetPageTurnTweenTime(), _previousPageStageTwoTweenConfig);
		Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _previousPageShineTweenConfig);
		Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _previousPageShineFadeTweenConfig);
	}

	/// <summary>
	/// DisplayPage(current-2) settles the previous spread before the flag is cleared and the
	/// indicators return.
	/// </summary>
	protected void TurningPreviousPageStageTwoComplete(AbstractGoTween tween) {
		_turningBackgroundRightContainer.RemoveFromContainer();
		_turningPageShineSprite.RemoveFromContainer();
		DisplayPage(_currentPageIndex - 2);
		turningPageInProgress = false;
	}
	
	// Overridable to allow extention browsers to get custom page turn timing
	protected virtual float GetPageTurnTweenTime() {
		// This is the length of each stage, so a full spread turn takes twice this: 0.5 seconds by
		// default.
		return 0.25f;
	}
	
	// sets up two background layers, scaled to half page size
	// Overridable to allow extention browsers to override and let the background scale as white spage expands
	// If background width is not half page width, setting a background right and background left in the BrowserDocument may be necessary
	public override void CreateBackgroundContainers() {
		// Old turning backgrounds are detached before being replaced so none stays inside a
		// turning layer.
		base.CreateBackgroundContainers();
		if (_turningBackgroundRightContainer != null) {
			_turningBackgroundRightContainer.RemoveFromContainer();
		}
		if (_turningBackgroundLeftContainer != null) {
			_turningBackgroundLeftContainer.RemoveFromContainer();
		}

		// Each background sprite is scaled to one half-page, _halfWidth wide and _height tall.
		_turningBackgroundRightContainer = new FContainer();
		FSprite turningBackgroundRightSprite = new FSprite(_document.rightBackground);
		turningBackgroundRightSprite.scaleX = _halfWidth / turningBackgroundRightSprite.element.sourceSize.x;
		turningBackgroundRightSprite.scaleY = _height / turningBackgroundRightSprite.element.sourceSize.y;
		_turningBackgroundRightContainer.AddChild(turningBackgroundRightSprite);

		_turningBackgroundLeftContainer = new FContainer();
		// With no left image, the right image is reused, turned 180 degrees.
		if (_document.leftBackground == null) {
			FSprite turningBackgroundLeftSprite = new FSprite(_document.rightBackground);
			turningBackgroundLeftSprite.scaleX = _halfWidth / turningBackgroundLeftSprite.element.sourceSize.x;
			turningBackgroundLeftSprite.scaleY = _height / turningBackgroundLeftSprite.element.sourceSize.y;
			turningBackgroundLeftSprite.rotation = 180.0f;
			_turningBackgroundLeftContainer.AddChild(turningBackgroundLeftSprite);
		} else {
			FSprite turningBackgroundLeftSprite = new FSprite(_document.leftBackground);
			turningBackgroundLeftSprite.scaleX = _halfWidth / turningBackgroundLeftSprite.element.sourceSize.x;
			turningBackgroundLeftSprite.scaleY = _height / turningBackgroundLeftSprite.element.sourceSize.y;
			_turningBackgroundLeftContainer.AddChild(turningBackgroundLeftSprite);
		}
	}

	public override void HandleIndicatorButtonSignalRelease(Button button) {
        // Buttons are matched by reference, and index i is a spread number.
        int pageIndex = -1;
		for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
			if (button == _pageIndicatorButtonList[i]) {
				pageIndex = i;
				break;
			}
		}
        if (pageIndex != -1) {
            // we've stored the number of the physical page here we convert that back to the logical page (which is double counted due to double page browser)
            pageIndex = pageIndex * 2;
            // Only one turn starts per press, whatever the distance. For example, on spread 0 a
            // press on indicator 3 gives 6 > 0 and turns only to pages 2 and 3.
            if (pageIndex > _currentPageIndex) {
                NextPage();
            } else if (pageIndex < _currentPageIndex) {
                PreviousPage();
            }
        }
    }
	
	public override void BuildPages() {
        // Old pages are detached and forgotten before the document is laid out again; arrows and
        // indicators are then baked into the page containers so they turn with the pages.
        for (int i = 0; i < _pageContainerList.Count; i++) {
			_pageContainerList[i].RemoveFromContainer();
        }
        _pageContainerList.Clear();
		currentPageContainer = null;
        
        NewPage();

		// Each element kind goes to its builder. Br moves down by the paragraph break size, Cr
		// moves to the bottom and Pbr starts a new page. Elements of other types are skipped.
		for (currentElementIndex = 0; currentElementIndex < _document.elementList.Count; currentElementIndex++) {
			if (_document.elementList[currentElementIndex] is Image) {
				BuildImage((Image)_document.elementList[currentElementIndex]);
			} else if (_document.elementList[currentElementIndex] is Heading1) {
				BuildHeading1((Heading1)_document.elementList[currentElementIndex]);
			} else if (_document.elementList[currentElementIndex] is Heading2) {
				BuildHeading2((Heading2)_document.elementList[currentElementIndex]);
			} else if (_document.elementList[currentElementIndex] is Heading3) {
				BuildHeading3((Heading3)_document.elementList[currentElementIndex]);
			} else if (_document.elementList[currentElementIndex] is Paragraph) {
				BuildParagraph((Paragraph)_document.elementList[currentElementIndex]);
			} else if (_document.elementList[currentElementIndex] is Br) {
				ShiftCurrentYDown(_defaultParagraphBreakSize);
			} else if (_document.elementList[currentElementIndex] is Cr) {
				ShiftCurrentYToBottom();
			} else if (_document.elementList[currentElementIndex] is Pbr) {
				NewPage();
			} else if (_document.elementList[currentElementIndex] is PageletElement) {
				BuildPagelet((PageletElement)_document.elementList[currentElementIndex]);
			}
		}
		
		// The last page is kept only if it received content.
		if (currentPageContainer.GetChildCount() > 0) {
			_pageContainerList.Add(currentPageContainer);
		}

		// if there's an odd number of pages, add a blank one to end on
		if (_pageContainerList.Count % 2 == 1) {
			_pageContainerList.Add(new MultiLayerFContainer());
		}

		// A single spread has no other spread to show or reach.
		if (_pageContainerList.Count == 2) {
			// no indicators required
			return;
		}

		// if there's an odd number of pages, a blank page has been added to display last on the right
		int pageIndicators = _pageContainerList.Count / 2;

        // Indicators are sized to the indicator area height and sit 0.45 of that height above the
        // bottom edge.
        float iw = _pageIndicatorAreaHeight;
		float iy = -_height*0.5f + iw*0.45f;

		// The width less three indicator sizes is shared over n - 1 gaps, capped at one indicator
		// size. When capped the row is centred; otherwise it starts 1.5 sizes in. Either way the
		// middle index lands on the spine, and startX is measured from the spread's left edge. For
		// example, width 1000, area 40 and 4 spreads: 880/3 exceeds 40, so spacing is 40, total
		// 120 and startX 440, giving 440, 480, 520 and 560.
		float widthPer = _width - _pageIndicatorAreaHeight*3;
		float tempIndicatorWidth = widthPer/(pageIndicators - 1);
		float startX;
		if (tempIndicatorWidth > _pageIndicatorAreaHeight) {
			tempIndicatorWidth = _pageIndicatorAreaHeight;
			float totalWidth = tempIndicatorWidth * (pageIndicators - 1);
			startX = (_width - totalWidth)*0.5f;
		} else {
			startX = _pageIndicatorAreaHeight*1.5f;
		}

		if (pageIndicators > 1) {
	        for (int i = 0; i < _pageContainerList.Count; i++) {
	        	// Even indices are left pages and odd ones right pages; i/2 is the spread whose
	        	// indicator uses the current image.
	        	bool left = i%2 == 0;
	        	int pageIndex = i/2;

	        	if (left) {
					// Every left page but the first gets a previous arrow half an indicator in
					// from its left edge, which lies at -_quarterWidth in the page's own
					// coordinates.
					if (i != 0) {
		                FSprite previousPageSprite = new FSprite(_style.browserPreviousPageElementName);
		                previousPageSprite.x = -_quarterWidth + iw*0.5f;
		                previousPageSprite.y = iy;
			 			previousPageSprite.scale = _pageIndicatorAreaHeight / previousPageSprite.element.sourceSize.y;
		                _pageContainerList[i].AddChild(previousPageSprite);
					}

	        		// The left page draws indicators 0 to n/2 - 1; n = 5 gives 0 and 1.
	        		int indicatorsOnLeft = pageIndicators/2;
					for (int j = 0; j < indicatorsOnLeft; j++) {
						FSprite pageIndicatorSprite;
						if (pageIndex == j) {
							pageIndicatorSprite = new FSprite(_style.browserPageIndicatorCurrentElementName);
						} else {
							pageIndicatorSprite = new FSprite(_style.browserPageIndicatorElementName);
						}
		                pageIndicatorSprite.x = -_quarterWidth + startX + j*tempIndicatorWidth;
		                pageIndicatorSprite.y = iy;
			 			pageIndicatorSprite.scale = _pageIndicatorAreaHeight / pageIndicatorSprite.element.sourceSize.y;
		                _pageContainerList[i].AddChild(pageIndicatorSprite);
					}

					// With an odd count, the middle indicator (n-1)/2 falls on the spine, so it is
					// drawn as two halves: this left half at the left page's right edge, and a
					// right half on the right page.
					if (pageIndicators%2 != 0) {
						FSprite pageIndicatorMidSprite;
						if (pageIndex == (pageIndicators-1)/2) {
							pageIndicatorMidSprite = new FSprite(_style.browserPageIndicatorCentreCurrentLeftElementName);
						} else {
							pageIndicatorMidSprite = new FSprite(_style.browserPageIndicatorCentreLeftElementName);
						}
		                pageIndicatorMidSprite.x = _quarterWidth;
		                pageIndicatorMidSprite.y = iy;
			 			pageIndicatorMidSprite.scale = _pageIndicatorAreaHeight / pageIndicatorMidSprite.element.sourceSize.y;
		                _pageContainerList[i].AddChild(pageIndicatorMidSprite);
					}
				} else {
					// Every right page but the last gets a next arrow half an indicator in from
					// its right edge.
					if (i != _pageContainerList.Count - 1) {
		                FSprite nextPageSprite = new FSprite(_style.browserNextPageElementName);
		                nextPageSprite.x = _quarterWidth - iw*0.5f;
		                nextPageSprite.y = iy;
			 			nextPageSprite.scale = _pageIndicatorAreaHeight / nextPageSprite.element.sourceSize.y;
		                _pageContainerList[i].AddChild(nextPageSprite);
					}

					// The right page draws from n/2 to n - 1, skipping the split middle when n is
					// odd; n = 5 gives 3 and 4. Its x subtracts a further _halfWidth because its
					// own left edge is at the spine.
					int startIndex = pageIndicators/2;
					if (pageIndicators%2 != 0) {
						startIndex++;
					}
					for (int j = startIndex; j < pageIndicators; j++) {
						FSprite pageIndicatorSprite;
						if (pageIndex == j) {
							pageIndicatorSprite = new FSprite(_style.browserPageIndicatorCurrentElementName);
						} else {
							pageIndicatorSprite = new FSprite(_style.browserPageIndicatorElementName);
						}
		                pageIndicatorSprite.x = -_halfWidth - _quarterWidth + startX + j*tempIndicatorWidth;
		                pageIndicatorSprite.y = iy;
			 			pageIndicatorSprite.scale = _pageIndicatorAreaHeight / pageIndicatorSprite.element.sourceSize.y;
						_pageContainerList[i].AddChild(pageIndicatorSprite);
					}

					if (pageIndicators%2 != 0) {
						FSprite pageIndicatorMidSprite;
						if (pageIndex == (pageIndicators-1)/2) {
							pageIndicatorMidSprite = new FSprite(_style.browserPageIndicatorCentreCurrentRightElementName);
						} else {
							pageIndicatorMidSprite = new FSprite(_style.browserPageIndicatorCentreRightElementName);
						}
		                // Right half of the middle indicator, at this page's left edge on the
		                // spine.
		                pageIndicatorMidSprite.x = -_quarterWidth;
		                pageIndicatorMidSprite.y = iy;
			 			pageIndicatorMidSprite.scale = _pageIndicatorAreaHeight / pageIndicatorMidSprite.element.sourceSize.y;
		                _pageContainerList[i].AddChild(pageIndicatorMidSprite);
					}
				}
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

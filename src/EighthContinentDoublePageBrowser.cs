/*
 * Lays out one story page as a two-page spread and animates turning between spreads. BuildPages
 * flows the document's elements, pagelets and met options into _pageContainerList, pads it to an
 * even count so entry 2n is the left and 2n+1 the right half of spread n, then draws page
 * indicators onto the containers. DisplayPage, NextPage and PreviousPage move between spreads by
 * moving those containers between the current and turning layers; turningPageInProgress is set
 * when an animated turn starts and makes NextPage and PreviousPage do nothing while it is set.
 * TurnToPage keeps the shown spread's containers, loads a new page and rebuilds.
 * AfterOptionSelectedNextPage then folds the old right half away (stage one) and unfolds the new
 * first left page over the old left half (stage two).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EighthContinentDoublePageBrowser : TurningDoublePageBrowser 
{
	/// <summary>
	/// Story page whose content resource and option list BuildPages lays out; replaced by SetPage
	/// and TurnToPage.
	/// </summary>
	protected EighthContinentPage page;

	/// <summary>
	/// Turning-background copies of the outgoing page, taken by TurnToPage before
	/// CreateBackgroundContainers builds new ones; each is set to null by the stage callback that
	/// removes it.
	/// </summary>
	protected FContainer afterOptionSelectedTurningLeftPageBackgroundContainer;
	protected FContainer afterOptionSelectedTurningRightPageBackgroundContainer;
	/// <summary>
	/// Left and right containers of the spread shown when TurnToPage ran; they outlive
	/// _pageContainerList.Clear() in BuildPages because only these fields still hold them.
	/// </summary>
	protected FContainer afterOptionSelectedTurningLeftPage;
	protected FContainer afterOptionSelectedTurningRightPage;
	/// <summary>
	/// Stage one folds the turning right layer to the spine and stage two unfolds the turning left
	/// layer; both are rebuilt by SetUpPageTurnTweenConfigs on each TurnToPageUpdateLayout.
	/// </summary>
	protected GoTweenConfig afterOptionSelectedNextPageStageOneTweenConfig;
	protected GoTweenConfig afterOptionSelectedNextPageStageTwoTweenConfig;

	
	public EighthContinentDoublePageBrowser () : base(UIConstants.STYLE) {}


	/// <summary>
	/// Line height is taken from a sample label holding capital and descender glyphs, so it covers
	/// a full line; e.g. a label 20 points high gives a 24-point line break, and paragraph breaks
	/// use the same value.
	/// </summary>
	public override void CalculateLineBreakSize()
	{
		_textScale = EighthContinentBrowserConstants.GetDefaultTextScale(_style);
		
		FLabel tmp = new FLabel(_style.fontNameNormal, "Ty");
		tmp.scale = _textScale;
		_defaultLineBreakSize = 1.2f * tmp.GetPointHeight();
		_defaultParagraphBreakSize = _defaultLineBreakSize;
	}


	/// <summary>
	/// Rebuild used only after an option is chosen: unlike a plain layout it ends in the two-stage
	/// turn from the kept spread instead of just showing the first spread. It does nothing until
	/// the browser has a non-zero size and a document.
	/// </summary>
	public void TurnToPageUpdateLayout()
	{
		if(_width == 0 || _height == 0 || _document == null) return;

		ClearLayout();

		isPagingLocked = false;

		// CreateBackgroundContainers detaches the old turning backgrounds and assigns new ones,
		// but TurnToPage already holds the old ones in its own fields, so they can still be shown
		// turning away.
		CreateBackgroundContainers();

		// Shadow and shine are stretched to cover one half page: e.g. a _halfWidth of 512 over a
		// 256-wide source gives scaleX 2.
		_turningPageShadowSprite.scaleX = _halfWidth / _turningPageShadowSprite.element.sourceSize.x;
		_turningPageShadowSprite.scaleY = _height / _turningPageShadowSprite.element.sourceSize.y;

		_turningPageShineSprite.scaleX = _halfWidth / _turningPageShineSprite.element.sourceSize.x;
		_turningPageShineSprite.scaleY = _height / _turningPageShineSprite.element.sourceSize.y;

		// The stage configs capture -_quarterWidth when built, so they are rebuilt here after any
		// size change rather than once.
		SetUpPageTurnTweenConfigs();

		BuildPages();
		// Index must be 0 before the turn starts, since the stage callbacks put
		// _pageContainerList[0] and [1] in place.
		_currentPageIndex = 0;
		SetUpPageIndicators();
		AfterOptionSelectedNextPage();
	}


	/// <summary>
	/// The two alphas are assigned before the base configs are built; _pageTurnShadowAlpha is also
	/// reused by stage one's callback.
	/// </summary>
	protected override void SetUpPageTurnTweenConfigs() 
	{
		_pageTurnShadowAlpha = EighthContinentBrowserConstants.PAGE_TURN_SHADOW_ALPHA;
		_pageTurnShineAlpha = EighthContinentBrowserConstants.PAGE_TURN_SHINE_ALPHA;
		base.SetUpPageTurnTweenConfigs();

		afterOptionSelectedNextPageStageOneTweenConfig = new GoTweenConfig();
		// Shrinking scaleX to 0 while moving to x 0 squeezes the right half onto the spine;
		// CubicIn makes it start slowly and speed up toward the fold.
		afterOptionSelectedNextPageStageOneTweenConfig.floatProp("x", 0);
		afterOptionSelectedNextPageStageOneTweenConfig.floatProp("scaleX", 0);
		afterOptionSelectedNextPageStageOneTweenConfig.onComplete(AfterOptionSelectedTurningNextPageStageOneComplete);
		afterOptionSelectedNextPageStageOneTweenConfig.setEaseType(GoEaseType.CubicIn);

		afterOptionSelectedNextPageStageTwoTweenConfig = new GoTweenConfig();
		// Stage two starts where stage one ended (x 0, scaleX 0) and grows the left layer back to
		// full width centred at -_quarterWidth; CubicOut slows it as the page lands.
		afterOptionSelectedNextPageStageTwoTweenConfig.floatProp("x", -_quarterWidth);
		afterOptionSelectedNextPageStageTwoTweenConfig.floatProp("scaleX", 1);
		afterOptionSelectedNextPageStageTwoTweenConfig.onComplete(AfterOptionSelectedTurningNextPageStageTwoComplete);
		afterOptionSelectedNextPageStageTwoTweenConfig.setEaseType(GoEaseType.CubicOut);
	}

	
	// Copied from super cause can't call it on its constants.
	public override bool DisplayPage(int pageIndex) 
	{
		// Index is the left page of a spread and index + 1 must also exist; e.g. with 6 containers
		// 0 to 4 pass and 5 is refused with false.
		if(pageIndex < 0 || pageIndex >= _pageContainerList.Count - 1)
		{
			return false;
		}
		
		//background
		if(_backgroundLeftContainer != null) {
			_backgroundLeftContainer.RemoveFromContainer();
		}
		if(_backgroundRightContainer != null) {
			_backgroundRightContainer.RemoveFromContainer();
		}
		
		//content
		for(int i = 0; i < _pageContainerList.Count; i++)
		{
			_pageContainerList[i].RemoveFromContainer();
		}

		_currentPageIndex = pageIndex;
		
		//background
		if(_backgroundLeftContainer != null) {
			_currentLeftPageLayer.AddChild(_backgroundLeftContainer);
		}
		//content
		_currentLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex]);
		
		//background
		if(_backgroundRightContainer != null) {
			_currentRightPageLayer.AddChild(_backgroundRightContainer);
		}
		//content
		_currentRightPageLayer.AddChild(_pageContainerList[_currentPageIndex + 1]);

		// Indicators are refreshed only after _currentPageIndex has its new value.
		UpdatePageIndicators();
		
		return true;
	}


	public void SetPage(EighthContinentPage page)
	{
		SetPage(page, true);
	}

	
	/// <summary>
	/// With isNew false the pagelet registry is kept, so BuildPagelet finds each pagelet by name
	/// and moves the running instance instead of creating and starting a new one. If the resource
	/// is missing, Resources.Load returns null and reading .text throws.
	/// </summary>
	public void SetPage(EighthContinentPage page, bool isNew)
	{
		this.page = page;

		if(isNew) {
			_pageletRegistry.StopAndClear();
		}

		SetContent(((TextAsset)Resources.Load(page.GetContentResourcePath())).text, false);
		UpdateLayout();
	}


	// True while the page an option was chosen on is still drawn, turning away; a new layout takes
	// it off.
	public bool IsOptionPageTurningAway()
	{
		return afterOptionSelectedTurningLeftPage != null && afterOptionSelectedTurningLeftPage.container != null;
	}

	/// <summary>
	/// Needs a laid-out spread at _currentPageIndex, since both its containers are read before
	/// anything is replaced. The registry is always cleared here, so every pagelet on the new page
	/// is created fresh.
	/// </summary>
	public void TurnToPage(EighthContinentPage page)
	{
		afterOptionSelectedTurningRightPageBackgroundContainer = _turningBackgroundRightContainer;
		afterOptionSelectedTurningLeftPageBackgroundContainer = _turningBackgroundLeftContainer;

		afterOptionSelectedTurningLeftPage = _pageContainerList[_currentPageIndex];
		afterOptionSelectedTurningRightPage = _pageContainerList[_currentPageIndex + 1];

		this.page = page;
		_pageletRegistry.StopAndClear();
		SetContent(((TextAsset)Resources.Load(page.GetContentResourcePath())).text, false);
		TurnToPageUpdateLayout();
	}


	// Copied from super cause can't call it on its constants.
	public override void NextPage()
	{
		// Allows a turn only while a further spread exists: with 6 containers index 0 and 2 pass
		// (both below 3) and 4 does not.
		if(!turningPageInProgress && (_currentPageIndex < _pageContainerList.Count - 3))
		{
			if(Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE)
			{
				turningPageInProgress = true;
								
				// The old right page moves to the turning layer while the right page of the next
				// spread (index + 3) is put under it on the static layer, so it shows as the page
				// folds away.
				_pageContainerList[_currentPageIndex+1].RemoveFromContainer();
				_currentRightPageLayer.AddChild(_pageContainerList[_currentPageIndex + 3]);
				
				// Turning layer is centred on the right half; the stage one config it gets comes
				// from the base browser.
				_turningRightPageLayer.x = _width * 0.25f;
				_turningRightPageLayer.scaleX = 1;
				_turningRightPageLayer.AddChild(_turningBackgroundRightContainer);
				_turningRightPageLayer.AddChild(_pageContainerList[_currentPageIndex+1]);
				
				// Shine starts invisible and is stretched to half the browser width before its own
				// tweens run alongside the page turn.
				_turningPageShineSprite.alpha = 0;
				_turningPageShineSprite.x = -_width * 0.125f;
				_turningPageShineSprite.scaleX = (_width * 0.5f) / _turningPageShineSprite.element.sourceSize.x;
				_turningRightPageLayer.AddChild(_turningPageShineSprite);				
				
				Go.to(_turningRightPageLayer, GetPageTurnTweenTime(), _nextPageStageOneTweenConfig);
				Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _nextPageShineTweenConfig);
				Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _nextPageShineFadeTweenConfig);
			}
			else
			{
				// Without animation the browser jumps straight to the next spread.
				DisplayPage(_currentPageIndex + 2);
			}
			
			if(Preferences.IsPageTurnSoundEffectEnabled()) {
				EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/book_page_turn_001", 1.0f);
			}
		}
	}

	
	/// <summary>
	/// Stage one of the turn after an option: the kept old spread stays on screen and its right
	/// half folds away over the new page's right half, which sits beneath it on the static layer.
	/// Indicators are hidden until stage two finishes.
	/// </summary>
	protected void AfterOptionSelectedNextPage()
	{
		if(Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE)
		{
			turningPageInProgress = true;

			HidePageIndicators();
			
			// BuildPages detached these old containers, so they are re-added here; the left one
			// stays until stage two covers it.
			_currentLeftPageLayer.AddChild(afterOptionSelectedTurningLeftPageBackgroundContainer);
			_currentLeftPageLayer.AddChild(afterOptionSelectedTurningLeftPage);

			_turningRightPageLayer.x = _width * 0.25f;
			_turningRightPageLayer.scaleX = 1;
			_turningRightPageLayer.AddChild(afterOptionSelectedTurningRightPageBackgroundContainer);
			_turningRightPageLayer.AddChild(afterOptionSelectedTurningRightPage);
			
			_turningPageShineSprite.alpha = 0;
			_turningPageShineSprite.x = -_width * 0.125f;
			_turningPageShineSprite.scaleX = (_width * 0.5f) / _turningPageShineSprite.element.sourceSize.x;
			_turningRightPageLayer.AddChild(_turningPageShineSprite);
			
			if(_backgroundRightContainer != null) {
				_currentRightPageLayer.AddChild(_backgroundRightContainer);
			}
			// Container 1 is the right half of the new first spread, shown under the old right
			// page as it folds.
			_currentRightPageLayer.AddChild(_pageContainerList[1]);
			
			Go.to(_turningRightPageLayer, GetPageTurnTweenTime(), afterOptionSelectedNextPageStageOneTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _nextPageShineTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _nextPageShineFadeTweenConfig);
		}
		else
		{
			// Without animation the new first spread is shown at once; the kept old containers are
			// not re-added.
			DisplayPage(0);
		}
		
		if(Preferences.IsPageTurnSoundEffectEnabled()) {
			EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/book_page_turn_001", 1.0f);
		}
	}
	
	
	// Copied from super cause can't call it on its constants.
	public override void PreviousPage()
	{
		// Allows a turn only from the second spread on; index 0 has no earlier spread.
		if(!turningPageInProgress && (_currentPageIndex > 1))
		{
			if(Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE)
			{
				turningPageInProgress = true;
				
				// Mirror of NextPage: the old left page moves to the turning layer, the previous
				// spread's left page (index - 2) goes beneath it, and the shadow fades in over the
				// turning page.
				_pageContainerList[_currentPageIndex].RemoveFromContainer();
				_currentLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex - 2]);
				
				_turningLeftPageLayer.x = -_width * 0.25f;
				_turningLeftPageLayer.scaleX = 1;
				_turningLeftPageLayer.AddChild(_turningBackgroundLeftContainer);
				_turningLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex]);
				
				_turningPageShadowSprite.alpha = 0;
				_turningLeftPageLayer.AddChild(_turningPageShadowSprite);
	
				Go.to(_turningLeftPageLayer, GetPageTurnTweenTime(), _previousPageStageOneTweenConfig);
	
				Go.to(_turningPageShadowSprite, GetPageTurnTweenTime(), _previousPageShadowTweenConfig);
			}
			else
			{
				// Without animation the browser jumps straight to the previous spread.
				DisplayPage(_currentPageIndex - 2);
			}
			
			if(Preferences.IsPageTurnSoundEffectEnabled()) {
				EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/book_page_turn_002", 1.0f);
			}
		}
	}


	/// <summary>
	/// Walks the document with the field currentElementIndex instead of a local, because
	/// BuildPagelet can step it back one so that the loop's increment retries the same element on a
	/// new page. Element types not matched here are skipped.
	/// </summary>
	public override void BuildPages()
	{
		//content
		for(int i = 0; i < _pageContainerList.Count; i++)
		{
			_pageContainerList[i].RemoveFromContainer();
		}
		_pageContainerList.Clear();
		
		currentPageContainer = null;
		NewPage();
		
		currentElementIndex = 0;
		while(currentElementIndex < _document.elementList.Count)
		{
			if(_document.elementList[currentElementIndex] is Image)
			{
				BuildImage((Image)_document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Heading1)
			{
				BuildHeading1((Heading1)_document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Heading2)
			{
				BuildHeading2((Heading2)_document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Heading3)
			{
				BuildHeading3((Heading3)_document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Paragraph)
			{
				BuildParagraph((Paragraph)_document.elementList[currentElementIndex]);
			}
			else if(_document.elementList[currentElementIndex] is Br)
			{
				ShiftCurrentYDown(_defaultParagraphBreakSize);
			}
			else if(_document.elementList[currentElementIndex] is Cr)
			{
				ShiftCurrentYToBottom();
			}
			else if(_document.elementList[currentElementIndex] is Pbr)
			{
				NewPage();
			}
			else if(_document.elementList[currentElementIndex] is PageletElement)
			{
				BuildPagelet((PageletElement)_document.elementList[currentElementIndex]);
			}
			
			currentElementIndex++;
		}
		ShiftCurrentYToBottom();
		
		//options
		List<Option> options = page.GetOptionList(); 
		for(int i = 0; i < options.Count; i++)
		{
			Option option = options[i];
			
			// An option without a condition is always shown; otherwise the condition is checked
			// against the current bookmark.
			if(option.GetCondition() == null || option.GetCondition().IsMet(EighthContinentBehaviour.INSTANCE.currentBookmark))
			{
				OptionButton optionButton = new OptionButton(option, EighthContinentBehaviour.INSTANCE.currentBookmark, EighthContinentBehaviour.INSTANCE);
				// Button spans the space between the default margins, and its height is only known
				// after UpdateLayout.
				optionButton.SetPointWidth(_defaultRightMargin - _defaultLeftMargin);
				optionButton.UpdateLayout();
				
				// A button that would cross the bottom margin starts a new page instead of being
				// split.
				if(currentY + optionButton.GetPointHeight() > _defaultBottomMargin) {
					NewPage();
				}

				// currentY runs down from the top of the page while node y runs up from the
				// centre: e.g. _halfHeight 384, currentY 100 and a button 40 high give y = 384 -
				// 120 = 264.
				optionButton.y = _halfHeight - (currentY + optionButton.GetPointHeight() * 0.5f);

				currentPageContainer.AddChild(optionButton);				
				ShiftCurrentYDown(optionButton.GetPointHeight());
				// Half a line break of spacing is kept between consecutive buttons.
				ShiftCurrentYDown(_defaultLineBreakSize * 0.5f);
			}
		}
		
		//add the last page
		if(currentPageContainer.GetChildCount() > 0) {
			_pageContainerList.Add(currentPageContainer);
		}
		
		//add an empty page to make it even
		if(_pageContainerList.Count % 2 == 1) {
			FContainer container = new FContainer();
			FSprite sprite = new FSprite("empty_page");
			sprite.scale = (_width / 8) / sprite.element.sourceSize.x;
			container.AddChild(sprite);
			_pageContainerList.Add(container);
		}

		if(_pageContainerList.Count == 2) {
			// just background pages so no line
		}
		else {
			// line

			//indicate number of pages only - not double pages
			int indicatorCount = _pageContainerList.Count / 2;

			//some setup
			float indicatorHeight = _pageIndicatorAreaHeight;
			// Indicator row sits just above the bottom edge, 0.45 of the indicator area height up.
			float lineY = -_height * 0.5f + indicatorHeight * 0.45f;

			//get the area & calculate width & gap
			float area = _width - _pageIndicatorAreaHeight * 3;
			// Spacing spreads the indicators over the width left after three indicator heights of
			// margin; e.g. width 1024 and area height 32 with 4 indicators give 928 / 3 = 309.3.
			float indicatorWidth = area / (indicatorCount - 1);

			//set width depending on whether it's too big or too small
			float startX;
			// Spacing is capped at one indicator height and the row centred: in the example above
			// spacing becomes 32, total width 96 and startX (1024 - 96) / 2 = 464. Otherwise the
			// row starts 1.5 indicator heights in.
			if(indicatorWidth > _pageIndicatorAreaHeight) {

				indicatorWidth = _pageIndicatorAreaHeight;

				//calculate start based on width & count
				float totalWidth = (indicatorCount - 1) * indicatorWidth;
				startX = (_width - totalWidth) * 0.5f;
			}
			else {
				startX = _pageIndicatorAreaHeight * 1.5f;
			}


			if(indicatorCount > 1)
			{
				// The row spans the whole spread: left pages draw the first half of the indicators
				// and right pages the rest, each at its share of the same row.
				for(int i = 0; i < _pageContainerList.Count; i++)
				{
					bool isLeftPage = i % 2 == 0;
					int pageIndex = i / 2;
					
					if(isLeftPage)
					{
						// Every left page but the first gets a back arrow at its outer edge; every
						// right page but the last gets a forward arrow at its outer edge.
						if(i != 0)
						{
							FSprite nextPageSprite = new FSprite(_style.browserPreviousPageElementName);
							nextPageSprite.x = -_quarterWidth + (_pageIndicatorAreaHeight * 0.5f);
							nextPageSprite.y = lineY; 
							nextPageSprite.scale = _pageIndicatorAreaHeight / nextPageSprite.element.sourceSize.y;
							_pageContainerList[i].AddChild(nextPageSprite);
						}
						
						// Left pages draw indicators 0 up to indicatorCount / 2 - 1; e.g. with 5
						// spreads that is 0 and 1, and the spread whose index matches gets the
						// current sprite.
						int numPages = indicatorCount / 2;

						for(int j = 0; j < numPages; j++)
						{
							FSprite indicatorSprite = null;
							if(pageIndex == j) {
								indicatorSprite = new FSprite(_style.browserPageIndicatorCurrentElementName);
							}
							else {
								indicatorSprite = new FSprite(_style.browserPageIndicatorElementName);
							}
							// Page containers are centred, so -_quarterWidth is a left page's left
							// edge and startX is measured from the left edge of the whole spread.
							indicatorSprite.x = -_quarterWidth + startX + (indicatorWidth * j);
							indicatorSprite.y = lineY; 
							indicatorSprite.scale = _pageIndicatorAreaHeight / indicatorSprite.element.sourceSize.y;
							_pageContainerList[i].AddChild(indicatorSprite);
						}

						// With an odd count the middle indicator falls on the spine, so it is
						// drawn as two halves: this left half at the left page's right edge.
						if(indicatorCount % 2 != 0)
						{
							FSprite indicatorSprite = null;
							if(pageIndex == (indicatorCount - 1) / 2) {
								indicatorSprite = new FSprite(_style.browserPageIndicatorCentreCurrentLeftElementName);
							}
							else {
								indicatorSprite = new FSprite(_style.browserPageIndicatorCentreLeftElementName);
							}
							
							indicatorSprite.x = _quarterWidth;
							indicatorSprite.y = lineY;
							indicatorSprite.scale = _pageIndicatorAreaHeight / indicatorSprite.element.sourceSize.y;
							_pageContainerList[i].AddChild(indicatorSprite);
						}
					}
					else
					{
						if(i != _pageContainerList.Count - 1)
						{
							FSprite nextPageSprite = new FSprite(_style.browserNextPageElementName);
							nextPageSprite.x = _quarterWidth - (_pageIndicatorAreaHeight * 0.5f);
							nextPageSprite.y = lineY; 
							nextPageSprite.scale = _pageIndicatorAreaHeight / nextPageSprite.element.sourceSize.y;
							_pageContainerList[i].AddChild(nextPageSprite);
						}
						
						// Right pages start after the middle one: e.g. with 5 spreads numPages
						// becomes 3 and indicators 3 and 4 are drawn here.
						int numPages = indicatorCount / 2;
						if(indicatorCount % 2 != 0) {
							numPages++;
						}
						for(int j = numPages; j < indicatorCount; j++)
						{
							FSprite indicatorSprite = null;
							if(pageIndex == j) {
								indicatorSprite = new FSprite(_style.browserPageIndicatorCurrentElementName);
							}
							else {
								indicatorSprite = new FSprite(_style.browserPageIndicatorElementName);
							}
							// Extra -_halfWidth shifts spread-wide positions into the right page's
							// own coordinates, which start one half page further right.
							indicatorSprite.x = -_halfWidth -_quarterWidth + startX + (indicatorWidth * j);
							indicatorSprite.y = lineY; 
							indicatorSprite.scale = _pageIndicatorAreaHeight / indicatorSprite.element.sourceSize.y;
							_pageContainerList[i].AddChild(indicatorSprite);
						}
						
						if(indicatorCount % 2 != 0)
						{
							FSprite indicatorSprite = null;
							if(pageIndex == (indicatorCount - 1) / 2) {
								indicatorSprite = new FSprite(_style.browserPageIndicatorCentreCurrentRightElementName);
							}
							else {
								indicatorSprite = new FSprite(_style.browserPageIndicatorCentreRightElementName);
							}
							
							// Right half of the split middle indicator, at the right page's left
							// edge, so both halves meet on the spine.
							indicatorSprite.x = -_quarterWidth;
							indicatorSprite.y = lineY;
							indicatorSprite.scale = _pageIndicatorAreaHeight / indicatorSprite.element.sourceSize.y;
							_pageContainerList[i].AddChild(indicatorSprite);
						}
					}
				}
			}
		}
	}
	
	
	protected override void BuildPagelet(PageletElement pageletElement)
	{
		// Elements without a class name produce nothing.
		if(pageletElement.classname != null)
		{
			bool isNew = true;
			bool isMiniGame = false;
			FContainerPagelet pagelet = null;
			
			// Pagelets are looked up by name; a registry entry means the running instance is
			// reused and only detached, keeping its state across layouts.
			PageletRegistryEntry entry = _pageletRegistry.GetEntry(pageletElement.name);
			if(entry == null)
			{
				// For a freshly created pagelet this flag is cleared; further down a cleared flag
				// means the pagelet is registered and started, a set one means its entry is only
				// updated.
				isNew = false;
				// The class is resolved by name at runtime; if Type.GetType finds none it returns
				// null and CreateInstance throws.
				pagelet = (FContainerPagelet) System.Activator.CreateInstance(Type.GetType(pageletElement.classname));
				pagelet.SetName(pageletElement.name);
				pagelet.SetBrowser(this);
				
				// Names and values are paired by index, so the value list must be at least as long
				// as the name list.
				for(int i = 0; i < pageletElement.configParameterNames.Count; i++)
				{
					pagelet.SetConfigParameter(pageletElement.configParameterNames[i], pageletElement.configParameterValues[i]);
				}

				if(pagelet is OptionSelector) {
					((OptionSelector)pagelet).SetOptionSelectionListener(EighthContinentBehaviour.INSTANCE);
				}
			}
			else
			{
				pagelet = (FContainerPagelet) entry.pagelet;
				pagelet.RemoveFromContainer();
			}
			
			if(pagelet is EighthContinentMiniGamePagelet) {
				isMiniGame = true;
			}

			float pageletPositionX = 0;
			float pageletPositionY = 0;
			
			//width/height
			float pageletWidth = pageletElement.width;
			// Width is either absolute or a percentage of the margin span: e.g. 50 percent of 400
			// points gives 200, and an aspect ratio of 1.6 then gives a height of 125.
			if(pageletElement.widthPercent) {
				pageletWidth = (_defaultRightMargin - _defaultLeftMargin) * pageletElement.width / 100f;
			}
			
			float pageletHeight = pageletWidth / pagelet.GetAspectRatio();
			
			float maxPageletHeight = _defaultBottomMargin - _defaultTopMargin;
			// Only a pagelet first on its page is shrunk to fit the page height, keeping its
			// aspect ratio; on a page that already has content, a pagelet that is too tall is left
			// to CheckForNewPage instead.
			if(currentPageContainer.GetChildCount() == 0 && pageletHeight > maxPageletHeight)
			{
				pageletHeight = maxPageletHeight;
				pageletWidth = pageletHeight * pagelet.GetAspectRatio();
			}

			// Minigames a tiny bit smaller so they sit inside their holder
			float contentWidth = pageletWidth;
			if(isMiniGame) {
				contentWidth *= 0.9f;
			}
			float pageletScale = contentWidth / pagelet.GetWidth();
			
			// TOP_LEFT and TOP_RIGHT float the pagelet beside the text by pushing a narrower
			// margin that is popped at the Y below the pagelet plus padding; CENTRE takes its own
			// band and moves currentY below it. Any other style leaves the position at 0, 0 and
			// moves no margins.
			if(pageletElement.style == ElementStyle.TOP_LEFT) // TOP_LEFT
			{
				pageletPositionX = leftMargin.Peek() + (pageletWidth * 0.5f);
				pageletPositionY = currentY + pageletHeight * 0.5f;
				leftMargin.Push(leftMargin.Peek() + pageletWidth + _defaultImagePadding);
				leftMarginRevertsAtY.Push(currentY + pageletHeight + _defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.TOP_RIGHT) // TOP_RIGHT
			{
				pageletPositionX = rightMargin.Peek() - (pageletWidth * 0.5f);
				pageletPositionY = currentY + pageletHeight * 0.5f;
				rightMargin.Push(rightMargin.Peek() - pageletWidth - _defaultImagePadding);
				rightMarginRevertsAtY.Push(currentY + pageletHeight + _defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.CENTRE) // CENTRE
			{
				pageletPositionX = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek()) * 0.5f;
				pageletPositionY = currentY + pageletHeight * 0.5f;
				ShiftCurrentYDown(pageletHeight + _defaultImagePadding);
			}

			bool doBuild = true;
			//check if back end of page
			if(CheckForNewPage())
			{
				// On a page with content the pagelet is not built: a new page starts and the index
				// steps back so the loop's increment brings the same element round again onto that
				// page. An empty page gets the pagelet anyway rather than being swapped for
				// another empty page.
				if(currentPageContainer.GetChildCount() > 0) // was a not empty page so make a new page
				{
					doBuild = false;
					NewPage();
					currentElementIndex--;
				}	
				else
				{
					doBuild = true;
				}
			}
			
			if(doBuild)
			{
				if(isMiniGame)
				{
					FSprite holderSprite = new FSprite("minigame_holder");
					// Holder and pagelet share one centre; the x offset turns a position measured
					// from the page's left edge into the centred container's coordinates.
					holderSprite.x = pageletPositionX - _width * 0.25f;
					holderSprite.y = _halfHeight - pageletPositionY;
					holderSprite.scaleX = pageletWidth / holderSprite.element.sourceSize.x;
					holderSprite.scaleY = pageletHeight / holderSprite.element.sourceSize.y;
					currentPageContainer.AddChild(holderSprite);
				}

				// 0.25: quarter because two pages in setting position so page is half width
				pagelet.x = pageletPositionX - _width * 0.25f;
				pagelet.y = _halfHeight - pageletPositionY;
				pagelet.scale = pageletScale;
				
				currentPageContainer.AddChild(pagelet);

				//must do this after it's added to the stage!!!
				pagelet.SetPageletListener(this);

				// Fresh pagelets are registered with their container and transform, given the
				// sound player and started once; reused ones only have their entry moved to the
				// new container and transform.
				if(!isNew)
				{
					_pageletRegistry.AddEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);

					if(isMiniGame) {
						((EighthContinentMiniGamePagelet)pagelet).SetOptionSelectionListener(EighthContinentBehaviour.INSTANCE);
					}

					pagelet.SetSoundPlayer(EighthContinentBehaviour.INSTANCE.soundPlayer);

					pagelet.Start();	
				}
				else
				{
					_pageletRegistry.UpdateEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
				}
				
				//must do this after pagelet has registry entry
				pagelet.SetMaximized(false);
			}
		}
	}


	/// <summary>
	/// End of stage one: the old right half is now folded flat, so its background and content go,
	/// and the new first left page starts on the turning left layer at scaleX 0 with the shadow at
	/// full alpha, ready to unfold.
	/// </summary>
	protected void AfterOptionSelectedTurningNextPageStageOneComplete(AbstractGoTween tween)
	{
		afterOptionSelectedTurningRightPageBackgroundContainer.RemoveFromContainer();
		afterOptionSelectedTurningRightPageBackgroundContainer = null;

		afterOptionSelectedTurningRightPage.RemoveFromContainer();
		afterOptionSelectedTurningRightPage = null;

		_turningPageShadowSprite.RemoveFromContainer();
		
		_turningLeftPageLayer.x = 0;
		_turningLeftPageLayer.scaleX = 0;
		_turningLeftPageLayer.AddChild(_turningBackgroundLeftContainer);
		_turningLeftPageLayer.AddChild(_pageContainerList[0]);
		
		_turningPageShadowSprite.alpha = _pageTurnShadowAlpha;
		_turningLeftPageLayer.AddChild(_turningPageShadowSprite);
		
		Go.to(_turningLeftPageLayer, GetPageTurnTweenTime(), afterOptionSelectedNextPageStageTwoTweenConfig);
		Go.to(_turningPageShadowSprite, GetPageTurnTweenTime(), _nextPageShadowTweenConfig);
	}
	
	
	/// <summary>
	/// End of stage two: the new left page has covered the old one, so the old left page and
	/// background are dropped and the turning layer is emptied. The new page is moved to the static
	/// left layer, and turns are allowed again.
	/// </summary>
	protected void AfterOptionSelectedTurningNextPageStageTwoComplete(AbstractGoTween tween)
	{
		afterOptionSelectedTurningLeftPageBackgroundContainer.RemoveFromContainer();
		afterOptionSelectedTurningLeftPageBackgroundContainer = null;
		
		afterOptionSelectedTurningLeftPage.RemoveFromContainer();
		afterOptionSelectedTurningLeftPage = null;

		_turningPageShadowSprite.RemoveFromContainer();
		_turningLeftPageLayer.RemoveAllChildren();

		//background
		if(_backgroundLeftContainer != null) {
			_currentLeftPageLayer.AddChild(_backgroundLeftContainer);
		}
		_currentLeftPageLayer.AddChild(_pageContainerList[0]);
		
		turningPageInProgress = false;
		
		ShowPageIndicators();
	}
	
	
	/// <summary>
	/// Fast and any unmatched setting give 0.25 seconds; slow gives 0.5.
	/// </summary>
	protected override float GetPageTurnTweenTime()
	{
		if(Preferences.GetPageTurnAnimation() == Preferences.PAGE_TURN_ANIMATION_FAST)
		{
			return 0.25f;
		}
		else if(Preferences.GetPageTurnAnimation() == Preferences.PAGE_TURN_ANIMATION_SLOW)
		{
			return 0.5f;
		}
		
		return 0.25f;
	}


	/// <summary>
	/// Backgrounds are picked by the document's rightBackground name. Each sprite is stretched to
	/// one half page and tinted and shaded from that entry, and decals sit 0.4 of _halfWidth off
	/// centre and 0.1 of _halfWidth below or above the edge.
	/// </summary>
	public override void CreateBackgroundContainers()
	{
		EighthContinentBrowserBackground browserBackground = EighthContinentBrowserBackground.GetByName(_document.rightBackground);
		
		//right
		_backgroundRightContainer = new FContainer();
		
		FSprite rightBackgroundSprite = new FSprite(browserBackground.rightBackgroundTextureElementName);
		rightBackgroundSprite.scaleX = _halfWidth / rightBackgroundSprite.element.sourceSize.x;
		rightBackgroundSprite.scaleY = _height / rightBackgroundSprite.element.sourceSize.y;
		rightBackgroundSprite.color = browserBackground.backgroundTintColor;
		rightBackgroundSprite.shader = browserBackground.backgroundShader;
		_backgroundRightContainer.AddChild(rightBackgroundSprite);
		
		//corner icons
		if(browserBackground.rightCornerDecalTextureElementName != null)
		{
			if(browserBackground.includeTopDecals)
			{
				FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
				cornerDecalSprite.x = _halfWidth * 0.4f;
				cornerDecalSprite.y = _height * 0.5f - _halfWidth * 0.1f;
				// Decals use the background's X scale on both axes so they keep their shape; the
				// bottom one gets a negative Y scale to mirror the top one.
				cornerDecalSprite.scaleX = rightBackgroundSprite.scaleX;
				cornerDecalSprite.scaleY = rightBackgroundSprite.scaleX;
				_backgroundRightContainer.AddChild(cornerDecalSprite);
			}

			if(browserBackground.includeBottomDecals)
			{
				FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
				cornerDecalSprite.x = _halfWidth * 0.4f;
				cornerDecalSprite.y = -(_height * 0.5f - _halfWidth * 0.1f);
				cornerDecalSprite.scaleX = rightBackgroundSprite.scaleX;
				cornerDecalSprite.scaleY = -rightBackgroundSprite.scaleX;
				_backgroundRightContainer.AddChild(cornerDecalSprite);
			}
		}
		
		//left
		_backgroundLeftContainer = new FContainer();

		// Without its own left texture the right one is reused, rotated 180 degrees, which mirrors
		// both axes; the decals are therefore placed at negative x, with their signs flipped.
		if(browserBackground.leftBackgroundTextureElementName == null)
		{
			FSprite leftBackgroundSprite = new FSprite(browserBackground.rightBackgroundTextureElementName);
			leftBackgroundSprite.scaleX = _halfWidth / leftBackgroundSprite.element.sourceSize.x;
			leftBackgroundSprite.scaleY = _height / leftBackgroundSprite.element.sourceSize.y;
			leftBackgroundSprite.color = browserBackground.backgroundTintColor;
			leftBackgroundSprite.shader = browserBackground.backgroundShader;
			leftBackgroundSprite.rotation = 180;
			_backgroundLeftContainer.AddChild(leftBackgroundSprite);
			
			if(browserBackground.rightCornerDecalTextureElementName != null)
			{
				if(browserBackground.includeBottomDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
					cornerDecalSprite.x = -_halfWidth * 0.4f;
					cornerDecalSprite.y = -(_height * 0.5f - _halfWidth * 0.1f);
					cornerDecalSprite.scaleX = leftBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = -leftBackgroundSprite.scaleX;
					_backgroundLeftContainer.AddChild(cornerDecalSprite);
				}

				if(browserBackground.includeTopDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
					cornerDecalSprite.x = -_halfWidth * 0.4f;
					cornerDecalSprite.y = _height * 0.5f - _halfWidth * 0.1f;
					cornerDecalSprite.scaleX = -leftBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = leftBackgroundSprite.scaleX;
					_backgroundLeftContainer.AddChild(cornerDecalSprite);
				}
			}
		}
		else
		{
			// A dedicated left texture gets its left decals at the same positive offsets as the
			// right page, with no rotation.
			FSprite leftBackgroundSprite = new FSprite(browserBackground.leftBackgroundTextureElementName);
			leftBackgroundSprite.scaleX = _halfWidth / leftBackgroundSprite.element.sourceSize.x;
			leftBackgroundSprite.scaleY = _height / leftBackgroundSprite.element.sourceSize.y;
			leftBackgroundSprite.color = browserBackground.backgroundTintColor;
			leftBackgroundSprite.shader = browserBackground.backgroundShader;
			_backgroundLeftContainer.AddChild(leftBackgroundSprite);

			if(browserBackground.leftCornerDecalTextureElementName != null)
			{
				if(browserBackground.includeTopDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.leftCornerDecalTextureElementName);
					cornerDecalSprite.x = _halfWidth * 0.4f;
					cornerDecalSprite.y = _height * 0.5f - _halfWidth * 0.1f;
					cornerDecalSprite.scaleX = leftBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = leftBackgroundSprite.scaleX;
					_backgroundLeftContainer.AddChild(cornerDecalSprite);
				}

				if(browserBackground.includeBottomDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.leftCornerDecalTextureElementName);
					cornerDecalSprite.x = _halfWidth * 0.4f;
					cornerDecalSprite.y = -(_height * 0.5f - _halfWidth * 0.1f);
					cornerDecalSprite.scaleX = leftBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = -leftBackgroundSprite.scaleX;
					_backgroundLeftContainer.AddChild(cornerDecalSprite);
				}
			}
		}


		//Copy this for turning pages -----------------------------------------------------------------

		if(_turningBackgroundRightContainer != null) {
			_turningBackgroundRightContainer.RemoveFromContainer();
		}
		if(_turningBackgroundLeftContainer != null) {
			_turningBackgroundLeftContainer.RemoveFromContainer();
		}
		
		//right
		_turningBackgroundRightContainer = new FContainer();
		
		FSprite turningRightBackgroundSprite = new FSprite(browserBackground.rightBackgroundTextureElementName);
		turningRightBackgroundSprite.scaleX = _halfWidth / turningRightBackgroundSprite.element.sourceSize.x;
		turningRightBackgroundSprite.scaleY = _height / turningRightBackgroundSprite.element.sourceSize.y;
		turningRightBackgroundSprite.color = browserBackground.backgroundTintColor;
		turningRightBackgroundSprite.shader = browserBackground.backgroundShader;
		_turningBackgroundRightContainer.AddChild(turningRightBackgroundSprite);
		
		//corner icons
		if(browserBackground.rightCornerDecalTextureElementName != null)
		{
			if(browserBackground.includeTopDecals)
			{
				FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
				cornerDecalSprite.x = _halfWidth * 0.4f;
				cornerDecalSprite.y = _height * 0.5f - _halfWidth * 0.1f;
				cornerDecalSprite.scaleX = turningRightBackgroundSprite.scaleX;
				cornerDecalSprite.scaleY = turningRightBackgroundSprite.scaleX;
				_turningBackgroundRightContainer.AddChild(cornerDecalSprite);
			}

			if(browserBackground.includeBottomDecals)
			{
				FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
				cornerDecalSprite.x = _halfWidth * 0.4f;
				cornerDecalSprite.y = -(_height * 0.5f - _halfWidth * 0.1f);
				cornerDecalSprite.scaleX = turningRightBackgroundSprite.scaleX;
				cornerDecalSprite.scaleY = -turningRightBackgroundSprite.scaleX;
				_turningBackgroundRightContainer.AddChild(cornerDecalSprite);
			}
		}
		
		//left
		_turningBackgroundLeftContainer = new FContainer();

		if(browserBackground.leftBackgroundTextureElementName == null)
		{
			FSprite turningLeftFirstBackgroundSprite = new FSprite(browserBackground.rightBackgroundTextureElementName);
			turningLeftFirstBackgroundSprite.scaleX = _halfWidth / turningLeftFirstBackgroundSprite.element.sourceSize.x;
			turningLeftFirstBackgroundSprite.scaleY = _height / turningLeftFirstBackgroundSprite.element.sourceSize.y;
			turningLeftFirstBackgroundSprite.color = browserBackground.backgroundTintColor;
			turningLeftFirstBackgroundSprite.shader = browserBackground.backgroundShader;
			turningLeftFirstBackgroundSprite.rotation = 180;
			_turningBackgroundLeftContainer.AddChild(turningLeftFirstBackgroundSprite);
			
			if(browserBackground.rightCornerDecalTextureElementName != null)
			{
				if(browserBackground.includeBottomDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
					cornerDecalSprite.x = -_halfWidth * 0.4f;
					cornerDecalSprite.y = -(_height * 0.5f - _halfWidth * 0.1f);
					cornerDecalSprite.scaleX = turningLeftFirstBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = -turningLeftFirstBackgroundSprite.scaleX;
					_turningBackgroundLeftContainer.AddChild(cornerDecalSprite);
				}

				if(browserBackground.includeTopDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.rightCornerDecalTextureElementName);
					cornerDecalSprite.x = -_halfWidth * 0.4f;
					cornerDecalSprite.y = _height * 0.5f - _halfWidth * 0.1f;
					cornerDecalSprite.scaleX = -turningLeftFirstBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = turningLeftFirstBackgroundSprite.scaleX;
					_turningBackgroundLeftContainer.AddChild(cornerDecalSprite);
				}
			}
		}
		else
		{
			FSprite turningLeftFirstBackgroundSprite = new FSprite(browserBackground.leftBackgroundTextureElementName);
			turningLeftFirstBackgroundSprite.scaleX = _halfWidth / turningLeftFirstBackgroundSprite.element.sourceSize.x;
			turningLeftFirstBackgroundSprite.scaleY = _height / turningLeftFirstBackgroundSprite.element.sourceSize.y;
			turningLeftFirstBackgroundSprite.color = browserBackground.backgroundTintColor;
			turningLeftFirstBackgroundSprite.shader = browserBackground.backgroundShader;
			_turningBackgroundLeftContainer.AddChild(turningLeftFirstBackgroundSprite);

			if(browserBackground.leftCornerDecalTextureElementName != null)
			{
				if(browserBackground.includeTopDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.leftCornerDecalTextureElementName);
					cornerDecalSprite.x = _halfWidth * 0.4f;
					cornerDecalSprite.y = _height * 0.5f - _halfWidth * 0.1f;
					cornerDecalSprite.scaleX = turningLeftFirstBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = turningLeftFirstBackgroundSprite.scaleX;
					_turningBackgroundLeftContainer.AddChild(cornerDecalSprite);
				}

				if(browserBackground.includeBottomDecals)
				{
					FSprite cornerDecalSprite = new FSprite(browserBackground.leftCornerDecalTextureElementName);
					cornerDecalSprite.x = _halfWidth * 0.4f;
					cornerDecalSprite.y = -(_height * 0.5f - _halfWidth * 0.1f);
					cornerDecalSprite.scaleX = turningLeftFirstBackgroundSprite.scaleX;
					cornerDecalSprite.scaleY = -turningLeftFirstBackgroundSprite.scaleX;
					_turningBackgroundLeftContainer.AddChild(cornerDecalSprite);
				}
			}
		}
	}
}

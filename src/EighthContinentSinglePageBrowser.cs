/*
 * Lays out one story page at a time from a text resource into page containers, adds the page's
 * option buttons after its content, and puts a row of page indicators on each container. Page
 * turns are animated with a turning layer and a shine sprite. SetPage replaces the content in
 * place. TurnToPage keeps the container and background that were showing and, after rebuilding,
 * animates them turning away over the new first page; the tween's completion removes them and
 * unlocks turning. Pagelets named in the content are created once and kept in the pagelet
 * registry, so later layouts reuse them until the registry is cleared. turningPageInProgress makes
 * NextPage and PreviousPage ignore input while a turn is animating.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EighthContinentSinglePageBrowser : TurningSinglePageBrowser
{
	/// <summary>
	/// Supplies the content resource path and the option list that BuildPages uses.
	/// </summary>
	protected EighthContinentPage page;

	/// <summary>
	/// These hold the container and background that were showing when TurnToPage ran. They stay
	/// drawn on the turning layer until AfterOptionSelectedNextPageComplete removes them and sets
	/// them to null.
	/// </summary>
	protected FContainer afterOptionSelectedTurningPageBackgroundContainer;
	protected FContainer afterOptionSelectedTurningPage;
	protected GoTweenConfig afterOptionSelectedNextPageTweenConfig;

	public EighthContinentSinglePageBrowser()
		: base(UIConstants.STYLE)
	{
	}

	public override void CalculateLineBreakSize()
	{
		_textScale = EighthContinentBrowserConstants.GetDefaultTextScale(_style);

		// Line height is measured from a label of "Ty", which reaches both above and below the
		// baseline, at the default text scale. A line break is 1.2 times that height, and a
		// paragraph break is the same size.
		FLabel smallLabel = new FLabel(_style.fontNameNormal, "Ty");
		smallLabel.scale = _textScale;
		_defaultLineBreakSize = smallLabel.GetPointHeight() * 1.2f;
		_defaultParagraphBreakSize = _defaultLineBreakSize;
	}

	public void TurnToPageUpdateLayout()
	{
		// Nothing is built until the browser has a size and a parsed document.
		if(_width == 0f || _height == 0f || _document == null)
		{
			return;
		}

		ClearLayout();

		isPagingLocked = false;

		// The order matters: backgrounds and the shine size come first, then the turn configs,
		// which read _width, then the pages, the index and the indicators. The turn-away animation
		// comes last because it needs both the new page list and the held old page.
		CreateBackgroundContainers();

		// The shine is stretched to the whole page here; each turn later narrows it to half the
		// page width.
		_turningPageShineSprite.scaleX = _width / _turningPageShineSprite.element.sourceSize.x;
		_turningPageShineSprite.scaleY = _height / _turningPageShineSprite.element.sourceSize.y;

		SetUpPageTurnTweenConfigs();

		BuildPages();

		_currentPageIndex = 0;

		SetUpPageIndicators();

		AfterOptionSelectedNextPage();
	}

	protected override void SetUpPageTurnTweenConfigs()
	{
		_pageTurnShineAlpha = EighthContinentBrowserConstants.PAGE_TURN_SHINE_ALPHA;

		base.SetUpPageTurnTweenConfigs();

		afterOptionSelectedNextPageTweenConfig = new GoTweenConfig();
		// This config folds the turning layer to x = -width/2 with zero horizontal scale; on an
		// 800-wide page it ends flattened at x = -400, then runs the cleanup callback.
		afterOptionSelectedNextPageTweenConfig.floatProp("x", -_width * 0.5f);
		afterOptionSelectedNextPageTweenConfig.floatProp("scaleX", 0f);
		afterOptionSelectedNextPageTweenConfig.onComplete(this.AfterOptionSelectedNextPageComplete);
		afterOptionSelectedNextPageTweenConfig.setEaseType(GoEaseType.QuadIn);
	}

	public void SetPage(EighthContinentPage page)
	{
		SetPage(page, true);
	}
	
	/// <summary>
	/// With isNew true, every registered pagelet is stopped and the registry is cleared, so the
	/// content's pagelets are created and started afresh. With false, BuildPagelet reuses the
	/// existing registry entries and they keep their state.
	/// </summary>
	public void SetPage(EighthContinentPage page, bool isNew)
	{
		this.page = page;

		if(isNew)
		{
			_pageletRegistry.StopAndClear();
		}

		// The content comes from a TextAsset under Resources at the page's path. If no asset
		// exists there, Resources.Load returns null and reading its text throws.
		SetContent(Resources.Load<TextAsset>(page.GetContentResourcePath()).text, false);
		UpdateLayout();
	}

	// True while the page an option was chosen on is still drawn, turning away; a new layout takes
	// it off.
	public bool IsOptionPageTurningAway()
	{
		return afterOptionSelectedTurningPage != null && afterOptionSelectedTurningPage.container != null;
	}

	public void TurnToPage(EighthContinentPage page)
	{
		// The shown container and background must be captured before the content is replaced.
		// Rebuilding detaches and drops the old containers and makes a new background, but these
		// references keep the old ones alive for the turn-away animation.
		afterOptionSelectedTurningPageBackgroundContainer = _backgroundContainer;
		afterOptionSelectedTurningPage = _pageContainerList[_currentPageIndex];

		this.page = page;

		// Unlike SetPage(page, false), turning always stops and clears the registered pagelets.
		_pageletRegistry.StopAndClear();

		SetContent(Resources.Load<TextAsset>(page.GetContentResourcePath()).text, false);

		TurnToPageUpdateLayout();
	}

	public override bool DisplayPage(int pageIndex)
	{
		// An out-of-range index changes nothing and returns false.
		if(pageIndex < 0 || pageIndex >= _pageContainerList.Count)
		{
			return false;
		}

		// Every container is detached first, so only the chosen page ends up on the current layer.
		for(int i = 0; i < _pageContainerList.Count; i++)
		{
			_pageContainerList[i].RemoveFromContainer();
		}

		_currentPageIndex = pageIndex;

		// The background is added before the page so that it draws beneath it.
		if(_backgroundContainer != null)
		{
			_currentPageLayer.AddChild(_backgroundContainer);
		}
		_currentPageLayer.AddChild(_pageContainerList[_currentPageIndex]);

		UpdatePageIndicators();
		
		return true;
	}

	public override void NextPage()
	{
		// The call is ignored while a turn animation is running, and also on the last page.
		if(turningPageInProgress == false)
		{
			if(_currentPageIndex < _pageContainerList.Count - 1)
			{
				// The next page is shown at once underneath. The page just left, now at index
				// minus one, is then moved onto the turning layer and animated away above it.
				DisplayPage(_currentPageIndex + 1);

				// With animation off, the instant DisplayPage swap is the whole turn and turning
				// is never locked.
				if(Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE)
				{
					_turningPageLayer.x = 0f;
					_turningPageLayer.scaleX = 1f;
					if(_turningBackgroundContainer != null)
					{
						_turningPageLayer.AddChild(_turningBackgroundContainer);
					}
					_turningPageLayer.AddChild(_pageContainerList[_currentPageIndex - 1]);

					_turningPageShineSprite.alpha = 0f;
					// The shine starts invisible, half a page wide, centred a quarter width left
					// of the middle; on an 800-wide page it sits at x = -200 and covers 400 units.
					_turningPageShineSprite.x = -_width * 0.25f;
					_turningPageShineSprite.scaleX = (_width * 0.5f) / _turningPageShineSprite.element.sourceSize.x;
					_turningPageLayer.AddChild(_turningPageShineSprite);
					
					Go.to(_turningPageLayer, GetPageTurnTweenTime(), _nextPageTweenConfig);
					Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _nextPageShineTweenConfig);
					// The fade runs for half the turn time, for example 0.2 seconds of a 0.4
					// second fast turn.
					Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _nextPageShineFadeTweenConfig);
					
					turningPageInProgress = true;
					_turningPageFromIndex = _currentPageIndex - 1;
				}

				if(Preferences.IsPageTurnSoundEffectEnabled())
				{
					// The page-turn sound plays whether or not the turn is animated.
					EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/book_page_turn_001");
				}
			}
		}
	}

	/// <summary>
	/// Shows the freshly built current page and animates the page captured by TurnToPage turning
	/// away over it. The indicators stay hidden until AfterOptionSelectedNextPageComplete restores
	/// them.
	/// </summary>
	protected void AfterOptionSelectedNextPage()
	{
		if(Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE)
		{
			HidePageIndicators();

			if(_backgroundContainer != null)
			{
				_currentPageLayer.AddChild(_backgroundContainer);
			}
			_currentPageLayer.AddChild(_pageContainerList[_currentPageIndex]);

			_turningPageLayer.x = 0f;
			_turningPageLayer.scaleX = 1f;
			if(afterOptionSelectedTurningPageBackgroundContainer != null)
			{
				_turningPageLayer.AddChild(afterOptionSelectedTurningPageBackgroundContainer);
			}
			// The animated branch expects afterOptionSelectedTurningPage to have been captured by
			// TurnToPage.
			_turningPageLayer.AddChild(afterOptionSelectedTurningPage);

			_turningPageShineSprite.alpha = 0f;
			_turningPageShineSprite.x = -_width * 0.25f;
			_turningPageShineSprite.scaleX = (_width * 0.5f) / _turningPageShineSprite.element.sourceSize.x;
			_turningPageLayer.AddChild(_turningPageShineSprite);

			// This config, rather than the normal next-page one, ends in the cleanup that removes
			// the held page and unlocks turning.
			Go.to(_turningPageLayer, GetPageTurnTweenTime(), afterOptionSelectedNextPageTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _nextPageShineTweenConfig);
			Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _nextPageShineFadeTweenConfig);

			turningPageInProgress = true;
		}
		else
		{
			// With animation off, the new page is simply displayed and turning is never locked.
			DisplayPage(_currentPageIndex);
		}

		if(Preferences.IsPageTurnSoundEffectEnabled())
		{
			EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/book_page_turn_001");
		}
	}

	public override void PreviousPage()
	{
		if(turningPageInProgress == false)
		{
			if(_currentPageIndex > 0)
			{
				if(Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE)
				{
					// A backward turn starts the previous page folded at x = -width/2 with zero
					// width, the pose afterOptionSelectedNextPageTweenConfig ends in, and starts
					// the shine a quarter width right of centre. Unlike NextPage, the current
					// index is not changed here when animating.
					_turningPageLayer.x = -_width * 0.5f;
					_turningPageLayer.scaleX = 0f;
					if(_turningBackgroundContainer != null)
					{
						_turningPageLayer.AddChild(_turningBackgroundContainer);
					}
					_turningPageLayer.AddChild(_pageContainerList[_currentPageIndex - 1]);

					_turningPageShineSprite.alpha = 0f;
					_turningPageShineSprite.x = _width * 0.25f;
					_turningPageShineSprite.scaleX = (_width * 0.5f) / _turningPageShineSprite.element.sourceSize.x;
					_turningPageLayer.AddChild(_turningPageShineSprite);

					Go.to(_turningPageLayer, GetPageTurnTweenTime(), _previousPageTweenConfig);
					Go.to(_turningPageShineSprite, GetPageTurnTweenTime(), _previousPageShineTweenConfig);
					Go.to(_turningPageShineSprite, GetPageTurnTweenTime() * 0.5f, _previousPageShineFadeTweenConfig);

					turningPageInProgress = true;
					_turningPageFromIndex = _currentPageIndex - 1;
				}
				else
				{
					DisplayPage(_currentPageIndex - 1);
				}

				if(Preferences.IsPageTurnSoundEffectEnabled())
				{
					EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/book_page_turn_002");
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds every page container from the document. Old containers are detached and dropped,
	/// then elements are laid out in order: Br moves down by a paragraph break, Pbr forces a new
	/// page, and element types not listed are skipped. currentElementIndex is a field so that
	/// BuildPagelet can step it back and have an element laid out again on a fresh page.
	/// </summary>
	public override void BuildPages()
	{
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

		// Add choices to currentPageContainer.
		ShiftCurrentYToBottom();

		List<Option> options = page.GetOptionList();
		for(int i = 0; i < options.Count; i++)
		{
			Option option = options[i];
			// An option is shown only when it has no condition or its condition holds for the
			// current bookmark; other options are left out, not disabled.
			if(option.GetCondition() == null || option.GetCondition().IsMet(EighthContinentBehaviour.INSTANCE.currentBookmark))
			{
				OptionButton optionButton = new OptionButton(option, EighthContinentBehaviour.INSTANCE.currentBookmark, EighthContinentBehaviour.INSTANCE);
				// The button spans the full text width between the default margins, and its layout
				// is updated before its height is read.
				optionButton.SetPointWidth(_defaultRightMargin - _defaultLeftMargin);
				optionButton.UpdateLayout();

				// currentY grows downward from the top of the page, so an option that would cross
				// the bottom margin starts a new page.
				if(currentY + optionButton.GetPointHeight() > _defaultBottomMargin)
				{
					NewPage();
				}

				// Converts the top-down currentY to the container's centre-origin y. For example,
				// with a half height of 300, currentY of 500 and a 40-high button, y = 300 - 520 =
				// -220.
				optionButton.y = _halfHeight - (currentY + optionButton.GetPointHeight() * 0.5f);
				currentPageContainer.AddChild(optionButton);
				
				ShiftCurrentYDown(optionButton.GetPointHeight());
				// Options are separated by half a line break.
				ShiftCurrentYDown(_defaultLineBreakSize * 0.5f);
			}
		}

		// The last container is kept only if it holds something.
		if(currentPageContainer.GetChildCount() > 0)
		{
			_pageContainerList.Add(currentPageContainer);
		}

		// Indicators and arrows are added only when there is more than one page; with no pages the
		// loop below does nothing.
		if(_pageContainerList.Count != 1)
		{
			float areaHeight = _pageIndicatorAreaHeight;

			// sits just above the bottom edge of the page
			float indicatorY = -(_height * 0.5f) + areaHeight * 0.45f;

			// minus three arrow button areas
			float indicatorWidth = _width - _pageIndicatorAreaHeight * 3f;
			// Dots are spread over the width left after the arrow areas, at most half an area
			// height apart. With width 800 and area height 60 the span is 620. Three pages would
			// give 310, which is capped to 30, so the 60-wide row is centred at startX = 370.
			// Thirty pages give about 21.4, which is under the cap, so the row starts 90 units
			// (1.5 area heights) from the left.
			float indicatorSpacing = indicatorWidth / (_pageContainerList.Count - 1);
			float indicatorStartX;
			if(indicatorSpacing > _pageIndicatorAreaHeight * 0.5f)
			{
				indicatorSpacing = _pageIndicatorAreaHeight * 0.5f;
				float totalIndicatorWidth = indicatorSpacing * (_pageContainerList.Count - 1);
				indicatorStartX = (_width - totalIndicatorWidth) * 0.5f;
			}
			else
			{
				indicatorStartX = _pageIndicatorAreaHeight * 1.5f;
			}

			for(int i = 0; i < _pageContainerList.Count; i++)
			{
				// Every page except the first gets a previous arrow, and every page except the
				// last gets a next arrow, each half an area height in from its edge.
				if(i > 0)
				{
					FSprite pageIndicatorArrow = new FSprite(_style.browserPreviousPageElementName);
					pageIndicatorArrow.x = -_halfWidth + areaHeight * 0.5f;
					pageIndicatorArrow.y = indicatorY;
					// Sprites are sized to the indicator area height, then shrunk by the shared
					// scale constant.
					pageIndicatorArrow.scale = _pageIndicatorAreaHeight / pageIndicatorArrow.element.sourceSize.y;
					pageIndicatorArrow.scale *= PAGING_BUTTONS_AND_INDICATORS_SCALE;
					_pageContainerList[i].AddChild(pageIndicatorArrow);
				}

				// Each container gets its own full row of dots with its own index drawn in the
				// current style, so the row never needs updating when the page changes.
				for(int j = 0; j < _pageContainerList.Count; j++)
				{
					FSprite pageIndicator = null;
					if(i == j)
					{
						pageIndicator = new FSprite(_style.browserPageIndicatorCurrentElementName);
					}
					else
					{
						pageIndicator = new FSprite(_style.browserPageIndicatorElementName);
					}
					pageIndicator.x = -_halfWidth + indicatorStartX + j * indicatorSpacing;
					pageIndicator.y = indicatorY;
					pageIndicator.scale = _pageIndicatorAreaHeight / pageIndicator.element.sourceSize.y;
					pageIndicator.scale *= PAGING_BUTTONS_AND_INDICATORS_SCALE;
					_pageContainerList[i].AddChild(pageIndicator);
				}

				if(i < _pageContainerList.Count - 1)
				{
					FSprite pageIndicatorArrow = new FSprite(_style.browserNextPageElementName);
					pageIndicatorArrow.x = _halfWidth - areaHeight * 0.5f;
					pageIndicatorArrow.y = indicatorY;
					pageIndicatorArrow.scale = _pageIndicatorAreaHeight / pageIndicatorArrow.element.sourceSize.y;
					pageIndicatorArrow.scale *= PAGING_BUTTONS_AND_INDICATORS_SCALE;
					_pageContainerList[i].AddChild(pageIndicatorArrow);
				}
			}
		}
	}

	/// <summary>
	/// Places an embedded pagelet; elements without a classname are skipped.
	/// </summary>
	protected override void BuildPagelet(PageletElement pageletElement)
	{
		if(pageletElement.classname != null)
		{
			// isNew stays true when a registry entry with this name already exists, and becomes
			// false when the pagelet is created here. The false branch below registers and starts
			// it.
			bool isNew = true;

			FContainerPagelet pagelet = null;

			if(_pageletRegistry.GetEntry(pageletElement.name) == null)
			{
				isNew = false;

				// The class is found by name with Type.GetType and built with its parameterless
				// constructor. An unknown name gives null, which Activator.CreateInstance rejects
				// with an exception.
				pagelet = (FContainerPagelet)Activator.CreateInstance(Type.GetType(pageletElement.classname));
				pagelet.SetName(pageletElement.name);
				pagelet.SetBrowser(this);

				// Parameters are applied in document order from two parallel lists, so for setters
				// that store a value, a repeated name ends up with its last value.
				for(int i = 0; i < pageletElement.configParameterNames.Count; i++)
				{
					pagelet.SetConfigParameter(pageletElement.configParameterNames[i], pageletElement.configParameterValues[i]);
				}

				if(pagelet is OptionSelector)
				{
					((OptionSelector)pagelet).SetOptionSelectionListener(EighthContinentBehaviour.INSTANCE);
				}
			}
			else
			{
				// An existing pagelet is reused with its state and detached from its old container
				// so it can be placed on the new one.
				pagelet = (FContainerPagelet)_pageletRegistry.GetEntry(pageletElement.name).pagelet;
				pagelet.RemoveFromContainer();
			}

			float x = 0f;
			float y = 0f;

			float width = pageletElement.width;
			if(pageletElement.widthPercent)
			{
				// A percentage width is taken of the span between the default margins; for
				// example, a 600 span and a width of 30 give 180.
				width = ((_defaultRightMargin - _defaultLeftMargin) * pageletElement.width) / 100f;
			}
			// Height is the width divided by the aspect ratio; for example, 180 at a ratio of 1.5
			// gives 120.
			float height = width / pagelet.GetAspectRatio();

			float defaultHeight = _defaultBottomMargin - _defaultTopMargin;

			// On an empty page, a pagelet taller than the text area is shrunk to that height,
			// keeping its ratio, so it fits on a page of its own.
			if(currentPageContainer.GetChildCount() == 0 && height > defaultHeight)
			{
				height = defaultHeight;
				width = height * pagelet.GetAspectRatio();
			}

			float pageletWidth = width;
			if(pagelet is EighthContinentMiniGamePagelet)
			{
				// Mini games are drawn at 90% of the slot so the holder frame shows around them.
				// The scale maps the pagelet's own width onto the drawn width: a 180 slot for an
				// 80-wide pagelet gives 2.25, or 2.025 for a mini game of that width.
				pageletWidth *= 0.9f;
			}
			float scale = pageletWidth / pagelet.GetWidth();

			// TOP_LEFT and TOP_RIGHT float the pagelet. The margin on that side is pushed inward
			// by its width plus padding, along with the y at which it reverts, and currentY is not
			// advanced, so text flows beside it. CENTRE advances currentY past the pagelet. Any
			// other style leaves x and y at 0.
			if(pageletElement.style == ElementStyle.TOP_LEFT)
			{
				x = leftMargin.Peek() + width * 0.5f;
				y = currentY + height * 0.5f;
				leftMargin.Push(leftMargin.Peek() + width + _defaultImagePadding);
				leftMarginRevertsAtY.Push(currentY + height + _defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.TOP_RIGHT)
			{
				x = rightMargin.Peek() - width * 0.5f;
				y = currentY + height * 0.5f;
				rightMargin.Push(rightMargin.Peek() - width - _defaultImagePadding);
				rightMarginRevertsAtY.Push(currentY + height + _defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.CENTRE)
			{
				x = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek()) * 0.5f;
				y = currentY + height * 0.5f;
				ShiftCurrentYDown(height + _defaultImagePadding);
			}

			// Shift down if bottom barrier is in the way.
			bool continueProcessing = true;
			if(CheckForNewPage())
			{
				// If the page already has content, this pass is abandoned: a new page is started
				// and currentElementIndex is stepped back, so the BuildPages loop's increment
				// lands on this element again. An empty page takes the pagelet anyway.
				if(currentPageContainer.GetChildCount() > 0)
				{
					continueProcessing = false;
					NewPage();

					// Run again on this element.
					currentElementIndex--;
				}
				else
				{
					continueProcessing = true;
				}
			}

			if(continueProcessing)
			{
				if(pagelet is EighthContinentMiniGamePagelet)
				{
					// The holder fills the whole slot and is added first, so the 90% mini game
					// sits inside it.
					FSprite miniGameHolder = new FSprite("minigame_holder");
					miniGameHolder.x = x - _halfWidth;
					miniGameHolder.y = _halfHeight - y;
					miniGameHolder.scaleX = width / miniGameHolder.element.sourceSize.x;
					miniGameHolder.scaleY = height / miniGameHolder.element.sourceSize.y;
					currentPageContainer.AddChild(miniGameHolder);
				}

				// Layout uses top-left, downward coordinates, while the container's origin is its
				// centre with y pointing up.
				pagelet.x = x - _halfWidth;
				pagelet.y = _halfHeight - y;
				pagelet.scale = scale;
				currentPageContainer.AddChild(pagelet);
				pagelet.SetPageletListener(this);

				if(isNew == false)
				{
					// On a first placement, the pagelet is registered with its container, position
					// and scale, its listeners and sound player are hooked up, and only then is
					// Start called. A reused pagelet just has its entry updated and is not started
					// again.
					_pageletRegistry.AddEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);

					if(pagelet is EighthContinentMiniGamePagelet)
					{
						((EighthContinentMiniGamePagelet)pagelet).SetOptionSelectionListener(EighthContinentBehaviour.INSTANCE);
					}

					pagelet.SetSoundPlayer(EighthContinentBehaviour.INSTANCE.soundPlayer);

					pagelet.Start();
				}
				else
				{
					_pageletRegistry.UpdateEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
				}

				// Make sure mini games aren't already maximized as soon as the page browser sees them.
				pagelet.SetMaximized(false);
			}
		}
	}

	/// <summary>
	/// Ends the turn-away started by AfterOptionSelectedNextPage. The held background and page
	/// leave the turning layer and are dropped, the shine is removed, turning is unlocked and the
	/// indicators come back.
	/// </summary>
	protected void AfterOptionSelectedNextPageComplete(AbstractGoTween tween)
	{
		if(afterOptionSelectedTurningPageBackgroundContainer != null)
		{
			afterOptionSelectedTurningPageBackgroundContainer.RemoveFromContainer();
			afterOptionSelectedTurningPageBackgroundContainer = null;
		}
		afterOptionSelectedTurningPage.RemoveFromContainer();
		afterOptionSelectedTurningPage = null;
		_turningPageShineSprite.RemoveFromContainer();

		turningPageInProgress = false;

		ShowPageIndicators();
	}

	protected override float GetPageTurnTweenTime()
	{
		// Fast turns take 0.4 seconds and slow ones 0.8 seconds.
		if(Preferences.GetPageTurnAnimation() == Preferences.PAGE_TURN_ANIMATION_FAST)
		{
			return 0.4f;
		}
		else if(Preferences.GetPageTurnAnimation() == Preferences.PAGE_TURN_ANIMATION_SLOW)
		{
			return 0.8f;
		}
		else // Should be the jump animation, which just calls DisplayPage, but just in case...
		{
			return 0.4f;
		}
	}

	public override void CreateBackgroundContainers()
	{
		// The background style is looked up by the document's rightBackground name.
		EighthContinentBrowserBackground background = EighthContinentBrowserBackground.GetByName(_document.rightBackground);

		// Two identical containers are built, one for the page underneath and one for the turning
		// layer, because a node has only one parent and both must be drawn during a turn.
		_backgroundContainer = new FContainer();

		FSprite backgroundSprite = new FSprite(background.rightBackgroundTextureElementName);
		// The page texture is stretched to fill the width and the height independently.
		backgroundSprite.scaleX = _width / backgroundSprite.element.sourceSize.x;
		backgroundSprite.scaleY = _height / backgroundSprite.element.sourceSize.y;
		backgroundSprite.color = background.backgroundTintColor;
		backgroundSprite.shader = background.backgroundShader;
		_backgroundContainer.AddChild(backgroundSprite);

		if(background.rightCornerDecalTextureElementName != null)
		{
			if(background.includeTopDecals)
			{
				FSprite backgroundDecalSprite = new FSprite(background.rightCornerDecalTextureElementName);
				// Corner decals sit 0.4 width right of centre and 0.1 width in from the top or
				// bottom; on an 800 by 600 page that gives x = 320 and y = 220 or -220. They scale
				// uniformly by the background's x scale, and the bottom decal is flipped by a
				// negative y scale.
				backgroundDecalSprite.x = _width * 0.4f;
				backgroundDecalSprite.y = _height * 0.5f - _width * 0.1f;
				backgroundDecalSprite.scaleX = backgroundSprite.scaleX;
				backgroundDecalSprite.scaleY = backgroundSprite.scaleX;
				_backgroundContainer.AddChild(backgroundDecalSprite);
			}

			if(background.includeBottomDecals)
			{
				FSprite backgroundDecalSprite = new FSprite(background.rightCornerDecalTextureElementName);
				backgroundDecalSprite.x = _width * 0.4f;
				backgroundDecalSprite.y = -(_height * 0.5f) + _width * 0.1f;
				backgroundDecalSprite.scaleX = backgroundSprite.scaleX;
				backgroundDecalSprite.scaleY = -backgroundSprite.scaleX;
				_backgroundContainer.AddChild(backgroundDecalSprite);
			}
		}

		// The previous turning background is detached before it is replaced.
		if(_turningBackgroundContainer != null)
		{
			_turningBackgroundContainer.RemoveFromContainer();
		}
		_turningBackgroundContainer = new FContainer();

		FSprite turningBackgroundSprite = new FSprite(background.rightBackgroundTextureElementName);
		turningBackgroundSprite.scaleX = _width / turningBackgroundSprite.element.sourceSize.x;
		turningBackgroundSprite.scaleY = _height / turningBackgroundSprite.element.sourceSize.y;
		turningBackgroundSprite.color = background.backgroundTintColor;
		turningBackgroundSprite.shader = background.backgroundShader;
		_turningBackgroundContainer.AddChild(turningBackgroundSprite);

		if(background.rightCornerDecalTextureElementName != null)
		{
			if(background.includeTopDecals)
			{
				FSprite backgroundDecalSprite = new FSprite(background.rightCornerDecalTextureElementName);
				backgroundDecalSprite.x = _width * 0.4f;
				backgroundDecalSprite.y = _height * 0.5f - _width * 0.1f;
				backgroundDecalSprite.scaleX = turningBackgroundSprite.scaleX;
				backgroundDecalSprite.scaleY = turningBackgroundSprite.scaleX;
				_turningBackgroundContainer.AddChild(backgroundDecalSprite);
			}

			if(background.includeBottomDecals)
			{
				FSprite backgroundDecalSprite = new FSprite(background.rightCornerDecalTextureElementName);
				backgroundDecalSprite.x = _width * 0.4f;
				backgroundDecalSprite.y = -(_height * 0.5f) + _width * 0.1f;
				backgroundDecalSprite.scaleX = turningBackgroundSprite.scaleX;
				backgroundDecalSprite.scaleY = -turningBackgroundSprite.scaleX;
				_turningBackgroundContainer.AddChild(backgroundDecalSprite);
			}
		}
	}
}

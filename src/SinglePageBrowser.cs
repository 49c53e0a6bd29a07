// A browser that lays its document out as a book of single pages, one shown at a time, with
// paging arrows and one indicator a page along the bottom. The single-page sibling of
// DoublePageBrowser: the same layout engine with one page of width _width centred on the browser.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class SinglePageBrowser : FContainerBrowser
{
	// Size of the paging arrows and indicators relative to the indicator area height.
	protected const float PAGING_BUTTONS_AND_INDICATORS_SCALE = 1.0f;

	// The background container is shown under the current page;
	// it stays null when the document names no background.
	protected FContainer _backgroundContainer;
	protected FContainer _currentPageLayer;

	// Arrays with margins to indicate to the build function where
	// next element can start. The margins are organised in stacks.

	protected Stack<float> leftMargin;
	protected Stack<float> rightMargin;
	protected Stack<float> leftMarginRevertsAtY;
	protected Stack<float> rightMarginRevertsAtY;

	// This variable indicates where the build function should start the next element on a page.
	protected float currentY;
	protected int currentElementIndex;
	protected FContainer currentPageContainer;


	public SinglePageBrowser() : this(Style.DEFAULT) { }

	public SinglePageBrowser(Style style) : base(style)
	{
		leftMargin = new Stack<float>();
		rightMargin = new Stack<float>();
		leftMarginRevertsAtY = new Stack<float>();
		rightMarginRevertsAtY = new Stack<float>();

		_currentPageLayer = new FContainer();
		_pageLayer.AddChild(_currentPageLayer);

		pageletsMinMaxDictionary = new Dictionary<int, string>();
	}

	public override void ClearLayout()
	{
		_backgroundLayer.RemoveAll();
		_currentPageLayer.RemoveAll();
	}

	public override void CreateBackgroundContainers()
	{
		_backgroundContainer = null;

		if (_document.rightBackground != null)
		{
			_backgroundContainer = new FContainer();

			FSprite background = new FSprite(_document.rightBackground);
			background.x = 0;
			background.y = 0;
			background.scaleX = _width / background.element.sourceSize.x;
			background.scaleY = _height / background.element.sourceSize.y;

			_backgroundContainer.AddChild(background);
		}
	}

	public override bool DisplayPage(int pageIndex)
	{
		if(pageIndex < 0 || pageIndex >= _pageContainerList.Count)
		{
			return false;
		}

		// Remove every page from the layer container
		// so that we can set the actual page.
		for(int i = 0; i < _pageContainerList.Count; i ++)
		{
			_pageContainerList[i].RemoveFromContainer();
		}

		_currentPageIndex = pageIndex;

		if(_backgroundContainer != null)
		{
			_currentPageLayer.AddChild(_backgroundContainer);
		}
		_currentPageLayer.AddChild(_pageContainerList[_currentPageIndex]);

		UpdatePageIndicators();
		return true;
	}

	public override void BuildPages ()
	{	
		for(int i = 0; i < _pageContainerList.Count; i ++)
		{
			_pageContainerList[i].RemoveFromContainer();
		}
		_pageContainerList.Clear();
		currentPageContainer = null;

		// Add the first page. New pages will be added
		// via the NewPage() function.
		NewPage();
		currentElementIndex = 0;

		// The index into elementList is a class variable so that
		// the element build functions can step it back when an
		// element has to be built again on a new page.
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
				// A <br> element inserts a paragraph break.
				ShiftCurrentYDown(_defaultParagraphBreakSize);
			}
			else if(_document.elementList[currentElementIndex] is Cr)
			{
				// A <cr> element moves the current position below
				// all floating elements on the current page.
				ShiftCurrentYToBottom();
			}
			else if(_document.elementList[currentElementIndex] is Pbr)
			{
				// A <pbr> element always forces a page change.
				NewPage();
			}
			else if(_document.elementList[currentElementIndex] is PageletElement)
			{
				BuildPagelet((PageletElement)_document.elementList[currentElementIndex]);
			}

			currentElementIndex ++;
		}

		if(currentPageContainer.GetChildCount() > 0)
		{
			_pageContainerList.Add(currentPageContainer);
		}
	}

	protected bool CheckForNewPage()
	{
		if(GetMaximumY() > _defaultBottomMargin)
		{
			return true;
		}
		return false;
	}

	protected virtual void NewPage()
	{
		// Add the current container to the page list
		// if it's not empty.
		if(currentPageContainer != null && currentPageContainer.GetChildCount() > 0)
		{
			_pageContainerList.Add(currentPageContainer);
		}

		leftMargin.Clear();
		leftMargin.Push(_defaultLeftMargin);
		rightMargin.Clear();
		rightMargin.Push(_defaultRightMargin);
		leftMarginRevertsAtY.Clear();
		leftMarginRevertsAtY.Push(-1);
		rightMarginRevertsAtY.Clear();
		rightMarginRevertsAtY.Push(-1);

		// This variable indicates where the build function should start the next element on a page.
		currentY = _defaultTopMargin;

		// Start a new page container.
		currentPageContainer = new FContainer();
	}


	protected void BuildImage(Image img)
	{
		if(img.src != null)
		{
			// Initialise some variables which will be used to align
			// the image.
			float PosX = 0;
			float PosY = 0;

			// Determine the size of the image, make sure it uses default size if
			// no sizes are given.
			FAtlasElement element = Futile.atlasManager.GetElementWithName(img.src);

			float FinalWidth = img.width;

			// Check if percent should be used.
			if(img.widthPercent)
			{
				//	width = 100 procent is total width of _document.
				FinalWidth = ((_defaultRightMargin - _defaultLeftMargin) * img.width) / 100.0f;
			}

			float FinalHeight = FinalWidth * (element.sourceSize.y / element.sourceSize.x);

			// Set proper position.
			// The variable y indicates the position on the page where
			// to insert the next element. The ShiftYDown() function
			// can be used to go to the next row.
			// The function also ensures that the left and right margins
			// are adhered.
			if(img.style == ElementStyle.TOP_LEFT)
			{
				PosX = leftMargin.Peek() + FinalWidth * 0.5f;
				PosY = currentY + FinalHeight * 0.5f;

				// Shift the left block margin further to the right to ensure that
				// the next element is placed behind the image and shift it
				// down to ensure the next element is placed underneath the image.
				leftMargin.Push(leftMargin.Peek() + FinalWidth + _defaultImagePadding);
				leftMarginRevertsAtY.Push(currentY + FinalHeight + _defaultImagePadding);
			}
			else if(img.style == ElementStyle.TOP_RIGHT)
			{
				PosX = rightMargin.Peek() - (FinalWidth * 0.5f);
				PosY = currentY + FinalHeight * 0.5f;

				rightMargin.Push(rightMargin.Peek() - FinalWidth - _defaultImagePadding);
				rightMarginRevertsAtY.Push(currentY + FinalHeight + _defaultImagePadding);
			}
			else if(img.style == ElementStyle.CENTRE)
			{
				// Arguably, this calculation should be corrected for
				// shifted margins caused by preceding floating images,
				// but the additional complexity would detract from any
				// minor quality improvement gained, because it is
				// anyway recommended to let paragraphs and centre images
				// start on a fresh line.
				PosX = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek()) * 0.5f;
				PosY = currentY + FinalHeight * 0.5f;

				ShiftCurrentYDown(FinalHeight + _defaultImagePadding);
			}

			bool finishedHandling = true;
			if(CheckForNewPage())
			{
				// Don't make another page if the current
				// page is empty.
				if(currentPageContainer.GetChildCount() > 0)
				{
					finishedHandling = false;
					NewPage();

					currentElementIndex --;
				}
				else
				{
					finishedHandling = true;
				}
			}

			if(finishedHandling)
			{
				FSprite image = new FSprite(img.src);
				image.x = PosX - _halfWidth;
				image.y = _halfHeight - PosY;

				// Scaling to make the resulting image fit in width
				image.scale = FinalWidth / element.sourceSize.x;

				currentPageContainer.AddChild(image);
			}
		}
	}

	protected void BuildHeading1(Heading1 h1)
	{
		// At this moment, the heading is only build in Initialize.
		BuildParagraph(h1);
	}

	protected void BuildHeading2(Heading2 h2)
	{
		// At this moment, the heading is only build in Initialize.
		BuildParagraph(h2);
	}

	protected void BuildHeading3(Heading3 h3)
	{
		// At this moment, the heading is only build in Initialize.
		BuildParagraph(h3);
	}

	protected void BuildParagraph(Paragraph p)
	{
		// This is the index of the first word
		// which will be processed to check if
		// it fits another row.
		int wordStartIndex = 0;

		// The label and string used to check if more
		// words will fit in one string.
		FLabel checkLabel = null;
		string finalString = null;
		BrowserFontStyle initialStyle = BrowserFontStyle.NORMAL;
		StringBuilder stringBuilder = new StringBuilder();

		// Used to indicate whether a new row should be started
		// (so that the existing words are displayed) or if the
		// existing words should be added.
		bool startNewRow = false;
		float height = 0;
		float descenderHeight = 0;
		float comaHeight = 0;

		// Indicates if a new row should be started because
		// the adheringBlockMargin has changed.
		bool needNewRowBecausePushPop = false;

		while(wordStartIndex < p.wordList.Count)
		{
			if(startNewRow == false)
			{
				Word curWord = p.wordList[wordStartIndex];

				// If the word is a starting space, skip it. No such starting
				// spaces at forced linebreaks.
				if(needNewRowBecausePushPop == false && " ".Equals(curWord.text))
				{
					wordStartIndex ++;
					continue;
				}

				startNewRow = true;
				stringBuilder.Length = 0;

				initialStyle = curWord.font.style;

				checkLabel = new FLabel(GetFontName(curWord.font), " ");
				checkLabel.scale = curWord.scalingFactor * _textScale;

				// Use default label color if none is provided.
				if(curWord.color == Word.NO_COLOR_SPECIFIED)
				{
					checkLabel.color = _style.color;
				}
				else
				{
					checkLabel.color = curWord.color;
				}
				checkLabel.anchorX = 0;
				checkLabel.anchorY = 0;

				// Determine height and descender height...
				checkLabel.UpdateText("W");
				height = checkLabel.GetPointHeight();
				checkLabel.UpdateText("Wg");
				descenderHeight = checkLabel.GetPointHeight() - height;
				checkLabel.UpdateText("W,");
				comaHeight = checkLabel.GetPointHeight() - height;

				stringBuilder.Append(curWord.text);
				checkLabel.UpdateText(stringBuilder.ToString());

				float adheringWidth = rightMargin.Peek() - leftMargin.Peek();

				if(checkLabel.GetPointWidth() <= adheringWidth)
				{
					// Only one word fitting side by side, but the next
					// word will be added because it fits on one line
					// as well....
					finalString = stringBuilder.ToString();
					wordStartIndex ++;
				}
				else if(needNewRowBecausePushPop == true)
				{
					// Only one word which initiated a new
					// row because a new adhering margin
					// was encountered that fits on a
					// row which is already filled with other
					// text.....
					// So the previous new line has been
					// started but it contains nothing, so
					// forcefully add a new line and don't
					// start a new row when you're done.
					ShiftCurrentYDown(_defaultLineBreakSize);

					finalString = stringBuilder.ToString();
					wordStartIndex ++;
				}
				else
				{
					// Only one word fitting and not in combination with
					// the next word. So directly
					// add it in the next block as well, after
					// adding a newline (handled in the block
					// calculation).
					finalString = stringBuilder.ToString();
					wordStartIndex ++;
				}

				needNewRowBecausePushPop = false;
			}

			if(startNewRow == true)
			{
				Word curWord = null;

				// If the word was the last one, no need to get the next one
				// because there's none.
				if(wordStartIndex < p.wordList.Count)
				{
					curWord = p.wordList[wordStartIndex];
				}

				bool needNewRowBecauseFontChanged = false;
				bool needNewRowBecauseTooWide = false;
				bool isLastWord = false;

				if(curWord != null)
				{
					// Check if the next word has a different font.
					// Add it.
					if(curWord.font.style != initialStyle)
					{
						needNewRowBecauseFontChanged = true;
					} // Check if the new combination of words fits the line.
					else
					{
						stringBuilder.Append(curWord.text);
						checkLabel.UpdateText(stringBuilder.ToString());

						float adheringWidth = rightMargin.Peek() - leftMargin.Peek();
						if(checkLabel.GetPointWidth() <= adheringWidth)
						{
							// It fits, so reuse it completely.
							finalString = stringBuilder.ToString();

							if(wordStartIndex == p.wordList.Count - 1)
							{
								isLastWord = true;
							}
						}
						else
						{
							// Need new row. Don't do anything, because
							// when it does not fit, we use the previous fitting
							// string.
							needNewRowBecauseTooWide = true;
						}
					}
				} // The last word is added...
				else
				{
					isLastWord = true;
				}

				// If the next word does not fit, we know a new row is needed.
				if(needNewRowBecauseFontChanged || needNewRowBecauseTooWide || isLastWord)
				{
					// Show the string.
					float posY = currentY + height;

					// If has descender... Only use the maximum of the two for every place...
					if(finalString.Contains("g")
					|| finalString.Contains("j")
					|| finalString.Contains("p")
					|| finalString.Contains("q")
					|| finalString.Contains("y")
					)
					{
						posY += descenderHeight;
					}
					else if(finalString.Contains(",")
					|| finalString.Contains(";")
					)
					{
						posY += comaHeight;
					}

					checkLabel.UpdateText(finalString);
					checkLabel.x = leftMargin.Peek() - _halfWidth;
					checkLabel.y = _halfHeight - posY;
					currentPageContainer.AddChild(checkLabel);

					// If no new string is added because the the current
					// word does not fit, open a new line.
					if(needNewRowBecauseTooWide || isLastWord)
					{
						// Shift cause a line end
						ShiftCurrentYDown(_defaultLineBreakSize);
						if(CheckForNewPage())
						{
							NewPage();
						}
						else if(isLastWord)
						{
							// Shift further cause a paragraph end.
							ShiftCurrentYDown(_defaultParagraphBreakSize);
							if(CheckForNewPage())
							{
								NewPage();
							}
						}
					} // If a new font is encountered, the height might to change....
					else
					{
						// Arguably, this calculation should be corrected for
						// shifted margins caused by preceding floating images,
						// but the additional complexity would detract from any
						// minor quality improvement gained.
						leftMargin.Push(leftMargin.Peek() + checkLabel.GetPointWidth());
						leftMarginRevertsAtY.Push(currentY - 0.1f); // Minus to make it shift only when new row turns up...
						needNewRowBecausePushPop = true;
					}

					// Prepare for a new row
					startNewRow = false;
					if(isLastWord)
					{
						wordStartIndex ++;
					}
				}
				else
				{
					// If no new line was needed, we can move on
					wordStartIndex ++;
				}
			}
		}
	}

	protected virtual void BuildPagelet(PageletElement pageletElement)
	{
		// Create the pagelet is a classname is given...
		if(pageletElement.classname != null)
		{
			// Check if the Pagelet already exists.

			// The boolean which will identify if
			// to create the pagelet or if it exists
			bool created = true;
			FContainerPagelet pagelet = null;

			PageletRegistryEntry foundPageletEntry = _pageletRegistry.GetEntry(pageletElement.name);
			if(foundPageletEntry == null)
			{
				// Create the new FContainer
				created = false;
				pagelet = (FContainerPagelet)Activator.CreateInstance(Type.GetType(pageletElement.classname));
				pagelet.SetName(pageletElement.name);

				// Set the configuration parameters.
				for(int i = 0; i < pageletElement.configParameterNames.Count; i ++)
				{
					pagelet.SetConfigParameter(pageletElement.configParameterNames[i], pageletElement.configParameterValues[i]);
				}
			}
			else
			{
				pagelet = (FContainerPagelet)foundPageletEntry.pagelet;
			}

			// Initialise some variables which will be used to align
			// the image.
			float PosX = 0;
			float PosY = 0;

			// Determine the size of the pagelet, make sure it uses aspect ratio to it's
			// ratio.
			float FinalWidth = pageletElement.width;

			// Check if percent should be used.
			if(pageletElement.widthPercent)
			{
				// width = 100 procent is total width of _document.
				FinalWidth = ((_defaultRightMargin - _defaultLeftMargin) * pageletElement.width) / 100.0f;
			}

			float FinalHeight = FinalWidth / pagelet.GetAspectRatio();
			float pageletCreationScale = FinalWidth / pagelet.GetWidth();

			// Set proper position.
			// The variable y indicates the position on the page where
			// to insert the next element. The ShiftYDown() function
			// can be used to go to the next row.
			// The function also ensures that the left and right margins
			// are adhered.
			if(pageletElement.style == ElementStyle.TOP_LEFT)
			{
				PosX = leftMargin.Peek() + FinalWidth * 0.5f;
				PosY = currentY + FinalHeight * 0.5f;

				// Shift the left block margin further to the right to ensure that
				// the next element is placed behind the image and shift it
				// down to ensure the next element is placed underneath the image.
				leftMargin.Push(leftMargin.Peek() + FinalWidth + _defaultImagePadding);
				leftMarginRevertsAtY.Push(currentY + FinalHeight + _defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.TOP_RIGHT)
			{
				PosX = rightMargin.Peek() - (FinalWidth * 0.5f);
				PosY = currentY + FinalHeight * 0.5f;

				rightMargin.Push(rightMargin.Peek() - FinalWidth - _defaultImagePadding);
				rightMarginRevertsAtY.Push(currentY + FinalHeight + _defaultImagePadding);
			}
			else if(pageletElement.style == ElementStyle.CENTRE)
			{
				// Arguably, this calculation should be corrected for
				// shifted margins caused by preceding floating images,
				// but the additional complexity would detract from any
				// minor quality improvement gained, because it is
				// anyway recommended to let paragraphs and and centre images
				// start on a fresh line.
				PosX = leftMargin.Peek() + (rightMargin.Peek() - leftMargin.Peek()) * 0.5f;
				PosY = currentY + FinalHeight * 0.5f;

				ShiftCurrentYDown(FinalHeight + _defaultImagePadding);
			}

			// Check if a new page is needed
			bool finishedHandling = true;
			if(CheckForNewPage())
			{
				// Don't make another page if the current
				// page is empty.
				if(currentPageContainer.GetChildCount() > 0)
				{
					finishedHandling = false;
					NewPage();

					currentElementIndex --;
				}
				else
				{
					finishedHandling = true;
				}
			}

			// Now place the pagelet on the page and if it's the very
			// first time, register and start it.
			if(finishedHandling)
			{
				pagelet.SetName(pageletElement.name);
				pagelet.SetBrowser(this);

				// Transform the page position to the container coordinates.
				pagelet.x = PosX - _halfWidth;
				pagelet.y = _halfHeight - PosY;
				pagelet.scale = pageletCreationScale;

				currentPageContainer.AddChild(pagelet);

				// Add the browser as the pagelet listener
				pagelet.SetPageletListener(this);

				// Add the pagelet entry if it was not created before.
				if(created == false)
				{
					_pageletRegistry.AddEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
					pagelet.Start();
				}
				else
				{
					_pageletRegistry.UpdateEntry(pagelet, currentPageContainer, pagelet.x, pagelet.y, pagelet.scale);
				}
				// Always at last, deactivate the maximized state.
				// Required to be here so the pagelet is always set
				// to non max by default, but allowed to toggle state
				// after onInitialise or onCreate or onStart functions...
				pagelet.SetMaximized(false);
			}
		}
	}

	protected void ShiftCurrentYDown(float distance)
	{
		currentY += distance;

		CheckMargins();
	}

	protected void ShiftCurrentYToBottom()
	{
		ShiftCurrentYDown(GetMaximumY() - currentY);
	}


	protected float GetMaximumY()
	{
		float maximumY = currentY;

		// Loop through all the stored elements and
		// if one is bigger than the main Y, set this
		// value to return further on.
		foreach(float height in leftMarginRevertsAtY)
		{
			if(height > maximumY)
			{
				maximumY = height;
			}
		}
		foreach(float height in rightMarginRevertsAtY)
		{
			if(height > maximumY)
			{
				maximumY = height;
			}
		}

		return maximumY;
	}

	protected void CheckMargins()
	{
		// Loop through the block margin stack and reset the left
		// margin when appropriate
		while(leftMargin.Count > 1 && leftMarginRevertsAtY.Peek() <= currentY)
		{
			leftMargin.Pop();
			leftMarginRevertsAtY.Pop();
		}

		// Loop through the block margin stack and reset the right
		// margin when appropriate
		while(rightMargin.Count > 1 && rightMarginRevertsAtY.Peek() <= currentY)
		{
			rightMargin.Pop();
			rightMarginRevertsAtY.Pop();
		}
	}

	public override void SetUpPageIndicators()
	{
		// A single page needs no paging.
		if(_pageContainerList.Count <= 1)
		{
			_previousPageButton.isVisible = false;
			_nextPageButton.isVisible = false;

			for(int i = 0; i < _pageIndicatorButtonList.Count; i ++)
			{
				_pageIndicatorButtonList[i].RemoveFromContainer();
			}
			_pageIndicatorButtonList.Clear();
			ShowPageIndicators();
			return;
		}

		// The same geometry as the copies of the arrows and indicators that
		// EighthContinentSinglePageBrowser draws on every page, so that the
		// live buttons lie exactly over them.
		float height = _pageIndicatorAreaHeight;
		float posY = -(_height * 0.5f) + (height * 0.45f);

		_previousPageButton.x = -_halfWidth + (height * 0.5f);
		_previousPageButton.y = posY;
		_previousPageButton.scale = _pageIndicatorAreaHeight / _previousPageButton.backgroundSprite.element.sourceSize.y;
		_previousPageButton.scale *= PAGING_BUTTONS_AND_INDICATORS_SCALE;

		_nextPageButton.x = _halfWidth - (height * 0.5f);
		_nextPageButton.y = posY;
		_nextPageButton.scale = _pageIndicatorAreaHeight / _nextPageButton.backgroundSprite.element.sourceSize.y;
		_nextPageButton.scale *= PAGING_BUTTONS_AND_INDICATORS_SCALE;

		for(int i = 0; i < _pageIndicatorButtonList.Count; i ++)
		{
			_pageIndicatorButtonList[i].RemoveFromContainer();
		}
		_pageIndicatorButtonList.Clear();

		// The indicators share the width left between the arrows (three
		// indicator area heights), at most half an area height apart.
		float freeWidth = _width - (height * 3.0f);
		float spacing = freeWidth / (_pageContainerList.Count - 1);
		float startPos;
		if(spacing > height * 0.5f)
		{
			spacing = height * 0.5f;
			float totalWidth = spacing * (_pageContainerList.Count - 1);

			// Centre the indicators.
			startPos = (_width - totalWidth) * 0.5f;
		}
		else
		{
			startPos = height * 1.5f;
		}

		for(int i = 0; i < _pageContainerList.Count; i ++)
		{
			Button button = CreatePageIndicatorButton(i);
			button.x = -_halfWidth + startPos + (i * spacing);
			button.y = posY;
			button.SignalRelease += this.HandleIndicatorButtonSignalRelease;
			_pageIndicatorButtonList.Add(button);
			_pageIndicatorLayer.AddChild(button);
		}

		// The arrows stay above the indicators, so a crowded row of indicators never covers them.
		_pageIndicatorLayer.AddChild(_previousPageButton);
		_pageIndicatorLayer.AddChild(_nextPageButton);

		UpdatePageIndicators();
		ShowPageIndicators();
	}

	protected override Button CreatePageIndicatorButton(int index)
	{
		Button button = base.CreatePageIndicatorButton(index);
		button.scale *= PAGING_BUTTONS_AND_INDICATORS_SCALE;
		return button;
	}
}

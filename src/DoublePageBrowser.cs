using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class DoublePageBrowser : FContainerBrowser
{
	// Two layers hold the current left and right pages.
	// They are positioned a quarter screen to the left and right.

	protected FContainer _backgroundLeftContainer;
	protected FContainer _backgroundRightContainer;
	protected FContainer _currentLeftPageLayer;
	protected FContainer _currentRightPageLayer;

	// Arrays with margins to indicate to the build function where
	// next element can start. The margins are organised in stacks.

	protected Stack<float> leftMargin;
	protected Stack<float> rightMargin;
	protected Stack<float>leftMarginRevertsAtY;
	protected Stack<float>rightMarginRevertsAtY;

	// This variable indicates where the build function should start the next element on a page.
	protected float currentY;
	protected int currentElementIndex;
	protected FContainer currentPageContainer;


	public DoublePageBrowser() : this(Style.DEFAULT) { }

	public DoublePageBrowser(Style style) : base(style)
	{
		leftMargin = new Stack<float>();
		rightMargin = new Stack<float>();
		leftMarginRevertsAtY = new Stack<float>();
		rightMarginRevertsAtY = new Stack<float>();

		_currentLeftPageLayer = new FContainer();
		_pageLayer.AddChild(_currentLeftPageLayer);
		_currentRightPageLayer = new FContainer();
		_pageLayer.AddChild(_currentRightPageLayer);

		pageletsMinMaxDictionary = new Dictionary<int, string>();
	}

	public override void ClearLayout()
	{
		_backgroundLayer.RemoveAll();
		_currentLeftPageLayer.RemoveAll();
		_currentRightPageLayer.RemoveAll();
	}

	public override void CreateBackgroundContainers()
	{
		if (_document.rightBackground != null)
		{
			_backgroundRightContainer = new FContainer();

			FSprite backgroundRight = new FSprite(_document.rightBackground);
			backgroundRight.x = 0;
			backgroundRight.y = 0;
			backgroundRight.scaleX = _halfWidth / backgroundRight.element.sourceSize.x;
			backgroundRight.scaleY = _height / backgroundRight.element.sourceSize.y;

			_backgroundRightContainer.AddChild(backgroundRight);

			_backgroundLeftContainer = new FContainer();
			FSprite backgroundLeft;
			if (_document.leftBackground == null)
			{	
				backgroundLeft = new FSprite(_document.rightBackground);
				backgroundLeft.rotation = 180;
			}
			else
			{
				backgroundLeft = new FSprite(_document.leftBackground);
			}

			backgroundLeft.x = 0;
			backgroundLeft.y = 0;
			backgroundLeft.scaleX = _halfWidth / backgroundLeft.element.sourceSize.x;
			backgroundLeft.scaleY = _height / backgroundLeft.element.sourceSize.y;

			_backgroundLeftContainer.AddChild(backgroundLeft);
		}
	}

	public override bool DisplayPage(int pageIndex)
	{
		if(pageIndex < 0 || pageIndex >= _pageContainerList.Count - 1)
		{
			return false;
		}

		// Remove every child from the layer containers
		// so that we can set the actual pages.
		for(int i = 0; i < _pageContainerList.Count; i ++)
		{
			_pageContainerList[i].RemoveFromContainer();
		}

		_currentPageIndex = pageIndex;

		_currentLeftPageLayer.AddChild(_pageContainerList[_currentPageIndex]);
		_currentRightPageLayer.AddChild(_pageContainerList[_currentPageIndex + 1]);

		UpdatePageIndicators();
		return true;
	}

	public override void SetSize(float width, float height, float leftMarginFraction, float topMarginFraction, float rightMarginFraction, float bottomMarginFraction)
	{
		_width = width;
		_height = height;
		_halfWidth = width * 0.5f;
		_halfHeight = height * 0.5f;
		_quarterWidth = width * 0.25f;

		_rect = new Rect(-_halfWidth, -_halfHeight, width, height);

		// The tallest value determines which value should return the margins.
		float tallest = width;
		if(height > width)
		{
			tallest = 2.0f * width;
		}

		_defaultLeftMargin = tallest * leftMarginFraction;
		_defaultTopMargin = tallest * topMarginFraction;
		_defaultRightMargin = _halfWidth - (tallest * rightMarginFraction);
		_defaultBottomMargin = height - (tallest * bottomMarginFraction);

		_defaultImagePadding = _defaultLeftMargin * 0.5f;


		_pageIndicatorAreaHeight = tallest * bottomMarginFraction;

		// Setting the position of the layers
		_currentLeftPageLayer.x = -_quarterWidth;
		_currentRightPageLayer.x = _quarterWidth;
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

		// Now start adding the individual elements. The object
		// currentElementIndex, which is an index in the array
		// elementList, is a class variable because if
		// an element must be moved to the next page,
		// the NewPage() function has to set currentElementIndex
		// to the correct value. By handling it as a
		// class variable, it can be manipulated from the
		// element build functions.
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
				// A <br> element inserts paragraph breaks as buffering white space between
				// frames. the margin settings determines a single <br> brakes 1 row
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

			// After building an element, increment the index by one to
			// start building the next element or until the end of the
			// element list is reached.
			currentElementIndex ++;
		}

		if(currentPageContainer.GetChildCount() > 0)
		{
			_pageContainerList.Add(currentPageContainer);
		}

		// If the pages don't make up a full pages (total % 2 = 1), add an
		// extra page, this is so we can display 2 pages generally.
		// Add the blank page to the list of book pages.
		if(_pageContainerList.Count % 2 == 1)
		{
			_pageContainerList.Add(new MultiLayerFContainer());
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
				image.x = PosX - (_width / 4.0f);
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
					checkLabel.x = leftMargin.Peek() - (_width / 4.0f);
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
				pagelet.x = PosX - (_width / 4.0f);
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
		// If only two pages (one left, one right) exist, it doesn't
		// make sense to show the page indicators.
		if(_pageContainerList.Count == 2)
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

		float height = _pageIndicatorAreaHeight;
		float posY = -(_height * 0.5f) + (height * 0.45f);

		_previousPageButton.x = -(_width * 0.5f) + (height * 0.5f);
		_previousPageButton.y = posY;
		_previousPageButton.scale = _pageIndicatorAreaHeight / _previousPageButton.backgroundSprite.element.sourceSize.y;

		_nextPageButton.x = (_width * 0.5f) - (height * 0.5f);
		_nextPageButton.y = posY;
		_nextPageButton.scale = _pageIndicatorAreaHeight / _nextPageButton.backgroundSprite.element.sourceSize.y;

		for(int i = 0; i < _pageIndicatorButtonList.Count; i ++)
		{
			_pageIndicatorButtonList[i].RemoveFromContainer();
		}
		_pageIndicatorButtonList.Clear();

		// One indicator per pair of pages.
		int buttonCount = _pageContainerList.Count / 2;

		// The width of the area where the page indicators can be placed on is the total
		// width minus the height of two buttons (2 * height of the previous and next buttons)
		// minus a margin because we want to show a small space between the
		// outer page indicators and the previous / next buttons.
		float freeWidth = _width - (height * 3);

		// Try fitting as many page indicators at default size as possible
		float newHeight = freeWidth / (buttonCount - 1);

		// If the button size is bigger than the maximum size, we have another buttons/total width
		float startPos;
		if(newHeight > _pageIndicatorAreaHeight)
		{
			newHeight = _pageIndicatorAreaHeight;
			float totalWidth = newHeight * (buttonCount - 1);

			// Shift total / 2 to ensure buttons are in the middle
			startPos = (_width - totalWidth) * 0.5f;
		}
		else
		{
			// Start itteration at the end of the prevous / next button.
			startPos = _pageIndicatorAreaHeight * 1.5f;
		}

		for(int i = 0; i < buttonCount; i ++)
		{
			// Create the indicator button
			Button button = CreatePageIndicatorButton(i);

			// Set the button at the correct position
			button.x = (-(_width * 0.5f) + startPos + (i * newHeight));

			// Place at the same height as the previous / next buttons.
			button.y = posY;
			button.SignalRelease += this.HandleIndicatorButtonSignalRelease;
			_pageIndicatorButtonList.Add(button);
			_pageIndicatorLayer.AddChild(button);
		}

		// Initial setting.
		UpdatePageIndicators();
		ShowPageIndicators();
	}

	public override void UpdatePageIndicators()
	{
		if(_pageContainerList.Count != 2)
		{
			for(int i = 0; i < _pageIndicatorButtonList.Count; i ++)
			{
				SwitchPageIndicatorButton(i);
			}
		}

		ShowPageIndicators();
	}

	public override void ShowPageIndicators()
	{
		// Show the page indicators
		if(_pageContainerList.Count > 2)
		{
			for(int i = 0; i < _pageIndicatorButtonList.Count; i ++)
			{
				_pageIndicatorButtonList[i].isVisible = true;
			}

			if(_currentPageIndex == 0)
			{
				_previousPageButton.isVisible = false;
			}
			else
			{
				_previousPageButton.isVisible = true;
			}
			if(_currentPageIndex + 2 == _pageContainerList.Count)
			{
				_nextPageButton.isVisible = false;
			}
			else
			{
				_nextPageButton.isVisible = true;
			}
		}
	}

	protected override void SwitchPageIndicatorButton(int index)
	{
		Button curButton = _pageIndicatorButtonList[index];
		bool isCurrentButton = (index == this._currentPageIndex / 2);
		int totalButtonCount = _pageContainerList.Count / 2;
		bool isCentreButton = (totalButtonCount % 2 != 0 && index == totalButtonCount / 2);

		if(isCurrentButton)
		{
			// Set all the appropriate colours
			if(curButton is ChangeColorButton)
			{
				if(isCentreButton)
				{
					curButton.backgroundSprite.SetElementByName(this._style.browserPageIndicatorCentreCurrentElementName);
				}
				else
				{
					curButton.backgroundSprite.SetElementByName(this._style.browserPageIndicatorCurrentElementName);
				}
			}
			else if(curButton is ChangeElementButton)
			{
				if(isCentreButton)
				{
					((ChangeElementButton)curButton).SetElements(this._style.browserPageIndicatorCentreCurrentElementName, this._style.browserPageIndicatorCentreCurrentPressedElementName);
				}
				else
				{
					((ChangeElementButton)curButton).SetElements(this._style.browserPageIndicatorCurrentElementName, this._style.browserPageIndicatorCurrentPressedElementName);
				}
			}
		}
		else
		{
			// Set all the appropriate colours
			if(curButton is ChangeColorButton)
			{
				if(isCentreButton)
				{
					curButton.backgroundSprite.SetElementByName(this._style.browserPageIndicatorCentreElementName);
				}
				else
				{
					curButton.backgroundSprite.SetElementByName(this._style.browserPageIndicatorElementName);
				}
			}
			else if(curButton is ChangeElementButton)
			{
				if(isCentreButton)
				{
					((ChangeElementButton)curButton).SetElements(this._style.browserPageIndicatorCentreElementName, this._style.browserPageIndicatorCentrePressedElementName);
				}
				else
				{
					((ChangeElementButton)curButton).SetElements(this._style.browserPageIndicatorElementName, this._style.browserPageIndicatorPressedElementName);
				}
			}
		}
	}

	public override void HandleIndicatorButtonSignalRelease(Button button)
	{
		int index = -1;
		for(int i = 0; i < _pageIndicatorButtonList.Count; i ++)
		{
			if(button == _pageIndicatorButtonList[i])
			{
				index = i;
				break;
			}
		}
		if(index != -1)
		{
			index *= 2;		// The left page index is twice the indicator index
			DisplayPage(index);
		}
	}
}

/*
 * Shows a parsed document as a series of pages and lets the user move between them. Four child
 * layers are stacked in draw order: background, pages, page indicators and maximized pagelet.
 * Subclasses build the actual pages through ClearLayout, CreateBackgroundContainers, BuildPages
 * and DisplayPage, which UpdateLayout calls in sequence once a size and content are set.
 * SetUpPageIndicators then places next and previous arrows and one indicator button per page. Page
 * changes come from those buttons and from taps or swipes on the outer quarters of the browser.
 * While a pagelet is maximized, isPagingLocked blocks all of them, and tween ids are mapped to
 * pagelet names so the completion callbacks can find the pagelet again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public abstract class FContainerBrowser : FContainer, FSingleTouchableInterface, Browser, PageletListener, Stylable
{
	protected Style _style;
	
	// non-adjustable styling
	protected float _width;
	/// <summary>
	/// Set by SetSize; while either stays 0, UpdateLayout does nothing.
	/// </summary>
	protected float _height;
	protected float _halfWidth;
	protected float _halfHeight;
	protected float _quarterWidth;
	/// <summary>
	/// Local bounds centred on the origin, from -half to +half on each axis; touches outside it are
	/// ignored.
	/// </summary>
	protected Rect _rect;
	protected float _textScale;
	/// <summary>
	/// Height of a line of text at _textScale, computed by CalculateLineBreakSize.
	/// </summary>
	protected float _defaultLineBreakSize;
	protected float _defaultParagraphBreakSize;
	/// <summary>
	/// Left and top are distances from the edge; right and bottom are stored as coordinates
	/// measured from the left and top edges (width or height minus the margin).
	/// </summary>
	protected float _defaultLeftMargin;
	protected float _defaultTopMargin;
	protected float _defaultRightMargin;
	protected float _defaultBottomMargin;
	/// <summary>
	/// Always 2% of the width.
	/// </summary>
	protected float _defaultImagePadding;
	
	// main content
	protected BrowserDocument _document;
		
	// pagelets
	protected PageletRegistry _pageletRegistry;
	
	// pages
	protected int _currentPageIndex;
	/// <summary>
	/// Set while a pagelet is maximized; NextPage, PreviousPage, Home and touch gesture starts all
	/// check it.
	/// </summary>
	protected bool _isPagingLocked;
	/// <summary>
	/// One container per page, expected to be filled by BuildPages; its count drives the indicator
	/// layout and the paging bounds checks.
	/// </summary>
	protected List<FContainer> _pageContainerList;
	/// <summary>
	/// The layers are added as children in constructor order, so each later layer draws above the
	/// earlier ones.
	/// </summary>
	protected FContainer _backgroundLayer;
	protected FContainer _pageLayer;
	protected FContainer _pageIndicatorLayer;
	protected FContainer _maximizedPageletLayer;
	
	// paging
	protected float _pageIndicatorAreaHeight;
	/// <summary>
	/// Arrow buttons, created hidden and shown by ShowPageIndicators only when a neighbouring page
	/// exists.
	/// </summary>
	protected Button _previousPageButton;
	protected Button _nextPageButton;
	/// <summary>
	/// Position in this list equals the page index; HandleIndicatorButtonSignalRelease and
	/// SwitchPageIndicatorButton rely on that.
	/// </summary>
	protected List<Button> _pageIndicatorButtonList;
	protected bool _isTapPagingEnabled;
	protected bool _isSwipePagingEnabled;
	
	// swipe paging
	protected bool _isGestureInProgress;
	/// <summary>
	/// Start of the current touch in local coordinates; swipe distance is measured from it.
	/// </summary>
	protected Vector2 _gestureInitialTouchPosition;
	/// <summary>
	/// True when the touch began in the right quarter (forward), false for the left quarter (back).
	/// </summary>
	protected bool _isGestureForNextPage;
	
	// sound player
	protected SoundPlayer _soundPlayer;
	
	// pagelet maximizing/minimizing
	protected FContainerPagelet _maximizedPagelet; 
		
	/// <summary>
	/// Maps a tween id to the name of the pagelet being tweened, so the completion callbacks can
	/// find the pagelet through the registry; Add throws on a repeated id.
	/// </summary>
	protected Dictionary<int,string> pageletsMinMaxDictionary;
	/// <summary>
	/// Incremented before each use, so the first tween gets id 2.
	/// </summary>
	protected int pageletMinMaxId = 1;

	/// <summary>
	/// Subclass hooks. UpdateLayout calls them in declaration order, and the paging methods call
	/// DisplayPage with an index already checked against _pageContainerList.
	/// </summary>
	public abstract void ClearLayout();
	public abstract void CreateBackgroundContainers();
	public abstract void BuildPages();
	public abstract bool DisplayPage(int pageIndex);
			
	public FContainerBrowser() : this(Style.DEFAULT)
	{
		
	}
	
	/// <summary>
	/// SetStyle must run first because CreateNextPreviousPageButtons reads element names from
	/// _style, and the layers must exist before the arrows are added to _pageIndicatorLayer.
	/// </summary>
	public FContainerBrowser(Style style) : base()
	{
		SetStyle(style);
		
		_pageletRegistry = new PageletRegistry();
		
		_pageContainerList = new List<FContainer>();
		_currentPageIndex = 0;
		
		_backgroundLayer = new FContainer();
		this.AddChild(_backgroundLayer);
		
		_pageLayer = new FContainer();
		this.AddChild(_pageLayer);
		
		_pageIndicatorLayer = new FContainer();
		this.AddChild(_pageIndicatorLayer);

		_maximizedPageletLayer = new FContainer();
		this.AddChild(_maximizedPageletLayer);
				
		CreateNextPreviousPageButtons();

		_pageIndicatorButtonList = new List<Button>();
		
		_isTapPagingEnabled = true;
		_isSwipePagingEnabled = true;
	}
	
	/// <summary>
	/// Touch input is received only while the browser is on the stage.
	/// </summary>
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
	
	/// <summary>
	/// Resets _textScale to the style default, discarding any value set through textScale; the
	/// layout is not rebuilt until UpdateLayout runs.
	/// </summary>
	public void SetStyle(Style style)
	{
		_style = style;
		_textScale = _style.defaultBrowserTextScale;
	}
	
	public float textScale{
		get{return _textScale;}
		set{_textScale = value;}
	}
		
	public bool isTapPagingEnabled{
		get{return _isTapPagingEnabled;}
		set{_isTapPagingEnabled = value;}
	}
	
	public bool isSwipePagingEnabled{
		get{return _isSwipePagingEnabled;}
		set{_isSwipePagingEnabled = value;}			
	}
	
	public bool isPagingLocked{
		get{return _isPagingLocked;}
		set{_isPagingLocked = value;} 
	}
	
	public PageletRegistry pageletRegistry{
		get{return _pageletRegistry;}
		set{_pageletRegistry = value;}
	}
	
	public SoundPlayer soundPlayer{
		get{return _soundPlayer;}
		set{_soundPlayer = value;}
	}
	
	public FContainerPagelet maximizedPagelet{
		get{return _maximizedPagelet;}
	}
	
	/// <summary>
	/// Rebuilds everything from _document: measures text, clears, rebuilds the background and
	/// pages, shows page 0 and finally lays out the indicators, which depend on the page count
	/// BuildPages produced.
	/// </summary>
	public virtual void UpdateLayout()
	{
		if (_width == 0.0f || _height == 0.0f || _document == null) {
			return;
		}
		
		// get the default size of texts
		CalculateLineBreakSize();
		
		ClearLayout();
		
		// A rebuild always starts unlocked, even if a pagelet was maximized before.
		isPagingLocked = false;

		CreateBackgroundContainers();
		BuildPages();
		DisplayPage(0);

		SetUpPageIndicators();
	}
	
	public virtual void CalculateLineBreakSize()
	{
		// "Ty" covers both a tall capital and a descender, so its height spans a full line.
		FLabel aLabel = new FLabel(_style.fontNameNormal, "Ty");
		aLabel.scale = _textScale;
		// For example, a label height of 20 points gives a line break of 24; paragraph breaks use
		// the same value.
		_defaultLineBreakSize = aLabel.GetPointHeight() * 1.2f;
		_defaultParagraphBreakSize = _defaultLineBreakSize;
	}
	
	/// <summary>
	/// Empty hooks for subclasses to override.
	/// </summary>
	public virtual void SetDefaultFont(string defaultFontName)
	{
		
	}
	
	public virtual void SetDefaultFont(string defaultFontName, float defaultTextScale, Color defaultTextColor)
	{
		
	}
	
	/// <summary>
	/// Parses the markup with an empty second argument and hands the resulting document to the
	/// overload below.
	/// </summary>
	public virtual void SetContent(string markupContent, bool updateLayout = false)
	{	
		SetContent(Parser.ParseElements(markupContent, string.Empty), updateLayout);
	}
	
	/// <summary>
	/// Only stores the document; nothing is drawn unless updateLayout is true or UpdateLayout is
	/// called later.
	/// </summary>
	public virtual void SetContent(BrowserDocument document, bool updateLayout = false)
	{
		_document = document;
		
		if (updateLayout) {
			UpdateLayout();
		}
	}
	
	public virtual void SetContentFromTextAsset(string textAssetResourceId, bool updateLayout = false)
	{
		// Resources.Load returns null for an unknown id, so reading .text then throws a
		// NullReferenceException.
		TextAsset resource = (TextAsset)Resources.Load(textAssetResourceId);
		SetContent(resource.text, updateLayout);
	}
	
	public virtual void SetSize(float width, float height)
	{
		// Uses a 5% margin on every side (the bottom one doubled by the next overload).
		SetSize(width, height, 0.05f);
	}
	
	public virtual void SetSize(float width, float height, float marginFraction)
	{
		// The bottom margin is doubled because it also becomes the height of the page indicator
		// area.
		SetSize(width, height, marginFraction, marginFraction, marginFraction, marginFraction * 2.0f);
	}
	
	/// <summary>
	/// Derives the bounds and the margins from the fractions. For example, with 1000 x 600 and 0.05
	/// (bottom 0.1): left and top are 50, right is 950, bottom is 500 and the indicator area is 100
	/// high.
	/// </summary>
	public virtual void SetSize(float width, float height, float leftMarginFraction, float topMarginFraction, float rightMarginFraction, float bottomMarginFraction)
	{
		_width = width;
		_height = height;
		_halfWidth = width * 0.5f;
		_halfHeight = height * 0.5f;
		_quarterWidth = width * 0.25f;
		_rect = new Rect(-_halfWidth, -_halfHeight, width, height);
		
		float marginFractionBaseLength = width;
		
		// In portrait, margins are based on twice the width. For example, 400 x 800 with 0.05
		// gives 40 instead of 20.
		if (height > width) {
			marginFractionBaseLength = 2.0f * width;
		}
		
		_defaultLeftMargin = marginFractionBaseLength * leftMarginFraction;
		_defaultTopMargin = marginFractionBaseLength * topMarginFraction;
		_defaultRightMargin = width - marginFractionBaseLength * rightMarginFraction;
		_defaultBottomMargin = height - marginFractionBaseLength * bottomMarginFraction;
		_defaultImagePadding = width * 0.02f;
		_pageIndicatorAreaHeight = marginFractionBaseLength * bottomMarginFraction;
	}
	
	public virtual void SuspendPagelets()
	{
		_pageletRegistry.SuspendAll();
	}
	
	public virtual void ResumePagelets()
	{
		_pageletRegistry.ResumeAll();
	}
	
	/// <summary>
	/// With one page, hides the arrows and removes any indicators. Otherwise it rebuilds one
	/// indicator per page, and always finishes by applying visibility through ShowPageIndicators.
	/// </summary>
	public virtual void SetUpPageIndicators()
	{
		if (_pageContainerList.Count == 1) {
			_previousPageButton.isVisible = false;
			_nextPageButton.isVisible = false;
			
			for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
				_pageIndicatorButtonList[i].RemoveFromContainer();
			}
			
			_pageIndicatorButtonList.Clear();
		} else{
			float actualPageIndicatorAreaHeight = _pageIndicatorAreaHeight;
			// The indicator row sits 45% of the area height above the bottom edge (the origin is
			// the centre).
			float indicatorAreaBottomY = -_height * 0.5f + actualPageIndicatorAreaHeight * 0.45f;
			
			// Each arrow sits half an area height in from its side and is scaled so its sprite is
			// exactly as tall as the area.
			_previousPageButton.x = -_width * 0.5f + actualPageIndicatorAreaHeight * 0.5f;
			_previousPageButton.y = indicatorAreaBottomY;
			_previousPageButton.scale = _pageIndicatorAreaHeight / _previousPageButton.backgroundSprite.element.sourceSize.y;
			
			_nextPageButton.x = _width * 0.5f - actualPageIndicatorAreaHeight * 0.5f;
			_nextPageButton.y = indicatorAreaBottomY;
			_nextPageButton.scale = _pageIndicatorAreaHeight / _nextPageButton.backgroundSprite.element.sourceSize.y;
			
			for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
				_pageIndicatorButtonList[i].RemoveFromContainer();
			}
			
			_pageIndicatorButtonList.Clear();
			
			// The indicators share the width between the arrows; firstPageIndicatorX is the
			// spacing between neighbours, capped at half the area height.
			float indicatorsAreaWidth = _width - _pageIndicatorAreaHeight * 2.0f;
			float firstPageIndicatorX = indicatorsAreaWidth / (_pageContainerList.Count - 1);
			float pageIndicatorsStartX;
			
			// When capped, the row is centred. For example, width 1000, area 100 and 3 pages: the
			// spacing 800/2 = 400 becomes 50, the span is 100 and the start is 450, giving x of
			// -50, 0 and 50.
			if (firstPageIndicatorX > _pageIndicatorAreaHeight * 0.5f) {
				firstPageIndicatorX = _pageIndicatorAreaHeight * 0.5f;
				float indicatorsTotalSpanX = firstPageIndicatorX * (_pageContainerList.Count - 1);
				pageIndicatorsStartX = (_width - indicatorsTotalSpanX) * 0.5f;
			} else {
				pageIndicatorsStartX = _pageIndicatorAreaHeight;
			}
			
			for (int i = 0; i < _pageContainerList.Count; i++) {
				Button pageIndicatorButton = CreatePageIndicatorButton(i);
				pageIndicatorButton.x = -_width * 0.5f + pageIndicatorsStartX + i * firstPageIndicatorX;
				pageIndicatorButton.y = indicatorAreaBottomY;
				// All indicators share one handler, which finds the page by the button's position
				// in the list.
				pageIndicatorButton.SignalRelease += HandleIndicatorButtonSignalRelease;
				
				_pageIndicatorButtonList.Add(pageIndicatorButton);
				_pageIndicatorLayer.AddChild(pageIndicatorButton);
			}
			
			//initialize the page indicator for displaying the first page by default
			UpdatePageIndicators();
		}

		ShowPageIndicators();
	}
	
	/// <summary>
	/// Swaps each indicator's sprite to match _currentPageIndex, then reapplies visibility.
	/// </summary>
	public virtual void UpdatePageIndicators()
	{
		if (_pageContainerList.Count == 1) {
		} else {
			for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
				SwitchPageIndicatorButton(i);
			}
		}

		ShowPageIndicators();
	}
	
	public virtual void HidePageIndicators()
	{
		for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
			_pageIndicatorButtonList[i].isVisible = false;
		}
		
		_previousPageButton.isVisible = false;
		_nextPageButton.isVisible = false;
	}
	
	public virtual void ShowPageIndicators()
	{
		if (_pageContainerList.Count > 1) {
			for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
				_pageIndicatorButtonList[i].isVisible = true;
			}
		
			// The previous arrow is hidden on the first page and the next arrow on the last.
			if (_currentPageIndex == 0) {
				_previousPageButton.isVisible = false;
			} else {
				_previousPageButton.isVisible = true;
			}
			
			if (_currentPageIndex == _pageContainerList.Count - 1) {
				_nextPageButton.isVisible = false;
			} else{
				_nextPageButton.isVisible = true;
			}
		}
	}
	
	/// <summary>
	/// Without a pressed element in the style, the button tints on press; otherwise it swaps
	/// sprites. Either way it is scaled to the indicator area height.
	/// </summary>
	protected virtual Button CreatePageIndicatorButton(int index)
	{
		Button button = null;
		
		if (_style.browserPageIndicatorPressedElementName == null) {
			button = new ChangeColorButton(_style.browserPageIndicatorElementName, _style.color, _style.pressedColor);
		} else {
			button = new ChangeElementButton(_style.browserPageIndicatorElementName, _style.browserPageIndicatorPressedElementName);
		}
		
		button.scale = _pageIndicatorAreaHeight / button.backgroundSprite.element.sourceSize.y;
		return button;
	}
	
	/// <summary>
	/// Only the current page's indicator gets the "current" elements; every other one is reset to
	/// the normal pair.
	/// </summary>
	protected virtual void SwitchPageIndicatorButton(int index)
	{
		Button button = _pageIndicatorButtonList[index];
		
		bool isCurrent = index == _currentPageIndex;
		
		if (isCurrent) {
			if (button is ChangeColorButton) {
				button.backgroundSprite.SetElementByName(_style.browserPageIndicatorCurrentElementName);
			} else if (button is ChangeElementButton) {
				(button as ChangeElementButton).SetElements(_style.browserPageIndicatorCurrentElementName, _style.browserPageIndicatorCurrentPressedElementName);
			}
		} else {						
			if (button is ChangeColorButton) {
				button.backgroundSprite.SetElementByName(_style.browserPageIndicatorElementName);
			} else if (button is ChangeElementButton) {
				(button as ChangeElementButton).SetElements(_style.browserPageIndicatorElementName, _style.browserPageIndicatorPressedElementName);
			}
		}
	}
	
	public virtual void NextPage()
	{
		// Does nothing on the last page or while a pagelet is maximized.
		if (_currentPageIndex < _pageContainerList.Count - 1 && !isPagingLocked) {
			DisplayPage(_currentPageIndex + 1);
		}
	}
	
	public virtual void PreviousPage()
	{
		if (_currentPageIndex > 0 && !isPagingLocked) {
			DisplayPage(_currentPageIndex - 1);
		}
	}
	
	public virtual void Home()
	{
		if (!isPagingLocked) {
			DisplayPage(0);
		}
	}
	
	/// <summary>
	/// Both arrows use the same tint-or-swap choice as the indicators and start hidden.
	/// </summary>
	protected virtual void CreateNextPreviousPageButtons()
	{
		if (_style.browserPreviousPagePressedElementName == null) {
			_previousPageButton = new ChangeColorButton(_style.browserPreviousPageElementName, _style.color, _style.pressedColor);
		} else {
			_previousPageButton = new ChangeElementButton(_style.browserPreviousPageElementName, _style.browserPreviousPagePressedElementName);
		}
		
		_previousPageButton.isVisible = false;
		_previousPageButton.SignalRelease += HandlePreviousPageButtonSignalRelease;
		_pageIndicatorLayer.AddChild(_previousPageButton);
		
		if (_style.browserNextPagePressedElementName == null) {
			_nextPageButton = new ChangeColorButton(_style.browserNextPageElementName, _style.color, _style.pressedColor);
		} else {
			_nextPageButton = new ChangeElementButton(_style.browserNextPageElementName, _style.browserNextPagePressedElementName);
		}
		
		_nextPageButton.isVisible = false;
		_nextPageButton.SignalRelease += HandleNextPageButtonSignalRelease;
		_pageIndicatorLayer.AddChild(_nextPageButton);
	}
	
	protected virtual void HandleNextPageButtonSignalRelease(Button button)
	{
		NextPage();
	}
	
	protected virtual void HandlePreviousPageButtonSignalRelease(Button button)
	{
		PreviousPage();
	}
	
	/// <summary>
	/// Returns null for any style value not listed.
	/// </summary>
	public virtual string GetFontName(BrowserFont browserFont)
	{
		string fontName = null;
		
		if (browserFont.style == BrowserFontStyle.NORMAL) {
			fontName = _style.fontNameNormal;
		} else if (browserFont.style == BrowserFontStyle.BOLD) {
			fontName = _style.fontNameBold;
		} else if (browserFont.style == BrowserFontStyle.ITALIC) {
			fontName = _style.fontNameItalic;
		} else if (browserFont.style == BrowserFontStyle.BOLDITALIC) {
			fontName = _style.fontNameBoldItalic;
		}
		
		return fontName;
	}
	
	/// <summary>
	/// Every font style gets the same style colour.
	/// </summary>
	public virtual Color GetFontColor(BrowserFont browserFont)
	{
		return _style.color;
	}
	
	/**** Maximizing/Minimizing Pagelets ****/
	
	public virtual void RequestMaximize(Pagelet pagelet){
		
		// Only one pagelet is maximized at a time; the previous one starts tweening home first.
		if (_maximizedPagelet != null) {
			MinimizePagelet(_maximizedPagelet);
		}
		
		// Need to work out how much to inflate the pagelet by
		// to fit it to the screen whilst keeping its original aspect ratio.
		
		float scale = 1;
		
		// With aspect = width/height, potentialWidth is the pagelet's height when stretched to
		// screen width, and potentialHeight is its width when stretched to screen height.
		float potentialHeight = Futile.screen.height * pagelet.GetAspectRatio();
		float potentialWidth = Futile.screen.width / pagelet.GetAspectRatio();
		
		// For example, a 400 x 300 pagelet on a 1024 x 768 screen gives 1024/1.333 = 768 ≤ 768, so
		// scale = 1024/400 = 2.56.
		if (potentialWidth <= Futile.screen.height){			
			scale = Futile.screen.width/pagelet.GetWidth();
			
		}
		else if (potentialHeight <= Futile.screen.width){
			scale = Futile.screen.height/pagelet.GetHeight();
		}
		else{
			// If neither fit holds, nothing is moved and paging stays unlocked.
			return;
		}
		
		FContainerPagelet fPagelet = (FContainerPagelet)pagelet;
		// Converts the pagelet's global position into the layer's coordinates so it does not jump
		// when it is reparented; the subtraction holds while the layer chain is only translated.
		Vector2 pagePositionVis = fPagelet.LocalToGlobal(Vector2.zero);
		Vector2 fromLayerPosition = _maximizedPageletLayer.GlobalToLocal(Vector2.zero);
		
		// Set the position so that the top left of the containing pagelet replaces
		// the current position of the top left of the pagelet.
		fPagelet.x = pagePositionVis.x - fromLayerPosition.x;
		fPagelet.y = pagePositionVis.y - fromLayerPosition.y;
			
		// Remove the pagelet from it's container and add
		// to the maximized pagelet layer.
		fPagelet.RemoveFromContainer();
			
		// Being in the topmost layer draws the pagelet above the pages and the indicators.
		_maximizedPageletLayer.AddChild(fPagelet);
			
		// Tween the pagelet's position to zero and its scale to the fitting scale.
		GoTweenConfig goConfig = new GoTweenConfig();
		// Tweens to the layer origin and the fitting scale over 0.25 seconds;
		// PageletMaximizeOnComplete later marks the pagelet as maximized.
		goConfig.floatProp("x", 0);
		goConfig.floatProp("y", 0);
		goConfig.floatProp("scale", scale);
			
		goConfig.setEaseType(GoEaseType.QuadOut);
		goConfig.onComplete(PageletMaximizeOnComplete);
			
		GoTween goTween = Go.to(fPagelet, 0.25f, goConfig);
		
		// The id recorded here is how the completion callback finds which pagelet finished.
		pageletMinMaxId++;
		goTween.id = pageletMinMaxId;
		pageletsMinMaxDictionary.Add(pageletMinMaxId, fPagelet.GetName());
		
		// Hiding the indicators and locking paging keeps taps, swipes and buttons from changing
		// page under the enlarged pagelet.
		HidePageIndicators();
		isPagingLocked = true;
		
		// Set the maximized pagelet
		_maximizedPagelet = fPagelet;
		
		
	}

	/// <summary>
	/// Clears _maximizedPagelet and unlocks paging whichever pagelet is passed in; the move home
	/// finishes later in PageletMinimizeOnComplete.
	/// </summary>
	public virtual void RequestMinimize(Pagelet pagelet){
		
		MinimizePagelet(pagelet);
				
		ShowPageIndicators();
		isPagingLocked = false;
		
		_maximizedPagelet = null;
	}
	
	/// <summary>
	/// Same result as a minimize but with no tween, so the pagelet is home at once. If the pagelet
	/// is not registered, it stays in the top layer, but paging is still unlocked.
	/// </summary>
	public void ImmediatelyMinimizeAnyMaximizedPagelet(){
		
		if (_maximizedPagelet != null) {
		
			PageletRegistryEntry entry = _pageletRegistry.GetEntry(_maximizedPagelet.GetName());
			if (entry != null) {
				
				FContainerPagelet fPagelet = _maximizedPagelet;
			
				// Record visual position of containing pagelet.
				Vector2 pagePositionVis = fPagelet.LocalToGlobal(Vector2.zero);
		
				// Acquire the home container position.
				Vector2 toLayerPosition = entry.homeContainer.GlobalToLocal(Vector2.zero);
				
				_maximizedPagelet.x = entry.x + (pagePositionVis.x - toLayerPosition.x);
				_maximizedPagelet.y = entry.y + (pagePositionVis.y - toLayerPosition.y);
				
				// Restores the scale recorded in the registry entry.
				_maximizedPagelet.scale = entry.scale;
				
				fPagelet.SetMaximized(false);
				fPagelet.RemoveFromContainer();
				fPagelet.x = entry.x;
				fPagelet.y = entry.y;
				// Reparenting last puts the pagelet back at its registered coordinates inside its
				// home container.
				entry.homeContainer.AddChild(fPagelet);
			}
			
			_maximizedPagelet = null;
			
			ShowPageIndicators();
			isPagingLocked = false;
		}
		
	}
	
	/// <summary>
	/// Does nothing for a pagelet not in the registry. Otherwise it tweens the pagelet so that it
	/// lies over its home slot while still in the top layer; the completion callback then reparents
	/// it.
	/// </summary>
	protected void MinimizePagelet(Pagelet pagelet){
		
		// Need to get pagelet's home container.
		PageletRegistryEntry entry = _pageletRegistry.GetEntry(pagelet.GetName());
		if (entry != null) {
			
			FContainerPagelet fPagelet = (FContainerPagelet)pagelet;
			// Record visual position of containing pagelet.
			Vector2 pagePositionVis = fPagelet.LocalToGlobal(Vector2.zero);
		
			// Acquire the home container position.
			Vector2 toLayerPosition = entry.homeContainer.GlobalToLocal(Vector2.zero);
		
			// Animate the position and scale of the pagelet to it's
			// home container position and scale.
		
			GoTweenConfig goConfig = new GoTweenConfig();
			goConfig.floatProp("x", entry.x + (pagePositionVis.x - toLayerPosition.x));
			goConfig.floatProp("y", entry.y + (pagePositionVis.y - toLayerPosition.y));
			goConfig.floatProp("scale", entry.scale);
			
			// Eases in, mirroring the ease-out used when maximizing.
			goConfig.setEaseType(GoEaseType.QuadIn);
			goConfig.onComplete(PageletMinimizeOnComplete);
			
			GoTween goTween = Go.to(fPagelet, 0.25f, goConfig);
			
			pageletMinMaxId++;
			goTween.id = pageletMinMaxId;
			pageletsMinMaxDictionary.Add(pageletMinMaxId, fPagelet.GetName());
		}
			
	}
	
	/// <summary>
	/// Looks up the pagelet by tween id and marks it maximized, which also updates its toggle
	/// button.
	/// </summary>
	protected void PageletMaximizeOnComplete(AbstractGoTween tween) {
		string pageletName = null;
		
		pageletsMinMaxDictionary.TryGetValue(tween.id, out pageletName);
		if (pageletName != null) {
			PageletRegistryEntry entry = _pageletRegistry.GetEntry(pageletName);
			if (entry != null) {
				entry.pagelet.SetMaximized(true);
			}
		}
	}
	
	/// <summary>
	/// Moves the pagelet into its home container at the registered x and y. If the name is no
	/// longer registered, the whole maximized layer is emptied instead, and the id is removed
	/// either way.
	/// </summary>
	protected void PageletMinimizeOnComplete(AbstractGoTween tween) {
		string pageletName = null;
		pageletsMinMaxDictionary.TryGetValue(tween.id, out pageletName);
		
		if (pageletName != null) {
			PageletRegistryEntry entry = _pageletRegistry.GetEntry(pageletName);
			if (entry != null) {
				FContainerPagelet fPagelet = (FContainerPagelet)entry.pagelet;
				fPagelet.SetMaximized(false);
				fPagelet.RemoveFromContainer();
				fPagelet.x = entry.x;
				fPagelet.y = entry.y;
				entry.homeContainer.AddChild(fPagelet);
			} else {
				_maximizedPageletLayer.RemoveAll();
			}
		}
		
		pageletsMinMaxDictionary.Remove(tween.id);
	}
	
	/**** Touch handling ****/
	
	public virtual void HandleIndicatorButtonSignalRelease(Button button)
	{
		// -1 means the button is not in the list; a tap on the current page's indicator is
		// ignored.
		int index = -1;
		
		for (int i = 0; i < _pageIndicatorButtonList.Count; i++) {
			if (button == _pageIndicatorButtonList[i]) {
				index = i;
				break;
			}
		}
		
		if (index != -1 && index != _currentPageIndex) {
			DisplayPage(index);
		}
	}
	
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		// Returning false leaves the touch for other targets.
		if (!isVisible || _stage == null || (!_isTapPagingEnabled && !_isSwipePagingEnabled)) {
			return false;
		}

		Vector2 touchPosition = this.GlobalToLocal(touch.position);

		if (!_rect.Contains(touchPosition)) {
			return false;
		}

		// Only the outer quarters start a gesture; touches in the middle half are not claimed.
		if (!isPagingLocked) {
			if (touchPosition.x > _quarterWidth) {
				_isGestureInProgress = true;
				_gestureInitialTouchPosition = touchPosition;
				_isGestureForNextPage = true;
				return true;
			} else if (touchPosition.x < -_quarterWidth) {
				_isGestureInProgress = true;
				_gestureInitialTouchPosition = touchPosition;
				_isGestureForNextPage = false;
				return true;
			}
		}

		return false;
	}

	public virtual void HandleSingleTouchMoved(FTouch touch)
	{
		if (_isGestureInProgress && _isSwipePagingEnabled) {
			Vector2 touchPosition = this.GlobalToLocal(touch.position);
			float totalDeltaX = touchPosition.x - _gestureInitialTouchPosition.x;
			// For example, a width of 960 gives a threshold of 80 units.
			float threshold = _width / 12.0f;
			
			// A swipe counts only against its start side: started right and dragged left past the
			// threshold goes forward, and the reverse goes back. Clearing the flag stops
			// HandleSingleTouchEnded from paging a second time.
			if (totalDeltaX < 0 && _isGestureForNextPage && -totalDeltaX > threshold) {
				NextPage();
				_isGestureInProgress = false;
			} else if (totalDeltaX > 0 && !_isGestureForNextPage && totalDeltaX > threshold) {
				PreviousPage();
				_isGestureInProgress = false;
			}
		}
	}
	
	public virtual void HandleSingleTouchEnded(FTouch touch)
	{
		// A tap pages only if the release stays on the same half as the start; releasing on the
		// other half does nothing.
		if (_isGestureInProgress && _isTapPagingEnabled) {
			Vector2 touchPosition = this.GlobalToLocal(touch.position);
			
			if (touchPosition.x > 0 && _isGestureForNextPage) {
				NextPage();
			} else if (touchPosition.x < 0 && !_isGestureForNextPage) {
				PreviousPage();
			}
		}
		
		// Always cleared so the next touch starts fresh.
		_isGestureInProgress = false;
	}
	
	public virtual void HandleSingleTouchCanceled(FTouch touch) 
	{
		_isGestureInProgress = false;
	}
}

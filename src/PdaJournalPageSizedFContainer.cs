/*
 * The PDA's journal page: one entry of the bookmark's journalEntryList in a PdaSinglePageBrowser,
 * with previous and next buttons that step to the neighbouring entries and a back button to the
 * journal contents. The entry shown first is the static entryIndex, which the contents page sets
 * before it opens this page. A decrypted entry shows resource journal/<n> (n = index + 1); an
 * encrypted one shows a notice instead of its text.
 */
using UnityEngine;

public class PdaJournalPageSizedFContainer : SizedFContainer
{
	// The index in journalEntryList of the entry to show; set by the contents page before ShowPage(JOURNAL)
	public static int entryIndex;
	
	// The owning device, used by the back button to return to JOURNAL_CONTENTS
	protected Pda _parent;
	protected EighthContinentBookmark _bookmark;
	
	// The index of the entry being shown
	protected int _currentEntryIndex;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	
	protected Button backButton;
	protected Button previousButton;
	protected Button nextButton;
	protected FLabel entryLabel;
	
	protected PdaSinglePageBrowser browser;
	
	// Constructor takes the sized container's parent PDA so that it can call methods on the PDA, such as ShowPage
	public PdaJournalPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark)
	{
		_parent = parent;
		_bookmark = bookmark;
		_currentEntryIndex = entryIndex;
		CreateAndAddChildren();
	}
	
	public override float GetWidth() { return 320.0f; }
	public override float GetHeight() { return 440.0f; }
	
	protected void CreateAndAddChildren()
	{
		// Create and set up initial state for the header sprite, position it, and add it to the appropriate layer
		headerSprite = new FSprite("pda_header");
		headerSprite.x = 0.0f;
		headerSprite.y = 190.0f;
		AddChild(headerSprite);
		
		// Create and set up initial state for the footer sprite, position it, and add it to the appropriate layer
		footerSprite = new FSprite("pda_fade");
		footerSprite.x = 0.0f;
		footerSprite.y = -190.0f;
		footerSprite.rotation = 180.0f;
		AddChild(footerSprite);
		
		// Create title label
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Journal");
		titleLabel.anchorX = 0.0f;
		titleLabel.anchorY = 0.0f;
		titleLabel.x = -70.0f;
		titleLabel.y = 182.0f;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		// Create title icon sprite and add it
		titleIconSprite = new FSprite("pda_journal_icon");
		titleIconSprite.x = -90.0f;
		titleIconSprite.y = 200.0f;
		titleIconSprite.scale = 30.0f / titleIconSprite.element.sourceSize.y;
		AddChild(titleIconSprite);
		
		// Create back button
		backButton = new ChangeColorButton("arrow_back", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		backButton.x = 90.0f;
		backButton.y = 200.0f;
		backButton.scale = 40.0f / backButton.backgroundSprite.element.sourceSize.y;
		backButton.SignalRelease += HandleBackButtonSignalRelease;
		AddChild(backButton);
		
		// The browser pages through a long entry itself; the entry buttons below sit under its rect
		browser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
		AddChild(browser);
		browser.y = -5.0f;
		browser.SetSize(320.0f, 330.0f, 0.025f, 0.025f, 0.025f, 0.1f);
		
		previousButton = new ChangeColorButton("arrow_left", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		previousButton.x = -130.0f;
		previousButton.y = -200.0f;
		previousButton.scale = 40.0f / previousButton.backgroundSprite.element.sourceSize.y;
		previousButton.SignalRelease += HandlePreviousButtonSignalRelease;
		AddChild(previousButton);
		
		nextButton = new ChangeColorButton("arrow_right", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
		nextButton.x = 130.0f;
		nextButton.y = -200.0f;
		nextButton.scale = 40.0f / nextButton.backgroundSprite.element.sourceSize.y;
		nextButton.SignalRelease += HandleNextButtonSignalRelease;
		AddChild(nextButton);
		
		entryLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Entry");
		entryLabel.y = -200.0f;
		entryLabel.color = UIConstants.PDA_STYLE.textColor;
		entryLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.8f;
		AddChild(entryLabel);
		
		ShowEntry();
	}
	
	/// <summary>
	/// Fills the browser with the current entry and shows only the arrows that lead to another
	/// entry.
	/// </summary>
	protected void ShowEntry()
	{
		int entryCount = _bookmark.journalEntryList.Count;
		
		string text;
		if (_bookmark.journalEntryList[_currentEntryIndex].isDecrypted)
		{
			text = ((TextAsset)Resources.Load("journal/" + (_currentEntryIndex + 1))).text;
		}
		else
		{
			text = "<p><i>This entry is encrypted.</i></p>";
		}
		
		browser.SetContent(text, true);
		
		entryLabel.text = "Entry " + (_currentEntryIndex + 1) + " of " + entryCount;
		previousButton.isVisible = (_currentEntryIndex > 0);
		nextButton.isVisible = (_currentEntryIndex < entryCount - 1);
	}
	
	protected void HandlePreviousButtonSignalRelease(Button button)
	{
		_currentEntryIndex--;
		ShowEntry();
	}
	
	protected void HandleNextButtonSignalRelease(Button button)
	{
		_currentEntryIndex++;
		ShowEntry();
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		// Returns to the contents with a slide; since this page is not HOME or JOURNAL_CONTENTS,
		// it slides right and the contents enter from the left.
		if (!_parent.IsTweeningPage())
		{
			_parent.ShowPage(PdaPageId.JOURNAL_CONTENTS);
		}
	}
}

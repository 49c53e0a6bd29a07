/*
 * The PDA's journal contents page: a grid with one numbered button per entry of the current
 * bookmark's journalEntryList, drawn differently for encrypted and decrypted entries. Tapping a
 * decrypted entry opens it on the JOURNAL page. Tapping an encrypted entry while a battery is held
 * uses up one battery, plays the Pda's battery animation, decrypts the entry and opens it; without
 * a battery a toast says one is needed. A Help button opens the journal help dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class PdaJournalContentsPageSizedFContainer : SizedFContainer
{
	public const int COLUMN_COUNT = 4;
	public const float COLUMN_WIDTH = 80.0f;
	public const float ROW_HEIGHT = 70.0f;
	
	// The owning device, used by the buttons to switch pages
	protected Pda _parent;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	
	protected Button backButton;
	protected Button helpButton;
	
	// Entry i of the journal has button i
	protected List<Button> entryButtonList;
	
	// Constructor takes the sized container's parent PDA so that it can call methods on the PDA, such as ShowPage
	public PdaJournalContentsPageSizedFContainer(Pda parent)
	{
		_parent = parent;
		entryButtonList = new List<Button>();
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
		footerSprite = new FSprite("pda_footer");
		footerSprite.x = 0.0f;
		footerSprite.y = -190.0f;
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
		
		// One button per entry, left to right and top to bottom, numbered from 01
		List<JournalEntry> journalEntryList = EighthContinentBehaviour.INSTANCE.currentBookmark.journalEntryList;
		for (int i = 0; i < journalEntryList.Count; i++)
		{
			float entryX = (i % COLUMN_COUNT - (COLUMN_COUNT - 1) * 0.5f) * COLUMN_WIDTH;
			float entryY = 135.0f - (i / COLUMN_COUNT) * ROW_HEIGHT;
			
			string elementName;
			Color textColor;
			if (journalEntryList[i].isDecrypted)
			{
				elementName = "pda_journal_entry_decrypted";
				textColor = UIConstants.PDA_STYLE.textColor;
			}
			else
			{
				elementName = "pda_journal_entry_encrypted";
				textColor = UIConstants.PDA_STYLE.textDisabledColor;
			}
			
			Button entryButton = new ChangeColorButton(elementName, UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
			entryButton.x = entryX;
			entryButton.y = entryY;
			// 60 by 60 whatever the source size, so neighbouring buttons never overlap
			entryButton.scaleX = 60.0f / entryButton.backgroundSprite.element.sourceSize.x;
			entryButton.scaleY = 60.0f / entryButton.backgroundSprite.element.sourceSize.y;
			entryButton.SignalRelease += HandleEntryButtonSignalRelease;
			entryButtonList.Add(entryButton);
			AddChild(entryButton);
			
			FLabel entryLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, (i + 1).ToString("00"));
			entryLabel.x = entryX;
			entryLabel.y = entryY;
			entryLabel.color = textColor;
			entryLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
			AddChild(entryLabel);
		}
		
		// Create help button, a button background 120 by 30 whatever its source size with a label over it
		helpButton = new ChangeColorButton(UIConstants.PDA_STYLE.buttonBackgroundElementName, UIConstants.PDA_STYLE.backgroundColor, UIConstants.PDA_STYLE.backgroundPressedColor);
		helpButton.x = 0.0f;
		helpButton.y = -195.0f;
		helpButton.scaleX = 120.0f / helpButton.backgroundSprite.element.sourceSize.x;
		helpButton.scaleY = 30.0f / helpButton.backgroundSprite.element.sourceSize.y;
		helpButton.SignalRelease += HandleHelpButtonSignalRelease;
		AddChild(helpButton);
		
		FLabel helpLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Help");
		helpLabel.x = helpButton.x;
		helpLabel.y = helpButton.y;
		helpLabel.color = UIConstants.PDA_STYLE.textColor;
		helpLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.8f;
		AddChild(helpLabel);
	}
	
	protected void HandleEntryButtonSignalRelease(Button button)
	{
		// A tap during a page slide is ignored, so a second slide never starts before the first ends
		if (_parent.IsTweeningPage())
		{
			return;
		}
		
		int entryIndex = entryButtonList.IndexOf(button);
		EighthContinentBookmark bookmark = EighthContinentBehaviour.INSTANCE.currentBookmark;
		JournalEntry entry = bookmark.journalEntryList[entryIndex];
		
		if (!entry.isDecrypted)
		{
			Inventory inventory = bookmark.GetInventory();
			
			if (!inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY))
			{
				EighthContinentBehaviour.INSTANCE.ShowToast("You need a battery\nto decrypt this entry.");
				return;
			}
			
			inventory.RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
			entry.isDecrypted = true;
			_parent.PlayBatteryChargingAnimation();
		}
		
		PdaJournalPageSizedFContainer.entryIndex = entryIndex;
		_parent.ShowPage(PdaPageId.JOURNAL);
	}
	
	protected void HandleHelpButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.JOURNAL_HELP);
	}
	
	protected void HandleBackButtonSignalRelease(Button button)
	{
		if (!_parent.IsTweeningPage())
		{
			_parent.ShowPage(PdaPageId.HOME);
		}
	}
}

/*
 * The PDA's home page: a header and a column of buttons that open the inventory, combat deck,
 * journal contents and diary pages on the owning Pda, plus a button for the PDA help dialog.
 */
using UnityEngine;

public class PdaHomePageSizedFContainer : SizedFContainer
{
	public const float ROW_HEIGHT = 62.0f;
	public const float BUTTON_WIDTH = 280.0f;
	public const float BUTTON_HEIGHT = 52.0f;
	
	// The owning device, used by the buttons to switch pages
	protected Pda _parent;
	
	protected FSprite headerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	
	protected Button inventoryButton;
	protected Button combatCardDeckButton;
	protected Button journalButton;
	protected Button diaryButton;
	protected Button helpButton;
	
	// Constructor takes the sized container's parent PDA so that it can call methods on the PDA, such as ShowPage
	public PdaHomePageSizedFContainer(Pda parent)
	{
		_parent = parent;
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
		
		// Create title label
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Home");
		titleLabel.anchorX = 0.0f;
		titleLabel.anchorY = 0.0f;
		titleLabel.x = -70.0f;
		titleLabel.y = 182.0f;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		// Create title icon sprite and add it
		titleIconSprite = new FSprite("pda_home_icon");
		titleIconSprite.x = -90.0f;
		titleIconSprite.y = 200.0f;
		titleIconSprite.scale = 30.0f / titleIconSprite.element.sourceSize.y;
		AddChild(titleIconSprite);
		
		// One row per section, top to bottom, with help last
		float currentY = 125.0f;
		
		inventoryButton = CreateRowButton("pda_inventory_icon", "Inventory", currentY);
		inventoryButton.SignalRelease += HandleInventoryButtonSignalRelease;
		currentY -= ROW_HEIGHT;
		
		combatCardDeckButton = CreateRowButton("pda_combat_cards_icon", "Combat Deck", currentY);
		combatCardDeckButton.SignalRelease += HandleCombatCardDeckButtonSignalRelease;
		currentY -= ROW_HEIGHT;
		
		journalButton = CreateRowButton("pda_journal_icon", "Journal", currentY);
		journalButton.SignalRelease += HandleJournalButtonSignalRelease;
		currentY -= ROW_HEIGHT;
		
		diaryButton = CreateRowButton("pda_diary_icon", "Diary", currentY);
		diaryButton.SignalRelease += HandleDiaryButtonSignalRelease;
		currentY -= ROW_HEIGHT;
		
		helpButton = CreateRowButton("pda_help_icon", "Help", currentY);
		helpButton.SignalRelease += HandleHelpButtonSignalRelease;
	}
	
	/// <summary>
	/// A button background sized to BUTTON_WIDTH by BUTTON_HEIGHT whatever its source size, with an
	/// icon on its left and a label over it. The label and icon take no touches, so a tap on them
	/// reaches the button beneath.
	/// </summary>
	protected Button CreateRowButton(string iconElementName, string text, float y)
	{
		Button button = new ChangeColorButton(UIConstants.PDA_STYLE.buttonBackgroundElementName, UIConstants.PDA_STYLE.backgroundColor, UIConstants.PDA_STYLE.backgroundPressedColor);
		button.x = 0.0f;
		button.y = y;
		button.scaleX = BUTTON_WIDTH / button.backgroundSprite.element.sourceSize.x;
		button.scaleY = BUTTON_HEIGHT / button.backgroundSprite.element.sourceSize.y;
		AddChild(button);
		
		FSprite iconSprite = new FSprite(iconElementName);
		iconSprite.x = -110.0f;
		iconSprite.y = y;
		iconSprite.scale = 30.0f / iconSprite.element.sourceSize.y;
		AddChild(iconSprite);
		
		FLabel label = new FLabel(UIConstants.PDA_STYLE.fontNameBold, text);
		label.anchorX = 0.0f;
		label.x = -80.0f;
		label.y = y;
		label.color = UIConstants.PDA_STYLE.textColor;
		label.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
		AddChild(label);
		
		return button;
	}
	
	/// <summary>
	/// A tap during a page slide is ignored, so a second slide never starts before the first ends.
	/// </summary>
	protected void ShowPage(PdaPageId pageId)
	{
		if (!_parent.IsTweeningPage())
		{
			_parent.ShowPage(pageId);
		}
	}
	
	protected void HandleInventoryButtonSignalRelease(Button button)
	{
		ShowPage(PdaPageId.INVENTORY);
	}
	
	protected void HandleCombatCardDeckButtonSignalRelease(Button button)
	{
		ShowPage(PdaPageId.COMBAT_CARD_DECK);
	}
	
	protected void HandleJournalButtonSignalRelease(Button button)
	{
		ShowPage(PdaPageId.JOURNAL_CONTENTS);
	}
	
	protected void HandleDiaryButtonSignalRelease(Button button)
	{
		ShowPage(PdaPageId.DIARY);
	}
	
	protected void HandleHelpButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.PDA_HELP);
	}
}

/*
 * The PDA's inventory page: the items the bookmark holds, ITEMS_PER_PAGE at a time with arrows to
 * page through them. Each row shows the item's icon, name, description and, for stackable items,
 * its count. A consumable has a Use button that applies its body and mind effects (clamped to
 * 0..max) and removes one of it; the Pda's bars pick the change up on their next poll. An item
 * with an info text has an Info button that shows that text in place of the list until the back
 * button is pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PdaInventoryPageSizedFContainer : SizedFContainer
{
	public const int ITEMS_PER_PAGE = 3;
	public const float ROW_HEIGHT = 110.0f;
	
	// The owning device, used by the back button to return to HOME
	protected Pda _parent;
	protected EighthContinentBookmark _bookmark;
	
	// The index of the list page being shown
	protected int _listPageIndex;
	
	// The item each Use and Info button on the shown list page stands for
	protected Dictionary<Button, InventoryItem> _buttonItemDictionary;
	
	protected FSprite headerSprite;
	protected FSprite footerSprite;
	protected FSprite titleIconSprite;
	protected FLabel titleLabel;
	
	protected Button backButton;
	
	// Holds the rows and paging controls of the shown list page; rebuilt by ShowListPage
	protected FContainer itemsContainer;
	
	// Shows an item's info text; on the page only while the text is shown
	protected PdaSinglePageBrowser infoBrowser;
	protected bool isInfoShown;
	
	// Constructor takes the sized container's parent PDA so that it can call methods on the PDA, such as ShowPage
	public PdaInventoryPageSizedFContainer(Pda parent, EighthContinentBookmark bookmark)
	{
		_parent = parent;
		_bookmark = bookmark;
		_buttonItemDictionary = new Dictionary<Button, InventoryItem>();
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
		titleLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "Inventory");
		titleLabel.anchorX = 0.0f;
		titleLabel.anchorY = 0.0f;
		titleLabel.x = -70.0f;
		titleLabel.y = 182.0f;
		titleLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 1.3f;
		AddChild(titleLabel);
		
		// Create title icon sprite and add it
		titleIconSprite = new FSprite("pda_inventory_icon");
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
		
		itemsContainer = new FContainer();
		AddChild(itemsContainer);
		
		infoBrowser = new PdaSinglePageBrowser(UIConstants.PDA_STYLE);
		infoBrowser.y = -20.0f;
		infoBrowser.SetSize(320.0f, 340.0f, 0.025f, 0.025f, 0.025f, 0.1f);
		
		ShowListPage();
	}
	
	/// <summary>
	/// Rebuilds the rows of the current list page from the inventory's slots, in their order, and
	/// the arrows and page label when the items need more than one list page.
	/// </summary>
	protected void ShowListPage()
	{
		itemsContainer.RemoveAllChildren();
		_buttonItemDictionary.Clear();
		
		List<InventorySlot> slotList = _bookmark.GetInventory().GetSlotList();
		// Stay on the last list page that still has items, for example after using up the only
		// item on the last page
		_listPageIndex = Math.Min(_listPageIndex, Math.Max(0, (slotList.Count - 1) / ITEMS_PER_PAGE));
		
		if (slotList.Count == 0)
		{
			FLabel emptyLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "No items");
			emptyLabel.color = UIConstants.PDA_STYLE.textDisabledColor;
			emptyLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
			emptyLabel.y = 100.0f;
			itemsContainer.AddChild(emptyLabel);
			return;
		}
		
		float rowY = 170.0f - ROW_HEIGHT * 0.5f;
		
		for (int i = _listPageIndex * ITEMS_PER_PAGE; i < slotList.Count && i < (_listPageIndex + 1) * ITEMS_PER_PAGE; i++)
		{
			InventoryItem item = slotList[i].item;
			
			FSprite iconSprite = new FSprite(item.iconReference);
			// The smaller ratio fits the icon inside a 30 by 30 box without distorting it
			iconSprite.scale = Mathf.Min(30.0f / iconSprite.element.sourceSize.x, 30.0f / iconSprite.element.sourceSize.y);
			iconSprite.x = -135.0f;
			iconSprite.y = rowY + 25.0f;
			itemsContainer.AddChild(iconSprite);
			
			FLabel nameLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, item.name);
			nameLabel.anchorX = 0.0f;
			nameLabel.x = -110.0f;
			nameLabel.y = rowY + 25.0f;
			nameLabel.color = UIConstants.PDA_STYLE.textColor;
			nameLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.9f;
			itemsContainer.AddChild(nameLabel);
			
			if (item.isStackable)
			{
				FLabel countLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, "x" + slotList[i].itemCount);
				countLabel.anchorX = 1.0f;
				countLabel.x = 155.0f;
				countLabel.y = rowY + 25.0f;
				countLabel.color = UIConstants.PDA_STYLE.textColor;
				countLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.8f;
				itemsContainer.AddChild(countLabel);
			}
			
			// The description's top edge is pinned below the name, so extra lines grow downward
			FLabel descriptionLabel = new FLabel(UIConstants.PDA_STYLE.fontNameNormal, item.description);
			descriptionLabel.anchorX = 0.0f;
			descriptionLabel.anchorY = 1.0f;
			descriptionLabel.x = -110.0f;
			descriptionLabel.y = rowY + 8.0f;
			descriptionLabel.color = UIConstants.PDA_STYLE.textColor;
			descriptionLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
			itemsContainer.AddChild(descriptionLabel);
			
			if (item.isConsumable)
			{
				Button useButton = CreateLabelledButton("Use", -70.0f, rowY - 38.0f);
				useButton.SignalRelease += HandleUseButtonSignalRelease;
				_buttonItemDictionary.Add(useButton, item);
			}
			
			if (item.infoContentReference != null)
			{
				Button infoButton = CreateLabelledButton("Info", 20.0f, rowY - 38.0f);
				infoButton.SignalRelease += HandleInfoButtonSignalRelease;
				_buttonItemDictionary.Add(infoButton, item);
			}
			
			rowY -= ROW_HEIGHT;
		}
		
		int listPageCount = (slotList.Count + ITEMS_PER_PAGE - 1) / ITEMS_PER_PAGE;
		if (listPageCount > 1)
		{
			FLabel listPageLabel = new FLabel(UIConstants.PDA_STYLE.fontNameBold, (_listPageIndex + 1) + "/" + listPageCount);
			listPageLabel.y = -195.0f;
			listPageLabel.color = UIConstants.PDA_STYLE.textColor;
			listPageLabel.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.8f;
			itemsContainer.AddChild(listPageLabel);
			
			if (_listPageIndex > 0)
			{
				Button previousButton = new ChangeColorButton("arrow_left", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
				previousButton.x = -130.0f;
				previousButton.y = -195.0f;
				previousButton.scale = 40.0f / previousButton.backgroundSprite.element.sourceSize.y;
				previousButton.SignalRelease += HandlePreviousButtonSignalRelease;
				itemsContainer.AddChild(previousButton);
			}
			
			if (_listPageIndex < listPageCount - 1)
			{
				Button nextButton = new ChangeColorButton("arrow_right", UIConstants.PDA_STYLE.color, UIConstants.PDA_STYLE.pressedColor);
				nextButton.x = 130.0f;
				nextButton.y = -195.0f;
				nextButton.scale = 40.0f / nextButton.backgroundSprite.element.sourceSize.y;
				nextButton.SignalRelease += HandleNextButtonSignalRelease;
				itemsContainer.AddChild(nextButton);
			}
		}
	}
	
	/// <summary>
	/// A button background 80 by 26 whatever its source size, with a label over it that takes no
	/// touches, so a tap on the label reaches the button.
	/// </summary>
	protected Button CreateLabelledButton(string text, float x, float y)
	{
		Button button = new ChangeColorButton(UIConstants.PDA_STYLE.buttonBackgroundElementName, UIConstants.PDA_STYLE.backgroundColor, UIConstants.PDA_STYLE.backgroundPressedColor);
		button.x = x;
		button.y = y;
		button.scaleX = 80.0f / button.backgroundSprite.element.sourceSize.x;
		button.scaleY = 26.0f / button.backgroundSprite.element.sourceSize.y;
		itemsContainer.AddChild(button);
		
		FLabel label = new FLabel(UIConstants.PDA_STYLE.fontNameBold, text);
		label.x = x;
		label.y = y;
		label.color = UIConstants.PDA_STYLE.textColor;
		label.scale = UIConstants.PDA_STYLE.defaultLabelScale * 0.7f;
		itemsContainer.AddChild(label);
		
		return button;
	}
	
	/// <summary>
	/// Applies the item's effects to the bookmark, each kept within 0 and its maximum, then removes
	/// one of the item and rebuilds the list.
	/// </summary>
	protected void HandleUseButtonSignalRelease(Button button)
	{
		InventoryItem item = _buttonItemDictionary[button];
		
		new AlterBodyPageVisitAction(item.bodyPointEffect).Apply(_bookmark);
		new AlterMindPageVisitAction(item.mindPointEffect).Apply(_bookmark);
		_bookmark.GetInventory().RemoveItem(item.id);
		
		ShowListPage();
	}
	
	/// <summary>
	/// infoContentReference is the full resource path of the text, for example "item_info/bible".
	/// The list is hidden, so its buttons take no touches while the text is shown.
	/// </summary>
	protected void HandleInfoButtonSignalRelease(Button button)
	{
		InventoryItem item = _buttonItemDictionary[button];
		
		itemsContainer.isVisible = false;
		AddChild(infoBrowser);
		isInfoShown = true;
		infoBrowser.SetContent(((TextAsset)Resources.Load(item.infoContentReference)).text, true);
	}
	
	protected void HandlePreviousButtonSignalRelease(Button button)
	{
		_listPageIndex--;
		ShowListPage();
	}
	
	protected void HandleNextButtonSignalRelease(Button button)
	{
		_listPageIndex++;
		ShowListPage();
	}
	
	/// <summary>
	/// Closes an open info text and returns to the list; otherwise returns to HOME with a slide.
	/// </summary>
	protected void HandleBackButtonSignalRelease(Button button)
	{
		if (isInfoShown)
		{
			infoBrowser.RemoveFromContainer();
			itemsContainer.isVisible = true;
			isInfoShown = false;
		}
		else if (!_parent.IsTweeningPage())
		{
			_parent.ShowPage(PdaPageId.HOME);
		}
	}
}

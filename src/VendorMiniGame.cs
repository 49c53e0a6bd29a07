/*
 * Builds a two-page shop panel whose rows let the player trade goods and cards for cash. Config
 * strings fill parallel per-row lists of ids, item objects, prices and stock counts. Start then
 * turns those lists into rows of buttons and labels. A buy or sell tap changes the current
 * bookmark's inventory, deck and cash. SetConfigParameter must run before Start, because the row
 * count and the panel height are fixed when the children are created. After every trade both pages
 * are refreshed, since cash and ownership decide which rows are enabled on either page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VendorMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface
{
	public VendorMiniGame() : base()
	{
		// The panel starts as tall as the header alone and only grows as config rows are added.
		_height = HEADER_HEIGHT;
		
		_buyItemIdList = new List<string>();
		_buyItemList = new List<object>();
		_buyItemCostList = new List<int>();
		_buyItemStockCountList = new List<int>();
		_buyButtonList = new List<Button>();
		_buyButtonNameLabelList = new List<FLabel>();
		_buyButtonPriceLabelList = new List<FLabel>();
		_buyButtonStockLabelList = new List<FLabel>();
		_buyInfoButtonList = new List<Button>();
		
		_sellItemIdList = new List<string>();
		_sellItemList = new List<object>();
		_sellItemCostList = new List<int>();
		_sellItemStockCountList = new List<int>();
		_sellButtonList = new List<Button>();
		_sellButtonNameLabelList = new List<FLabel>();
		_sellButtonPriceLabelList = new List<FLabel>();
		_sellButtonStockLabelList = new List<FLabel>();
		_sellInfoButtonList = new List<Button>();
		
		// The buy page is the one added to the stage first, in CreateAndAddChildren.
		_isShowingBuyPage = true;
	}
	
	/// <summary>
	/// Config text is split on ';' into entries, and each entry is split on ',' into id, price and
	/// an optional stock field.
	/// </summary>
	protected static char[] ITEM_SEPARATORS = new char[] {';'};
	protected static char[] ITEM_ELEMENTS_SEPARATORS = new char[] {','};
	protected static float HEADER_HEIGHT = 40.0f;
	protected static float ROW_HEIGHT = 40.0f;
	
	protected Rect _touchRect;
	protected float _height;
	/// <summary>
	/// A stock value of -1 means unlimited: it is never decremented, its label keeps "*", and the
	/// != 0 availability checks treat it as in stock.
	/// </summary>
	protected const int INFINITE = -1;
	
	/// <summary>
	/// All lists of one page are parallel and share an index, so row i's id, item, price, stock,
	/// buttons and labels all sit at position i and must be added together.
	/// </summary>
	protected List<string> _buyItemIdList;
	protected List<object> _buyItemList;
	protected List<int> _buyItemCostList;
	protected List<int> _buyItemStockCountList;
	protected List<Button> _buyButtonList;	
	protected List<FLabel> _buyButtonNameLabelList;
	protected List<FLabel> _buyButtonPriceLabelList;
	protected List<FLabel> _buyButtonStockLabelList;
	protected List<Button> _buyInfoButtonList;
	
	protected List<string> _sellItemIdList;
	protected List<object> _sellItemList;
	protected List<int> _sellItemCostList;
	protected List<int> _sellItemStockCountList;
	protected List<Button> _sellButtonList;
	protected List<FLabel> _sellButtonNameLabelList;
	protected List<FLabel> _sellButtonPriceLabelList;
	protected List<FLabel> _sellButtonStockLabelList;
	protected List<Button> _sellInfoButtonList;
	
	/// <summary>
	/// Decides which header tap swaps containers; only one page's container is on the stage at a
	/// time.
	/// </summary>
	protected bool _isShowingBuyPage;
	protected FSprite _headerSprite;
	protected FLabel _cashLabel;
	protected FContainer _buyButtonContainer;
	protected FContainer _sellButtonContainer;
	
	/// <summary>
	/// Reused for both pages' info buttons; its text is replaced before each showing.
	/// </summary>
	protected FContainer _infoDialog;
	protected SinglePageBrowser _infoDialogBrowser;

	public override void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		// Registering on add and unregistering on removal keeps touch callbacks limited to the
		// time the panel is on stage.
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	public override float GetWidth()
	{
		return 320;
	}
	
	public override float GetHeight()
	{
		return _height;
	}

	public override void SetConfigParameter (string configName, string configValue)
	{
		// Example: "id1,10,u;id2,5" adds id1 at price 10 with a stock of 1 or 0 depending on
		// ownership, and id2 at price 5 with unlimited stock.
		if ("buyItems".Equals(configName))
		{
			string[] buyItems = configValue.Split(ITEM_SEPARATORS);
			for(int i=0; i < buyItems.Length; i++)
			{
				string[] itemData = buyItems[i].Split(ITEM_ELEMENTS_SEPARATORS);
				// Entries with fewer than two fields, such as the empty string after a trailing
				// ';', are skipped.
				if(itemData.Length > 1)
				{
					string itemId = itemData[0];
					object buyItem = null;
					// The inventory factory is tried first and the card factory second; an id
					// found by neither adds no row.
					InventoryItem invItem = EighthContinentInventoryItemFactory.GetInstance(itemId);
					if(invItem != null)
					{
						buyItem = invItem;
					}
					else
					{
						EighthContinentCard card = EighthContinentCardFactory.GetInstance(itemId);
						if(card != null)
						{
							buyItem = card;
						}
					}
					
					if(buyItem != null)
					{
						_buyItemList.Add(buyItem);
						_buyItemIdList.Add(itemData[0]);
						// The price must parse as an integer; int.Parse throws otherwise.
						_buyItemCostList.Add(int.Parse(itemData[1]));
						
						if(itemData.Length > 2)
						{
							// With the "u" or "U" flag the stock is 1 only while the player does
							// not already own the item (inventory) or card (deck), else 0.
							if("u".Equals(itemData[2]) || "U".Equals(itemData[2]))
							{
								int buyItemStockCount = 0;
								if(buyItem is InventoryItem)
								{
									if(!EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().Contains(itemId))
									{
										buyItemStockCount = 1;
									}
								}
								else if(buyItem is EighthContinentCard)
								{
									if(!EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Contains(itemId))
									{
										buyItemStockCount = 1;
									}
								}
								
								_buyItemStockCountList.Add(buyItemStockCount);
							}
							else
							{
								// Any other third field must be an integer stock count.
								_buyItemStockCountList.Add(int.Parse(itemData[2]));
							}
						}
						else
						{
							// With no third field, buying is unlimited.
							_buyItemStockCountList.Add(INFINITE);
						}
					}
				}
			}
			
			// Example: 3 rows give 40 * 3 + 40 = 160. Height only ever grows, so the panel fits
			// whichever page has more rows.
			float height = ROW_HEIGHT * _buyItemIdList.Count + HEADER_HEIGHT;
			if(height > _height)
			{
				_height = height;
			}
		}
		else if ("sellItems".Equals(configName))
		{
			string[] sellItems = configValue.Split(ITEM_SEPARATORS);
			for(int i=0; i < sellItems.Length; i++)
			{
				string[] itemData = sellItems[i].Split(ITEM_ELEMENTS_SEPARATORS);
				if(itemData.Length > 1)
				{
					string itemId = itemData[0];
					object sellItem = null;
					InventoryItem invItem = EighthContinentInventoryItemFactory.GetInstance(itemId);
					if(invItem != null)
					{
						sellItem = invItem;
					}
					else
					{
						EighthContinentCard card = EighthContinentCardFactory.GetInstance(itemId);
						if(card != null)
						{
							sellItem = card;
						}
					}
					
					if(sellItem != null)
					{
						_sellItemList.Add(sellItem);
						_sellItemIdList.Add(itemData[0]);
						_sellItemCostList.Add(int.Parse(itemData[1]));
						
						// An explicit third field sets a fixed sell count; otherwise the count
						// comes from what the player owns.
						if(itemData.Length > 2)
						{
							_sellItemStockCountList.Add(int.Parse(itemData[2]));
						}
						else
						{
							// A card counts as 1 if it is in the deck and 0 if not; an inventory
							// item uses its held count.
							int count = -1;
							if(sellItem is EighthContinentCard)
							{
								if(EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Contains(itemId))
								{
									count = 1;
								}
								else
								{
									count = 0;
								}
							}
							else if(sellItem is InventoryItem)
							{
								count = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetItemCount(itemId);
							}
							
							_sellItemStockCountList.Add(count);
						}
					}
				}
			}
			
			float height = ROW_HEIGHT * _sellItemIdList.Count + HEADER_HEIGHT;
			if(height > _height)
			{
				_height = height;
			}
		}
		else
		{
			// Unrecognised config names are left to the base pagelet.
			base.SetConfigParameter (configName, configValue);
		}
	}
	
	public override void Start ()
	{
		// Child creation waits until Start so that every config parameter has already set the
		// lists and _height.
		_touchRect = new Rect(-160, -_height * 0.5f, 320, _height);
		CreateAndAddChildren();
	}
	
	protected void CreateAndAddChildren()
	{
		// Puts the header row at the top of a panel centered on y = 0. Example: _height 160 gives
		// a header at 60 and rows at 20, -20 and -60.
		float currentY = (_height - ROW_HEIGHT) * 0.5f;
		
		// Header
		_headerSprite = new FSprite("vendor_buy_header");
		_headerSprite.y = currentY;
		AddChild(_headerSprite);
		
		_maximizeButton = new ChangeColorToggleButton("maximize", "minimize", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
		_maximizeButton.x = 138;
		_maximizeButton.y = currentY;
		// Scaling by 40 over the source width makes the button 40 units wide whatever the size of
		// its artwork.
		_maximizeButton.scale = 40 / _maximizeButton.backgroundSprite.element.sourceSize.x;
		_maximizeButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild(_maximizeButton);
		
		FSprite goldSprite = new FSprite("hack_metal");
		goldSprite.x = -138;
		goldSprite.y = currentY;
		goldSprite.scale = 40 / goldSprite.element.sourceSize.x;
		AddChild(goldSprite);
		
		// Shows the cash held when the panel is built; trade handlers refresh it afterwards.
		_cashLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash().ToString());
		_cashLabel.anchorX = 1.0f;
		_cashLabel.anchorY = 0.0f;
		_cashLabel.x = -118;
		_cashLabel.y = currentY - 22;
		_cashLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
		_cashLabel.color = Color.white;	
		AddChild(_cashLabel);
		
		FLabel buyLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Buy");
		buyLabel.x = -58;
		buyLabel.y = currentY;
		buyLabel.color = UIConstants.STYLE.textColor;
		buyLabel.scale = 0.5f;
		AddChild(buyLabel);
		
		FLabel sellLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Sell");
		sellLabel.x = 58;
		sellLabel.y = currentY;
		sellLabel.color = UIConstants.STYLE.textColor;
		sellLabel.scale = 0.5f;
		AddChild(sellLabel);
		
		Button buyHeaderButton = new ChangeColorButton("vendor_header_button", new Color(1, 1, 1, 0), new Color(1, 1, 1, 0.3f));
		buyHeaderButton.x = -58;
		buyHeaderButton.y = currentY;
		buyHeaderButton.SignalRelease += HandleBuyHeaderButtonSignalRelease;
		AddChild(buyHeaderButton);
		
		Button sellHeaderButton = new ChangeColorButton("vendor_header_button", new Color(1, 1, 1, 0), new Color(1, 1, 1, 0.3f));
		sellHeaderButton.x = 58;
		sellHeaderButton.y = currentY;
		sellHeaderButton.SignalRelease += HandleSellHeaderButtonSignalRelease;
		AddChild(sellHeaderButton);
		
		// Rows
		int numRows = _buyItemIdList.Count;
		if(_sellItemIdList.Count > numRows)
		{
			numRows = _sellItemIdList.Count;
		}
		for(int i=0; i < numRows; i++)
		{
			currentY -= ROW_HEIGHT;
			
			FSprite buyRow = new FSprite("vendor_row");
			buyRow.y = currentY;
			AddChild(buyRow);
		}
		
		_buyButtonContainer = new FContainer();
		// Resets y so each page's rows line up with the shared row backgrounds.
		currentY = (_height - ROW_HEIGHT) * 0.5f;
		for(int i=0; i < _buyItemIdList.Count; i++)
		{
			currentY -= ROW_HEIGHT;			
			
			string itemName = null;
			FContainer iconContainer = new FContainer();
			if(_buyItemList[i] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_buyItemList[i];
				itemName = item.name;
				FSprite itemSprite = new FSprite(item.iconReference);
				float scaleX = 24 / itemSprite.element.sourceSize.x;
				float scaleY = 24 / itemSprite.element.sourceSize.y;
				// Taking the smaller ratio fits the icon inside a 24 by 24 box without distorting
				// it.
				itemSprite.scale = Mathf.Min(scaleX, scaleY);
				iconContainer.AddChild(itemSprite);
			}
			else if(_buyItemList[i] is EighthContinentCard)
			{
				EighthContinentCard card = (EighthContinentCard)_buyItemList[i];
				itemName = card.name;
				EighthContinentCardSizedFContainer cardContainer = new EighthContinentCardSizedFContainer(card);
				// Cards are scaled by height so that they are 24 units tall.
				cardContainer.scale = 24 / cardContainer.GetHeight();
				iconContainer.AddChild(cardContainer);
			}

			Button buyButton = new ChangeColorButton("option_button", UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
			buyButton.x = -20;
			buyButton.y = currentY;
			buyButton.scaleX = 0.42f;
			buyButton.scaleY = 0.32f;
			buyButton.SignalRelease += HandleBuyButtonSignalRelease;
			_buyButtonList.Add(buyButton);
			_buyButtonContainer.AddChild(buyButton);
			
			iconContainer.x = -125;
			iconContainer.y = currentY;
			_buyButtonContainer.AddChild(iconContainer);
			
			FLabel nameLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, itemName);
			nameLabel.anchorX = 0.0f;
			nameLabel.x = -95;
			nameLabel.y = currentY;
			nameLabel.color = UIConstants.STYLE.textColor;
			nameLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_buyButtonNameLabelList.Add(nameLabel);
			_buyButtonContainer.AddChild(nameLabel);
			
			FLabel priceLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, _buyItemCostList[i].ToString());
			priceLabel.anchorX = 1.0f;
			priceLabel.x = 90;
			priceLabel.y = currentY;
			priceLabel.color = UIConstants.STYLE.textColor;
			priceLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_buyButtonPriceLabelList.Add(priceLabel);
			_buyButtonContainer.AddChild(priceLabel);
			
			float shiftYupBy = 0;
			// The "*" label for unlimited stock is placed 5 units lower than a numeric count
			// label.
			if(_buyItemStockCountList[i] == INFINITE)
			{
				shiftYupBy = -5;
			}
			FLabel stockLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "*");
			stockLabel.anchorX = 1.0f;
			stockLabel.anchorY = 0.0f;
			stockLabel.x = -108;
			stockLabel.y = currentY - 18 + shiftYupBy;
			stockLabel.color = UIConstants.STYLE.textColor;
			stockLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_buyButtonStockLabelList.Add(stockLabel);
			_buyButtonContainer.AddChild(stockLabel);
			
			ChangeColorButton buyInfoButton = new ChangeColorButton("info", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
			buyInfoButton.anchorX = 1.0f;
			buyInfoButton.x = 155;
			buyInfoButton.y = currentY;
			buyInfoButton.scale = 40 / buyInfoButton.backgroundSprite.element.sourceSize.x;
			buyInfoButton.SignalRelease += HandleBuyInfoButtonSignalRelease;
			_buyInfoButtonList.Add(buyInfoButton);
			_buyButtonContainer.AddChild(buyInfoButton);
		}
		
		_sellButtonContainer = new FContainer();
		currentY = (_height - ROW_HEIGHT) * 0.5f;
		// Sell rows are built the same way as buy rows but go into their own container and use the
		// sell handlers.
		for(int i=0; i < _sellItemIdList.Count; i++)
		{
			currentY -= ROW_HEIGHT;			
			
			string itemName = null;
			FContainer iconContainer = new FContainer();
			if(_sellItemList[i] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_sellItemList[i];
				itemName = item.name;
				FSprite itemSprite = new FSprite(item.iconReference);
				float scaleX = 24 / itemSprite.element.sourceSize.x;
				float scaleY = 24 / itemSprite.element.sourceSize.y;
				itemSprite.scale = Mathf.Min(scaleX, scaleY);
				iconContainer.AddChild(itemSprite);
			}
			else if(_sellItemList[i] is EighthContinentCard)
			{
				EighthContinentCard card = (EighthContinentCard)_sellItemList[i];
				itemName = card.name;
				EighthContinentCardSizedFContainer cardContainer = new EighthContinentCardSizedFContainer(card);
				cardContainer.scale = 24 / cardContainer.GetHeight();
				iconContainer.AddChild(cardContainer);
			}
			
			Button buyButton = new ChangeColorButton("option_button", UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
			buyButton.x = -20;
			buyButton.y = currentY;
			buyButton.scaleX = 0.42f;
			buyButton.scaleY = 0.32f;
			buyButton.SignalRelease += HandleSellButtonSignalRelease;
			_sellButtonList.Add(buyButton);
			_sellButtonContainer.AddChild(buyButton);
			
			iconContainer.x = -125;
			iconContainer.y = currentY;
			_sellButtonContainer.AddChild(iconContainer);
			
			FLabel nameLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, itemName);
			nameLabel.anchorX = 0.0f;
			nameLabel.x = -95;
			nameLabel.y = currentY;
			nameLabel.color = UIConstants.STYLE.textColor;
			nameLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_sellButtonNameLabelList.Add(nameLabel);
			_sellButtonContainer.AddChild(nameLabel);
			
			FLabel priceLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, _sellItemCostList[i].ToString());
			priceLabel.anchorX = 1.0f;
			priceLabel.x = 90;
			priceLabel.y = currentY;
			priceLabel.color = UIConstants.STYLE.textColor;
			priceLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_sellButtonPriceLabelList.Add(priceLabel);
			_sellButtonContainer.AddChild(priceLabel);
			
			float shiftYupBy = 0;
			if(_sellItemStockCountList[i] == INFINITE)
			{
				shiftYupBy = -5;
			}
			FLabel stockLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "*");
			stockLabel.anchorX = 1.0f;
			stockLabel.anchorY = 0.0f;
			stockLabel.x = -108;
			stockLabel.y = currentY - 18 + shiftYupBy;
			stockLabel.color = UIConstants.STYLE.textColor;
			stockLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.4f;
			_sellButtonStockLabelList.Add(stockLabel);
			_sellButtonContainer.AddChild(stockLabel);
			
			ChangeColorButton sellInfoButton = new ChangeColorButton("info", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
			sellInfoButton.anchorX = 1.0f;
			sellInfoButton.x = 155;
			sellInfoButton.y = currentY;
			sellInfoButton.scale = 40 / sellInfoButton.backgroundSprite.element.sourceSize.x;
			sellInfoButton.SignalRelease += HandleSellInfoButtonSignalRelease;
			_sellInfoButtonList.Add(sellInfoButton);
			_sellButtonContainer.AddChild(sellInfoButton);
		}
		
		// Both pages are colored and given count labels before either is shown, but only the buy
		// container is added here.
		UpdateBuyButtons();
		UpdateSellButtons();
		AddChild(_buyButtonContainer);
		
		// Info Dialog
		_infoDialog = new FContainer();
		
		FSprite dialogSprite = new FSprite("notepaper");
		dialogSprite.scale = 0.5f;
		_infoDialog.AddChild(dialogSprite);
		
		_infoDialogBrowser = new VendorSinglePageBrowser();
		_infoDialogBrowser.y = -20;
		_infoDialogBrowser.SetSize(240, 320, 0.05f, 0, 0.05f, 0.1f);
		_infoDialogBrowser.SetStyle(UIConstants.STYLE);
		_infoDialog.AddChild(_infoDialogBrowser);
		
		Button closeDialogButton = new ChangeColorButton("cross", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
		closeDialogButton.x = 100;
		closeDialogButton.y = 160;
		closeDialogButton.scale = 40 / closeDialogButton.backgroundSprite.element.sourceSize.x;
		closeDialogButton.SignalRelease += HandleCloseDialogButtonSignalRelease;
		_infoDialog.AddChild(closeDialogButton);
	
		// Scales the dialog so the notepaper is 95% of the panel's height.
		_infoDialog.scale = (_height * 0.95f) / (dialogSprite.element.sourceSize.y * dialogSprite.scale);
	}
	
	protected void HandleCloseDialogButtonSignalRelease (Button button)
	{
		// Closing only detaches the dialog, so it can be added again for the next info tap.
		_infoDialog.RemoveFromContainer();
	}
	
	protected void HandleSellInfoButtonSignalRelease (Button button)
	{
		// Finds which row was tapped by matching the button in the parallel list; -1 means it is
		// not one of this page's buttons.
		int buttonIndex = -1;
		for(int i=0; i < _sellInfoButtonList.Count; i++)
		{
			if(_sellInfoButtonList[i] == button)
			{
				buttonIndex = i;
				break;
			}
		}
		
		if(buttonIndex != -1)
		{
			// A TextAsset must exist under Resources at item_info/<id>, and its text fills the
			// dialog.
			string textResource = "item_info/" + _sellItemIdList[buttonIndex];
			_infoDialogBrowser.SetContent(((TextAsset)Resources.Load(textResource)).text, true);
			AddChild(_infoDialog);
		}
	}
	
	protected void HandleSellButtonSignalRelease (Button button)
	{
		int buttonIndex = -1;
		for(int i=0; i < _sellButtonList.Count; i++)
		{
			if(_sellButtonList[i] == button)
			{
				buttonIndex = i;
				break;
			}
		}
		
		// Disabled rows still receive taps, so the enabled check here is what actually blocks an
		// invalid sale.
		if(buttonIndex != -1 && IsSellButtonEnabled(buttonIndex))
		{
			if(_sellItemList[buttonIndex] is InventoryItem)
			{
				InventoryItem item = (InventoryItem)_sellItemList[buttonIndex];
				EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem(item);
			}
			else if(_sellItemList[buttonIndex] is EighthContinentCard)
			{
				// Cards are removed by id, while inventory items are removed by object.
				EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Remove(_sellItemIdList[buttonIndex]);
			}
			
			_soundPlayer.Play("sounds/coins", 1.0f);
			EighthContinentBehaviour.INSTANCE.currentBookmark.AlterCash(_sellItemCostList[buttonIndex]);
			
			// Update item count
			if(_sellItemStockCountList[buttonIndex] != INFINITE)
			{
				_sellItemStockCountList[buttonIndex] = _sellItemStockCountList[buttonIndex] - 1;
			}
			
			// Both pages are refreshed because the added cash can enable buy rows that were not
			// affordable before.
			UpdateSellButtons();
			UpdateBuyButtons();
			_cashLabel.UpdateText(EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash().ToString());
		}
	}
	
	protected void HandleBuyInfoButtonSignalRelease (Button button)
	{
		int buttonIndex = -1;
		for(int i=0; i < _buyInfoButtonList.Count; i++)
		{
			if(_buyInfoButtonList[i] == button)
			{
				buttonIndex = i;
				break;
			}
		}
		
		if(buttonIndex != -1)
		{
			// Buy rows read their info text from the same resource folder as sell rows, keyed by
			// the buy row's id.
			string textResource = "item_info/" + _buyItemIdList[buttonIndex];
			_infoDialogBrowser.SetContent(((TextAsset)Resources.Load(textResource)).text, true);
			AddChild(_infoDialog);
		}		
	}
	
	protected void HandleBuyButtonSignalRelease (Button button)
	{
		int buttonIndex = -1;
		for(int i=0; i < _buyButtonList.Count; i++)
		{
			if(_buyButtonList[i] == button)
			{
				buttonIndex = i;
				break;
			}
		}
		
		// The enabled check re-validates cash and stock, so a tap on a greyed-out row does
		// nothing.
		if(buttonIndex != -1 && IsBuyButtonEnabled(buttonIndex))
		{
			if(_buyItemList[buttonIndex] is InventoryItem)
			{
				InventoryItem inventoryItem = (InventoryItem)_buyItemList[buttonIndex];
				EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().AddItem(inventoryItem);
			}
			else if(_buyItemList[buttonIndex] is EighthContinentCard)
			{
				EighthContinentCard card = (EighthContinentCard)_buyItemList[buttonIndex];
				EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Add(card);
			}

			_soundPlayer.Play("sounds/coins", 1.0f);
			// The price is subtracted only after the item is added; IsBuyButtonEnabled guaranteed
			// earlier that cash covers it.
			EighthContinentBehaviour.INSTANCE.currentBookmark.AlterCash(-1 * _buyItemCostList[buttonIndex]);
			
			// Update item count
			if(_buyItemStockCountList[buttonIndex] != INFINITE)
			{
				_buyItemStockCountList[buttonIndex] = _buyItemStockCountList[buttonIndex] - 1;
			}
			
			// The sell page is refreshed as well, because the new item or card can enable a sell
			// row.
			UpdateBuyButtons();
			UpdateSellButtons();
			_cashLabel.UpdateText(EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash().ToString());
		}
	}
	
	protected void HandleSellHeaderButtonSignalRelease (Button button)
	{
		// Acts only when switching pages, so repeated taps on the current page's header do
		// nothing.
		if(_isShowingBuyPage)
		{
			_isShowingBuyPage = false;
			_headerSprite.SetElementByName("vendor_sell_header");
			_buyButtonContainer.RemoveFromContainer();
			AddChild(_sellButtonContainer);
		}
	}
	
	protected void HandleBuyHeaderButtonSignalRelease (Button button)
	{
		if(!_isShowingBuyPage)
		{
			_isShowingBuyPage = true;
			_headerSprite.SetElementByName("vendor_buy_header");
			_sellButtonContainer.RemoveFromContainer();
			AddChild(_buyButtonContainer);
		}
	}
	
	protected void UpdateBuyButtons()
	{
		for(int i=0; i < _buyButtonList.Count; i++)
		{
			if(IsBuyButtonEnabled(i))
			{
				_buyButtonList[i].backgroundSprite.SetElementByName("option_button");
				_buyButtonNameLabelList[i].color = UIConstants.STYLE.textColor;
				_buyButtonPriceLabelList[i].color = UIConstants.STYLE.textColor;
				_buyButtonStockLabelList[i].color = UIConstants.STYLE.textColor;
			}
			else
			{
				_buyButtonList[i].backgroundSprite.SetElementByName("option_button_disabled");
				_buyButtonNameLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_buyButtonPriceLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_buyButtonStockLabelList[i].color = UIConstants.STYLE.textDisabledColor;
			}
			
			// Unlimited rows keep their "*" label; every other row shows its current count.
			if(_buyItemStockCountList[i] != INFINITE)
			{
				_buyButtonStockLabelList[i].UpdateText(_buyItemStockCountList[i].ToString());
			}
		}
	}
	
	protected void HandleMinMaxButtonRelease(Button button)
	{
		// The toggle is disabled before the request is sent, and the _maximized state decides
		// whether to ask for maximize or minimize.
		_maximizeButton.isEnabled = false;
		
		if(!_maximized)
		{
			RequestMaximize();
		}
		else
		{
			RequestMinimize();
		}
	}
	
	protected void UpdateSellButtons()
	{
		for(int i=0; i < _sellButtonList.Count; i++)
		{
			// A sell row stays enabled only while the player owns the item or card and its sell
			// count is not 0.
			if(IsSellButtonEnabled(i))
			{
				_sellButtonList[i].backgroundSprite.SetElementByName("option_button");
				_sellButtonNameLabelList[i].color = UIConstants.STYLE.textColor;
				_sellButtonPriceLabelList[i].color = UIConstants.STYLE.textColor;
				_sellButtonStockLabelList[i].color = UIConstants.STYLE.textColor;
			}
			else
			{
				_sellButtonList[i].backgroundSprite.SetElementByName("option_button_disabled");
				_sellButtonNameLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_sellButtonPriceLabelList[i].color = UIConstants.STYLE.textDisabledColor;
				_sellButtonStockLabelList[i].color = UIConstants.STYLE.textDisabledColor;
			}
			
			if(_sellItemStockCountList[i] != INFINITE)
			{
				_sellButtonStockLabelList[i].UpdateText(_sellItemStockCountList[i].ToString());
			}
		}
	}
	
	protected bool IsBuyButtonEnabled(int index)
	{
		// Example: price 10 with 8 cash disables the row; with 10 cash it is enabled, because the
		// comparison is <=.
		bool hasCash = _buyItemCostList[index] <= EighthContinentBehaviour.INSTANCE.currentBookmark.GetCash();
		// Unlimited stock (-1) counts as available because only 0 is excluded.
		bool isAvailable = _buyItemStockCountList[index] != 0;
		if(hasCash && isAvailable)
		{
			return true;
		}
		return false;
	}
	
	protected bool IsSellButtonEnabled(int index)
	{
		// Ownership is checked live against the bookmark, so an item the player got elsewhere also
		// enables its sell row.
		bool hasItem = false;
		if(_sellItemList[index] is InventoryItem)
		{
			hasItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().Contains(_sellItemIdList[index]);
		}
		else if(_sellItemList[index] is EighthContinentCard)
		{
			hasItem = EighthContinentBehaviour.INSTANCE.currentBookmark.deck.Contains(_sellItemIdList[index]);
		}
		
		bool isAvailable = _sellItemStockCountList[index] != 0;
		if(hasItem && isAvailable)
		{
			return true;
		}
		return false;
	}
	
	//
	// Touchable Interface
	//
	public virtual bool HandleSingleTouchBegan(FTouch touch)
	{
		// Claims a touch only while the panel is visible and on a stage and the local point is
		// inside _touchRect; the other touch callbacks do nothing.
		if (!isVisible || _stage == null) return false;
		
		Vector2 localTouchPos = GlobalToLocal(touch.position);
		if(_touchRect.Contains(localTouchPos))
		{
			return true;
		}	
		return false;
	}
	
	public virtual void HandleSingleTouchMoved(FTouch touch)
	{}
	
	public virtual void HandleSingleTouchEnded(FTouch touch)
	{}
	
	public virtual void HandleSingleTouchCanceled(FTouch touch)
	{}
}

public class VendorSinglePageBrowser : SinglePageBrowser
{
	/// <summary>
	/// Builds the info dialog's browser with the dialog style instead of one passed in.
	/// </summary>
	public VendorSinglePageBrowser() : base(UIConstants.DIALOG_STYLE)
	{
	}
	
	public VendorSinglePageBrowser(Style style) : base(style)
	{
	}
}

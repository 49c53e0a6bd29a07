/*
 * Builds a tappable option row. It word-wraps the option's text into stacked labels and sizes a
 * color-changing button background to fit them. It also draws an icon for each part of the
 * option's condition that the bookmark currently meets, each overlaid with a tick or cross. The
 * constructor only stores the option, bookmark and listener; nothing is drawn until UpdateLayout
 * runs, which needs the width from SetPointWidth first because every size and position is a
 * fraction of it. UpdateLayout removes its previous children, so it can be run again, and a
 * release on the button reports the option's target page id to the listener.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class OptionButton : FContainer, OptionSelector
{
	public OptionButton (Option option, Bookmark bookmark, OptionSelectionListener optionSelectionListener)
	{
		_option = option;
		_bookmark = bookmark;
		_optionSelectionListener = optionSelectionListener;
		
		this.labelList = new List<FLabel> ();
		
		// The three icon lists are parallel: entry i of each describes one icon, its tick flag and
		// its cross flag, and AddIcon fills them together.
		this.iconList = new List<string>();
		this.iconTickList = new List<bool>();
		this.iconCrossList = new List<bool>();
	}
	
	// // // // // // // // // // // // // // // // // // // // // // // // //
	// CONFIGURATION METHODS
	// // // // // // // // // // // // // // // // // // // // // // // // //
	public void SetOptionSelectionListener (OptionSelectionListener optionSelectionListener)
	{
		_optionSelectionListener = optionSelectionListener;
	}
	
	public void SetPointWidth (float widthInPoints)
	{
		// Only stored; nothing moves or resizes until UpdateLayout is called again.
		this.width = widthInPoints;
	}
	
	public void UpdateLayout ()
	{
		// Removes everything the previous layout added and empties the icon lists, so
		// DetermineIcons does not append to stale entries.
		if (button != null) {
			button.RemoveFromContainer ();
		}
		for (int i=0; i<this.labelList.Count; i++) {
			this.labelList [i].RemoveFromContainer ();
		}
		this.labelList.Clear ();
		for (int i=0; i<this.iconSpriteList.Count; i++) {
			this.iconSpriteList [i].RemoveFromContainer ();
		}
		this.iconSpriteList.Clear ();
		this.iconList.Clear ();
		this.iconTickList.Clear ();
		this.iconCrossList.Clear ();
		
		// Text gets 90% of the width with no icons; with icons it gets 80% and shifts 5% right,
		// making room for the icon row that starts 40% left of centre.
		float labelMaxWidth = width * 0.9f;
		float x = 0;
		
		DetermineIcons (_option.GetCondition (), _bookmark);
		
		if (this.iconList.Count > 0) {
			labelMaxWidth = width * 0.8f;
			x = width * 0.05f;
		}
		
		char[] separators = { ' ', '\t', '\n', '\r' };
		
		// Split keeps empty entries, so runs of whitespace give empty words, and an empty text
		// still produces one empty label.
		string[] words = _option.GetText ().Split (separators);
		int index = 0;
		FLabel labelInstance = null;
		string labelInstanceFixedText = null;
		StringBuilder labelInstanceBuilder = new StringBuilder ();
		bool labelFull = false;
		
		// Greedy wrap: each label takes words until the next one would exceed labelMaxWidth.
		// Example: with words Go, north, now where Go north fits but Go north now does not, the
		// first label becomes Go north, the rejected word now opens the second label, and the loop
		// ends once it is placed.
		while (index < words.Length) {
			if (!labelFull) {
				// label does not yet have words
				labelFull = true;
				labelInstanceBuilder.Length = 0;
				labelInstance = new FLabel (UIConstants.STYLE.fontNameBoldItalic, " ");
				labelInstance.scale = EighthContinentBrowserConstants.GetDefaultTextScale (UIConstants.STYLE);
				labelInstance.color = UIConstants.STYLE.textColor;
				labelInstance.anchorY = 1f;
				labelInstanceBuilder.Append (words [index]);
				labelInstance.UpdateText (labelInstanceBuilder.ToString ());
				// Both branches do the same thing, so a label's first word is always accepted, and
				// a word wider than the limit still gets a line of its own.
				if (labelInstance.GetPointWidth () <= labelMaxWidth) {
					labelInstanceFixedText = labelInstanceBuilder.ToString ();
					index++;
				} else {
					labelInstanceFixedText = labelInstanceBuilder.ToString ();
					index++;
				}
			}
			if (labelFull) {
				string wordToAdd = null;
				if (index < words.Length) {
					wordToAdd = words [index];
				}
				bool cardTooBig = false;
				bool needToFixLabelInstanceText = false;
				if (wordToAdd != null) {
					labelInstanceBuilder.Append (" ");
					labelInstanceBuilder.Append (words [index]);
					labelInstance.UpdateText (labelInstanceBuilder.ToString ());
					// A fitting candidate becomes the remembered safe text; if it used the last
					// word, the label is closed at once.
					if (labelInstance.GetPointWidth () <= labelMaxWidth) {
						labelInstanceFixedText = labelInstanceBuilder.ToString ();
						if (index == words.Length - 1) {
							needToFixLabelInstanceText = true;
						}
					} else {
						cardTooBig = true;
					}
				} else {
					needToFixLabelInstanceText = true;
				}
				// Closing restores the last text that fit. On overflow index is not advanced, so
				// the rejected word opens the next label; when the words are used up, index moves
				// past the end and the loop stops.
				if (cardTooBig || needToFixLabelInstanceText) {
					labelInstance.UpdateText (labelInstanceFixedText);
					labelList.Add (labelInstance);
					labelFull = false;
					if (needToFixLabelInstanceText) {
						index++;
					}
				} else {
					index++;
				}
			}
		}
		
		FLabel labelHelper = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Ty");
		labelHelper.scale = EighthContinentBrowserConstants.GetDefaultTextScale (UIConstants.STYLE);
		
		// Line height is measured from a sample string at the same text scale, plus 20% spacing.
		float labelHeight = labelHelper.GetPointHeight () * 1.2f;
		
		float labelTotalHeight = labelHeight * this.labelList.Count;
		
		// One spare line height is added as padding: 3 lines of 20 give labelTotalHeight 60 and
		// height 80.
		this.height = labelTotalHeight + labelHeight;
		
		for (int i=0; i<this.labelList.Count; i++) {
			this.labelList [i].x = x;
			// With anchorY 1 each y is a label's top edge; for 3 lines of 20 the tops are 30, 10
			// and -10, so the text spans 30 to -30 and is centred.
			this.labelList [i].y = (labelTotalHeight/2) - (i*labelHeight);
		}
		
		button = new ChangeColorButton ("option_button", UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
		// Dividing by the sprite's source size stretches the background to exactly width by
		// height.
		button.scaleX = width / button.backgroundSprite.element.sourceSize.x;
		button.scaleY = height / button.backgroundSprite.element.sourceSize.y;
		
		button.SignalRelease += HandleButtonSignalRelease;
		
		this.AddChild (button);
		
		float iconWidth = width * 0.1f;
		// Icons form a row, each 10% of the width wide, starting 40% of the width left of centre
		// and stepping right by one icon width.
		float iconX = -width*0.4f;
		for (int i=0; i<this.iconList.Count; i++) {
			FSprite iconSprite = new FSprite (this.iconList [i]);
			iconSprite.scale = iconWidth / iconSprite.width;
			iconSprite.x = iconX;
			// On multi-line buttons the icons sit near the bottom edge; on a single line they are
			// vertically centred.
			if (this.labelList.Count > 1) {
				iconSprite.y = -this.height*0.5f + width*0.07f;
			}
			else {
				iconSprite.y = 0;
			}
			this.AddChild (iconSprite);
			this.iconSpriteList.Add (iconSprite);
			// The tick is checked first, and every AddIcon call in DetermineIcons sets exactly one
			// of the two flags. The mark is the same size as the icon, shifted 2.5% of the width
			// right and down.
			if (this.iconTickList [i]) {
				FSprite iconTick = new FSprite ("tick");
				iconTick.scale = iconWidth / iconTick.width;
				iconTick.x = iconSprite.x + width * 0.025f;
				iconTick.y = iconSprite.y - width * 0.025f;
				iconTick.color = new UnityEngine.Color (0.3f, 0.7f, 0.3f, 1);
				this.AddChild (iconTick);
				// Marks go into iconSpriteList too, so the teardown at the start of UpdateLayout
				// removes them with the icons.
				this.iconSpriteList.Add (iconTick);
			}
			else if (this.iconCrossList [i]) {
				FSprite iconCross = new FSprite ("cross");
				iconCross.scale = iconWidth / iconCross.width;
				iconCross.x = iconSprite.x + width * 0.025f;
				iconCross.y = iconSprite.y - width * 0.025f;
				iconCross.color = new UnityEngine.Color (0.7f, 0.3f, 0.3f, 1);
				this.AddChild (iconCross);
				this.iconSpriteList.Add (iconCross);
			}
			iconX = iconX + iconWidth;
		}
		
		// Labels are added last, after the button and icons, so they are drawn above them.
		foreach(FLabel label in this.labelList) {
			this.AddChild (label);
		}
	}
	
	public float GetPointHeight ()
	{
		// Meaningful only after UpdateLayout; before that height is still the field default of
		// zero.
		return height;
	}
	
	// // // // // // // // // // // // // // // // // // // // // // // // //
	// NON-API METHODS
	// // // // // // // // // // // // // // // // // // // // // // // // //
	
	protected void HandleButtonSignalRelease (Button button)
	{
		// The listener is optional; with none set the release does nothing.
		if (_optionSelectionListener != null) {
			_optionSelectionListener.OptionSelected (_option.GetTargetPageId ());
		}
	}
	
	/// <summary>
	/// Walks the condition tree. A null or unmet condition adds nothing, and that check applies
	/// again to each child of And and Or, so for an Or only the satisfied branches show icons.
	/// Present and more-than conditions get a tick; missing and less-than conditions get a cross.
	/// </summary>
	protected void DetermineIcons (OptionCondition optionCondition, Bookmark bookmark)
	{
		if (optionCondition != null && optionCondition.IsMet (bookmark)) {
			if (optionCondition is InventoryItemPresentOptionCondition) {
				InventoryItemPresentOptionCondition inventoryItemPresentOptionCondition = (InventoryItemPresentOptionCondition)optionCondition;
				AddInventoryItemIcon (inventoryItemPresentOptionCondition.inventoryItemId, true, false);
			} else if (optionCondition is InventoryItemMissingOptionCondition) {
				InventoryItemMissingOptionCondition inventoryItemMissingOptionCondition = (InventoryItemMissingOptionCondition)optionCondition;
				AddInventoryItemIcon (inventoryItemMissingOptionCondition.inventoryItemId, false, true);
			} else if (optionCondition is CashMoreThanOptionCondition) {
				AddIcon ("hack_metal", true, false);
			} else if (optionCondition is CashLessThanOptionCondition) {
				AddIcon ("hack_metal", false, true);
			} else if (optionCondition is BodyMoreThanOptionCondition) {
				AddIcon ("body_icon", true, false);
			} else if (optionCondition is BodyLessThanOptionCondition) {
				AddIcon ("body_icon", false, true);
			} else if (optionCondition is MindMoreThanOptionCondition) {
				AddIcon ("mind_icon", true, false);
			} else if (optionCondition is MindLessThanOptionCondition) {
				AddIcon ("mind_icon", false, true);
			} else if (optionCondition is AndOptionCondition) {
				AndOptionCondition andOptionCondition = (AndOptionCondition)optionCondition;
				List<OptionCondition> optionConditionList = andOptionCondition.optionConditionList;
				for (int i=0; i<optionConditionList.Count; i++) {
					DetermineIcons (optionConditionList [i], bookmark);
				}
			} else if (optionCondition is OrOptionCondition) {
				OrOptionCondition orOptionCondition = (OrOptionCondition)optionCondition;
				List<OptionCondition> optionConditionList = orOptionCondition.optionConditionList;
				for (int i=0; i<optionConditionList.Count; i++) {
					DetermineIcons (optionConditionList [i], bookmark);
				}
			}
		}
	}
	
	protected void AddInventoryItemIcon (string itemId, bool tick, bool cross)
	{
		// A null item id, a null factory result or a null icon reference adds no icon.
		if (itemId != null) {
			InventoryItem inventoryItem = EighthContinentInventoryItemFactory.GetInstance (itemId);
			if (inventoryItem != null) {
				string iconRef = inventoryItem.iconReference;
				if (iconRef != null) {
					AddIcon (iconRef, tick, cross);
				}
			}
		}
	}
	
	protected void AddIcon (string iconElementName, bool tick, bool cross)
	{
		// Appending to all three lists together keeps them the same length and aligned by index.
		this.iconList.Add (iconElementName);
		this.iconTickList.Add (tick);
		this.iconCrossList.Add (cross);
	}
	
	// // // // // // // // // // // // // // // // // // // // // // // // //
	// INSTANCE FIELDS
	// // // // // // // // // // // // // // // // // // // // // // // // //	
	
	protected Option _option;
	/// <summary>
	/// The state that conditions are checked against when choosing icons.
	/// </summary>
	protected Bookmark _bookmark;
	
	protected OptionSelectionListener _optionSelectionListener;
	
	protected Button button;
	
	protected List<FLabel> labelList;
	
	protected float width;
	
	protected float height;
	
	protected List<string> iconList;
	protected List<bool> iconTickList;
	protected List<bool> iconCrossList;
	/// <summary>
	/// Sprites currently added for icons and their tick or cross marks; unlike iconList, it can
	/// hold two entries per icon.
	/// </summary>
	private List<FSprite> iconSpriteList = new List<FSprite> ();
}

/*
 * A vertical group of radio options, built from a ';'-separated "labels" config value or by
 * runtime calls. Each option is a tinted button with a radio sprite and a left-aligned label at
 * the same y, stored at the same index in three parallel lists. Releasing a button selects its
 * index and redraws the radio sprites. The height is either precomputed from config or grown as
 * options are added, and the rows are laid out centred on the origin.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RadioButtonGroupPagelet : FContainerPagelet {
	
	protected int selectedIndex;
	
	protected float buttonNaturalWidth;
	protected float buttonNaturalHeight;
	protected float buttonNaturalSpacing;
	
	protected float naturalWidth;
	protected float naturalHeight;
	
	protected int buttonCount;
	
	protected List<Button> buttonList;
	protected List<FSprite> radioSpriteList;
	protected List<FLabel> labelList;
	
	public RadioButtonGroupPagelet() : this(Style.DEFAULT) {
		
	}
	
	public RadioButtonGroupPagelet(Style style) : base(style) {
		selectedIndex = 0;
		buttonCount = 0;
		
		buttonList = new List<Button>();
		radioSpriteList = new List<FSprite> ();
		labelList = new List<FLabel> ();
		
		FAtlasElement element = Futile.atlasManager.GetElementWithName (_style.buttonBackgroundElementName);
		buttonNaturalWidth = element.sourceSize.x;
		buttonNaturalHeight = element.sourceSize.y;
		// The gap between rows is 5% of the button height.
		buttonNaturalSpacing = element.sourceSize.y * 0.05f;
		
		naturalWidth = element.sourceSize.x;
		naturalHeight = 0;
	}
	
	protected static char[] LABEL_SEPARATORS = new char[] {';'};
	
	public override void SetConfigParameter(string name, string value) {
		base.SetConfigParameter(name, value);
		
		if("labels".Equals(name)) {
			string[] labelArr = value.Split(LABEL_SEPARATORS);
			int labelCount = labelArr.Length;
			
			if(labelCount > 0) {
				// Precomputes the full height so that rows added in Start need not grow it. Height
				// 60, spacing 3 and three labels give 180 + 6 = 186.
				naturalHeight = buttonNaturalHeight * labelCount + buttonNaturalSpacing * (labelCount - 1);
			}
		}
	}
	
	public override float GetWidth() {
		return naturalWidth;
	}
	
	public override float GetHeight() {
		return naturalHeight;
	}

	public override void Start() {
		string labelsStr = null;
		
		_configParametersDictionary.TryGetValue("labels", out labelsStr);
		
		if(labelsStr != null) {
			string[] labels = labelsStr.Split(LABEL_SEPARATORS); 
			
			for(int i=0; i<labels.Length; i++) {
				// Rows built from config skip the height update, since SetConfigParameter has
				// already made it.
				AddRadioButtonFromConfig(labels[i]);
			}
		}
		
		string selectedIndexStr = null;
		_configParametersDictionary.TryGetValue("selected", out selectedIndexStr);
		
		if(selectedIndexStr != null) {
			int selectedIndex = 0;
			// A value that fails to parse leaves 0, which selects the first row.
			int.TryParse(selectedIndexStr, out selectedIndex);
			
			SetSelectedIndex(selectedIndex);
		}
		
	}

	public override void Stop() {

	}
	
	public virtual int GetSelectedIndex() {
		return selectedIndex;
	}
	
	public virtual void SetSelectedIndex(int selectedIndex) {
		// The index is not range-checked; an index outside the rows leaves every radio sprite
		// unselected.
		this.selectedIndex = selectedIndex;
		
		UpdateRadioButtonSprites();
	}
	
	public virtual void AddRadioButton(string labelText) {
		AddRadioButton(labelText, false);
	}
	
	protected virtual void AddRadioButtonFromConfig(string labelText) {
		AddRadioButton(labelText, true);
	}
	
	protected virtual void AddRadioButton(string labelText, bool fromConfig) {
		if(!fromConfig) {	
			// Rows added at runtime grow the height by one row, plus one gap for each row after
			// the first.
			naturalHeight += buttonNaturalHeight;

			if(buttonCount > 0) {
				naturalHeight += buttonNaturalSpacing;
			}
		}
		
		buttonCount++;
		
		Button button = new ChangeColorButton(_style.buttonBackgroundElementName, _style.backgroundColor, _style.backgroundPressedColor);
		button.SignalRelease += HandleButtonSignalRelease;
		AddChild(button);
		buttonList.Add(button);
		
		FSprite radioSprite = new FSprite(_style.radioElementName);
		radioSprite.color = _style.color;
		// The radio sprite sits in the square at the row's left end, scaled to the row height; the
		// label begins right after that square.
		radioSprite.x = -(buttonNaturalWidth / 2) + (buttonNaturalHeight / 2);
		radioSprite.scale = buttonNaturalHeight / radioSprite.element.sourceSize.y;
		
		AddChild(radioSprite);
		radioSpriteList.Add(radioSprite);
		
		
		FLabel label = new FLabel(_style.fontNameNormal, labelText);
		label.color = _style.color;
		label.anchorX = 0.0f;
		label.x = -(buttonNaturalWidth / 2) + buttonNaturalHeight;
		label.scale = _style.defaultLabelScale;
		
		AddChild(label);
		labelList.Add(label);
		
		UpdateRadioButtonSprites();
		UpdateRadioButtonPositions();
	}
	
	protected void UpdateRadioButtonPositions() {
		for(int i=0; i<buttonCount; i++) {
			// Rows run downwards from the top edge. With height 186, row height 60 and spacing 3,
			// the rows land at 63, 0 and -63.
			float newY = naturalHeight/2 - (i + 0.5f) * buttonNaturalHeight;
			
			if(i > 0) {
				newY -= (i * buttonNaturalSpacing);
			}
			
			buttonList[i].y = newY;
			radioSpriteList[i].y = newY;
			labelList[i].y = newY;
		}
	}
	
	protected void UpdateRadioButtonSprites() {
		for(int i=0; i<buttonCount; i++) {
			if(i == selectedIndex) {
				radioSpriteList[i].SetElementByName(_style.radioSelectedElementName);
			} else {
				radioSpriteList[i].SetElementByName(_style.radioElementName);
			};
		}
	}
	
	protected virtual void HandleButtonSignalRelease(Button button) {
		for(int i=0; i<buttonCount; i++) {
			// Buttons are matched by reference to find the released row's index.
			if(button == buttonList[i]) {
				SetSelectedIndex(i);
				break;
			}
		}
	}

	public override void SetMaximized(bool maximized) {
		_maximized = false;
	}
}

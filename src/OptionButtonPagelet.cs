/*
 * A page element configured by name/value parameters that shows wrapped label text on a
 * color-changing button and, on release, asks the main behaviour to go to the configured page.
 * Setting the label parameter builds the children straight away, using the same greedy wrapping as
 * OptionButton but with a fixed 540-point limit, centred labels and unscaled text. The page
 * parameter is only read at release time, so the two parameters may arrive in either order.
 */
using System.Collections.Generic;
using System;
using System.Text;
public class OptionButtonPagelet : FContainerPagelet
{
	public OptionButtonPagelet ()
		: base (UIConstants.STYLE)
	{
		buttonElement = "option_button";	
		fontName = _style.fontNameBoldItalic;
		
		naturalWidth = 600;
		naturalHeight = 100;
		
		maxLabelWidth = 540;
		
		labelText = string.Empty;
	}
	
	public override void SetConfigParameter (string paramName, string paramValue)
	{
		base.SetConfigParameter (paramName, paramValue);
		if ("label".Equals (paramName)) {
			// Underscores become spaces, so a multi-word label can be written as a single token.
			labelText = paramValue.Replace("_", " ");
			CreateAndAddChildren ();
		}
		if ("page".Equals (paramName)) {
			page = paramValue;
		}
	}

	public override float GetWidth ()
	{
		return naturalWidth;
	}
	
	public override float GetHeight ()
	{
		// Adds 5% to the height, which stays at the default 100 until a label is set.
		return naturalHeight*1.05f;
	}

	public override void Start ()
	{
	}
	
	public override void Stop ()
	{
	}
	
	protected virtual void CreateAndAddChildren ()
	{
		char[] separators = { ' ', '\t', '\n', '\r' };
		
		string[] words = labelText.Split (separators);
		int index = 0;
		FLabel labelInstance = null;
		string labelInstanceFixedText = null;
		StringBuilder labelInstanceBuilder = new StringBuilder ();
		bool labelFull = false;
		
		while (index < words.Length) {
			if (!labelFull) {
				// label does not yet have words
				labelFull = true;
				labelInstanceBuilder.Length = 0;
				labelInstance = new FLabel (UIConstants.STYLE.fontNameBoldItalic, " ");
				labelInstance.color = UIConstants.STYLE.textColor;
				labelInstance.anchorX = 0.5f;
				labelInstance.anchorY = 1f;
				labelInstanceBuilder.Append (words [index]);
				labelInstance.UpdateText (labelInstanceBuilder.ToString ());
				if (labelInstance.GetPointWidth () <= maxLabelWidth) {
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
					if (labelInstance.GetPointWidth () <= maxLabelWidth) {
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
		
		// Unlike OptionButton there is no 20% spacing and no text scale, so lines are stacked at
		// the font's raw height.
		float labelHeight = labelHelper.GetPointHeight ();
		
		float labelTotalHeight = labelHeight * this.labelList.Count;
		
		// The height becomes the lines plus one spare line, replacing the default 100: 2 lines of
		// 30 give 90, and GetHeight then reports 94.5.
		naturalHeight = labelTotalHeight + labelHeight;
		
		for (int i=0; i<labelList.Count; i++) {
			labelList [i].y = (labelTotalHeight/2) - (i*labelHeight);
		}
		
		button = new ChangeColorButton ("option_button", UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
		// Stretches the background to the fixed 600-point width and the computed height.
		button.scaleX = naturalWidth / button.backgroundSprite.element.sourceSize.x;
		button.scaleY = naturalHeight / button.backgroundSprite.element.sourceSize.y;
		
		button.SignalRelease += HandleButtonSignalRelease;
		
		this.AddChild (button);
		
		foreach(FLabel label in labelList) {
			this.AddChild (label);
		}
	}
	
	protected virtual void HandleButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.OptionSelected (page);
	}
	
	public override void SetMaximized (bool maximized)
	{
		// The argument is ignored; this pagelet always reports itself as not maximized.
		_maximized = false;
	}
	
	// instance fields
	
	protected string buttonElement;
	
	protected string fontName;

	protected float naturalWidth;
	
	protected float naturalHeight;
	
	/// <summary>
	/// Page id passed to OptionSelected on release; null until the page parameter is set.
	/// </summary>
	protected string page;
	
	protected string labelText;
	
	protected Button button;
	
	protected System.Collections.Generic.List<FLabel> labelList = new System.Collections.Generic.List<FLabel> ();
	
	protected float maxLabelWidth;	
}

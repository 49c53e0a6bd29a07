/*
 * Shows a labelled option button that, when released, replaces the owning browser's content with
 * the text asset named by its "link" config parameter. Config parameters only fill fields, and the
 * button and label are built in Start, so "label" must be set before Start to be shown.
 */
using System;

public class ChangeDocumentPagelet : FContainerPagelet
{
	protected string buttonElement;
	protected string fontName;
	protected float naturalWidth;
	protected float naturalHeight;
	
	protected string link;
	protected string labelText;
	
	protected Button button;
	protected FLabel label;
	
	public ChangeDocumentPagelet() : base(UIConstants.STYLE)
	{
		buttonElement = "option_button";
		fontName = _style.fontNameBoldItalic;
		naturalWidth = 600f;
		naturalHeight = 100f;
		
		labelText = String.Empty;
	}
	
	public override void SetConfigParameter(string paramName, string paramValue)
	{
		base.SetConfigParameter(paramName, paramValue);
		
		if("label".Equals(paramName))
		{
			// Underscores become spaces, so a value such as "Go_back" is shown as "Go back".
			labelText = paramValue.Replace("_", " ");
		}
		
		if("link".Equals(paramName))
		{
			link = paramValue;
		}
	}
	
	public override float GetWidth()
	{
		return naturalWidth;
	}
	
	public override float GetHeight()
	{
		// Adds 5% to the natural height as spacing, so 100 becomes 105.
		return naturalHeight*1.05f;
	}
	
	public override void Start()
	{
		CreateAndAddChildren();
	}
	
	public override void Stop() // we only want to open this document once, so don't stop it when it's not visible
	{
	}
	
	protected virtual void CreateAndAddChildren()
	{
		button = new ChangeColorButton(buttonElement, UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
		button.SignalRelease += HandleButtonSignalRelease;
		AddChild(button);
		
		label = new FLabel(fontName, labelText);
		label.color = UIConstants.STYLE.textColor;
		label.scale = UIConstants.STYLE.defaultLabelScale;
		AddChild(label);
	}
	
	protected virtual void HandleButtonSignalRelease(Button button)
	{
		// Nothing happens when the pagelet has no browser. The link is passed on unchanged, and it
		// stays null if no "link" parameter was given.
		if(_browser != null)
		{
			_browser.SetContentFromTextAsset(link, true);
		}
	}
	
	public override void SetMaximized(bool maximized)
	{
		// Ignores the argument, so this pagelet always stays unmaximized.
		_maximized = false;
	}
}

/*
 * Builds a help window whose page browser shows text assets loaded from Resources, with close,
 * back and home buttons across the top, and keeps a history of resource ids. The browser reports
 * each document it opens through DocumentChanged, which pushes the page being left onto a stack.
 * The back handler pops that stack and reloads the popped page, and Home clears it. The back
 * button's alpha is the only cue for whether Back can act: 0.5 while the stack is empty, 1.0 once
 * it holds an entry. Subclasses load a different first page after this constructor runs and
 * overwrite the current id to match.
 */
using System.Collections.Generic;
using UnityEngine;

public class HelpDialog : EighthContinentDialog
{
	/// <summary>
	/// Id of the page on screen; it is what gets pushed when another page opens, so it must be
	/// updated whenever content is set outside DocumentChanged.
	/// </summary>
	protected string _currentTextAssetResourceId = "dialogs/help";
	/// <summary>
	/// Earlier page ids, most recent on top; empty means there is nowhere to go back to.
	/// </summary>
	protected Stack<string> _textAssetResourceIdStack;
	protected Button _backButton;
	protected Button _homeButton;

	// Make use of constructor to set up window
	public HelpDialog ()
	{
		SetStyle (UIConstants.DIALOG_STYLE);

		this.backgroundSprite = new FSprite ("notepaper");
		this.backgroundSprite.scaleX = GetWidth() / this.backgroundSprite.element.sourceSize.x;
		this.backgroundSprite.scaleY = GetHeight() / this.backgroundSprite.element.sourceSize.y;
		AddChild (this.backgroundSprite);
		
		this.titleLabel = new FLabel (UIConstants.DIALOG_STYLE.fontNameBoldItalic, "Help");
		this.titleLabel.x = 0.0f;
		this.titleLabel.y = (GetHeight () * 0.5f) - 18.0f;
		this.titleLabel.color = _style.textColor;
      	this.titleLabel.scale = _style.defaultLabelScale * 0.5f;
		AddChild (this.titleLabel);
		
		this.closeButton = new ChangeColorButton ("cross", this._style.color, this._style.pressedColor);
		this.closeButton.x = (GetWidth () * 0.5f) - 15;
		this.closeButton.y = (GetHeight () * 0.5f) - 15;
		this.closeButton.scale = 40.0f / closeButton.backgroundSprite.element.sourceSize.x;
		this.closeButton.SignalRelease += HandleCloseButtonSignalRelease;
		AddChild (this.closeButton);
		
		this._backButton = new ChangeColorButton ("arrow_back", this._style.color, this._style.pressedColor);
		this._backButton.x = -(GetWidth () * 0.5f) + 15;
		this._backButton.y = (GetHeight () * 0.5f) - 15;
		this._backButton.scale = 40.0f / closeButton.backgroundSprite.element.sourceSize.x;
		this._backButton.SignalRelease += HandleBackButtonSignalRelease;
		// Starts dimmed because the history is empty; the handler still receives presses and
		// simply does nothing.
		this._backButton.alpha = 0.5f;
		AddChild (this._backButton);
		
		this._homeButton = new ChangeColorButton ("home", this._style.color, this._style.pressedColor);
		this._homeButton.x = -(GetWidth () * 0.5f) + 55;
		this._homeButton.y = (GetHeight () * 0.5f) - 15;
		this._homeButton.scale = 40.0f / closeButton.backgroundSprite.element.sourceSize.x;
		this._homeButton.SignalRelease += HandleHomeButtonSignalRelease;
		AddChild (this._homeButton);
		
		// The browser keeps a reference back to this dialog so its SetContentFromTextAsset
		// override can report each newly opened page.
		this.contentBrowser = new HelpDialogSinglePageBrowser (this, this._style);
		this.contentBrowser.x = 0.0f;
		this.contentBrowser.y = -20.0f;
      	// Offset height by 15 because the window is by default too tall.
		this.contentBrowser.SetSize (GetWidth (), GetHeight () - 15.0f, 0.03f, 0.01f, 0.03f, 0.14f);
		AddChild (this.contentBrowser);

		_textAssetResourceIdStack = new Stack<string>();
	}

	/// <summary>
	/// Reloads the main help page and discards history, so Back is dimmed and inert until another
	/// page is opened through the browser.
	/// </summary>
	public void Home() {
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/help")).text, true);
		this._currentTextAssetResourceId = "dialogs/help";
		this._textAssetResourceIdStack.Clear();
		this._backButton.alpha = 0.5f;
	}
	
	/// <summary>
	/// The page being left becomes the top of the back stack. Example: starting on the main help
	/// page, opening A pushes the main page; opening B then pushes A, leaving A on top of the main
	/// page.
	/// </summary>
	public void DocumentChanged(string textAssetResourceId) {
		this._textAssetResourceIdStack.Push(this._currentTextAssetResourceId);
		this._currentTextAssetResourceId = textAssetResourceId;
		this._backButton.alpha = 1.0f;
	}

	/// <summary>
	/// Reloads the most recent earlier page and makes it current; once the pop empties the stack,
	/// Back is dimmed again. With an empty stack the press is ignored.
	/// </summary>
	protected void HandleBackButtonSignalRelease(Button button) {
		if (this._textAssetResourceIdStack.Count > 0) {
			string textAssetResourceId = this._textAssetResourceIdStack.Pop();
			this.contentBrowser.SetContent(((TextAsset)Resources.Load(textAssetResourceId)).text, true);
			this._currentTextAssetResourceId = textAssetResourceId;
			if (this._textAssetResourceIdStack.Count == 0) {
				this._backButton.alpha = 0.5f;
			}
		}
	}
	
	protected void HandleHomeButtonSignalRelease(Button button) {
      Home();
	}
}

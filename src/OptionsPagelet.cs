/*
 * Builds the in-game menu as a column of seven full-width buttons, from Resume at the top to Quit
 * game at the bottom, and routes each press to the main behaviour. Most handlers ask
 * EighthContinentBehaviour.INSTANCE to show a dialog, and DialogId.NONE dismisses the menu without
 * opening another. Return to title also switches page, and Quit exits the application. Save
 * bookmark is live only when the current bookmark carries the autosave flag; otherwise it gets
 * disabled artwork and no handler.
 */
using UnityEngine;

public class OptionsPagelet : FContainerPagelet
{
	public OptionsPagelet () : base(UIConstants.STYLE)
	{
		CreateAndAddChildren ();
	}

	public override float GetWidth() {
		return 320;
	}

	public override float GetHeight() {
		return 380.0f;
	}

	protected void CreateAndAddChildren ()
	{
		// Seven equal rows fill the 380 height, each about 54.3.
		float buttonHeight = GetHeight () / 7.0f;
		float width = GetWidth ();
		float tickLabelWidth = width * 0.16666667f;

		// The first row centre is half a row below the top edge, 190 - 27.1 ≈ 162.9; each later
		// row subtracts one row height, so the seventh lands at about -162.9.
		float currentY = GetHeight () / 2.0f - (buttonHeight * 0.5f);
		Button resumeButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		resumeButton.x = 0.0f;
		resumeButton.y = currentY;
		resumeButton.scale = width / resumeButton.backgroundSprite.element.sourceSize.x;
		resumeButton.SignalRelease += HandleResumeButtonSignalRelease;
		resumeButton.AddLabel (this._style.fontNameBoldItalic, "Resume", UIConstants.DIALOG_STYLE.textColor);
		resumeButton.label.scale = this._style.defaultLabelScale;
		AddChild (resumeButton);

		currentY -= buttonHeight;
		// Saving needs a current bookmark flagged autosave; the null check keeps a missing
		// bookmark from counting as saved.
		bool autoSaved = EighthContinentBehaviour.INSTANCE.currentBookmark != null && EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged("autosave");
      	Button saveBookmarkButton = null;
		if (autoSaved) {
			saveBookmarkButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		} else {
			saveBookmarkButton = new ChangeColorButton ("option_button_disabled", this._style.backgroundColor, this._style.backgroundPressedColor);
		}
		saveBookmarkButton.x = 0.0f;
		saveBookmarkButton.y = currentY;
		saveBookmarkButton.scale = width / saveBookmarkButton.backgroundSprite.element.sourceSize.x;
		// The handler is attached only when enabled, so the disabled-looking button ignores
		// presses.
		if (autoSaved) {
			saveBookmarkButton.SignalRelease += HandleSaveBookmarkButtonSignalRelease;
		}
		saveBookmarkButton.AddLabel (this._style.fontNameBoldItalic, "Save bookmark", UIConstants.DIALOG_STYLE.textColor);
		saveBookmarkButton.label.scale = this._style.defaultLabelScale;
		AddChild (saveBookmarkButton);

		currentY -= buttonHeight;
		Button loadBookmarkButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		loadBookmarkButton.x = 0.0f;
		loadBookmarkButton.y = currentY;
		loadBookmarkButton.scale = width / loadBookmarkButton.backgroundSprite.element.sourceSize.x;
		loadBookmarkButton.SignalRelease += HandleLoadBookmarkButtonSignalRelease;
		loadBookmarkButton.AddLabel (this._style.fontNameBoldItalic, "Load bookmark", UIConstants.DIALOG_STYLE.textColor);
		loadBookmarkButton.label.scale = this._style.defaultLabelScale;
		AddChild (loadBookmarkButton);
		
		currentY -= buttonHeight;
		// Despite the variable name, this row is labelled Help and opens the help dialog.
		Button optionsButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		optionsButton.x = 0.0f;
		optionsButton.y = currentY;
		optionsButton.scale = width / optionsButton.backgroundSprite.element.sourceSize.x;
		optionsButton.SignalRelease += HandleHelpButtonSignalRelease;
		optionsButton.AddLabel (this._style.fontNameBoldItalic, "Help", UIConstants.DIALOG_STYLE.textColor);
		optionsButton.label.scale = this._style.defaultLabelScale;
		AddChild (optionsButton);
		
		currentY -= buttonHeight;
		Button creditsButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		creditsButton.x = 0.0f;
		creditsButton.y = currentY;
		creditsButton.scale = width / creditsButton.backgroundSprite.element.sourceSize.x;
		creditsButton.SignalRelease += HandleCreditsButtonSignalRelease;
		creditsButton.AddLabel (this._style.fontNameBoldItalic, "Credits", UIConstants.DIALOG_STYLE.textColor);
		creditsButton.label.scale = this._style.defaultLabelScale;
		AddChild (creditsButton);

		currentY -= buttonHeight;
		Button returnButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		returnButton.x = 0.0f;
		returnButton.y = currentY;
		returnButton.scale = width / returnButton.backgroundSprite.element.sourceSize.x;
		returnButton.SignalRelease += HandleReturnToTitleButtonSignalRelease;
		returnButton.AddLabel (this._style.fontNameBoldItalic, "Return to title", UIConstants.DIALOG_STYLE.textColor);
		returnButton.label.scale = this._style.defaultLabelScale;
		AddChild (returnButton);

		currentY -= buttonHeight;
		Button quitButton = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		quitButton.x = 0.0f;
		quitButton.y = currentY;
		quitButton.scale = width / quitButton.backgroundSprite.element.sourceSize.x;
		quitButton.SignalRelease += HandleQuitButtonSignalRelease;
		quitButton.AddLabel (this._style.fontNameBoldItalic, "Quit game", UIConstants.DIALOG_STYLE.textColor);
		quitButton.label.scale = this._style.defaultLabelScale;
		AddChild (quitButton);
	}

	protected void HandleResumeButtonSignalRelease (Button button)
	{
		// DialogId.NONE is used here and below to close the menu without opening another dialog.
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.NONE);
	}
	
	protected void HandleSaveBookmarkButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.SAVE_BOOKMARK);
	}
	
	protected void HandleLoadBookmarkButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.LOAD_BOOKMARK);
	}
	
	protected void HandleSettingsButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.SETTINGS);
	}
	
	protected void HandleHelpButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.HELP);
	}
	
	protected void HandleCreditsButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.CREDITS);
	}
	
	/// <summary>
	/// Switches to the title page, then dismisses the menu.
	/// </summary>
	protected void HandleReturnToTitleButtonSignalRelease (Button button)
	{
		EighthContinentBehaviour.INSTANCE.GoToPage ("title");
		EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.NONE);
	}
	
	protected void HandleQuitButtonSignalRelease (Button button)
	{
		// Unity ignores Application.Quit when running in the editor.
		Application.Quit ();
	}
}

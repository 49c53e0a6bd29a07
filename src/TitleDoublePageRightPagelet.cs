/// <summary>
/// Right page of the two-page title screen: a column of seven full-width menu buttons built in
/// Start. Choices that change the game go to the registered OptionSelectionListener as page ids
/// ("new_game", "extras" or a bookmark's current page). Loading, settings and help open dialogs
/// through the main behaviour instead. The disabled looks of Continue and Extras are chosen from
/// the preferences when the buttons are built, but their handlers check the preferences again on
/// each press.
/// </summary>
public class TitleDoublePageRightPagelet : FContainerPagelet, OptionSelector
{
	/// <summary>
	/// Set through SetOptionSelectionListener. While it is null, Continue does nothing and New game
	/// only clears the continue slot.
	/// </summary>
	protected OptionSelectionListener optionSelectionListener;
	
	protected float naturalWidth;
	protected float halfNaturalWidth;
	protected float naturalHeight;
	protected float halfNaturalHeight;
	
	public TitleDoublePageRightPagelet() : base(UIConstants.STYLE)
	{
		naturalWidth = UIConstants.GAME_WIDTH * 0.5f * 0.85f;
		halfNaturalWidth = naturalWidth * 0.5f;
		naturalHeight = UIConstants.GAME_HEIGHT * 0.85f;
		halfNaturalHeight = naturalHeight * 0.5f;
	}
	
	public void SetOptionSelectionListener(OptionSelectionListener optionSelectionListener)
	{
		this.optionSelectionListener = optionSelectionListener;
	}
	
	public override float GetWidth()
	{
		return naturalWidth;
	}
	
	public override float GetHeight()
	{
		return naturalHeight;
	}
	
	public override void Start()
	{
		CreateAndAddChildren();
	}
	
	protected void CreateAndAddChildren()
	{
		// Must match the seven buttons below, because the spacing divides the column into six gaps
		// between seven centres.
		int numMenuOptions = 7;
		
		Button continueButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		Button newGameButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		Button loadBookmarkButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		Button settingsButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		Button helpButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		Button extrasButton;
		if(Preferences.IsCompleted()) {
			extrasButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		} else {
			// Until the game is completed, Extras gets the disabled sprite but keeps the normal
			// label colour and its handler.
			extrasButton = new ChangeColorButton("option_button_disabled", _style.backgroundColor, _style.backgroundPressedColor);
		}
		Button quitButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		
		float optionButtonWidth = naturalWidth;
		// The button height follows the sprite's aspect ratio at full page width.
		float optionButtonHeight = optionButtonWidth * continueButton.backgroundSprite.element.sourceSize.y / continueButton.backgroundSprite.element.sourceSize.x;
		
		float optionsHeight = naturalHeight;
		float optionHeight = optionsHeight / (numMenuOptions-1);
		float minimumOptionHeight = optionButtonHeight*1.1f;
		if(optionHeight > minimumOptionHeight) // don't leave lots of space between options
		{
			// For example, a 600 page gives 100 per gap; with 50-tall buttons the 55 limit wins
			// and the column shrinks to 330.
			optionHeight = minimumOptionHeight;
			optionsHeight = optionHeight*(numMenuOptions-1);
		}
		
		// The first centre is at 48% of the column span above the middle, and six steps later the
		// last is at -52%. For a 330 column that runs from 158.4 down to -171.6.
		float currentOptionY = optionsHeight * 0.48f;
		continueButton.x = 0;
		continueButton.y = currentOptionY;
		continueButton.scale = optionButtonWidth / continueButton.backgroundSprite.element.sourceSize.x;
		continueButton.SignalRelease += HandleContinueButtonSignalRelease;
		// -1 means no continue slot is saved; the button is still wired up, and its handler
		// rechecks the slot.
		if(Preferences.GetContinueBookmarkSlotIndex() == -1)
		{
			continueButton.AddLabel(_style.fontNameBoldItalic, "Continue...", _style.textDisabledColor);
			continueButton.backgroundSprite.SetElementByName("option_button_disabled");
		}
		else
		{
			continueButton.AddLabel(_style.fontNameBoldItalic, "Continue...", _style.textColor);
		}
		continueButton.label.scale = _style.defaultLabelScale;
		AddChild(continueButton);
		
		currentOptionY -= optionHeight;
		newGameButton.x = 0;
		newGameButton.y = currentOptionY;
		newGameButton.scale = optionButtonWidth / newGameButton.backgroundSprite.element.sourceSize.x;
		newGameButton.SignalRelease += HandleNewGameButtonSignalRelease;
		newGameButton.AddLabel(_style.fontNameBoldItalic, "New game", _style.textColor);
		newGameButton.label.scale = _style.defaultLabelScale;
		AddChild(newGameButton);
		
		currentOptionY -= optionHeight;
		loadBookmarkButton.x = 0;
		loadBookmarkButton.y = currentOptionY;
		loadBookmarkButton.scale = optionButtonWidth / loadBookmarkButton.backgroundSprite.element.sourceSize.x;
		loadBookmarkButton.SignalRelease += HandleLoadBookmarkButtonSignalRelease;
		loadBookmarkButton.AddLabel(_style.fontNameBoldItalic, "Load bookmark", _style.textColor);
		loadBookmarkButton.label.scale = _style.defaultLabelScale;
		AddChild(loadBookmarkButton);
		
		currentOptionY -= optionHeight;
		settingsButton.x = 0;
		settingsButton.y = currentOptionY;
		settingsButton.scale = optionButtonWidth / settingsButton.backgroundSprite.element.sourceSize.x;
		settingsButton.SignalRelease += HandleSettingsButtonSignalRelease;
		settingsButton.AddLabel(_style.fontNameBoldItalic, "Settings", _style.textColor);
		settingsButton.label.scale = _style.defaultLabelScale;
		AddChild(settingsButton);
		
		currentOptionY -= optionHeight;
		helpButton.x = 0;
		helpButton.y = currentOptionY;
		helpButton.scale = optionButtonWidth / helpButton.backgroundSprite.element.sourceSize.x;
		helpButton.SignalRelease += HandleHelpButtonSignalRelease;
		helpButton.AddLabel(_style.fontNameBoldItalic, "Help", _style.textColor);
		helpButton.label.scale = _style.defaultLabelScale;
		AddChild(helpButton);
		
		currentOptionY -= optionHeight;
		extrasButton.x = 0;
		extrasButton.y = currentOptionY;
		extrasButton.scale = optionButtonWidth / extrasButton.backgroundSprite.element.sourceSize.x;
		extrasButton.SignalRelease += HandleExtrasButtonSignalRelease;
		extrasButton.AddLabel(_style.fontNameBoldItalic, "Extras", _style.textColor);
		extrasButton.label.scale = _style.defaultLabelScale;
		AddChild(extrasButton);
		
		currentOptionY -= optionHeight;
		quitButton.x = 0;
		quitButton.y = currentOptionY;
		quitButton.scale = optionButtonWidth / quitButton.backgroundSprite.element.sourceSize.x;
		quitButton.SignalRelease += HandleQuitButtonSignalRelease;
		quitButton.AddLabel(_style.fontNameBoldItalic, "Quit", _style.textColor);
		quitButton.label.scale = _style.defaultLabelScale;
		AddChild(quitButton);
	}
	
	protected void HandleContinueButtonSignalRelease(Button button)
	{
		if(optionSelectionListener != null && Preferences.GetContinueBookmarkSlotIndex() != -1)
		{
			// Fades out looping sounds, with argument 4, before the saved page is opened.
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoopsFade(4f);
			EighthContinentBehaviour.INSTANCE.currentBookmark = Preferences.LoadBookmarkSlot(Preferences.GetContinueBookmarkSlotIndex());
			// The flag is set before the listener runs, so the loaded page can see it.
			EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag("just_loaded");
			optionSelectionListener.OptionSelected(EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId());
		}
	}
	
	protected void HandleNewGameButtonSignalRelease(Button button)
	{
		// Cleared even when no listener is set, so Continue shows as disabled the next time this
		// menu is built.
		Preferences.SetContinueBookmarkSlotIndex(-1);
		
		if(optionSelectionListener != null)
		{
			optionSelectionListener.OptionSelected("new_game");
		}
	}
	
	protected void HandleLoadBookmarkButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.LOAD_BOOKMARK);
	}

	protected void HandleSettingsButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.SETTINGS);
	}

	protected void HandleHelpButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.HELP);
	}
	
	protected void HandleExtrasButtonSignalRelease(Button button)
	{
		if(Preferences.IsCompleted()) {
			if(optionSelectionListener != null)
			{
				optionSelectionListener.OptionSelected("extras");
			}
		} else {
			// A locked Extras only shows a message; the listener is not called.
			EighthContinentBehaviour.INSTANCE.ShowToast("Extras unlock after the\ngame has been completed!");
		}
	}

	protected void HandleQuitButtonSignalRelease(Button button)
	{
		UnityEngine.Application.Quit();
	}
}

/*
 * Single-page title screen that combines the illustration, title, credits and version of the left
 * page with the seven-option menu of the right page. The page is 85% of the full game width and
 * height. The illustration and credit column fill the left side, while half-width short buttons
 * stack down the right side starting below the title. Start builds everything, and the update loop
 * spawns ash flakes the same way the left page does. The button handlers follow the same rules:
 * choices go to the OptionSelectionListener, dialogs open through the main behaviour, and Continue
 * and Extras recheck the preferences on each press.
 */
using System;

public class TitleSinglePagePagelet : FContainerPagelet, OptionSelector
{
	protected OptionSelectionListener optionSelectionListener;
	
	protected float naturalWidth;
	protected float halfNaturalWidth;
	protected float naturalHeight;
	protected float halfNaturalHeight;
	
	/// <summary>
	/// Zero until the first update, so ash starts on the first update that has weather effects on
	/// and the pagelet not suspended.
	/// </summary>
	protected float nextAshCountdown;
	
	public TitleSinglePagePagelet() : base(UIConstants.STYLE)
	{
		naturalWidth = UIConstants.GAME_WIDTH * 0.85f;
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
		base.Start();
		
		CreateAndAddChildren();
	}
	
	public override void HandleUpdate()
	{
		if(!_isSuspended && Preferences.IsWeatherEffectsEnabled())
		{
			// Counts down by frame time; resetting to 0.03 to 0.06 seconds yields roughly 17 to 33
			// flakes per second.
			nextAshCountdown -= UnityEngine.Time.deltaTime;
			
			if(nextAshCountdown <= 0)
			{
				// Both bounds scale with game width plus height and are 1000 times apart.
				float minSpeed = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.00015f;
				float maxSpeed = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * 0.15f;
				
				AshManager.INSTANCE.AddAshflake(minSpeed, maxSpeed);
				
				nextAshCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
			}
		}
	}
	
	protected void CreateAndAddChildren()
	{
		FSprite illustration = new FSprite("protagonist");
		// Takes 75% of the page width, leaving the right side free for the menu; the height keeps
		// the source aspect ratio.
		float illustrationWidth = naturalWidth * 0.75f;
		float illustrationHeight = illustration.element.sourceSize.y * (illustrationWidth / illustration.element.sourceSize.x);
		illustration.anchorX = 0; // anchor to the left
		illustration.anchorY = 0; // anchor to the bottom
		// With a 0,0 anchor, this places the sprite's bottom-left corner on the page's bottom-left
		// corner.
		illustration.x = -halfNaturalWidth;
		illustration.y = -halfNaturalHeight;
		illustration.scale = illustrationHeight / illustration.element.sourceSize.y;
		AddChild(illustration);
		
		FSprite title = new FSprite("title");
		float titleWidth = naturalWidth;
		// The height is 80% of what the full width would give; titleHeight is reused later to
		// place the first menu button.
		float titleHeight = title.element.sourceSize.y * (titleWidth / title.element.sourceSize.x) * 0.8f;
		// The centre is lowered by half the title height so the title's top edge meets the page
		// top.
		title.y = halfNaturalHeight - titleHeight * 0.5f;
		title.scale = titleHeight / title.element.sourceSize.y;
		title.alpha = 1;
		AddChild(title);
		
		FLabel labelA = new FLabel(UIConstants.SHADOW_FONT_NAME, "By\nAlex Morgan");
		// The credit and version labels all share this x, which is 20% of the page width left of
		// centre.
		labelA.x = -halfNaturalWidth * 0.4f;
		labelA.y = halfNaturalHeight * 0.2f;
		labelA.color = _style.textColor;
		labelA.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(labelA);
		
		FLabel labelB = new FLabel(UIConstants.SHADOW_FONT_NAME, "Illustrated By\nJamie and\nSam Morgan");
		labelB.x = labelA.x;
		labelB.y = halfNaturalHeight * -0.05f;
		labelB.color = _style.textColor;
		labelB.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(labelB);
		
		FLabel labelC = new FLabel(UIConstants.SHADOW_FONT_NAME, "Music\nRivetSound");
		labelC.x = labelA.x;
		labelC.y = halfNaturalHeight * -0.3f;
		labelC.color = UIConstants.STYLE.textColor;
		labelC.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
		AddChild(labelC);
		
		FLabel labelD = new FLabel(UIConstants.SHADOW_FONT_NAME, "Version " + EighthContinentConstants.VERSION);
		labelD.color = UIConstants.STYLE.textColor;
		labelD.scale = 0.2f;
		labelD.x = labelA.x;
		// At 1.05 times the half height, the version line sits just below the page's bottom edge.
		labelD.y = -halfNaturalHeight * 1.05f;
		AddChild(labelD);
		
		// Seven buttons follow, so the spacing is computed for six gaps between their centres.
		int numMenuOptions = 7;
		
		Button continueButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		Button newGameButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		Button loadBookmarkButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		Button settingsButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		Button helpButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		Button extrasButton;
		if(Preferences.IsCompleted()) {
			extrasButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		} else {
			// Until the game is completed, Extras gets the short disabled sprite but keeps the
			// normal label colour and its handler.
			extrasButton = new ChangeColorButton("option_button_short_disabled", _style.backgroundColor, _style.backgroundPressedColor);
		}
		Button quitButton = new ChangeColorButton("option_button_short", _style.backgroundColor, _style.backgroundPressedColor);
		
		// Each button is half the page width.
		float optionButtonWidth = halfNaturalWidth;
		float optionButtonHeight = optionButtonWidth * continueButton.backgroundSprite.element.sourceSize.y / continueButton.backgroundSprite.element.sourceSize.x;
		
		// The column span is 75% of the page height. For example, 600 gives 450 and 75 per gap,
		// unless 1.1 times the button height is smaller.
		float optionsHeight = naturalHeight * 0.75f;
		float optionHeight = optionsHeight / (numMenuOptions-1);
		float minimumOptionHeight = optionButtonHeight*1.1f;
		if(optionHeight > minimumOptionHeight) // don't leave lots of space between options
		{
			optionHeight = minimumOptionHeight;
			optionsHeight = optionHeight*(numMenuOptions-1);
		}
		
		// The first centre sits below the title at 0.8 of the half height minus the title height,
		// for example 300 * 0.8 - 100 = 140. Each later button steps down one gap.
		float currentOptionY = halfNaturalHeight*0.8f - titleHeight;
		// Centring at halfNaturalWidth minus half the button width puts each button's right edge
		// on the page's right edge.
		continueButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		continueButton.y = currentOptionY;
		continueButton.scale = optionButtonWidth / continueButton.backgroundSprite.element.sourceSize.x;
		continueButton.SignalRelease += HandleContinueButtonSignalRelease;
		// With no saved continue slot, the button looks disabled through both its label colour and
		// the short disabled sprite, but it stays wired up.
		if(Preferences.GetContinueBookmarkSlotIndex() == -1)
		{
			continueButton.AddLabel(_style.fontNameBoldItalic, "Continue...", _style.textDisabledColor);
			continueButton.backgroundSprite.SetElementByName("option_button_short_disabled");
		}
		else
		{
			continueButton.AddLabel(_style.fontNameBoldItalic, "Continue...", _style.textColor);
		}
		continueButton.label.scale = _style.defaultLabelScale;
		AddChild(continueButton);
		
		currentOptionY -= optionHeight;
		newGameButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		newGameButton.y = currentOptionY;
		newGameButton.scale = optionButtonWidth / newGameButton.backgroundSprite.element.sourceSize.x;
		newGameButton.SignalRelease += HandleNewGameButtonSignalRelease;
		newGameButton.AddLabel(_style.fontNameBoldItalic, "New game", _style.textColor);
		newGameButton.label.scale = _style.defaultLabelScale;
		AddChild(newGameButton);
		
		currentOptionY -= optionHeight;
		loadBookmarkButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		loadBookmarkButton.y = currentOptionY;
		loadBookmarkButton.scale = optionButtonWidth / loadBookmarkButton.backgroundSprite.element.sourceSize.x;
		loadBookmarkButton.SignalRelease += HandleLoadBookmarkButtonSignalRelease;
		loadBookmarkButton.AddLabel(_style.fontNameBoldItalic, "Load bookmark", _style.textColor);
		loadBookmarkButton.label.scale = _style.defaultLabelScale;
		AddChild(loadBookmarkButton);
		
		currentOptionY -= optionHeight;
		settingsButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		settingsButton.y = currentOptionY;
		settingsButton.scale = optionButtonWidth / settingsButton.backgroundSprite.element.sourceSize.x;
		settingsButton.SignalRelease += HandleSettingsButtonSignalRelease;
		settingsButton.AddLabel(_style.fontNameBoldItalic, "Settings", _style.textColor);
		settingsButton.label.scale = _style.defaultLabelScale;
		AddChild(settingsButton);
		
		currentOptionY -= optionHeight;
		helpButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		helpButton.y = currentOptionY;
		helpButton.scale = optionButtonWidth / helpButton.backgroundSprite.element.sourceSize.x;
		helpButton.SignalRelease += HandleHelpButtonSignalRelease;
		helpButton.AddLabel(_style.fontNameBoldItalic, "Help", _style.textColor);
		helpButton.label.scale = _style.defaultLabelScale;
		AddChild(helpButton);
		
		currentOptionY -= optionHeight;
		extrasButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		extrasButton.y = currentOptionY;
		extrasButton.scale = optionButtonWidth / helpButton.backgroundSprite.element.sourceSize.x;
		extrasButton.SignalRelease += HandleExtrasButtonSignalRelease;
		extrasButton.AddLabel(_style.fontNameBoldItalic, "Extras", _style.textColor);
		extrasButton.label.scale = _style.defaultLabelScale;
		AddChild(extrasButton);
		
		currentOptionY -= optionHeight;
		quitButton.x = halfNaturalWidth - optionButtonWidth*0.5f;
		quitButton.y = currentOptionY;
		quitButton.scale = optionButtonWidth / helpButton.backgroundSprite.element.sourceSize.x;
		quitButton.SignalRelease += HandleQuitButtonSignalRelease;
		quitButton.AddLabel(_style.fontNameBoldItalic, "Quit", _style.textColor);
		quitButton.label.scale = _style.defaultLabelScale;
		AddChild(quitButton);
	}
	
	
	protected void HandleContinueButtonSignalRelease(Button button)
	{
		// Needs both a listener and a saved slot; otherwise pressing does nothing.
		if(optionSelectionListener != null && Preferences.GetContinueBookmarkSlotIndex() != -1)
		{
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoopsFade(4f);
			// The loaded bookmark becomes the behaviour's current bookmark, and the "just_loaded"
			// flag is set before the listener receives its current page id.
			EighthContinentBehaviour.INSTANCE.currentBookmark = Preferences.LoadBookmarkSlot(Preferences.GetContinueBookmarkSlotIndex());
			EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag("just_loaded");
			optionSelectionListener.OptionSelected(EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId());
		}
	}
	
	protected void HandleNewGameButtonSignalRelease(Button button)
	{
		// Clears the continue slot even without a listener, so a rebuilt menu shows Continue as
		// disabled.
		Preferences.SetContinueBookmarkSlotIndex(-1);
		
		if(optionSelectionListener != null)
		{
			optionSelectionListener.OptionSelected("new_game");
		}
	}
	
	protected void HandleLoadBookmarkButtonSignalRelease(Button button)
	{
		// The dialog buttons work without a listener.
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
			// Before the game is completed, pressing only shows a message.
			EighthContinentBehaviour.INSTANCE.ShowToast("Extras unlock after the\ngame has been completed!");
		}
	}

	protected void HandleQuitButtonSignalRelease(Button button)
	{
		// Ends the running application.
		UnityEngine.Application.Quit();
	}
}

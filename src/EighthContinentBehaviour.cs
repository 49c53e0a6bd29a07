/*
 * The game's main behaviour: it starts Futile, the preferences and the story, lays out the layers
 * on the stage (book, PDA, dialogs, toasts, effects), shows the book as one page in portrait and as
 * a spread in landscape, and navigates. Every navigation applies the page's visit actions to the
 * current bookmark, handles death, achievements, checkpoints and saves, the PDA, the page's sounds
 * and banner, and then turns the book to the page. It also shows the dialogs and the toasts.
 */
using System.Collections.Generic;
using UnityEngine;

public class EighthContinentBehaviour : MonoBehaviour, OptionSelectionListener
{
	public const float LOOP_FADE_SECONDS = 2.0f;
	public const float TOAST_SECONDS = 2.5f;
	public const float TOAST_FADE_SECONDS = 0.5f;

	public static EighthContinentBehaviour INSTANCE;

	public EighthContinentBookmark currentBookmark;
	public SoundPlayer soundPlayer;
	public Pda pda;

	protected EighthContinentStory story;
	protected EighthContinentPage currentPage;

	// One of the two is set, by the screen's orientation at start-up.
	protected EighthContinentSinglePageBrowser singlePageBrowser;
	protected EighthContinentDoublePageBrowser doublePageBrowser;

	protected FContainer browserLayer;
	protected FContainer pdaLayer;
	protected FContainer dialogLayer;
	protected FContainer toastLayer;
	protected FContainer effectsLayer;

	protected Button optionsButton;
	protected EighthContinentDialog currentDialog;

	// The loop the last page asked for, and its id in the sound player.
	protected string currentLoopSoundResourceId;
	protected int currentLoopId = -1;

	protected void Awake()
	{
		INSTANCE = this;

		soundPlayer = new SoundPlayer();

		int screenOrientation = Preferences.GetScreenOrientation();
		bool landscapeAllowed = screenOrientation != Preferences.SCREEN_ORIENTATION_PORTRAIT;
		bool portraitAllowed = screenOrientation != Preferences.SCREEN_ORIENTATION_LANDSCAPE;
		Futile.instance.Init(new FutileParams(landscapeAllowed, landscapeAllowed, portraitAllowed, portraitAllowed));

		UIConstants.Init();

		Preferences.Init();
		ApplyPreferences();

		story = new EighthContinentStory();

		browserLayer = new FContainer();
		Futile.stage.AddChild(browserLayer);
		pdaLayer = new FContainer();
		Futile.stage.AddChild(pdaLayer);
		dialogLayer = new FContainer();
		Futile.stage.AddChild(dialogLayer);
		toastLayer = new FContainer();
		Futile.stage.AddChild(toastLayer);
		effectsLayer = new FContainer();
		Futile.stage.AddChild(effectsLayer);

		AshManager.INSTANCE.SetAshRect(UIConstants.GAME_RECT);
		RainManager.INSTANCE.SetRainRect(UIConstants.GAME_RECT);
		effectsLayer.AddChild(AshManager.INSTANCE);
		effectsLayer.AddChild(RainManager.INSTANCE);
		effectsLayer.AddChild(SparkManager.INSTANCE);
		effectsLayer.AddChild(SmokeManager.INSTANCE);
		effectsLayer.AddChild(InventoryItemAddedAnimationEffectManager.INSTANCE);

		CreateBrowser();
		CreateOptionsButton();

		GoToPage("title");
	}

	protected void Update()
	{
		float seconds = Time.deltaTime;

		AshManager.INSTANCE.AlterWind(seconds);
		AshManager.INSTANCE.Update(seconds);
		RainManager.INSTANCE.Update(seconds);
		SparkManager.INSTANCE.Update(seconds);
		SmokeManager.INSTANCE.AlterWind(seconds);
		SmokeManager.INSTANCE.Update(seconds);
	}

	protected void ApplyPreferences()
	{
		// Keep-awake as KeepScreenAwakeCheckboxPagelet sets it.
		if(Preferences.IsKeepScreenAwake())
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
		else
		{
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}

		// Orientation as ScreenOrientationRadioButtonGroupPagelet sets it.
		int screenOrientation = Preferences.GetScreenOrientation();
		if(screenOrientation == Preferences.SCREEN_ORIENTATION_AUTO)
		{
			Futile.screen.AllowAutoRotate();
		}
		else if(screenOrientation == Preferences.SCREEN_ORIENTATION_PORTRAIT)
		{
			Futile.screen.AllowPortraitOnly();
		}
		else if(screenOrientation == Preferences.SCREEN_ORIENTATION_LANDSCAPE)
		{
			Futile.screen.AllowLandscapeOnly();
		}
	}

	protected void CreateBrowser()
	{
		FContainerBrowser browser;
		if(UIConstants.IsLandscape())
		{
			doublePageBrowser = new EighthContinentDoublePageBrowser();
			browser = doublePageBrowser;
		}
		else
		{
			singlePageBrowser = new EighthContinentSinglePageBrowser();
			browser = singlePageBrowser;
		}

		browser.SetSize(UIConstants.GAME_WIDTH, UIConstants.GAME_HEIGHT, 0.03f, 0.03f, 0.03f, 0.06f);
		browser.isTapPagingEnabled = Preferences.IsTapPagingEnabled();
		browser.isSwipePagingEnabled = Preferences.IsSwipePagingEnabled();
		browser.soundPlayer = soundPlayer;
		browserLayer.AddChild(browser);
	}

	// A plain button in the top-left corner, above the book, that opens the options dialog.
	protected void CreateOptionsButton()
	{
		Style style = UIConstants.STYLE;
		float width = Mathf.Min(UIConstants.GAME_WIDTH, UIConstants.GAME_HEIGHT) * 0.2f;

		optionsButton = new ChangeColorButton("option_button", style.backgroundColor, style.backgroundPressedColor);
		optionsButton.scale = width / optionsButton.backgroundSprite.element.sourceSize.x;
		optionsButton.AddLabel(style.fontNameBoldItalic, "Options", style.textColor);
		// The label scales with the button; it is kept within the button's width.
		optionsButton.label.scale = Mathf.Min(style.defaultLabelScale, optionsButton.backgroundSprite.element.sourceSize.x * 0.8f / optionsButton.label.GetPointWidth());

		float height = optionsButton.backgroundSprite.element.sourceSize.y * optionsButton.scale;
		float margin = width * 0.1f;
		optionsButton.x = -UIConstants.GAME_WIDTH * 0.5f + margin + width * 0.5f;
		optionsButton.y = UIConstants.GAME_HEIGHT * 0.5f - margin - height * 0.5f;
		optionsButton.SignalRelease += HandleOptionsButtonSignalRelease;
		optionsButton.isVisible = false;
		browserLayer.AddChild(optionsButton);
	}

	protected void HandleOptionsButtonSignalRelease(Button button)
	{
		ShowDialog(DialogId.OPTIONS);
	}

	public void OptionSelected(string pageId)
	{
		// The page an option was chosen on gives no second one while it turns away.
		if(singlePageBrowser != null ? singlePageBrowser.IsOptionPageTurningAway() : doublePageBrowser.IsOptionPageTurningAway())
		{
			return;
		}
		GoToPage(pageId);
	}

	public void GoToPage(string pageId)
	{
		if(pageId == null)
		{
			return;
		}

		if("title".Equals(pageId))
		{
			if(UIConstants.IsLandscape())
			{
				pageId = "title_landscape";
			}
			else
			{
				pageId = "title_portrait";
			}

			currentBookmark = Preferences.LoadTitleBookmark();
			if(pda != null)
			{
				pda.RemoveFromContainer();
				pda = null;
			}
			soundPlayer.StopAllLoopsFade(LOOP_FADE_SECONDS);
			soundPlayer.CancelAllDelayed();
		}

		EighthContinentPage page = (EighthContinentPage)story.GetPage(pageId);

		// A loader resumes at the saved page, whose actions were applied before it was saved.
		bool justLoaded = currentBookmark.IsFlagged("just_loaded");
		if(justLoaded)
		{
			currentBookmark.UnsetFlag("just_loaded");
		}
		else
		{
			// Visited and current before the options are built, since conditions test both.
			currentBookmark.SetPageVisited(pageId);
			currentBookmark.SetCurrentPageId(pageId);

			List<PageVisitAction> pageVisitActionList = page.GetPageVisitActionList();
			for(int i = 0; i < pageVisitActionList.Count; i++)
			{
				pageVisitActionList[i].Apply(currentBookmark);
			}

			string deathPageId = null;
			if(currentBookmark.GetCurrentBodyPoints() <= 0 && page.GetBodyDeathPageId() != null)
			{
				deathPageId = page.GetBodyDeathPageId();
			}
			else if(currentBookmark.GetCurrentMindPoints() <= 0 && page.GetMindDeathPageId() != null)
			{
				deathPageId = page.GetMindDeathPageId();
			}

			if(deathPageId != null)
			{
				currentBookmark.SetFlag("dead");
				GoToPage(deathPageId);
				return;
			}
		}

		// Checked before the saves below, so that the saved bookmark holds the unlocks.
		List<Achievement> unlockedAchievementList = EighthContinentAchievements.CheckForUnlockedAchievements();
		for(int i = 0; i < unlockedAchievementList.Count; i++)
		{
			currentBookmark.UnlockAchievement(unlockedAchievementList[i].GetId());
			ShowToast("Achievement unlocked:\n" + unlockedAchievementList[i].GetName());
		}

		if(!justLoaded)
		{
			SaveProgress(page);
		}

		if(currentBookmark.IsFlagged("pda"))
		{
			if(pda == null)
			{
				CreatePda();
			}
		}
		else if(pda != null)
		{
			pda.RemoveFromContainer();
			pda = null;
		}

		PlaySounds(page);

		if(page.GetPopupMessage() != null)
		{
			ShowToast(page.GetPopupMessage());
		}

		Debug.Log("page: " + pageId);
		optionsButton.isVisible = !pageId.StartsWith("title_");
		ShowPageInBrowser(page);
	}

	protected void SaveProgress(EighthContinentPage page)
	{
		int slotIndex = Preferences.GetContinueBookmarkSlotIndex();
		bool saved = false;

		if(page.checkpointName != null && slotIndex != -1)
		{
			Preferences.SaveCheckpointSlot(currentBookmark, slotIndex, page.checkpointName);
			saved = true;
		}

		if(currentBookmark.IsFlagged("autosave") && slotIndex != -1)
		{
			Preferences.SaveBookmarkSlot(currentBookmark, slotIndex);
			saved = true;
		}

		// The title bookmark keeps what the extras and the diary have been shown.
		if(currentBookmark.IsFlagged("title"))
		{
			Preferences.SaveTitleBookmark(currentBookmark);
			saved = true;
		}

		if(saved)
		{
			Preferences.Commit();
		}
	}

	// The PDA waits off screen at its off scale (0.5, as Pda.GetOffYPosition's example has it, whose
	// strip clears the page's first option) until it is switched on.
	protected void CreatePda()
	{
		float pdaScale = Mathf.Min(UIConstants.GAME_WIDTH / 340.0f, UIConstants.GAME_HEIGHT / 520.0f) * 0.9f;

		pda = new Pda();
		pda.SetScale(pdaScale);
		pda.SetOffScale(0.5f);
		pda.y = pda.GetOffYPosition();
		pdaLayer.AddChild(pda);
	}

	protected void PlaySounds(EighthContinentPage page)
	{
		List<DelayedAudioClip> soundEffectList = page.GetSoundEffectList();
		for(int i = 0; i < soundEffectList.Count; i++)
		{
			soundPlayer.PlayDelayed(soundEffectList[i]);
		}

		// No loop id keeps the current loop; "stop" ends it; another id, or the same one stopped
		// since (a mini-game's music stops every loop), starts it.
		string loopSoundResourceId = page.GetLoopSoundResourceId();
		if("stop".Equals(loopSoundResourceId))
		{
			soundPlayer.StopAllLoopsFade(LOOP_FADE_SECONDS);
		}
		else if(loopSoundResourceId != null && !(loopSoundResourceId.Equals(currentLoopSoundResourceId) && soundPlayer.IsLoopPlaying(currentLoopId)))
		{
			soundPlayer.StopAllLoopsFade(LOOP_FADE_SECONDS);
			currentLoopId = soundPlayer.StartLoopFade(loopSoundResourceId, LOOP_FADE_SECONDS);
			currentLoopSoundResourceId = loopSoundResourceId;
		}
	}

	// TurnToPage animates from the page on show, so the first page, a turn already under way and
	// the no-animation setting lay the page out at once instead.
	// A turn plays the page-turn sound itself; a page laid out at once after another plays it here.
	protected void ShowPageInBrowser(EighthContinentPage page)
	{
		bool changed = currentPage != null;
		bool turn = changed && Preferences.GetPageTurnAnimation() != Preferences.PAGE_TURN_ANIMATION_NONE;
		currentPage = page;

		if(singlePageBrowser != null)
		{
			if(turn && !singlePageBrowser.turningPageInProgress)
			{
				singlePageBrowser.TurnToPage(page);
				return;
			}
			singlePageBrowser.SetPage(page);
		}
		else
		{
			if(turn && !doublePageBrowser.turningPageInProgress)
			{
				doublePageBrowser.TurnToPage(page);
				return;
			}
			doublePageBrowser.SetPage(page);
		}

		if(changed && Preferences.IsPageTurnSoundEffectEnabled())
		{
			soundPlayer.Play("sounds/book_page_turn_001");
		}
	}

	public void UpdateLayout()
	{
		if(currentPage == null)
		{
			return;
		}

		if(singlePageBrowser != null)
		{
			singlePageBrowser.SetPage(currentPage, false);
		}
		else
		{
			doublePageBrowser.SetPage(currentPage, false);
		}
	}

	public void ShowDialog(DialogId dialogId)
	{
		if(currentDialog != null)
		{
			currentDialog.Hide();
			currentDialog = null;
		}

		EighthContinentDialog dialog = null;
		switch(dialogId)
		{
		case DialogId.NONE:
			return;
		case DialogId.OPTIONS:
			dialog = new OptionsDialog();
			break;
		case DialogId.SETTINGS:
			dialog = new SettingsDialog();
			break;
		case DialogId.HELP:
			HelpDialog helpDialog = new HelpDialog();
			helpDialog.Home();
			dialog = helpDialog;
			break;
		case DialogId.CREDITS:
			dialog = new CreditsDialog();
			break;
		case DialogId.LOAD_BOOKMARK:
			dialog = new LoadBookmarkDialog();
			break;
		case DialogId.SAVE_BOOKMARK:
			dialog = new SaveBookmarkDialog();
			break;
		case DialogId.FIGHT_HELP:
			dialog = new FightHelpDialog();
			break;
		case DialogId.HACK_HELP:
			dialog = new HackHelpDialog();
			break;
		case DialogId.SCAVENGE_HELP:
			dialog = new ScavengeHelpDialog();
			break;
		case DialogId.PDA_HELP:
			dialog = new PdaHelpDialog();
			break;
		case DialogId.JOURNAL_HELP:
			dialog = new JournalHelpDialog();
			break;
		case DialogId.VENDOR_HELP:
			dialog = new VendorHelpDialog();
			break;
		}

		dialog.SetScale(Mathf.Min(UIConstants.GAME_WIDTH / dialog.GetWidth(), UIConstants.GAME_HEIGHT / dialog.GetHeight()) * 0.9f);
		dialog.Show(dialogLayer);
		currentDialog = dialog;
	}

	// A notice that fades away by itself; notices shown together stack downwards.
	public void ShowToast(string message)
	{
		Debug.Log("toast: " + message.Replace("\n", " "));

		FLabel label = new FLabel(UIConstants.STYLE.fontNameBoldItalic, message);
		label.color = UIConstants.STYLE.textColor;
		label.scale = Mathf.Min(0.5f, UIConstants.GAME_WIDTH * 0.8f / label.GetPointWidth());

		FSprite backgroundSprite = new FSprite("notepaper");
		backgroundSprite.scaleX = (label.GetPointWidth() * 1.1f + 20.0f) / backgroundSprite.element.sourceSize.x;
		backgroundSprite.scaleY = (label.GetPointHeight() * 1.1f + 20.0f) / backgroundSprite.element.sourceSize.y;

		FContainer toast = new FContainer();
		toast.AddChild(backgroundSprite);
		toast.AddChild(label);
		toast.y = UIConstants.GAME_HEIGHT * (0.3f - 0.15f * toastLayer.GetChildCount());
		toastLayer.AddChild(toast);

		GoTweenConfig fadeConfig = new GoTweenConfig();
		fadeConfig.setDelay(TOAST_SECONDS);
		fadeConfig.floatProp("alpha", 0.0f);
		fadeConfig.onComplete(tween => toast.RemoveFromContainer());
		Go.to(toast, TOAST_FADE_SECONDS, fadeConfig);
	}

	public EighthContinentBookmark CreateNewBookmark()
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		bookmark.SetMaxBodyPoints(50);
		bookmark.SetCurrentBodyPoints(50);
		bookmark.SetMaxMindPoints(50);
		bookmark.SetCurrentMindPoints(50);
		// Continue before the initials are set resumes at the page that asks for them.
		bookmark.SetCurrentPageId("set_bookmark_name");
		return bookmark;
	}
}

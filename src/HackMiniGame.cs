/*
 * Runs a 61-second puzzle in which the player rotates wire tiles on an 8x8 board to carry power
 * from a feed at the top left to an exit at the bottom right. Start reads the page's config
 * parameters, generates the board, starts the theme and builds every sprite. The Start button
 * enters play, each tile tap rotates a board tile and redraws the live-wire path from the board's
 * connected path, and solving the board or running out of time ends the round. Apart from the
 * constructor's initial value, state changes only through SetState, which runs each transition's
 * side effects. HandleUpdate drives the timer, the lightning flash and the final win or lose
 * report.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HackMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface {

	/// <summary>
	/// States advance from awaiting start to playing, game over and finished; the skip button jumps
	/// from awaiting start straight to finished.
	/// </summary>
	public const int STATE_AWAITING_START = 0;
	public const int STATE_PLAYING = 1;
	public const int STATE_GAME_OVER = 2;
	public const int STATE_FINISHED = 3;

	protected HackTheme theme;
	protected HackBoard board;
	protected int difficulty;
	protected int state;
	protected bool isUsingBattery;
	protected float stateTime;
	protected bool playerWon;
	/// <summary>
	/// Remaining and full length of the current lightning flash, both set by StartLightning;
	/// HandleUpdate fades the overlay by their ratio.
	/// </summary>
	protected float lightningCountdown;
	protected float lightningInterval;
	/// <summary>
	/// Covers the whole 480x320 pagelet in local coordinates centred on the origin, from
	/// (-240,-160) to (240,160).
	/// </summary>
	protected Rect touchRect;
	protected FSprite backgroundLeft;
	protected FSprite backgroundMiddle;
	protected FSprite backgroundRight;
	protected FSprite wiresSprite;
	protected FSprite wiresExitSprite;
	protected FContainer batteryContainer;
	protected FSprite battery;
	protected ProgressBarFContainer batteryPowerBar;
	protected HackMeterContainer _powerMeter;
	protected Button startButton;
	protected Button _helpButton;
	protected FLabel startLabel;
	protected FSprite cover;
	protected FSprite redLedSprite;
	protected FSprite redLedUnlitSprite;
	protected FSprite greenLedSprite;
	protected Button gameOverButton;
	protected FLabel gameOverLabel;
	protected Button skipButton;
	protected FLabel skipLabel;
	protected FSprite lightningSprite;
	protected GoTween coverAwayTween;
	protected FSprite pausedHidingSprite;
	protected FLabel pausedLabel;
	/// <summary>
	/// Indexed [x, y] exactly like the board's tiles, so a pressed button's indices are its tile
	/// coordinates.
	/// </summary>
	protected ChangeElementButton[,] tileButtons = new ChangeElementButton[8, 8];
	/// <summary>
	/// Every live-wire sprite currently on screen, kept so they can be removed and flickered
	/// together.
	/// </summary>
	protected List<FSprite> liveWireList = new List<FSprite>();
	protected float liveWireSparkleCountdown = 0.1f;
	protected bool _practiceMode;
	protected MiniGamePracticeStats _stats;
	/// <summary>
	/// Seconds left in the round, recomputed each playing frame and read for practice best times.
	/// </summary>
	protected float _timeLeft;
	/// <summary>
	/// Scratch vector shared by AddSparks and AddSmoke; each call overwrites it before converting
	/// to global coordinates.
	/// </summary>
	protected Vector2 v = new Vector2(0f, 0f);

	/// <summary>
	/// The board exists from construction so Start can generate it before building the tile buttons
	/// that mirror it.
	/// </summary>
	public HackMiniGame () : base () {
		board = new HackBoard(this);
		_maximized = false;
		state = STATE_AWAITING_START;
		touchRect = new Rect(-240f, -160f, 480f, 320f);
	}

	/// <summary>
	/// Registration as a touch target is paired with removal in HandleRemovedFromStage, so the
	/// pagelet receives touches only while on stage.
	/// </summary>
	public override void HandleAddedToStage () {
		base.HandleAddedToStage() ;
		Futile.touchManager.AddSingleTouchTarget(this);
	}

	public override void HandleRemovedFromStage () {
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}

	public override float GetWidth () {
		return 480f;
	}

	public override float GetHeight () {
		return 320f;
	}

	/// <summary>
	/// Practice is on only when the "practice" parameter is exactly "true"; then the theme is
	/// random and no battery is used. Otherwise the theme comes from the "theme" parameter, and a
	/// battery is used unless "battery" is exactly "false". A missing key leaves the value null, so
	/// it still means a battery.
	/// </summary>
	public override void Start () {
		string practiceModeValue;
		_configParametersDictionary.TryGetValue("practice", out practiceModeValue);
		if ("true".Equals(practiceModeValue)) {
			_practiceMode = true;
			_stats = Preferences.LoadMiniGamePracticeStats("hackPracticeStats");
			theme = HackThemes.GetRandomTheme();
			string difficultyValue;
			_configParametersDictionary.TryGetValue("difficulty", out difficultyValue);
			difficulty = MiniGameConstants.GetDifficulty(difficultyValue);
			board.GenerateRandomBoard(difficulty);
			isUsingBattery = false;
		} else {
			string themeValue;
			_configParametersDictionary.TryGetValue("theme", out themeValue);
			theme = HackThemes.GetTheme(themeValue);
			string difficultyValue;
			_configParametersDictionary.TryGetValue("difficulty", out difficultyValue);
			difficulty = MiniGameConstants.GetDifficulty(difficultyValue);
			board.GenerateRandomBoard(difficulty);
			string batteryValue;
			_configParametersDictionary.TryGetValue("battery", out batteryValue);
			if ("false".Equals(batteryValue)) {
				isUsingBattery = false;
			} else {
				isUsingBattery = true;
			}
		}
		// SetParent must precede theme.Start, since a theme such as BusTheme starts its sounds
		// through the parent; the sprites built next read the theme's names and tints.
		theme.SetParent(this);
		theme.Start();

		CreateAndAddChildren();
		
		base.Start();
	}

	public override void Suspend () {
		theme.Pause();
		base.Suspend();
	}

	public override void Resume () {
		theme.Resume();
		base.Resume();
	}

	public override void Stop () {
		theme.Stop();
		base.Stop();
	}
	
	/// <summary>
	/// The theme keeps updating while the game is paused and stops only when suspended; the pause
	/// button pauses the theme itself instead.
	/// </summary>
	public override void HandleUpdate () {
		if (!_isSuspended) {
			theme.Update(Time.deltaTime);

			if (!_isPaused) {
			
				stateTime += Time.deltaTime;
				if (state == STATE_PLAYING) {
					SparkleLiveWires(Time.deltaTime);
					
					// The round lasts 61 seconds of state time. Example: 31 seconds after play
					// starts, _timeLeft is 30 and the meter proportion is (30 - 1) / 60, about
					// 0.48; the proportion reaches 0 when one second remains.
					_timeLeft = 61f - stateTime;
	
					if (_timeLeft <= 0) {
						SetState(STATE_GAME_OVER);
					}
	
					// During the first second the meter is left to the one-second fill tween
					// started in SetState.
					if (_timeLeft < 60f) {
						float proportion = (_timeLeft - 1f) / 60f;
						_powerMeter.SetProportion(proportion);
						if (isUsingBattery) {
							batteryPowerBar.SetProportion(proportion);
						}
					}
				}
				else if (state == STATE_GAME_OVER) {
					SparkleLiveWires(Time.deltaTime);
				}
				else if (state == STATE_FINISHED) {
					// The result is reported each frame while minimized; the game-over and skip
					// handlers request a minimize when maximized so the report can happen.
					if (!_maximized) {
						if (playerWon) {
							optionSelectionListener.OptionSelected(winPageId);
						} else {
							optionSelectionListener.OptionSelected(losePageId);
						}
					}
				}
			}

			// Runs outside the pause check, so a flash already started keeps fading while paused.
			if (lightningCountdown > 0) {
				lightningCountdown -= Time.deltaTime;
				// Example: with a 0.5-second flash and 0.25 seconds left, flashiness is 0.5 and
				// alpha 0.4, halved to 0.2 on about half the frames to give a flicker.
				float flashiness = lightningCountdown / lightningInterval;
				if (flashiness > 1) {
					flashiness = 1;
				}
				float newAlpha = 0.8f * flashiness;
				if (newAlpha < 0) {
					newAlpha = 0;
				} else if (newAlpha > 0.8f) {
					newAlpha = 0.8f;
				}
				if (UnityEngine.Random.Range(0, 2) == 0) {
					newAlpha = newAlpha / 2;
				}
				lightningSprite.alpha = newAlpha;
				lightningSprite.isVisible = true;
			} else {
				lightningSprite.isVisible = false;
			}
		}
	}

	/// <summary>
	/// Converts the local point to global coordinates before passing it to the shared SparkManager
	/// together with this pagelet's scale; AddSmoke does the same for smoke.
	/// </summary>
	public void AddSparks (float x, float y) {
		v.Set(x, y);
		Vector2 globalPosition = LocalToGlobal(v);
		SparkManager.INSTANCE.AddSparks(globalPosition.x, globalPosition.y, scale);
	}

	public void AddSmoke (float x, float y) {
		v.Set(x, y);
		Vector2 globalPosition = LocalToGlobal(v);
		SmokeManager.INSTANCE.AddSmoke(globalPosition.x, globalPosition.y, scale);
	}

	/// <summary>
	/// The spawn point depends only on scale and the game's width and height; velocity varies
	/// randomly between 198 and 202.
	/// </summary>
	public void AddRaindrop () {
		float x = 0.25f * scale;
		float y = (UIConstants.GAME_WIDTH + UIConstants.GAME_HEIGHT) * scale;
		float velocity = 200f + UnityEngine.Random.Range(-2f, 2f);
		RainManager.INSTANCE.AddRaindrop(x, y, velocity);
	}

	/// <summary>
	/// Setting both values equal starts the flash at full strength; HandleUpdate then fades it out
	/// over the given seconds.
	/// </summary>
	public void StartLightning (float seconds) {
		lightningInterval = seconds;
		lightningCountdown = seconds;
	}

	public int GetState () {
		return state;
	}
		
	/// <summary>
	/// Does nothing when the state is unchanged, so side effects run once per transition; stateTime
	/// restarts at zero, which is what starts the 61-second timer on entering play.
	/// </summary>
	protected void SetState (int state) {
		if (this.state != state) {
			this.state = state;
			this.stateTime = 0;
			if (state == STATE_PLAYING) {
				// The help and pause buttons share one position, so the help button is swapped for
				// the pause button once play begins.
				_helpButton.RemoveFromContainer();
				AddChild(_pauseButton);
				// Move the title cover away.
				GoTweenConfig coverAwayConfig = new GoTweenConfig();
				// The cover falls off screen with a random tilt over three seconds and is removed
				// by RemoveCover when the tween completes.
				coverAwayConfig.floatProp("y", -2000, false);
				coverAwayConfig.floatProp("rotation", UnityEngine.Random.Range(-135f, 45f), false);
				coverAwayConfig.setEaseType(GoEaseType.Linear);
				coverAwayConfig.onComplete(RemoveCover);
				coverAwayTween = Go.to(cover, 3f, coverAwayConfig);
				if (isUsingBattery) {
					batteryContainer.isVisible = true;
				}
				startLabel.isVisible = false;
				startButton.isVisible = false;
				if (isUsingBattery) {
					AddSparks(-206, 74);
					AddSparks(-190, 74);
					_soundPlayer.Play("sounds/hack/zap", 1f);
				} else {
					_soundPlayer.Play("sounds/hack/switch", 1f);
				}
				GoTweenConfig meterGoToConfig = new GoTweenConfig();
				// Fills the power meter to full over one second, before HandleUpdate starts
				// draining it.
				meterGoToConfig.floatProp("currentProportion", 1, false);
				meterGoToConfig.setEaseType(GoEaseType.BounceOut);
				Go.to(_powerMeter, 1f, meterGoToConfig);
				
				AddLiveWireSprites();
				
				// Consume the battery...
				if (isUsingBattery) {
					// The battery is taken from the inventory and the bookmark saved as soon as
					// play starts, whatever the outcome.
					EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
					Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, Preferences.GetContinueBookmarkSlotIndex());
					Preferences.Commit();
				}
			}
			else if (state == STATE_GAME_OVER) {
				// A win is judged from the board at this moment, both when a rotation solves it
				// and when time runs out.
				playerWon = board.IsSolved();
				string gameOverMessage = null;
				if (playerWon) {
					redLedSprite.RemoveFromContainer();
					greenLedSprite.SetElementByName("green_led");
					theme.PlayWinSound();
					gameOverMessage = "Hack successful!";
				} else {
					Go.to(redLedSprite, 0.5f, new GoTweenConfig().floatProp("alpha", 0));
					RemoveLiveWireSprites();
					theme.PlayLoseSound();
					gameOverMessage = "Hack failed!";
				}
				if (_practiceMode) {
					if (playerWon) {
						_stats.wonCountList[difficulty]++;
						// Best scores are stored as time left in hundredths of a second. Example:
						// winning with 23.456 seconds left beats a stored 2000 (20.00 s), stores
						// 2345, and shows a fastest time of 60 - 23.456 = 36.54 seconds.
						float oldTimeLeft = _stats.bestScoreList[difficulty] / 100f;
						if (_timeLeft > oldTimeLeft) {
							int newTimeLeftValue = (int) (_timeLeft * 100);
							_stats.bestScoreList[difficulty] = newTimeLeftValue;
							float currentRecordTime = 60f - _timeLeft;
							gameOverMessage = "New fastest: " + currentRecordTime.ToString("0.00") + " seconds!";
						}
					}
					// The played count rises on every finish and the won count only on wins; all
					// stats lists are indexed by difficulty.
					_stats.playedCountList[difficulty]++;
					Preferences.SaveMiniGamePracticeStats("hackPracticeStats", _stats);
				}
				_pauseButton.RemoveFromContainer();
				gameOverButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
				// The game-over button and label start at scale 0 and pop up to 0.7 and 0.4 over a
				// quarter second.
				gameOverButton.scale = 0;
				gameOverButton.SignalRelease += HandleGameOverButtonSignalRelease;
				AddChild(gameOverButton);
				gameOverLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, gameOverMessage);
				gameOverLabel.scale = 0;
				gameOverLabel.color = UIConstants.HACK_STYLE.textColor;
				AddChild(gameOverLabel);
	
				GoTweenConfig buttonPopConfig = new GoTweenConfig();
				buttonPopConfig.floatProp("scale", 0.7f, false);
				buttonPopConfig.setEaseType(GoEaseType.QuadOut);
				Go.to(gameOverButton, 0.25f, buttonPopConfig);
				GoTweenConfig labelPopConfig = new GoTweenConfig();
				labelPopConfig.floatProp("scale", 0.4f, false);
				labelPopConfig.setEaseType(GoEaseType.QuadOut);
				Go.to(gameOverLabel, 0.25f, labelPopConfig);
			}
		}
	}

	/// <summary>
	/// Children are drawn in the order added: backgrounds, decal and shadow, the fixed feed wires,
	/// the help button, battery and meter, the tile grid, the cover over the grid, the LEDs, the
	/// lightning overlay, then the maximize and start buttons on top. Live-wire sprites, added
	/// later, go above all of these. The pause button is built here but added only on entering
	/// play.
	/// </summary>
	protected void CreateAndAddChildren () {
		backgroundLeft = new FSprite(theme.GetLeftBackgroundName());
		backgroundLeft.x = -200f;
		backgroundLeft.color = theme.GetLeftAndRightBackgroundTint();
		// Each background is scaled so its height fills the 320-unit pagelet.
		backgroundLeft.scale = 320f / backgroundLeft.height;
		AddChild(backgroundLeft);

		backgroundMiddle = new FSprite(theme.GetMiddleBackgroundName());
		backgroundMiddle.color = theme.GetMiddleBackgroundTint();
		backgroundMiddle.scale = 320f / backgroundMiddle.height;
		AddChild(backgroundMiddle);

		backgroundRight = new FSprite(theme.GetRightBackgroundName());
		backgroundRight.x = 200f;
		backgroundRight.color = theme.GetLeftAndRightBackgroundTint();
		backgroundRight.scale = 320f / backgroundRight.height;
		AddChild(backgroundRight);

		if (theme.GetDecalName() != null) {
			FSprite decal = new FSprite(theme.GetDecalName());
			decal.scale = 320f / decal.height;
			AddChild(decal);
		}

		FSprite shadow = new FSprite("hack_shadow");
		shadow.scale = 4f;
		AddChild(shadow);

		if (isUsingBattery) {
			FSprite wires = new FSprite("wires");
			wires.x = -200f;
			wires.y = 120f;
			wires.scale = 80f / (wires.width * 960f / 1200f);
			AddChild(wires);
		} else {
			// Without a battery, four tile-sized pieces drawn with the tile art form a fixed feed
			// wire in the top-left corner, left of the grid.
			FSprite leftRight = new FSprite("left_right");
			leftRight.x = -180f;
			leftRight.y = 140f;
			leftRight.scale = 40f / (leftRight.width * 960f / 1200f);
			AddChild(leftRight);
			
			leftRight = new FSprite("bottom_right");
			leftRight.x = -220f;
			leftRight.y = 140f;
			leftRight.scale = 40f / (leftRight.width * 960f / 1200f);
			AddChild(leftRight);
			
			leftRight = new FSprite("top_right");
			leftRight.x = -220f;
			leftRight.y = 100f;
			leftRight.scale = 40f / (leftRight.width * 960f / 1200f);
			AddChild(leftRight);
			
			leftRight = new FSprite("wires_exit");
			leftRight.x = -180f;
			leftRight.y = 100f;
			leftRight.scale = 40f / (leftRight.width * 960f / 1200f);
			AddChild(leftRight);
		}
		// The exit stub sits just right of the bottom-right tile, whose centre is (140,-140),
		// where the solved path leaves the grid.
		wiresExitSprite = new FSprite("wires_exit");
		wiresExitSprite.x = 180f;
		wiresExitSprite.y = -140f;
		wiresExitSprite.scale = 40f / (wiresExitSprite.width * 960f / 1200f);
		AddChild(wiresExitSprite);

		// Pause/Start Button
		_pauseButton = new ChangeColorToggleButton("pause", "play", UIConstants.HACK_STYLE.color, UIConstants.HACK_STYLE.pressedColor);
		_pauseButton.x = 200f;
		_pauseButton.y = 40f;
		_pauseButton.scale = 80f / _pauseButton.backgroundSprite.element.sourceSize.x;
		_pauseButton.SignalRelease += HandlePauseResumeButtonRelease;
		// Help Button
		_helpButton = new ChangeColorButton("help", UIConstants.HACK_STYLE.color, UIConstants.HACK_STYLE.pressedColor);
		_helpButton.x = 200f;
		_helpButton.y = 40f;
		_helpButton.scale = 80f / _helpButton.backgroundSprite.element.sourceSize.x;
		_helpButton.SignalRelease += HandleHelpButtonRelease;
		AddChild(_helpButton);

		if (isUsingBattery) {
			batteryContainer = new FContainer();
			batteryContainer.isVisible = false;
			batteryContainer.x = -200f;
			batteryContainer.y = 23f;
	
			battery = new FSprite("hack_battery");
			battery.scale = 80f / (battery.width * 960f / 1200f);
			batteryContainer.AddChild(battery);
	
			batteryPowerBar = new SmoothProgressBarFContainer("power_", 12);
			batteryPowerBar.SetBackground("power_background");
			batteryPowerBar.x = 10f;
			batteryPowerBar.y = 1f;
			batteryPowerBar.scale = 0.4f;
			// The battery bar starts full and is drained by HandleUpdate alongside the meter.
			batteryPowerBar.SetProportion(1);
			batteryContainer.AddChild(batteryPowerBar);
	
			AddChild(batteryContainer);
		}

		_powerMeter = new HackMeterContainer();
		_powerMeter.x = -200f;
		_powerMeter.y = -120f;
		_powerMeter.SetProportion(0);
		AddChild(_powerMeter);

		HackTile[,] tiles = board.GetTiles();
		for (int x = 0; x < 8; x++) {
			for (int y = 0; y < 8; y++) {
				// Compute the center of the tile.
				float centerX = 80f + (x * 40f) + 20f - 240f;
				float centerY = 320f - (y * 40f) - 20f - 160f;
				
				string normalElementName = GetHackTileButtonNormal(tiles[x, y]);
				string activeElementName = GetHackTileButtonActive(tiles[x, y]);
				tileButtons[x, y] = new ChangeElementButton(normalElementName, activeElementName);
				tileButtons[x, y].x = centerX;
				tileButtons[x, y].y = centerY;
				tileButtons[x, y].scale = 40f / (tileButtons[x, y].backgroundSprite.width * 960f / 1200f);
				tileButtons[x, y].SignalRelease += HandleTileButtonRelease;
				AddChild(tileButtons[x, y]);
			}
		}

		cover = new FSprite(theme.GetCoverName());
		cover.color = theme.GetCoverTint();
		if (theme.IsCoverFlipped()) {
			cover.rotation = 180f;
		}
		cover.scale = 320f / cover.height;
		AddChild(cover);
		
		redLedUnlitSprite = new FSprite("red_led_unlit");
		redLedUnlitSprite.x = 190f;
		redLedUnlitSprite.y = -80f;
		redLedUnlitSprite.scale = 0.4f;
		AddChild(redLedUnlitSprite);
		
		redLedSprite = new FSprite("red_led");
		redLedSprite.x = 190f;
		redLedSprite.y = -80f;
		redLedSprite.scale = 0.4f;
		AddChild(redLedSprite);
		
		greenLedSprite = new FSprite("green_led_unlit");
		greenLedSprite.x = 210f;
		greenLedSprite.y = -80f;
		greenLedSprite.scale = 0.4f;
		AddChild(greenLedSprite);

		lightningSprite = new FSprite("lightning");
		lightningSprite.scaleX = 480f / lightningSprite.element.sourceSize.x;
		lightningSprite.scaleY = 320f / lightningSprite.element.sourceSize.y;
		// The lightning overlay covers the whole pagelet and stays hidden until a flash starts.
		lightningSprite.isVisible = false;
		AddChild(lightningSprite);
	
		// Minimize/Maximize Button
		_maximizeButton = new ChangeColorToggleButton("maximize", "minimize", UIConstants.HACK_STYLE.color, UIConstants.HACK_STYLE.pressedColor);
		_maximizeButton.x = 200f;
		_maximizeButton.y = 120f;
		_maximizeButton.scale = 80f / _maximizeButton.backgroundSprite.element.sourceSize.x;
		_maximizeButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild(_maximizeButton);

		startButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
		startButton.scale = 0.7f;
		startButton.SignalRelease += HandleStartButtonSignalRelease;
		AddChild(startButton);
		startLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, "Start!");
		startLabel.scale = 0.7f;
		startLabel.color = UIConstants.HACK_STYLE.textColor;
		AddChild(startLabel);
		// Skipping is offered only outside practice and when preferences allow it; the start and
		// skip buttons are then placed 45 units above and below centre.
		if (!_practiceMode && Preferences.IsMinigameSkippingAllowed()) {
			startButton.y = 45f;
			startLabel.y = 45f;
			skipButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
			skipButton.x = 0;
			skipButton.y = -45f;
			skipButton.scale = 0.7f;
			skipButton.SignalRelease += HandleSkipButtonRelease;
			AddChild(skipButton);
			skipLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, "Skip game...");
			skipLabel.x = skipButton.x;
			skipLabel.y = skipButton.y;
			skipLabel.scale = 0.7f;
			skipLabel.color = UIConstants.HACK_STYLE.textColor;
			AddChild(skipLabel);
		}
	}

	protected void HandleStartButtonSignalRelease (Button button) {
		SetState(STATE_PLAYING);
		// The skip button exists only when it was offered, so it is removed only then.
		if (skipButton != null) {
			skipButton.RemoveFromContainer();
			skipLabel.RemoveFromContainer();
		}
	}

	/// <summary>
	/// Disabling the maximize button keeps the pagelet minimized, which HandleUpdate needs in order
	/// to report the result.
	/// </summary>
	protected void HandleGameOverButtonSignalRelease (Button button) {
		SetState(STATE_FINISHED);
		_maximizeButton.isEnabled = false;
		if (_maximized) {
			RequestMinimize();
		}
		gameOverButton.RemoveFromContainer();
		gameOverLabel.RemoveFromContainer();
	}

	/// <summary>
	/// Skipping consumes the battery just as starting would and counts as a win, going straight to
	/// finished without a game-over screen.
	/// </summary>
	protected void HandleSkipButtonRelease (Button button) {
		if (isUsingBattery) {
			EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
			Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, Preferences.GetContinueBookmarkSlotIndex());
			Preferences.Commit();
		}
		playerWon = true;
		SetState(STATE_FINISHED);
		_maximizeButton.isEnabled = false;
		if (_maximized) {
			RequestMinimize();
		}
		skipButton.RemoveFromContainer();
		skipLabel.RemoveFromContainer();
		startButton.RemoveFromContainer();
		startLabel.RemoveFromContainer();
	}

	/// <summary>
	/// Pausing works only during play; the dim overlay and label are created fresh on each pause
	/// and removed on resume.
	/// </summary>
	protected void HandlePauseResumeButtonRelease (Button button) {
		if (state == STATE_PLAYING) {
			isPaused = !isPaused;
			if (isPaused) {
				theme.Pause();
				pausedHidingSprite = new FSprite("dialog_layer_background");
				pausedHidingSprite.alpha = 0.75f;
				pausedHidingSprite.scale = 160f;
				AddChild(pausedHidingSprite);
				pausedLabel = new FLabel(UIConstants.HACK_STYLE.fontNameBoldItalic, "Paused");
				pausedLabel.scale = 0.4f;
				pausedLabel.color = Color.white;
				AddChild(pausedLabel);
			} else {
				theme.Resume();
				if (pausedHidingSprite != null) {
					pausedHidingSprite.RemoveFromContainer();
				}
				if (pausedLabel != null) {
					pausedLabel.RemoveFromContainer();
				}
			}
		}
	}

	/// <summary>
	/// Disables the button, then asks for whichever size the pagelet is not currently in.
	/// </summary>
	protected void HandleMinMaxButtonRelease (Button button) {
		_maximizeButton.isEnabled = false;
		if (!_maximized) {
			RequestMaximize();
		} else {
			RequestMinimize();
		}
	}

	protected void HandleHelpButtonRelease (Button button) {
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.HACK_HELP);
	}

	/// <summary>
	/// An el's four alignments map to its corners in clockwise order, matching
	/// HackTile.RotateClockwise. A straight is vertical for NORTH and horizontal for EAST, and any
	/// other alignment or type yields null.
	/// </summary>
	protected string GetHackTileButtonNormal (HackTile hackTile) {
		string elementName = null;
		if (hackTile.type == HackTile.TYPE_CROSSOVER) {
			elementName = "crossover";
		}
		else if (hackTile.type == HackTile.TYPE_EL) {
			if (hackTile.alignment == HackTile.NORTH) {
				elementName = "top_right";
			}
			else if (hackTile.alignment == HackTile.EAST) {
				elementName = "bottom_right";
			}
			else if (hackTile.alignment == HackTile.SOUTH) {
				elementName = "bottom_left";
			}
			else if (hackTile.alignment == HackTile.WEST) {
				elementName = "top_left";
			}
		}
		else if (hackTile.type == HackTile.TYPE_STRAIGHT) {
			if (hackTile.alignment == HackTile.NORTH) {
				elementName = "top_bottom";
			}
			else if (hackTile.alignment == HackTile.EAST) {
				elementName = "left_right";
			}
		}
		return elementName;
	}

	/// <summary>
	/// Same mapping as GetHackTileButtonNormal with each name suffixed _active, for the pressed
	/// look.
	/// </summary>
	protected string GetHackTileButtonActive (HackTile hackTile) {
		string elementName = null;
		if (hackTile.type == HackTile.TYPE_CROSSOVER) {
			elementName = "crossover_active";
		}
		else if (hackTile.type == HackTile.TYPE_EL) {
			if (hackTile.alignment == HackTile.NORTH) {
				elementName = "top_right_active";
			}
			else if (hackTile.alignment == HackTile.EAST) {
				elementName = "bottom_right_active";
			}
			else if (hackTile.alignment == HackTile.SOUTH) {
				elementName = "bottom_left_active";
			}
			else if (hackTile.alignment == HackTile.WEST) {
				elementName = "top_left_active";
			}
		}
		else if (hackTile.type == HackTile.TYPE_STRAIGHT) {
			if (hackTile.alignment == HackTile.NORTH) {
				elementName = "top_bottom_active";
			}
			else if (hackTile.alignment == HackTile.EAST) {
				elementName = "left_right_active";
			}
		}
		return elementName;
	}

	/// <summary>
	/// Taps count only during unpaused play.
	/// </summary>
	protected void HandleTileButtonRelease (Button button) {
		if (_isPaused) {
			return;
		}
		if (state != STATE_PLAYING) {
			return;
		}
		
		int x = 0;
		int y = 0;
		bool buttonFound = false;
		// Finds the pressed button's indices by scanning the grid; both loops break so x and y
		// keep the matching cell.
		for (x = 0; x < 8; x++) {
			for (y = 0; y < 8; y++) {
				if (button == tileButtons[x, y]) {
					buttonFound = true;
					break;
				}
			}
			if (buttonFound) {
				break;
			}
		}

		HackTile hackTile = board.GetTile(x, y);
		// Crossovers never rotate, so tapping one changes nothing. For other tiles the button art
		// is recomputed from the rotated tile and the whole live-wire path is rebuilt.
		if (hackTile.type != HackTile.TYPE_CROSSOVER) {
			board.RotateTile(x, y);
			tileButtons[x, y].SetElements(GetHackTileButtonNormal(hackTile), GetHackTileButtonActive(hackTile));
			
			RemoveLiveWireSprites();
			AddLiveWireSprites();
			
			// Solving the board ends the round at once, before the timer runs out.
			if (board.IsSolved()) {
				SetState(STATE_GAME_OVER);
			}
		}
	}
	
	protected void RemoveLiveWireSprites () {
		for (int i = 0; i < liveWireList.Count; i++) {
			liveWireList[i].RemoveFromContainer();
		}
		// Clearing after removal keeps the list in step with what is on screen.
		liveWireList.Clear();
	}

	/// <summary>
	/// Draws the powered wire in four parts. Fixed feed pieces depend on the battery choice. A
	/// piece enters tile (0,0) from the left when the connected path has any tile, and one piece
	/// sits on each border between consecutive path tiles. An exit piece appears at (160,-140) once
	/// the board is solved.
	/// </summary>
	protected void AddLiveWireSprites () {
		if (isUsingBattery) {
			FSprite liveWireSprite = new FSprite("live_wire_east");
			liveWireSprite.x = -183.5f;
			liveWireSprite.y = 140f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);

			liveWireSprite = new FSprite("live_wire_east");
			liveWireSprite.x = -207.5f;
			liveWireSprite.y = 140f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);

			liveWireSprite = new FSprite("live_wire_north");
			liveWireSprite.x = -227.5f;
			liveWireSprite.y = 120f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);
		} else {
			FSprite liveWireSprite = new FSprite("live_wire_east");
			liveWireSprite.x = -200f;
			liveWireSprite.y = 140f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);

			liveWireSprite = new FSprite("live_wire_north");
			liveWireSprite.x = -220f;
			liveWireSprite.y = 120f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);

			liveWireSprite = new FSprite("live_wire_east");
			liveWireSprite.x = -200f;
			liveWireSprite.y = 100f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);
		}

		List<HackTile> currentConnectedPathList = board.GetCurrentConnectedPathList();
		if (currentConnectedPathList.Count > 0) {
			FSprite liveWireSprite = new FSprite("live_wire_east");
			liveWireSprite.x = -160f;
			liveWireSprite.y = 140f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);
			
			if (currentConnectedPathList.Count > 1) {
				for (int i = 0; i < currentConnectedPathList.Count - 1; i++) {
					HackTile aTile = currentConnectedPathList[i];
					HackTile bTile = currentConnectedPathList[i + 1];
					// Each piece sits halfway between two tile centres. Example: from (0,0) to
					// (1,0), dx is 20 and an east piece lands at (-120,140); from (2,3) to (2,4),
					// dy is -20 and a north piece lands at (-60,0).
					float dx = (bTile.x - aTile.x) * 20f;
					float dy = -(float) (bTile.y - aTile.y) * 20f;
					float x = -140f + aTile.x * 40f + dx;
					float y = 140f - aTile.y * 40f + dy;
					string elementName = "live_wire_east";
					if (aTile.y != bTile.y) {
						elementName = "live_wire_north";
					}
					liveWireSprite = new FSprite(elementName);
					liveWireSprite.x = x;
					liveWireSprite.y = y;
					liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
					liveWireList.Add(liveWireSprite);
					AddChild(liveWireSprite);
				}
			}
		}

		if (board.IsSolved()) {
			FSprite liveWireSprite = new FSprite("live_wire_east");
			liveWireSprite.x = 160f;
			liveWireSprite.y = -140f;
			liveWireSprite.scale = 40f / (liveWireSprite.width * 960f / 1200f);
			liveWireList.Add(liveWireSprite);
			AddChild(liveWireSprite);
		}
	}

	protected void SparkleLiveWires (float seconds) {
		liveWireSparkleCountdown -= seconds;
		// Adding 0.1 rather than resetting keeps the flicker near ten changes a second even when a
		// frame overshoots; each change picks an alpha from 0.3 to 1.
		if (liveWireSparkleCountdown < 0) {
			liveWireSparkleCountdown += 0.1f;
			for (int i = 0; i < liveWireList.Count; i++) {
				liveWireList[i].alpha = UnityEngine.Random.Range(0.3f, 1);
			}
		}
	}

	protected void RemoveCover (AbstractGoTween tween) {
		cover.RemoveFromContainer();
	}
	
	/// <summary>
	/// Accepts any touch beginning inside touchRect while visible and on stage; touches elsewhere
	/// are ignored.
	/// </summary>
	public virtual bool HandleSingleTouchBegan (FTouch touch) {
		if (!isVisible || _stage == null) {
			return false;
		}
		Vector2 touchPos = GlobalToLocal(touch.position);
		if (touchRect.Contains(touchPos)) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Nothing more is done with the touch; buttons react through their own SignalRelease events.
	/// </summary>
	public virtual void HandleSingleTouchMoved (FTouch touch) {
		// NOP
	}
	
	public virtual void HandleSingleTouchEnded (FTouch touch) {
		// NOP
	}
	
	public virtual void HandleSingleTouchCanceled (FTouch touch) {
		// NOP
	}
}

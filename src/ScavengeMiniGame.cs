/*
 * Runs one scavenge round inside a pagelet. Start reads the config parameters, or in practice mode
 * builds its own special-piece schedule, then picks a theme and difficulty and builds the board
 * and controls. The state moves from awaiting start to in progress when Start! is pressed, then to
 * game over when the clock runs out or a winning piece is collected, then to finished on the
 * game-over or skip button. Once finished, HandleUpdate reports the win or lose page whenever the
 * pagelet is not maximized. The public callbacks PiecesMatched, GetSpecialPiece,
 * CollectedSpecialPiece and CollectedWinningPiece extend the clock, hand out queued special pieces
 * in order, and gather rewards that reach the bookmark only at game over.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScavengeMiniGame : EighthContinentMiniGamePagelet
{

	/// <summary>
	/// This is both the starting value of timeLeft and its ceiling: PiecesMatched clamps bonuses to
	/// it.
	/// </summary>
	public const float GAME_LENGTH_SECONDS = 60.0f;

	/// <summary>
	/// The state field starts at its default of zero, which is STATE_AWAITING_START. It changes
	/// only through SetState.
	/// </summary>
	public const int STATE_AWAITING_START = 0;
	public const int STATE_GAME_IN_PROGRESS = 1;
	public const int STATE_GAME_OVER = 2;
	public const int STATE_FINISHED = 3;

	public const int GAME_OVER_ANIMATION_MILLIS = 1000; // 1,000 = 1s

	/// <summary>
	/// These separators parse the specialPieces parameter, which is a ';'-joined list of
	/// Name@position entries such as the default "Battery@100".
	/// </summary>
	protected static char[] SPECIAL_PIECES_ITEMS_SEPARATORS = new char[] {';'};
	protected static char[] SPECIAL_PIECES_ITEM_ELEMENTS_SEPARATORS = new char[] {'@'};

	protected ScavengeTheme theme;
	/// <summary>
	/// This default holds until Start reads the difficulty parameter. The value then indexes the
	/// theme's per-difficulty tables and the practice stats lists.
	/// </summary>
	protected int difficulty = (int) MiniGameConstants.EASY_DIFFICULTY;

	protected ScavengeBoard board;
	/// <summary>
	/// The two lists are parallel queues. Entry 0 of each is the next special piece and the
	/// matched-piece total at which it may appear. GetSpecialPiece removes from both together, so
	/// they must stay the same length.
	/// </summary>
	protected List<int> specialPiecePositionList;
	protected List<string> specialPieceTypeNameList;

	protected int state;
	protected float stateTime;
	/// <summary>
	/// Set true by a winning piece or by skip, and false when time runs out. It is read at game
	/// over for the message and stats, and when finished to choose the page.
	/// </summary>
	protected bool playerWon = false;
	/// <summary>
	/// This is the running total over all matches, compared with the head of
	/// specialPiecePositionList.
	/// </summary>
	protected int piecesMatchedCount = 0;
	/// <summary>
	/// Seconds remaining. It counts down only while the game is in progress.
	/// </summary>
	protected float timeLeft;

	protected FContainer boardLayer;
	/// <summary>
	/// boardLayer is added before controlLayer, so the controls draw above the board.
	/// </summary>
	protected FContainer controlLayer;

	protected FSprite controlBarBackgroundSprite;
	protected ProgressBarFContainer timeBar;
	protected Button _helpButton;
	protected Button startButton;
	protected FLabel startLabel;
	protected Button gameOverButton;
	protected FLabel gameOverLabel;
	/// <summary>
	/// Rewards collected during play are held here and applied to the bookmark only when the state
	/// becomes game over, and never in practice mode.
	/// </summary>
	private List<InventoryItem> _collectedInventoryItemList;
	private int _collectedCash;

	protected Button skipButton;
	protected FLabel skipLabel;

	protected FSprite pausedHidingSprite;
	protected FLabel pausedLabel;

	protected int _musicLoopId;

	protected bool _practiceMode;
	protected MiniGamePracticeStats _stats;
	/// <summary>
	/// Counts collected special pieces. In practice mode it is compared with the stored best score
	/// for the current difficulty.
	/// </summary>
	protected int _score;

	public ScavengeMiniGame()
	{
		this.boardLayer = new FContainer();
		AddChild(this.boardLayer);
		this.controlLayer = new FContainer();
		AddChild(this.controlLayer);
		this.specialPiecePositionList = new List<int>();
		this.specialPieceTypeNameList = new List<string>();
		this._collectedInventoryItemList = new List<InventoryItem>();
	}

	public override float GetWidth()
	{
		return 320f;
	}

	public override float GetHeight()
	{
		return 360f;
	}

	public override void Start()
	{
		this.timeLeft = GAME_LENGTH_SECONDS;

		string practiceString = null;
		// Only the exact string "true" turns on practice mode. A missing key leaves practiceString
		// null, and Equals then returns false.
		this._configParametersDictionary.TryGetValue("practice", out practiceString);
		if ("true".Equals(practiceString))
		{
			this._practiceMode = true;
			this._stats = Preferences.LoadMiniGamePracticeStats("scavengePracticeStats");
			// Practice mode ignores any theme parameter and uses a random theme.
			this.theme = ScavengeThemes.GetRandomTheme();
			string difficultyString = null;
			this._configParametersDictionary.TryGetValue("difficulty", out difficultyString);
			this.difficulty = MiniGameConstants.GetDifficulty(difficultyString);
									
			// This builds 101 special-piece positions. Each one is 10 plus an offset from -5 to 4
			// beyond the previous one, because int Range excludes its max, so they average 9.5
			// pieces apart. For example, offsets 2 and then -3 give positions 22 and 29.
			int pieceCount = 10;
			int segmentLength = 10;
			for (int i=0; i<101; ++i)
			{
				segmentLength *= 1;
				pieceCount += segmentLength + UnityEngine.Random.Range(-5, 5);
								
				this.specialPiecePositionList.Add(pieceCount);
				// The first 100 entries each pick uniformly from seven types. The 101st, which is
				// the last, picks from a separate set of five.
				if (i < 100)
				{
					int rndType = UnityEngine.Random.Range(0, 7);
					if (rndType == 0)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[10]);
					} else if (rndType == 1)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[11]);
					} else if (rndType == 2)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[12]);
					} else if (rndType == 3)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[37]);
					} else if (rndType == 4)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[46]);
					} else if (rndType == 5)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[54]);
					} else
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[18]);
					}
				} else
				{
					int rndType = UnityEngine.Random.Range(0, 5);
					if (rndType == 0)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[21]);
					} else if (rndType == 1)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[27]);
					} else if (rndType == 2)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[19]);
					} else if (rndType == 3)
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[47]);
					} else
					{
						this.specialPieceTypeNameList.Add(ScavengeBoardPiece.TYPE_NAMES[13]);
					}
				}
			}
		}
		else
		{
			string themeString = null;
			this._configParametersDictionary.TryGetValue("theme", out themeString);
			this.theme = ScavengeThemes.GetTheme(themeString);
			
			string difficultyString = null;
			this._configParametersDictionary.TryGetValue("difficulty", out difficultyString);
			this.difficulty = MiniGameConstants.GetDifficulty(difficultyString);
			
			// TryGetValue overwrites this initial value. A missing key yields null, which falls
			// back to the one-entry default schedule.
			string specialPiecesString = String.Empty;
			this._configParametersDictionary.TryGetValue("specialPieces", out specialPiecesString);
			if (specialPiecesString == null)
			{
				specialPiecesString = "Battery@100";
			}
			// Each entry must have a name and an integer after '@'; otherwise indexing or
			// Int32.Parse throws. Entries are queued in the given order, and only the head is
			// checked, so a later entry with a smaller position waits behind an earlier, larger
			// one.
			string[] specialLevelArray = specialPiecesString.Split(SPECIAL_PIECES_ITEMS_SEPARATORS);
			for (int i=0; i<specialLevelArray.Length; ++i)
			{
				string[] specialPieceArray = specialLevelArray[i].Split(SPECIAL_PIECES_ITEM_ELEMENTS_SEPARATORS);
				string specialPieceTypeName = specialPieceArray[0];
				int specialPiecePosition = Int32.Parse(specialPieceArray[1]);
				this.specialPiecePositionList.Add(specialPiecePosition);
				this.specialPieceTypeNameList.Add(specialPieceTypeName);
			}
		}
		// The theme is set and started before the children are built, because the board created
		// there is given this game, whose theme it can then fetch. base.Start runs last, once
		// everything exists.
		theme.SetParent (this);
		this.theme.Start();
		CreateAndAddChildren();
		
		base.Start();
	}

	/// <summary>
	/// Suspend and Resume forward to the theme before the base class handles the pagelet itself.
	/// </summary>
	public override void Suspend()
	{
		this.theme.Pause();
		base.Suspend();
	}

	public override void Resume()
	{
		this.theme.Resume();
		base.Resume();
	}

	public override void Stop()
	{
		this.theme.Stop();
		base.Stop();
		// Fades out the loop id stored by SetState when play began.
		EighthContinentBehaviour.INSTANCE.soundPlayer.StopLoopFade(this._musicLoopId, 3f);
	}

	public override void HandleUpdate()
	{
		// While suspended or paused, nothing advances: not stateTime, not the clock, and not the
		// board.
		if (this._isSuspended)
		{
			return;
		}
		else if (this._isPaused)
		{
			return;
		}
		// stateTime measures time spent in the current state. SetState resets it, and
		// PiecesMatched uses it for the hurry-up factor.
		this.stateTime += Time.deltaTime;

		if (this.state == STATE_GAME_IN_PROGRESS) {
			this.timeLeft -= Time.deltaTime;
			// The ratio is clamped to 0–1 for the bar. For example, 45 s left gives 0.75.
			float timeProportion = this.timeLeft / GAME_LENGTH_SECONDS;
			if (timeProportion < 0f) {
				timeProportion = 0f;
			} else if (timeProportion > 1f) {
				timeProportion = 1f;
			}
			this.timeBar.SetProportion(timeProportion);
			// Running out of time is a loss. Because timeLeft only drops while in progress, this
			// can fire only once per game.
			if (this.timeLeft <= 0f) {
				this.playerWon = false;
				SetState(STATE_GAME_OVER);
			}
		} else if (this.state == STATE_FINISHED)
		{
			// While finished, this check runs every frame and calls the option listener on each
			// frame in which the pagelet is not maximized.
			if (!this._maximized)
			{
				if (this.playerWon)
				{
					this.optionSelectionListener.OptionSelected(this.winPageId);
				} else
				{
					this.optionSelectionListener.OptionSelected(this.losePageId);
				}
			}
		}
		// The board updates on every frame that is neither suspended nor paused, whatever the
		// state.
		this.board.HandleUpdate();
	}
	
	public ScavengeTheme GetTheme()
	{
		return this.theme;
	}
	
	public int GetDifficulty()
	{
		return this.difficulty;
	}
	
	/// <summary>
	/// Lays out the widgets around the origin of the 320 × 360 area. The control bar runs along y =
	/// 160, with the maximize button at the right and the help button at the left.
	/// </summary>
	protected void CreateAndAddChildren()
	{
		// create here to ensure that it is at the back
		this.controlBarBackgroundSprite = new FSprite("scavenge_control_bar");
		this.controlBarBackgroundSprite.x = 0;
		this.controlBarBackgroundSprite.y = 160;
		// This scale makes the bar span the full 320-unit width.
		this.controlBarBackgroundSprite.scale = 320f / this.controlBarBackgroundSprite.width;
		this.controlLayer.AddChild(this.controlBarBackgroundSprite);
		
		this._maximizeButton = new ChangeColorToggleButton("maximize", "minimize", UIConstants.SCAVENGE_STYLE.color, UIConstants.SCAVENGE_STYLE.pressedColor);
		this._maximizeButton.x = 140;
		this._maximizeButton.y = 160;
		// Each control-bar button is scaled so its background sprite is 50 units wide.
		this._maximizeButton.scale = 50 / this._maximizeButton.backgroundSprite.element.sourceSize.x;
		this._maximizeButton.SignalRelease += HandleMinMaxButtonRelease;
		this.controlLayer.AddChild(this._maximizeButton);

		this.timeBar = new ProgressBarFContainer ("bar_", 86);
		this.timeBar.SetBackground ("bar_background");
		this.timeBar.x = 0;
		this.timeBar.y = 160;
		this.timeBar.isVisible = false; // must make visible when game starts
		this.controlLayer.AddChild(this.timeBar);

		this._helpButton = new ChangeColorButton("help", UIConstants.SCAVENGE_STYLE.color, UIConstants.SCAVENGE_STYLE.pressedColor);
		this._helpButton.x = -140;
		this._helpButton.y = 160;
		this._helpButton.scale = 50 / this._helpButton.backgroundSprite.element.sourceSize.x;
		this._helpButton.SignalRelease += HandleHelpButtonRelease;
		this.controlLayer.AddChild(this._helpButton);
		
		// The pause button is created but not added yet. SetState puts it in the help button's
		// place at the same position when play begins.
		this._pauseButton = new ChangeColorToggleButton("pause", "play", UIConstants.SCAVENGE_STYLE.color, UIConstants.SCAVENGE_STYLE.pressedColor);
		this._pauseButton.x = -140;
		this._pauseButton.y = 160;
		this._pauseButton.scale = 50 / this._pauseButton.backgroundSprite.element.sourceSize.x;
		this._pauseButton.SignalRelease += HandlePauseResumeButtonRelease;
		
		// create here to ensure that it is at the back
		this.board = new ScavengeBoard(8, this);
		// The start, skip and game-over widgets are added later, directly to this pagelet, after
		// both layers, so they draw above the board and the control bar.
		this.board.y = -20;
		this.boardLayer.AddChild(this.board);

		this.startButton = new ChangeColorButton("option_button_short", UIConstants.SCAVENGE_STYLE.backgroundColor, UIConstants.SCAVENGE_STYLE.backgroundPressedColor);
		this.startButton.x = 0;
		this.startButton.y = 0;
		this.startButton.scale = 0.7f;
		this.startButton.SignalRelease += HandleStartButtonRelease;
		AddChild (this.startButton);
		this.startLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "Start!");
		this.startLabel.x = 0;
		this.startLabel.y = 0;
		this.startLabel.scale = 0.7f;
		this.startLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
		AddChild (this.startLabel);
		
		// Skip is offered only outside practice mode and when preferences allow it. Start! then
		// moves up 45 and Skip sits 45 below the centre.
		if (!this._practiceMode && Preferences.IsMinigameSkippingAllowed())
		{
			this.startButton.y = 45;
			this.startLabel.y = 45;
			this.skipButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
			this.skipButton.x = 0;
			this.skipButton.y = -45;
			this.skipButton.scale = 0.7f;
			this.skipButton.SignalRelease += HandleSkipButtonRelease;
			AddChild (this.skipButton);
			this.skipLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "Skip game...");
			this.skipLabel.x = this.skipButton.x;
			this.skipLabel.y = this.skipButton.y;
			this.skipLabel.scale = 0.7f;
			this.skipLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
			AddChild (this.skipLabel);
		}

		// The game-over widgets start hidden at scale 0. SetState tweens them to 0.7 over 0.25 s.
		this.gameOverButton = new ChangeColorButton("option_button_short", UIConstants.SCAVENGE_STYLE.backgroundColor, UIConstants.SCAVENGE_STYLE.backgroundPressedColor);
		this.gameOverButton.x = 0;
		this.gameOverButton.y = 0;
		this.gameOverButton.scale = 0;
		this.gameOverButton.SignalRelease += HandleGameOverButtonRelease;
		this.gameOverButton.isVisible = false;
		AddChild (this.gameOverButton);
		this.gameOverLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "                                   "); // some padding so label is big enough to display several lines
		this.gameOverLabel.x = 0;
		this.gameOverLabel.y = 0;
		this.gameOverLabel.scale = 0;
		this.gameOverLabel.color = UIConstants.SCAVENGE_STYLE.textColor;
		this.gameOverLabel.isVisible = false;
		AddChild (this.gameOverLabel);
	}
	
	public int GetState()
	{
		return this.state;
	}
	
	protected void SetState(int state)
	{
		// A request for the current state does nothing, so the start-of-play and game-over side
		// effects are not repeated by a second identical call.
		if (this.state == state)
		{
			return;
		}
		this.state = state;
		this.stateTime = 0;
		if (state == STATE_GAME_IN_PROGRESS)
		{
			this._helpButton.RemoveFromContainer();
			this.startButton.RemoveFromContainer();
			this.startLabel.RemoveFromContainer();	
			this.controlLayer.AddChild(this._pauseButton);
			// The board is filled only now, when play begins, so it is empty while awaiting start.
			this.board.FillWithoutMatches();
			this.timeBar.isVisible = true;
			// The current music loops fade out, and the game track fades in. Its id is kept so
			// that Stop can fade it.
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoopsFade(3f);
			this._musicLoopId = EighthContinentBehaviour.INSTANCE.soundPlayer.StartLoopFade("sounds/music/the_underworld_dark_track_with_electro_orchestral_percussion_crime_thriller_etc", 4f, 1f);
		} else if (state == STATE_GAME_OVER)
		{
			board.DiscardPieces();
			string messageString = "Found it!";
			if (!this.playerWon)
			{
				messageString = "Bad luck!";
			}
			// The best-score message is checked before the stats are updated below. After the
			// update, the score would equal the stored best and the check would fail.
			if (this._practiceMode && this._score > this._stats.bestScoreList[difficulty])
			{
				messageString = "New best: " + this._score + "!";
			}
			this.gameOverButton.isVisible = true;
			this.gameOverLabel.UpdateText(messageString);
			this.gameOverLabel.isVisible = true;
			GoTweenConfig gameOverButtonTweenConfig = new GoTweenConfig();
			gameOverButtonTweenConfig.setDelay(0f);			
			gameOverButtonTweenConfig.floatProp("scale", 0.7f, false);
			gameOverButtonTweenConfig.setEaseType(GoEaseType.QuadOut);
			Go.to(this.gameOverButton, 0.25f, gameOverButtonTweenConfig);
			GoTweenConfig scaleTweenConfig = new GoTweenConfig();
			scaleTweenConfig.setDelay(0f);			
			scaleTweenConfig.floatProp("scale", 0.7f, false);
			scaleTweenConfig.setEaseType(GoEaseType.QuadOut);
			Go.to(this.gameOverLabel, 0.25f, scaleTweenConfig);
			// Practice mode records plays, wins and the best score for this difficulty, then saves
			// them.
			if (this._practiceMode)
			{
				this._stats.playedCountList[difficulty] += 1;
				if (this.playerWon)
				{
					this._stats.wonCountList[difficulty] += 1;
				}
				if (this._score > this._stats.bestScoreList[difficulty])
				{
					this._stats.bestScoreList[difficulty] = this._score;
				}
				Preferences.SaveMiniGamePracticeStats("scavengePracticeStats", this._stats);
			}
			// Outside practice mode, cash and items collected during play are granted now. A game
			// that jumps straight to finished skips this block.
			if (!this._practiceMode)
			{
				EighthContinentBehaviour.INSTANCE.currentBookmark.AlterCash(this._collectedCash);
				for (int i=0; i<this._collectedInventoryItemList.Count; ++i)
				{
					EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().AddItem(this._collectedInventoryItemList[i]);
				}
			}
		}
	}
	
	public void PiecesMatched(int piecesMatchedCount)
	{
		// The clock bonus is count² × (0.095 − 0.015 × difficulty) × hurry-up × the theme factor,
		// capped at GAME_LENGTH_SECONDS. For example, 3 pieces at difficulty 1 after 60 s, with a
		// theme factor of 1, give 9 × 0.08 × 0.65 ≈ 0.47 s.
		this.piecesMatchedCount += piecesMatchedCount;
		int addedTime = piecesMatchedCount * piecesMatchedCount;
		float hurryUpFactor = 0.3f;
		// The hurry-up factor falls linearly from 1.0 at the start of play to 0.3 at 120 s, then
		// stays at 0.3.
		if (this.stateTime < 120f)
		{
			hurryUpFactor += (((120f - this.stateTime) / 120f) * 0.7f);
		}
		float difficultyBonusFactor = 0.095f - 0.015f * this.difficulty;
		this.timeLeft += addedTime * difficultyBonusFactor * hurryUpFactor * this.theme.GetTimeBonusFactor(this.difficulty);
		if (this.timeLeft > GAME_LENGTH_SECONDS)
		{
			this.timeLeft = GAME_LENGTH_SECONDS;
		}
	}
	
	public ScavengeBoardPiece GetSpecialPiece()
	{
		ScavengeBoardPiece specialPiece = null;
		// Returns null until the matched total reaches the head position. Then it dequeues one
		// piece per call and marks whether it is the last. For example, with 22 and 29 queued, 21
		// matched gives null and 22 gives the first piece, not marked last.
		if (this.specialPiecePositionList.Count > 0)
		{
			int specialPiecePosition = this.specialPiecePositionList[0];
			if (specialPiecePosition <= this.piecesMatchedCount)
			{
				string typeName = this.specialPieceTypeNameList[0];
				bool isLastSpecialPiece = this.specialPiecePositionList.Count == 1;
				specialPiece = ScavengeBoardPiece.GetBoardPiece(typeName, true, isLastSpecialPiece);
				this.specialPiecePositionList.RemoveAt(0);
				this.specialPieceTypeNameList.RemoveAt(0);
			}
		}
		return specialPiece;
	}
	
	public void CollectedSpecialPiece(ScavengeBoardPiece specialPiece)
	{
		// The score rises for every special piece, even one whose type matches no case below and
		// so gives no item and no animation.
		this._score += 1;
		
		// and award the item
		InventoryItem newItem = null;
		if (specialPiece.GetPieceType() == 10)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY);
		} else if (specialPiece.GetPieceType() == 11)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS);
		} else if (specialPiece.GetPieceType() == 12)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS);
		} else if (specialPiece.GetPieceType() == 18)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_HACK_METAL);
		} else if (specialPiece.GetPieceType() == 37)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX);
		} else if (specialPiece.GetPieceType() == 46)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_DEET_CREAM);
		} else if (specialPiece.GetPieceType() == 54)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE);
		} else if (specialPiece.GetPieceType() == 25)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_FAN);
		} else if (specialPiece.GetPieceType() == 50)
		{
			newItem = EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().GetInventoryItemFactory().Create(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT);
		}
		if (newItem != null)
		{
			// Practice mode shows the animation but keeps nothing. Hack metal becomes one unit of
			// cash instead of an inventory item.
			if (!this._practiceMode)
			{
				if (newItem.id == EighthContinentInventoryItemFactory.ITEM_ID_HACK_METAL)
				{
					this._collectedCash += 1;
				} else
				{
					this._collectedInventoryItemList.Add(newItem);
				}
			}

			Vector2 cardSpritePosition = specialPiece.LocalToGlobal(Vector2.zero);
			// The effect starts at the piece's global position, scaled by the piece's scale times
			// this pagelet's scale.
			InventoryItemAddedAnimationEffectManager.INSTANCE.AddInventoryItemEffect(newItem, cardSpritePosition.x, cardSpritePosition.y, specialPiece.scale * this.scale);			
		}
	}

	public void CollectedWinningPiece(ScavengeBoardPiece winningPiece)
	{
		// animate piece into the center
		Vector2 winningPieceGlobalPosition = winningPiece.LocalToGlobal(Vector2.zero);
		// The flying copy is added to this pagelet, so the piece's global position is converted
		// into local coordinates. The tween then moves it to the centre over 2 s while it fades
		// out and grows to scale 3.
		Vector2 winningPieceLocalPosition = GlobalToLocal(winningPieceGlobalPosition);
		GoTweenConfig scaleTweenConfig = new GoTweenConfig();
		scaleTweenConfig.floatProp("x", 0f);
		scaleTweenConfig.floatProp("y", 0f);
		scaleTweenConfig.floatProp("alpha", 0f);
		scaleTweenConfig.floatProp("scale", 3f);
		scaleTweenConfig.setEaseType(GoEaseType.QuadOut);
		FSprite winningPieceFlyingSprite = new FSprite(ScavengeBoardPiece.GetSpriteElementName(winningPiece.GetPieceType()));
		winningPieceFlyingSprite.x = winningPieceLocalPosition.x;
		winningPieceFlyingSprite.y = winningPieceLocalPosition.y;
		winningPieceFlyingSprite.scale = winningPiece.scale;
		AddChild(winningPieceFlyingSprite);
		Go.to (winningPieceFlyingSprite, 2f, scaleTweenConfig);

		// A winning piece ends the game as a win straight away, whatever time remains.
		this.playerWon = true;
		SetState(STATE_GAME_OVER);
	}

	protected void HandleMinMaxButtonRelease(Button button)
	{
		// The button is disabled before the request, and the request direction follows the current
		// _maximized value.
		this._maximizeButton.isEnabled = false;
		if (!this._maximized)
		{
			this.RequestMaximize();
		} else
		{
			this.RequestMinimize();
		}
	}
	
	protected void HandleHelpButtonRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.SCAVENGE_HELP);
	}
	
	protected void HandlePauseResumeButtonRelease(Button button)
	{
		// Pausing stops the board and the theme, dims the board with a fresh sprite scaled up to
		// cover it, and shows "Paused" over the time bar. Resuming removes both if they exist.
		this.isPaused = !this.isPaused;
		if (this.isPaused)
		{
			this.board.Pause();
			this.theme.Pause();
			this.pausedHidingSprite = new FSprite("dialog_layer_background");
			this.pausedHidingSprite.alpha = 0.75f;
			this.pausedHidingSprite.scale = 160f;
			this.pausedHidingSprite.x = this.board.x;
			this.pausedHidingSprite.y = this.board.y;
			this.boardLayer.AddChild(this.pausedHidingSprite);
			this.pausedLabel = new FLabel(UIConstants.SCAVENGE_STYLE.fontNameBoldItalic, "Paused");
			this.pausedLabel.scale = 0.4f;
			this.pausedLabel.x = this.timeBar.x;
			this.pausedLabel.y = this.timeBar.y;
			this.pausedLabel.color = Color.white;
			this.controlLayer.AddChild(this.pausedLabel);
		} else
		{
			this.board.Resume();
			this.theme.Resume();
			if (this.pausedHidingSprite != null)
			{
				this.pausedHidingSprite.RemoveFromContainer();
			}
			if (this.pausedLabel != null)
			{
				this.pausedLabel.RemoveFromContainer();
			}
		}
	}
	
	protected void HandleStartButtonRelease(Button button)
	{
		// Start! works only from awaiting start. It also removes the skip widgets if they were
		// created.
		if (this.state == STATE_AWAITING_START)
		{
			SetState(STATE_GAME_IN_PROGRESS);
			if (this.skipButton != null)
			{
				this.skipButton.RemoveFromContainer();
				this.skipLabel.RemoveFromContainer();
			}
		}
	}
	
	protected void HandleGameOverButtonRelease(Button button)
	{
		// The game becomes finished before the minimize request, so HandleUpdate picks the result
		// page once the pagelet is no longer maximized.
		SetState(STATE_FINISHED);
		this._maximizeButton.isEnabled = false;
		if (this._maximized)
		{
			this.RequestMinimize();
		}
		this.gameOverButton.RemoveFromContainer();
		this.gameOverLabel.RemoveFromContainer();
	}
	
	protected void HandleSkipButtonRelease(Button button)
	{
		// Skipping counts as a win and jumps straight to finished, bypassing game over, so no
		// stats are recorded and no rewards are applied.
		this.playerWon = true;
		SetState(STATE_FINISHED);
		this._maximizeButton.isEnabled = false;
		if (this._maximized)
		{
			this.RequestMinimize();
		}
		this.skipButton.RemoveFromContainer();
		this.skipLabel.RemoveFromContainer();
		this.startButton.RemoveFromContainer();
		this.startLabel.RemoveFromContainer();
	}
}

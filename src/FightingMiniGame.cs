/*
 * Runs a turn-based card fight between the player and an AI opponent as a mini-game pagelet.
 * SetState enters each state and HandleUpdate advances the state machine once per frame. The start
 * button begins the fight, and each round alternates who attacks. A round collects one card from
 * each side: the player picks from a card fan and the opponent's card comes from fight.opponentAI.
 * The Round's event list is then applied one event every half second, changing body points and
 * cards and playing sounds and popups. The button handlers and HandleUpdate share the state, the
 * selected cards and the event list, so card submission and round completion only work in the
 * states that set them up. When either side reaches zero body points, the result goes to the
 * bookmark or to saved practice stats, and FINISHED hands the win or lose page to the option
 * listener.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// The fight mini-game pagelet; it is also a single-touch target, registered only while it is on
/// stage.
/// </summary>
public class FightingMiniGame : EighthContinentMiniGamePagelet, FSingleTouchableInterface {
	
	protected const float MESSAGE_X = 5;
	/// <summary>
	/// Message log layout. New messages appear at MESSAGE_Y, and the log scrolls up by
	/// MESSAGE_SCROLL_LINE_HEIGHT at MESSAGE_SCROLL_PER_SECOND before the next one is shown.
	/// MAX_MESSAGES caps how many stay on screen.
	/// </summary>
	protected const float MESSAGE_Y = -140;
	protected const float MESSAGE_LABEL_SCALE = 0.18f;
	protected const float MESSAGE_SCROLL_PER_SECOND = 30;
	protected const float MESSAGE_SCROLL_LINE_HEIGHT = 10;
	protected const int MAX_MESSAGES = 10;
	
	/// <summary>
	/// Seconds between applying consecutive round events, and how long ROUND_OVER waits before the
	/// round-complete corner starts pulsing.
	/// </summary>
	protected const float ROUND_EVENT_PROCESSING_INTERVAL = 0.5f;
	protected const float ROUND_OVER_PAUSE = 1.0f;
	
	/// <summary>
	/// Body points added when the player uses a bandage after winning.
	/// </summary>
	protected const int BANDAGE_HEAL_AMOUNT = 15;
	
	/// <summary>
	/// Current state. Only SetState writes it; _stateElapsedTime is reset there and advanced in
	/// HandleUpdate.
	/// </summary>
	protected FightingMiniGameState _state;
	protected float _stateElapsedTime;
	protected bool _playerWon;
	
	protected EighthContinentFight _fight;
	/// <summary>
	/// Flipped on every STARTING_ROUND. It starts false, so the player attacks in the first round
	/// and the roles alternate after that.
	/// </summary>
	protected bool _isPlayerAttackerThisRound;
	protected EighthContinentCard _playersSelectedCard;
	protected EighthContinentCard _opponentsSelectedCard;
	protected Round _currentRound;
	/// <summary>
	/// Events still to be applied this round, taken from the front by HandleUpdate in
	/// RESOLVING_ROUND.
	/// </summary>
	protected List<RoundEvent> _currentRoundEventList;
	/// <summary>
	/// Time accumulated toward the next event. The interval is subtracted rather than reset, so
	/// leftover time carries over.
	/// </summary>
	protected float _timedEventProcessingElapsed;
	
	/// <summary>
	/// These layers are added in this order in CreateAndAddChildren, so popups draw over cards,
	/// which draw over messages and health bars.
	/// </summary>
	protected FContainer _healthBarLayer;
	protected FContainer _messageLayer;
	protected FContainer _cardLayer;
	protected FContainer _feedbackPopupLayer;
	
	protected Button _helpButton;
	
	protected Button startButton;
	protected FLabel startLabel;
	
	protected FContainer _bandageButtonContainer;
	/// <summary>
	/// _isBandagingAllowed comes from config and is always off in practice; _isBandaged stops the
	/// bandage from being applied more than once.
	/// </summary>
	protected bool _isBandagingAllowed;
	protected bool _isBandaged;
	
	protected Button gameOverButton;
	protected FLabel gameOverLabel;
	
	protected Button skipButton;
	protected FLabel skipLabel;
	
	/// <summary>
	/// Touch area in local coordinates: a 480 by 320 box centred on the origin, matching GetWidth
	/// and GetHeight.
	/// </summary>
	protected Rect touchRect = new Rect(-240,-160,480,320);
	
	/// <summary>
	/// Resting positions the player's and the opponent's selected cards tween to.
	/// </summary>
	protected Vector2 playerCardPos = new Vector2(-20, 50);
	protected Vector2 opponentCardPos = new Vector2(120, 50);
	
	/// <summary>
	/// The player's card fan and the tick button that submits its selected card. Both are created
	/// once and are only in _cardLayer while the player is choosing.
	/// </summary>
	protected DeckSizedFContainer _deckSizedFContainer;
	protected Button _playerSelectCardButton;
	
	protected readonly Color PLAYER_MESSAGE_COLOR = new Color(0.10f, 0.10f, 1f, 1.0f);
	protected readonly Color OPPONENT_MESSAGE_COLOUR = new Color(1f, 0.10f, 0.10f, 1.0f);
	protected readonly Color NEUTRAL_MESSAGE_COLOR = UIConstants.DEFAULT_TEXT_COLOR;
	
	/// <summary>
	/// Round-complete tick button and the pulsing corner sprite behind it, both anchored to the
	/// bottom-right corner.
	/// </summary>
	protected Button _roundCompleteButton;
	protected FSprite _roundCompleteButtonCorner;
	
	protected StretchProgressBarFContainer playerHealthBar;
	protected FLabel playerHealthCountLabel;
	protected StretchProgressBarFContainer opponentHealthBar;
	protected FLabel opponentHealthCountLabel;
	
	protected readonly string[] BLOOD_SPLATS = new string[] { "blood1", "blood2", "blood3", "blood4"};
	
	/// <summary>
	/// Each popup gets a new id from feedbackPopupTweenId. The dictionary maps that id to the
	/// popup's container so the fade-out callback can find and remove it.
	/// </summary>
	protected int feedbackPopupTweenId;
	protected Dictionary<int, FContainer> feedbackPopupDictionary = new Dictionary<int, FContainer>();
	
	/// <summary>
	/// Index 0 of displayedMessageContainers is the newest message, at the bottom.
	/// pendingMessageContainers holds messages waiting their turn to scroll in.
	/// </summary>
	protected List<FContainer> displayedMessageContainers = new List<FContainer>();
	protected List<float> displayedMessageLabelAges = new List<float>();
	protected List<FContainer> pendingMessageContainers = new List<FContainer>();
	
	/// <summary>
	/// Id of the music loop started in STARTING_GAME and faded out in Stop; it stays -1 if the
	/// fight never started.
	/// </summary>
	protected int _musicLoopId = -1;
	
	/// <summary>
	/// Practice settings read in Start; _difficulty indexes the per-difficulty lists in _stats.
	/// </summary>
	protected bool _practiceMode;
	protected MiniGamePracticeStats _stats;
	protected int _difficulty;
	
	/// <summary>
	/// Assigned in Start, or in SetUpPracticeFight, before anything else reads it.
	/// </summary>
	public EighthContinentFight fight
	{
		get {
			return _fight;
		}
		set {
			_fight = value;
		}
	}
	
	/// <summary>
	/// Runs the entry actions for the new state, then records it and resets the state timer. Asking
	/// for the current state again does nothing, so entry actions never run twice in a row.
	/// </summary>
	public void SetState(FightingMiniGameState state) {
		if (state == _state) {
			return;
		}
		
		if (state == FightingMiniGameState.STARTING_GAME) {
			// Body points come from the bookmark, except in practice, where both current and
			// maximum are fixed at 50.
			fight.player.bodyPoints = EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints();
			
			if (_practiceMode) {
				fight.player.bodyPoints = 50;
				fight.player.maxBodyPoints = 50;
			}
			
			// Bars and vials are built here rather than in CreateAndAddChildren, so they only
			// appear once the fight starts.
			playerHealthBar = new StretchProgressBarFContainer("fight_health_bar", 116);
			playerHealthBar.x = -200;
			playerHealthBar.y = -118;
			playerHealthBar.scale = 0.25f;
			playerHealthBar.rotation = -86;
			
			_healthBarLayer.AddChild(playerHealthBar);
			
			
			opponentHealthBar = new StretchProgressBarFContainer("fight_health_bar", 116);
			opponentHealthBar.x = 210;
			opponentHealthBar.y = 5;
			opponentHealthBar.scale = 0.25f;
			opponentHealthBar.rotation = -96;
			
			_healthBarLayer.AddChild(opponentHealthBar);
			
			FSprite playerVial = new FSprite("health_vial");
			playerVial.x = -200;
			playerVial.y = -113;
			playerVial.scale = 0.125f;
			playerVial.rotation = 4;
			_healthBarLayer.AddChild(playerVial);
			
			FSprite opponentVial = new FSprite("health_vial");
			opponentVial.x = 210;
			opponentVial.y = 10;
			opponentVial.scale = 0.125f;
			opponentVial.rotation = -6;
			_healthBarLayer.AddChild(opponentVial);
			
			UpdatePlayerHealthBar();
			UpdateOpponentHealthBar();
			
			// Marks the bookmark as mid-fight; HandleGameOverButtonRelease clears the flag.
			EighthContinentBehaviour.INSTANCE.currentBookmark.isFightInProgress = true;
			
			AddMessage(fight.player.name + " versus " + fight.opponent.name);
			
			// Existing loops fade out over three seconds while the fight music fades in over four.
			// The id is kept so Stop can fade the music out.
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoopsFade(3);
			_musicLoopId = EighthContinentBehaviour.INSTANCE.soundPlayer.StartLoopFade("sounds/music/Loopmaker_Game_Music_(Game_Music_3)", 4f);
		}
		else if (state == FightingMiniGameState.STARTING_ROUND) {
			// Detaches the previous round's cards and clears their references before the attacker
			// role flips.
			if (_playersSelectedCard != null) {
				_playersSelectedCard.container.RemoveFromContainer();
				_playersSelectedCard = null;
			}
			if (_opponentsSelectedCard != null) {
				_opponentsSelectedCard.container.RemoveFromContainer();
				_opponentsSelectedCard = null;
			}
			_isPlayerAttackerThisRound = !_isPlayerAttackerThisRound;
		}
		else if (state == FightingMiniGameState.OPPONENT_CHOOSING_CARD) {
			// When the player attacks, the opponent defends knowing the player's card. Otherwise
			// the opponent picks an attacking card first, before the player chooses.
			if (_isPlayerAttackerThisRound) {
				_opponentsSelectedCard = (EighthContinentCard) fight.opponentAI.SelectDefendingCard(fight.opponent, fight.player, _playersSelectedCard);
			}
			else {
				_opponentsSelectedCard = (EighthContinentCard) fight.opponentAI.SelectAttackingCard(fight.opponent, fight.player);
			}
			AddMessage(fight.opponent.shortName + " chooses: '" + _opponentsSelectedCard.name + "'", OPPONENT_MESSAGE_COLOUR);
			// The card starts invisible at zero scale in the top-right corner, tilted by up to 20
			// degrees, and flies to opponentCardPos over 0.6 seconds. Its end rotation of 350 to
			// 370 degrees spins it round to within 10 degrees of upright. The end scale 160/300 is
			// about 0.53.
			_opponentsSelectedCard.container.x = 240;
			_opponentsSelectedCard.container.y = 160;
			_opponentsSelectedCard.container.scale = 0;
			_opponentsSelectedCard.container.alpha = 0;
			_opponentsSelectedCard.container.rotation = UnityEngine.Random.Range(-20f, 20f);
			_cardLayer.AddChild(_opponentsSelectedCard.container);
			
			GoTweenConfig cardMoveConfig = new GoTweenConfig();
			cardMoveConfig.floatProp("x", opponentCardPos.x);
			cardMoveConfig.floatProp("y", opponentCardPos.y);
			cardMoveConfig.floatProp("scale", 160f/300f);
			cardMoveConfig.floatProp("alpha", 1);
			cardMoveConfig.floatProp("rotation", UnityEngine.Random.Range(350f, 370f));
			cardMoveConfig.setEaseType(GoEaseType.QuadOut);
			Go.to(_opponentsSelectedCard.container, 0.6f, cardMoveConfig);
		}
		else if (state == FightingMiniGameState.PLAYER_CHOOSING_CARD) {
			
			// Re-fans the deck and highlights the first card each time the player is asked to
			// choose.
			_deckSizedFContainer.ArrangeCardFan();
			_deckSizedFContainer.SelectCard(0);
			
			_cardLayer.AddChild(_deckSizedFContainer);
			
			_cardLayer.AddChild(_playerSelectCardButton);
		}
		else if (state == FightingMiniGameState.RESOLVING_ROUND) {
			// The attacker's card sound plays at once and the defender's plays 0.4 seconds later,
			// whichever side is which.
			if (_playersSelectedCard.attackSoundEffectResourceId != null) {
				if (_isPlayerAttackerThisRound) {
					_soundPlayer.Play(_playersSelectedCard.attackSoundEffectResourceId);
				}
				else {
					_soundPlayer.PlayDelayed(_playersSelectedCard.attackSoundEffectResourceId, 0.4f);
				}
			}
			if (_opponentsSelectedCard.attackSoundEffectResourceId != null) {
				if (_isPlayerAttackerThisRound) {
					_soundPlayer.PlayDelayed(_opponentsSelectedCard.attackSoundEffectResourceId, 0.4f);
				}
				else {
					_soundPlayer.Play(_opponentsSelectedCard.attackSoundEffectResourceId);
				}
			}
			
			// Round takes the attacker's card first, then the defender's.
			if (_isPlayerAttackerThisRound) {
				_currentRound = new Round(_playersSelectedCard, _opponentsSelectedCard);
			}
			else {
				_currentRound = new Round(_opponentsSelectedCard, _playersSelectedCard);
			}
			_currentRoundEventList = _currentRound.GetRoundEventList();
			
			// The timer starts at zero, so the first event is applied after one full interval.
			_timedEventProcessingElapsed = 0;
		}
		else if (state == FightingMiniGameState.ROUND_OVER)
		{
			AddMessage("Round complete.");
			
			// The corner and the tick both pop in from scale 0 with a bounce over one second. The
			// tick ends 70 units wide (70 over its background width); the corner uses 420 over the
			// same width, six times the tick's factor.
			_cardLayer.AddChild(_roundCompleteButtonCorner);
			_roundCompleteButtonCorner.scale = 0;
			_roundCompleteButtonCorner.alpha = 0;
			
			GoTweenConfig attachCornerTweenConfig = new GoTweenConfig();
			attachCornerTweenConfig.floatProp("scale", 420f/_roundCompleteButton.backgroundSprite.element.sourceSize.x);
			attachCornerTweenConfig.floatProp("alpha", 0.6f);
			attachCornerTweenConfig.setEaseType(GoEaseType.BounceOut);
			Go.to(_roundCompleteButtonCorner, 1f, attachCornerTweenConfig);
			
			_cardLayer.AddChild(_roundCompleteButton);
			_roundCompleteButton.scale = 0;
			_roundCompleteButton.alpha = 0;
			
			GoTweenConfig attachButtonTweenConfig = new GoTweenConfig();
			attachButtonTweenConfig.floatProp("scale", 70f/_roundCompleteButton.backgroundSprite.element.sourceSize.x);
			attachButtonTweenConfig.floatProp("alpha", 1);
			attachButtonTweenConfig.setEaseType(GoEaseType.BounceOut);
			Go.to(_roundCompleteButton, 1f, attachButtonTweenConfig);
			
			// Only positive use counts are decremented, so a count of zero or below stays as it
			// is. SubmitPlayerCard refuses a card with zero uses left.
			if (_playersSelectedCard.remainingUses > 0) {
				_playersSelectedCard.remainingUses--;
				_playersSelectedCard.ShowUsesParticle("-1");
			}
			if (_opponentsSelectedCard.remainingUses > 0) {
				_opponentsSelectedCard.remainingUses--;
				_opponentsSelectedCard.ShowUsesParticle("-1");
			}
			
			// Cards just played restart their full cooldown. Every other card with cooldown left
			// is ticked by Cooldown below, so a played card does not tick in the round it was
			// used.
			_playersSelectedCard.cooldownRemaining = _playersSelectedCard.cooldown;
			_opponentsSelectedCard.cooldownRemaining = _opponentsSelectedCard.cooldown;
			
			_playersSelectedCard.UpdateAppearance();
			_opponentsSelectedCard.UpdateAppearance();
			
			// Cooldown reports whether the card became available; a "ready" message is only shown
			// if that card still has uses.
			List<Card> opponentCardList = fight.opponent.deck.GetCardList();
			for (int i = 0; i < opponentCardList.Count; i++) {
				if (opponentCardList[i] != _opponentsSelectedCard) {
					if (opponentCardList[i].cooldownRemaining > 0) {
						bool becameAvailable = opponentCardList[i].Cooldown();
						
						if (becameAvailable && opponentCardList[i].remainingUses != 0) {
							AddMessage(fight.opponent.shortName + ": '" + opponentCardList[i].name + "' is ready!");
						}
						
						opponentCardList[i].UpdateAppearance();
					}
				}
			}
			
			// The same cooldown tick for the player's unplayed cards.
			List<Card> playerCardList = fight.player.deck.GetCardList();
			for (int i = 0; i < playerCardList.Count; i++) {
				if (playerCardList[i] != _playersSelectedCard) {
					if (playerCardList[i].cooldownRemaining > 0) {
						bool becameAvailable = playerCardList[i].Cooldown();
						
						if (becameAvailable && playerCardList[i].remainingUses != 0) {
							AddMessage(fight.player.shortName + ": '" + playerCardList[i].name + "' is ready!");
						}
						
						playerCardList[i].UpdateAppearance();
					}
				}
			}
		}
		else if (state == FightingMiniGameState.FIGHT_OVER) {
			
			// FIGHT_OVER is only entered when one side hits zero, so any body points left on the
			// player mean the player won.
			Participant loser = null;
			if (fight.player.bodyPoints > 0) {
				_playerWon = true;
				loser = fight.opponent;
			}
			else {
				_playerWon = false;
				loser = fight.player;
			}
			
			AddMessage(loser.name + " is defeated!");
			
			string resultMessage = "Victory!";
			float resultLabelScale = 0.7f;
			if (!_playerWon) {
				resultMessage = "Defeat!";
			}
			
			// A bandage is only offered after a win with 35 body points or fewer, when bandaging
			// is allowed and the inventory holds one.
			bool canUseBandage = false;
			if (_isBandagingAllowed && _playerWon && fight.player.bodyPoints <= 35
				&& EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE)) {
				canUseBandage = true;
			}
			
			if (canUseBandage) {
				// The bandage row sits at y 45; the game over button moves down to -45 to make
				// room for it.
				_bandageButtonContainer = new FContainer();
				_bandageButtonContainer.y = 45;
				_bandageButtonContainer.scale = 0;
				
				AddChild(_bandageButtonContainer);
				
				Button bandageButton = new ChangeColorButton("option_button", UIConstants.FIGHT_STYLE.backgroundColor, UIConstants.FIGHT_STYLE.backgroundPressedColor);
				bandageButton.SignalRelease += HandleBandageButtonRelease;
				_bandageButtonContainer.AddChild(bandageButton);
				FSprite bandageSprite = new FSprite("bandage");
				bandageSprite.x = -250;
				bandageSprite.scale = 0.6f;
				_bandageButtonContainer.AddChild(bandageSprite);
				FLabel bandageLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, "Patch yourself up...");
				bandageLabel.color = UIConstants.FIGHT_STYLE.textColor;
				_bandageButtonContainer.AddChild(bandageLabel);
				
				GoTweenConfig bandagePopTweenConfig = new GoTweenConfig();
				bandagePopTweenConfig.floatProp("scale", 0.7f);
				bandagePopTweenConfig.setEaseType(GoEaseType.QuadOut);
				Go.to(_bandageButtonContainer, 0.25f, bandagePopTweenConfig);
			}
			
			// A win adds one to the won count and adds the remaining body points to bestScoreList
			// for this difficulty; for example, winning with 20 left turns 100 into 120. The
			// rating is then recomputed, and if it changed, the label shows the new rating at the
			// smaller scale 0.4. The played count rises win or lose, and the stats are saved.
			if (_practiceMode) {
				if (_playerWon) {
					
					string oldRating = ChoosePracticeFightPagelet.GetRating(_stats, _difficulty);
					_stats.wonCountList[_difficulty]++;
					_stats.bestScoreList[_difficulty] = _stats.bestScoreList[_difficulty] + fight.player.bodyPoints;
					string newRating = ChoosePracticeFightPagelet.GetRating(_stats, _difficulty);
					
					if (!newRating.Equals(oldRating)) {
						resultMessage = "Victory! New rating:\n\"" + newRating + "\"";
						resultLabelScale = 0.4f;
					}
				}
				
				_stats.playedCountList[_difficulty]++;
				Preferences.SaveMiniGamePracticeStats("fightPracticeStats", _stats);
			}
			
			// The button pops to 0.7 and the label to resultLabelScale, which is 0.7, or 0.4 for a
			// new rating, over 0.25 seconds.
			gameOverButton = new ChangeColorButton("option_button_short", UIConstants.FIGHT_STYLE.backgroundColor, UIConstants.FIGHT_STYLE.backgroundPressedColor);
			gameOverButton.x = 0;
			gameOverButton.y = 0;
			if (canUseBandage) {
				gameOverButton.y = -45;
			}
			gameOverButton.scale = 0;
			gameOverButton.SignalRelease += HandleGameOverButtonRelease;
			AddChild(gameOverButton);
			
			gameOverLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, resultMessage);
			gameOverLabel.x = gameOverButton.x;
			gameOverLabel.y = gameOverButton.y;
			gameOverLabel.scale = 0;
			gameOverLabel.color = UIConstants.FIGHT_STYLE.textColor;
			AddChild(gameOverLabel);
			
			GoTweenConfig labelPopTweenConfig = new GoTweenConfig();
			labelPopTweenConfig.floatProp("scale", 0.7f);
			labelPopTweenConfig.setEaseType(GoEaseType.QuadOut);
			Go.to(gameOverButton, 0.25f, labelPopTweenConfig);
			
			GoTweenConfig buttonPopTweenConfig = new GoTweenConfig();
			buttonPopTweenConfig.floatProp("scale", resultLabelScale);
			buttonPopTweenConfig.setEaseType(GoEaseType.QuadOut);
			Go.to(gameOverLabel, 0.25f, buttonPopTweenConfig);
			
		}
		
		_state = state;
		_stateElapsedTime = 0;
	}
	
	/// <summary>
	/// Touch registration follows stage membership, so touches only arrive while the pagelet is on
	/// stage.
	/// </summary>
	public override void HandleAddedToStage() {
		base.HandleAddedToStage();
		
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage() {
		base.HandleRemovedFromStage();
		
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	/// <summary>
	/// Fixed 480 by 320 size, matching touchRect and the stencil's scaled width.
	/// </summary>
	public override float GetWidth() {
		return 480;
	}
	public override float GetHeight() {
		return 320;
	}
	
	/// <summary>
	/// Practice mode builds a random fight. Otherwise the fight comes from the "fight" parameter,
	/// and bandaging is allowed unless "bandaging" is exactly "false", including when it is
	/// missing. Card containers must exist before the card buttons are subscribed and before
	/// CreateAndAddChildren uses the deck. The pagelet then waits in AWAITING_START for the start
	/// button.
	/// </summary>
	public override void Start() {
		string practiceParameter = null;
		_configParametersDictionary.TryGetValue("practice", out practiceParameter);
		if ("true".Equals(practiceParameter)) {
			
			_practiceMode = true;
			_stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");
			
			string difficultyParameter = null;
			_configParametersDictionary.TryGetValue("difficulty", out difficultyParameter);
			// _difficulty must be set before SetUpPracticeFight, which picks the opponent and the
			// AI strength from it.
			_difficulty = MiniGameConstants.GetDifficulty(difficultyParameter);
			_isBandagingAllowed = false;
			
			SetUpPracticeFight();
		}
		else {
			string fightParameter = null;
			_configParametersDictionary.TryGetValue("fight", out fightParameter);
			fight = EighthContinentFight.GetInstance(fightParameter);
			
			string bandagingParameter = null;
			_configParametersDictionary.TryGetValue("bandaging", out bandagingParameter);
			if ("false".Equals(bandagingParameter)) {
				_isBandagingAllowed = false;
			}
			else {
				_isBandagingAllowed = true;
			}
		}
		
		((EighthContinentDeck) fight.player.deck).CreateCardContainers();
		((EighthContinentDeck) fight.opponent.deck).CreateCardContainers();
		
		// player's cards listen for touch
		List<Card> playerCardList = fight.player.deck.GetCardList();
		for (int i = 0; i < playerCardList.Count; i++) {
			EighthContinentCard card = (EighthContinentCard) playerCardList[i];
			EighthContinentCardSizedFContainer container = (EighthContinentCardSizedFContainer) card.container;
			
			// Taps on a card in the fan go to HandlePlayerCardSignalRelease.
			container.button.SignalRelease += HandlePlayerCardSignalRelease;
		}
		
		CreateAndAddChildren();
		
		base.Start();
		SetState(FightingMiniGameState.AWAITING_START);
	}
	
	public override void Stop() {
		base.Stop();
		
		EighthContinentBehaviour.INSTANCE.soundPlayer.StopLoopFade(_musicLoopId, 3);
	}
	
	/// <summary>
	/// States that need no input move on at once, so STARTING_GAME, STARTING_ROUND and
	/// OPPONENT_CHOOSING_CARD each last one frame. PLAYER_CHOOSING_CARD and ROUND_OVER wait for
	/// button presses.
	/// </summary>
	public override void HandleUpdate() {
		float deltaTime = UnityEngine.Time.deltaTime;
		_stateElapsedTime += deltaTime;
		
		// Messages keep scrolling in every state, including after the fight ends.
		UpdateMessages(deltaTime);
		
		if (_state == FightingMiniGameState.STARTING_GAME) {
			SetState(FightingMiniGameState.STARTING_ROUND);
		}
		else if (_state == FightingMiniGameState.STARTING_ROUND) {
			if (_isPlayerAttackerThisRound) {
				SetState(FightingMiniGameState.PLAYER_CHOOSING_CARD);
			}
			else {
				SetState(FightingMiniGameState.OPPONENT_CHOOSING_CARD);
			}
		}
		else if (_state == FightingMiniGameState.PLAYER_CHOOSING_CARD) {
		}
		else if (_state == FightingMiniGameState.OPPONENT_CHOOSING_CARD) {
			// As defender, the opponent chose second, so the round resolves. As attacker it chose
			// first, so the player now chooses.
			if (_isPlayerAttackerThisRound) {
				SetState(FightingMiniGameState.RESOLVING_ROUND);
			}
			else {
				SetState(FightingMiniGameState.PLAYER_CHOOSING_CARD);
			}
		}
		else if (_state == FightingMiniGameState.RESOLVING_ROUND) {
			// One event is applied per 0.5 seconds. For example, at 60 frames a second, elapsed
			// reaches 0.5 after about 30 frames; one event is taken from the front and 0.5 is
			// subtracted, keeping any remainder.
			if (_currentRoundEventList.Count > 0) {
				_timedEventProcessingElapsed = _timedEventProcessingElapsed + deltaTime;
				if (_timedEventProcessingElapsed >= ROUND_EVENT_PROCESSING_INTERVAL) {
					RoundEvent roundEvent = _currentRoundEventList[0];
					_currentRoundEventList.RemoveAt(0);
					
					if (roundEvent.affectedParticipant == fight.player) {
						AddMessage(roundEvent.GetDisplayString(), PLAYER_MESSAGE_COLOR);
					}
					else if (roundEvent.affectedParticipant == fight.opponent) {
						AddMessage(roundEvent.GetDisplayString(), OPPONENT_MESSAGE_COLOUR);
					}
					else {
						AddMessage(roundEvent.GetDisplayString());
					}
					
					// Body point changes are clamped to 0 through maxBodyPoints. For example, 8
					// points with a -12 effect gives -4, which is clamped to 0 and ends the fight.
					if (roundEvent.affectedParticipant != null) {
						if (roundEvent.bodyPointEffect != 0) {
							roundEvent.affectedParticipant.bodyPoints = roundEvent.affectedParticipant.bodyPoints + roundEvent.bodyPointEffect;
							if (roundEvent.affectedParticipant.bodyPoints > roundEvent.affectedParticipant.maxBodyPoints) {
								roundEvent.affectedParticipant.bodyPoints = roundEvent.affectedParticipant.maxBodyPoints;
							}
							if (roundEvent.affectedParticipant.bodyPoints < 0) {
								roundEvent.affectedParticipant.bodyPoints = 0;
							}
							
							// Damage shows a blood splat with the amount and healing shows a heal
							// popup. These appear at the player's corner (-200, -120) or the
							// opponent's (200, 120).
							if (roundEvent.bodyPointEffect < 0) {
								if (roundEvent.affectedParticipant == fight.player) {
									AddBloodSplat(-200, -120, (-roundEvent.bodyPointEffect).ToString());
								}
								else if (roundEvent.affectedParticipant == fight.opponent) {
									AddBloodSplat(200, 120, (-roundEvent.bodyPointEffect).ToString());
								}
							}
							else if (roundEvent.bodyPointEffect > 0) {
								if (roundEvent.affectedParticipant == fight.player) {
									AddHealParticle(-200, -120, "+" + roundEvent.bodyPointEffect);
								}
								else if (roundEvent.affectedParticipant == fight.opponent) {
									AddHealParticle(200, 120, "+" + roundEvent.bodyPointEffect);
								}
							}
							
							if (roundEvent.affectedParticipant == fight.player) {
								UpdatePlayerHealthBar();
							}
							else if (roundEvent.affectedParticipant == fight.opponent) {
								UpdateOpponentHealthBar();
							}
							
							// At zero body points the state moves straight to FIGHT_OVER; later
							// events in the list are not applied, because this branch no longer
							// runs.
							if (roundEvent.affectedParticipant.bodyPoints == 0) {
								SetState(FightingMiniGameState.FIGHT_OVER);
							}
						}
						else if (roundEvent.attackBlocked) {
							if (roundEvent.affectedParticipant == fight.player) {
								AddBlocked(-200, -120);
							}
							else if (roundEvent.affectedParticipant == fight.opponent) {
								AddBlocked(200, 120);
							}
						}
					}
					// AlterCard changes the affected card, and the card's appearance is refreshed
					// only when AlterCard reports a change.
					if (roundEvent.affectedCard != null && roundEvent.cardEffect != null) {
						bool affectedCardAltered = roundEvent.cardEffect.result.AlterCard(roundEvent.affectedCard);
						if (affectedCardAltered) {
							roundEvent.affectedCard.UpdateAppearance();
						}
					}
					if (roundEvent.isCardContainerUpdateRequired) {
						roundEvent.affectedCard.UpdateAppearance();
					}
					
					if (roundEvent.soundEffectResourceId != null) {
						_soundPlayer.Play(roundEvent.soundEffectResourceId);
					}
					
					_timedEventProcessingElapsed = _timedEventProcessingElapsed - ROUND_EVENT_PROCESSING_INTERVAL;
				}
			}
			else {
				// With no events left the round ends. This is how the fight continues when nobody
				// has reached zero.
				SetState(FightingMiniGameState.ROUND_OVER);
			}
		}
		else if (_state == FightingMiniGameState.ROUND_OVER) {
			
			// After a one-second pause the corner's alpha pulses between 0.1 and 0.6. At the end
			// of the pause cos(0) gives 0.5 + 0.1 = 0.6, and about 0.79 seconds later the cosine
			// reaches zero, giving 0.1.
			if (_stateElapsedTime > ROUND_OVER_PAUSE) {
				
				_roundCompleteButtonCorner.alpha = Mathf.Abs(Mathf.Cos((_stateElapsedTime - ROUND_OVER_PAUSE) * 2) * 0.5f) + 0.1f;
			}
		}
		else if (_state == FightingMiniGameState.FINISHED) {
			// Once the pagelet is not maximized, the outcome goes to the listener as the win or
			// lose page id. The game over and skip handlers request minimizing first.
			if (!_maximized) {
				if (_playerWon) {
					optionSelectionListener.OptionSelected(winPageId);
				}
				else {
					optionSelectionListener.OptionSelected(losePageId);
				}
			}
		}
	}
	
	/// <summary>
	/// Takes touches inside touchRect while the pagelet is visible and on stage, and returns true
	/// to keep them for this target. Buttons act through their own release signals, so the moved,
	/// ended and canceled handlers do nothing.
	/// </summary>
	public virtual bool HandleSingleTouchBegan(FTouch touch) {
		
		if (!isVisible || _stage == null) {
			return false;
		}
		
		Vector2 localMousePos = GlobalToLocal(touch.position);
		if (touchRect.Contains(localMousePos)) {
			
			return true;
		}
		
		return false;
	}
	public virtual void HandleSingleTouchMoved(FTouch touch) {
	}
	public virtual void HandleSingleTouchEnded(FTouch touch) {
		
		// not using this - no dragging. touches send signals
	}
	public virtual void HandleSingleTouchCanceled(FTouch touch) {
	}
	
	
	/// <summary>
	/// Builds the scene: the stencil scaled to 480 wide, the opponent portrait, the four layers,
	/// then the buttons, which draw above the layers because they are added later. The card fan and
	/// the tick buttons are created here, but SetState adds them when needed.
	/// </summary>
	protected void CreateAndAddChildren() {
		FSprite fightSprite = new FSprite("fight_stencil");
		fightSprite.scale = 480/fightSprite.element.sourceSize.x;
		AddChild(fightSprite);
		
		if (((EighthContinentParticipant) _fight.opponent).portraitElementName != null) {
			FSprite opponentSprite = new FSprite(((EighthContinentParticipant) _fight.opponent).portraitElementName);
			opponentSprite.x = 158;
			opponentSprite.y = 67;
			// Fits the portrait inside a 130 by 130 box, keeping its aspect ratio. For example, a
			// 260 by 200 source gives 0.5 and 0.65, so 0.5 is used.
			float hScale = 130/opponentSprite.element.sourceSize.x;
			float vScale = 130/opponentSprite.element.sourceSize.y;
			opponentSprite.scale = Mathf.Min(hScale, vScale);
			opponentSprite.rotation = -6;
			AddChild(opponentSprite);
		}
		
		_healthBarLayer = new FContainer();
		AddChild(_healthBarLayer);
		
		_messageLayer = new FContainer();
		AddChild(_messageLayer);
		
		_cardLayer = new FContainer();
		AddChild(_cardLayer);

		_feedbackPopupLayer = new FContainer();
		AddChild(_feedbackPopupLayer);
		
		_deckSizedFContainer = new DeckSizedFContainer((EighthContinentDeck) fight.player.deck, UIConstants.FIGHT_STYLE);
		_deckSizedFContainer.x = -80;
		_deckSizedFContainer.y = 0;

		_playerSelectCardButton = new ChangeColorButton("tick",
			UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		_playerSelectCardButton.x = 30;
		_playerSelectCardButton.y = 60;
		_playerSelectCardButton.scale = 70f/_playerSelectCardButton.backgroundSprite.element.sourceSize.x;
		_playerSelectCardButton.SignalRelease += HandlePlayerSelectCardButtonSignalRelease;
		
		_roundCompleteButton = new ChangeColorButton("tick", UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		// Anchor (1, 0) puts the button's bottom-right corner on the screen's bottom-right at
		// (240, -160).
		_roundCompleteButton.anchorX = 1;
		_roundCompleteButton.anchorY = 0;
		_roundCompleteButton.x = 240;
		_roundCompleteButton.y = -160;
		_roundCompleteButton.SignalRelease += HandleRoundCompleteButtonSignalRelease;
		
		_roundCompleteButtonCorner = new FSprite("button_corner");
		_roundCompleteButtonCorner.anchorX = 1;
		_roundCompleteButtonCorner.anchorY = 0;
		_roundCompleteButtonCorner.x = 240;
		_roundCompleteButtonCorner.y = -160;
		_roundCompleteButtonCorner.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
		
		_maximizeButton = new ChangeColorToggleButton("maximize", "minimize",
			UIConstants.FIGHT_STYLE.color, UIConstants.STYLE.pressedColor);
		_maximizeButton.x = -210;
		_maximizeButton.y = 130;
		_maximizeButton.scale = 70f/_maximizeButton.backgroundSprite.element.sourceSize.x;
		_maximizeButton.SignalRelease += HandleMinMaxButtonRelease;
		AddChild(_maximizeButton);
		
		_helpButton = new ChangeColorButton("help", UIConstants.FIGHT_STYLE.color, UIConstants.FIGHT_STYLE.pressedColor);
		_helpButton.x = -210;
		_helpButton.y = 60;
		_helpButton.scale = 70f/_helpButton.backgroundSprite.element.sourceSize.x;
		_helpButton.SignalRelease += HandleHelpButtonRelease;
		AddChild(_helpButton);
		
		startButton = new ChangeColorButton("option_button_short", UIConstants.FIGHT_STYLE.backgroundColor, UIConstants.FIGHT_STYLE.backgroundPressedColor);
		startButton.x = 0;
		startButton.y = 45;
		startButton.scale = 0.7f;
		startButton.SignalRelease += HandleStartButtonRelease;
		AddChild(startButton);

		startLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, "Start!");
		startLabel.x = startButton.x;
		startLabel.y = startButton.y;
		startLabel.scale = 0.7f;
		startLabel.color = UIConstants.FIGHT_STYLE.textColor;
		AddChild(startLabel);
		
		// The skip option is only offered outside practice and when preferences allow skipping.
		if (!_practiceMode && Preferences.IsMinigameSkippingAllowed()) {
			skipButton = new ChangeColorButton("option_button_short", UIConstants.HACK_STYLE.backgroundColor, UIConstants.HACK_STYLE.backgroundPressedColor);
			skipButton.x = 0;
			skipButton.y = -45;
			skipButton.scale = 0.7f;
			skipButton.SignalRelease += HandleSkipButtonRelease;
			AddChild(skipButton);
			
			skipLabel = new FLabel(UIConstants.FIGHT_STYLE.fontNameBoldItalic, "Skip game...");
			skipLabel.x = skipButton.x;
			skipLabel.y = skipButton.y;
			skipLabel.scale = 0.7f;
			skipLabel.color = UIConstants.FIGHT_STYLE.textColor;
			AddChild(skipLabel);
		}
	}
	
	protected void HandleMinMaxButtonRelease(Button button) {
		
		// Switches size according to _maximized, with the button disabled while the change is
		// requested.
		_maximizeButton.isEnabled = false;
		
		if (!_maximized) {
			RequestMaximize();
		}
		else {
			RequestMinimize();
		}
	}
	
	protected void HandleHelpButtonRelease(Button button) {
		EighthContinentBehaviour.INSTANCE.ShowDialog(DialogId.FIGHT_HELP);
	}
	
	/// <summary>
	/// Removes the start control and, if present, the skip control, then begins the fight.
	/// </summary>
	protected void HandleStartButtonRelease(Button button) {
		startButton.RemoveFromContainer();
		startLabel.RemoveFromContainer();
		
		if (skipButton != null) {
			skipButton.RemoveFromContainer();
			skipLabel.RemoveFromContainer();
		}
		
		SetState(FightingMiniGameState.STARTING_GAME);
	}
	
	/// <summary>
	/// Only acts while the player is choosing and the fan is not animating. The tapped card's index
	/// is found by matching its container's button. The tap submits only if that card is already
	/// the fan's selected one; tapping any other card does not submit here.
	/// </summary>
	protected void HandlePlayerCardSignalRelease(Button button) {
		if (_state == FightingMiniGameState.PLAYER_CHOOSING_CARD) {
			if (!_deckSizedFContainer.isAnimating) {
				
				int selectedCardIndex = -1;
				
				List<Card> cardList = fight.player.deck.GetCardList();
				for (int i = 0; i < cardList.Count; i++) {
					EighthContinentCard card = (EighthContinentCard) cardList[i];
					EighthContinentCardSizedFContainer container = (EighthContinentCardSizedFContainer) card.container;
					
					if (container.button == button) {
						selectedCardIndex = i;
						break;
					}
				}
				
				if (selectedCardIndex != -1) {
					if (selectedCardIndex == _deckSizedFContainer.selectedCardIndex) {
						SubmitPlayerCard();
					}
				}
			}
		}
	}
	
	protected void HandlePlayerSelectCardButtonSignalRelease(Button button) {
		
		SubmitPlayerCard();
	}
	
	/// <summary>
	/// Submits the fan's selected card. Cards with no uses left or with a cooldown running are
	/// ignored without feedback, and the state stays PLAYER_CHOOSING_CARD. Otherwise the fan and
	/// tick are removed and the card flies to playerCardPos at about 0.53 scale. The state then
	/// goes to the opponent's defending choice if the player attacks, or straight to resolution if
	/// the opponent has already picked.
	/// </summary>
	protected void SubmitPlayerCard() {
		
		EighthContinentCard selectedCard = (EighthContinentCard) fight.player.deck.GetCardList()[_deckSizedFContainer.selectedCardIndex];
		
		if (selectedCard.remainingUses == 0) {
			return;
		}
		
		if (selectedCard.cooldownRemaining != 0) {
			return;
		}
		
		_deckSizedFContainer.RemoveFromContainer();
		
		_playerSelectCardButton.RemoveFromContainer();
		
		_playersSelectedCard = selectedCard;
		
		AddMessage(fight.player.shortName + " chooses: '" + _playersSelectedCard.name + "'", PLAYER_MESSAGE_COLOR);
		_playersSelectedCard.container.x = -80;
		_playersSelectedCard.container.y = 30;
		_playersSelectedCard.container.scale = 0.7f;
		_playersSelectedCard.container.rotation = 0;
		// This container goes on the pagelet itself rather than _cardLayer.
		// HandleRoundCompleteButtonSignalRelease and STARTING_ROUND detach it again.
		AddChild(_playersSelectedCard.container);
		
		GoTweenConfig cardMoveConfig = new GoTweenConfig();
		cardMoveConfig.floatProp("x", playerCardPos.x);
		cardMoveConfig.floatProp("y", playerCardPos.y);
		cardMoveConfig.floatProp("scale", 160f/300);
		cardMoveConfig.floatProp("rotation", UnityEngine.Random.Range(-10, MESSAGE_SCROLL_LINE_HEIGHT));
		cardMoveConfig.setEaseType(GoEaseType.QuadOut);
		Go.to(_playersSelectedCard.container, 0.4f, cardMoveConfig);

		if (_isPlayerAttackerThisRound) {
			SetState(FightingMiniGameState.OPPONENT_CHOOSING_CARD);
		}
		else {
			SetState(FightingMiniGameState.RESOLVING_ROUND);
		}
	}
	
	/// <summary>
	/// Clears the round-over controls and both played cards, then starts the next round, which
	/// flips the attacker.
	/// </summary>
	protected void HandleRoundCompleteButtonSignalRelease(Button button) {
		
		_roundCompleteButton.RemoveFromContainer();
		_roundCompleteButtonCorner.RemoveFromContainer();
		
		_playersSelectedCard.container.RemoveFromContainer();
		_opponentsSelectedCard.container.RemoveFromContainer();
		
		SetState(FightingMiniGameState.STARTING_ROUND);
	}
	
	/// <summary>
	/// Applies the bandage once. It adds BANDAGE_HEAL_AMOUNT to body points, shrinks the bandage
	/// row away and slides the game over button and label from -45 back to 0. It also removes one
	/// bandage from the inventory. HandleGameOverButtonRelease later writes the healed value to the
	/// bookmark.
	/// </summary>
	protected void HandleBandageButtonRelease(Button button) {
		if (!_isBandaged) {
			
			_isBandaged = true;
			
			fight.player.bodyPoints = fight.player.bodyPoints + BANDAGE_HEAL_AMOUNT;
			
			EighthContinentBehaviour.INSTANCE.soundPlayer.Play("sounds/cloth_rip_003");
			
			AddHealParticle(-200, -120, "+" + BANDAGE_HEAL_AMOUNT);
			UpdatePlayerHealthBar();
			
			AddMessage(fight.player.name + " bandages for +" + BANDAGE_HEAL_AMOUNT);
			
			GoTweenConfig bandageFallTweenConfig = new GoTweenConfig();
			bandageFallTweenConfig.floatProp("scale", 0);
			bandageFallTweenConfig.setEaseType(GoEaseType.QuadIn);
			Go.to(_bandageButtonContainer, 0.25f, bandageFallTweenConfig);
			
			GoTweenConfig fallTweenConfig = new GoTweenConfig();
			fallTweenConfig.floatProp("y", 0);
			fallTweenConfig.setEaseType(GoEaseType.QuadIn);
			Go.to(gameOverButton, 0.25f, fallTweenConfig);
			Go.to(gameOverLabel, 0.25f, fallTweenConfig);
			
			EighthContinentBehaviour.INSTANCE.currentBookmark.GetInventory().RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE);
		}
	}
	
	/// <summary>
	/// Writes the final body points back to the bookmark and clears the in-progress flag before
	/// finishing. HandleUpdate in FINISHED reports the result once the pagelet is minimized.
	/// </summary>
	protected void HandleGameOverButtonRelease(Button button) {
		
		EighthContinentBehaviour.INSTANCE.currentBookmark.SetCurrentBodyPoints(fight.player.bodyPoints);
		EighthContinentBehaviour.INSTANCE.currentBookmark.isFightInProgress = false;
		
		SetState(FightingMiniGameState.FINISHED);
		
		_maximizeButton.isEnabled = false;
		
		if (_maximized) {
			RequestMinimize();
		}
		
		gameOverButton.RemoveFromContainer();
		gameOverLabel.RemoveFromContainer();
	}
	
	/// <summary>
	/// Skipping counts as a win and goes straight from AWAITING_START to FINISHED, so nothing is
	/// written to the bookmark.
	/// </summary>
	protected void HandleSkipButtonRelease(Button button) {
		_playerWon = true;
		
		SetState(FightingMiniGameState.FINISHED);
		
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
	/// Sets the bar to the player's share of maximum body points, so 30 of 50 gives 0.6. It also
	/// replaces the count label: the old label is removed and a new one built each call.
	/// </summary>
	protected void UpdatePlayerHealthBar() {
		
		if (playerHealthCountLabel != null) {
			playerHealthCountLabel.RemoveFromContainer();
		}
		
		float healthProportion = ((float) fight.player.bodyPoints)/fight.player.maxBodyPoints;
		playerHealthBar.SetProportion(healthProportion);
		
		playerHealthCountLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, fight.player.bodyPoints.ToString());
		playerHealthCountLabel.x = playerHealthBar.x -2;
		playerHealthCountLabel.y = playerHealthBar.y -12;
		playerHealthCountLabel.scale = 0.4f;
		playerHealthCountLabel.rotation = 3;
		_healthBarLayer.AddChild(playerHealthCountLabel);
	}
	
	/// <summary>
	/// Does the same as UpdatePlayerHealthBar for the opponent, with the label offset and tilted to
	/// match the opponent's bar.
	/// </summary>
	protected void UpdateOpponentHealthBar() {
		
		if (opponentHealthCountLabel != null) {
			opponentHealthCountLabel.RemoveFromContainer();
		}
		
		float healthProportion = ((float) fight.opponent.bodyPoints)/fight.opponent.maxBodyPoints;
		opponentHealthBar.SetProportion(healthProportion);
		
		opponentHealthCountLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, fight.opponent.bodyPoints.ToString());
		opponentHealthCountLabel.x = opponentHealthBar.x +2;
		opponentHealthCountLabel.y = opponentHealthBar.y -12;
		opponentHealthCountLabel.scale = 0.4f;
		opponentHealthCountLabel.rotation = -6;
		_healthBarLayer.AddChild(opponentHealthCountLabel);
	}
	
	/// <summary>
	/// Messages without a color use the neutral color.
	/// </summary>
	protected void AddMessage(string message) {
		AddMessage(message, NEUTRAL_MESSAGE_COLOR);
	}
	
	/// <summary>
	/// Builds a left-anchored label in its own container and queues it; UpdateMessages shows it
	/// when the log has room.
	/// </summary>
	protected void AddMessage(string message, UnityEngine.Color color) {
		FContainer messageContainer = new FContainer();
		
		FLabel label = new FLabel(UIConstants.FIGHT_STYLE.fontNameNormal, message);
		label.anchorX = 0.0f; // to left
		label.x = 5;
		label.scale = MESSAGE_LABEL_SCALE;
		label.color = color;
		messageContainer.AddChild(label);
		
		pendingMessageContainers.Add(messageContainer);
	}
	
	/// <summary>
	/// Shows at most one queued message per frame. While messages wait and the newest shown one is
	/// below -130 (MESSAGE_Y plus one line), the log scrolls up at 30 units a second, capped so the
	/// newest lands exactly at -130. In the frame that cap is hit, the next message appears at
	/// -140. For example, with 0.1-second frames the scroll goes 3, 3, 3 to -131, then the cap
	/// allows 1, and the new message is placed. With nothing displayed, a message appears at once.
	/// </summary>
	protected void UpdateMessages(float seconds) {
		
		bool adjustingMessagePositions = false;
		
		if (pendingMessageContainers.Count > 0 && displayedMessageContainers.Count > 0) {
			adjustingMessagePositions = displayedMessageContainers[0].y < MESSAGE_Y + MESSAGE_SCROLL_LINE_HEIGHT;
		}
		
		// While scrolling with the log full, the oldest message, last in the list, is dropped,
		// bringing the count to nine before the new one arrives.
		if (adjustingMessagePositions && displayedMessageContainers.Count >= MAX_MESSAGES) {
			
			displayedMessageContainers[displayedMessageContainers.Count -1].RemoveFromContainer();
			displayedMessageContainers.RemoveAt(displayedMessageContainers.Count -1);
		}
		
		if (adjustingMessagePositions) {
			
			float scrollAmount = MESSAGE_SCROLL_PER_SECOND * seconds;
			
			float allowedScrollAmount = (MESSAGE_Y + MESSAGE_SCROLL_LINE_HEIGHT) - displayedMessageContainers[0].y;
			
			if (allowedScrollAmount < scrollAmount) {
				scrollAmount = allowedScrollAmount;
				adjustingMessagePositions = false;
			}
			
			for (int i = 0; i < displayedMessageContainers.Count; i++) {
				displayedMessageContainers[i].y = displayedMessageContainers[i].y + scrollAmount;
			}
		}
		
		if (!adjustingMessagePositions && pendingMessageContainers.Count > 0) {
			FContainer messageToShow = pendingMessageContainers[0];
			
			messageToShow.x = 0;
			messageToShow.y = MESSAGE_Y;
			
			_messageLayer.AddChild(messageToShow);
			
			pendingMessageContainers.RemoveAt(0);
			// The newest message goes to index 0, so displayedMessageContainers[0] always tracks
			// the bottom line.
			displayedMessageContainers.Insert(0, messageToShow);
			displayedMessageLabelAges.Insert(0, 0);
		}
	}
	
	/// <summary>
	/// The blocked popup peaks at scale 0.5, smaller than the 0.6 used for damage and heal popups.
	/// </summary>
	protected void AddBlocked(float x, float y) {
		FContainer healContainer = new FContainer();
		
		FSprite healSprite = new FSprite("blocked");
		FLabel healLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Blocked!");
		healLabel.scale = 0.6f;
		
		healContainer.AddChild(healSprite);
		healContainer.AddChild(healLabel);
		
		AddFeedbackPopup(healContainer, x, y, 0.5f);
	}
	
	protected void AddBloodSplat(float x, float y, string text) {
		FContainer bloodContainer = new FContainer();
		
		// Integer Random.Range excludes its maximum, so any of the four splat sprites can be
		// picked; the sprite also gets a random rotation.
		FSprite bloodSprite = new FSprite(BLOOD_SPLATS[UnityEngine.Random.Range(0, BLOOD_SPLATS.Length)]);
		bloodSprite.rotation = UnityEngine.Random.Range(0f, 360f);
		FLabel bloodLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, text);
		bloodLabel.scale = 0.8f;
		
		bloodContainer.AddChild(bloodSprite);
		bloodContainer.AddChild(bloodLabel);
		
		AddFeedbackPopup(bloodContainer, x, y);
	}
	
	protected void AddHealParticle(float x, float y, string text) {
		FContainer healContainer = new FContainer();
		
		FSprite healSprite = new FSprite("heal");
		FLabel healLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, text);
		healLabel.scale = 0.8f;
		
		healContainer.AddChild(healSprite);
		healContainer.AddChild(healLabel);
		
		AddFeedbackPopup(healContainer, x, y);
	}
	
	protected void AddFeedbackPopup(FContainer container, float x, float y) {
		AddFeedbackPopup(container, x, y, 0.6f);
	}
	
	/// <summary>
	/// Pops the container in from zero to maxScale over 0.1 seconds, holds for 0.5, then fades out
	/// over 0.25, about 0.85 seconds in all. The chain and its fade tween share a new id. That id
	/// keys the container in feedbackPopupDictionary so FeedbackPopupDisappearComplete can remove
	/// it.
	/// </summary>
	protected void AddFeedbackPopup(FContainer container, float x, float y, float maxScale) {
		
		container.x = x;
		container.y = y;
		container.alpha = 0.0f;
		container.scale = 0.0f;
		
		_feedbackPopupLayer.AddChild(container);
		
		GoTweenConfig popupInTweenConfig = new GoTweenConfig();
		popupInTweenConfig.floatProp("scale", maxScale);
		popupInTweenConfig.floatProp("alpha", 1);
		
		GoTweenConfig fadeOutTweenConfig = new GoTweenConfig();
		fadeOutTweenConfig.floatProp("alpha", 0);
		
		feedbackPopupTweenId ++; // + 1
		
		GoTweenChain tweenChain = new GoTweenChain();
		tweenChain.id = feedbackPopupTweenId;
		tweenChain.append(new GoTween(container, 0.1f, popupInTweenConfig));
		tweenChain.appendDelay(0.5f);
		GoTween fadeOutTween = new GoTween(container, 0.25f, fadeOutTweenConfig, FeedbackPopupDisappearComplete);
		fadeOutTween.id = feedbackPopupTweenId;
		tweenChain.append(fadeOutTween);
		tweenChain.play();
		
		feedbackPopupDictionary.Add(feedbackPopupTweenId, container);
	}
	
	/// <summary>
	/// Runs when a fade-out finishes: looks up the container by the tween's id, detaches it and
	/// forgets it. An id with no entry is ignored.
	/// </summary>
	protected void FeedbackPopupDisappearComplete(AbstractGoTween tween) {
		FContainer container = null;
		feedbackPopupDictionary.TryGetValue(tween.id, out container);
		if (container != null) {
			container.RemoveFromContainer();
			feedbackPopupDictionary.Remove(tween.id);
		}
	}
	
	/// <summary>
	/// Builds a random practice fight. The player gets 50 body points, one of three style decks,
	/// two fixed cards and one card from each of two groups of four. The opponent is one of three
	/// per difficulty, some with adjusted body points, and the venue is one of four. Integer
	/// Random.Range excludes its maximum, so Range(0, 3) yields 0 to 2.
	/// </summary>
	protected void SetUpPracticeFight() {
		
		fight = new EighthContinentFight();
		
		EighthContinentParticipant player = new EighthContinentParticipant();
		fight.player = player;
		player.id = "morgan";
		player.name = "Morgan";
		player.shortName = "Morgan";
		player.maxBodyPoints = 50;
		player.bodyPoints = 50;
		
		int playerDeckTypeIndex = UnityEngine.Random.Range(0, 3);
		if (playerDeckTypeIndex == 0) {
			player.deck = EighthContinentDeck.GetInstance("karate");
		}
		else if (playerDeckTypeIndex == 1) {
			player.deck = EighthContinentDeck.GetInstance("kickboxing");
		}
		else {
			player.deck = EighthContinentDeck.GetInstance("streetfighting");
		}
		
		player.deck.Add(EighthContinentCardFactory.GetInstance("cover_up"));
		player.deck.Add(EighthContinentCardFactory.GetInstance("catch_breath"));
		
		int thirdCommon = UnityEngine.Random.Range(0, 4);
		if (thirdCommon == 0) {
			player.deck.Add(EighthContinentCardFactory.GetInstance("arthropod_stomp"));
		}
		else if (thirdCommon == 1) {
			player.deck.Add(EighthContinentCardFactory.GetInstance("go_for_the_gaps"));
		}
		else if (thirdCommon == 2) {
			player.deck.Add(EighthContinentCardFactory.GetInstance("insect_repellent"));
		}
		else {
			player.deck.Add(EighthContinentCardFactory.GetInstance("body_bundle"));
		}

		thirdCommon = UnityEngine.Random.Range(0, 4);
		if (thirdCommon == 0) {
			player.deck.Add(EighthContinentCardFactory.GetInstance("pincer_wrench"));
		}
		else if (thirdCommon == 1) {
			player.deck.Add(EighthContinentCardFactory.GetInstance("go_for_the_head"));
		}
		else if (thirdCommon == 2) {
			player.deck.Add(EighthContinentCardFactory.GetInstance("smack_in_the_chops"));
		}
		else {
			player.deck.Add(EighthContinentCardFactory.GetInstance("attack_the_back"));
		}
		
		// Any difficulty other than 0, 1 or 2 uses the last set of opponents.
		int opponentIndex = UnityEngine.Random.Range(0, 3);
		if (_difficulty == 0) {
			if (opponentIndex == 0) {
				fight.opponent = EighthContinentParticipant.GetInstance("earwig_nymphs");
			}
			else if (opponentIndex == 1) {
				fight.opponent = EighthContinentParticipant.GetInstance("weak_female_earwig");
			}
			else {
				fight.opponent = EighthContinentParticipant.GetInstance("giant_moth");
				fight.opponent.maxBodyPoints = 40;
				fight.opponent.bodyPoints = 40;
			}
		}
		else if (_difficulty == 1) {
			if (opponentIndex == 0) {
				fight.opponent = EighthContinentParticipant.GetInstance("strong_female_earwig");
			}
			else if (opponentIndex == 1) {
				fight.opponent = EighthContinentParticipant.GetInstance("weak_crane_fly");
			}
			else {
				fight.opponent = EighthContinentParticipant.GetInstance("giant_moth");
			}
		}
		else if (_difficulty == 2) {
			if (opponentIndex == 0) {
				fight.opponent = EighthContinentParticipant.GetInstance("strong_male_earwig");
			}
			else if (opponentIndex == 1) {
				fight.opponent = EighthContinentParticipant.GetInstance("normal_crane_fly");
				fight.opponent.maxBodyPoints = 50;
				fight.opponent.bodyPoints = 50;
			}
			else {
				fight.opponent = EighthContinentParticipant.GetInstance("dust_mites");
			}
		}
		else {
			if (opponentIndex == 0) {
				fight.opponent = EighthContinentParticipant.GetInstance("strong_crane_fly");
				fight.opponent.maxBodyPoints = 50;
				fight.opponent.bodyPoints = 50;
			}
			else if (opponentIndex == 1) {
				fight.opponent = EighthContinentParticipant.GetInstance("dust_mites");
				fight.opponent.maxBodyPoints = 60;
				fight.opponent.bodyPoints = 60;
			}
			else {
				fight.opponent = EighthContinentParticipant.GetInstance("centipede");
			}
		}
		
		int venueIndex = UnityEngine.Random.Range(0, 4);
		if (venueIndex == 0) {
			fight.venue = EighthContinentVenue.GetInstance("junk");
		}
		else if (venueIndex == 1) {
			fight.venue = EighthContinentVenue.GetInstance("stone");
		}
		else if (venueIndex == 2) {
			fight.venue = EighthContinentVenue.GetInstance("brick");
		}
		else {
			fight.venue = EighthContinentVenue.GetInstance("default");
		}
		
		// bias is -1, 0, 1 or 2, and the AI strength is 25, 50, 75 or 100 for difficulties 0 to 3.
		int bias = UnityEngine.Random.Range(0, 4) -1;
		fight.opponentAI = new ThinkingFightAI((_difficulty +1) * 25, bias);
		
		// Cards that don't apply to this opponent are removed before the venue's cards are added,
		// so that filter never sees the venue cards.
		fight.player.deck.RemoveCardsThatDoNotApplyToOpponent(fight.opponent.id);
		fight.venue.AddVenueSpecificCards(fight.player.deck);
	}
}

/*
 * The fights: a practice fight and a story fight played through taps to their end, the round rules,
 * what the fight keeps across rounds, the opponent's choice, and the ids the card factory, the decks
 * and EighthContinentFight are asked for.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>
/// Each test either drives a whole game through TestGame taps, drags and waits, or builds
/// Participants and cards by hand and calls Round, ThinkingFightAI and the factories directly.
/// </summary>
public class FightTests
{
	/// <summary>
	/// Covers public and non-public, instance and static members, so GetMethods finds every
	/// CreatePage_ and CreateDeck_ method whatever its access.
	/// </summary>
	const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

	/// <summary>
	/// The tests steer the fight by its states, read from the "_state" field through TestGame's
	/// Field helper.
	/// </summary>
	static FightingMiniGameState State(FightingMiniGame game)
	{
		return (FightingMiniGameState)Field(game, "_state");
	}

	/// <summary>
	/// Only a remainingUses of exactly 0 counts as spent, so a card with -1 uses is still ready
	/// once its cooldown is 0.
	/// </summary>
	static bool IsReady(Card card)
	{
		return card.remainingUses != 0 && card.cooldownRemaining == 0;
	}

	// Picks a card with the fan's arrows (the fan starts on the first card every turn) and plays it
	// with the tick, or by tapping the selected card again.
	static void PlayCard(TestGame game, FightingMiniGame fight, int index, bool tapCard)
	{
		// Taps the right arrow once per step, so index 0 taps none and index 3 taps three times.
		for(int i = 0; i < index; i++)
		{
			game.TapSprite("arrow_right");
		}
		if(tapCard)
		{
			// The card is found by the same index in the player's deck list. LocalToGlobal turns
			// its container's origin into stage coordinates for TapAt.
			EighthContinentCard card = (EighthContinentCard)fight.fight.player.deck.GetCardList()[index];
			game.TapAt(card.container.LocalToGlobal(Vector2.zero));
		}
		else
		{
			game.TapSprite("tick");
		}
	}

	// Runs until the state is reached, or fails.
	static void WaitFor(TestGame game, FightingMiniGame fight, FightingMiniGameState state)
	{
		// Waits at most 100 times 0.25 seconds, 25 seconds of game time. The Assert then reports
		// the state actually reached.
		for(int i = 0; i < 100 && State(fight) != state; i++)
		{
			game.Run("wait 0.25");
		}
		Assert.Equal(state, State(fight));
	}

	// Plays from the Start! button until someone is beaten, whatever either side draws: each turn the
	// ready card that hits hardest when attacking, or defends best when defending. True if won.
	static bool PlayToTheEnd(TestGame game, FightingMiniGame fight, bool tapCard)
	{
		// Each pass handles the current state once; 2000 passes bound a fight that never ends.
		for(int i = 0; i < 2000; i++)
		{
			FightingMiniGameState state = State(fight);
			if(state == FightingMiniGameState.PLAYER_CHOOSING_CARD)
			{
				// This flag picks damage or protection as the measure for ranking the cards.
				bool attacking = (bool)Field(fight, "_isPlayerAttackerThisRound");
				List<Card> cards = fight.fight.player.deck.GetCardList();
				int best = -1;
				for(int c = 0; c < cards.Count; c++)
				{
					// Strict comparison keeps the earliest card on a tie, so among equal cards the
					// one needing fewest arrow taps is played.
					if(IsReady(cards[c]) && (best == -1 || (attacking ? cards[c].damage > cards[best].damage : cards[c].protection > cards[best].protection)))
					{
						best = c;
					}
				}
				PlayCard(game, fight, best, tapCard);
				// A refused play leaves the fight in PLAYER_CHOOSING_CARD, so this checks that the
				// card was taken.
				Assert.NotEqual(FightingMiniGameState.PLAYER_CHOOSING_CARD, State(fight));
			}
			else if(state == FightingMiniGameState.ROUND_OVER)
			{
				game.TapSprite("tick");
			}
			else if(state == FightingMiniGameState.FIGHT_OVER)
			{
				// The wait lets the Victory! or Defeat! button appear before the caller taps it.
				// Any body points above 0 count as a win.
				game.Run("wait 1");
				return fight.fight.player.bodyPoints > 0;
			}
			else
			{
				// Every other state is the game's own animation and thinking, so only time is
				// passed.
				game.Run("wait 0.25");
			}
		}
		Assert.Fail("the fight did not end");
		return false;
	}

	/// <summary>
	/// Creates the owner's deck on first use. The name counts the cards already there, so the first
	/// card is "card 0" and the second "card 1".
	/// </summary>
	static EighthContinentCard CardOf(Participant owner, int damage, int protection, int speed)
	{
		if(owner.deck == null)
		{
			owner.deck = new Deck();
		}
		EighthContinentCard card = new EighthContinentCard();
		card.name = "card " + owner.deck.GetCardList().Count;
		card.damage = damage;
		card.protection = protection;
		card.speed = speed;
		owner.deck.Add(card);
		return card;
	}

	/// <summary>
	/// Has no deck until CardOf adds the first card.
	/// </summary>
	static Participant Fighter(string name)
	{
		Participant result = new Participant();
		result.name = name;
		result.shortName = name;
		return result;
	}

	/// <summary>
	/// The condition may be null, as it is for the after-hit and during-hit effects built below.
	/// </summary>
	static Effect EffectOf(EffectResult result, EffectCondition condition, int appliesTo)
	{
		Effect effect = new Effect();
		effect.result = result;
		effect.condition = condition;
		effect.appliesTo = appliesTo;
		return effect;
	}

	/// <summary>
	/// Joins every file in Resources/&lt;folder&gt; beside the test binaries, each followed by a
	/// newline so a pattern cannot join the end of one file to the start of the next.
	/// </summary>
	static string ResourcesText(string folder)
	{
		string text = "";
		foreach(string file in Directory.GetFiles(Path.Combine(System.AppContext.BaseDirectory, "Resources", folder)))
		{
			text += File.ReadAllText(file) + "\n";
		}
		return text;
	}

	/// <summary>
	/// Keeps capture group 1 of each match in a sorted set, so an id named on many pages counts
	/// once. For example, "fight=first_fight_keaton" with @"\bfight=(\w+)" gives
	/// "first_fight_keaton".
	/// </summary>
	static SortedSet<string> Values(string text, string pattern)
	{
		SortedSet<string> result = new SortedSet<string>();
		foreach(Match match in Regex.Matches(text, pattern))
		{
			result.Add(match.Groups[1].Value);
		}
		return result;
	}

	[Fact]
	public void PracticeFightPlayedFromExtrasEndsThereWithItsStats()
	{
		// Clears saved preferences so the practice counts checked below start from zero.
		PlayerPrefs.DeleteAll();
		Preferences.SetCompleted(true);
		using(TestGame game = new TestGame(false, true))
		{
			game.Run("tap Extras", "wait 1", "tap Insane!", "wait 2");
			Assert.Equal("practice_fight_insane", TestGame.page);
			FightingMiniGame fight = Find<FightingMiniGame>(Futile.stage);

			game.Run("tap Start!", "wait 0.5");
			Assert.Equal(50, fight.fight.player.bodyPoints);
			bool won = PlayToTheEnd(game, fight, false);
			int bodyPoints = fight.fight.player.bodyPoints;
			game.Run(won ? "tap Victory!" : "tap Defeat!", "wait 2");

			Assert.Equal("extras", TestGame.page);
			MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");
			// One count per difficulty; Insane! is the fourth, at index 3.
			Assert.Equal(new List<int> {0, 0, 0, 1}, stats.playedCountList);
			Assert.Equal(won ? 1 : 0, stats.wonCountList[3]);
			// The best score is the body points left at the end of a win, and stays 0 after a
			// loss.
			Assert.Equal(won ? bodyPoints : 0, stats.bestScoreList[3]);
			Assert.Contains("Played: 1", game.Screen());
		}
	}

	[Fact]
	public void StoryFightPlayedCardByCardEndsOnItsWinOrLosePage()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("051");
			// The body points are set before the page jump, and 60 frames let page 729 settle
			// before its option is tapped.
			TestGame.bookmark.SetCurrentBodyPoints(40);
			TestGame.behaviour.GoToPage("729");
			game.session.RunFrames(60);
			game.Run("tap Fight the feral dog!", "wait 2");
			Assert.Equal("730", TestGame.page);
			FightingMiniGame fight = Find<FightingMiniGame>(Futile.stage);

			game.Run("tap Start!", "wait 0.5");
			// The fight starts from the bookmark's body points, 40 here rather than a practice
			// fight's 50.
			Assert.Equal(40, fight.fight.player.bodyPoints);
			Assert.True(TestGame.bookmark.isFightInProgress);
			bool won = PlayToTheEnd(game, fight, true);
			int bodyPoints = fight.fight.player.bodyPoints;
			game.Run(won ? "tap Victory!" : "tap Defeat!", "wait 2");

			// 732 heals 5 after a defeat.
			Assert.Equal(won ? "731" : "732", TestGame.page);
			Assert.Equal(won ? bodyPoints : 5, TestGame.bookmark.GetCurrentBodyPoints());
			Assert.Equal(won ? 1 : 0, TestGame.bookmark.GetCounter("fights_won"));
			Assert.Equal(won ? 0 : 1, TestGame.bookmark.GetCounter("fights_lost"));
			Assert.False(TestGame.bookmark.isFightInProgress);
			// The fight played copies: the bookmark's cards have spent nothing.
			foreach(Card card in TestGame.bookmark.deck.GetCardList())
			{
				Assert.Equal(card.maxUses, card.remainingUses);
			}
		}
	}

	[Fact]
	public void RoundHitsForDamageLessDefenceAndBlocksWhenNothingGetsThrough()
	{
		Participant morgan = Fighter("Morgan");
		Participant earwig = Fighter("Earwig");
		EighthContinentCard kick = CardOf(morgan, 8, 1, Card.SPEED_MEDIUM);
		EighthContinentCard swipe = CardOf(earwig, 4, 3, Card.SPEED_MEDIUM);
		EighthContinentCard dodge = CardOf(earwig, 1, 8, Card.SPEED_MEDIUM);

		List<RoundEvent> events = new Round(kick, swipe).GetRoundEventList();
		Assert.Single(events);
		Assert.Same(earwig, events[0].affectedParticipant);
		Assert.Equal(-5, events[0].bodyPointEffect);
		Assert.False(events[0].attackBlocked);

		events = new Round(kick, dodge).GetRoundEventList();
		Assert.Single(events);
		Assert.Same(earwig, events[0].affectedParticipant);
		Assert.Equal(0, events[0].bodyPointEffect);
		Assert.True(events[0].attackBlocked);
	}

	[Fact]
	public void OnlyAFasterDefenderHitsBack()
	{
		Participant morgan = Fighter("Morgan");
		Participant hound = Fighter("Hound");
		EighthContinentCard jab = CardOf(morgan, 4, 2, Card.SPEED_MEDIUM);
		EighthContinentCard nip = CardOf(hound, 6, 1, Card.SPEED_FAST);
		EighthContinentCard maul = CardOf(hound, 7, 0, Card.SPEED_MEDIUM);

		List<RoundEvent> events = new Round(jab, nip).GetRoundEventList();
		Assert.Equal(2, events.Count);
		Assert.Same(hound, events[0].affectedParticipant);
		Assert.Equal(-3, events[0].bodyPointEffect);
		Assert.Same(morgan, events[1].affectedParticipant);
		Assert.Equal(-4, events[1].bodyPointEffect);

		Assert.Single(new Round(jab, maul).GetRoundEventList());
		// The fast attacker is not hit back by the slower defender either.
		Assert.Single(new Round(nip, jab).GetRoundEventList());
	}

	[Fact]
	public void EffectsComeBeforeTheHitOrAfterItWhenItLandsAndTheirConditionHolds()
	{
		Participant morgan = Fighter("Morgan");
		Participant earwig = Fighter("Earwig");
		EighthContinentCard attack = CardOf(morgan, 6, 0, Card.SPEED_SLOW);
		EighthContinentCard defence = CardOf(earwig, 1, 2, Card.SPEED_SLOW);
		attack.beforeHitEffect = EffectOf(new AlterCardProtectionEffectResult(-2, "opponent's"), new AlwaysEffectCondition(), Effect.APPLIES_TO_OPPONENT);
		attack.duringHitEffect = EffectOf(new AlterCardSpeedEffectResult(-1, "opponent's"), new AsFastAsEffectCondition(), Effect.APPLIES_TO_OPPONENT);
		attack.afterHitEffect = EffectOf(new AlterCardSpeedEffectResult(1, "own"), null, Effect.APPLIES_TO_SELF);

		// The before-hit effect changes the defence at once, so the hit meets it; then the
		// during-hit and after-hit effects, applied as they are shown.
		List<RoundEvent> events = new Round(attack, defence).GetRoundEventList();
		Assert.Equal(4, events.Count);
		Assert.Same(defence, events[0].affectedCard);
		Assert.Same(earwig, events[0].affectedParticipant);
		Assert.True(events[0].isCardContainerUpdateRequired);
		Assert.Equal(0, defence.protection);
		Assert.Equal(-6, events[1].bodyPointEffect);
		Assert.Same(defence, events[2].affectedCard);
		Assert.Same(attack.duringHitEffect, events[2].cardEffect);
		Assert.Same(attack, events[3].affectedCard);
		Assert.Same(attack.afterHitEffect, events[3].cardEffect);
		Assert.Contains("-2 to opponent's Defence", events[0].GetDisplayString());

		// A blocked hit brings no after-hit effect, and a slower card fails AsFastAs.
		defence.protection = 8;
		defence.speed = Card.SPEED_FAST;
		events = new Round(attack, defence).GetRoundEventList();
		Assert.True(events[1].attackBlocked);
		Assert.DoesNotContain(events, e => e.cardEffect == attack.afterHitEffect || e.cardEffect == attack.duringHitEffect);

		// Results stay within their bounds.
		defence.protection = 1;
		// AlterCard reports whether it changed the card. 1 minus 2 clamps to 0 and returns true;
		// from 0 it stays 0 and returns false; fast plus 1 stays fast and returns false.
		Assert.True(new AlterCardProtectionEffectResult(-2, "opponent's").AlterCard(defence));
		Assert.Equal(0, defence.protection);
		Assert.False(new AlterCardProtectionEffectResult(-2, "opponent's").AlterCard(defence));
		Assert.False(new AlterCardSpeedEffectResult(1, "own").AlterCard(defence));
		Assert.Equal(Card.SPEED_FAST, defence.speed);
	}

	[Fact]
	public void AHitThatEmptiesABodyEndsTheFightAndDropsTheRestOfTheRound()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("practice_fight_easy");
			FightingMiniGame fight = Find<FightingMiniGame>(Futile.stage);
			game.Run("tap Start!");
			WaitFor(game, fight, FightingMiniGameState.PLAYER_CHOOSING_CARD);

			// Whatever the opponent defends with is faster and would hit back hard.
			foreach(Card card in fight.fight.opponent.deck.GetCardList())
			{
				card.speed = Card.SPEED_FAST;
				card.damage = 40;
				card.protection = 0;
			}
			Card played = fight.fight.player.deck.GetCardList()[0];
			played.speed = Card.SPEED_SLOW;
			// The opponent is left with exactly the played card's damage, so the hit empties it to
			// 0. The player still has 50, so the hit back was dropped.
			fight.fight.opponent.bodyPoints = played.damage;

			PlayCard(game, fight, 0, false);
			WaitFor(game, fight, FightingMiniGameState.FIGHT_OVER);
			Assert.Equal(0, fight.fight.opponent.bodyPoints);
			Assert.Equal(50, fight.fight.player.bodyPoints);
			game.Run("wait 1");
			Assert.Contains("Victory!", game.Screen());
		}
	}

	[Fact]
	public void APlayedCardSpendsAUseRestsItsRoundsAndItsEffectLastsTheFight()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("practice_fight_easy");
			FightingMiniGame fight = Find<FightingMiniGame>(Futile.stage);
			game.Run("tap Start!");
			WaitFor(game, fight, FightingMiniGameState.PLAYER_CHOOSING_CARD);
			foreach(Participant side in new Participant[] {fight.fight.player, fight.fight.opponent})
			{
				// Raised so that neither side can fall during the rounds this test plays.
				side.maxBodyPoints = 1000;
				side.bodyPoints = 1000;
			}

			// Every style deck's fourth card has a few uses and a rest of two rounds or more.
			Card resting = fight.fight.player.deck.GetCardList()[3];
			Assert.True(resting.maxUses > 0 && resting.cooldown >= 2);
			resting.duringHitEffect = EffectOf(new AlterCardProtectionEffectResult(2, "opponent's"), null, Effect.APPLIES_TO_OPPONENT);
			Dictionary<Card, int> protections = new Dictionary<Card, int>();
			// Protection is recorded before the play, because the opponent's pick is only known
			// afterwards; the +2 is then measured on whichever card it chose.
			fight.fight.opponent.deck.GetCardList().ForEach(c => protections[c] = c.protection);
			PlayCard(game, fight, 3, false);
			WaitFor(game, fight, FightingMiniGameState.ROUND_OVER);
			Card opponentsCard = (Card)Field(fight, "_opponentsSelectedCard");
			int protection = protections[opponentsCard] + 2;
			Assert.Equal(protection, opponentsCard.protection);
			Assert.Equal(resting.maxUses - 1, resting.remainingUses);
			// A card just played has its whole cooldown still to wait out.
			Assert.Equal(resting.cooldown, resting.cooldownRemaining);

			// The resting card is refused; the first card is played instead, round after round,
			// until the resting card is ready again.
			int roundsOut = 0;
			while(!IsReady(resting))
			{
				game.TapSprite("tick");
				WaitFor(game, fight, FightingMiniGameState.PLAYER_CHOOSING_CARD);
				// The fan starts on the first card each turn, so three right taps reach the
				// resting card. Three left taps then bring the fan back to the first card.
				PlayCard(game, fight, 3, false);
				Assert.Equal(FightingMiniGameState.PLAYER_CHOOSING_CARD, State(fight));
				for(int i = 0; i < 3; i++)
				{
					game.TapSprite("arrow_left");
				}
				PlayCard(game, fight, 0, false);
				WaitFor(game, fight, FightingMiniGameState.ROUND_OVER);
				roundsOut++;
			}
			// One round is played with the first card for each round of cooldown; for example, a
			// cooldown of 2 gives roundsOut 2.
			Assert.Equal(resting.cooldown, roundsOut);
			Assert.Equal(resting.maxUses - 1, resting.remainingUses);
			// The +2 stays on the opponent's card through every later round.
			Assert.Equal(protection, opponentsCard.protection);
		}
	}

	[Fact]
	public void TheOpponentPlaysOnlyReadyCardsAndTheBestWhenThinkingHard()
	{
		Participant self = Fighter("Earwig");
		Participant other = Fighter("Morgan");
		// The spent and resting cards would outdo every other card, so picking hard and guard
		// shows both are passed over.
		Card spent = CardOf(self, 30, 30, Card.SPEED_FAST);
		spent.maxUses = 2;
		spent.remainingUses = 0;
		Card resting = CardOf(self, 30, 30, Card.SPEED_FAST);
		resting.cooldownRemaining = 1;
		Card hard = CardOf(self, 9, 0, Card.SPEED_SLOW);
		Card guard = CardOf(self, 1, 9, Card.SPEED_SLOW);
		Card attacking = CardOf(other, 8, 0, Card.SPEED_MEDIUM);

		// Both bias values give the same answers: at 100 the strongest ready card for each role,
		// at 0 over 50 tries always one of the two ready cards.
		foreach(int bias in new int[] {-1, 2})
		{
			ThinkingFightAI thinking = new ThinkingFightAI(100, bias);
			ThinkingFightAI careless = new ThinkingFightAI(0, bias);
			Assert.Same(hard, thinking.SelectAttackingCard(self, other));
			Assert.Same(guard, thinking.SelectDefendingCard(self, other, attacking));
			for(int i = 0; i < 50; i++)
			{
				Assert.Contains(careless.SelectAttackingCard(self, other), new Card[] {hard, guard});
				Assert.Contains(careless.SelectDefendingCard(self, other, attacking), new Card[] {hard, guard});
			}
		}

		// With nothing ready it still answers.
		hard.cooldownRemaining = 1;
		guard.remainingUses = 0;
		Assert.NotNull(new ThinkingFightAI(100, 0).SelectAttackingCard(self, other));
		Assert.NotNull(new ThinkingFightAI(0, 0).SelectDefendingCard(self, other, attacking));
	}

	[Fact]
	public void FactoryMakesANewCardForEveryIdTheGameNamesAndNullForOthers()
	{
		// Seed ids whose cards are checked alongside those the game names.
		SortedSet<string> ids = new SortedSet<string> {"attack_the_back_mystery",
			"cover_up", "catch_breath", "arthropod_stomp", "go_for_the_gaps", "insect_repellent", "body_bundle",
			"pincer_wrench", "go_for_the_head", "smack_in_the_chops", "attack_the_back"};

		EighthContinentStory story = new EighthContinentStory();
		foreach(MethodInfo method in typeof(EighthContinentStory).GetMethods(ANY))
		{
			if(method.Name.StartsWith("CreatePage_"))
			{
				// Substring(11) drops "CreatePage_" to give the page id; each page's add-card and
				// remove-card actions name card ids in "_cardId".
				foreach(PageVisitAction action in story.GetPage(method.Name.Substring(11)).GetPageVisitActionList())
				{
					if(action is AddCombatCardPageVisitAction || action is RemoveCombatCardPageVisitAction)
					{
						ids.Add((string)Field(action, "_cardId"));
					}
				}
			}
		}
		// hit_for_six is not seeded, so it must have come from a page action.
		Assert.Contains("hit_for_six", ids);

		// Every deck, and every fighter's deck holds a card that can always be played.
		SortedSet<string> deckIds = Values(ResourcesText("pages"), @"classname=DeckViewerPagelet[^>]*\bid=(\w+)");
		foreach(MethodInfo method in typeof(EighthContinentDeck).GetMethods(ANY))
		{
			if(method.Name.StartsWith("CreateDeck_"))
			{
				deckIds.Add(method.Name.Substring(11));
			}
		}
		foreach(string deckId in deckIds)
		{
			List<Card> cards = EighthContinentDeck.GetInstance(deckId).GetCardList();
			Assert.DoesNotContain(null, cards);
			Assert.True(deckId == "male_earwig_venue" || cards.Exists(c => c.maxUses == -1 && c.cooldown == 0), deckId);
			cards.ForEach(c => ids.Add(c.id));
		}
		foreach(string venueId in new string[] {"junk", "stone", "brick", "default"})
		{
			Deck deck = new Deck();
			EighthContinentVenue.GetInstance(venueId).AddVenueSpecificCards(deck);
			deck.GetCardList().ForEach(c => ids.Add(c.id));
		}

		foreach(string id in ids)
		{
			EighthContinentCard card = EighthContinentCardFactory.GetInstance(id);
			Assert.NotNull(card);
			Assert.Equal(id, card.id);
			// Each call builds a new card with full uses, no rest and a speed that indexes
			// SPEED_NAMES.
			Assert.NotSame(card, EighthContinentCardFactory.GetInstance(id));
			Assert.Equal(card.maxUses, card.remainingUses);
			Assert.Equal(0, card.cooldownRemaining);
			Assert.InRange(card.speed, 0, Card.SPEED_NAMES.Length - 1);
		}
		Assert.Null(EighthContinentCardFactory.GetInstance("no_such_card"));
		Assert.Null(EighthContinentCardFactory.GetInstance(null));
	}

	[Fact]
	public void EveryStoryFightIdGivesAFightOnCopiesOfTheBookmarksCards()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("051");
			// The extra card lets the earwig check below see whether a fight keeps a card the
			// bookmark holds.
			TestGame.bookmark.deck.Add(EighthContinentCardFactory.GetInstance("go_for_the_head"));
			List<Card> bookmarkCards = TestGame.bookmark.deck.GetCardList();

			SortedSet<string> fightIds = Values(ResourcesText("pages"), @"\bfight=(\w+)");
			Assert.Contains("first_fight_keaton", fightIds);
			foreach(string fightId in fightIds)
			{
				EighthContinentFight fight = EighthContinentFight.GetInstance(fightId);
				Assert.NotNull(fight);
				Assert.NotNull(fight.opponentAI);
				Assert.NotNull(fight.venue);
				// Each fight's player takes the bookmark's maximum body points. Every opponent has
				// body points and a card it can always play.
				Assert.Equal(TestGame.bookmark.GetMaxBodyPoints(), fight.player.maxBodyPoints);
				Assert.True(fight.opponent.bodyPoints > 0);
				Assert.Contains(fight.opponent.deck.GetCardList(), c => c.maxUses == -1 && c.cooldown == 0);
				foreach(Card card in fight.player.deck.GetCardList())
				{
					Assert.DoesNotContain(card, bookmarkCards);
					// Each card's deck points back to the side that holds it.
					Assert.Same(fight.player, card.deck.owner);
				}
				fight.opponent.deck.GetCardList().ForEach(c => Assert.Same(fight.opponent, c.deck.owner));
				// Go for the Head is for earwigs only.
				Assert.Equal(fightId.Contains("earwig"), fight.player.deck.Contains("go_for_the_head"));
			}
			Assert.Null(EighthContinentFight.GetInstance("no_such_fight"));
		}
	}

	[Fact]
	public void APresetDeckShowsAsAFanWhoseArrowsStepTheCardInFront()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("594");
			DeckSizedFContainer fan = Find<DeckSizedFContainer>(Futile.stage);
			// The fan opens on the first card; each arrow tap moves the selection one card.
			Assert.Equal(0, fan.selectedCardIndex);
			game.TapSprite("arrow_right");
			game.TapSprite("arrow_right");
			Assert.Equal(2, fan.selectedCardIndex);

			// The card in front is drawn last of the cards.
			string front = null;
			foreach(FDrawnItem item in Futile.stage.GetDrawnItems())
			{
				// Card labels hold a line break, and "Options" is excluded because it is not a
				// card. The last match wins, so front ends as the last card label drawn.
				if(item.kind == "label" && item.text.Contains("\n") && item.text != "Options")
				{
					front = item.text;
				}
			}
			// Two right taps put the third card, Shin Block, in front.
			Assert.Equal("Shin\nBlock", front);
			game.TapSprite("arrow_left");
			Assert.Equal(1, fan.selectedCardIndex);
		}
	}
}

/*
 * The story read as a new reader reads it: from the title to page 001, then chapter by chapter by
 * tapping the options each page shows, playing every hack, scavenge and fight on the way to the
 * first shop by reading the mini-game's state to choose the taps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;
using static TestGame;

public class StoryTests
{
	TestGame game;
	List<string> route = new List<string>();

	[Fact]
	public void TheStoryReadsFromPage001ThroughItsMiniGamesToTheFirstShop()
	{
		using(game = new TestGame())
		{
			game.NewGame();
			Assert.Equal("001", TestGame.page);
			route.Add("001");

			Choose("Will you watch", "026");
			Choose("Time to get", "002");
			Choose("Hack the lock", "2196");
			Assert.Equal("2197", PlayHack("2197", "2198"));
			Choose("Get to mum", "028");
			Choose("Everyone must", "030");
			Choose("Scavenge the", "2199");
			PlayScavenge("2200", "2201");
			Choose("Make your way through", "031");
			Choose("You make it out of the back", "034");
			Choose("The bunker seems", "077");
			Choose("Will you go with", "035");
			Choose("You hear voices", "037");
			// Offered only with the inhaler picked up on 028.
			Choose("Suddenly you remember", "038");
			Choose("Proceed", "040");
			Choose("Proceed", "003");
			Choose("Will you call back", "004");
			Choose("Continue", "007");
			Choose("Look where you remember", "008");
			Choose("Accept that your search", "011");
			Choose("You un-shoulder", "045");
			Choose("Finished looking", "046");
			Choose("You go and take", "1970");
			Choose(PlayScavenge("1972", "1971") == "1972" ? "You head back" : "Or will you give up", "012");
			Choose("Will you wait for Keaton", "014");
			Choose("Explain everything", "043");
			Choose("accept Keaton", "015");
			Choose("proceed carefully", "022");
			Choose("You are glad", "019");
			Choose("You are safe", "770");
			Choose("congratulate Keaton", "023");
			Choose("explain where you got", "049");
			Choose("Continue", "020");
			Choose("kick-boxing deck", "594");
			Choose("CHOOSE the kick", "051");
			Choose("Time to see how well", "054");
			Choose(PlayFight("056", "055") == "056" ? "rather get" : "time to get going", "058");
			Choose("would want to snatch", "065");
			Choose("talked enough", "067");
			Choose("stay in the middle", "082");
			Choose("What was that", "089");
			Choose("Keaton suggests", "091");
			Choose("Time to try out", "2167");
			Assert.Equal("2168", PlayHack("2168", "2169"));
			Choose("You decide to rifle", "721");
			bool found = PlayScavenge("092", "093") == "092";
			Choose(found ? "Happy with your find" : "Or will you give up", found ? "090" : "096");
			Choose("You follow Keaton", "094");
			Choose("Continue.", "2079");

			// The shop: a battery for 2 of the 5 cash that 046 gave.
			Assert.Equal(5, TestGame.bookmark.GetCash());
			game.Run("tap Battery", "wait 1");
			Assert.Equal(3, TestGame.bookmark.GetCash());
			Choose("Finished trading", "2080");

			EighthContinentBookmark bookmark = TestGame.bookmark;
			// Every page turn was the reader's or a mini-game's, once each.
			List<string> pages = game.records.FindAll(r => r.StartsWith("page: ")).ConvertAll(r => r.Substring(6));
			Assert.Equal(route, pages.GetRange(4, pages.Count - 4));
			Assert.Equal("2080", bookmark.GetCurrentPageId());
			Assert.True(bookmark.IsFlagged("pda"));
			Assert.Equal(2, bookmark.GetCounter("hacks_won"));
			Assert.Equal(1, bookmark.GetCounter("fights_won") + bookmark.GetCounter("fights_lost"));
			Assert.Equal(1, bookmark.GetInventory().GetItemCount("battery"));
			foreach(string item in new string[] {"bens_teddy", "dads_binoculars", "provisions"})
			{
				Assert.True(bookmark.GetInventory().Contains(item), item);
			}
			// Mum's inhaler was handed over on 038.
			Assert.False(bookmark.GetInventory().Contains("mums_inhaler"));
			// The autosave kept the reader's place in slot 1.
			Assert.Equal("2080", Preferences.LoadBookmarkSlot(0).GetCurrentPageId());
		}
	}

	// Taps the option whose label holds the text, and expects the page it leads to.
	void Choose(string text, string pageId)
	{
		game.Run("tap " + text, "wait 1");
		Assert.Equal(pageId, TestGame.page);
		route.Add(pageId);
	}

	// Turns the hack board's wire route from the west of (0, 0) to the east of (7, 7) into place.
	string PlayHack(string winPageId, string losePageId)
	{
		HackMiniGame hack = (HackMiniGame)Pagelet();
		HackBoard board = (HackBoard)Field(hack, "board");
		object[,] buttons = (object[,])Field(hack, "tileButtons");
		game.Run("tap Start!", "wait 0.5");

		Dictionary<HackTile, int> alignments = new Dictionary<HackTile, int>();
		Assert.True(FindWire(board, 0, 0, HackTile.WEST, alignments));
		foreach(KeyValuePair<HackTile, int> entry in alignments)
		{
			while(entry.Key.alignment != entry.Value && hack.GetState() == HackMiniGame.STATE_PLAYING)
			{
				game.Tap((FNode)buttons[entry.Key.x, entry.Key.y]);
			}
		}
		game.Run("wait 1", "tap Hack successful!", "tap Hack failed!", "wait 1");
		return Outcome((bool)Field(hack, "playerWon"), winPageId, losePageId);
	}

	// A depth-first search for tile alignments that carry the wire entering (x, y) by the side.
	bool FindWire(HackBoard board, int x, int y, int entry, Dictionary<HackTile, int> alignments)
	{
		HackTile tile = board.GetTile(x, y);
		if(alignments.ContainsKey(tile))
		{
			return false;
		}
		// A straight joins opposite sides; an el with alignment a joins sides a and a + 1.
		int[,] ways = tile.type == HackTile.TYPE_CROSSOVER ? new int[,] {{(entry + 2) % 4, tile.alignment}}
			: tile.type == HackTile.TYPE_STRAIGHT ? new int[,] {{(entry + 2) % 4, entry % 2}}
			: new int[,] {{(entry + 1) % 4, entry}, {(entry + 3) % 4, (entry + 3) % 4}};
		for(int i = 0; i < ways.GetLength(0); i++)
		{
			int exit = ways[i, 0];
			alignments[tile] = ways[i, 1];
			int nextX = x + HackTile.DIRECTION_DX[exit];
			int nextY = y + HackTile.DIRECTION_DY[exit];
			bool offBoard = nextX < 0 || nextX > 7 || nextY < 0 || nextY > 7;
			if(offBoard ? x == 7 && y == 7 && exit == HackTile.EAST : FindWire(board, nextX, nextY, (exit + 2) % 4, alignments))
			{
				return true;
			}
			alignments.Remove(tile);
		}
		return false;
	}

	// Collects what sparkles and otherwise swaps two pieces into a row of three, until the game ends.
	string PlayScavenge(string winPageId, string losePageId)
	{
		ScavengeMiniGame scavenge = (ScavengeMiniGame)Pagelet();
		game.Run("tap Start!");
		ScavengeBoard board = (ScavengeBoard)Field(scavenge, "board");
		ScavengeBoardPiece[,] pieces = (ScavengeBoardPiece[,])Field(board, "pieces");
		while(scavenge.GetState() == ScavengeMiniGame.STATE_GAME_IN_PROGRESS)
		{
			game.session.RunFrames(10);
			if(!board.IsSettled() || board.IsSwapping() || scavenge.GetState() != ScavengeMiniGame.STATE_GAME_IN_PROGRESS)
			{
				continue;
			}
			ScavengeBoardPiece special = null;
			foreach(ScavengeBoardPiece piece in pieces)
			{
				special = piece != null && piece.IsSpecial() ? piece : special;
			}
			if(special != null)
			{
				game.Tap(special);
				continue;
			}
			for(int i = 0; i < 64 * 2; i++)
			{
				int x = i / 2 % 8, y = i / 16, otherX = x + 1 - i % 2, otherY = y + i % 2;
				if(otherX < 8 && otherY < 8 && MakesRow(pieces, x, y, otherX, otherY))
				{
					game.Tap(pieces[x, y]);
					game.Tap(pieces[otherX, otherY]);
					break;
				}
			}
		}
		game.Run("wait 1", "tap Found it!", "tap Bad luck!", "wait 1");
		return Outcome((bool)Field(scavenge, "playerWon"), winPageId, losePageId);
	}

	static bool MakesRow(ScavengeBoardPiece[,] pieces, int x, int y, int otherX, int otherY)
	{
		int[,] types = new int[8, 8];
		for(int i = 0; i < 64; i++)
		{
			types[i % 8, i / 8] = pieces[i % 8, i / 8].GetPieceType();
		}
		types[x, y] = pieces[otherX, otherY].GetPieceType();
		types[otherX, otherY] = pieces[x, y].GetPieceType();
		for(int i = 0; i < 64; i++)
		{
			int column = i % 8, row = i / 8, type = types[column, row];
			if((column < 6 && types[column + 1, row] == type && types[column + 2, row] == type)
				|| (row < 6 && types[column, row + 1] == type && types[column, row + 2] == type))
			{
				return true;
			}
		}
		return false;
	}

	// Plays the first card that is ready each round, until one side falls.
	string PlayFight(string winPageId, string losePageId)
	{
		FightingMiniGame fight = (FightingMiniGame)Pagelet();
		game.Run("tap Start!");
		for(int step = 0; step < 300 && (FightingMiniGameState)Field(fight, "_state") != FightingMiniGameState.FIGHT_OVER; step++)
		{
			FightingMiniGameState state = (FightingMiniGameState)Field(fight, "_state");
			if(state == FightingMiniGameState.PLAYER_CHOOSING_CARD)
			{
				DeckSizedFContainer deck = (DeckSizedFContainer)Field(fight, "_deckSizedFContainer");
				List<Card> cards = fight.fight.player.deck.GetCardList();
				int ready = cards.FindIndex(card => ((EighthContinentCard)card).remainingUses != 0 && ((EighthContinentCard)card).cooldownRemaining == 0);
				for(int i = 0; i < cards.Count && deck.selectedCardIndex != ready; i++)
				{
					game.TapSprite(deck.selectedCardIndex < ready ? "arrow_right" : "arrow_left");
				}
				game.TapSprite("tick");
			}
			else if(state == FightingMiniGameState.ROUND_OVER)
			{
				// The round's tick grows into the corner for a second.
				game.Run("wait 1");
				game.TapSprite("tick");
			}
			else
			{
				game.Run("wait 0.5");
			}
		}
		game.Run("wait 1", "tap Victory!", "tap Defeat!", "wait 1");
		return Outcome((bool)Field(fight, "_playerWon"), winPageId, losePageId);
	}

	// The page a finished mini-game turned to, which must be the one for its result.
	string Outcome(bool won, string winPageId, string losePageId)
	{
		Assert.Equal(won ? winPageId : losePageId, TestGame.page);
		route.Add(TestGame.page);
		return TestGame.page;
	}

	// The mini-game on the page shown.
	static Pagelet Pagelet()
	{
		FContainerBrowser browser = (FContainerBrowser)Field(TestGame.behaviour, "singlePageBrowser");
		return browser.pageletRegistry.GetEntry("game").pagelet;
	}


}

/*
 * The hack, scavenge and vendor mini-games: the rules of the hack board and of scavenge matching,
 * and each game played through its pagelet on a story or practice page as a reader plays it,
 * reading the game's state through the pagelet to choose the taps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;
using static TestGame;

public class MiniGameTests
{
	/// <summary>
	/// Level names in difficulty order. Index d picks the pages "practice_hack_" and
	/// "practice_scavenge_" for difficulty d, and the same index reads the practice stats lists at
	/// the end of the practice test.
	/// </summary>
	static readonly string[] LEVELS = {"easy", "normal", "hard", "insane"};

	// The board rules

	[Fact]
	public void GeneratedBoardsAreScrambledAndSolvable()
	{
		// Every difficulty from the very easy constant up to the hard one is tried, with twenty
		// boards each. Each board must start unsolved and still have a route that Turns can find.
		for(int difficulty = MiniGameConstants.VERY_EASY_DIFFICULTY; difficulty <= MiniGameConstants.HARD_DIFFICULTY; difficulty++)
		{
			for(int i = 0; i < 20; i++)
			{
				HackBoard board = new HackBoard(null);
				board.GenerateRandomBoard(difficulty);
				Assert.False(board.IsSolved());

				// Turns lists each tile once for every quarter turn it needs, so tapping through
				// the list lays the whole route.
				foreach(HackTile tile in Turns(board))
				{
					board.RotateTile(tile.x, tile.y);
				}
				Assert.True(board.IsSolved());
			}
		}
	}

	[Fact]
	public void TilesTurnClockwiseAndTheWireFollowsThemToTheExit()
	{
		// Along the top row, through a crossover, then down the right-hand column to the exit.
		HackBoard board = new HackBoard(null);
		for(int x = 0; x < 7; x++)
		{
			// The tiles on y = 0 from x = 0 to 6 carry the wire east, and the crossover at x = 3
			// passes it straight on.
			SetTile(board, x, 0, x == 3 ? HackTile.TYPE_CROSSOVER : HackTile.TYPE_STRAIGHT, HackTile.EAST);
		}
		// An el aligned a joins sides a and a + 1 (see Route), so SOUTH joins south and west and
		// turns the wire down column 7.
		SetTile(board, 7, 0, HackTile.TYPE_EL, HackTile.SOUTH);
		for(int y = 1; y < 7; y++)
		{
			SetTile(board, 7, y, HackTile.TYPE_STRAIGHT, HackTile.NORTH);
		}
		SetTile(board, 7, 7, HackTile.TYPE_EL, HackTile.NORTH);
		Assert.True(board.IsSolved());
		List<HackTile> path = board.GetCurrentConnectedPathList();
		// Eight tiles along the top row, six down column 7 and the corner at (7, 7) make 15. The
		// list holds only the tiles the wire runs through, in order.
		Assert.Equal(15, path.Count);
		for(int i = 1; i < path.Count; i++)
		{
			// Consecutive tiles differ by one step in exactly one coordinate, so the list follows
			// the wire step by step.
			Assert.Equal(1, Math.Abs(path[i].x - path[i - 1].x) + Math.Abs(path[i].y - path[i - 1].y));
		}

		// A crossover never turns.
		board.RotateTile(3, 0);
		Assert.Equal(HackTile.EAST, board.GetTile(3, 0).alignment);
		Assert.True(board.IsSolved());

		// An el turns through its four alignments; turned west-north it sends the wire off the top.
		board.RotateTile(7, 0);
		Assert.Equal(HackTile.WEST, board.GetTile(7, 0).alignment);
		// Only the eight top-row tiles stay on the path, because the wire no longer reaches column
		// 7 below.
		Assert.Equal(8, board.GetCurrentConnectedPathList().Count);
		Assert.False(board.IsSolved());
		board.RotateTile(7, 0);
		Assert.Equal(HackTile.NORTH, board.GetTile(7, 0).alignment);
		// Two more quarter turns take the el from NORTH through EAST back to SOUTH, and the board
		// is solved again.
		board.RotateTile(7, 0);
		board.RotateTile(7, 0);
		Assert.True(board.IsSolved());

		// The last tile must send the wire out to the east.
		board.RotateTile(7, 7);
		// Turned to EAST, the last el no longer meets the wire coming down column 7, so the path
		// drops to 14 tiles.
		Assert.Equal(14, board.GetCurrentConnectedPathList().Count);
		Assert.False(board.IsSolved());

		// A straight switches between its two alignments; across the entry it takes no wire at all.
		board.RotateTile(0, 0);
		Assert.Equal(HackTile.NORTH, board.GetTile(0, 0).alignment);
		// Turned upright, the first tile does not open to the entry on its west side, so no tile
		// is on the path.
		Assert.Empty(board.GetCurrentConnectedPathList());
		board.RotateTile(0, 0);
		Assert.Equal(HackTile.EAST, board.GetTile(0, 0).alignment);
	}

	// Scavenge matching and refilling

	[Fact]
	public void RunsOfThreeAreMatchedButNeverThroughASpecialAndTheGapsRefillFromTheTop()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("1970");
			game.Run("tap Start!");
			// The board and its piece array are read out of the running game, so writing into
			// pieces changes the live board.
			ScavengeBoard board = (ScavengeBoard)Field(Find<ScavengeMiniGame>(Futile.stage), "board");
			ScavengeBoardPiece[,] pieces = (ScavengeBoardPiece[,])Field(board, "pieces");

			// Four piece types laid so that no three meet, then a row of three (2..4, 5) of the
			// second type. The special of that type at (5, 5) ends the row and sits between two
			// normal pieces of its type in its column.
			int[] types = {ScavengeBoardPiece.TYPE_RAGS, ScavengeBoardPiece.TYPE_RUBBISH, ScavengeBoardPiece.TYPE_MAGAZINES, ScavengeBoardPiece.TYPE_BOTTLES};
			for(int i = 0; i < 8; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					// (i + 2j) % 4 cycles through all four types along a row and alternates two
					// types down a column. Column 5, for example, reads types 1, 3, 1, 3. So no
					// three in a line match.
					pieces[i, j] = ScavengeBoardPiece.GetBoardPiece(types[(i + 2 * j) % 4]);
				}
			}
			// (3, 5) already holds types[1], since (3 + 10) % 4 = 1. These two writes complete the
			// run at x = 2..4 on row 5.
			pieces[2, 5] = ScavengeBoardPiece.GetBoardPiece(types[1]);
			pieces[4, 5] = ScavengeBoardPiece.GetBoardPiece(types[1]);
			ScavengeBoardPiece special = ScavengeBoardPiece.GetBoardPiece(types[1], true, true);
			// Column 5 holds types[1] at rows 4 and 6, since (5 + 8) % 4 = (5 + 12) % 4 = 1.
			// Counting the special would therefore make a row of four and a column of three.
			pieces[5, 5] = special;
			for(int i = 0; i < 8; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					// The pieces are placed at their resting spots, 40 apart starting from (-140,
					// 140), with j growing downwards, so none of them is falling.
					pieces[i, j].x = -140 + 40 * i;
					pieces[i, j].y = 140 - 40 * j;
				}
			}
			ScavengeBoardPiece above = pieces[3, 4];

			// Only the three normal pieces count. Had the special been taken in, the row would
			// reach four and column 5 would add three more.
			Assert.Equal(3, board.CheckForMatches());
			board.RemoveMatchingPieces();
			// Removal drops each column above a gap by one cell. The piece from (3, 4) now fills
			// (3, 5), the special in column 5 stays put, and the top cells of columns 2..4 are
			// left empty.
			Assert.Same(above, pieces[3, 5]);
			Assert.Same(special, pieces[5, 5]);
			Assert.Null(pieces[3, 0]);

			// Fill puts new pieces into those top cells but starts them above the top row's y of
			// 140, so the board is unsettled until they fall.
			board.Fill();
			Assert.False(board.IsSettled());
			for(int i = 2; i <= 4; i++)
			{
				Assert.True(pieces[i, 0].y > 160);
				Assert.Contains(pieces[i, 0].GetPieceType(), types);
			}
			// Single frames are run, at most 600 of them, until everything has come to rest.
			for(int frames = 0; frames < 600 && !board.IsSettled(); frames++)
			{
				game.session.RunFrames(1);
			}
			for(int i = 0; i < 8; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					// Every piece ends at its row's y to three decimal places, both the old pieces
					// that dropped and the new ones.
					Assert.Equal(140 - 40 * j, pieces[i, j].y, 3);
				}
			}
		}
	}

	// Trading

	[Fact]
	public void TheShopSellsForCashAndBuysWhileStockAndCashLast()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("001");
			Inventory inventory = TestGame.bookmark.GetInventory();
			// This single provisions item is the one the sell page later offers.
			inventory.AddItem(EighthContinentInventoryItemFactory.GetInstance(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
			TestGame.bookmark.AlterCash(6);
			// The shop counts what is held for sale when its page is laid out.
			game.GoTo("2079");

			// The battery costs 2: cash goes from 6 to 4.
			game.Run("tap Battery");
			Assert.Equal(4, TestGame.bookmark.GetCash());
			Assert.Equal(1, inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			// The first rope costs 3 (4 → 1). The second tap is refused with only 1 left, so one
			// rope is held.
			game.Run("tap Rope", "tap Rope");
			Assert.Equal(1, TestGame.bookmark.GetCash());
			Assert.Equal(1, inventory.GetItemCount("rope"));
			// With 1 left, the battery's price of 2 is not met, so nothing changes.
			game.Run("tap Battery");
			Assert.Equal(1, TestGame.bookmark.GetCash());
			Assert.Equal(1, inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));

			// Provisions sells for 1 (1 → 2). The second tap finds none left to sell.
			game.Run("tap Sell", "tap Provisions", "tap Provisions");
			Assert.Equal(2, TestGame.bookmark.GetCash());
			Assert.False(inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheShopTurnsBackToItsBuyPageAndAnItemsNoteClosesWithItsCross(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.StartAt("2079");
			game.Run("tap Sell", "tap Buy");
			Assert.Contains(Futile.stage.GetDrawnItems(), item => item.text == "Battery");

			game.TapSprite("info");
			game.Run("wait 1");
			Assert.Contains(Futile.stage.GetDrawnItems(), item => item.text == "notepaper");
			game.TapSprite("cross");
			Assert.DoesNotContain(Futile.stage.GetDrawnItems(), item => item.text == "notepaper");
		}
	}

	[Fact]
	public void TheShopsHelpButtonOpensTheTradingHelp()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("2079");
			game.TapSprite("help");
			Assert.IsType<VendorHelpDialog>(Field(TestGame.behaviour, "currentDialog"));
		}
	}

	[Fact]
	public void CombatCardsAreBoughtIntoAndSoldFromTheDeck()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("001");
			Deck deck = TestGame.bookmark.deck;
			deck.Add(EighthContinentCardFactory.GetInstance("dodge"));
			TestGame.bookmark.AlterCash(6);

			// Built as a page browser builds a pagelet from its markup.
			VendorMiniGame shop = new VendorMiniGame();
			// Entries are split by ';', and each starts with the card id and its price.
			shop.SetConfigParameter("buyItems", "go_for_the_gaps,3,u;dodge,2,u");
			shop.SetConfigParameter("sellItems", "dodge,2");
			shop.SetSoundPlayer(TestGame.behaviour.soundPlayer);
			shop.Start();
			Futile.stage.AddChild(shop);

			List<Button> buyButtons = (List<Button>)Field(shop, "_buyButtonList");
			// Index 0 is go_for_the_gaps at 3 and index 1 is dodge at 2, in the order of the
			// buyItems string.
			game.Tap(buyButtons[0]);
			game.Tap(buyButtons[0]);
			game.Tap(buyButtons[1]);
			// Only the first tap buys: 6 − 3 = 3. The other two taps change nothing although 3
			// would pay for either card, so a card already in the deck is not bought again.
			Assert.Equal(3, TestGame.bookmark.GetCash());
			Assert.Single(deck.GetCardList().FindAll(c => c.id == "go_for_the_gaps"));
			Assert.Single(deck.GetCardList().FindAll(c => c.id == "dodge"));

			game.Run("tap Sell");
			List<Button> sellButtons = (List<Button>)Field(shop, "_sellButtonList");
			// The first sell pays 2 (3 → 5) and removes the only dodge. The second tap has nothing
			// to sell.
			game.Tap(sellButtons[0]);
			game.Tap(sellButtons[0]);
			Assert.Equal(5, TestGame.bookmark.GetCash());
			Assert.False(deck.Contains("dodge"));
		}
	}

	// Hacking

	[Fact]
	public void AWonHackUsesUpTheBatteryAndTurnsToTheWinPage()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("700");
			Preferences.SetContinueBookmarkSlotIndex(0);
			Inventory inventory = TestGame.bookmark.GetInventory();
			inventory.AddItem(EighthContinentInventoryItemFactory.GetInstance(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));

			HackMiniGame hack = Find<HackMiniGame>(Futile.stage);
			// Starting takes the battery and saves slot 0 at page 700. The saved copy lacks the
			// battery too, so the save comes after the battery is taken.
			game.Run("tap Start!");
			Assert.False(inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			Assert.True(Preferences.IsBookmarkSlotUsed(0));
			Assert.Equal("700", Preferences.LoadBookmarkSlot(0).GetCurrentPageId());
			Assert.False(Preferences.LoadBookmarkSlot(0).GetInventory().Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));

			SolveHack(game, hack);
			Assert.Equal(HackMiniGame.STATE_GAME_OVER, hack.GetState());
			// Tapping the result label turns to the win page 2170, and hacks_won counts the win.
			game.Run("wait 1", "tap Hack successful!", "wait 1");
			Assert.Equal("2170", TestGame.page);
			Assert.Equal(1, TestGame.bookmark.GetCounter("hacks_won"));
		}
	}

	[Fact]
	public void AHackWithoutBatteryIsLostWhenTheTimeRunsOut()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("2196");
			Inventory inventory = TestGame.bookmark.GetInventory();
			inventory.AddItem(EighthContinentInventoryItemFactory.GetInstance(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			HackMiniGame hack = Find<HackMiniGame>(Futile.stage);

			// The game is still running at 59 seconds but over 3 seconds later, so the clock runs
			// out between 59 and 62 seconds. The lose page is 2198, and this hack leaves the
			// battery in place.
			game.Run("tap Start!", "wait 59");
			Assert.Equal(HackMiniGame.STATE_PLAYING, hack.GetState());
			game.Run("wait 3", "tap Hack failed!", "wait 1");
			Assert.Equal("2198", TestGame.page);
			Assert.True(inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		}
	}

	[Fact]
	public void ACircuitHackDrawsSmokeWhileItRuns()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("967");
			game.Run("tap Start!", "wait 12");
			Assert.Contains(Futile.stage.GetDrawnItems(), item => item.text == "smoke");
		}
	}

	// Scavenging

	[Fact]
	public void AWonScavengeCollectsItsSpecialsAndTurnsToTheWinPage()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("1970");
			ScavengeMiniGame scavenge = Find<ScavengeMiniGame>(Futile.stage);
			// As if the markup read specialPieces=Battery@0;Hack@0;Provisions@30.
			((List<int>)Field(scavenge, "specialPiecePositionList")).InsertRange(0, new int[] {0, 0});
			((List<string>)Field(scavenge, "specialPieceTypeNameList")).InsertRange(0, new string[] {"Battery", "Hack"});

			game.Run("tap Start!");
			int collected = 0;
			// At most 200 turns are played while the game runs, each on a settled board.
			for(int turn = 0; turn < 200 && scavenge.GetState() == ScavengeMiniGame.STATE_GAME_IN_PROGRESS; turn++)
			{
				ScavengeBoardPiece[,] pieces = SettledPieces(game, scavenge);
				// A special that is not the winning piece is collected with a single tap.
				ScavengeBoardPiece special = FindPiece(pieces, p => p.IsSpecial() && !p.IsWinning());
				ScavengeBoardPiece winning = FindPiece(pieces, p => p.IsWinning());
				if(special != null)
				{
					game.Tap(special);
					collected++;
				}
				else if(winning != null && collected == 2)
				{
					// The winning piece is tapped only once both inserted specials are collected,
					// so both count before the game ends.
					game.Tap(winning);
				}
				else
				{
					// With nothing to tap, a swap that makes a run clears pieces so that new ones
					// drop in.
					MakeMatch(game, pieces);
				}
			}
			Assert.Equal(ScavengeMiniGame.STATE_GAME_OVER, scavenge.GetState());
			game.Run("wait 1", "tap Found it!", "wait 1");
			// 1972 is the win page. The collected battery is in the inventory, and scavenges_won
			// counts the win.
			Assert.Equal("1972", TestGame.page);
			Assert.Equal(1, TestGame.bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			Assert.Equal(1, TestGame.bookmark.GetCash());
			Assert.Equal(1, TestGame.bookmark.GetCounter("scavenges_won"));
		}
	}

	[Fact]
	public void ALostScavengeStillGivesWhatWasCollected()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("1970");
			ScavengeMiniGame scavenge = Find<ScavengeMiniGame>(Futile.stage);
			((List<int>)Field(scavenge, "specialPiecePositionList")).Insert(0, 0);
			((List<string>)Field(scavenge, "specialPieceTypeNameList")).Insert(0, "Battery");

			game.Run("tap Start!");
			// The battery special is tapped at once and is the only piece collected.
			game.Tap(FindPiece(SettledPieces(game, scavenge), p => p.IsSpecial()));
			// Up to 20 waits of 5 seconds let the clock run out.
			for(int i = 0; i < 20 && scavenge.GetState() == ScavengeMiniGame.STATE_GAME_IN_PROGRESS; i++)
			{
				game.Run("wait 5");
			}
			game.Run("wait 1", "tap Bad luck!", "wait 1");
			// Even on the lose page 1971 the collected battery is kept, and no win is counted.
			Assert.Equal("1971", TestGame.page);
			Assert.Equal(1, TestGame.bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			Assert.Equal(0, TestGame.bookmark.GetCounter("scavenges_won"));
		}
	}

	// Practice

	[Fact]
	public void PracticeHacksAndScavengesRecordTheirStatsAtEachDifficulty()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("extras");
			for(int difficulty = 0; difficulty < 4; difficulty++)
			{
				// As the practice pagelets' buttons do.
				game.GoTo("practice_hack_" + LEVELS[difficulty]);
				game.Run("tap Start!");
				SolveHack(game, Find<HackMiniGame>(Futile.stage));
				game.Run("wait 1", "tap New fastest", "wait 1");
				Assert.Equal("extras", TestGame.page);

				game.GoTo("practice_scavenge_" + LEVELS[difficulty]);
				ScavengeMiniGame scavenge = Find<ScavengeMiniGame>(Futile.stage);
				game.Run("tap Start!");
				for(int turn = 0; turn < 100 && scavenge.GetState() == ScavengeMiniGame.STATE_GAME_IN_PROGRESS; turn++)
				{
					ScavengeBoardPiece[,] pieces = SettledPieces(game, scavenge);
					// The first special found is tapped, and then the clock is waited out, so
					// every practice scavenge ends lost with a score of 1.
					ScavengeBoardPiece special = FindPiece(pieces, p => p.IsSpecial());
					if(special != null)
					{
						game.Tap(special);
						break;
					}
					MakeMatch(game, pieces);
				}
				for(int i = 0; i < 20 && scavenge.GetState() == ScavengeMiniGame.STATE_GAME_IN_PROGRESS; i++)
				{
					game.Run("wait 5");
				}
				game.Run("wait 1", "tap New best: 1!", "wait 1");
				Assert.Equal("extras", TestGame.page);
			}

			MiniGamePracticeStats hackStats = Preferences.LoadMiniGamePracticeStats("hackPracticeStats");
			MiniGamePracticeStats scavengeStats = Preferences.LoadMiniGamePracticeStats("scavengePracticeStats");
			for(int difficulty = 0; difficulty < 4; difficulty++)
			{
				// Each difficulty records one hack played and won, with a best score from 1 to
				// 6100, and one scavenge played, not won, with best score 1.
				Assert.Equal(1, hackStats.playedCountList[difficulty]);
				Assert.Equal(1, hackStats.wonCountList[difficulty]);
				Assert.InRange(hackStats.bestScoreList[difficulty], 1, 6100);
				Assert.Equal(1, scavengeStats.playedCountList[difficulty]);
				Assert.Equal(0, scavengeStats.wonCountList[difficulty]);
				Assert.Equal(1, scavengeStats.bestScoreList[difficulty]);
			}
		}
	}

	// Helpers

	// The tiles to turn, once a turn, to lay a wire from the entry to the exit.
	static List<HackTile> Turns(HackBoard board)
	{
		// Route starts at (0, 0) with the wire coming in from the west. It maps each straight and
		// el on the route to the alignment that tile needs, and gives null when no route exists.
		// Crossovers are never in the map, so they are never turned.
		Dictionary<HackTile, int> alignments = Route(board, 0, 0, HackTile.WEST, new Dictionary<HackTile, int>());
		Assert.NotNull(alignments);
		List<HackTile> turns = new List<HackTile>();
		foreach(KeyValuePair<HackTile, int> entry in alignments)
		{
			// Each turn moves an el one step clockwise, so it needs (needed − current + 4) % 4
			// turns; from WEST to NORTH, for example, takes one. A straight has two alignments, so
			// it needs no turn or one.
			int count = entry.Key.type == HackTile.TYPE_EL ? (entry.Value - entry.Key.alignment + 4) % 4 : (entry.Value == entry.Key.alignment ? 0 : 1);
			for(int i = 0; i < count; i++)
			{
				turns.Add(entry.Key);
			}
		}
		return turns;
	}

	// A search over the ways the wire can go through each tile; a crossover may carry it twice.
	static Dictionary<HackTile, int> Route(HackBoard board, int x, int y, int entry, Dictionary<HackTile, int> alignments)
	{
		// A wire that leaves the board anywhere but the exit ends this branch.
		if(x < 0 || x > 7 || y < 0 || y > 7)
		{
			return null;
		}
		HackTile tile = board.GetTile(x, y);
		// A straight or el already on this route can't carry the wire again. Crossovers are never
		// recorded, so this check never stops them.
		if(tile.type != HackTile.TYPE_CROSSOVER && alignments.ContainsKey(tile))
		{
			return null;
		}
		// An el lets the wire out by either side next to the entry, while a straight or crossover
		// lets it out by the opposite side.
		int[] exits = tile.type == HackTile.TYPE_EL ? new int[] {(entry + 1) % 4, (entry + 3) % 4} : new int[] {(entry + 2) % 4};
		foreach(int exit in exits)
		{
			// Each branch works on its own copy, so alignments chosen on a failed branch are
			// dropped when the search backs up.
			Dictionary<HackTile, int> next = new Dictionary<HackTile, int>(alignments);
			if(tile.type == HackTile.TYPE_EL)
			{
				// An el aligned a joins sides a and a + 1. Leaving by entry + 1 gives alignment
				// entry; leaving by entry + 3 gives the exit, which lies one step before the
				// entry.
				next[tile] = exit == (entry + 1) % 4 ? entry : exit;
			}
			else if(tile.type == HackTile.TYPE_STRAIGHT)
			{
				// A straight's alignment names its axis: an even-numbered entry side gives NORTH
				// and an odd one gives EAST, whichever end the wire came in by.
				next[tile] = entry % 2 == 0 ? HackTile.NORTH : HackTile.EAST;
			}
			// The route is complete when the wire leaves (7, 7) by its east side. The search is
			// depth-first, so the first complete route found is returned, not the shortest.
			if(x == 7 && y == 7 && exit == HackTile.EAST)
			{
				return next;
			}
			// The neighbour is entered from the side opposite this exit, (exit + 2) % 4.
			Dictionary<HackTile, int> found = Route(board, x + HackTile.DIRECTION_DX[exit], y + HackTile.DIRECTION_DY[exit], (exit + 2) % 4, next);
			if(found != null)
			{
				return found;
			}
		}
		return null;
	}

	static void SolveHack(TestGame game, HackMiniGame hack)
	{
		// The tile buttons are indexed by the same x and y as the tiles, and each tap gives one
		// quarter turn.
		ChangeElementButton[,] buttons = (ChangeElementButton[,])Field(hack, "tileButtons");
		foreach(HackTile tile in Turns((HackBoard)Field(hack, "board")))
		{
			game.Tap(buttons[tile.x, tile.y]);
		}
	}

	// Turns to the page as an option or a practice button does, keeping the bookmark.
	static void SetTile(HackBoard board, int x, int y, int type, int alignment)
	{
		// Type and alignment are written straight into the tile without turning it, so a test can
		// lay out a board of its own.
		board.GetTile(x, y).type = type;
		board.GetTile(x, y).alignment = alignment;
	}

	// The board's pieces once they have stopped falling and swapping.
	static ScavengeBoardPiece[,] SettledPieces(TestGame game, ScavengeMiniGame scavenge)
	{
		ScavengeBoard board = (ScavengeBoard)Field(scavenge, "board");
		// Single frames are run, at most 600, until nothing is falling or being swapped. After 600
		// frames the pieces are returned as they are.
		for(int frames = 0; frames < 600 && (!board.IsSettled() || board.IsSwapping()); frames++)
		{
			game.session.RunFrames(1);
		}
		return (ScavengeBoardPiece[,])Field(board, "pieces");
	}

	static ScavengeBoardPiece FindPiece(ScavengeBoardPiece[,] pieces, Predicate<ScavengeBoardPiece> match)
	{
		// foreach over a two-dimensional array varies the last index fastest, so column 0 is
		// searched from top to bottom first. The first match is returned, or null if there is
		// none.
		foreach(ScavengeBoardPiece piece in pieces)
		{
			if(match(piece))
			{
				return piece;
			}
		}
		return null;
	}

	// Swaps two neighbouring pieces into a row of three, or any two if none would make one.
	static void MakeMatch(TestGame game, ScavengeBoardPiece[,] pieces)
	{
		int[,] types = new int[8, 8];
		for(int i = 0; i < 8; i++)
		{
			for(int j = 0; j < 8; j++)
			{
				// Each special gets a negative code of its own, -1 - i - 8j, ranging from -1 at
				// (0, 0) to -64 at (7, 7). No two specials are alike, so a run can't form through
				// them.
				types[i, j] = pieces[i, j].IsSpecial() ? -1 - i - 8 * j : pieces[i, j].GetPieceType();
			}
		}
		int[] swap = null;
		for(int i = 0; i < 8 && swap == null; i++)
		{
			for(int j = 0; j < 8 && swap == null; j++)
			{
				for(int d = 0; d < 2 && swap == null; d++)
				{
					// d = 0 pairs a cell with its neighbour at i + 1, and d = 1 with the one at j
					// + 1 below it. Pairs off the board or involving a special are skipped.
					int k = i + 1 - d;
					int l = j + d;
					if(k > 7 || l > 7 || types[i, j] < 0 || types[k, l] < 0)
					{
						continue;
					}
					if(swap == null && types[i, j] != types[k, l])
					{
						// The swap is tried on the copy and undone straight after. The first swap
						// that makes a run anywhere on the board is kept.
						Swap(types, i, j, k, l);
						if(HasRun(types))
						{
							swap = new int[] {i, j, k, l};
						}
						Swap(types, i, j, k, l);
					}
				}
			}
		}
		if(swap == null)
		{
			// When no swap makes a run, the two bottom-left pieces on row j = 7 are swapped anyway
			// so that the turn still makes a move.
			swap = new int[] {0, 7, 1, 7};
		}
		game.Tap(pieces[swap[0], swap[1]]);
		game.Tap(pieces[swap[2], swap[3]]);
	}

	static void Swap(int[,] types, int i, int j, int k, int l)
	{
		int type = types[i, j];
		types[i, j] = types[k, l];
		types[k, l] = type;
	}

	static bool HasRun(int[,] types)
	{
		for(int i = 0; i < 8; i++)
		{
			for(int j = 0; j < 8; j++)
			{
				// The bounds i < 6 and j < 6 keep i + 2 and j + 2 on the board. Three equal codes
				// in a line along either axis form a run.
				if((i < 6 && types[i, j] == types[i + 1, j] && types[i, j] == types[i + 2, j]) || (j < 6 && types[i, j] == types[i, j + 1] && types[i, j] == types[i, j + 2]))
				{
					return true;
				}
			}
		}
		return false;
	}

}

/*
 * The story engine and the game state: the options a page offers, the visit actions of its pages,
 * bookmarks saved and loaded, achievements, and the rules under them (conditions, clamping,
 * inventory, preferences, chapter names), through the story's own pages.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EngineTests
{
	static readonly string INHALER = EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER;
	static readonly string PROVISIONS = EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS;
	static readonly string TEDDY = EighthContinentInventoryItemFactory.ITEM_ID_BENS_TEDDY;

	// The target ids of the page's options whose conditions the bookmark meets, as the browsers
	// choose them.
	static List<string> Offered(string pageId, Bookmark bookmark)
	{
		List<string> targets = new List<string>();
		foreach(Option option in new EighthContinentStory().GetPage(pageId).GetOptionList())
		{
			if(option.GetCondition() == null || option.GetCondition().IsMet(bookmark))
			{
				targets.Add(option.GetTargetPageId());
			}
		}
		return targets;
	}

	// Everything the bookmark saves, but the time stamp, as sorted "key value" lines without the
	// prefix, read from the preferences file.
	static List<string> Saved(EighthContinentBookmark bookmark, string prefix)
	{
		bookmark.Save(prefix);
		PlayerPrefs.Save();
		return File.ReadAllLines(TestGame.PREFS_PATH)
			.Where(line => line.Contains("\t" + prefix + ".") && !line.Contains(".timestamp\t"))
			.Select(line => line.Replace("\t" + prefix + ".", "\t"))
			.OrderBy(line => line).ToList();
	}

	static List<string> CardIds(Bookmark bookmark)
	{
		return bookmark.deck.GetCardList().ConvertAll(card => card.id);
	}

	[Fact]
	public void PageShowsOnlyTheOptionsTheBookmarkMeets()
	{
		using(TestGame game = new TestGame())
		{
			// Without mum's inhaler, page 037 offers the two ways on without it.
			game.StartAt("037");
			string screen = game.Screen();
			Assert.Contains("But her asthma", screen);
			Assert.Contains("Or perhaps there", screen);
			Assert.DoesNotContain("Suddenly you remember", screen);
			Assert.DoesNotContain("You have the inhaler", screen);

			// Page 028 puts the inhaler in the bag; then 037 offers the other two.
			game.StartAt("028");
			game.GoTo("037");
			screen = game.Screen();
			Assert.Contains("Suddenly you remember", screen);
			Assert.Contains("You have the inhaler", screen);
			Assert.DoesNotContain("But her asthma", screen);
			Assert.DoesNotContain("Or perhaps there", screen);
		}
	}

	[Fact]
	public void VisitingPagesAppliesTheirActionsToTheBookmark()
	{
		using(TestGame game = new TestGame())
		{
			// 045: the pda flag, the binoculars, and 5 provisions and 5 sweets, each in one slot.
			game.StartAt("045");
			EighthContinentBookmark bookmark = TestGame.bookmark;
			Inventory inventory = bookmark.GetInventory();
			Assert.True(bookmark.IsFlagged("pda"));
			Assert.NotNull(TestGame.behaviour.pda);
			Assert.Equal(1, inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
			Assert.Equal(5, inventory.GetItemCount(PROVISIONS));
			Assert.Equal(5, inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS));
			Assert.Equal(3, inventory.GetSlotList().Count);
			// The page shows what it gives.
			string screen = game.Screen();
			Assert.Matches("(?m)^sprite .* provisions$", screen);
			Assert.Matches("(?m)^label .* x5$", screen);

			// 024: body -4 stops at 0, mind +3 stops at the maximum, a card at the end, a counter.
			bookmark.SetCurrentBodyPoints(3);
			game.GoTo("024");
			Assert.Equal(0, bookmark.GetCurrentBodyPoints());
			Assert.Equal(50, bookmark.GetCurrentMindPoints());
			Assert.Equal(new[] {"karate_yaritama_throw"}, CardIds(bookmark));
			Assert.Contains("Yaritama\\nThrow", game.Screen());
			Assert.Equal(1, bookmark.GetCounter("completionist"));

			// 051: the four kick-boxing cards, each put in front.
			game.GoTo("051");
			Assert.Equal(new[] {"kickboxing_forward_jab", "kickboxing_shin_block", "kickboxing_front_kick", "kickboxing_roundhouse", "karate_yaritama_throw"}, CardIds(bookmark));

			// 1196: mind -6 stops at 0, cash +6, more provisions, batteries, a new counter.
			bookmark.SetCurrentMindPoints(4);
			game.GoTo("1196");
			Assert.Equal(0, bookmark.GetCurrentMindPoints());
			Assert.Equal(6, bookmark.GetCash());
			Assert.Equal(7, inventory.GetItemCount(PROVISIONS));
			Assert.Equal(3, inventory.GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			Assert.Equal(1, bookmark.GetCounter("steal_from_slayne"));

			// 764: body +5, two provisions taken, cash -6.
			game.GoTo("764");
			Assert.Equal(5, bookmark.GetCurrentBodyPoints());
			Assert.Equal(5, inventory.GetItemCount(PROVISIONS));
			Assert.Equal(0, bookmark.GetCash());

			// 055 (after a fight): body +70 stops at the maximum; the fights_lost counter adds up.
			game.GoTo("055");
			Assert.Equal(50, bookmark.GetCurrentBodyPoints());
			Assert.Equal(2, bookmark.GetCounter("fights_lost"));

			// 001 sets autosave and ch_1; 503 sets epilogue and clears autosave.
			game.GoTo("001");
			Assert.True(bookmark.IsFlagged("autosave"));
			game.GoTo("503");
			Assert.False(bookmark.IsFlagged("autosave"));
			Assert.True(bookmark.IsFlagged("epilogue"));
			Assert.True(bookmark.IsFlagged("ch_1"));
		}
	}

	[Fact]
	public void BookmarkSavedFromOptionsLoadsBackWhole()
	{
		using(TestGame game = new TestGame())
		{
			game.NewGame();
			game.GoTo("045");
			game.GoTo("046");
			TestGame.bookmark.journalEntryList[3].isDecrypted = true;
			EighthContinentBookmark played = TestGame.bookmark;
			List<string> before = Saved(played, "before");

			game.Run("tap Options", "wait 1", "tap Save bookmark", "wait 1", "tap 3.", "tap Save bookmark", "wait 1");
			game.Run("tap Options", "wait 1", "tap Return to title", "wait 2", "tap Load bookmark", "wait 1");
			Assert.Contains("A.A.A.  -  Chapter 1", game.Screen());
			game.Run("tap 3.", "tap Load bookmark", "wait 2");

			// Back on 046, whose cash was not given twice, with all the rest as it was.
			Assert.NotSame(played, TestGame.bookmark);
			Assert.Equal(2, Preferences.GetContinueBookmarkSlotIndex());
			Assert.Equal("046", TestGame.page);
			Assert.Equal(5, TestGame.bookmark.GetCash());
			Assert.Equal(before, Saved(TestGame.bookmark, "after"));
		}
	}

	[Fact]
	public void AchievementIsReportedOnceWhenItsConditionsHold()
	{
		using(TestGame game = new TestGame())
		{
			// Reduced to Ashes wants 008, 009 and 010 visited.
			game.StartAt("008");
			game.GoTo("009");
			Assert.False(TestGame.bookmark.IsAchievementUnlocked("ash"));

			game.GoTo("010");
			Assert.True(TestGame.bookmark.IsAchievementUnlocked("ash"));
			Assert.Empty(EighthContinentAchievements.CheckForUnlockedAchievements());

			game.GoTo("011");
			Assert.Single(game.records, "toast: Achievement unlocked: Reduced to Ashes");
		}
	}

	[Fact]
	public void ConditionsCompareStrictlyAndCountersStartAtZero()
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();

		// 2161: [Body 15] and [Mind 15] options, "more than 14" against "less than 15".
		bookmark.SetCurrentBodyPoints(14);
		bookmark.SetCurrentMindPoints(15);
		Assert.Equal(new[] {"846", "845", "804"}, Offered("2161", bookmark));
		bookmark.SetCurrentBodyPoints(15);
		bookmark.SetCurrentMindPoints(14);
		Assert.Equal(new[] {"844", "847", "804"}, Offered("2161", bookmark));

		// 932: the price is 16 Hack; 15 is not enough, but more than 10.
		bookmark.SetCash(15);
		Assert.Contains("938", Offered("932", bookmark));
		Assert.DoesNotContain("935", Offered("932", bookmark));
		bookmark.SetCash(16);
		Assert.Contains("935", Offered("932", bookmark));
		Assert.DoesNotContain("938", Offered("932", bookmark));

		// 1192: a counter never added to equals 0.
		Assert.Equal(new[] {"1195"}, Offered("1192", bookmark));
		bookmark.AddToCounter("steal_from_slayne", 1);
		Assert.Equal(new[] {"1194"}, Offered("1192", bookmark));

		// 1041 asks 1046's question only until 1046 has been read.
		Assert.Contains("1046", Offered("1041", bookmark));
		bookmark.SetPageVisited("1046");
		Assert.DoesNotContain("1046", Offered("1041", bookmark));
	}

	[Fact]
	public void AndNeedsAllAndOrNeedsAny()
	{
		// 008: "no more you can do" once 009 and 010 are both visited, "fruitless" while either is not.
		List<Option> options = new EighthContinentStory().GetPage("008").GetOptionList();
		OptionCondition both = options[2].GetCondition();
		OptionCondition either = options[3].GetCondition();
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		Assert.False(both.IsMet(bookmark));
		Assert.True(either.IsMet(bookmark));
		bookmark.SetPageVisited("009");
		Assert.False(both.IsMet(bookmark));
		Assert.True(either.IsMet(bookmark));
		bookmark.SetPageVisited("010");
		Assert.True(both.IsMet(bookmark));
		Assert.False(either.IsMet(bookmark));
	}

	[Fact]
	public void InventoryStacksAndRemovesById()
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		Inventory inventory = bookmark.GetInventory();
		InventoryItemFactory factory = inventory.GetInventoryItemFactory();

		// Provisions stack in one slot; the teddy is not stackable and takes a slot each time.
		inventory.AddItem(factory.Create(PROVISIONS));
		inventory.AddItem(factory.Create(TEDDY));
		inventory.AddItem(factory.Create(PROVISIONS));
		inventory.AddItem(factory.Create(TEDDY));
		Assert.Equal(3, inventory.GetSlotList().Count);
		Assert.Equal(2, inventory.GetItemCount(PROVISIONS));
		Assert.Equal(2, inventory.GetItemCount(TEDDY));

		// A fresh copy removes the held item by its id; the slot goes when its count reaches 0.
		inventory.RemoveItem(factory.Create(TEDDY));
		inventory.RemoveItem(PROVISIONS);
		Assert.Equal(new[] {PROVISIONS, TEDDY}, inventory.GetSlotList().ConvertAll(slot => slot.item.id));
		inventory.RemoveItem(PROVISIONS);
		Assert.False(inventory.Contains(PROVISIONS));

		// Removing what is not there changes nothing, also when a page takes more than is held (764
		// takes two provisions).
		inventory.RemoveItem(INHALER);
		foreach(PageVisitAction action in new EighthContinentStory().GetPage("764").GetPageVisitActionList())
		{
			action.Apply(bookmark);
		}
		Assert.Equal(new[] {TEDDY}, inventory.GetSlotList().ConvertAll(slot => slot.item.id));
		Assert.Equal(1, inventory.GetItemCount(TEDDY));
	}

	[Fact]
	public void BookmarkSavesAndLoadsEverythingUnderItsPrefix()
	{
		using(TestGame game = new TestGame())
		{
			EighthContinentBookmark bookmark = new EighthContinentBookmark();
			bookmark.name = "J.K.L.";
			bookmark.SetPageVisited("001");
			bookmark.SetPageVisited("045");
			bookmark.SetCurrentPageId("045");
			bookmark.AddToCounter("completionist", 3);
			bookmark.AddToCounter("gate", -1);
			bookmark.SetFlag("ch_1");
			bookmark.SetFlag("pda");
			bookmark.SetCash(12);
			bookmark.SetMaxBodyPoints(50);
			bookmark.SetCurrentBodyPoints(20);
			bookmark.SetMaxMindPoints(40);
			bookmark.SetCurrentMindPoints(30);
			InventoryItemFactory factory = bookmark.GetInventory().GetInventoryItemFactory();
			bookmark.GetInventory().AddItem(factory.Create(PROVISIONS));
			bookmark.GetInventory().AddItem(factory.Create(PROVISIONS));
			bookmark.GetInventory().AddItem(factory.Create(INHALER));
			bookmark.deck.Add(EighthContinentCardFactory.GetInstance("karate_side_kick"));
			bookmark.deck.Add(EighthContinentCardFactory.GetInstance("cover_up"));
			bookmark.UnlockAchievement("sur");
			bookmark.journalEntryList[0].isDecrypted = true;
			bookmark.journalEntryList[19].isDecrypted = true;
			bookmark.Save("slot");

			EighthContinentBookmark loaded = new EighthContinentBookmark();
			loaded.Load("slot");
			Assert.Equal("J.K.L.", loaded.name);
			Assert.Equal(bookmark.timestamp, loaded.timestamp);
			Assert.True(loaded.IsPageVisited("001") && loaded.IsPageVisited("045") && !loaded.IsPageVisited("046"));
			Assert.Equal("045", loaded.GetCurrentPageId());
			Assert.Equal(3, loaded.GetCounter("completionist"));
			Assert.Equal(-1, loaded.GetCounter("gate"));
			Assert.True(loaded.IsFlagged("ch_1") && loaded.IsFlagged("pda"));
			Assert.Equal(new[] {12, 20, 50, 30, 40}, new[] {loaded.GetCash(), loaded.GetCurrentBodyPoints(), loaded.GetMaxBodyPoints(), loaded.GetCurrentMindPoints(), loaded.GetMaxMindPoints()});
			Assert.Equal(2, loaded.GetInventory().GetItemCount(PROVISIONS));
			Assert.Equal(INHALER, loaded.GetInventory().GetSlotList()[1].item.id);
			Assert.Equal(new[] {"karate_side_kick", "cover_up"}, CardIds(loaded));
			Assert.True(loaded.IsAchievementUnlocked("sur"));
			Assert.Equal(new[] {0, 19}, Enumerable.Range(0, 20).Where(i => loaded.journalEntryList[i].isDecrypted));

			// A new game saved over it leaves nothing of the old one behind.
			new EighthContinentBookmark().Save("slot");
			loaded = new EighthContinentBookmark();
			loaded.Load("slot");
			Assert.Null(loaded.name);
			Assert.Null(loaded.GetCurrentPageId());
			Assert.False(loaded.IsPageVisited("001") || loaded.IsFlagged("pda") || loaded.IsAchievementUnlocked("sur") || loaded.journalEntryList[0].isDecrypted);
			Assert.Equal(0, loaded.GetCounter("completionist"));
			Assert.Empty(loaded.GetInventory().GetSlotList());
			Assert.Empty(loaded.deck.GetCardList());
		}
	}

	[Fact]
	public void PreferencesKeepSlotsCheckpointsAndTheTitleBookmarkApart()
	{
		using(TestGame game = new TestGame())
		{
			// The game keeps its title bookmark from the start; these preferences start empty.
			PlayerPrefs.DeleteAll();
			EighthContinentBookmark saved = new EighthContinentBookmark();
			saved.SetCurrentPageId("1192");
			EighthContinentBookmark checkpoint = new EighthContinentBookmark();
			checkpoint.SetCurrentPageId("003");

			Assert.False(Preferences.IsBookmarkSlotUsed(4));
			Assert.False(Preferences.IsCheckpointSlotUsed(4));
			Assert.Equal("Unknown", Preferences.GetCheckpointSlotName(4));

			Preferences.SaveBookmarkSlot(saved, 4);
			Preferences.SaveCheckpointSlot(checkpoint, 4, "Chapter 2");
			Assert.True(Preferences.IsBookmarkSlotUsed(4));
			Assert.False(Preferences.IsBookmarkSlotUsed(3));
			Assert.True(Preferences.IsCheckpointSlotUsed(4));
			Assert.Equal("Chapter 2", Preferences.GetCheckpointSlotName(4));
			Assert.Equal("1192", Preferences.LoadBookmarkSlot(4).GetCurrentPageId());
			Assert.Equal("003", Preferences.LoadCheckpointSlot(4).GetCurrentPageId());
			Preferences.ClearBookmarkSlot(4);
			Assert.False(Preferences.IsBookmarkSlotUsed(4));

			// Until it is saved, the title bookmark is a new reader at full body and mind.
			Assert.False(Preferences.IsTitleBookmarkAvailable());
			EighthContinentBookmark title = Preferences.LoadTitleBookmark();
			Assert.True(title.IsFlagged("title"));
			Assert.Equal(new[] {50, 50, 50, 50}, new[] {title.GetCurrentBodyPoints(), title.GetMaxBodyPoints(), title.GetCurrentMindPoints(), title.GetMaxMindPoints()});
			title.SetPageVisited("diary_001");
			Preferences.SaveTitleBookmark(title);
			Assert.True(Preferences.LoadTitleBookmark().IsPageVisited("diary_001"));

			// Practice stats start at zero for the four levels and keep what is saved.
			MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats(Preferences.MINI_GAME_PRACTICE_STATS_HACK);
			Assert.Equal(new[] {0, 0, 0, 0}, stats.bestScoreList);
			stats.playedCountList[2] = 3;
			stats.wonCountList[2] = 1;
			stats.bestScoreList[2] = 250;
			Preferences.SaveMiniGamePracticeStats(Preferences.MINI_GAME_PRACTICE_STATS_HACK, stats);
			MiniGamePracticeStats loaded = Preferences.LoadMiniGamePracticeStats(Preferences.MINI_GAME_PRACTICE_STATS_HACK);
			Assert.Equal(new[] {0, 0, 3, 0}, loaded.playedCountList);
			Assert.Equal(new[] {0, 0, 1, 0}, loaded.wonCountList);
			Assert.Equal(new[] {0, 0, 250, 0}, loaded.bestScoreList);
			Assert.Equal(new[] {0, 0, 0, 0}, Preferences.LoadMiniGamePracticeStats(Preferences.MINI_GAME_PRACTICE_STATS_FIGHT).playedCountList);
		}
	}

	[Fact]
	public void ChapterNameIsTheHighestChapterOrTheEpilogue()
	{
		EighthContinentBookmark bookmark = new EighthContinentBookmark();
		Assert.Equal("", EighthContinentBookmark.GetChapterName(bookmark));
		bookmark.SetFlag("ch_10");
		bookmark.SetFlag("ch_9");
		bookmark.SetFlag("pda");
		Assert.Equal("Chapter 10", EighthContinentBookmark.GetChapterName(bookmark));
		bookmark.SetFlag("epilogue");
		Assert.Equal("Epilogue", EighthContinentBookmark.GetChapterName(bookmark));
	}
}

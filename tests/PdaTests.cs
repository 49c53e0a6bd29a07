/*
 * The PDA: it appears with the story's pda flag, the power button opens it on HOME (and so does
 * 045's own, beside a button for its help), each page opens and goes back, items are used from the
 * inventory, the deck page shows the cards, journal entries are decrypted with a battery and read,
 * and the device refuses during a fight and when dead.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class PdaTests
{
	// True when a drawn label reads exactly the text.
	static bool Shows(string text)
	{
		return Futile.stage.GetDrawnItems().Exists(item => item.kind == "label" && item.text == text);
	}

	// Taps the topmost drawn sprite of that element, as a person taps what they see, and lets it settle.
	static void TapSprite(TestGame game, string elementName)
	{
		game.TapSprite(elementName);
		game.Run("wait 1");
	}

	// A new game at page 045, where the story sets the pda flag, with the PDA switched on.
	static TestGame OpenAt045()
	{
		TestGame game = new TestGame();
		game.StartAt("045");
		TapSprite(game, "button_power");
		return game;
	}

	[Fact]
	public void ThePdaAppearsOnceTheStorySetsThePdaFlag()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("011");
			Assert.Null(TestGame.behaviour.pda);
			Assert.DoesNotContain("button_power", game.Screen());

			game.Run("tap You un-shoulder", "wait 1");

			Assert.Equal("045", TestGame.page);
			Assert.NotNull(TestGame.behaviour.pda);
			Assert.False(TestGame.behaviour.pda.IsOn());
			Assert.Contains("button_power", game.Screen());

			// The title's bookmark has no pda flag, so the device goes.
			TestGame.behaviour.GoToPage("title");
			Assert.Null(TestGame.behaviour.pda);
		}
	}

	[Fact]
	public void ThePowerButtonOpensOnHomeAndClosesAndReopensOnHome()
	{
		using(TestGame game = OpenAt045())
		{
			Pda pda = TestGame.behaviour.pda;
			Assert.True(pda.IsOn());
			Assert.True(Shows("Home"));
			Assert.True(Shows("Inventory") && Shows("Combat Deck") && Shows("Journal") && Shows("Diary"));

			// Closed while on another page, it opens on HOME again.
			game.Run("tap Inventory", "wait 1");
			TapSprite(game, "button_power");
			Assert.False(pda.IsOn());
			Assert.False(Shows("Inventory"));

			TapSprite(game, "button_power");
			Assert.True(pda.IsOn());
			Assert.True(Shows("Home"));

			// Closed and reopened within its half-second fade, it still screens off the page.
			game.TapSprite("button_power");
			game.Run("wait 0.1");
			TapSprite(game, "button_power");
			Assert.True(pda.IsOn());
			Assert.Contains("dialog_layer_background", game.Screen());
		}
	}

	[Fact]
	public void The045PagesOwnButtonsOpenThePdaAndItsHelp()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("045");
			FContainerBrowser book = (FContainerBrowser)TestGame.Field(TestGame.behaviour, "singlePageBrowser");

			game.Tap((FNode)book.pageletRegistry.GetEntry("pda").pagelet);
			game.Run("wait 1");
			Assert.True(TestGame.behaviour.pda.IsOn());

			TapSprite(game, "button_power");
			game.Tap((FNode)book.pageletRegistry.GetEntry("pda_help").pagelet);
			Assert.IsType<PdaHelpDialog>(TestGame.Field(TestGame.behaviour, "currentDialog"));
		}
	}

	[Fact]
	public void EachPageOpensAndGoesBack()
	{
		using(TestGame game = OpenAt045())
		{
			foreach(string title in new[] {"Inventory", "Combat Deck", "Journal", "Diary"})
			{
				game.Run("tap " + title, "wait 1");
				Assert.False(Shows("Home"));
				Assert.True(Shows(title));

				TapSprite(game, "arrow_back");
				Assert.True(Shows("Home"));
			}

			game.Run("tap Help", "wait 1");
			Assert.Contains("sprite 0 0 notepaper", game.Screen());
		}
	}

	[Fact]
	public void UsingAnItemMovesTheBarsAndUsesOneUp()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("045");
			TestGame.bookmark.SetCurrentBodyPoints(40);
			TestGame.bookmark.SetCurrentMindPoints(30);
			TapSprite(game, "button_power");
			game.Run("tap Inventory", "wait 1");
			Assert.True(Shows("40/50") && Shows("30/50"));

			// The last row's Use: Boiled Sweets, +1 body and +4 mind.
			game.Run("tap Use");

			Assert.Equal(41, TestGame.bookmark.GetCurrentBodyPoints());
			Assert.Equal(34, TestGame.bookmark.GetCurrentMindPoints());
			Assert.Equal(4, TestGame.bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS));
			Assert.True(Shows("41/50") && Shows("34/50") && Shows("x4"));
			// When both change, the mind marker follows the body marker a second later.
			Assert.True(Shows("+1"));
			Assert.False(Shows("+4"));
			game.Run("wait 1.5");
			Assert.True(Shows("+4"));
		}
	}

	[Fact]
	public void AnItemsEffectStopsAtTheMaximumAndTheLastOneLeavesTheList()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("045");
			Inventory inventory = TestGame.bookmark.GetInventory();
			for(int i = 0; i < 5; i++)
			{
				inventory.RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS);
			}
			for(int i = 0; i < 4; i++)
			{
				inventory.RemoveItem(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS);
			}
			TapSprite(game, "button_power");
			game.Run("tap Inventory", "wait 1");
			Assert.True(Shows("Provisions"));

			game.Run("tap Use");

			Assert.Equal(50, TestGame.bookmark.GetCurrentBodyPoints());
			Assert.False(Shows("+5"));
			Assert.False(inventory.Contains(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
			Assert.False(Shows("Provisions"));
			Assert.True(Shows("Dad's Binoculars"));
		}
	}

	[Fact]
	public void AnItemsInfoClosesBeforeTheBackButtonLeavesThePage()
	{
		using(TestGame game = OpenAt045())
		{
			game.Run("tap Inventory", "wait 1", "tap Info", "wait 1");
			Assert.False(Shows("Dad's Binoculars"));

			TapSprite(game, "arrow_back");
			Assert.True(Shows("Dad's Binoculars"));
			Assert.False(Shows("Home"));

			TapSprite(game, "arrow_back");
			Assert.True(Shows("Home"));
		}
	}

	[Fact]
	public void TheDeckPageShowsTheCardsAndTheArrowsStepThroughThem()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("051");
			TestGame.behaviour.GoToPage("045");
			game.Run("wait 1");
			List<Card> cards = TestGame.bookmark.deck.GetCardList();
			Assert.Equal(4, cards.Count);
			TapSprite(game, "button_power");

			game.Run("tap Combat Deck", "wait 1");
			Assert.Equal(4, Futile.stage.GetDrawnItems().FindAll(item => item.text == "combat_card_background").Count);
			Assert.True(Shows(cards[0].name));
			Assert.True(Shows(cards[0].description));

			TapSprite(game, "arrow_right");
			Assert.True(Shows(cards[1].name));
			Assert.False(Shows(cards[0].name));
		}
	}

	[Fact]
	public void AnEmptyDeckShowsAnEmptyPage()
	{
		using(TestGame game = OpenAt045())
		{
			Assert.Empty(TestGame.bookmark.deck.GetCardList());

			game.Run("tap Combat Deck", "wait 1");

			Assert.True(Shows("Combat Deck"));
			Assert.DoesNotContain("combat_card_background", game.Screen());
			TapSprite(game, "arrow_back");
			Assert.True(Shows("Home"));
		}
	}

	[Fact]
	public void AnEntryIsDecryptedWithABatteryAndRead()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("045");
			// Page 2195 hands over three batteries.
			TestGame.behaviour.GoToPage("2195");
			game.Run("wait 1");
			TapSprite(game, "button_power");
			game.Run("tap Journal", "wait 1");

			game.Run("tap 01", "wait 1");

			List<JournalEntry> entries = TestGame.bookmark.journalEntryList;
			Assert.True(entries[0].isDecrypted);
			Assert.False(entries[1].isDecrypted);
			Assert.Equal(2, TestGame.bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			Assert.True(Shows("Entry 1 of 20"));
			Assert.DoesNotContain("encrypted.", game.Screen());

			// The next entry is still encrypted, and says so.
			TapSprite(game, "arrow_right");
			Assert.True(Shows("Entry 2 of 20"));
			Assert.Contains("encrypted.", game.Screen());

			// Back on the contents, a decrypted entry opens without a battery.
			TapSprite(game, "arrow_back");
			Assert.True(Shows("20"));
			game.Run("tap 01", "wait 1");
			Assert.True(Shows("Entry 1 of 20"));
			Assert.Equal(2, TestGame.bookmark.GetInventory().GetItemCount(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
			game.Run("wait 2");
			Assert.Null(TestGame.Field(TestGame.behaviour.pda, "batteryContainer"));
		}
	}

	[Fact]
	public void WithoutABatteryAnEntryStaysEncrypted()
	{
		using(TestGame game = OpenAt045())
		{
			game.Run("tap Journal", "wait 1");

			game.Run("tap 05", "wait 1");

			Assert.False(TestGame.bookmark.journalEntryList[4].isDecrypted);
			Assert.Contains("toast: You need a battery to decrypt this entry.", game.records);
			Assert.True(Shows("20"));
		}
	}

	[Fact]
	public void TheDiarySaysWhenItHasNoEntries()
	{
		using(TestGame game = OpenAt045())
		{
			Assert.False(TestGame.bookmark.IsFlagged("ch_2"));

			game.Run("tap Diary", "wait 1");
			Assert.Contains("No entries", game.Screen());

			TapSprite(game, "arrow_back");
			TestGame.bookmark.SetFlag("ch_2");
			game.Run("tap Diary", "wait 1");
			Assert.DoesNotContain("No entries", game.Screen());
		}
	}

	[Fact]
	public void ThePdaRefusesDuringAFight()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("045");
			TestGame.behaviour.GoToPage("051");
			TestGame.behaviour.GoToPage("054");
			game.Run("wait 1", "tap Start!", "wait 1");
			Assert.True(TestGame.bookmark.isFightInProgress);

			TapSprite(game, "button_power");

			Assert.Contains("toast: You can't use your PDA during a fight!", game.records);
			Assert.False(TestGame.behaviour.pda.IsOn());
		}
	}

	[Fact]
	public void ThePdaRefusesWhenDead()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("045");
			TestGame.bookmark.SetCurrentBodyPoints(5);
			// Page 1144 takes 9 body points and has a death page.
			TestGame.behaviour.GoToPage("1144");
			game.Run("wait 1");
			Assert.True(TestGame.bookmark.IsFlagged("dead"));

			TapSprite(game, "button_power");

			Assert.Contains("toast: You can't use your PDA now.", game.records);
			Assert.False(TestGame.behaviour.pda.IsOn());
		}
	}

	[Fact]
	public void AnOpenPdaIsForcedOffWhenItMayNotBeUsed()
	{
		using(TestGame game = OpenAt045())
		{
			TestGame.bookmark.SetFlag("dead");

			TapSprite(game, "button_power");

			Assert.Contains("toast: You can't use your PDA now.", game.records);
			Assert.False(TestGame.behaviour.pda.IsOn());
			Assert.False(Shows("Home"));
		}
	}
}

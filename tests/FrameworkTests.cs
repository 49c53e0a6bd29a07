/*
 * Tests the page-turning book, the help dialog, pagelets made from page markup, weather and fire
 * effects, sprite animation and coroutine tasks. Most tests run a TestGame by taps, drags and
 * waits and then check what the stage draws, matching drawn items by their text, which holds
 * sprite names as well as label text. Tap waits a second after each tap so a page turn has
 * finished before the next check. Indicators reads the row of page dots along the bottom to tell
 * how many pages there are and which page is current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;
using static TestGame;

public class FrameworkTests
{
	static List<FDrawnItem> Drawn(string text)
	{
		// Only an exact match on the text counts.
		return Futile.stage.GetDrawnItems().FindAll(item => item.text == text);
	}

	static bool IsDrawn(string text)
	{
		return Drawn(text).Count > 0;
	}

	static void Tap(TestGame game, string spriteName)
	{
		// The one-second wait lets a page turn or dialog change end before anything is read.
		game.TapSprite(spriteName);
		game.Run("wait 1");
	}

	// The x of every page indicator along the bottom, and which of them is the current page's.
	static List<float> Indicators(string normal, string current, out int currentIndex)
	{
		// Positions are rounded and made distinct, so the normal and current dot drawn at one spot
		// count once. For example, dots at x 100, 120 and 140 with the current dot at 120 give
		// currentIndex 1.
		List<float> xs = Futile.stage.GetDrawnItems().FindAll(item => item.text == normal || item.text == current)
			.Select(item => (float)Math.Round(item.position.x)).Distinct().OrderBy(x => x).ToList();
		currentIndex = xs.IndexOf((float)Math.Round(Drawn(current).Last().position.x));
		return xs;
	}

	[Fact]
	public void LongPageFlowsOntoSeveralBookPagesThatArrowsDotsAndSwipesTurn()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("stats_and_achievements");
			int current;
			int pageCount = Indicators("page_indicator", "page_indicator_current", out current).Count;
			Assert.True(pageCount >= 3);
			Assert.Equal(0, current);
			// The first page draws no left arrow.
			Assert.False(IsDrawn("page_arrow_left"));

			Tap(game, "page_arrow_right");
			Indicators("page_indicator", "page_indicator_current", out current);
			Assert.Equal(1, current);
			// The live arrows lie over the ones printed on the page, which turn with it.
			Assert.Single(Drawn("page_arrow_left").Select(item => Math.Round(item.position.x)).Distinct());
			Assert.Single(Drawn("page_arrow_right").Select(item => Math.Round(item.position.x)).Distinct());

			// A drag from right to left turns forward one page, from 1 to 2.
			game.Run("drag 300 0 0 0", "wait 1");
			Indicators("page_indicator", "page_indicator_current", out current);
			Assert.Equal(2, current);

			Tap(game, "page_arrow_left");
			Indicators("page_indicator", "page_indicator_current", out current);
			Assert.Equal(1, current);

			// A dot turns one page towards its own, the last page here.
			for(int page = 2; page < pageCount; page++)
			{
				Tap(game, "page_indicator");
				Indicators("page_indicator", "page_indicator_current", out current);
				Assert.Equal(page, current);
			}
			// The last page draws no right arrow. Each visit is recorded as "page: " followed by
			// its id.
			Assert.False(IsDrawn("page_arrow_right"));
			Assert.Contains("page: stats_and_achievements", game.records);
		}
	}

	[Fact]
	public void HelpLinksFlowOntoTwoDialogPagesThatSwipesTurn()
	{
		using(TestGame game = new TestGame())
		{
			game.Run("tap Help", "wait 1");
			int current;
			Assert.Equal(2, Indicators("radio_button", "radio_button_selected", out current).Count);
			Assert.Equal(0, current);
			Assert.True(IsDrawn("Fighting"));
			Assert.False(IsDrawn("The journal"));
			Assert.False(IsDrawn("arrow_left"));

			// Dragging from right to left turns to the second dialog page, and the reverse drag
			// turns back.
			game.Run("drag 300 -300 50 -300", "wait 1");
			Indicators("radio_button", "radio_button_selected", out current);
			Assert.Equal(1, current);
			Assert.True(IsDrawn("The journal"));
			Assert.False(IsDrawn("Fighting"));
			Assert.True(IsDrawn("arrow_left"));
			Assert.False(IsDrawn("arrow_right"));

			game.Run("drag -300 -300 -50 -300", "wait 1");
			Indicators("radio_button", "radio_button_selected", out current);
			Assert.Equal(0, current);
			Assert.True(IsDrawn("Fighting"));
		}
	}

	[Fact]
	public void PageletInMarkupIsCreatedConfiguredStartedAndStoppedWhenThePageChanges()
	{
		using(TestGame game = new TestGame())
		{
			// The pagelet registry is reached through the behaviour's "singlePageBrowser" field.
			FContainerBrowser book = (FContainerBrowser)Field(TestGame.behaviour, "singlePageBrowser");

			// The title pagelet, started, lets ash fall while it runs.
			game.Run("wait 1");
			Assert.IsType<TitleSinglePagePagelet>(book.pageletRegistry.GetEntry("title").pagelet);
			Assert.True(IsDrawn("ash"));

			// Another page stops it: the last flakes fall away and no more come.
			game.StartAt("extras");
			game.Run("wait 5");
			Assert.False(IsDrawn("ash"));

			// The new page's pagelet of the same name is a new one; another is configured with the
			// label it shows (Diary_contents) and the page it leads to.
			Assert.IsType<OptionButtonPagelet>(book.pageletRegistry.GetEntry("title").pagelet);
			game.Run("tap contents", "wait 1");
			Assert.Equal("page: diary_contents", game.records.Last(record => record.StartsWith("page: ")));
		}
	}

	[Fact]
	public void HelpLinkLoadsItsDocumentAndBackAndHomeReturn()
	{
		using(TestGame game = new TestGame())
		{
			game.Run("tap Help", "wait 1");
			// The dialog's "_currentTextAssetResourceId" field names the document it shows, so it
			// tracks Back and Home.
			HelpDialog help = (HelpDialog)Field(TestGame.behaviour, "currentDialog");

			game.Run("tap Hacking", "wait 1");
			Assert.Equal("dialogs/hack_help", Field(help, "_currentTextAssetResourceId"));
			Assert.False(IsDrawn("Fighting"));

			Tap(game, "arrow_back");
			Assert.Equal("dialogs/help", Field(help, "_currentTextAssetResourceId"));
			Assert.True(IsDrawn("Fighting"));

			// With no history left, Back stays where it is.
			Tap(game, "arrow_back");
			Assert.True(IsDrawn("Fighting"));

			game.Run("tap Trading", "wait 1");
			Assert.False(IsDrawn("Fighting"));
			Tap(game, "home");
			Assert.True(IsDrawn("Fighting"));

			// Home forgets the history.
			Tap(game, "arrow_back");
			Assert.Equal("dialogs/help", Field(help, "_currentTextAssetResourceId"));
		}
	}

	[Fact]
	public void DoublePageBookPadsAnOddPageCountWithAnEmptyPage()
	{
		using(TestGame game = new TestGame(landscape: true))
		{
			game.StartAt("087");
			// In landscape the two-page spread puts 087's minigame on the left and the padding
			// page on the right, either side of x 0.
			Assert.True(Drawn("minigame_holder").Single().position.x < 0);
			Assert.True(Drawn("empty_page").Single().position.x > 0);
		}
	}

	[Fact]
	public void PagingIsLockedWhileAPageletIsMaximized()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("087");
			FContainerBrowser book = (FContainerBrowser)Field(TestGame.behaviour, "singlePageBrowser");

			// While a pagelet is maximized, the book refuses page turns and keeps that pagelet as
			// maximizedPagelet.
			Tap(game, "maximize");
			Assert.True(book.isPagingLocked);
			Assert.IsType<ScavengeMiniGame>(book.maximizedPagelet);

			Tap(game, "minimize");
			Assert.False(book.isPagingLocked);
			Assert.Null(book.maximizedPagelet);
			// Minimizing brings back the maximize button.
			Assert.True(IsDrawn("maximize"));
		}
	}

	[Fact]
	public void ACardAPageGivesMaximizesAndMinimizesAgain()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("024");
			FContainerBrowser book = (FContainerBrowser)Field(TestGame.behaviour, "singlePageBrowser");

			Tap(game, "maximize");
			Assert.IsType<ShowCombatCardPagelet>(book.maximizedPagelet);

			Tap(game, "minimize");
			Assert.Null(book.maximizedPagelet);
			Assert.True(IsDrawn("maximize"));
		}
	}

	[Fact]
	public void AshFallsOn003UntilItsWeatherIconTurnsWeatherEffectsOff()
	{
		using(TestGame game = new TestGame())
		{
			// After the title's flakes have fallen away.
			game.StartAt("003");
			game.Run("wait 5");
			Assert.True(IsDrawn("ash"));

			Tap(game, "weather_icon");
			game.Run("wait 5");
			Assert.False(Preferences.IsWeatherEffectsEnabled());
			Assert.False(IsDrawn("ash"));
		}
	}

	[Fact]
	public void TheBurningBarrelOn772DrawsItsFireGlowSmokeAndEmbers()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("772");

			// Embers rise and die out quickly, so what is drawn is gathered over two seconds.
			HashSet<string> drawn = new HashSet<string>();
			for(int i = 0; i < 20; i++)
			{
				game.Run("wait 0.1");
				drawn.UnionWith(Futile.stage.GetDrawnItems().Select(item => item.text));
			}
			Assert.Subset(drawn, new HashSet<string> {"burning_barrel_bottom", "burning_barrel_top", "burning_barrel_glow", "smoke", "ember"});
		}
	}

	[Fact]
	public void SpriteAnimatorShowsTheFrameWhoseTimeHasCome()
	{
		// One loop lasts 1 second: a until 0.25, b until 0.75, then c until 1.0.
		FSpriteAnimation animation = new FSpriteAnimation();
		animation.AddFrame("a", 0.25f);
		animation.AddFrame("b", 0.5f);
		animation.AddFrame("c", 0.25f);

		FSpriteAnimator looping = new FSpriteAnimator(animation);
		// At 0.125 it shows a; at 0.25 the boundary already belongs to b; at 0.75 it shows c; at
		// 1.0 it wraps to a.
		looping.Update(0.125f);
		Assert.Equal("a", looping.GetCurrentFrame());
		looping.Update(0.125f);
		Assert.Equal("b", looping.GetCurrentFrame());
		looping.Update(0.5f);
		Assert.Equal("c", looping.GetCurrentFrame());
		looping.Update(0.25f);
		Assert.Equal("a", looping.GetCurrentFrame());
		looping.SkipToTime(5);
		Assert.Equal("c", looping.GetCurrentFrame());

		// With one loop, 2 seconds finish it and it holds the last frame.
		FSpriteAnimator once = new FSpriteAnimator(animation, 1);
		once.Update(2);
		Assert.True(once.IsFinished());
		Assert.Equal("c", once.GetCurrentFrame());
	}

	/// <summary>
	/// Adds one value per step and yields, so one value is added per frame.
	/// </summary>
	static IEnumerator Steps(List<int> done, int count)
	{
		for(int i = 0; i < count; i++)
		{
			done.Add(i);
			yield return null;
		}
	}

	[Fact]
	public void TaskFinishesOnceWhenItsCoroutineEndsOrIsStopped()
	{
		using(TestGame game = new TestGame())
		{
			List<int> done = new List<int>();
			List<bool> finished = new List<bool>();
			// Finished passes false when the coroutine runs out by itself, as here after three
			// steps.
			Task task = new Task(Steps(done, 3));
			task.Finished += finished.Add;
			game.session.RunFrames(10);
			Assert.Equal(new[] {0, 1, 2}, done);
			Assert.Equal(new[] {false}, finished);
			Assert.False(task.Running);

			finished.Clear();
			Task endless = new Task(Steps(new List<int>(), int.MaxValue));
			endless.Finished += finished.Add;
			game.session.RunFrames(3);
			Assert.True(endless.Running);
			// Stopping twice still fires Finished once, with true.
			endless.Stop();
			endless.Stop();
			game.session.RunFrames(3);
			Assert.Equal(new[] {true}, finished);
		}
	}
}

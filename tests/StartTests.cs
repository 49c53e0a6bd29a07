/*
 * The start of the game and what surrounds the book: the title, a new game, the options, settings,
 * help, credits, bookmark and extras dialogs and pages, and the main behaviour's navigation jobs
 * (death and checkpoints, autosave, sounds, toasts, achievements, the PDA, dialogs, layout).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	/// <summary>
	/// Reads the stage's drawn items afresh on each call, so every check sees what is drawn at that
	/// moment and nothing kept from an earlier frame.
	/// </summary>
	static List<FDrawnItem> Drawn()
	{
		return Futile.stage.GetDrawnItems();
	}

	static bool Shows(string text)
	{
		// Matches on a substring, so Shows("Chapter 1") is true for the toast label "Chapter
		// 1:\nEnd-Day", and a sprite's name counts as well as a label's text.
		return Drawn().Exists(item => item.text.Contains(text));
	}

	static int Count(List<string> records, string record)
	{
		// Counts a record given exactly or followed by a volume, so a sound logged at any volume
		// counts once: for "sound: play sounds/marble_tock", the record "sound: play
		// sounds/marble_tock at volume 0.5" counts, while a record for another sound whose name
		// merely begins the same way does not.
		return records.FindAll(r => r == record || r.StartsWith(record + " at volume ")).Count;
	}

	// Taps the n-th sprite or label of that name drawn by the open dialog (after its notepaper).
	static void TapInDialog(TestGame game, string text, int index = 0)
	{
		List<FDrawnItem> items = Drawn();
		// Everything drawn from the last notepaper on belongs to the open dialog, so the index
		// counts only that dialog's items and skips the page behind it; a dialog must be open,
		// since with no notepaper the start is -1 and GetRange throws.
		int start = items.FindLastIndex(item => item.text == "notepaper");
		items = items.GetRange(start, items.Count - start);
		game.TapAt(items.FindAll(item => item.text == text)[index].position);
	}

	// Swipes the settings dialog to its next page, across the strip between its title and its content.
	static void NextDialogPage(TestGame game)
	{
		// The scale comes from the Settings title's height: a title at y 324 gives scale 2, so the
		// drag runs from (220, 293) to (0, 293).
		float scale = Drawn().FindLast(item => item.text == "Settings").position.y / 162.0f;
		// InvariantCulture keeps the decimal point a dot in the command text whatever the
		// machine's locale.
		game.Run(string.Format(CultureInfo.InvariantCulture, "drag {0} {1} 0 {1}", 110.0f * scale, 146.5f * scale), "wait 1");
	}

	// The drawn sprite behind the label with that text.
	static string ButtonOf(string text)
	{
		List<FDrawnItem> items = Drawn();
		// The label must be drawn, and its text only needs to contain the given words.
		FDrawnItem label = items.Find(item => item.kind == "label" && item.text.Contains(text));
		// The sprite drawn last at exactly the label's position is taken as its button, so its
		// name shows the button's state, such as a "_disabled" suffix.
		return items.FindLast(item => item.kind == "sprite" && item.position.x == label.position.x && item.position.y == label.position.y).text;
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TitleShowsWithContinueAndExtrasDisabledForANewUser(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			// The title is recorded under the variant for the orientation the game was made with.
			Assert.Contains("page: " + (landscape ? "title_landscape" : "title_portrait"), game.records);
			foreach(string text in new[] {"New game", "Load bookmark", "Settings", "Help", "Quit", "Version"})
			{
				Assert.True(Shows(text), text);
			}
			// A new user has neither a bookmark to continue nor a completed game, so both buttons
			// are drawn with their disabled sprites.
			Assert.EndsWith("_disabled", ButtonOf("Continue"));
			Assert.EndsWith("_disabled", ButtonOf("Extras"));
			Assert.False(Shows("Options"));

			// The disabled buttons keep the reader on the title; only Extras answers, with a
			// toast.
			game.Run("tap Continue", "wait 1", "tap Extras", "wait 1");
			Assert.StartsWith("title_", TestGame.page);
			Assert.Contains("toast: Extras unlock after the game has been completed!", game.records);
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NewGameTakesASlotAndInitialsToPage001WithItsOptions(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.Run("tap New game", "wait 1", "tap Choose your", "wait 1");
			Assert.Equal("choose_bookmark_slot", TestGame.page);
			// Slot labels count from 1 and slot indices from 0, so the slot labelled "2." is the
			// continue slot 1.
			game.Run("tap 2.", "tap Use selected", "wait 1");
			Assert.Equal("set_bookmark_name", TestGame.page);
			Assert.Equal(1, Preferences.GetContinueBookmarkSlotIndex());

			// The down arrow under the first initial moves it on to B.
			game.TapAt(Drawn().Find(item => item.text == "arrow_down").position);
			game.Run("tap Begin your", "wait 1");

			Assert.Equal("001", TestGame.page);
			Assert.True(Shows("Will you watch the dark cloud"));
			Assert.True(Shows("Or will you look"));
			Assert.True(Shows("Options"));
			EighthContinentBookmark saved = Preferences.LoadBookmarkSlot(1);
			// Only the first initial was moved on, from A to B; the other two stay at A.
			Assert.Equal("B.A.A.", saved.name);
			Assert.Equal("001", saved.GetCurrentPageId());
			Assert.True(saved.IsFlagged("autosave"));
			Assert.True(Preferences.IsCheckpointSlotUsed(1));
			Assert.Equal("Chapter 1", Preferences.GetCheckpointSlotName(1));
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AnOptionTurnsThePageAndAppliesTheNextPagesActions(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.StartAt("045");
			// A second tap lands on the page turning away, which gives its option once.
			game.Run("tap Finished looking", "wait 0.1", "tap Finished looking", "wait 1");

			Assert.Equal("046", TestGame.page);
			// A single "page: 046" record shows that the second tap, made while the page was
			// turning, did not select the option again.
			Assert.Equal(1, Count(game.records, "page: 046"));
			Assert.Equal(5, TestGame.bookmark.GetCash());
			Assert.True(TestGame.bookmark.IsPageVisited("046"));
			Assert.True(Shows("You go and take a look"));
			Assert.Contains("sound: play sounds/book_page_turn_001 at volume 1", game.records);
		}
	}

	[Theory]
	[InlineData(false, "068", "069", true, "1998")]
	[InlineData(true, "705", "706", false, "2020")]
	public void RunningOutOfBodyOrMindLeadsToTheDeathPageAndTheCheckpointIsOffered(bool landscape, string fromPageId, string pageId, bool body, string deathPageId)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.NewGame();
			game.StartAt(fromPageId);
			if(body)
			{
				// The pool is lowered to 5 so that the next page's actions use it up.
				TestGame.bookmark.SetCurrentBodyPoints(5);
			}
			else
			{
				TestGame.bookmark.SetCurrentMindPoints(5);
			}
			TestGame.behaviour.OptionSelected(pageId);
			game.Run("wait 1");

			Assert.Equal(deathPageId, TestGame.page);
			Assert.True(TestGame.bookmark.IsFlagged("dead"));
			// The death page takes the target page's place, so the target is never recorded as
			// shown.
			Assert.DoesNotContain("page: " + pageId, game.records);

			game.Run("tap Your adventure is over", "wait 1");
			Assert.Equal("503", TestGame.page);
			Assert.True(Shows("You have a checkpoint"));

			// Resuming the checkpoint returns to page 001, with the dead flag cleared and both
			// pools back at 50.
			game.Run("tap Resume", "wait 1");
			Assert.Equal("001", TestGame.page);
			Assert.False(TestGame.bookmark.IsFlagged("dead"));
			Assert.Equal(50, TestGame.bookmark.GetCurrentBodyPoints());
			Assert.Equal(50, TestGame.bookmark.GetCurrentMindPoints());
		}
	}

	[Fact]
	public void WithoutADeathPageTheReaderStaysOnThePageAtZero()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("024");
			TestGame.bookmark.SetCurrentBodyPoints(3);
			// Page 025 has no death page of its own, so the body pool stops at 0 and the reader
			// stays on 025, alive.
			TestGame.behaviour.OptionSelected("025");
			game.Run("wait 1");

			Assert.Equal("025", TestGame.page);
			Assert.Equal(0, TestGame.bookmark.GetCurrentBodyPoints());
			Assert.False(TestGame.bookmark.IsFlagged("dead"));
		}
	}

	// Two runs of the host, as two processes sharing one preferences file.
	static string RunHost(string orientation, string prefsPath, string commands, out string records)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet");
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
		start.ArgumentList.Add(orientation);
		// Each host process is pointed at the same preferences file, so what the first run saves
		// is what the second run reads.
		start.Environment["PLAYERPREFS_PATH"] = prefsPath;
		start.WorkingDirectory = Path.GetTempPath();
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		using(Process process = Process.Start(start))
		{
			// Both pipes are read asynchronously before the commands are written, so a child that
			// fills a pipe cannot stall while the test waits for it to exit.
			System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
			System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
			process.StandardInput.Write(commands);
			// Closing standard input ends the command stream the host reads.
			process.StandardInput.Close();
			// The host gets 60 seconds to finish its commands and exit.
			Assert.True(process.WaitForExit(60000));
			// The host's records come from standard error, and what the screen command prints
			// comes from standard output.
			records = error.Result;
			return output.Result;
		}
	}

	[Theory]
	[InlineData("portrait")]
	[InlineData("landscape")]
	public void ContinueResumesAfterARestart(string orientation)
	{
		// The process id and the orientation make the file name differ between test runs and
		// between the two theory cases; the file is deleted before the run so both runs start from
		// no saved state.
		string prefsPath = Path.Combine(Path.GetTempPath(), "gamebook-start-" + Environment.ProcessId + "-" + orientation + ".txt");
		File.Delete(prefsPath);
		try
		{
			string records;
			// The first run starts a new game in slot "1.", chooses the option that leads to 026,
			// and quits.
			RunHost(orientation, prefsPath, "tap New game\nwait 1\ntap Choose your\nwait 1\ntap 1.\ntap Use selected\nwait 1\ntap Begin your\nwait 1\ntap Will you watch\nwait 1\nquit\n", out records);
			Assert.Contains("page: 026", records);

			// The second run only taps Continue, so it reaches 026 again only through the
			// preferences the first run saved.
			string screen = RunHost(orientation, prefsPath, "tap Continue\nwait 1\nscreen\nquit\n", out records);
			Assert.Contains("page: 026", records);
			Assert.Contains("Time to get out of here", screen);
		}
		finally
		{
			File.Delete(prefsPath);
		}
	}

	[Fact]
	public void OptionsResumeReturnToTitleAndQuit()
	{
		using(TestGame game = new TestGame())
		{
			game.NewGame();
			game.Run("tap Options", "wait 1");
			// In a game, Save bookmark is drawn as an enabled button.
			Assert.Equal("option_button", ButtonOf("Save bookmark"));
			game.Run("tap Resume", "wait 1");
			Assert.False(Shows("Resume"));
			Assert.Equal("001", TestGame.page);

			game.Run("tap Options", "wait 1", "tap Return to title", "wait 1");
			Assert.Equal("title_portrait", TestGame.page);
			// Returning to the title sets the "title" flag on the current bookmark.
			Assert.True(TestGame.bookmark.IsFlagged("title"));
			Assert.False(Shows("Return to title"));
			Assert.True(Shows("New game"));
			// With a game under way, Continue is drawn with its enabled short sprite on the
			// portrait title.
			Assert.Equal("option_button_short", ButtonOf("Continue"));

			game.Run("tap Continue", "wait 1", "tap Options", "wait 1", "tap Quit game");
			// Quit game sets the session's isQuitting flag.
			Assert.True(game.session.isQuitting);
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SaveBookmarkToAnotherSlotThenLoadTheFirstFromTheTitle(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.NewGame();
			game.Run("tap Will you watch", "wait 1", "tap Options", "wait 1", "tap Save bookmark", "wait 1");
			game.Run("tap 2.", "tap Save bookmark", "wait 1");
			Assert.False(Shows("Save Bookmark"));
			// Saving to "2." makes it the continue slot, index 1, so autosave now follows that
			// slot.
			Assert.Equal(1, Preferences.GetContinueBookmarkSlotIndex());
			Assert.Equal("026", Preferences.LoadBookmarkSlot(1).GetCurrentPageId());

			// Play on in slot 2: slot 1 stays where it was saved.
			game.Run("tap Time to get out", "wait 1");
			string pageId = TestGame.page;
			Assert.NotEqual("026", pageId);
			// The slot at index 1 follows the reader, since autosave writes to the continue slot.
			Assert.Equal(pageId, Preferences.LoadBookmarkSlot(1).GetCurrentPageId());

			game.Run("tap Options", "wait 1", "tap Return to title", "wait 1", "tap Load bookmark", "wait 1");
			// Both slots hold the same initials and chapter, so their entry text is drawn twice.
			Assert.Equal(2, Drawn().FindAll(item => item.text.Contains("A.A.A.  -  Chapter 1")).Count);
			game.Run("tap 1.", "tap Load bookmark", "wait 1");
			Assert.Equal("026", TestGame.page);
			// Loading slot "1." makes index 0 the continue slot.
			Assert.Equal(0, Preferences.GetContinueBookmarkSlotIndex());
			// The just_loaded flag no longer holds once the loaded page is showing.
			Assert.False(TestGame.bookmark.IsFlagged("just_loaded"));
			Assert.False(Shows("Load Bookmark"));
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EverySettingsWidgetChangesItsPreference(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.Run("tap Settings", "wait 1");
			// The indices count the dialog's option_button sprites in the order they are drawn.
			TapInDialog(game, "option_button", 0);
			TapInDialog(game, "arrow_left");
			TapInDialog(game, "option_button", 2);
			Assert.True(Preferences.IsMuteSound());
			// One tap on the left arrow leaves the volume at 0.98.
			Assert.Equal(0.98f, Preferences.GetVolume(), 3);
			Assert.True(Preferences.IsMuteMusic());

			// The second left arrow belongs to the music volume slider, which one tap leaves at
			// 0.48.
			TapInDialog(game, "arrow_left", 1);
			TapInDialog(game, "option_button", 4);
			Assert.Equal(0.48f, Preferences.GetMusicVolume(), 3);
			Assert.False(Preferences.IsPageTurnSoundEffectEnabled());

			NextDialogPage(game);
			TapInDialog(game, "option_button", 1);
			Assert.Equal(Preferences.PAGE_TURN_ANIMATION_SLOW, Preferences.GetPageTurnAnimation());
			TapInDialog(game, "arrow_right");
			Assert.Equal(0.52f, Preferences.GetFontScaleProportion(), 3);

			NextDialogPage(game);
			TapInDialog(game, "option_button", 2);
			TapInDialog(game, "option_button", 3);
			TapInDialog(game, "option_button", 4);
			// The orientation is set to landscape in both cases, including the game that already
			// runs in landscape.
			Assert.Equal(Preferences.SCREEN_ORIENTATION_LANDSCAPE, Preferences.GetScreenOrientation());
			Assert.False(Preferences.IsKeepScreenAwake());
			Assert.True(Preferences.IsMinigameSkippingAllowed());

			NextDialogPage(game);
			TapInDialog(game, "weather_icon");
			Assert.False(Preferences.IsWeatherEffectsEnabled());

			// The cross closes the dialog, and with it its notepaper.
			TapInDialog(game, "cross");
			game.Run("wait 1");
			Assert.False(Shows("notepaper"));

			// Muted sound still plays, at volume 0.
			game.StartAt("001");
			// A muted sound is still played and recorded, at volume 0.
			Assert.Contains("sound: play sounds/earthquake at volume 0", game.records);
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ACheckboxLabelASliderBarAndTheFirstPageDotAnswerTapsWhereTheyAreDrawn(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.Run("tap Settings", "wait 1", "tap Mute sound");
			Assert.True(Preferences.IsMuteSound());
			// Halfway from its left arrow to its middle, the bar is 85 of its 420 points along.
			Vector2 arrow = Drawn().Find(item => item.text == "arrow_left").position;
			Vector2 bar = Drawn().Find(item => item.text == "slider_background").position;
			game.TapAt(new Vector2((arrow.x + bar.x) / 2, (arrow.y + bar.y) / 2));
			// The tap lands 85 of the bar's 420 points along, so the volume is expected to be
			// about 0.20.
			Assert.Equal(85.0f / 420.0f, Preferences.GetVolume(), 2);

			NextDialogPage(game);
			// The page dots are the lowest radio buttons drawn, the first of them leftmost.
			List<FDrawnItem> radios = Drawn().FindAll(item => item.text.StartsWith("radio_button"));
			// The sort is by y ascending, then by x, so the first entry is the lowest row's
			// leftmost dot.
			radios.Sort((a, b) => a.position.y != b.position.y ? a.position.y.CompareTo(b.position.y) : a.position.x.CompareTo(b.position.x));
			game.TapAt(radios[0].position);
			game.Run("wait 1");
			// The first dot goes back to the first settings page, where the Mute sound checkbox
			// is.
			Assert.True(Shows("Mute sound"));
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheFontScaleSliderLaysThePageOutAgain(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.StartAt("001");
			game.Run("wait 3");
			// The label that starts with these words is one laid-out line, so its length shows how
			// much text fits across the page at the current font scale.
			string firstLine = Drawn().Find(item => item.text.StartsWith("Or will you look")).text;

			TestGame.behaviour.ShowDialog(DialogId.SETTINGS);
			game.Run("wait 1");
			NextDialogPage(game);
			for(int i = 0; i < 25; i++)
			{
				TapInDialog(game, "arrow_right");
			}
			// Closing the dialog through NONE is expected to lay out the page anew at the new
			// scale.
			TestGame.behaviour.ShowDialog(DialogId.NONE);
			game.Run("wait 1");

			Assert.Equal(1.0f, Preferences.GetFontScaleProportion(), 3);
			string newFirstLine = Drawn().Find(item => item.text.StartsWith("Or will you look")).text;
			// A larger font fits fewer characters on the line, so the line must grow shorter.
			Assert.True(newFirstLine.Length < firstLine.Length, newFirstLine);
			Assert.Equal("001", TestGame.page);
		}
	}

	[Fact]
	public void HelpFollowsItsLinksBackAndHome()
	{
		using(TestGame game = new TestGame())
		{
			game.NewGame();
			game.Run("tap Options", "wait 1", "tap Help", "wait 1");
			Assert.True(Shows("Scavenging"));

			game.Run("tap Fighting", "wait 1");
			Assert.False(Shows("Scavenging"));
			// The back arrow returns from the linked help page to the one that linked to it.
			TapInDialog(game, "arrow_back");
			Assert.True(Shows("Scavenging"));

			game.Run("tap Hacking", "wait 1");
			Assert.False(Shows("Scavenging"));
			// Home returns to the first help page, and the book page beneath stays 001.
			TapInDialog(game, "home");
			Assert.True(Shows("Scavenging"));
			Assert.Equal("001", TestGame.page);
		}
	}

	[Fact]
	public void CreditsOpenFromOptionsAndClose()
	{
		using(TestGame game = new TestGame())
		{
			game.NewGame();
			game.Run("tap Options", "wait 1", "tap Credits", "wait 1");
			// The Credits dialog is recognized by a label that reads exactly "Credits", drawn at x
			// 0.
			Assert.True(Drawn().Exists(item => item.kind == "label" && item.text == "Credits" && item.position.x == 0));
			Assert.False(Shows("Return to title"));

			TapInDialog(game, "cross");
			game.Run("wait 1");
			Assert.False(Shows("notepaper"));
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ExtrasOpenOnceTheGameIsCompleted(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.StartAt("2147");
			// Starting at page 2147 marks the game completed in the preferences.
			Assert.True(Preferences.IsCompleted());

			TestGame.behaviour.OptionSelected("title");
			game.Run("wait 1");
			// Once the game is completed, Extras is drawn enabled, with the full-width sprite in
			// landscape and the short one in portrait.
			Assert.Equal(landscape ? "option_button" : "option_button_short", ButtonOf("Extras"));
			game.Run("tap Extras", "wait 1");
			Assert.Equal("extras", TestGame.page);
			Assert.True(Shows("Diary"));
		}
	}

	[Fact]
	public void PageSoundsPlayAtOnceOrAfterTheirDelayAndLoopsRunUntilAStopPage()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("001");
			// Page 001's earthquake plays at once; marble_tock is delayed, plays once by 17.5
			// seconds and twice more in the next 2 seconds.
			Assert.Contains("sound: play sounds/earthquake at volume 0.5", game.records);
			Assert.Equal(0, Count(game.records, "sound: play sounds/marble_tock"));
			game.Run("wait 17.5");
			Assert.Equal(1, Count(game.records, "sound: play sounds/marble_tock"));
			game.Run("wait 2");
			Assert.Equal(3, Count(game.records, "sound: play sounds/marble_tock"));

			const string LOOP = "sounds/music/the_dark_underground_ticket_n_1";
			game.StartAt("726");
			TestGame.behaviour.OptionSelected("731");
			game.Run("wait 3");
			// The loop starts once on page 731 and is not stopped until page 045.
			Assert.Equal(1, Count(game.records, "sound: loop " + LOOP));
			Assert.Equal(0, Count(game.records, "sound: stop " + LOOP));

			TestGame.behaviour.OptionSelected("045");
			game.Run("wait 3");
			Assert.Equal(1, Count(game.records, "sound: stop " + LOOP));

			// A mini-game's music stops the loop; the next page asking for it starts it again.
			const string FIRE = "sounds/building_on_fire_wood_burning_glass_breaking_and_other_debris_falling";
			game.GoTo("2200");
			game.GoTo("2199");
			game.Run("tap Start!", "wait 4");
			TestGame.behaviour.OptionSelected("2201");
			game.Run("wait 1");
			// Two loop records show that the fire loop was started again after the mini-game's
			// music had stopped it.
			Assert.Equal(2, Count(game.records, "sound: loop " + FIRE));
		}
	}

	[Fact]
	public void APopupMessageAndToastsShowAndFadeAway()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("001");
			// Toast records put spaces where the drawn text has line breaks.
			Assert.Contains("toast: Chapter 1: End-Day", game.records);
			Assert.True(Shows("Chapter 1:\nEnd-Day"));

			TestGame.behaviour.ShowToast("Second\nnotice");
			game.Run("wait 0.1");
			Assert.Contains("toast: Second notice", game.records);
			// The newer toast is drawn below the one already showing.
			Assert.True(Drawn().Find(item => item.text == "Second\nnotice").position.y < Drawn().Find(item => item.text == "Chapter 1:\nEnd-Day").position.y);

			game.Run("wait 3.5");
			// About 3.5 seconds after the second toast, both toasts have faded.
			Assert.False(Shows("Chapter 1"));
			Assert.False(Shows("Second"));
		}
	}

	[Fact]
	public void AutosaveKeepsTheContinueSlotAtTheCurrentPageWhileFlagged()
	{
		using(TestGame game = new TestGame())
		{
			game.NewGame();
			game.Run("tap Will you watch", "wait 1");
			// The first slot follows the reader to page 026 while the autosave flag holds.
			Assert.Equal("026", Preferences.LoadBookmarkSlot(0).GetCurrentPageId());

			// 503 clears the autosave flag, so the slot keeps the page before it.
			TestGame.behaviour.OptionSelected("503");
			game.Run("wait 1");
			Assert.Equal("026", Preferences.LoadBookmarkSlot(0).GetCurrentPageId());
		}
	}

	[Fact]
	public void AnAchievementIsAnnouncedOnceAndKeptInTheBookmark()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("039");
			TestGame.behaviour.OptionSelected("040");
			game.Run("wait 1");
			// Reaching page 040 unlocks the achievement "sur" in the bookmark.
			Assert.True(TestGame.bookmark.IsAchievementUnlocked("sur"));
			Assert.True(Shows("Achievement unlocked:\nSurvivor"));

			TestGame.behaviour.OptionSelected("039");
			TestGame.behaviour.OptionSelected("040");
			game.Run("wait 1");
			// Visiting 039 and 040 again brings no second toast: the test expects a single
			// announcement.
			Assert.Equal(1, Count(game.records, "toast: Achievement unlocked: Survivor"));
		}
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ThePdaIsCreatedOnceThePdaFlagIsSet(bool landscape)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.StartAt("044");
			// Before page 045 sets the PDA flag, there is no PDA.
			Assert.Null(TestGame.behaviour.pda);

			TestGame.behaviour.OptionSelected("045");
			game.Run("wait 1");
			Pda pda = TestGame.behaviour.pda;
			Assert.NotNull(pda);
			Assert.True(Shows("button_power"));

			TestGame.behaviour.OptionSelected("046");
			game.Run("wait 1");
			// Later pages keep the same PDA instance; none is built afresh.
			Assert.Same(pda, TestGame.behaviour.pda);

			TestGame.behaviour.OptionSelected("title");
			game.Run("wait 1");
			// Going back to the title removes the PDA and its power button.
			Assert.Null(TestGame.behaviour.pda);
			Assert.False(Shows("button_power"));
		}
	}

	[Fact]
	public void WithoutPageTurnAnimationTheNextPageIsLaidOutAtOnce()
	{
		using(TestGame game = new TestGame())
		{
			Preferences.SetPageTurnAnimation(Preferences.PAGE_TURN_ANIMATION_NONE);
			game.StartAt("045");
			// With no animation, one tap lays out page 046 at once, clears the old page's option
			// and still plays the page-turn sound.
			game.Run("tap Finished looking", "wait 1");

			Assert.Equal("046", TestGame.page);
			Assert.True(Shows("You go and take a look"));
			Assert.False(Shows("Finished looking"));
			Assert.Contains("sound: play sounds/book_page_turn_001 at volume 1", game.records);
		}
	}

	[Fact]
	public void AFinishedMiniGameTurnsThePageOnlyOnce()
	{
		using(TestGame game = new TestGame())
		{
			// Skipping must be allowed for page 054 to offer Skip game.
			Preferences.SetMinigameSkippingAllowed(true);
			game.StartAt("054");
			game.Run("tap Skip game", "wait 1");

			Assert.Equal("056", TestGame.page);
			// The finished mini-game turns to 056 only once and counts one fight won.
			Assert.Equal(1, Count(game.records, "page: 056"));
			Assert.Equal(1, TestGame.bookmark.GetCounter("fights_won"));
		}
	}

	[Fact]
	public void ShowDialogBuildsEachDialogAfreshAndNoneHidesIt()
	{
		using(TestGame game = new TestGame())
		{
			game.StartAt("001");
			game.Run("wait 3");
			foreach(DialogId dialogId in Enum.GetValues(typeof(DialogId)))
			{
				TestGame.behaviour.ShowDialog(dialogId);
				game.Run("wait 1");
				// Each dialog, shown after another, draws exactly one notepaper, so the earlier
				// dialog does not stay behind it; NONE leaves none.
				Assert.Equal(dialogId == DialogId.NONE ? 0 : 1, Drawn().FindAll(item => item.text == "notepaper").Count);
			}

			TestGame.behaviour.ShowDialog(DialogId.HELP);
			game.Run("wait 1");
			Assert.True(Shows("Scavenging"));

			// A dialog reads the preferences when it is built.
			TestGame.behaviour.ShowDialog(DialogId.LOAD_BOOKMARK);
			game.Run("wait 1");
			// At this point no slot holds a bookmark named A.A.A.
			Assert.False(Shows("A.A.A."));
			TestGame.bookmark.name = "A.A.A.";
			Preferences.SaveBookmarkSlot(TestGame.bookmark, 3);
			TestGame.behaviour.ShowDialog(DialogId.LOAD_BOOKMARK);
			game.Run("wait 1");
			// A bookmark saved while the dialog is open shows only once the dialog is built again.
			Assert.True(Shows("A.A.A."));
		}
	}

	[Fact]
	public void ANewGameStartsFromAFreshBookmarkSavedToItsSlot()
	{
		using(TestGame game = new TestGame())
		{
			game.Run("tap New game", "wait 1", "tap Choose your", "wait 1", "tap 2.", "tap Use selected", "wait 1");

			// Not the title bookmark that was current until then.
			EighthContinentBookmark saved = Preferences.LoadBookmarkSlot(1);
			// The new game saves a fresh bookmark at the initials page; the title bookmark's
			// flags, visits and pools are not carried over.
			Assert.Equal("set_bookmark_name", saved.GetCurrentPageId());
			Assert.False(saved.IsFlagged("title"));
			Assert.False(saved.IsPageVisited("new_game"));
			Assert.Equal(50, saved.GetCurrentBodyPoints());
			Assert.Equal(50, saved.GetMaxMindPoints());

			// Continue before the initials are set comes back to them.
			TestGame.behaviour.OptionSelected("title");
			game.Run("wait 1", "tap Continue", "wait 1");
			// Continue takes the reader back to the saved initials page, not on to page 001.
			Assert.Equal("set_bookmark_name", TestGame.page);
			Assert.True(Shows("Begin your adventure"));
		}
	}
}

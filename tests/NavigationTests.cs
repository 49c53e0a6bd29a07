/*
 * Navigation against page turns: a page chosen while the book is still paging is laid out at once,
 * and the paging turn must not take that page's layout apart when it ends.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class NavigationTests
{
	[Theory]
	[InlineData(false, "594")]
	[InlineData(true, "extras")]
	public void APageChosenWhileTheBookPagesOnIsShownWhole(bool landscape, string pageId)
	{
		using(TestGame game = new TestGame(landscape))
		{
			game.StartAt(pageId);
			FDrawnItem arrow = Futile.stage.GetDrawnItems().FindLast(item => item.text == UIConstants.STYLE.browserNextPageElementName);
			game.Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", arrow.position.x, arrow.position.y));
			// As an option tapped, or a mini-game finished, before the paging turn ends.
			TestGame.behaviour.OptionSelected("051");
			game.Run("wait 1");

			Assert.Equal("051", TestGame.page);
			Assert.Contains(Futile.stage.GetDrawnItems(), item => item.text.Contains("Time to see how well"));
		}
	}

	// Skipped while it grows to fill the screen, the game is not yet maximized, so it does not shrink
	// back first; the next spread must not keep it on top.
	[Fact]
	public void AGameSkippedAsItMaximizesLeavesTheNextSpreadFree()
	{
		using(TestGame game = new TestGame(true))
		{
			Preferences.SetMinigameSkippingAllowed(true);
			game.StartAt("1970");
			FDrawnItem maximize = Futile.stage.GetDrawnItems().Find(item => item.text == "maximize");
			game.Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", maximize.position.x, maximize.position.y));
			game.Run("tap Skip game", "wait 1");
			Assert.Equal("1972", TestGame.page);
			Assert.DoesNotContain(Futile.stage.GetDrawnItems(), item => item.text == "dialog_layer_background");

			game.Run("tap You head back", "wait 1");
			Assert.Equal("012", TestGame.page);
		}
	}
}

/*
 * Shows a three-letter initials picker, with up and down arrows above and below each letter and a
 * dot after it. Arrow releases change the letters in initialChars. Releasing the submit button
 * turns those letters into the current bookmark's name, saves it to the continue slot and opens
 * page "001". The fixed 600×400 size and the child positions all assume exactly three columns.
 */
using System.Text;

public class BookmarkInitialsPagelet : FContainerPagelet
{
	protected FLabel[] initialLabels;
	protected Button[] upButtons;
	protected Button[] downButtons;
	/// <summary>
	/// Holds the current letters, which always stay in the range 'A'–'Z'. The labels only show
	/// them, so initialChars is what gets saved.
	/// </summary>
	protected char[] initialChars = {'A', 'A', 'A'};

	public BookmarkInitialsPagelet () : base(UIConstants.FIGHT_STYLE)
	{
		initialLabels = new FLabel[3];
		upButtons = new Button[3];
		downButtons = new Button[3];

		CreateAndAddChildren();
	}

	public override float GetWidth()
	{
		return 600f;
	}

	public override float GetHeight()
	{
		return 400f;
	}

	protected void CreateAndAddChildren()
	{
		for (int i = 0; i < 3; i++)
		{
			this.x = -150 + i * 150f;

			upButtons[i] = new ChangeColorButton(_style.arrowUpElementName, _style.color, _style.pressedColor);
			upButtons[i].x = this.x;
			upButtons[i].y = 175;
			upButtons[i].SignalRelease += HandleArrowButtonSignalRelease;
			// Scales the arrow so it is 150 units wide. For example, a source width of 75 gives a
			// scale of 2.
			upButtons[i].scale = 150f / upButtons[i].backgroundSprite.element.sourceSize.x;
			AddChild(upButtons[i]);

			string thisInitial = initialChars[i].ToString();
			initialLabels[i] = new FLabel(UIConstants.OUTLINE_FONT_NAME, thisInitial);
			initialLabels[i].x = this.x;
			initialLabels[i].y = 75;
			initialLabels[i].scale = _style.defaultLabelScale * 2f;
			AddChild(initialLabels[i]);

			FLabel dot = new FLabel(UIConstants.OUTLINE_FONT_NAME, ".");
			dot.x = this.x + 75;
			dot.y = 75;
			dot.scale = _style.defaultLabelScale * 2f;
			AddChild(dot);

			downButtons[i] = new ChangeColorButton(_style.arrowDownElementName, _style.color, _style.pressedColor);
			downButtons[i].x = this.x;
			downButtons[i].y = -25;
			downButtons[i].SignalRelease += HandleArrowButtonSignalRelease;
			downButtons[i].scale = 150f / upButtons[i].backgroundSprite.element.sourceSize.x;
			AddChild(downButtons[i]);
		}

		Button submitButton = new ChangeColorButton("option_button", _style.backgroundColor, _style.backgroundPressedColor);
		submitButton.x = 0;
		submitButton.y = -150;
		submitButton.SignalRelease += HandleSubmitButtonSignalRelease;
		AddChild(submitButton);

		FLabel newGameLabel = new FLabel(UIConstants.STYLE.fontNameBoldItalic, "Begin your adventure...");
		newGameLabel.color = UIConstants.STYLE.color;
		newGameLabel.y = -150;
		newGameLabel.scale = 0.7f;
		AddChild(newGameLabel);
	}

	/// <summary>
	/// Finds the column that owns the released button and stops at the first match. An up arrow
	/// moves that letter one step back, wrapping 'A' (65) to 'Z' (90). A down arrow moves it one
	/// step forward, wrapping 'Z' to 'A'. The label is then refreshed to match.
	/// </summary>
	protected void HandleArrowButtonSignalRelease(Button button)
	{
		for (int i = 0; i < 3; i++)
		{
			if (button == upButtons[i])
			{
				int asciiCode = initialChars[i];
				asciiCode -= 1;
				if (asciiCode < 65)
				{
					asciiCode = 90;
				}

				initialChars[i] = (char)asciiCode;
				string thisInitial = initialChars[i].ToString();
				initialLabels[i].UpdateText(thisInitial);

				break;
			}
			else if (button == downButtons[i])
			{
				int asciiCode = initialChars[i];
				asciiCode += 1;
				if (asciiCode > 90)
				{
					asciiCode = 65;
				}

				initialChars[i] = (char)asciiCode;
				string thisInitial = initialChars[i].ToString();
				initialLabels[i].UpdateText(thisInitial);

				break;
			}
		}
	}

	/// <summary>
	/// Builds a name such as "A.B.C." from the three letters and writes it onto the current
	/// bookmark. It then saves the bookmark to the continue slot and commits preferences before
	/// going to page "001", so the named bookmark is stored before play begins.
	/// </summary>
	protected void HandleSubmitButtonSignalRelease(Button button)
	{
		StringBuilder bookmarkName = new StringBuilder();
		bookmarkName.Append(initialChars[0]);
		bookmarkName.Append(".");
		bookmarkName.Append(initialChars[1]);
		bookmarkName.Append(".");
		bookmarkName.Append(initialChars[2]);
		bookmarkName.Append(".");

		EighthContinentBehaviour.INSTANCE.currentBookmark.name = bookmarkName.ToString();
		Preferences.SaveBookmarkSlot(EighthContinentBehaviour.INSTANCE.currentBookmark, Preferences.GetContinueBookmarkSlotIndex());
		Preferences.Commit();

		EighthContinentBehaviour.INSTANCE.GoToPage("001");
	}
}

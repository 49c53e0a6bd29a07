/// <summary>
/// A 320 by 400 screen for starting a new game. It lists six bookmark save slots, showing name,
/// chapter and timestamp for used ones, and lets the player pick one, marked with a tick and an
/// overwrite warning. The start button then saves a fresh bookmark in that slot. The constructor
/// clears the continue slot index and builds every child at once, and selectedSlotIndex stays -1
/// until a slot is tapped.
/// </summary>
public class SelectBookmarkSaveSlotPagelet : FContainerPagelet
{
	public SelectBookmarkSaveSlotPagelet ()
		: base (UIConstants.STYLE)
	{
		Preferences.SetContinueBookmarkSlotIndex (-1);
		CreateAndAddChildren ();
	}
	
	public override float GetWidth ()
	{
		return 320;
	}
	
	public override float GetHeight ()
	{
		return 400;
	}
	
	protected void CreateAndAddChildren ()
	{
		// Six rows share 320 points, and row i is centred at 200 - h*(i + 0.5): row 0 at about
		// 173.3 and row 5 at about -93.3, leaving the bottom free for the warning and the start
		// button.
		float h = 320f/6;
		float w = GetWidth();
		// One sixth of the width, about 53.3, holds the slot numbers; the tick sprite uses a
		// column of the same size on the right.
		float leftColumnWidth = (1f/6) * w;
		
		slotButtons = new Button[6];
		
		for (int i=0; i<6; i++) {
			slotButtons [i] = new ChangeColorButton ("option_button", _style.backgroundColor, _style.backgroundPressedColor);
			slotButtons [i].scale = w / slotButtons [i].backgroundSprite.element.sourceSize.x;
			slotButtons [i].x = 0f;
			slotButtons [i].y = GetHeight () * 0.5f - h * (i + 0.5f);
			
			slotButtons [i].SignalRelease += HandleSlotButtonSignalRelease;
			
			this.AddChild (slotButtons [i]);
		}
		
		bookmarkNumberLabels = new FLabel[6];
		bookmarkLabels = new FLabel[6];
		bookmarkTimestampLabels = new FLabel[6];
		
		for (int i=0; i<6; i++) {
			if (Preferences.IsBookmarkSlotUsed (i)) {
				EighthContinentBookmark bookmark = Preferences.LoadBookmarkSlot (i);
				string chapterName = EighthContinentBookmark.GetChapterName(bookmark);
				bookmarkLabels [i] = new FLabel (_style.fontNameBoldItalic, bookmark.name+"  -  "+chapterName);
				// "F" is the full date and long time pattern of the current culture.
				bookmarkTimestampLabels [i] = new FLabel (_style.fontNameBoldItalic, bookmark.timestamp.ToString ("F"));
			}
			else {
				bookmarkLabels [i] = new FLabel (_style.fontNameBoldItalic, "<Empty>");
				// Empty slots get no timestamp label, and the layout loop below checks for this
				// null.
				bookmarkTimestampLabels [i] = null;
			}
		}
		
		for (int i=0; i<6; i++) {
			bookmarkNumberLabels [i] = new FLabel (_style.fontNameBoldItalic, (i+1)+".");
			bookmarkNumberLabels [i].color = _style.textDisabledColor;
			bookmarkNumberLabels [i].x = -GetWidth () * 0.5f + leftColumnWidth * 0.5f;
			bookmarkNumberLabels [i].y = slotButtons [i].y;
			bookmarkNumberLabels [i].scale = 0.5f;
			AddChild (bookmarkNumberLabels [i]);
			
			bookmarkLabels [i].x = -GetWidth () * 0.5f + 5 + leftColumnWidth;
			bookmarkLabels [i].anchorX = 0f;
			bookmarkLabels [i].y = slotButtons [i].y + 8f;
			bookmarkLabels [i].anchorY = 1f;
			bookmarkLabels [i].scale = 0.4f;
			bookmarkLabels[i].color = _style.textColor;
			AddChild (bookmarkLabels [i]);
			
			if (bookmarkTimestampLabels [i] != null) {
				// With a timestamp, the name moves up 7, so its top is 15 above the row centre
				// while the timestamp's bottom is 18 below it.
				bookmarkLabels [i].y = bookmarkLabels [i].y + 7f;
				bookmarkTimestampLabels [i].x = -GetWidth () * 0.5f + 5 + leftColumnWidth;
				bookmarkTimestampLabels [i].anchorX = 0f;
				bookmarkTimestampLabels [i].y = slotButtons [i].y - 18f;
				bookmarkTimestampLabels [i].anchorY = 0f;
				bookmarkTimestampLabels [i].scale = 0.25f;
				bookmarkTimestampLabels [i].color = _style.textColor;
				AddChild (bookmarkTimestampLabels [i]);
			}
		}
		
		selectedSlotTickSprite = new FSprite ("tick");
		selectedSlotTickSprite.color = _style.pressedColor;
		selectedSlotTickSprite.x = GetWidth () * 0.5f - leftColumnWidth*0.5f - 3;
		selectedSlotTickSprite.scale = leftColumnWidth*0.8f / selectedSlotTickSprite.element.sourceSize.y;
		selectedSlotTickSprite.isVisible = false;
		
		AddChild (selectedSlotTickSprite);
		
		// Starts with the disabled-look element and text color, but it still receives releases;
		// the no-selection case is handled in HandleStartButtonSignalRelease.
		startButton = new ChangeColorButton ("option_button_disabled", _style.backgroundColor, _style.backgroundPressedColor);
		startButton.SignalRelease += HandleStartButtonSignalRelease;
		startButton.y = -190;
		startButton.scale = GetWidth () / startButton.backgroundSprite.element.sourceSize.x;
		
		AddChild (startButton);
		
		startButtonLabel = new FLabel (_style.fontNameBoldItalic, "Use selected slot...");
		startButtonLabel.y = -190;
		startButtonLabel.color = _style.textDisabledColor;
		startButtonLabel.scale = 0.4f;
		
		AddChild (startButtonLabel);
	}
	
	// private callbacks
	
	protected void HandleSlotButtonSignalRelease (Button button)
	{
		for (int i=0; i<6; i++) {
			// Buttons are matched by reference to find the tapped row's index.
			if (slotButtons [i] == button) {
				selectedSlotIndex = i;
				// Any earlier warning is removed first, so at most one warning shows and none
				// remains after picking an empty slot.
				if (warningLabel != null) {
					warningLabel.RemoveFromContainer ();
					warningLabel = null;
				}
				if (Preferences.IsBookmarkSlotUsed (selectedSlotIndex)) {
					warningLabel = new FLabel (_style.fontNameBold, "WARNING: bookmark "+(selectedSlotIndex+1)+" will be overwritten...");
					warningLabel.y = -150;
					warningLabel.scale = 0.3f;
					warningLabel.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
					
					AddChild (warningLabel);
				}
				selectedSlotTickSprite.y = slotButtons [i].y;
				selectedSlotTickSprite.isVisible = true;
				startButtonLabel.color = _style.textColor;
				// Gives the start button its normal look once a slot is chosen.
				startButton.backgroundSprite.SetElementByName ("option_button");
			}
		}
	}
	
	protected virtual void HandleStartButtonSignalRelease (Button button)
	{
		// -1 means no slot has been tapped yet.
		if (selectedSlotIndex == -1) {
			EighthContinentBehaviour.INSTANCE.ShowToast ("Please choose a bookmark\nsave slot before embarking\non your adventure!");
		} else {
			// A fresh bookmark replaces the current one and is written to the chosen slot,
			// overwriting whatever was stored there.
			EighthContinentBehaviour.INSTANCE.currentBookmark = EighthContinentBehaviour.INSTANCE.CreateNewBookmark ();
			Preferences.SaveBookmarkSlot (EighthContinentBehaviour.INSTANCE.currentBookmark, selectedSlotIndex);
			Preferences.SetContinueBookmarkSlotIndex (selectedSlotIndex);
			Preferences.Commit (); // to make sure the continue slot index is saved
			EighthContinentBehaviour.INSTANCE.GoToPage ("set_bookmark_name");
		}
	}
	
	protected Button[] slotButtons;
	
	protected FLabel[] bookmarkNumberLabels;
	protected FLabel[] bookmarkLabels;
	protected FLabel[] bookmarkTimestampLabels;
	
	protected FSprite selectedSlotTickSprite;
	
	protected int selectedSlotIndex = -1;
	
	protected Button startButton;
	
	protected FLabel startButtonLabel;
	
	protected FLabel warningLabel;
}

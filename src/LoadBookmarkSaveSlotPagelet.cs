/*
 * Shows six bookmark save slots and lets the player pick a used one and load it. Each slot is a
 * full-width button with a number, plus either the saved name, chapter and timestamp or <Empty>.
 * Pressing a used slot moves a tick beside it, records its index and makes the Load button look
 * enabled. Loading stores that slot as the continue slot, commits preferences, makes its bookmark
 * current, winds down sound, brings the PDA in line with the bookmark, jumps to its page and
 * closes the dialog. selectedSlotIndex is the state linking the two handlers.
 */
using UnityEngine;

public class LoadBookmarkSaveSlotPagelet : FContainerPagelet
{
	protected Button[] slotButtons;
	protected FLabel[] bookmarkNumberLabels;
	protected FLabel[] bookmarkLabels;
	protected FLabel[] bookmarkTimestampLabels;
	protected FSprite selectedSlotTickSprite;
	/// <summary>
	/// -1 means no slot picked yet; the load handler does nothing until a press on a used slot sets
	/// a real index.
	/// </summary>
	protected int selectedSlotIndex = -1;
	protected Button loadButton;
	protected FLabel loadButtonLabel;
	
	public LoadBookmarkSaveSlotPagelet () : base(UIConstants.STYLE)
	{
		CreateAndAddChildren ();
	}
	
	public override float GetWidth ()
	{
		return 320;
	}
	
	public override float GetHeight ()
	{
		return 380.0f;
	}
	
	protected void CreateAndAddChildren ()
	{
		// Slots share 320 of the 380 height, each about 53.3 high, leaving room at the bottom for
		// the Load button.
		float slotHeight = 320.0f / 6.0f;
		float width = GetWidth ();
		// One sixth of the width (about 53.3 of 320) is set aside on the left for the slot number
		// and mirrored on the right for the tick.
		float numberLabelSectionWidth = width * 0.16666667f;
		
		this.slotButtons = new Button[6];
		for (int i = 0; i < 6; i++) {
			slotButtons [i] = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
			slotButtons [i].scale = width / slotButtons [i].backgroundSprite.element.sourceSize.x;
			slotButtons [i].x = 0.0f;
			// Slot centres step down from the top edge: slot 0 at 190 - 26.7 ≈ 163.3, slot 5 at
			// 190 - 293.3 ≈ -103.3.
			slotButtons [i].y = (GetHeight () / 2.0f) - (slotHeight) * (i + 0.5f);
			slotButtons [i].SignalRelease += HandleSlotButtonSignalRelease;
			AddChild (slotButtons [i]);
		}
		
		this.bookmarkNumberLabels = new FLabel[6];
		this.bookmarkLabels = new FLabel[6];
		this.bookmarkTimestampLabels = new FLabel[6];
		for (int i = 0; i < 6; i++) {
			if (Preferences.IsBookmarkSlotUsed (i)) {
				EighthContinentBookmark bookmark = Preferences.LoadBookmarkSlot (i);
				string chapterSection = EighthContinentBookmark.GetChapterName (bookmark);
				
				this.bookmarkLabels [i] = new FLabel (this._style.fontNameBoldItalic, bookmark.name + "  -  " + chapterSection);
				this.bookmarkTimestampLabels [i] = new FLabel (this._style.fontNameBoldItalic, bookmark.timestamp.ToString ("F"));
			} else {
				this.bookmarkLabels [i] = new FLabel (this._style.fontNameBoldItalic, "<Empty>");
				this.bookmarkTimestampLabels [i] = null;
			}
		}

		// Builds the visible text for each slot, reading a used slot's bookmark from preferences
		// to get its name, chapter and timestamp.
		for (int i = 0; i < 6; i++) {
			if (Preferences.IsBookmarkSlotUsed (i)) {
				EighthContinentBookmark bookmark = Preferences.LoadBookmarkSlot (i);
				string chapterSection = EighthContinentBookmark.GetChapterName (bookmark);

				// Bookmark number.
				FLabel bookmarkNumberLabel = new FLabel (this._style.fontNameBoldItalic, (i+1) + ".");
				bookmarkNumberLabel.color = UIConstants.DIALOG_STYLE.textDisabledColor;
				// Centres the number within the left column: -160 + 26.7 ≈ -133.3.
				bookmarkNumberLabel.x = -(GetWidth() / 2.0f) + (numberLabelSectionWidth / 2.0f);
				bookmarkNumberLabel.y = this.slotButtons [i].y;
				bookmarkNumberLabel.scale = 0.5f;
				AddChild(bookmarkNumberLabel);

				// Bookmark name and chapter.
				FLabel bookmarkNameLabel = new FLabel (this._style.fontNameBoldItalic, bookmark.name + "  -  " + chapterSection);
				// Text starts 5 past the number column and is left-anchored, so long names grow
				// rightward.
				bookmarkNameLabel.x = -(GetWidth() / 2.0f) + 5.0f + numberLabelSectionWidth;
				bookmarkNameLabel.anchorX = 0.0f;
				// Name is top-anchored 15 above the slot centre while the timestamp is
				// bottom-anchored 18 below it, so the two lines stack inside the button.
				bookmarkNameLabel.y = this.slotButtons [i].y + 15.0f;
				bookmarkNameLabel.anchorY = 1.0f;
				bookmarkNameLabel.scale = 0.4f;
				bookmarkNameLabel.color = UIConstants.DIALOG_STYLE.textColor;
				AddChild(bookmarkNameLabel);

				// Bookmark timestamp.
				FLabel timestampLabel = new FLabel (this._style.fontNameBoldItalic, bookmark.timestamp.ToString ("F"));
				timestampLabel.x = -(GetWidth () / 2.0f) + 5.0f + numberLabelSectionWidth;
				timestampLabel.anchorX = 0.0f;
				timestampLabel.y = this.slotButtons [i].y - 18.0f;
				timestampLabel.anchorY = 0.0f;
				timestampLabel.scale = 0.25f;
				timestampLabel.color = UIConstants.DIALOG_STYLE.textColor;
				AddChild(timestampLabel);
			} else {
				// Bookmark number.
				FLabel bookmarkNumberLabel = new FLabel (this._style.fontNameBoldItalic, (i+1) + ".");
				bookmarkNumberLabel.color = UIConstants.DIALOG_STYLE.textDisabledColor;
				bookmarkNumberLabel.x = -(GetWidth() / 2.0f) + (numberLabelSectionWidth / 2.0f);
				bookmarkNumberLabel.y = this.slotButtons [i].y;
				bookmarkNumberLabel.scale = 0.5f;
				AddChild(bookmarkNumberLabel);

				// Bookmark name and chapter.
				FLabel bookmarkNameLabel = new FLabel (this._style.fontNameBoldItalic, "<Empty>");
				bookmarkNameLabel.x = -(GetWidth() / 2.0f) + 5.0f + numberLabelSectionWidth;
				bookmarkNameLabel.anchorX = 0.0f;
				// An empty slot has a single line, so its top-anchored label sits only 8 above
				// centre rather than 15.
				bookmarkNameLabel.y = this.slotButtons [i].y + 8.0f;
				bookmarkNameLabel.anchorY = 1.0f;
				bookmarkNameLabel.scale = 0.4f;
				bookmarkNameLabel.color = UIConstants.DIALOG_STYLE.textColor;
				AddChild(bookmarkNameLabel);
			}
		}
		
		this.selectedSlotTickSprite = new FSprite ("tick");
		this.selectedSlotTickSprite.color = this._style.pressedColor;
		// Tick is centred in the right-hand column, mirroring the number column, nudged 3 left; it
		// stays hidden until a used slot is pressed.
		this.selectedSlotTickSprite.x = (GetWidth () / 2.0f) - (numberLabelSectionWidth / 2.0f) - 3.0f;
      	// Scaled so the tick's height is 80% of the column width, about 42.7.
      	this.selectedSlotTickSprite.scale = numberLabelSectionWidth * 0.8f / this.selectedSlotTickSprite.element.sourceSize.y;
		this.selectedSlotTickSprite.isVisible = false;
		AddChild (this.selectedSlotTickSprite);
		
		// The Load button starts with disabled artwork and a greyed label, but its handler is
		// wired now; the selectedSlotIndex check is what actually blocks loading.
		this.loadButton = new ChangeColorButton ("option_button_disabled", this._style.backgroundColor, this._style.backgroundPressedColor);
		this.loadButton.SignalRelease += HandleLoadButtonSignalRelease;
		this.loadButton.y = -195.0f;
		this.loadButton.scale = GetWidth() / this.loadButton.backgroundSprite.element.sourceSize.x;
		AddChild (this.loadButton);
		
		this.loadButtonLabel = new FLabel (this._style.fontNameBoldItalic, "Load bookmark");
		this.loadButtonLabel.y = -195.0f;
		this.loadButtonLabel.color = UIConstants.DIALOG_STYLE.textDisabledColor;
		this.loadButtonLabel.scale = 0.4f;
		AddChild (this.loadButtonLabel);
	}
	
	/// <summary>
	/// Matches the pressed button against the six slots; a press on an empty slot matches nothing
	/// and leaves the selection as it was, while a press on another used slot moves the tick and
	/// replaces the index.
	/// </summary>
	protected void HandleSlotButtonSignalRelease (Button button)
	{
		for (int i = 0; i < 6; i++) {
			if (Preferences.IsBookmarkSlotUsed (i) && this.slotButtons [i] == button) {
				this.selectedSlotTickSprite.y = this.slotButtons [i].y;
				this.selectedSlotTickSprite.isVisible = true;
				this.selectedSlotIndex = i;
				this.loadButtonLabel.color = UIConstants.DIALOG_STYLE.textColor;
				this.loadButton.backgroundSprite.SetElementByName("option_button");
			}
		}
	}
	
	protected void HandleLoadButtonSignalRelease (Button button)
	{
		// No slot chosen yet, so the press is ignored.
		if (this.selectedSlotIndex != -1) {
			// The chosen slot becomes the continue slot and is committed, and the bookmark is then
			// read back through that continue index.
			Preferences.SetContinueBookmarkSlotIndex (this.selectedSlotIndex);
			Preferences.Commit ();
			EighthContinentBehaviour.INSTANCE.currentBookmark = Preferences.LoadBookmarkSlot (Preferences.GetContinueBookmarkSlotIndex ());
			EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag ("just_loaded");
			
			// Fades looping sounds over 4 seconds and cancels queued ones, so audio from the
			// previous position does not carry into the loaded one.
			EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoopsFade (4f);
			EighthContinentBehaviour.INSTANCE.soundPlayer.CancelAllDelayed ();
			
			// If the loaded bookmark lacks the pda flag, any PDA on screen is removed and the
			// reference cleared.
			if (! EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged ("pda") &&
				EighthContinentBehaviour.INSTANCE.pda != null) {
				EighthContinentBehaviour.INSTANCE.pda.RemoveFromContainer ();
				EighthContinentBehaviour.INSTANCE.pda = null;
			}
            
			// A PDA that survives the previous step is updated with the bookmark's current and
			// maximum body and mind points.
			if (EighthContinentBehaviour.INSTANCE.pda != null) {
			  EighthContinentBehaviour.INSTANCE.pda.SetBody (
			      EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints (),
			      EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints ()
			      );
			  EighthContinentBehaviour.INSTANCE.pda.SetMind (
			      EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints (),
			      EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints ()
			      );
			}
			
			// Jumps to the bookmark's saved page, then passes DialogId.NONE to dismiss this
			// dialog.
			EighthContinentBehaviour.INSTANCE.GoToPage (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId ());
			EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.NONE);
		}
	}
	
}

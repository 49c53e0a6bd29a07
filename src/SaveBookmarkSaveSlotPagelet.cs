/*
 * Shows six bookmark slots for saving the current position. Slot labels are created first and
 * positioned in a second loop; a used slot shows name, chapter and timestamp, an empty one
 * <Empty>. When a continue slot is recorded, a left arrow marks it and a legend at the top
 * explains the arrow. Pressing any other slot ticks it, stores its index, gives the Save button
 * its enabled look and, if the slot is used, shows an overwrite warning. Save writes the current
 * bookmark there, makes it the continue slot and commits.
 */
using UnityEngine;

public class SaveBookmarkSaveSlotPagelet : FContainerPagelet
{
	protected Button[] slotButtons;
	protected FLabel[] bookmarkNumberLabels;
	protected FLabel[] bookmarkLabels;
	protected FLabel[] bookmarkTimestampLabels;
	protected FSprite selectedSlotTickSprite;
	/// <summary>
	/// -1 until a slot other than the continue slot is pressed; Save does nothing while it stays
	/// -1.
	/// </summary>
	protected int selectedSlotIndex = -1;
	protected FSprite currentContinueBookmarkSlotSprite;
	protected Button saveButton;
	protected FLabel saveButtonLabel;
	protected FLabel warningLabel;
	
	public SaveBookmarkSaveSlotPagelet () : base(UIConstants.STYLE)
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
		// Same rows about 53.3 high as the load screen, but each is shifted 10 further down to
		// leave room for the legend at the top edge.
		float slotHeight = 320.0f / 6.0f;
		float width = GetWidth ();
		float numberLabelSectionWidth = width * 0.16666667f;
		
		this.slotButtons = new Button[6];
		for (int i = 0; i < 6; i++) {
			slotButtons [i] = new ChangeColorButton ("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
			slotButtons [i].scale = width / slotButtons [i].backgroundSprite.element.sourceSize.x;
			slotButtons [i].x = 0.0f;
			// Slot 0 centre is 190 - 26.7 - 10 ≈ 153.3; slot 5 is about -113.3.
			slotButtons [i].y = (GetHeight () / 2.0f) - (slotHeight) * (i + 0.5f) - 10.0f;
			slotButtons [i].SignalRelease += HandleSlotButtonSignalRelease;
			AddChild (slotButtons [i]);
		}
		
		this.bookmarkNumberLabels = new FLabel[6];
		this.bookmarkLabels = new FLabel[6];
		this.bookmarkTimestampLabels = new FLabel[6];
		// Creates labels with their text only; positions and AddChild come in the next loop, which
		// relies on the timestamp staying null for empty slots.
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

		// Create the labels AFTER creating player saves. Otherwise, timestamp labels won't be moved.
		for (int i = 0; i < 6; i++) {
  			this.bookmarkNumberLabels [i] = new FLabel (this._style.fontNameBoldItalic, (i+1) + ".");
			this.bookmarkNumberLabels [i].color = UIConstants.DIALOG_STYLE.textDisabledColor;
			this.bookmarkNumberLabels [i].x = -(GetWidth () / 2.0f) + (numberLabelSectionWidth / 2.0f);
			this.bookmarkNumberLabels [i].y = this.slotButtons [i].y;
      	this.bookmarkNumberLabels [i].scale = 0.5f;
			AddChild (this.bookmarkNumberLabels [i]);
			
			this.bookmarkLabels [i].x = -(GetWidth () / 2.0f) + 5.0f + numberLabelSectionWidth;
      	this.bookmarkLabels [i].anchorX = 0.0f;
			// Default name position is 8 above centre; it is raised a further 7, to 15, when a
			// timestamp line is added below.
			this.bookmarkLabels [i].y = this.slotButtons [i].y + 8.0f;
      	this.bookmarkLabels [i].anchorY = 1.0f;
      	this.bookmarkLabels [i].scale = 0.4f;
			this.bookmarkLabels [i].color = UIConstants.DIALOG_STYLE.textColor;
			AddChild (this.bookmarkLabels [i]);
			
			// Timestamp labels can be null for empty slots.
			if (this.bookmarkTimestampLabels [i] != null) {
				this.bookmarkLabels [i].y += 7.0f; // Manual accounting for timestamp label growth.
				this.bookmarkTimestampLabels [i].x = -(GetWidth () / 2.0f) + 5.0f + numberLabelSectionWidth;
				this.bookmarkTimestampLabels [i].anchorX = 0.0f;
				// The timestamp is bottom-anchored 18 below the slot centre, so it sits under the
				// name.
				this.bookmarkTimestampLabels [i].y = this.slotButtons [i].y - 18.0f;
				this.bookmarkTimestampLabels [i].anchorY = 0.0f;
				this.bookmarkTimestampLabels [i].scale = 0.25f;
				this.bookmarkTimestampLabels [i].color = UIConstants.DIALOG_STYLE.textColor;
				AddChild (this.bookmarkTimestampLabels [i]);
			}
		}

		this.selectedSlotTickSprite = new FSprite ("tick");
		this.selectedSlotTickSprite.color = this._style.pressedColor;
		this.selectedSlotTickSprite.x = (GetWidth () / 2.0f) - (numberLabelSectionWidth / 2.0f) - 3.0f;
      	this.selectedSlotTickSprite.scale = numberLabelSectionWidth * 0.8f / this.selectedSlotTickSprite.element.sourceSize.y;
      this.selectedSlotTickSprite.isVisible = false;
		AddChild (this.selectedSlotTickSprite);

		// Arrow pointing to where current continue slot is.
		if (Preferences.GetContinueBookmarkSlotIndex () != -1) {
			this.currentContinueBookmarkSlotSprite = new FSprite ("arrow_left");
			this.currentContinueBookmarkSlotSprite.color = this._style.pressedColor;
			this.currentContinueBookmarkSlotSprite.x = (GetWidth () / 2.0f) - (numberLabelSectionWidth / 2.0f) - 5.0f;
			this.currentContinueBookmarkSlotSprite.y = this.slotButtons[Preferences.GetContinueBookmarkSlotIndex()].y;
			// Arrow scaled so its height equals the right-hand column width, about 53.3.
			this.currentContinueBookmarkSlotSprite.scale = numberLabelSectionWidth / this.currentContinueBookmarkSlotSprite.element.sourceSize.y;
			AddChild (this.currentContinueBookmarkSlotSprite);

			// Legend arrow, 30 high, at the top-left on the top edge (y = 190), above the shifted
			// slots, paired with the text that explains it.
			FSprite spotSprite = new FSprite ("arrow_left");
			spotSprite.color = this._style.pressedColor;
			spotSprite.x = -(GetWidth () / 2.0f) + 10.0f;
			spotSprite.y = GetHeight() / 2.0f;
			spotSprite.scale = 30.0f / spotSprite.element.sourceSize.y;
			AddChild (spotSprite);

			FLabel spotLabel = new FLabel (this._style.fontNameBoldItalic, " = current bookmark save slot.");
			spotLabel.x = -(GetWidth () / 2.0f) + 20.0f;
			spotLabel.y = GetHeight() / 2.0f;
			spotLabel.anchorX = 0.0f;
			spotLabel.color = UIConstants.DIALOG_STYLE.textColor;
			spotLabel.scale = 0.3f;
			AddChild (spotLabel);
		}
		
		// Disabled artwork and a greyed label until a slot is picked; the handler is attached now
		// and guarded by selectedSlotIndex.
		this.saveButton = new ChangeColorButton ("option_button_disabled", this._style.backgroundColor, this._style.backgroundPressedColor);
		this.saveButton.SignalRelease += HandleSaveButtonSignalRelease;
		// -205 sits below the last slot (centre about -113.3) and below the warning label at -160.
		this.saveButton.y = -205.0f;
		this.saveButton.scale = GetWidth() / this.saveButton.backgroundSprite.element.sourceSize.x;
		AddChild (this.saveButton);
		
		this.saveButtonLabel = new FLabel (this._style.fontNameBoldItalic, "Save bookmark");
		this.saveButtonLabel.y = -205.0f;
		this.saveButtonLabel.color = UIConstants.DIALOG_STYLE.textDisabledColor;
		this.saveButtonLabel.scale = 0.4f;
		AddChild (this.saveButtonLabel);
	}
	
	/// <summary>
	/// The continue slot cannot be chosen: pressing it leaves the tick, index and warning
	/// untouched. Choosing another slot removes the previous warning, and a new one appears only
	/// when that slot already holds a bookmark. Example: choosing index 2 while it is used shows
	/// "bookmark 3 will be overwritten".
	/// </summary>
	protected void HandleSlotButtonSignalRelease (Button button)
	{
		for (int i = 0; i < 6; i++) {
			if (this.slotButtons [i] == button) {
				if (i != Preferences.GetContinueBookmarkSlotIndex ()) {
					this.selectedSlotTickSprite.y = this.slotButtons [i].y;
					this.selectedSlotTickSprite.isVisible = true;
					this.selectedSlotIndex = i;
					this.saveButtonLabel.color = UIConstants.DIALOG_STYLE.textColor;
					this.saveButton.backgroundSprite.SetElementByName("option_button");
					// Removing the previous warning means switching between used slots never
					// stacks labels.
					if (this.warningLabel != null) {
						this.warningLabel.RemoveFromContainer ();
					}
					if (Preferences.IsBookmarkSlotUsed (this.selectedSlotIndex)) {
						this.warningLabel = new FLabel (this._style.fontNameBold, "WARNING: bookmark " + (this.selectedSlotIndex+1) + " will be overwritten...");
						this.warningLabel.y = -160.0f;
						this.warningLabel.scale = 0.3f;
						this.warningLabel.color = UIConstants.DEFAULT_WARNING_TEXT_COLOR;
						AddChild (this.warningLabel);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Writes the current bookmark into the chosen slot, makes that slot the continue slot so the
	/// arrow marks it the next time this screen is built, commits, and closes the dialog. Does
	/// nothing if no slot was picked.
	/// </summary>
	protected void HandleSaveButtonSignalRelease (Button button)
	{
		if (this.selectedSlotIndex != -1) {
			Preferences.SaveBookmarkSlot (EighthContinentBehaviour.INSTANCE.currentBookmark, this.selectedSlotIndex);
			Preferences.SetContinueBookmarkSlotIndex (this.selectedSlotIndex);
			Preferences.Commit ();
			EighthContinentBehaviour.INSTANCE.ShowDialog (DialogId.NONE);
		}
	}
}

/*
 * A 76-point square button that resumes play from the checkpoint of the slot marked for
 * continuing. Its caption is chosen once, in the constructor, from that checkpoint's slot name.
 * Releasing it replaces the current bookmark with the checkpoint, resets sound and the PDA to
 * match, and goes to the page the bookmark records.
 */
using System;

public class ResumeFromCheckpointPagelet : FContainerPagelet
{
	public ResumeFromCheckpointPagelet ()
		: base (UIConstants.STYLE)
	{
		CreateAndAddChildren ();
	}
	
	public override float GetWidth ()
	{
		return 76;
	}
	
	public override float GetHeight ()
	{
		return 76;
	}

	public override void Start ()
	{
	}
	
	public override void Stop ()
	{
	}
	
	protected virtual void CreateAndAddChildren ()
	{
		string checkpointSlotName = Preferences.GetCheckpointSlotName(Preferences.GetContinueBookmarkSlotIndex());
		
		Button checkpointBackground = new ChangeColorButton ("checkpoint", UIConstants.STYLE.backgroundColor, UIConstants.STYLE.backgroundPressedColor);
		
		checkpointBackground.SignalRelease += HandleButtonSignalRelease;
		
		this.AddChild (checkpointBackground);
		
		FLabel checkpointSlotNameLabel = null;
		
		// Only the exact names Chapter 1 to Chapter 10 produce a caption; any other name leaves
		// the button without text.
		if ("Chapter 1".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 1");
		} else if ("Chapter 2".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 2");
		} else if ("Chapter 3".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 3");
		} else if ("Chapter 4".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 4");
		} else if ("Chapter 5".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 5");
		} else if ("Chapter 6".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 6");
		} else if ("Chapter 7".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 7");
		} else if ("Chapter 8".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 8");
		} else if ("Chapter 9".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 9");
		} else if ("Chapter 10".Equals (checkpointSlotName)) {
			checkpointSlotNameLabel = new FLabel (UIConstants.STYLE.fontNameBoldItalic, "Resume\nCh. 10");
		}
		if (checkpointSlotNameLabel != null) {
			checkpointSlotNameLabel.color = UIConstants.STYLE.textColor;
			checkpointSlotNameLabel.scale = UIConstants.STYLE.defaultLabelScale * 0.25f;
			this.AddChild (checkpointSlotNameLabel);
		}
	}
	
	protected virtual void HandleButtonSignalRelease (Button button)
	{
		// Loading comes first because every later step reads the new current bookmark.
		EighthContinentBehaviour.INSTANCE.currentBookmark = Preferences.LoadCheckpointSlot (Preferences.GetContinueBookmarkSlotIndex());
		// GoToPage runs last, so the page it shows already sees this flag on the bookmark.
		EighthContinentBehaviour.INSTANCE.currentBookmark.SetFlag ("just_loaded");
		// Loops fade out and delayed sounds are cancelled, so nothing queued before the load keeps
		// playing.
		EighthContinentBehaviour.INSTANCE.soundPlayer.StopAllLoopsFade (4.0f);
		EighthContinentBehaviour.INSTANCE.soundPlayer.CancelAllDelayed ();
		// A bookmark without the pda flag removes and clears any existing PDA, so the update below
		// runs only when a PDA exists and the bookmark has the flag.
		if (!EighthContinentBehaviour.INSTANCE.currentBookmark.IsFlagged ("pda")) {
			if (EighthContinentBehaviour.INSTANCE.pda != null) {
				EighthContinentBehaviour.INSTANCE.pda.RemoveFromContainer ();
				EighthContinentBehaviour.INSTANCE.pda = null;
			}
		}
		if (EighthContinentBehaviour.INSTANCE.pda != null) {
			// Syncs the displayed body and mind points, both current and maximum, with the loaded
			// bookmark.
			EighthContinentBehaviour.INSTANCE.pda.SetBody (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentBodyPoints (),
															EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxBodyPoints ());
			EighthContinentBehaviour.INSTANCE.pda.SetMind (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentMindPoints (),
															EighthContinentBehaviour.INSTANCE.currentBookmark.GetMaxMindPoints ());
		}
		EighthContinentBehaviour.INSTANCE.GoToPage (EighthContinentBehaviour.INSTANCE.currentBookmark.GetCurrentPageId ());
	}
	
	public override void SetMaximized (bool maximized)
	{
		// Always reports not maximized, whatever value is passed.
		_maximized = false;
	}
}

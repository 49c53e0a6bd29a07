/*
 * Builds page markup that offers to resume from a checkpoint. When the continue bookmark slot
 * index is set and that checkpoint slot is in use, it returns a ResumeFromCheckpointPagelet
 * floated top right at 30% width, followed by an italic paragraph quoting the slot's name.
 * Otherwise it returns an empty string.
 */
using System.Text;

public class OfferCheckpointLoadInclude : Include
{
	public OfferCheckpointLoadInclude()
		: base()
	{
	}

	/// <summary>
	/// Configuration parameters are accepted and ignored.
	/// </summary>
	public void SetConfigParameter(string name, string value)
	{
	}

    public string GetContent()
	{
		StringBuilder content = new StringBuilder();

		int checkpointSlotIndex = Preferences.GetContinueBookmarkSlotIndex();
		// An index of -1 means there is no continue slot. The in-use check comes second, so it is
		// only made for a real index.
		if(checkpointSlotIndex != -1 && Preferences.IsCheckpointSlotUsed(checkpointSlotIndex))
		{
			content.Append("<pagelet name=\"cp\" classname=\"ResumeFromCheckpointPagelet\" width=\"30%\" style=\"top_right\"></pagelet>");
			content.Append("<p><i>You have a checkpoint saved in this bookmark, labelled \"");
			content.Append(Preferences.GetCheckpointSlotName(checkpointSlotIndex));
			content.Append("\". ");
			content.Append(UIConstants.TAP_CLICK);
			content.Append(" the icon to resume your adventure from this checkpoint if you wish!</i></p>");
		}

		return content.ToString();
	}
}

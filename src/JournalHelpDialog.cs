using UnityEngine;

public class JournalHelpDialog : HelpDialog
{
	// Make use of constructor to set up window
	public JournalHelpDialog ()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/journal_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/journal_help";
	}
}

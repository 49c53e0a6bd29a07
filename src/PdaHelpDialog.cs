using UnityEngine;

public class PdaHelpDialog : HelpDialog
{
	// Make use of constructor to set up window
	public PdaHelpDialog ()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/pda_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/pda_help";
	}
}

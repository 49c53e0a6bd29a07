using UnityEngine;

public class HackHelpDialog : HelpDialog
{
	// Make use of constructor to set up window
	public HackHelpDialog ()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/hack_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/hack_help";
	}
}

using UnityEngine;

public class ScavengeHelpDialog : HelpDialog
{
	// Make use of constructor to set up window
	public ScavengeHelpDialog ()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/scavenge_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/scavenge_help";
	}
}

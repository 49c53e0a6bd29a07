/*
 * Help dialog preset to show the fight help text and record that resource id.
 */
using UnityEngine;

public class FightHelpDialog : HelpDialog
{
	public FightHelpDialog()
	{
		contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/fight_help")).text, true);
		
		_currentTextAssetResourceId = "dialogs/fight_help";
	}
}

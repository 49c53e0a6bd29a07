// The help dialog opened from a vendor's help button; it starts on the vendor help text.
using UnityEngine;

public class VendorHelpDialog : HelpDialog
{
	// Make use of constructor to set up window
	public VendorHelpDialog ()
	{
		this.contentBrowser.SetContent(((TextAsset)Resources.Load("dialogs/vendor_help")).text, true);
		this._currentTextAssetResourceId = "dialogs/vendor_help";
	}
}

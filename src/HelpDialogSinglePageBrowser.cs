/// <summary>
/// Page browser that, after the base class loads a text asset, passes the new resource id to its
/// owning help dialog for back-navigation history.
/// </summary>
public class HelpDialogSinglePageBrowser : SinglePageBrowser
{
	protected HelpDialog _parent;
	
	public HelpDialogSinglePageBrowser (HelpDialog parent, Style style) : base(style)
	{
		this._parent = parent;
	}
	
	public override void SetContentFromTextAsset (string textAssetResourceId, bool updateLayout = false) 
	{
		base.SetContentFromTextAsset (textAssetResourceId, updateLayout);
		this._parent.DocumentChanged (textAssetResourceId);
	}
}

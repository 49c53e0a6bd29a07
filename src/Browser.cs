// What a pagelet may ask of the browser that shows it: load another text resource as content.
public interface Browser {
	void SetContentFromTextAsset(string textAssetResourceId, bool updateLayout = false);
}

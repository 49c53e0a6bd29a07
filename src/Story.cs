/*
 * The base of a gamebook told in code: it names the page a new reading starts on and builds any
 * page from its id. A subclass decides how pages are made.
 */
public abstract class Story
{
	protected string _startPageId;

	public Story()
	{
	}

	protected void SetStartPageId(string pageId)
	{
		_startPageId = pageId;
	}

	/// <summary>
	/// Builds a fresh page for the id on every call; it must never return null.
	/// </summary>
	public abstract Page GetPage(string pageId);
}

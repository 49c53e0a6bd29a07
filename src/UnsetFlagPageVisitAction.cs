/*
 * Page visit action that clears a named flag on the bookmark; nothing happens if it is not set.
 */
public class UnsetFlagPageVisitAction : PageVisitAction
{
	protected string _flag;

	public UnsetFlagPageVisitAction(string flag)
	{
		_flag = flag;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		bookmark.UnsetFlag(_flag);
	}
}

/*
 * Page visit action that sets a named flag on the bookmark.
 */
public class SetFlagPageVisitAction : PageVisitAction
{
	protected string _flag;

	public SetFlagPageVisitAction(string flag)
	{
		_flag = flag;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		bookmark.SetFlag(_flag);
	}
}

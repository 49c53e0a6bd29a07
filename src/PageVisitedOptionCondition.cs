/*
 * Option condition that is met once the reader has visited the page with the stored id.
 */
public class PageVisitedOptionCondition : OptionCondition
{
	protected string _pageId;

	public PageVisitedOptionCondition(string pageId)
	{
		_pageId = pageId;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.IsPageVisited(_pageId);
	}
}

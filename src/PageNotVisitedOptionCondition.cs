/*
 * Option condition that is met while the reader has not yet visited the page with the stored id.
 */
public class PageNotVisitedOptionCondition : OptionCondition
{
	protected string _pageId;

	public PageNotVisitedOptionCondition(string pageId)
	{
		_pageId = pageId;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return ! bookmark.IsPageVisited(_pageId);
	}
}

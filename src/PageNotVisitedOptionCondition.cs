/*
 * 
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

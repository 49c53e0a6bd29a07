/*
 * One page of a gamebook: its id, the options the reader may choose from, in the order they were
 * added, and the actions applied to the bookmark each time the page is visited, in order. The
 * page's text is a resource found under "pages/" plus the id.
 */
using System.Collections.Generic;

public class Page
{
	public const string CONTENT_RESOURCE_FOLDER = "pages/";

	protected string _id;
	protected List<Option> _optionList = new List<Option>();
	protected List<PageVisitAction> _pageVisitActionList = new List<PageVisitAction>();

	public Page(string pageId)
	{
		_id = pageId;
	}

	public string GetId()
	{
		return _id;
	}

	public string GetContentResourcePath()
	{
		return CONTENT_RESOURCE_FOLDER + _id;
	}

	public void AddOption(string text, string targetPageId)
	{
		_optionList.Add(new Option(text, targetPageId));
	}

	public void AddOption(string text, string targetPageId, OptionCondition condition)
	{
		_optionList.Add(new Option(text, targetPageId, condition));
	}

	public void AddOption(Option option)
	{
		_optionList.Add(option);
	}

	public List<Option> GetOptionList()
	{
		return _optionList;
	}

	public void AddPageVisitAction(PageVisitAction pageVisitAction)
	{
		_pageVisitActionList.Add(pageVisitAction);
	}

	public List<PageVisitAction> GetPageVisitActionList()
	{
		return _pageVisitActionList;
	}
}

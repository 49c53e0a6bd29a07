/*
 * A choice offered on a page: the text shown, the page it leads to and the condition under which
 * it is offered (null when it is always offered).
 */
public class Option
{
	protected string _text;
	protected string _targetPageId;
	protected OptionCondition _condition;

	public Option(string text, string targetPageId) : this(text, targetPageId, null)
	{
	}

	public Option(string text, string targetPageId, OptionCondition condition)
	{
		_text = text;
		_targetPageId = targetPageId;
		_condition = condition;
	}

	public string GetText()
	{
		return _text;
	}

	public string GetTargetPageId()
	{
		return _targetPageId;
	}

	public OptionCondition GetCondition()
	{
		return _condition;
	}
}

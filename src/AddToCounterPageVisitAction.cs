/*
 * Page visit action that adds an amount to a named counter; a counter never added to starts at 0.
 */
public class AddToCounterPageVisitAction : PageVisitAction
{
	protected string _counterName;
	protected int _amount;

	public AddToCounterPageVisitAction(string counterName, int amount)
	{
		_counterName = counterName;
		_amount = amount;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		bookmark.AddToCounter(_counterName, _amount);
	}
}

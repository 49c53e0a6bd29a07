/*
 * Option condition met while the named counter is strictly less than the stored value. A counter
 * never added to reads 0.
 */
public class CounterLessThanOptionCondition : OptionCondition
{
	protected string _counterName;
	protected int _value;

	public CounterLessThanOptionCondition(string counterName, int value)
	{
		_counterName = counterName;
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCounter(_counterName) < _value;
	}
}

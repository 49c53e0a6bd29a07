/*
 * Option condition met while the named counter is strictly more than the stored value. A counter
 * never added to reads 0.
 */
public class CounterMoreThanOptionCondition : OptionCondition
{
	protected string _counterName;
	protected int _value;

	public CounterMoreThanOptionCondition(string counterName, int value)
	{
		_counterName = counterName;
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCounter(_counterName) > _value;
	}
}

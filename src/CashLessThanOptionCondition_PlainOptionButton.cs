/*
 * Option condition met while the bookmark's cash is strictly less than the stored value, with no
 * icon on the option button. It must not derive from CashLessThanOptionCondition, whose type
 * OptionButton tests to draw the icon.
 */
public class CashLessThanOptionCondition_PlainOptionButton : OptionCondition
{
	protected int _value;

	public CashLessThanOptionCondition_PlainOptionButton(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCash() < _value;
	}
}

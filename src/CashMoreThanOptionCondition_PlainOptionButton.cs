/*
 * Option condition met while the bookmark's cash is strictly more than the stored value, with no
 * icon on the option button. It must not derive from CashMoreThanOptionCondition, whose type
 * OptionButton tests to draw the icon.
 */
public class CashMoreThanOptionCondition_PlainOptionButton : OptionCondition
{
	protected int _value;

	public CashMoreThanOptionCondition_PlainOptionButton(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCash() > _value;
	}
}

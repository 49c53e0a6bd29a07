/*
 * Option condition met while the bookmark's cash is strictly less than the stored value. OptionButton
 * draws the Hack icon for it; CashLessThanOptionCondition_PlainOptionButton is the same test
 * without the icon.
 */
public class CashLessThanOptionCondition : OptionCondition
{
	protected int _value;

	public CashLessThanOptionCondition(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCash() < _value;
	}
}

/*
 * Option condition met while the bookmark's cash is strictly more than the stored value. OptionButton
 * draws the Hack icon for it; CashMoreThanOptionCondition_PlainOptionButton is the same test
 * without the icon.
 */
public class CashMoreThanOptionCondition : OptionCondition
{
	protected int _value;

	public CashMoreThanOptionCondition(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCash() > _value;
	}
}

/*
 * Option condition met while the bookmark's current body points are strictly less than the stored
 * value.
 */
public class BodyLessThanOptionCondition : OptionCondition
{
	protected int _value;

	public BodyLessThanOptionCondition(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCurrentBodyPoints() < _value;
	}
}

/*
 * Option condition met while the bookmark's current body points are strictly more than the stored
 * value.
 */
public class BodyMoreThanOptionCondition : OptionCondition
{
	protected int _value;

	public BodyMoreThanOptionCondition(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCurrentBodyPoints() > _value;
	}
}

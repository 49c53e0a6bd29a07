/*
 * Option condition met while the bookmark's current mind points are strictly less than the stored
 * value.
 */
public class MindLessThanOptionCondition : OptionCondition
{
	protected int _value;

	public MindLessThanOptionCondition(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCurrentMindPoints() < _value;
	}
}

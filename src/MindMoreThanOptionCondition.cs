/*
 * Option condition met while the bookmark's current mind points are strictly more than the stored
 * value.
 */
public class MindMoreThanOptionCondition : OptionCondition
{
	protected int _value;

	public MindMoreThanOptionCondition(int value)
	{
		_value = value;
	}

	public bool IsMet(Bookmark bookmark)
	{
		return bookmark.GetCurrentMindPoints() > _value;
	}
}

/*
 * A test on the reader's bookmark that decides whether an option is offered.
 */
public interface OptionCondition
{
	bool IsMet(Bookmark bookmark);
}

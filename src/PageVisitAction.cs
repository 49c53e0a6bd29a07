/*
 * A change made to the reader's bookmark each time a page is visited.
 */
public interface PageVisitAction
{
	void Apply(EighthContinentBookmark bookmark);
}

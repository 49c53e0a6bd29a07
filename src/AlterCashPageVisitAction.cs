/*
 * Page visit action that adds an amount (negative to take away) to the bookmark's cash.
 */
public class AlterCashPageVisitAction : PageVisitAction
{
	protected int _amount;

	public AlterCashPageVisitAction(int amount)
	{
		_amount = amount;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		bookmark.AlterCash(_amount);
	}
}

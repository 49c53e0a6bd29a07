/*
 * Page visit action that sets the bookmark's cash to an amount.
 */
public class SetCashPageVisitAction : PageVisitAction
{
	protected int _amount;

	public SetCashPageVisitAction(int amount)
	{
		_amount = amount;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		bookmark.SetCash(_amount);
	}
}

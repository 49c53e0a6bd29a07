/*
 * Page visit action that takes a combat card out of the bookmark's deck; nothing happens when the
 * deck does not hold it.
 */
public class RemoveCombatCardPageVisitAction : PageVisitAction
{
	protected string _cardId;

	public RemoveCombatCardPageVisitAction(string cardId)
	{
		_cardId = cardId;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		bookmark.deck.Remove(_cardId);
	}
}

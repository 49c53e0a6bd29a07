/*
 * Page visit action that puts a new combat card into the bookmark's deck: at the given index of the
 * card list (0 = in front), or at the end when the index is -1, the default.
 */
public class AddCombatCardPageVisitAction : PageVisitAction
{
	protected string _cardId;
	protected int _index;

	public AddCombatCardPageVisitAction(string cardId) : this(cardId, -1)
	{
	}

	public AddCombatCardPageVisitAction(string cardId, int index)
	{
		_cardId = cardId;
		_index = index;
	}

	public void Apply(EighthContinentBookmark bookmark)
	{
		Card card = EighthContinentCardFactory.GetInstance(_cardId);
		if(_index == -1)
		{
			bookmark.deck.Add(card);
		}
		else
		{
			// The deck's card list is its live list, so inserting into it puts the card in the deck.
			bookmark.deck.GetCardList().Insert(_index, card);
		}
	}
}

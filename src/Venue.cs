using System.Collections.Generic;

/*
 * Where a fight takes place. A venue lends the player cards made from what lies around.
 */
public class Venue
{
	public string id;

	protected List<string> _cardIdList = new List<string>();

	/// <summary>
	/// Adds a new card for each of the venue's card ids, marked as a venue card.
	/// </summary>
	public void AddVenueSpecificCards(Deck deck)
	{
		for (int i = 0; i < _cardIdList.Count; i++)
		{
			EighthContinentCard card = EighthContinentCardFactory.GetInstance(_cardIdList[i]);
			card.type = Card.CombatTypes.VENUE;
			deck.Add(card);
		}
	}
}

/*
 * The game's fight venues and the cards each one lends: junk, stone, brick, default (none) and
 * male_earwig_venue (the cards of the deck of that name).
 */
public class EighthContinentVenue : Venue
{
	public static EighthContinentVenue GetInstance(string venueId)
	{
		EighthContinentVenue result = new EighthContinentVenue();
		result.id = venueId;

		if ("junk".Equals(venueId))
		{
			result._cardIdList.Add("junk_shield");
		}
		else if ("stone".Equals(venueId))
		{
			result._cardIdList.Add("stone_throw");
		}
		else if ("brick".Equals(venueId))
		{
			result._cardIdList.Add("brick_bash");
		}
		else if (EighthContinentDeck.DECK_ID_MALE_EARWIG_VENUE.Equals(venueId))
		{
			EighthContinentDeck deck = EighthContinentDeck.GetInstance(venueId);
			for (int i = 0; i < deck.GetCardList().Count; i++)
			{
				result._cardIdList.Add(deck.GetCardList()[i].id);
			}
		}

		return result;
	}
}

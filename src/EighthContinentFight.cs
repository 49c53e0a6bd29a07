/*
 * A fight: the player, the opponent, the opponent's AI and the venue. GetInstance builds the story's
 * fights: the player fights with a copy of the current bookmark's deck (so nothing the fight does
 * to the cards is kept), less the cards that do not apply to the opponent, plus the venue's cards.
 */
public class EighthContinentFight
{
	public Participant player;
	public Participant opponent;
	public Venue venue;
	public FightAI opponentAI;

	public EighthContinentFight()
	{
	}

	/// <summary>
	/// Null for an unknown fight id.
	/// </summary>
	public static EighthContinentFight GetInstance(string fightId)
	{
		switch (fightId)
		{
			//                                      opponent id             venue id              AI intelligence
			case "first_fight_keaton": return Create("keaton",               "default",            25);
			case "feral_hound":        return Create("feral_hound",          "default",            50);
			case "bearded_bandit":     return Create("bearded_bandit",       "default",            50);
			case "earwig_nymphs":      return Create("earwig_nymphs",        "default",            50);
			case "female_earwig":      return Create("strong_female_earwig", "default",            50);
			case "male_earwig":        return Create("strong_male_earwig",   "male_earwig_venue",  50);
			case "giant_moth":         return Create("giant_moth",           "default",            50);
			case "crane_fly":          return Create("normal_crane_fly",     "default",            50);
			case "strong_crane_fly":   return Create("strong_crane_fly",     "default",            75);
			case "dust_mites":         return Create("dust_mites",           "default",            75);
			case "yannis":             return Create("yannis",               "default",            75);
			case "centipede":          return Create("centipede",            "default",            75);
		}

		UnityEngine.Debug.Log("Couldn't create Fight " + fightId);
		return null;
	}

	protected static EighthContinentFight Create(string opponentId, string venueId, int intelligence)
	{
		EighthContinentBookmark bookmark = EighthContinentBehaviour.INSTANCE.currentBookmark;

		EighthContinentFight result = new EighthContinentFight();

		EighthContinentParticipant player = new EighthContinentParticipant();
		player.id = "morgan";
		player.name = "Morgan";
		player.shortName = "Morgan";
		player.maxBodyPoints = bookmark.GetMaxBodyPoints();
		player.bodyPoints = bookmark.GetCurrentBodyPoints();
		player.deck = EighthContinentDeck.GetCopy((EighthContinentDeck) bookmark.deck);
		result.player = player;

		result.opponent = EighthContinentParticipant.GetInstance(opponentId);
		result.venue = EighthContinentVenue.GetInstance(venueId);
		result.opponentAI = new ThinkingFightAI(intelligence, 0);

		result.player.deck.RemoveCardsThatDoNotApplyToOpponent(result.opponent.id);
		result.venue.AddVenueSpecificCards(result.player.deck);

		return result;
	}
}

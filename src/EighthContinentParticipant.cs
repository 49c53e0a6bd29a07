/*
 * The game's fighters. GetInstance gives a new fighter with a new deck (fights change their cards),
 * or null for an unknown id.
 */
public class EighthContinentParticipant : Participant
{
	/// <summary>
	/// Names the portrait element for this fighter. Create stores it as given, so fighters listed
	/// with null (bandit, moth, Yannis, centipede) carry no portrait name.
	/// </summary>
	public string portraitElementName;

	public EighthContinentParticipant()
	{
	}

	/// <summary>
	/// Maps an exact, case-sensitive id to a fixed row of stats and builds the fighter through
	/// Create, so each call returns a separate object.
	/// </summary>
	public static EighthContinentParticipant GetInstance(string participantId)
	{
		switch (participantId)
		{
			//                               id                      name              short name   body  deck id                                    portrait
			case "keaton":               return Create(participantId, "Keaton",         "Keaton",    30, EighthContinentDeck.DECK_ID_FIRST_FIGHT_KEATON, "keaton");
			case "feral_hound":          return Create(participantId, "Feral Hound",    "Hound",     30, EighthContinentDeck.DECK_ID_FERAL_HOUND,        "attack_dog");
			case "bearded_bandit":       return Create(participantId, "Bearded Bandit", "Bandit",    40, EighthContinentDeck.DECK_ID_BEARDED_BANDIT,     null);
			case "earwig_nymphs":        return Create(participantId, "Earwig Nymphs",  "Nymphs",    25, EighthContinentDeck.DECK_ID_EARWIG_NYMPHS,      "earwig");
			// The weak and strong variants of one creature share name, deck and portrait, and
			// differ only in body points: for the female earwig, 30 against 40.
			case "weak_female_earwig":   return Create(participantId, "Female Earwig",  "Earwig",    30, EighthContinentDeck.DECK_ID_FEMALE_EARWIG,      "earwig");
			case "strong_female_earwig": return Create(participantId, "Female Earwig",  "Earwig",    40, EighthContinentDeck.DECK_ID_FEMALE_EARWIG,      "earwig");
			case "weak_male_earwig":     return Create(participantId, "Male Earwig",    "Earwig",    35, EighthContinentDeck.DECK_ID_MALE_EARWIG,        "earwig");
			case "strong_male_earwig":   return Create(participantId, "Male Earwig",    "Earwig",    45, EighthContinentDeck.DECK_ID_MALE_EARWIG,        "earwig");
			case "giant_moth":           return Create(participantId, "Giant Moth",     "Moth",      50, EighthContinentDeck.DECK_ID_GIANT_MOTH,         null);
			case "weak_crane_fly":       return Create(participantId, "Crane Fly",      "Crane Fly", 30, EighthContinentDeck.DECK_ID_CRANE_FLY,          "crane_fly");
			case "normal_crane_fly":     return Create(participantId, "Crane Fly",      "Crane Fly", 40, EighthContinentDeck.DECK_ID_CRANE_FLY,          "crane_fly");
			// Only the strongest crane fly gets a deck of its own. The weak and normal ones share
			// a deck and differ only by body points, 30 and 40.
			case "strong_crane_fly":     return Create(participantId, "Crane Fly",      "Crane Fly", 60, EighthContinentDeck.DECK_ID_STRONG_CRANE_FLY,   "crane_fly");
			case "dust_mites":           return Create(participantId, "Dust Mites",     "Mites",     45, EighthContinentDeck.DECK_ID_DUST_MITES,         "dust_mites");
			case "yannis":               return Create(participantId, "Yannis",         "Yannis",    50, EighthContinentDeck.DECK_ID_YANNIS,             null);
			case "centipede":            return Create(participantId, "Centipede",      "Centipede", 60, EighthContinentDeck.DECK_ID_CENTIPEDE,          null);
		}

		// Any id without a case falls through to here. The miss is logged and the caller gets
		// null, so callers must check the result before using it.
		UnityEngine.Debug.Log("Couldn't create Participant " + participantId);
		return null;
	}

	protected static EighthContinentParticipant Create(string id, string name, string shortName, int bodyPoints, string deckId, string portraitElementName)
	{
		EighthContinentParticipant result = new EighthContinentParticipant();
		result.id = id;
		result.name = name;
		result.shortName = shortName;
		// Max and current body get the same value, so a new fighter starts at full health: a Giant
		// Moth starts at 50 of 50.
		result.maxBodyPoints = bodyPoints;
		result.bodyPoints = bodyPoints;
		// The deck is fetched by id on each call rather than held in a field of this class.
		result.deck = EighthContinentDeck.GetInstance(deckId);
		result.portraitElementName = portraitElementName;
		return result;
	}
}

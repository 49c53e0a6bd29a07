/*
 * Provides the named combat decks: a static CreateDeck_ method for each id fills a new deck with
 * cards from EighthContinentCardFactory, sometimes adjusting their stats after creation.
 * GetInstance finds the builder by reflection from the id string, so the DECK_ID constants work
 * only while they match those method suffixes. CreateCardContainers builds a visible container for
 * each card and should run after any stat changes, because the containers read the card when they
 * are built. GetCopy and Save/Load rebuild cards from their ids: a copy keeps damage, protection
 * and cooldown, while a save keeps ids only.
 */
using System.Collections.Generic;

public class EighthContinentDeck : Deck
{
	/// <summary>
	/// Each value must equal the suffix of a CreateDeck_ method below: "streetfighting" finds
	/// CreateDeck_streetfighting. Renaming either side breaks GetInstance for that id.
	/// </summary>
	public const string DECK_ID_KARATE = "karate";
	public const string DECK_ID_KICKBOXING = "kickboxing";
	public const string DECK_ID_STREET_FIGHTING = "streetfighting";
	public const string DECK_ID_MALE_EARWIG_VENUE = "male_earwig_venue";
	public const string DECK_ID_FIRST_FIGHT_KEATON = "first_fight_keaton";
	public const string DECK_ID_FERAL_HOUND = "feral_hound";
	public const string DECK_ID_BEARDED_BANDIT = "bearded_bandit";
	public const string DECK_ID_EARWIG_NYMPHS = "earwig_nymphs";
	public const string DECK_ID_FEMALE_EARWIG = "female_earwig";
	public const string DECK_ID_MALE_EARWIG = "male_earwig";
	public const string DECK_ID_GIANT_MOTH = "giant_moth";
	public const string DECK_ID_CRANE_FLY = "crane_fly";
	public const string DECK_ID_STRONG_CRANE_FLY = "strong_crane_fly";
	public const string DECK_ID_DUST_MITES = "dust_mites";
	public const string DECK_ID_YANNIS = "yannis";
	public const string DECK_ID_CENTIPEDE = "centipede";

	/// <summary>
	/// Every deck gets its own card factory through the _cardFactory field inherited from Deck.
	/// </summary>
	public EighthContinentDeck() : base()
	{
		_cardFactory = new EighthContinentCardFactory();
	}
	
	/// <summary>
	/// Ignores this instance and returns a new deck from GetInstance, or null for an unknown id.
	/// </summary>
	public EighthContinentDeck Create(string id)
	{
		return GetInstance(id);
	}
	
	/// <summary>
	/// Every card in the list must be an EighthContinentCard, or the cast throws. Each call makes
	/// fresh containers and replaces any card.container already set.
	/// </summary>
	public void CreateCardContainers()
	{
		for (int i = 0; i < _cardList.Count; i++)
		{
			EighthContinentCard card = (EighthContinentCard)(_cardList[i]);
			EighthContinentCardSizedFContainer cardContainer = new EighthContinentCardSizedFContainer(card);
			card.container = cardContainer;
		}
	}
	
	/// <summary>
	/// Looks up a non-public static method named "CreateDeck_" + id, which matches the protected
	/// builders. For example, "feral_hound" resolves to CreateDeck_feral_hound, and the lookup is
	/// case sensitive.
	/// </summary>
	public static EighthContinentDeck GetInstance(string id)
	{
		EighthContinentDeck result = null;

		System.Type type = typeof(EighthContinentDeck);
		System.Reflection.BindingFlags flags = (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
		System.Reflection.MethodInfo method = type.GetMethod("CreateDeck_" + id, flags);
		
		if (method != null)
		{
			// The builders are static and take no arguments, so both Invoke arguments are null.
			result = (EighthContinentDeck)(method.Invoke(null, null));
		}
		else
		{
			// An unknown id is only logged, so callers receive null and must check for it.
			UnityEngine.Debug.Log("Couldn't create Deck " + id);
		}
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_karate()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("karate_palm_heel_strike"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_side_kick"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_close_handed_block"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_hook_kick"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_kickboxing()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_forward_jab"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_front_kick"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_shin_block"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_roundhouse"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_streetfighting()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_one_two"));
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_boot"));
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_wuss"));
		result.Add(EighthContinentCardFactory.GetInstance("street_fighting_flying_kick"));
		
		return result;
	}

	protected static EighthContinentDeck CreateDeck_male_earwig_venue()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("girder_kebab"));
		result.Add(EighthContinentCardFactory.GetInstance("tag_team"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_first_fight_keaton()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("gentle_cuff"));
		result.Add(EighthContinentCardFactory.GetInstance("gauntlet_block"));
		result.Add(EighthContinentCardFactory.GetInstance("grapple"));
		result.Add(EighthContinentCardFactory.GetInstance("karate_yaritama_throw"));
		result.Add(EighthContinentCardFactory.GetInstance("kickboxing_sweep_kick"));
		
		return result;
	}	
	
	protected static EighthContinentDeck CreateDeck_feral_hound()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("slavering_maul"));
		result.Add(EighthContinentCardFactory.GetInstance("deafening_bark"));
		result.Add(EighthContinentCardFactory.GetInstance("pounce"));
		result.Add(EighthContinentCardFactory.GetInstance("raging_bite"));
		result.Add(EighthContinentCardFactory.GetInstance("cower"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_bearded_bandit()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("wild_punch"));
		result.Add(EighthContinentCardFactory.GetInstance("grapple"));
		result.Add(EighthContinentCardFactory.GetInstance("lumbering_thump"));
		result.Add(EighthContinentCardFactory.GetInstance("head_butt"));
		result.Add(EighthContinentCardFactory.GetInstance("dazing_uppercut"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_earwig_nymphs()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("pincer_swipe"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_chomp"));
		result.Add(EighthContinentCardFactory.GetInstance("dodge"));
		result.Add(EighthContinentCardFactory.GetInstance("tip_and_trample"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_female_earwig()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("noxious_scent"));
		result.Add(EighthContinentCardFactory.GetInstance("pincer_crush"));
		result.Add(EighthContinentCardFactory.GetInstance("winged_pounce"));
		
		// This deck's pincer_swipe uses damage 6 and protection 2 instead of the factory values,
		// and the male earwig deck repeats the same override.
		EighthContinentCard card = EighthContinentCardFactory.GetInstance("pincer_swipe");
		card.damage = 6;
		card.protection = 2;
		result.Add(card);

		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_male_earwig()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("winged_pounce"));

		// Three cards here are tuned after creation: pincer_crush gets damage 12 and cooldown 2,
		// pincer_swipe gets 6 damage and 2 protection, and leg_chomp gets damage 4.
		EighthContinentCard card = EighthContinentCardFactory.GetInstance("pincer_crush");
		card.damage = 12;
		card.cooldown = 2;
		result.Add(card);
		
		card = EighthContinentCardFactory.GetInstance("pincer_swipe");
		card.damage = 6;
		card.protection = 2;
		result.Add(card);
		
		card = EighthContinentCardFactory.GetInstance("leg_chomp");
		card.damage = 4;
		result.Add(card);
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_giant_moth()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("body_slam"));
		result.Add(EighthContinentCardFactory.GetInstance("wing_buffet"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("shielding_wings"));
		
		return result;
	}	
	
	protected static EighthContinentDeck CreateDeck_crane_fly()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("body_slam"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_flurry"));
		result.Add(EighthContinentCardFactory.GetInstance("hovering_dodge"));
		
		return result;
	}
	
	/// <summary>
	/// This is the crane fly list with straight_leg_jab added.
	/// </summary>
	protected static EighthContinentDeck CreateDeck_strong_crane_fly()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("body_slam"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_flurry"));
		result.Add(EighthContinentCardFactory.GetInstance("hovering_dodge"));
		result.Add(EighthContinentCardFactory.GetInstance("straight_leg_jab"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_dust_mites()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("straight_leg_jab"));
		result.Add(EighthContinentCardFactory.GetInstance("leg_chomp"));
		result.Add(EighthContinentCardFactory.GetInstance("smothering_swarm"));
		result.Add(EighthContinentCardFactory.GetInstance("tip_and_trample"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_yannis()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("wild_punch"));
		result.Add(EighthContinentCardFactory.GetInstance("grapple"));
		result.Add(EighthContinentCardFactory.GetInstance("lumbering_thump"));
		result.Add(EighthContinentCardFactory.GetInstance("head_butt"));
		result.Add(EighthContinentCardFactory.GetInstance("dazing_uppercut"));
		result.Add(EighthContinentCardFactory.GetInstance("stone_throw"));
		
		return result;
	}
	
	protected static EighthContinentDeck CreateDeck_centipede()
	{
		EighthContinentDeck result = new EighthContinentDeck();
		
		result.Add(EighthContinentCardFactory.GetInstance("venomous_strike"));
		result.Add(EighthContinentCardFactory.GetInstance("body_lash"));
		result.Add(EighthContinentCardFactory.GetInstance("quick_nip"));
		result.Add(EighthContinentCardFactory.GetInstance("dodge"));
		result.Add(EighthContinentCardFactory.GetInstance("wrap"));
		result.Add(EighthContinentCardFactory.GetInstance("arm_crunch"));
		
		return result;
	}

	/// <summary>
	/// Builds a new deck by creating each card afresh from its id and copying only damage,
	/// protection and cooldown. Everything else, such as speed, uses and effects, comes from the
	/// factory for that id, and no containers are made for the copy.
	/// </summary>
	public static EighthContinentDeck GetCopy(EighthContinentDeck deckToCopy)
	{
		EighthContinentDeck result = new EighthContinentDeck();
		List<Card> sourceCardList = deckToCopy.GetCardList();
		
		for (int i = 0; i < sourceCardList.Count; i++)
		{
			EighthContinentCard sourceCard = (EighthContinentCard)(sourceCardList[i]);
			EighthContinentCard card = EighthContinentCardFactory.GetInstance(sourceCard.id);
			card.damage = sourceCard.damage;
			card.protection = sourceCard.protection;
			card.cooldown = sourceCard.cooldown;
			result.Add(card);
		}
	
		return result;
	}
	
	/// <summary>
	/// Stores only the card ids, under "cardIdList" beneath keyPrefix, so stat overrides such as
	/// those in the earwig decks are not written out.
	/// </summary>
	public override void Save(string keyPrefix)
	{
		List<string> cardIdList = new List<string>();

		for (int i = 0; i < _cardList.Count; i++)
		{
			EighthContinentCard card = (EighthContinentCard)(_cardList[i]);
			cardIdList.Add(card.id);
		}
		
		PlayerPrefsSerializationUtils.SaveStringList(keyPrefix, "cardIdList", cardIdList);
	}
	
	/// <summary>
	/// Rebuilds the list from the saved ids through the factory, so cards come back with factory
	/// stats. The list is cleared after reading, so an empty saved list leaves the deck empty.
	/// Containers are not rebuilt, so call CreateCardContainers again if they are needed.
	/// </summary>
	public override void Load(string keyPrefix)
	{
		List<string> cardIdList = new List<string>();
		PlayerPrefsSerializationUtils.LoadStringList(keyPrefix, "cardIdList", cardIdList);
	
		_cardList.Clear();
		
		for (int i = 0; i < cardIdList.Count; i++)
		{
			_cardList.Add(EighthContinentCardFactory.GetInstance(cardIdList[i]));
		}
	}
}

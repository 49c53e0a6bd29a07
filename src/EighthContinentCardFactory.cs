/*
 * Makes the game's combat cards: a new card on every call, or null for an unknown id. One row per
 * card: name, label (as printed on the card), type, attack, defence, speed, uses (-1 = unlimited),
 * rest (rounds out after use) and attack sound; a few cards add an effect. The descriptions are
 * missing content and stay blank.
 * Every deck a fighter starts with holds a card with unlimited uses and no rest, so there is
 * always a card to play.
 */
public class EighthContinentCardFactory : CardFactory
{
	/// <summary>
	/// Short aliases of Card's speed constants, so each row in GetInstance can name a speed in one
	/// word; UNLIMITED is the value the rows pass as maxUses for a card with no use limit.
	/// </summary>
	protected const int UNLIMITED = -1;
	protected const int SLOW = Card.SPEED_SLOW;
	protected const int MEDIUM = Card.SPEED_MEDIUM;
	protected const int FAST = Card.SPEED_FAST;

	/// <summary>
	/// Aliases of Card.CombatTypes for the type column. Most rows use NORMAL, some use
	/// ENEMY_SPECIFIC or VENUE, and the type is stored on the card unchanged by Create.
	/// </summary>
	protected const Card.CombatTypes NORMAL = Card.CombatTypes.NORMAL;
	protected const Card.CombatTypes VENUE = Card.CombatTypes.VENUE;
	protected const Card.CombatTypes ENEMY_SPECIFIC = Card.CombatTypes.ENEMY_SPECIFIC;

	/// <summary>
	/// Sound resource paths shared by many rows and passed as the last argument of Create. A few
	/// rows pass a path inline instead, and some pass null, which leaves
	/// attackSoundEffectResourceId null on that card.
	/// </summary>
	protected const string PUNCH = "sounds/kick_1";
	protected const string BLOCK = "sounds/block";
	protected const string BITE = "sounds/bite_1";
	protected const string CHOMP = "sounds/bite_2";
	protected const string STING = "sounds/insect_stab_attack_with_stinger";
	protected const string GROWL = "sounds/dog_bark_growl";
	protected const string FLAP = "sounds/scavenge/cloth_flap_single";
	protected const string CLUNK = "sounds/metal_clunk";

	/// <summary>
	/// Holds no state; all cards are built by the static GetInstance, so an instance is never
	/// needed to make one.
	/// </summary>
	public EighthContinentCardFactory()
	{
	}

	/// <summary>
	/// Each call builds a new card object, either through Create or through a dedicated card class.
	/// Changing a returned card's uses or effects therefore never touches another copy with the
	/// same id.
	/// </summary>
	public static EighthContinentCard GetInstance(string cardId)
	{
		// Only the rows that attach an effect after Create go through this variable; every other
		// row returns straight from the case.
		EighthContinentCard card = null;

		// A null cardId matches no case, so it falls through to the log line and the method
		// returns null, just as an unknown id does.
		switch (cardId)
		{
			// The player's fighting styles; the first card of each has unlimited uses and no rest
			case "karate_palm_heel_strike":     return Create(cardId, "Palm Heel Strike", "Palm Heel\nStrike", NORMAL, 5, 2, MEDIUM, UNLIMITED, 0, PUNCH);
			// Columns map to Create's parameters in order: attack to damage, defence to
			// protection, uses to maxUses and rest to cooldown. For example, Side Kick gets damage
			// 8, protection 1, MEDIUM speed, unlimited uses, a cooldown of 1 and the PUNCH sound.
			case "karate_side_kick":            return Create(cardId, "Side Kick", "Side\nKick", NORMAL, 8, 1, MEDIUM, UNLIMITED, 1, PUNCH);
			case "karate_close_handed_block":   return Create(cardId, "Close Handed Block", "Close Handed\nBlock", NORMAL, 2, 6, FAST, UNLIMITED, 2, BLOCK);
			// A limited card: Hook Kick has 3 uses and a cooldown of 2, trading its damage of 10
			// against protection 0.
			case "karate_hook_kick":            return Create(cardId, "Hook Kick", "Hook\nKick", NORMAL, 10, 0, FAST, 3, 2, PUNCH);
			case "karate_yaritama_throw":       return Create(cardId, "Yaritama Throw", "Yaritama\nThrow", NORMAL, 9, 3, SLOW, 2, 3, PUNCH);
			case "kickboxing_forward_jab":      return Create(cardId, "Forward Jab", "Forward\nJab", NORMAL, 4, 2, FAST, UNLIMITED, 0, PUNCH);
			case "kickboxing_front_kick":       return Create(cardId, "Front Kick", "Front\nKick", NORMAL, 7, 1, MEDIUM, UNLIMITED, 1, PUNCH);
			case "kickboxing_shin_block":       return Create(cardId, "Shin Block", "Shin\nBlock", NORMAL, 2, 6, MEDIUM, UNLIMITED, 2, BLOCK);
			case "kickboxing_roundhouse":       return Create(cardId, "Roundhouse", "Round-\nhouse", NORMAL, 11, 0, SLOW, 3, 2, PUNCH);
			case "kickboxing_sweep_kick":       return Create(cardId, "Sweep Kick", "Sweep\nKick", NORMAL, 6, 2, FAST, 3, 2, PUNCH);
			case "street_fighting_one_two":     return Create(cardId, "One-Two", "One-\nTwo", NORMAL, 5, 1, MEDIUM, UNLIMITED, 0, PUNCH);
			case "street_fighting_boot":        return Create(cardId, "The Boot", "The\nBoot", NORMAL, 8, 0, MEDIUM, UNLIMITED, 1, PUNCH);
			case "street_fighting_wuss":        return Create(cardId, "Wuss Out", "Wuss\nOut", NORMAL, 1, 7, FAST, UNLIMITED, 2, BLOCK);
			case "street_fighting_flying_kick": return Create(cardId, "Flying Kick", "Flying\nKick", NORMAL, 12, 0, SLOW, 2, 3, PUNCH);

			// Cards the player picks up
			case "cover_up":                    return Create(cardId, "Cover Up", "Cover\nUp", NORMAL, 1, 6, MEDIUM, UNLIMITED, 2, BLOCK);
			case "catch_breath":                return Create(cardId, "Catch Breath", "Catch\nBreath", NORMAL, 1, 4, SLOW, UNLIMITED, 2, null);
			case "body_bundle":                 return Create(cardId, "Body Bundle", "Body\nBundle", NORMAL, 7, 3, SLOW, 3, 2, PUNCH);
			case "smack_in_the_chops":          return Create(cardId, "Smack in the Chops", "Smack in\nthe Chops", NORMAL, 6, 1, FAST, 3, 2, PUNCH);
			case "mans_best_friend":            return Create(cardId, "Man's Best Friend", "Man's Best\nFriend", NORMAL, 7, 2, FAST, 3, 2, GROWL);
			case "hit_for_six":                 return Create(cardId, "Hit for Six", "Hit for\nSix", NORMAL, 10, 1, SLOW, 3, 2, CLUNK);
			case "arthropod_stomp":             return Create(cardId, "Arthropod Stomp", "Arthropod\nStomp", ENEMY_SPECIFIC, 8, 1, MEDIUM, 3, 2, PUNCH);
			// The effect is attached after Create because Create never sets effects. This one goes
			// in afterHitEffect and is built with -2 for AlterCardProtectionEffectResult.
			case "attack_the_back":             card = Create(cardId, "Attack the Back", "Attack\nthe Back", ENEMY_SPECIFIC, 10, 2, FAST, 3, 2, PUNCH);
				card.afterHitEffect = CreateEffect(new AlterCardProtectionEffectResult(-2, "opponent's"), new AlwaysEffectCondition());
				return card;
			// A separate id with label "???", a single use and no cooldown, built like any other
			// enemy-specific row.
			case "attack_the_back_mystery":     return Create(cardId, "Mystery Move", "???", ENEMY_SPECIFIC, 2, 2, MEDIUM, 1, 0, PUNCH);
			// Unlike the rows that use afterHitEffect, this effect goes in beforeHitEffect. The
			// same pattern appears on Deafening Bark and Noxious Scent.
			case "insect_repellent":            card = Create(cardId, "Insect Repellent", "Insect\nRepellent", ENEMY_SPECIFIC, 3, 4, MEDIUM, 2, 2, null);
				card.beforeHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "pincer_wrench":               card = Create(cardId, "Pincer Wrench", "Pincer\nWrench", ENEMY_SPECIFIC, 6, 2, MEDIUM, 2, 3, CLUNK);
				card.afterHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			// These two cards come from their own classes, so their id, stats and effects are set
			// there rather than by Create. They can be returned here only because they are
			// EighthContinentCards.
			case "go_for_the_gaps":             return new GoForTheGapsCard();
			case "go_for_the_head":             return new GoForTheHeadCard();

			// Venue cards
			case "junk_shield":                 return Create(cardId, "Junk Shield", "Junk\nShield", VENUE, 2, 6, MEDIUM, UNLIMITED, 2, CLUNK);
			// The sound path is passed inline rather than through one of the constants above.
			case "stone_throw":                 return Create(cardId, "Stone Throw", "Stone\nThrow", NORMAL, 5, 0, FAST, 3, 1, "sounds/scavenge/impact_rock_on_rubble_001");
			case "brick_bash":                  return Create(cardId, "Brick Bash", "Brick\nBash", VENUE, 9, 0, SLOW, 2, 2, "sounds/scavenge/brick_impact_ground");
			// One use and no cooldown; its damage of 14 is the highest of any row built here.
			case "girder_kebab":                return Create(cardId, "Girder Kebab", "Girder\nKebab", VENUE, 14, 0, SLOW, 1, 0, CLUNK);
			case "tag_team":                    return Create(cardId, "Tag Team", "Tag\nTeam", VENUE, 8, 3, MEDIUM, 2, 2, PUNCH);

			// Keaton, the bandits and Yannis
			case "gentle_cuff":                 return Create(cardId, "Gentle Cuff", "Gentle\nCuff", NORMAL, 4, 1, MEDIUM, UNLIMITED, 0, PUNCH);
			case "gauntlet_block":              return Create(cardId, "Gauntlet Block", "Gauntlet\nBlock", NORMAL, 1, 6, FAST, UNLIMITED, 2, BLOCK);
			case "grapple":                     return Create(cardId, "Grapple", "Grapple", NORMAL, 5, 3, SLOW, UNLIMITED, 1, PUNCH);
			case "wild_punch":                  return Create(cardId, "Wild Punch", "Wild\nPunch", NORMAL, 6, 0, MEDIUM, UNLIMITED, 0, PUNCH);
			case "lumbering_thump":             return Create(cardId, "Lumbering Thump", "Lumbering\nThump", NORMAL, 9, 1, SLOW, UNLIMITED, 1, PUNCH);
			case "head_butt":                   return Create(cardId, "Head Butt", "Head\nButt", NORMAL, 8, 2, MEDIUM, 3, 2, PUNCH);
			case "dazing_uppercut":             card = Create(cardId, "Dazing Uppercut", "Dazing\nUppercut", NORMAL, 7, 1, MEDIUM, 2, 2, PUNCH);
				card.afterHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;

			// The feral hound
			case "quick_nip":                   return Create(cardId, "Quick Nip", "Quick\nNip", NORMAL, 4, 1, FAST, UNLIMITED, 0, BITE);
			case "slavering_maul":              return Create(cardId, "Slavering Maul", "Slavering\nMaul", NORMAL, 7, 0, MEDIUM, UNLIMITED, 1, GROWL);
			case "deafening_bark":              card = Create(cardId, "Deafening Bark", "Deafening\nBark", NORMAL, 1, 3, MEDIUM, 2, 2, "sounds/dog_bark");
				card.beforeHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "pounce":                      return Create(cardId, "Pounce", "Pounce", NORMAL, 8, 1, FAST, 2, 2, GROWL);
			case "raging_bite":                 return Create(cardId, "Raging Bite", "Raging\nBite", NORMAL, 10, 0, MEDIUM, 2, 3, CHOMP);
			case "cower":                       return Create(cardId, "Cower", "Cower", NORMAL, 1, 6, SLOW, UNLIMITED, 2, null);

			// Insects
			case "pincer_swipe":                return Create(cardId, "Pincer Swipe", "Pincer\nSwipe", NORMAL, 4, 1, MEDIUM, UNLIMITED, 1, STING);
			case "leg_chomp":                   return Create(cardId, "Leg Chomp", "Leg\nChomp", NORMAL, 3, 2, MEDIUM, UNLIMITED, 1, CHOMP);
			case "dodge":                       return Create(cardId, "Dodge", "Dodge", NORMAL, 1, 6, FAST, UNLIMITED, 2, null);
			case "tip_and_trample":             return Create(cardId, "Tip and Trample", "Tip and\nTrample", NORMAL, 6, 1, SLOW, 3, 2, PUNCH);
			case "noxious_scent":               card = Create(cardId, "Noxious Scent", "Noxious\nScent", NORMAL, 2, 2, MEDIUM, 2, 3, null);
				card.beforeHitEffect = CreateEffect(new AlterCardProtectionEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "pincer_crush":                return Create(cardId, "Pincer Crush", "Pincer\nCrush", NORMAL, 10, 1, SLOW, 2, 3, STING);
			case "winged_pounce":               return Create(cardId, "Winged Pounce", "Winged\nPounce", NORMAL, 7, 1, FAST, 2, 2, FLAP);
			case "body_slam":                   return Create(cardId, "Body Slam", "Body\nSlam", NORMAL, 8, 2, SLOW, UNLIMITED, 1, PUNCH);
			case "wing_buffet":                 return Create(cardId, "Wing Buffet", "Wing\nBuffet", NORMAL, 6, 1, FAST, UNLIMITED, 1, FLAP);
			case "leg_lash":                    return Create(cardId, "Leg Lash", "Leg\nLash", NORMAL, 5, 1, MEDIUM, UNLIMITED, 0, FLAP);
			case "shielding_wings":             return Create(cardId, "Shielding Wings", "Shielding\nWings", NORMAL, 1, 7, MEDIUM, UNLIMITED, 2, FLAP);
			case "leg_flurry":                  return Create(cardId, "Leg Flurry", "Leg\nFlurry", NORMAL, 6, 1, FAST, 3, 2, FLAP);
			case "hovering_dodge":              return Create(cardId, "Hovering Dodge", "Hovering\nDodge", NORMAL, 1, 6, FAST, UNLIMITED, 2, FLAP);
			case "straight_leg_jab":            return Create(cardId, "Straight Leg Jab", "Straight\nLeg Jab", NORMAL, 7, 2, FAST, UNLIMITED, 1, STING);
			case "smothering_swarm":            return Create(cardId, "Smothering Swarm", "Smothering\nSwarm", NORMAL, 9, 2, SLOW, 3, 2, CHOMP);
			case "venomous_strike":             card = Create(cardId, "Venomous Strike", "Venomous\nStrike", NORMAL, 10, 0, FAST, 3, 2, STING);
				card.afterHitEffect = CreateEffect(new AlterCardProtectionEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "body_lash":                   return Create(cardId, "Body Lash", "Body\nLash", NORMAL, 7, 1, MEDIUM, UNLIMITED, 1, FLAP);
			// Wrap is the only row that sets duringHitEffect; every other effect row uses
			// beforeHitEffect or afterHitEffect.
			case "wrap":                        card = Create(cardId, "Wrap", "Wrap", NORMAL, 4, 5, SLOW, 2, 2, null);
				card.duringHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "arm_crunch":                  return Create(cardId, "Arm Crunch", "Arm\nCrunch", NORMAL, 12, 1, SLOW, 2, 3, CHOMP);
		}

		// Reached for any id the switch does not match. The message goes to Unity's log, and the
		// null return means every caller has to check the result before using it.
		UnityEngine.Debug.Log("Couldn't create Card " + cardId);
		return null;
	}

	/// <summary>
	/// Copies each argument onto a new card and sets no effects, container or iconElementName.
	/// Those stay at their defaults unless the caller assigns them, as the effect rows in
	/// GetInstance do.
	/// </summary>
	protected static EighthContinentCard Create(string id, string name, string label, Card.CombatTypes type,
		int damage, int protection, int speed, int maxUses, int cooldown, string attackSoundEffectResourceId)
	{
		EighthContinentCard result = new EighthContinentCard();
		result.id = id;
		result.name = name;
		result.label = label;
		// Set to an empty string for every card rather than left at its default value.
		result.description = "";
		result.type = type;
		result.damage = damage;
		result.protection = protection;
		result.speed = speed;
		// maxUses receives the row's uses value, including -1 from UNLIMITED, and cooldown
		// receives the row's rest value.
		result.maxUses = maxUses;
		result.cooldown = cooldown;
		result.attackSoundEffectResourceId = attackSoundEffectResourceId;
		return result;
	}

	/// <summary>
	/// An effect on the other fighter's card.
	/// </summary>
	protected static Effect CreateEffect(EffectResult result, EffectCondition condition)
	{
		// A new Effect for every call. Each call site in GetInstance also constructs its own
		// result and condition, so no two cards share an effect object.
		Effect effect = new Effect();
		// Fixed for every effect made here; a card's own side is never the target.
		effect.appliesTo = Effect.APPLIES_TO_OPPONENT;
		effect.result = result;
		// Every caller in this file passes a new AlwaysEffectCondition, so the condition is stored
		// as given with no checks made here.
		effect.condition = condition;
		return effect;
	}
}

/*
 * Makes the game's combat cards: a new card on every call, or null for an unknown id. One row per
 * card: name, label (as printed on the card), description, type, attack, defence, speed, uses
 * (-1 = unlimited), rest (rounds out after use) and attack sound; a few cards add an effect.
 * Every deck a fighter starts with holds a card with unlimited uses and no rest, so there is
 * always a card to play.
 */
public class EighthContinentCardFactory : CardFactory
{
	protected const int UNLIMITED = -1;
	protected const int SLOW = Card.SPEED_SLOW;
	protected const int MEDIUM = Card.SPEED_MEDIUM;
	protected const int FAST = Card.SPEED_FAST;

	protected const Card.CombatTypes NORMAL = Card.CombatTypes.NORMAL;
	protected const Card.CombatTypes VENUE = Card.CombatTypes.VENUE;
	protected const Card.CombatTypes ENEMY_SPECIFIC = Card.CombatTypes.ENEMY_SPECIFIC;

	protected const string PUNCH = "sounds/kick_1";
	protected const string BLOCK = "sounds/block";
	protected const string BITE = "sounds/bite_1";
	protected const string CHOMP = "sounds/bite_2";
	protected const string STING = "sounds/insect_stab_attack_with_stinger";
	protected const string GROWL = "sounds/dog_bark_growl";
	protected const string FLAP = "sounds/scavenge/cloth_flap_single";
	protected const string CLUNK = "sounds/metal_clunk";

	public EighthContinentCardFactory()
	{
	}

	public static EighthContinentCard GetInstance(string cardId)
	{
		EighthContinentCard card = null;

		switch (cardId)
		{
			// The player's fighting styles; the first card of each has unlimited uses and no rest
			case "karate_palm_heel_strike":     return Create(cardId, "Palm Heel Strike", "Palm Heel\nStrike", "A short, hard shove with the heel of the hand.", NORMAL, 5, 2, MEDIUM, UNLIMITED, 0, PUNCH);
			case "karate_side_kick":            return Create(cardId, "Side Kick", "Side\nKick", "A straight kick, driven from the hip.", NORMAL, 8, 1, MEDIUM, UNLIMITED, 1, PUNCH);
			case "karate_close_handed_block":   return Create(cardId, "Close Handed Block", "Close Handed\nBlock", "Fists up, forearms take the blow.", NORMAL, 2, 6, FAST, UNLIMITED, 2, BLOCK);
			case "karate_hook_kick":            return Create(cardId, "Hook Kick", "Hook\nKick", "A heel swung round to catch the side\nof the head.", NORMAL, 10, 0, FAST, 3, 2, PUNCH);
			case "karate_yaritama_throw":       return Create(cardId, "Yaritama Throw", "Yaritama\nThrow", "Keaton's throw: lift, turn and slam.", NORMAL, 9, 3, SLOW, 2, 3, PUNCH);
			case "kickboxing_forward_jab":      return Create(cardId, "Forward Jab", "Forward\nJab", "A quick, straight punch.", NORMAL, 4, 2, FAST, UNLIMITED, 0, PUNCH);
			case "kickboxing_front_kick":       return Create(cardId, "Front Kick", "Front\nKick", "The ball of the foot, straight ahead.", NORMAL, 7, 1, MEDIUM, UNLIMITED, 1, PUNCH);
			case "kickboxing_shin_block":       return Create(cardId, "Shin Block", "Shin\nBlock", "A raised shin takes the kick.", NORMAL, 2, 6, MEDIUM, UNLIMITED, 2, BLOCK);
			case "kickboxing_roundhouse":       return Create(cardId, "Roundhouse", "Round-\nhouse", "A full turn of the body behind the kick.", NORMAL, 11, 0, SLOW, 3, 2, PUNCH);
			case "kickboxing_sweep_kick":       return Create(cardId, "Sweep Kick", "Sweep\nKick", "Takes the legs from under them.", NORMAL, 6, 2, FAST, 3, 2, PUNCH);
			case "street_fighting_one_two":     return Create(cardId, "One-Two", "One-\nTwo", "Left, then right.", NORMAL, 5, 1, MEDIUM, UNLIMITED, 0, PUNCH);
			case "street_fighting_boot":        return Create(cardId, "The Boot", "The\nBoot", "Put the boot in.", NORMAL, 8, 0, MEDIUM, UNLIMITED, 1, PUNCH);
			case "street_fighting_wuss":        return Create(cardId, "Wuss Out", "Wuss\nOut", "Curl up and wait for it to stop.", NORMAL, 1, 7, FAST, UNLIMITED, 2, BLOCK);
			case "street_fighting_flying_kick": return Create(cardId, "Flying Kick", "Flying\nKick", "Both feet off the ground. Risky.", NORMAL, 12, 0, SLOW, 2, 3, PUNCH);

			// Cards the player picks up
			case "cover_up":                    return Create(cardId, "Cover Up", "Cover\nUp", "Arms over the head, chin down.", NORMAL, 1, 6, MEDIUM, UNLIMITED, 2, BLOCK);
			case "catch_breath":                return Create(cardId, "Catch Breath", "Catch\nBreath", "Back off and get your wind back.", NORMAL, 1, 4, SLOW, UNLIMITED, 2, null);
			case "body_bundle":                 return Create(cardId, "Body Bundle", "Body\nBundle", "Throw your whole weight at them.", NORMAL, 7, 3, SLOW, 3, 2, PUNCH);
			case "smack_in_the_chops":          return Create(cardId, "Smack in the Chops", "Smack in\nthe Chops", "Right in the mouth.", NORMAL, 6, 1, FAST, 3, 2, PUNCH);
			case "mans_best_friend":            return Create(cardId, "Man's Best Friend", "Man's Best\nFriend", "The dog joins in.", NORMAL, 7, 2, FAST, 3, 2, GROWL);
			case "hit_for_six":                 return Create(cardId, "Hit for Six", "Hit for\nSix", "A full swing of the cricket bat.", NORMAL, 10, 1, SLOW, 3, 2, CLUNK);
			case "arthropod_stomp":             return Create(cardId, "Arthropod Stomp", "Arthropod\nStomp", "Stamp down hard on legs and feelers.", ENEMY_SPECIFIC, 8, 1, MEDIUM, 3, 2, PUNCH);
			case "attack_the_back":             card = Create(cardId, "Attack the Back", "Attack\nthe Back", "Get behind it, where the shell is thin.", ENEMY_SPECIFIC, 10, 2, FAST, 3, 2, PUNCH);
				card.afterHitEffect = CreateEffect(new AlterCardProtectionEffectResult(-2, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "attack_the_back_mystery":     return Create(cardId, "Mystery Move", "???", "A creature move you have yet to work out.", ENEMY_SPECIFIC, 2, 2, MEDIUM, 1, 0, PUNCH);
			case "insect_repellent":            card = Create(cardId, "Insect Repellent", "Insect\nRepellent", "A squirt of repellent in the face.", ENEMY_SPECIFIC, 3, 4, MEDIUM, 2, 2, null);
				card.beforeHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "pincer_wrench":               card = Create(cardId, "Pincer Wrench", "Pincer\nWrench", "Grab a pincer and twist.", ENEMY_SPECIFIC, 6, 2, MEDIUM, 2, 3, CLUNK);
				card.afterHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "go_for_the_gaps":             return new GoForTheGapsCard();
			case "go_for_the_head":             return new GoForTheHeadCard();

			// Venue cards
			case "junk_shield":                 return Create(cardId, "Junk Shield", "Junk\nShield", "Hide behind a sheet of scrap.", VENUE, 2, 6, MEDIUM, UNLIMITED, 2, CLUNK);
			case "stone_throw":                 return Create(cardId, "Stone Throw", "Stone\nThrow", "A stone, thrown hard.", NORMAL, 5, 0, FAST, 3, 1, "sounds/scavenge/impact_rock_on_rubble_001");
			case "brick_bash":                  return Create(cardId, "Brick Bash", "Brick\nBash", "A loose brick makes a fine weapon.", VENUE, 9, 0, SLOW, 2, 2, "sounds/scavenge/brick_impact_ground");
			case "girder_kebab":                return Create(cardId, "Girder Kebab", "Girder\nKebab", "Skewer it on a fallen girder.", VENUE, 14, 0, SLOW, 1, 0, CLUNK);
			case "tag_team":                    return Create(cardId, "Tag Team", "Tag\nTeam", "Your ally wades in.", VENUE, 8, 3, MEDIUM, 2, 2, PUNCH);

			// Keaton, the bandits and Yannis
			case "gentle_cuff":                 return Create(cardId, "Gentle Cuff", "Gentle\nCuff", "A clip round the ear.", NORMAL, 4, 1, MEDIUM, UNLIMITED, 0, PUNCH);
			case "gauntlet_block":              return Create(cardId, "Gauntlet Block", "Gauntlet\nBlock", "A leather gauntlet turns the blow.", NORMAL, 1, 6, FAST, UNLIMITED, 2, BLOCK);
			case "grapple":                     return Create(cardId, "Grapple", "Grapple", "Grab hold and wrestle.", NORMAL, 5, 3, SLOW, UNLIMITED, 1, PUNCH);
			case "wild_punch":                  return Create(cardId, "Wild Punch", "Wild\nPunch", "A big, badly aimed swing.", NORMAL, 6, 0, MEDIUM, UNLIMITED, 0, PUNCH);
			case "lumbering_thump":             return Create(cardId, "Lumbering Thump", "Lumbering\nThump", "Slow, but it hurts.", NORMAL, 9, 1, SLOW, UNLIMITED, 1, PUNCH);
			case "head_butt":                   return Create(cardId, "Head Butt", "Head\nButt", "Forehead to nose.", NORMAL, 8, 2, MEDIUM, 3, 2, PUNCH);
			case "dazing_uppercut":             card = Create(cardId, "Dazing Uppercut", "Dazing\nUppercut", "Up under the chin.", NORMAL, 7, 1, MEDIUM, 2, 2, PUNCH);
				card.afterHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;

			// The feral hound
			case "quick_nip":                   return Create(cardId, "Quick Nip", "Quick\nNip", "A fast, sharp bite.", NORMAL, 4, 1, FAST, UNLIMITED, 0, BITE);
			case "slavering_maul":              return Create(cardId, "Slavering Maul", "Slavering\nMaul", "Teeth, claws and drool.", NORMAL, 7, 0, MEDIUM, UNLIMITED, 1, GROWL);
			case "deafening_bark":              card = Create(cardId, "Deafening Bark", "Deafening\nBark", "A bark that rattles your skull.", NORMAL, 1, 3, MEDIUM, 2, 2, "sounds/dog_bark");
				card.beforeHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "pounce":                      return Create(cardId, "Pounce", "Pounce", "A leap at the throat.", NORMAL, 8, 1, FAST, 2, 2, GROWL);
			case "raging_bite":                 return Create(cardId, "Raging Bite", "Raging\nBite", "Jaws lock on and shake.", NORMAL, 10, 0, MEDIUM, 2, 3, CHOMP);
			case "cower":                       return Create(cardId, "Cower", "Cower", "It shrinks back, out of reach.", NORMAL, 1, 6, SLOW, UNLIMITED, 2, null);

			// Insects
			case "pincer_swipe":                return Create(cardId, "Pincer Swipe", "Pincer\nSwipe", "A sideways slash of the pincers.", NORMAL, 4, 1, MEDIUM, UNLIMITED, 1, STING);
			case "leg_chomp":                   return Create(cardId, "Leg Chomp", "Leg\nChomp", "Mandibles close on your leg.", NORMAL, 3, 2, MEDIUM, UNLIMITED, 1, CHOMP);
			case "dodge":                       return Create(cardId, "Dodge", "Dodge", "It scuttles out of the way.", NORMAL, 1, 6, FAST, UNLIMITED, 2, null);
			case "tip_and_trample":             return Create(cardId, "Tip and Trample", "Tip and\nTrample", "Knocked over and run across.", NORMAL, 6, 1, SLOW, 3, 2, PUNCH);
			case "noxious_scent":               card = Create(cardId, "Noxious Scent", "Noxious\nScent", "A stink that makes your eyes stream.", NORMAL, 2, 2, MEDIUM, 2, 3, null);
				card.beforeHitEffect = CreateEffect(new AlterCardProtectionEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "pincer_crush":                return Create(cardId, "Pincer Crush", "Pincer\nCrush", "The pincers snap shut.", NORMAL, 10, 1, SLOW, 2, 3, STING);
			case "winged_pounce":               return Create(cardId, "Winged Pounce", "Winged\nPounce", "A short flight, then a landing on you.", NORMAL, 7, 1, FAST, 2, 2, FLAP);
			case "body_slam":                   return Create(cardId, "Body Slam", "Body\nSlam", "Its whole body crashes into you.", NORMAL, 8, 2, SLOW, UNLIMITED, 1, PUNCH);
			case "wing_buffet":                 return Create(cardId, "Wing Buffet", "Wing\nBuffet", "Dusty wings beat at your face.", NORMAL, 6, 1, FAST, UNLIMITED, 1, FLAP);
			case "leg_lash":                    return Create(cardId, "Leg Lash", "Leg\nLash", "A long leg whips across.", NORMAL, 5, 1, MEDIUM, UNLIMITED, 0, FLAP);
			case "shielding_wings":             return Create(cardId, "Shielding Wings", "Shielding\nWings", "Wings fold round to take the blow.", NORMAL, 1, 7, MEDIUM, UNLIMITED, 2, FLAP);
			case "leg_flurry":                  return Create(cardId, "Leg Flurry", "Leg\nFlurry", "Too many legs, all at once.", NORMAL, 6, 1, FAST, 3, 2, FLAP);
			case "hovering_dodge":              return Create(cardId, "Hovering Dodge", "Hovering\nDodge", "It lifts just out of reach.", NORMAL, 1, 6, FAST, UNLIMITED, 2, FLAP);
			case "straight_leg_jab":            return Create(cardId, "Straight Leg Jab", "Straight\nLeg Jab", "A stiff leg, jabbed at you.", NORMAL, 7, 2, FAST, UNLIMITED, 1, STING);
			case "smothering_swarm":            return Create(cardId, "Smothering Swarm", "Smothering\nSwarm", "They cover you, biting.", NORMAL, 9, 2, SLOW, 3, 2, CHOMP);
			case "venomous_strike":             card = Create(cardId, "Venomous Strike", "Venomous\nStrike", "Fangs full of venom.", NORMAL, 10, 0, FAST, 3, 2, STING);
				card.afterHitEffect = CreateEffect(new AlterCardProtectionEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "body_lash":                   return Create(cardId, "Body Lash", "Body\nLash", "Its long body whips round.", NORMAL, 7, 1, MEDIUM, UNLIMITED, 1, FLAP);
			case "wrap":                        card = Create(cardId, "Wrap", "Wrap", "Coils close round you.", NORMAL, 4, 5, SLOW, 2, 2, null);
				card.duringHitEffect = CreateEffect(new AlterCardSpeedEffectResult(-1, "opponent's"), new AlwaysEffectCondition());
				return card;
			case "arm_crunch":                  return Create(cardId, "Arm Crunch", "Arm\nCrunch", "Jaws close on your arm.", NORMAL, 12, 1, SLOW, 2, 3, CHOMP);
		}

		UnityEngine.Debug.Log("Couldn't create Card " + cardId);
		return null;
	}

	protected static EighthContinentCard Create(string id, string name, string label, string description, Card.CombatTypes type,
		int damage, int protection, int speed, int maxUses, int cooldown, string attackSoundEffectResourceId)
	{
		EighthContinentCard result = new EighthContinentCard();
		result.id = id;
		result.name = name;
		result.label = label;
		result.description = description;
		result.type = type;
		result.damage = damage;
		result.protection = protection;
		result.speed = speed;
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
		Effect effect = new Effect();
		effect.appliesTo = Effect.APPLIES_TO_OPPONENT;
		effect.result = result;
		effect.condition = condition;
		return effect;
	}
}

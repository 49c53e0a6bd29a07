public partial class EighthContinentStory : Story {
	/// <summary>
	/// Builds page 887. It applies a mind change of -6, a body change of +5 and a +1 on the
	/// "fights_lost" counter. It then offers a single line of dialogue under two different targets,
	/// and only one of the two is meant to be shown.
	/// </summary>
	protected EighthContinentPage CreatePage_887()
	{
		EighthContinentPage result = new EighthContinentPage("887");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		result.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		// The two conditions are complements, reading each class as its name says. The OR holds
		// when any of 872, 864 or 732 was visited, and the AND holds only when none was. For
		// example, a player who saw only 864 gets 893, and one who saw none of the three gets 894.
		// The AND lists the pages in a different order, which does not change its result.
		result.AddOption("\"It's ok,\" he says. \"It's dead.\"", "893", new OrOptionCondition(new PageVisitedOptionCondition("872"), new PageVisitedOptionCondition("864"), new PageVisitedOptionCondition("732")));
		result.AddOption("\"It's ok,\" he says. \"It's dead.\"", "894", new AndOptionCondition(new PageNotVisitedOptionCondition("872"), new PageNotVisitedOptionCondition("732"), new PageNotVisitedOptionCondition("864")));
		return result;
	}

	/// <summary>
	/// Page 888 raises mind by 1 and queues removal of two ITEM_ID_SHED_SKIN items. Its only exit
	/// is 891.
	/// </summary>
	protected EighthContinentPage CreatePage_888()
	{
		EighthContinentPage result = new EighthContinentPage("888");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN, 2));
		result.AddOption("Your enemy is slightly weakened.", "891");
		return result;
	}

	/// <summary>
	/// Page 889 has no visit actions. It only offers the run-or-stand choice, leading to 876 or
	/// 875.
	/// </summary>
	protected EighthContinentPage CreatePage_889()
	{
		EighthContinentPage result = new EighthContinentPage("889");
		result.AddOption("\"Let's run for it!\"", "876");
		result.AddOption("\"Let's stand our ground! Get ready!\"", "875");
		return result;
	}

	/// <summary>
	/// Page 892 only adds a mind change of +1. No options are added here, so any way onward from
	/// this page is not set by this method.
	/// </summary>
	protected EighthContinentPage CreatePage_892()
	{
		EighthContinentPage result = new EighthContinentPage("892");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		return result;
	}

	/// <summary>
	/// Page 893 is the target of 887's "visited 872, 864 or 732" branch. It carries the same two
	/// options as 894 and differs only in its mind change of -7 against -6. Keep the options of
	/// both pages in step if either changes.
	/// </summary>
	protected EighthContinentPage CreatePage_893()
	{
		EighthContinentPage result = new EighthContinentPage("893");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		result.AddOption("Will you leave immediately?", "901");
		result.AddOption("Or will you suggest investigating the earwig?", "896");
		return result;
	}

	/// <summary>
	/// Page 894 is the other branch of 887, taken when none of 872, 864 or 732 was visited. It
	/// mirrors 893 apart from its -6 mind change.
	/// </summary>
	protected EighthContinentPage CreatePage_894()
	{
		EighthContinentPage result = new EighthContinentPage("894");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		result.AddOption("Will you leave immediately?", "901");
		result.AddOption("Or will you suggest investigating the earwig?", "896");
		return result;
	}

	/// <summary>
	/// Page 895 gives mind +5 and leads only to 901, the same hub that the "Leave?" and "Time to
	/// go." options across this file point to.
	/// </summary>
	protected EighthContinentPage CreatePage_895()
	{
		EighthContinentPage result = new EighthContinentPage("895");
		result.AddPageVisitAction(new AlterMindPageVisitAction(5));
		result.AddOption("You hobble eastward towards the distant lights.", "901");
		return result;
	}

	/// <summary>
	/// Page 896 applies mind -5 and splits into giving in (895) or insisting on the search (912).
	/// Only 912 leads on toward the earwig at 897.
	/// </summary>
	protected EighthContinentPage CreatePage_896()
	{
		EighthContinentPage result = new EighthContinentPage("896");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		result.AddOption("Will you relent, and get going, as Keaton suggests?", "895");
		result.AddOption("Or will you insist on the search?", "912");
		return result;
	}

	/// <summary>
	/// Page 897 has a single option to 898, with no actions of its own.
	/// </summary>
	protected EighthContinentPage CreatePage_897()
	{
		EighthContinentPage result = new EighthContinentPage("897");
		result.AddOption("Scavenge.", "898");
		return result;
	}

	/// <summary>
	/// Page 899 raises mind by 2 and cash by 8, and adds one each to "scavenges_won" and
	/// "completionist". Pages 906, 909, 922 and 925 in this file increment the same pair of
	/// counters. Its three options carry no conditions, so the head (902) and tail (903) stay
	/// reachable from here whatever was seen before.
	/// </summary>
	protected EighthContinentPage CreatePage_899()
	{
		EighthContinentPage result = new EighthContinentPage("899");
		result.AddPageVisitAction(new AlterMindPageVisitAction(2));
		result.AddPageVisitAction(new AlterCashPageVisitAction(8));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption("Examine the severed head?", "902");
		result.AddOption("Examine the tail and pincers?", "903");
		result.AddOption("Leave?", "901");
		return result;
	}

	/// <summary>
	/// Page 900 applies body -6 and offers the abdomen retry at 1237 alongside the head, tail and
	/// leave options.
	/// </summary>
	protected EighthContinentPage CreatePage_900()
	{
		EighthContinentPage result = new EighthContinentPage("900");
		result.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		result.AddOption("Search the abdomen again?", "1237");
		result.AddOption("Examine the severed head?", "902");
		result.AddOption("Examine the tail and pincers?", "903");
		// This retry gate appears on 902, 906, 907, 909 and 910 as well: 898 must have been
		// visited and 899 must not. After a successful search at 899, the gate stops offering it.
		result.AddOption("Search the abdomen again?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		result.AddOption("Leave?", "901");
		return result;
	}

	/// <summary>
	/// Page 901 is the hub that most exits in this stretch return to. It offers searching the
	/// rubble (892) or pressing on (931).
	/// </summary>
	protected EighthContinentPage CreatePage_901()
	{
		EighthContinentPage result = new EighthContinentPage("901");
		result.AddOption("Will you search the rubble here for anything of value?", "892");
		result.AddOption("Or will you press on ahead before Keaton's nostalgia takes its toll?", "931");
		return result;
	}

	/// <summary>
	/// Page 902 is the head page. Apart from going ahead to 904 and leaving to 901, each option is
	/// gated on visit history. Tail, tail retry and abdomen retry therefore appear only while they
	/// still make sense.
	/// </summary>
	protected EighthContinentPage CreatePage_902()
	{
		EighthContinentPage result = new EighthContinentPage("902");
		result.AddOption("Yes, you'll go ahead... (almost literally!)", "904");
		// For example, a player who has already seen 903 loses this option. If they also reached
		// 908 but not 909, the retry to 1239 on the next line is offered instead.
		result.AddOption("You'll forget the head, and examine the tail instead.", "903", new PageNotVisitedOptionCondition("903"));
		result.AddOption("You'll examine the tail again instead.", "1239", new AndOptionCondition(new PageVisitedOptionCondition("908"), new PageNotVisitedOptionCondition("909")));
		result.AddOption("Search the abdomen again?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		result.AddOption("No. This is all a waste of time.", "901");
		return result;
	}

	/// <summary>
	/// Page 903 is the entry to the tail. Its only option leads to 908.
	/// </summary>
	protected EighthContinentPage CreatePage_903()
	{
		EighthContinentPage result = new EighthContinentPage("903");
		result.AddOption("You dig your hands into the creature's body once again...", "908");
		return result;
	}

	/// <summary>
	/// Page 905 opens a chapter. It shows a popup whose "\n" splits the text over two lines, and it
	/// sets checkpointName. It also queues a sound and sets the "ch_7" flag when visited.
	/// </summary>
	protected EighthContinentPage CreatePage_905()
	{
		EighthContinentPage result = new EighthContinentPage("905");
		result.SetPopupMessage("Chapter 7:\nThe Barrier");
		// Unlike the other page settings in this file, checkpointName is assigned as a field
		// rather than through a setter method.
		result.checkpointName = "Chapter 7";
		result.AddSoundEffect("sounds/glory_and_wind", 0f, 1f);
		result.AddPageVisitAction(new SetFlagPageVisitAction("ch_7"));
		result.AddOption("Will you search some of the insect bodies here, in case there is anything of use?", "913");
		result.AddOption("Will you ask Keaton about the barricade?", "914");
		result.AddOption("Or will you attend immediately to getting through?", "915");
		return result;
	}

	/// <summary>
	/// Page 906 applies body -6 and adds ITEM_ID_EARWIG_BRAIN. It counts as a successful scavenge
	/// on both counters. Its tail and abdomen options reuse the same visit gates as 902.
	/// </summary>
	protected EighthContinentPage CreatePage_906()
	{
		EighthContinentPage result = new EighthContinentPage("906");
		result.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		result.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption("Examine the tail and pincers?", "903", new PageNotVisitedOptionCondition("903"));
		result.AddOption("You'll examine the tail and pincers again.", "1239", new AndOptionCondition(new PageVisitedOptionCondition("908"), new PageNotVisitedOptionCondition("909")));
		result.AddOption("Search the abdomen again first?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		result.AddOption("Time to go.", "901");
		return result;
	}

	/// <summary>
	/// Page 907 applies body -6 and offers "Try again?" to 1238 with no condition. The same retry
	/// target is gated on 909 and 910 by 904 being visited and 906 not.
	/// </summary>
	protected EighthContinentPage CreatePage_907()
	{
		EighthContinentPage result = new EighthContinentPage("907");
		result.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		result.AddOption("Try again?", "1238");
		result.AddOption("Give up, and examine the tail and pincers instead?", "903", new PageNotVisitedOptionCondition("903"));
		result.AddOption("Examine the tail again instead?", "1239", new AndOptionCondition(new PageVisitedOptionCondition("908"), new PageNotVisitedOptionCondition("909")));
		result.AddOption("Search the abdomen again first?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		result.AddOption("Time to go.", "901");
		return result;
	}

	/// <summary>
	/// Page 909 adds ITEM_ID_EARWIG_PINCER and mind +1, and it counts a successful scavenge. Page
	/// 916 checks for this item before it offers the pincer option at 920.
	/// </summary>
	protected EighthContinentPage CreatePage_909()
	{
		EighthContinentPage result = new EighthContinentPage("909");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption("Search the abdomen again first?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		result.AddOption("Examine the head now?", "902", new PageNotVisitedOptionCondition("902"));
		// The three head options on these lines depend on visit history: 902 unseen; 902 seen with
		// 904 unseen; 904 seen with 906 unseen. For example, a player who saw 902 and 904 but not
		// 906 is offered only "Scavenge the head once again?". Once 906 is visited, none of the
		// three appears here.
		result.AddOption("Time to take apart the head.", "904", new AndOptionCondition(new PageVisitedOptionCondition("902"), new PageNotVisitedOptionCondition("904")));
		result.AddOption("Scavenge the head once again?", "1238", new AndOptionCondition(new PageVisitedOptionCondition("904"), new PageNotVisitedOptionCondition("906")));
		result.AddOption("You will gather up your things, and follow him towards the distant lights.", "901");
		return result;
	}

	/// <summary>
	/// Page 910 applies body -6 and offers "Continue?" to 1239 with no condition. The head options
	/// repeat the three-way gating used on 909.
	/// </summary>
	protected EighthContinentPage CreatePage_910()
	{
		EighthContinentPage result = new EighthContinentPage("910");
		result.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		result.AddOption("Continue?", "1239");
		result.AddOption("Search the abdomen again?", "1237", new AndOptionCondition(new PageVisitedOptionCondition("898"), new PageNotVisitedOptionCondition("899")));
		result.AddOption("Examine the head now?", "902", new PageNotVisitedOptionCondition("902"));
		result.AddOption("Time to take apart the head.", "904", new AndOptionCondition(new PageVisitedOptionCondition("902"), new PageNotVisitedOptionCondition("904")));
		result.AddOption("Scavenge the head once again?", "1238", new AndOptionCondition(new PageVisitedOptionCondition("904"), new PageNotVisitedOptionCondition("906")));
		result.AddOption("Give up and leave?", "901");
		return result;
	}

	/// <summary>
	/// Page 912 sets 2034 as its mind death page and queues a mind change of -8. It then offers
	/// only the way to 897.
	/// </summary>
	protected EighthContinentPage CreatePage_912()
	{
		EighthContinentPage result = new EighthContinentPage("912");
		result.SetMindDeathPageId("2034");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		result.AddOption("Nevertheless, you crouch down beside the earwig.", "897");
		return result;
	}

	/// <summary>
	/// Page 913 applies mind -6 and offers the three insects: beetle (916), crane fly (917) and
	/// housefly (918).
	/// </summary>
	protected EighthContinentPage CreatePage_913()
	{
		EighthContinentPage result = new EighthContinentPage("913");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		result.AddOption("Beetle?", "916");
		result.AddOption("Crane fly?", "917");
		result.AddOption("Housefly?", "918");
		return result;
	}

	/// <summary>
	/// Page 914 gives mind +1 and adds to "completionist". Its insect options stay hidden until 913
	/// has been visited. The option to reach 919 is always shown.
	/// </summary>
	protected EighthContinentPage CreatePage_914()
	{
		EighthContinentPage result = new EighthContinentPage("914");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption("Will you search some of the insect bodies here, in case there is anything of use?", "913", new PageNotVisitedOptionCondition("913"));
		// Each insect option also needs its own page to be unvisited. For example, after 913 and
		// 916 the beetle line is hidden, while crane fly and housefly remain.
		result.AddOption("Search the Beetle?", "916", new AndOptionCondition(new PageVisitedOptionCondition("913"), new PageNotVisitedOptionCondition("916")));
		result.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		result.AddOption("Search the Crane fly?", "917", new AndOptionCondition(new PageVisitedOptionCondition("913"), new PageNotVisitedOptionCondition("917")));
		result.AddOption("Search the Housefly?", "918", new AndOptionCondition(new PageVisitedOptionCondition("913"), new PageNotVisitedOptionCondition("918")));
		// The housefly retry to 1240 appears after 918 until 925 is visited. In this file, 925 is
		// the housefly success page that adds two ITEM_ID_INSECT_PICK_N_MIX.
		result.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		result.AddOption("You'll attend immediately to getting past this barrier.", "919");
		return result;
	}

	/// <summary>
	/// Page 915 gives mind +3, then branches on 1026 with complementary conditions. If 1026 is
	/// unvisited the exit is 961, and if it was visited the exit is 965. Pages 928 and 929 use the
	/// same split.
	/// </summary>
	protected EighthContinentPage CreatePage_915()
	{
		EighthContinentPage result = new EighthContinentPage("915");
		result.AddPageVisitAction(new AlterMindPageVisitAction(3));
		result.AddOption("\"What the?!\"", "961", new PageNotVisitedOptionCondition("1026"));
		result.AddOption("\"What the?!\"", "965", new PageVisitedOptionCondition("1026"));
		return result;
	}

	/// <summary>
	/// Page 916 is the beetle page. It applies mind -3 and adds to "completionist". Each
	/// alternative is hidden once its page has been visited, except the exit to 919.
	/// </summary>
	protected EighthContinentPage CreatePage_916()
	{
		EighthContinentPage result = new EighthContinentPage("916");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// This option is shown only while ITEM_ID_EARWIG_PINCER is held, and that item is added on
		// 909. A player who skipped the earwig tail therefore cannot take this route.
		result.AddOption("The Earwig Pincer Blade! Just the thing!", "920", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER));
		result.AddOption("Go for the crane fly?", "917", new PageNotVisitedOptionCondition("917"));
		result.AddOption("Go for the housefly?", "918", new PageNotVisitedOptionCondition("918"));
		result.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		result.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		result.AddOption("It's time to get past the fence.", "919");
		return result;
	}

	/// <summary>
	/// Page 917 is the crane fly page. It adds to "completionist", sets 2035 as the body death page
	/// and queues a sound. It then applies body -18 and mind -7.
	/// </summary>
	protected EighthContinentPage CreatePage_917()
	{
		EighthContinentPage result = new EighthContinentPage("917");
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// The body death page is set on this page together with the large -18 body change that the
		// following lines queue.
		result.SetBodyDeathPageId("2035");
		result.AddSoundEffect("sounds/zap", 0.5f, 1f);
		result.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
		result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		result.AddOption("Go for the house fly?", "918", new PageNotVisitedOptionCondition("918"));
		result.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		result.AddOption("Scavenge from the beetle?", "916", new PageNotVisitedOptionCondition("916"));
		result.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		result.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		result.AddOption("It's time to get past the fence.", "919");
		return result;
	}

	/// <summary>
	/// Page 918 has a single option, "Scavenge!", leading to 924.
	/// </summary>
	protected EighthContinentPage CreatePage_918()
	{
		EighthContinentPage result = new EighthContinentPage("918");
		result.AddOption("Scavenge!", "924");
		return result;
	}

	/// <summary>
	/// Page 919 applies mind -6 and queues ten sound effects before offering the moth fight at 927.
	/// </summary>
	protected EighthContinentPage CreatePage_919()
	{
		EighthContinentPage result = new EighthContinentPage("919");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		// The calls come in pairs: the plain whoosh and then its crackle variant. Within each
		// pair, the second argument is 0.1 higher for the crackle and the third argument is
		// shared. The second argument rises across the pairs: 0.5, 1.8, 3.1, 4.5 and 6.
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 0.5f, 0.2f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 0.6f, 0.2f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 1.8f, 0.3f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 1.9f, 0.3f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 3.1f, 0.6f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 3.2f, 0.6f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 4.5f, 0.2f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 4.6f, 0.2f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 6f, 0.1f);
		result.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 6.1f, 0.1f);
		result.AddOption("Fight the giant moth!", "927");
		return result;
	}

	/// <summary>
	/// Page 920 gives mind +3 and leads only to 921.
	/// </summary>
	protected EighthContinentPage CreatePage_920()
	{
		EighthContinentPage result = new EighthContinentPage("920");
		result.AddPageVisitAction(new AlterMindPageVisitAction(3));
		result.AddOption("Scavenge.", "921");
		return result;
	}

	/// <summary>
	/// Page 922 adds three ITEM_ID_INSECT_PICK_N_MIX and counts a successful scavenge. The beetle
	/// options are missing here, unlike on 917 and 925.
	/// </summary>
	protected EighthContinentPage CreatePage_922()
	{
		EighthContinentPage result = new EighthContinentPage("922");
		result.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 3));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption("Go for the crane fly?", "917", new PageNotVisitedOptionCondition("917"));
		result.AddOption("Go for the housefly?", "918", new PageNotVisitedOptionCondition("918"));
		result.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		result.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		result.AddOption("It's time to get past the fence.", "919");
		return result;
	}

	/// <summary>
	/// Page 923 applies mind -7 and still adds one ITEM_ID_INSECT_PICK_N_MIX. Its "Scavenge the
	/// beetle again?" option to 1241 has no condition, while other pages gate 1241 on 921 being
	/// visited and 922 not.
	/// </summary>
	protected EighthContinentPage CreatePage_923()
	{
		EighthContinentPage result = new EighthContinentPage("923");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		result.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 1));
		result.AddOption("The pain is almost as bad as the humiliation. It's time to get past the fence.", "919");
		result.AddOption("Scavenge the beetle again?", "1241");
		result.AddOption("Go for the crane fly instead?", "917", new PageNotVisitedOptionCondition("917"));
		result.AddOption("Go for the housefly?", "918", new PageNotVisitedOptionCondition("918"));
		result.AddOption("Try scavenging from the housefly once again?", "1240", new AndOptionCondition(new PageVisitedOptionCondition("918"), new PageNotVisitedOptionCondition("925")));
		result.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		return result;
	}

	/// <summary>
	/// Page 925 adds two ITEM_ID_INSECT_PICK_N_MIX and counts a successful scavenge. Because 925 is
	/// now visited, the housefly retry to 1240 disappears from 914, 916, 917, 922 and 923.
	/// </summary>
	protected EighthContinentPage CreatePage_925()
	{
		EighthContinentPage result = new EighthContinentPage("925");
		result.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 2));
		// This queues a combat card action for "go_for_the_gaps" with the value -1. It is the only
		// combat card change in this file.
		result.AddPageVisitAction(new AddCombatCardPageVisitAction("go_for_the_gaps", -1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption("Go for the crane fly?", "917", new PageNotVisitedOptionCondition("917"));
		result.AddOption("Scavenge from the beetle?", "916", new PageNotVisitedOptionCondition("916"));
		result.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		result.AddOption("Will you ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		result.AddOption("It's time to get past the fence.", "919");
		return result;
	}

	/// <summary>
	/// Page 926 applies mind -7 and offers an ungated retry of the fly at 1240, plus the usual
	/// gated alternatives and the exit to 919.
	/// </summary>
	protected EighthContinentPage CreatePage_926()
	{
		EighthContinentPage result = new EighthContinentPage("926");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		result.AddOption("Scavenge from the fly once again?", "1240");
		result.AddOption("Go for the crane fly instead?", "917", new PageNotVisitedOptionCondition("917"));
		result.AddOption("Scavenge from the beetle?", "916", new PageNotVisitedOptionCondition("916"));
		result.AddOption("Have another go at the beetle?", "1241", new AndOptionCondition(new PageVisitedOptionCondition("921"), new PageNotVisitedOptionCondition("922")));
		result.AddOption("Will you instead ask Keaton about the barricade?", "914", new PageNotVisitedOptionCondition("914"));
		result.AddOption("It's time to get past the fence.", "919");
		return result;
	}

	/// <summary>
	/// Page 928 gives mind +1 and increments "fights_won". It then takes the same 1026 split as 915
	/// and 929.
	/// </summary>
	protected EighthContinentPage CreatePage_928()
	{
		EighthContinentPage result = new EighthContinentPage("928");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		result.AddOption("\"That wasn't a moth!\"", "961", new PageNotVisitedOptionCondition("1026"));
		result.AddOption("\"That wasn't a moth!\"", "965", new PageVisitedOptionCondition("1026"));
		return result;
	}

	/// <summary>
	/// Page 929 queues a sound, mind -7, body +5 and a "fights_lost" increment. Its exits match
	/// 928's, so a win and a loss both rejoin at 961 or 965.
	/// </summary>
	protected EighthContinentPage CreatePage_929()
	{
		EighthContinentPage result = new EighthContinentPage("929");
		result.AddSoundEffect("sounds/zap", 0.5f, 1f);
		result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		result.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		result.AddOption("\"That wasn't a moth!\"", "961", new PageNotVisitedOptionCondition("1026"));
		result.AddOption("\"That wasn't a moth!\"", "965", new PageVisitedOptionCondition("1026"));
		return result;
	}

	/// <summary>
	/// Page 930 gives mind +1 and offers continuing (942) or the northern shore (943).
	/// </summary>
	protected EighthContinentPage CreatePage_930()
	{
		EighthContinentPage result = new EighthContinentPage("930");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddOption("Continue on?", "942");
		result.AddOption("Give up, and head for the northern shore?", "943");
		return result;
	}

	/// <summary>
	/// Page 931 offers three stances toward the encounter, leading to 2184, 2185 and 2186, with no
	/// actions.
	/// </summary>
	protected EighthContinentPage CreatePage_931()
	{
		EighthContinentPage result = new EighthContinentPage("931");
		result.AddOption("Attack?", "2184");
		result.AddOption("Stand back, defensive and ready?", "2185");
		result.AddOption("Step forward, hand out to be shaken?", "2186");
		return result;
	}

	/// <summary>
	/// Page 932 is one of four pages (932, 933, 936, 939) offering the crossing at the same cash
	/// thresholds. It gives mind +1.
	/// </summary>
	protected EighthContinentPage CreatePage_932()
	{
		EighthContinentPage result = new EighthContinentPage("932");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		// Reading both thresholds as strict, the two paid options split at 16. Cash of 16 or more
		// shows only "Yes please." (935, which takes 16). Cash of 11 to 15 shows only "Yes." (938,
		// which sets cash to 0). For example, 20 leaves 4, 13 leaves 0, and at 10 or below neither
		// option shows.
		result.AddOption(new Option("\"Yes please.\"", "935", new CashMoreThanOptionCondition(15)));
		result.AddOption("\"Yes.\"", "938", new AndOptionCondition(new CashLessThanOptionCondition_PlainOptionButton(16), new CashMoreThanOptionCondition(10)));
		result.AddOption("Ask the price?", "936");
		// The diamond offer needs ITEM_ID_DIAMOND_FRAGMENTS in the inventory and 2152 unvisited,
		// so it can be used only once.
		result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		result.AddOption("Consider other ways to get past this obstacle?", "937");
		result.AddOption("Ask if he has seen your family before doing anything else?", "950");
		result.AddOption("Trade first?", "2192");
		return result;
	}

	/// <summary>
	/// Page 933 has the same seven options as 932. Its only difference is mind -5 instead of +1.
	/// </summary>
	protected EighthContinentPage CreatePage_933()
	{
		EighthContinentPage result = new EighthContinentPage("933");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		result.AddOption(new Option("\"Yes please.\"", "935", new CashMoreThanOptionCondition(15)));
		result.AddOption("\"Yes.\"", "938", new AndOptionCondition(new CashLessThanOptionCondition_PlainOptionButton(16), new CashMoreThanOptionCondition(10)));
		result.AddOption("Ask the price?", "936");
		result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		result.AddOption("Consider other ways to get past this obstacle?", "937");
		result.AddOption("Ask if he has seen your family before doing anything else?", "950");
		result.AddOption("Trade first?", "2192");
		return result;
	}

	/// <summary>
	/// Page 934 applies mind -7 and offers attacking (949) or reassuring (939).
	/// </summary>
	protected EighthContinentPage CreatePage_934()
	{
		EighthContinentPage result = new EighthContinentPage("934");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		result.AddOption("Attack, while he is still in shock?", "949");
		result.AddOption("Try to reassure him that you mean him no harm, after all.", "939");
		return result;
	}

	/// <summary>
	/// Page 935 takes exactly 16 cash. It is reached only behind CashMoreThanOptionCondition(15),
	/// which keeps the balance from going below zero, and it plays the coins sound.
	/// </summary>
	protected EighthContinentPage CreatePage_935()
	{
		EighthContinentPage result = new EighthContinentPage("935");
		result.AddPageVisitAction(new AlterCashPageVisitAction(-16));
		result.AddSoundEffect("sounds/coins", 1f, 1f);
		result.AddOption("You start your journey across the tidal waters...", "948");
		return result;
	}

	/// <summary>
	/// Page 936 gives the price. It gives mind +1 and adds to "completionist", then offers deals
	/// gated by cash and by whether 937 and 950 were visited.
	/// </summary>
	protected EighthContinentPage CreatePage_936()
	{
		EighthContinentPage result = new EighthContinentPage("936");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		result.AddOption(new Option("\"Can't say fairer than that. It's a deal.\"", "935", new CashMoreThanOptionCondition(15)));
		// Here the _PlainOptionButton variant wraps the lower bound, whereas on 932, 933 and 939
		// it wraps the upper bound. The cash range, 11 to 15 when both bounds are strict, is the
		// same.
		result.AddOption("\"I don't have sixteen Hack... Will you accept what we have got?\"", "938", new AndOptionCondition(new CashLessThanOptionCondition(16), new CashMoreThanOptionCondition_PlainOptionButton(10)));
		// The haggling option to 947 uses the same over-15 gate as the full payment, so a player
		// who cannot afford 16 cannot haggle.
		result.AddOption(new Option("\"How about twelve?\"", "947", new CashMoreThanOptionCondition(15)));
		result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		result.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
		// After 937 has been visited, its "other ways" line is replaced by the two routes it
		// offers directly: swimming (941) and walking (940).
		result.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
		result.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
		result.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
		result.AddOption("Trade first?", "2192");
		return result;
	}

	/// <summary>
	/// Page 937 gives mind +1 and adds to "completionist". Walking (940), swimming (941) and
	/// trading (2192) are always offered.
	/// </summary>
	protected EighthContinentPage CreatePage_937()
	{
		EighthContinentPage result = new EighthContinentPage("937");
		result.AddPageVisitAction(new AlterMindPageVisitAction(1));
		result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// This option and the next both lead to 938 and share a cash range of 11 to 15. They
		// differ only on 936, so exactly one label shows: "after all" if the price was never
		// asked, or the "sixteen Hack" wording once it was.
		result.AddOption("Use the ferryman after all.", "938", new AndOptionCondition(new CashLessThanOptionCondition_PlainOptionButton(16), new PageNotVisitedOptionCondition("936"), new CashMoreThanOptionCondition(10)));
		result.AddOption("You don't have sixteen Hack... See if he will accept what you've got.", "938", new AndOptionCondition(new CashLessThanOptionCondition(16), new PageVisitedOptionCondition("936"), new CashMoreThanOptionCondition_PlainOptionButton(10)));
		result.AddOption("Ask the ferryman his price.", "936", new PageNotVisitedOptionCondition("936"));
		result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		result.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
		result.AddOption("Walk around the expanse of water.", "940");
		result.AddOption("Swim it.", "941");
		result.AddOption("Trade first?", "2192");
		return result;
	}

	/// <summary>
	/// Page 938 is the partial payment. It gives mind +3 and sets cash to 0 instead of subtracting,
	/// so whatever amount from 11 to 15 was held is all spent.
	/// </summary>
	protected EighthContinentPage CreatePage_938()
	{
		EighthContinentPage result = new EighthContinentPage("938");
		result.AddPageVisitAction(new AlterMindPageVisitAction(3));
		result.AddPageVisitAction(new SetCashPageVisitAction(0));
		result.AddSoundEffect("sounds/coins", 1f, 1f);
		result.AddOption("You start your journey across the tidal waters...", "948");
		return result;
	}

	/// <summary>
	/// Page 939 repeats 932's offer after the shock at 934, with mind -6. Here the price,
	/// other-ways and family options are hidden once their pages have been visited.
	/// </summary>
	protected EighthContinentPage CreatePage_939()
	{
		EighthContinentPage result = new EighthContinentPage("939");
		result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		result.AddOption(new Option("\"Yes please.\"", "935", new CashMoreThanOptionCondition(15)));
		result.AddOption("\"Yes.\"", "938", new AndOptionCondition(new CashLessThanOptionCondition_PlainOptionButton(16), new CashMoreThanOptionCondition(10)));
		result.AddOption("Ask the price?", "936", new PageNotVisitedOptionCondition("936"));
		result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(new PageNotVisitedOptionCondition("2152"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
		result.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
		result.AddOption("Ask if he has seen your family?", "950", new PageNotVisitedOptionCondition("950"));
		result.AddOption("Trade first?", "2192");
		return result;
	}

	/// <summary>
	/// Page 940, the walk around the water, applies body -7 and leads only to 944.
	/// </summary>
	protected EighthContinentPage CreatePage_940()
	{
		EighthContinentPage result = new EighthContinentPage("940");
		result.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
		result.AddOption("Within fifteen minutes, you are nearly half way around.", "944");
		return result;
	}
}

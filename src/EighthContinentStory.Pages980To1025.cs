public partial class EighthContinentStory : Story
{
	/// <summary>
	/// Builds the gate page whose choices depend on how the player got here. Each option is gated
	/// by whether page 970 or page 962 was visited, and several also test rope, sturdy gloves, the
	/// cricket bat or Body. Pages 982, 1001 and 1013 repeat this option list word for word, so a
	/// change here usually has to be copied to all four.
	/// </summary>
	protected EighthContinentPage CreatePage_980()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("980");
		// Shown only when page 970 has been visited. It routes to 979, which no branch tied to 962
		// reaches directly.
		eighthContinentPage.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
		// Repeats page 969 once 962 has been visited. Nothing on this page stops the player from
		// returning to it any number of times.
		eighthContinentPage.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
		// This option and the next both lead to 2203 and need rope without sturdy gloves. They
		// differ only in whether 962 or 970 was visited. If both pages were visited, both lines
		// appear side by side.
		eighthContinentPage.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		// Both routes to 2204 need the rope to be missing. This one needs 970 visited and the
		// later one needs 962 visited, mirroring the two rope lines above.
		eighthContinentPage.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		// The only fence option with no page-visited test, so it shows whenever rope and gloves
		// are both held. The two rope-only options require gloves to be missing, so with both
		// items held this line replaces them rather than joining them.
		eighthContinentPage.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		// This option and the next both go to 2069 and split on Body. At Body 30, "more than 29"
		// holds and "less than 30" fails, so this label shows. At Body 29 the reverse is true and
		// only the "beaten up" label shows. Each test is paired with 962 having been visited.
		eighthContinentPage.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyMoreThanOptionCondition(29)));
		eighthContinentPage.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyLessThanOptionCondition(30)));
		// Needs 962 visited, the cricket bat, and Body more than 24. Read strictly, Body 25 passes
		// and 24 fails, matching the [Body 25] label.
		eighthContinentPage.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT), new BodyMoreThanOptionCondition(24)));
		return eighthContinentPage;
	}

	/// <summary>
	/// Same gate choices as page 980. Visiting it also adds 1 to the "fights_won" counter before
	/// the options are shown.
	/// </summary>
	protected EighthContinentPage CreatePage_982()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("982");
		// Visit actions run when the page is entered. Each arrival here counts as one more won
		// fight, including repeat visits.
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		eighthContinentPage.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
		eighthContinentPage.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
		eighthContinentPage.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		eighthContinentPage.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		eighthContinentPage.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyMoreThanOptionCondition(29)));
		eighthContinentPage.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyLessThanOptionCondition(30)));
		eighthContinentPage.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT), new BodyMoreThanOptionCondition(24)));
		return eighthContinentPage;
	}

	/// <summary>
	/// Raises Mind by 3, switches the looping sound via the "stop" resource id, and offers a single
	/// route on to 986.
	/// </summary>
	protected EighthContinentPage CreatePage_983()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("983");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		eighthContinentPage.SetLoopSoundResourceId("stop");
		eighthContinentPage.AddOption("Time to try re-teaching them.", "986");
		return eighthContinentPage;
	}

	/// <summary>
	/// Lowers Mind by 6 and adds to the "completionist" counter. It offers a choice between 983
	/// (toward Keaton) and 985 (toward the door).
	/// </summary>
	protected EighthContinentPage CreatePage_984()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("984");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.SetLoopSoundResourceId("stop");
		eighthContinentPage.AddOption("Race towards the ridge, to help Keaton?", "983");
		eighthContinentPage.AddOption("Get through the door, to safety?", "985");
		return eighthContinentPage;
	}

	/// <summary>
	/// The only page here that sets a Mind death page ("2025"). It is registered before the -8 Mind
	/// change is queued on the same page.
	/// </summary>
	protected EighthContinentPage CreatePage_985()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("985");
		// The page id is stored on the page itself. Which page the Mind drop below sends the
		// player to is whatever the page machinery does with this id.
		eighthContinentPage.SetMindDeathPageId("2025");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		eighthContinentPage.SetLoopSoundResourceId("stop");
		eighthContinentPage.AddOption("You sink to your knees in despair.", "1014");
		return eighthContinentPage;
	}

	/// <summary>
	/// Mixed outcome: Body goes up 2, Mind goes down 6, and "fights_won" goes up by 1. The player
	/// then picks retreat (985) or staying (988).
	/// </summary>
	protected EighthContinentPage CreatePage_987()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("987");
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(2));
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		eighthContinentPage.AddOption("Will you retreat?", "985");
		eighthContinentPage.AddOption("Or will you wait here, regardless of the danger?", "988");
		return eighthContinentPage;
	}

	/// <summary>
	/// The most punishing stay-and-wait branch: Body -9 and Mind +8. Its body-death page is set to
	/// 1000, the same game-over page that 1012 can lead to.
	/// </summary>
	protected EighthContinentPage CreatePage_988()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("988");
		eighthContinentPage.SetBodyDeathPageId("1000");
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(8));
		// The only forward route is 985, so surviving this page still ends at the same despair
		// page as retreating from 987.
		eighthContinentPage.AddOption("When you come back round, you are unsure how much time has passed.", "985");
		return eighthContinentPage;
	}

	/// <summary>
	/// This page and 990 form a pair. Each offers the other only while the other is unvisited, so
	/// after both are seen only the 991 and 992 replies remain.
	/// </summary>
	protected EighthContinentPage CreatePage_989()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("989");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// Hidden once 990 has been visited, so the player cannot bounce between 989 and 990
		// forever.
		eighthContinentPage.AddOption("\"Where were you?\"", "990", new PageNotVisitedOptionCondition("990"));
		eighthContinentPage.AddOption("\"Then it's time to get to safety.\"", "991");
		eighthContinentPage.AddOption("\"Come on Keaton, nothing's bested you yet.\"", "992");
		return eighthContinentPage;
	}

	/// <summary>
	/// Mirror of 989 with the question swapped. Visiting it also adds 1 to "completionist".
	/// </summary>
	protected EighthContinentPage CreatePage_990()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("990");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// Hidden once 989 has been visited. After both pages are seen, the list here shrinks to
		// the two replies below.
		eighthContinentPage.AddOption("\"What was it?\"", "989", new PageNotVisitedOptionCondition("989"));
		eighthContinentPage.AddOption("\"Then it's time to get to safety.\"", "991");
		eighthContinentPage.AddOption("\"Come on Keaton, nothing's bested you yet.\"", "992");
		return eighthContinentPage;
	}

	/// <summary>
	/// Raises Mind by 2 and moves on to 993. Page 992 ends the same way but raises Mind by 3, so
	/// the choice on 989/990 only changes the Mind gain.
	/// </summary>
	protected EighthContinentPage CreatePage_991()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("991");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddOption("You are glad to be on your way.", "993");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_992()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("992");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		eighthContinentPage.AddOption("You are glad to be on your way.", "993");
		return eighthContinentPage;
	}

	/// <summary>
	/// Chapter 8 entry point. It shows a popup, records the checkpoint name, plays the chapter
	/// sound and sets the "ch_8" flag when visited.
	/// </summary>
	protected EighthContinentPage CreatePage_993()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("993");
		eighthContinentPage.SetPopupMessage("Chapter 8:\nJourney's End");
		// A field, not a setter call. The value "Chapter 8" matches the popup text above and the
		// flag name below, so keep the three consistent when renumbering chapters.
		eighthContinentPage.checkpointName = "Chapter 8";
		eighthContinentPage.AddSoundEffect("sounds/glory_and_wind", 0f, 1f);
		eighthContinentPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_8"));
		// All three look-around options need the binoculars item. Without it, only "Press on?"
		// remains and the player goes straight to 997.
		eighthContinentPage.AddOption("Examine the building's entrance?", "994", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		eighthContinentPage.AddOption("Look at the pier that casts itself across the water southward?", "995", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		eighthContinentPage.AddOption("See what you can make out by studying the windows?", "996", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		eighthContinentPage.AddOption("Press on?", "997");
		return eighthContinentPage;
	}

	/// <summary>
	/// One of three binocular sub-pages (994, 995, 996). Each offers the other two only while they
	/// are unvisited and the binoculars are held, so every view can be seen at most once per path.
	/// </summary>
	protected EighthContinentPage CreatePage_994()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("994");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Look at the pier that casts itself across the water southward?", "995", new AndOptionCondition(new PageNotVisitedOptionCondition("995"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		eighthContinentPage.AddOption("See what you can make out by studying the windows?", "996", new AndOptionCondition(new PageNotVisitedOptionCondition("996"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		// Unconditional, so the page always has at least this exit, even after the other two views
		// are used up.
		eighthContinentPage.AddOption("Time to get inside.", "997");
		return eighthContinentPage;
	}

	/// <summary>
	/// Same pattern as 994 with its own entry removed. Visiting it counts toward "completionist"
	/// but changes no stats.
	/// </summary>
	protected EighthContinentPage CreatePage_995()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("995");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Examine the activity at the building's entrance?", "994", new AndOptionCondition(new PageNotVisitedOptionCondition("994"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		eighthContinentPage.AddOption("See what you can make out by studying the windows?", "996", new AndOptionCondition(new PageNotVisitedOptionCondition("996"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		eighthContinentPage.AddOption("Time to get inside.", "997");
		return eighthContinentPage;
	}

	/// <summary>
	/// Same pattern as 994 and 995. It is the only one of the three that also changes a stat (Mind
	/// +1).
	/// </summary>
	protected EighthContinentPage CreatePage_996()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("996");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Examine the activity at the building's entrance?", "994", new AndOptionCondition(new PageNotVisitedOptionCondition("994"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		eighthContinentPage.AddOption("Look at the pier that casts itself across the water southward?", "995", new AndOptionCondition(new PageNotVisitedOptionCondition("995"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		eighthContinentPage.AddOption("Time to get inside.", "997");
		return eighthContinentPage;
	}

	/// <summary>
	/// Reaching the doorman costs 5 Body on entry. The "pass" question only appears if the entrance
	/// was watched through the binoculars on page 994.
	/// </summary>
	protected EighthContinentPage CreatePage_997()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("997");
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
		eighthContinentPage.AddOption("\"Where did you get the cigarette?\"", "998");
		eighthContinentPage.AddOption("\"May we enter? We've had a tiring day...\"", "999");
		eighthContinentPage.AddOption("\"What's the fee, doorman?\"", "1005");
		// Tied to page 994, so a player without binoculars, or one who skipped that view, never
		// sees the route to 1002 from here.
		eighthContinentPage.AddOption("\"I saw that you waved the last man through... do we need a pass or something?\"", "1002", new PageVisitedOptionCondition("994"));
		return eighthContinentPage;
	}

	/// <summary>
	/// Lowers Mind by 5. All three replies lead into the same toll, confrontation or plea pages
	/// (1005, 1003, 1004) used across the doorman conversation.
	/// </summary>
	protected EighthContinentPage CreatePage_998()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("998");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		eighthContinentPage.AddOption("\"How much?\"", "1005");
		eighthContinentPage.AddOption("\"We won't be paying. Move aside, joker.\"", "1003");
		eighthContinentPage.AddOption("\"Look, we've had a tiring day... perhaps you could just let us in without any further hassle?\"", "1004");
		return eighthContinentPage;
	}

	/// <summary>
	/// Lowers Mind by 6. Two different retorts both lead to 1003, so the wording changes but the
	/// outcome does not.
	/// </summary>
	protected EighthContinentPage CreatePage_999()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("999");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddOption("\"Are you joking?\"", "1003");
		eighthContinentPage.AddOption("\"If this is a nursery, I guess that makes you a wet nurse.\"", "1003");
		eighthContinentPage.AddOption("\"Look. We'll pay.\"", "1005");
		eighthContinentPage.AddOption("\"Please let us through, can't you see we're exhausted?\"", "1004");
		return eighthContinentPage;
	}

	/// <summary>
	/// Game-over page for a lost fight. It adds 1 to "fights_lost" and offers a single option to
	/// 503.
	/// </summary>
	protected EighthContinentPage CreatePage_1000()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1000");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	/// <summary>
	/// Recovery after a fight: Body +5 and "fights_lost" +1. The player then returns to the same
	/// gate choices as 980.
	/// </summary>
	protected EighthContinentPage CreatePage_1001()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1001");
		// Visiting 1001 is also one of the three conditions page 1012 checks to decide whether
		// Keaton is also beaten.
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		eighthContinentPage.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
		eighthContinentPage.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
		eighthContinentPage.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		eighthContinentPage.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		eighthContinentPage.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyMoreThanOptionCondition(29)));
		eighthContinentPage.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyLessThanOptionCondition(30)));
		eighthContinentPage.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT), new BodyMoreThanOptionCondition(24)));
		return eighthContinentPage;
	}

	/// <summary>
	/// Raises Mind by 2. Two options, the challenge and the lie, both lead to 1009, so the player's
	/// wording does not change the outcome.
	/// </summary>
	protected EighthContinentPage CreatePage_1002()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1002");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddOption("\"You're quite the comedian aren't you?\"", "1003");
		eighthContinentPage.AddOption("\"In that case, how much?\"", "1005");
		eighthContinentPage.AddOption("\"It wasn't a pass at all, was it? Who are you trying to kid?\"", "1009");
		eighthContinentPage.AddOption("Lie to the man, saying, \"I have a pass.\"", "1009");
		return eighthContinentPage;
	}

	/// <summary>
	/// The confrontation result: Mind +1 and Body -5, then the walk to 1006. Page 1006 later checks
	/// whether this page was visited to choose the greeting.
	/// </summary>
	protected EighthContinentPage CreatePage_1003()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1003");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
		eighthContinentPage.AddOption("You walk swiftly over the bridge towards the Tradestation entrance.", "1006");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1004()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1004");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddOption("\"How much?\"", "1005");
		eighthContinentPage.AddOption("\"Watch your mouth, cretin.\"", "1003");
		eighthContinentPage.AddOption("\"I saw that you waved the last man through... do we need a pass or something?\"", "1002", new PageVisitedOptionCondition("994"));
		return eighthContinentPage;
	}

	/// <summary>
	/// Toll page. The two cash tests split at six Hack: with 6 cash, "more than 5" holds and only
	/// the paying line shows; with 5 cash, "less than 6" holds and only the refusal shows.
	/// </summary>
	protected EighthContinentPage CreatePage_1005()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1005");
		// Built through the Option constructor rather than the three-argument AddOption used
		// elsewhere. The target 1008 deducts exactly 6 cash, matching the "Six Hack" text.
		eighthContinentPage.AddOption(new Option("\"Ok. Six Hack it is.\"", "1008", new CashMoreThanOptionCondition(5)));
		eighthContinentPage.AddOption(new Option("\"We don't have that much Hack...\"", "1003", new CashLessThanOptionCondition(6)));
		// Unconditional, so the page keeps an exit whatever the cash value.
		eighthContinentPage.AddOption("\"On second thoughts, how about you let us in for nothing?\"", "1003");
		return eighthContinentPage;
	}

	/// <summary>
	/// Greeting chosen by history: 1003 leads to 1007, 1008 leads to 1010, and 1009 leads to 1011.
	/// Every option in this document that enters 1006 comes from one of those three pages. If more
	/// than one of them was visited on a path, more than one line shows.
	/// </summary>
	protected EighthContinentPage CreatePage_1006()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1006");
		eighthContinentPage.AddOption("\"About time someone put Stetson back in his holster.\"", "1007", new PageVisitedOptionCondition("1003"));
		eighthContinentPage.AddOption("\"I see Stetson extorted his usual toll from you?\"", "1010", new PageVisitedOptionCondition("1008"));
		eighthContinentPage.AddOption("\"Managed to outwit Stetson I take it?\"", "1011", new PageVisitedOptionCondition("1009"));
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1007()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1007");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		eighthContinentPage.AddOption("Eliot says, \"Best let's get inside, eh?\"", "1015");
		return eighthContinentPage;
	}

	/// <summary>
	/// Pays the toll: Mind -7 and cash -6, with the coin sound. The cash change is not guarded
	/// here; the gate is the "more than 5" cash test on 1005.
	/// </summary>
	protected EighthContinentPage CreatePage_1008()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1008");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-6));
		eighthContinentPage.AddSoundEffect("sounds/coins", 1f, 1f);
		eighthContinentPage.AddOption("You walk swiftly over the bridge towards the Tradestation entrance.", "1006");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1009()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1009");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddOption("You walk swiftly over the bridge towards the Tradestation entrance.", "1006");
		return eighthContinentPage;
	}

	/// <summary>
	/// Adds 6 cash back, the same amount 1008 removes, along with Mind +1. This page is reached
	/// only through the 1008-visited option on 1006.
	/// </summary>
	protected EighthContinentPage CreatePage_1010()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1010");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(6));
		eighthContinentPage.AddOption("Eliot says, \"Best let's get inside, eh?\"", "1015");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1011()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1011");
		eighthContinentPage.AddOption("Eliot says, \"Best let's get inside, eh?\"", "1015");
		return eighthContinentPage;
	}

	/// <summary>
	/// Loss branch with a choice that depends on history. The Or condition and the And-of-negations
	/// condition are complements. If any of 893, 1013 or 1001 was visited, only the route to 1000
	/// shows; if none was, only the route to 1013 shows.
	/// </summary>
	protected EighthContinentPage CreatePage_1012()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1012");
		// Counts the loss on entry, before the player picks a route. Reaching 1000 afterward adds
		// a second increment to the same counter.
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		eighthContinentPage.AddOption("To your left, you hear Keaton grunting as he too is overcome...", "1000", new OrOptionCondition(new PageVisitedOptionCondition("893"), new PageVisitedOptionCondition("1013"), new PageVisitedOptionCondition("1001")));
		// Sending the player to 1013 makes 1013 visited. A later return to this page therefore
		// offers only the game-over route to 1000, so the reprieve works once.
		eighthContinentPage.AddOption("If you can just hold out long enough for Keaton to come to your aid!", "1013", new AndOptionCondition(new PageNotVisitedOptionCondition("893"), new PageNotVisitedOptionCondition("1013"), new PageNotVisitedOptionCondition("1001")));
		return eighthContinentPage;
	}

	/// <summary>
	/// Same recovery as 1001 (Body +5, "fights_lost" +1) and the same gate options as 980. It is
	/// the reprieve target of page 1012.
	/// </summary>
	protected EighthContinentPage CreatePage_1013()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1013");
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		eighthContinentPage.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
		eighthContinentPage.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
		eighthContinentPage.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("970"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		eighthContinentPage.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		eighthContinentPage.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		eighthContinentPage.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyMoreThanOptionCondition(29)));
		eighthContinentPage.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(new PageVisitedOptionCondition("962"), new BodyLessThanOptionCondition(30)));
		eighthContinentPage.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(new PageVisitedOptionCondition("962"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT), new BodyMoreThanOptionCondition(24)));
		return eighthContinentPage;
	}

	/// <summary>
	/// Two questions, both reachable here without conditions. Their target pages, 989 and 990, then
	/// hide each other once visited.
	/// </summary>
	protected EighthContinentPage CreatePage_1014()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1014");
		eighthContinentPage.AddOption("\"What was that thing that attacked you?\"", "989");
		eighthContinentPage.AddOption("\"Where were you?\"", "990");
		return eighthContinentPage;
	}

	/// <summary>
	/// Opens the conversation with Eliot. The three topics lead to 1016, 1017 and 1018, whose own
	/// options enforce which topics remain.
	/// </summary>
	protected EighthContinentPage CreatePage_1015()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1015");
		eighthContinentPage.AddOption("Ask if he's seen your family?", "1016");
		eighthContinentPage.AddOption("Ask if you can trade some wares?", "1017");
		eighthContinentPage.AddOption("Ask if there is any means of reaching the 8th Continent?", "1018");
		return eighthContinentPage;
	}

	/// <summary>
	/// Family topic. It is the only one of the three that offers the exit to 1019 unconditionally.
	/// </summary>
	protected EighthContinentPage CreatePage_1016()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1016");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Ask if you can trade some wares?", "1017", new PageNotVisitedOptionCondition("1017"));
		eighthContinentPage.AddOption("Ask if there is any means of reaching the 8th Continent?", "1018", new PageNotVisitedOptionCondition("1018"));
		eighthContinentPage.AddOption("You've nothing more to say.", "1019");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1017()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1017");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		// This line and 377 hide topics already covered. On 1017 and 1018 the exit needs 1016 to
		// have been visited.
		eighthContinentPage.AddOption("Ask if he's seen your family?", "1016", new PageNotVisitedOptionCondition("1016"));
		eighthContinentPage.AddOption("Ask if there is any means of reaching the 8th Continent?", "1018", new PageNotVisitedOptionCondition("1018"));
		// Example: after visiting 1017 and then 1018 without asking about family, 1018 offers only
		// the route to 1016. The family question cannot be skipped before leaving.
		eighthContinentPage.AddOption("You've nothing more to say.", "1019", new PageVisitedOptionCondition("1016"));
		return eighthContinentPage;
	}

	/// <summary>
	/// Mirror of 1017 for the 8th Continent topic, with the same rule that the exit waits until
	/// 1016 has been visited.
	/// </summary>
	protected EighthContinentPage CreatePage_1018()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1018");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Ask if he's seen your family?", "1016", new PageNotVisitedOptionCondition("1016"));
		eighthContinentPage.AddOption("Ask if you can trade some wares?", "1017", new PageNotVisitedOptionCondition("1017"));
		eighthContinentPage.AddOption("You've nothing more to say.", "1019", new PageVisitedOptionCondition("1016"));
		return eighthContinentPage;
	}

	/// <summary>
	/// Raises Mind by 5. From 1021 the player can only go on to 1020, so both branches converge
	/// there.
	/// </summary>
	protected EighthContinentPage CreatePage_1019()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1019");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
		eighthContinentPage.AddOption("Ask if Keaton thought that Eliot was possibly lying about having not seen your family?", "1021");
		eighthContinentPage.AddOption("Ask what Keaton will now do, considering you are safely at the Tradestation?", "1020");
		return eighthContinentPage;
	}

	/// <summary>
	/// Lowers Mind by 2. Both choices lead to 1023, with washing (1022) giving extra Mind, Body and
	/// "completionist" along the way.
	/// </summary>
	protected EighthContinentPage CreatePage_1020()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1020");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-2));
		eighthContinentPage.AddOption("Wash yourself?", "1022");
		eighthContinentPage.AddOption("Go straight to sleep?", "1023");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1021()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1021");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddOption("Ask what Keaton will do now?", "1020");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1022()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1022");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(6));
		eighthContinentPage.AddOption("You place your bag at the foot of a nearby bed.", "1023");
		return eighthContinentPage;
	}

	/// <summary>
	/// Raises Mind by 1 and leads only to 1024, the next chapter's opening page.
	/// </summary>
	protected EighthContinentPage CreatePage_1023()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1023");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddOption("You sleep.", "1024");
		return eighthContinentPage;
	}

	/// <summary>
	/// Chapter 9 entry point, built the same way as 993: popup, checkpointName, the same sound and
	/// the "ch_9" flag. It also adds 8 Body as a rest bonus when visited.
	/// </summary>
	protected EighthContinentPage CreatePage_1024()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1024");
		eighthContinentPage.SetPopupMessage("Chapter 9:\nNews");
		eighthContinentPage.checkpointName = "Chapter 9";
		eighthContinentPage.AddSoundEffect("sounds/glory_and_wind", 0f, 1f);
		eighthContinentPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_9"));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(8));
		eighthContinentPage.AddOption("Will you inspect the note immediately?", "1027");
		eighthContinentPage.AddOption("Or will you race outside, and see if he's already gone?", "1028");
		return eighthContinentPage;
	}

	/// <summary>
	/// Lowers Mind by 6 and offers to keep scavenging (1242) or move on (931). No page in this
	/// document links here, so its callers are elsewhere in the story.
	/// </summary>
	protected EighthContinentPage CreatePage_1025()
	{
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1025");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddOption("Scavenge further?", "1242");
		eighthContinentPage.AddOption("Give up and move on?", "931");
		return eighthContinentPage;
	}
}

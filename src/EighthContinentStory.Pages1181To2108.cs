public partial class EighthContinentStory : Story {
	/// <summary>
	/// Reached after a lost fight. It increments fights_lost, and its only option leads to 1190,
	/// whose only option leads to 1182, so this page, 1190 and 1182 form a fixed chain.
	/// </summary>
	protected EighthContinentPage CreatePage_1181() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1181");
		// Page 2037 has no visit actions, and its only option is "Your adventure is over." leading
		// to 503. Pages 2104 to 2107 follow the same pattern with 2020.
		eighthContinentPage.SetMindDeathPageId("2037");
		// Visit actions are registered in the order they are added, so the mind change of -8 comes
		// before the body change of +5 and before the counter increment.
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		eighthContinentPage.AddOption("You look up at your saviour.", "1190");
		return eighthContinentPage;
	}

	/// <summary>
	/// The three item checks are independent of each other. A player holding rope, handcuffs and
	/// cricket bat sees all three item options. A player holding none sees only the last one.
	/// </summary>
	protected EighthContinentPage CreatePage_1182() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1182");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Use your rope?", "2156", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
		eighthContinentPage.AddOption("A perfect moment to deploy your handcuffs!", "2157", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));
		eighthContinentPage.AddOption("Threaten the Cyclops with your cricket bat, to buy time?", "2158", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT));
		// This option has no condition, so the page always offers a way on, even with an empty
		// inventory.
		eighthContinentPage.AddOption("You wait for your ally to find something suitable.", "2159");
		return eighthContinentPage;
	}

	/// <summary>
	/// Winning branch of a scavenge. It increments both scavenges_won and completionist, then
	/// splits the options on whether a battery is held.
	/// </summary>
	protected EighthContinentPage CreatePage_1184() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1184");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		// The first two options check that the battery is present and the third checks that it is
		// missing. With a battery, 1186 and 1187 are offered. Without one, only the third option
		// shows, and it also targets 1187, so 1187 stays reachable either way.
		eighthContinentPage.AddOption("Hack the safe?", "1186", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		// This option uses the PlainOptionButton variant of the presence check, while the line
		// above uses the other variant. Both are keyed on the same battery item id.
		eighthContinentPage.AddOption("Get straight back to the Tradestation?", "1187", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		eighthContinentPage.AddOption("No battery! Scuppered at the final hurdle!", "1187", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		return eighthContinentPage;
	}

	/// <summary>
	/// Losing branch: mind and body both drop by 6. The player can try again through 1246 or give
	/// up and go to 1187.
	/// </summary>
	protected EighthContinentPage CreatePage_1185() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1185");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		eighthContinentPage.AddOption("Scavenge further?", "1246");
		eighthContinentPage.AddOption("Get going?", "1187");
		return eighthContinentPage;
	}

	/// <summary>
	/// Pages 1184, 1185, 1189 and 1191 all lead here when the attempt ends without the loot. It
	/// pays 10 cash and then forwards to 1192, which branches on steal_from_slayne.
	/// </summary>
	protected EighthContinentPage CreatePage_1187() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1187");
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(10));
		eighthContinentPage.AddOption("\"I think I have found something else, however, of even more value, Slayne...\"", "1192");
		return eighthContinentPage;
	}

	/// <summary>
	/// Successful hack. It increments hacks_won and completionist, then forwards to 2090, where the
	/// player chooses what to place.
	/// </summary>
	protected EighthContinentPage CreatePage_1188() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1188");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("But... what is that hissing sound?", "2090");
		return eighthContinentPage;
	}

	/// <summary>
	/// Failed hack: mind -7 and body -4. The options mirror the battery split on 1184, so retrying
	/// through 1186 needs a battery, while 1187 is reachable with or without one.
	/// </summary>
	protected EighthContinentPage CreatePage_1189() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1189");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		eighthContinentPage.AddOption("Hack again?", "1186", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		eighthContinentPage.AddOption("Admit defeat, and get back to the Tradestation?", "1187", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		eighthContinentPage.AddOption("With no battery in your possession, you'll have to admit defeat.", "1187", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		return eighthContinentPage;
	}

	/// <summary>
	/// Pass-through page with no visit actions. It only forwards to 1182.
	/// </summary>
	protected EighthContinentPage CreatePage_1190() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1190");
		eighthContinentPage.AddOption("\"Got him!\" he says.", "1182");
		return eighthContinentPage;
	}

	/// <summary>
	/// Only the body changes here, by -7. Option 1183 retries the scavenge and 1187 gives up.
	/// </summary>
	protected EighthContinentPage CreatePage_1191() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1191");
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
		eighthContinentPage.AddOption("Scavenge anyway?", "1183");
		eighthContinentPage.AddOption("Admit defeat, and get back to the Tradestation?", "1187");
		return eighthContinentPage;
	}

	/// <summary>
	/// Mind +10, then a branch on steal_from_slayne. In these pages the counter changes only on
	/// 1196, which adds 1, so it is zero or more, and exactly one of the two conditions holds. For
	/// example, after one visit to 1196 the counter is 1, 1 &gt; 0 is true, and only the route to
	/// 1194 shows.
	/// </summary>
	protected EighthContinentPage CreatePage_1192() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1192");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(10));
		// Both options carry the same text, so the player sees a single choice whose target is set
		// by the counter.
		eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1194", new CounterMoreThanOptionCondition("steal_from_slayne", 0));
		eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1195", new CounterEqualToOptionCondition("steal_from_slayne", 0));
		return eighthContinentPage;
	}

	/// <summary>
	/// Hub for dealing with Slayne; 1195, 1201 and 1202 return here with "Continue.". Most options
	/// are gated on pages visited or not visited, so each task is offered once and then drops away
	/// after its follow-up page is seen.
	/// </summary>
	protected EighthContinentPage CreatePage_1193() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1193");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		// The infestation options are gated step by step. Option 1051 needs 1048 seen and 1051
		// unseen. Option 1029 needs 1051 seen and 1136 unseen. Option 2113 needs 1136 seen and
		// 1137 unseen. Each option therefore appears only after the previous step and hides once
		// its own later page is visited.
		eighthContinentPage.AddOption("\"Where's this infestation you mentioned?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		eighthContinentPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
		// The only unconditional option. It keeps the hub from ever having no options after all
		// the one-time offers are used up.
		eighthContinentPage.AddOption("\"May I see what you have for sale before I go?\"", "1049");
		// The AndOptionCondition joins a not-yet-visited check with an item check. The card offer
		// therefore shows only until 1067 is visited, and only while the card is held.
		eighthContinentPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		// This option is keyed only on the sealed box. Page 1966 removes that item, so the option
		// disappears after 1966 unless the box is gained again.
		eighthContinentPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		return eighthContinentPage;
	}

	/// <summary>
	/// Same options as 1193, but with mind -6 instead of +1. Pages 1192 and 1199 send the player
	/// here when steal_from_slayne is above zero, so a theft costs mind when reporting back. Any
	/// edit to the option list has to be made in both pages.
	/// </summary>
	protected EighthContinentPage CreatePage_1194() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1194");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddOption("\"Where's this infestation you mentioned?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		eighthContinentPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
		eighthContinentPage.AddOption("\"May I see what you have for sale before I go?\"", "1049");
		eighthContinentPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		eighthContinentPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		return eighthContinentPage;
	}

	/// <summary>
	/// Reward on the 1192 route for a player who has not stolen: 25 cash and provisions with 7,
	/// then back to the hub 1193.
	/// </summary>
	protected EighthContinentPage CreatePage_1195() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1195");
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(25));
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 7));
		eighthContinentPage.AddOption("Continue.", "1193");
		return eighthContinentPage;
	}

	/// <summary>
	/// Taking a share of the loot: mind -6, cash +6, provisions with 2, batteries with 3, and
	/// steal_from_slayne +1. That increment takes the counter from 0 to 1, which later makes 1199
	/// send the player to 1194 instead of 1200.
	/// </summary>
	protected EighthContinentPage CreatePage_1196() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1196");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(6));
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 3));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("steal_from_slayne", 1));
		eighthContinentPage.AddOption("You head south.", "1198");
		return eighthContinentPage;
	}

	/// <summary>
	/// Returning the loot untouched gives a small mind gain and leaves the counter alone. If the
	/// counter is still 0, 1199 takes the 1200 branch.
	/// </summary>
	protected EighthContinentPage CreatePage_1197() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1197");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddOption("You head south.", "1198");
		return eighthContinentPage;
	}

	/// <summary>
	/// Both loot choices on 2095 (1196 and 1197) meet here. It pays 20 cash and then forwards to
	/// 1199.
	/// </summary>
	protected EighthContinentPage CreatePage_1198() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1198");
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(20));
		eighthContinentPage.AddOption("\"I think I have found something else, however, of more value Slayne...\"", "1199");
		return eighthContinentPage;
	}

	/// <summary>
	/// Same branching as 1192, but the zero-counter route goes to 1200 instead of 1195.
	/// </summary>
	protected EighthContinentPage CreatePage_1199() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1199");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(10));
		eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1194", new CounterMoreThanOptionCondition("steal_from_slayne", 0));
		eighthContinentPage.AddOption("You politely remind Slayne of your presence.", "1200", new CounterEqualToOptionCondition("steal_from_slayne", 0));
		return eighthContinentPage;
	}

	/// <summary>
	/// Reward for returning the loot untouched: mind +3, cash +10, batteries and provisions. The
	/// player then chooses a combat card (1201) or 6 more cash (1202). For example, taking 1202
	/// after 1198 adds 20 + 10 + 6 = 36 cash in total.
	/// </summary>
	protected EighthContinentPage CreatePage_1200() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1200");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(10));
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 3));
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
		eighthContinentPage.AddOption("\"Yes please, I would like the Combat Card very much.\"", "1201");
		eighthContinentPage.AddOption("\"A financial boost of Hack would be of more immediate help.\"", "1202");
		return eighthContinentPage;
	}

	/// <summary>
	/// Both reward choices from 1200 return to the same hub, 1193. The combat-card action is given
	/// the card id and a second argument of -1, as written.
	/// </summary>
	protected EighthContinentPage CreatePage_1201() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1201");
		eighthContinentPage.AddPageVisitAction(new AddCombatCardPageVisitAction("attack_the_back_mystery", -1));
		eighthContinentPage.AddOption("Continue.", "1193");
		return eighthContinentPage;
	}

	/// <summary>
	/// The cash alternative to 1201. It adds 6 and returns to the same hub.
	/// </summary>
	protected EighthContinentPage CreatePage_1202() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1202");
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(6));
		eighthContinentPage.AddOption("Continue.", "1193");
		return eighthContinentPage;
	}

	/// <summary>
	/// Pages 1203, 1204 and 1205 differ only in the mind change (+4, +4 and +1). All three continue
	/// to 2116.
	/// </summary>
	protected EighthContinentPage CreatePage_1203() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1203");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
		eighthContinentPage.AddOption("Suddenly, an alarm starts blaring!", "2116");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1204() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1204");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
		eighthContinentPage.AddOption("Suddenly, an alarm starts blaring!", "2116");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_1205() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1205");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddOption("Suddenly, an alarm starts blaring!", "2116");
		return eighthContinentPage;
	}

	/// <summary>
	/// Branches on whether 706 has been visited. If it has not, two options show (701 and 100). If
	/// it has, only 1361 shows. The conditions are exact opposites, so the page is never without an
	/// option.
	/// </summary>
	protected EighthContinentPage CreatePage_1322() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1322");
		eighthContinentPage.AddOption("Will you search the camper van now?", "701", new PageNotVisitedOptionCondition("706"));
		eighthContinentPage.AddOption("Or, after your lucky escape, will you press on?", "100", new PageNotVisitedOptionCondition("706"));
		eighthContinentPage.AddOption("Time to hit the road.", "1361", new PageVisitedOptionCondition("706"));
		return eighthContinentPage;
	}

	/// <summary>
	/// The present and missing checks are on the same aerial photo item, so only one of the two
	/// options applies at a time. Pages 1362, 2105, 2106 and 2107 each remove the photo, so a visit
	/// here after any of them goes straight to 100.
	/// </summary>
	protected EighthContinentPage CreatePage_1361() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1361");
		eighthContinentPage.AddOption("\"And you almost got away with it, too,\" comes a voice behind you.", "1362", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		eighthContinentPage.AddOption("Continue.", "100", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		return eighthContinentPage;
	}

	/// <summary>
	/// Removes the aerial photo that unlocked this page on 1361, so the 1362 branch cannot repeat
	/// while the photo is gone.
	/// </summary>
	protected EighthContinentPage CreatePage_1362() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1362");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		eighthContinentPage.AddOption("You bid him farewell.", "100");
		return eighthContinentPage;
	}

	/// <summary>
	/// Handing over the sealed box. It adds diamond fragments, which enable the diamond option on
	/// 2090, and removes the box, which hides the box option on 1193 and 1194. The remaining
	/// options form a larger version of the Slayne hub.
	/// </summary>
	protected EighthContinentPage CreatePage_1966() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1966");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
		// Uses the single-argument form of the add-item action, unlike the pages that pass a
		// second number.
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		// The first offer of tasks. Several later options (1051, 1069, 1070) also require 1048 to
		// have been seen, so they stay hidden until this one has been taken.
		eighthContinentPage.AddOption("\"You mentioned some tasks?\"", "1048", new PageNotVisitedOptionCondition("1048"));
		eighthContinentPage.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		eighthContinentPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
		eighthContinentPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
		// Options 2195 and 1160 form a pair. The 2195 option needs 1151 seen and neither 2195 nor
		// 1160 seen. Once 2195 is seen, the 1160 option takes over until 1160 itself is visited.
		eighthContinentPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		eighthContinentPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		// Unconditional, so this hub always keeps at least one option.
		eighthContinentPage.AddOption("\"Let me see what you have for sale.\"", "1049");
		eighthContinentPage.AddOption("\"You mentioned me doing some tasks for you... but why would I do favours for someone who's in the habit of giving ferrymen black eyes?\"", "1050", new AndOptionCondition(new PageNotVisitedOptionCondition("1050"), new PageVisitedOptionCondition("955")));
		eighthContinentPage.AddOption("\"Will this business card of yours give me a discount?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		// The first trip to the stash, through 1071, needs 1067 seen, the card held and 1073
		// unseen. After 1071 has been visited, the 1073 option shows with no item check, so the
		// return trip no longer depends on the card.
		eighthContinentPage.AddOption("Ask to be taken to the exclusive stash?", "1071", new AndOptionCondition(new PageVisitedOptionCondition("1067"), new PageNotVisitedOptionCondition("1073"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		eighthContinentPage.AddOption("Return to the exclusive stash?", "1073", new PageVisitedOptionCondition("1071"));
		eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		return eighthContinentPage;
	}

	/// <summary>
	/// Failed scavenge costing body -4. The player retries through 1973 or leaves to 012. Page ids
	/// are strings, so "012" keeps its leading zero and is a different value from "12".
	/// </summary>
	protected EighthContinentPage CreatePage_1971() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1971");
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		eighthContinentPage.AddOption("Will you try and scavenge again?", "1973");
		eighthContinentPage.AddOption("Or will you give up and move on?", "012");
		return eighthContinentPage;
	}

	/// <summary>
	/// Successful scavenge: provisions with 5 and scavenges_won +1, then back to 012.
	/// </summary>
	protected EighthContinentPage CreatePage_1972() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1972");
		eighthContinentPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 5));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		eighthContinentPage.AddOption("You head back to the bunker.", "012");
		return eighthContinentPage;
	}

	/// <summary>
	/// Ending page. Pages 1998, 2020 to 2025, 2030 to 2035 and 2037 share this shape: no visit
	/// actions and a single "Your adventure is over." option to 503.
	/// </summary>
	protected EighthContinentPage CreatePage_1998() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("1998");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	/// <summary>
	/// Page 2020 is the mind-death page id set on pages 2104 to 2107.
	/// </summary>
	protected EighthContinentPage CreatePage_2020() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2020");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2021() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2021");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2022() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2022");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2023() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2023");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2024() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2024");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	/// <summary>
	/// Among the ending pages here, only this one also sets a loop sound resource id, passing
	/// "stop".
	/// </summary>
	protected EighthContinentPage CreatePage_2025() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2025");
		eighthContinentPage.SetLoopSoundResourceId("stop");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2030() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2030");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2031() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2031");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2032() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2032");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2033() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2033");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2034() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2034");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2035() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2035");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	/// <summary>
	/// Page 2037 is the mind-death page id set on 1181.
	/// </summary>
	protected EighthContinentPage CreatePage_2037() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2037");
		eighthContinentPage.AddOption("Your adventure is over.", "503");
		return eighthContinentPage;
	}

	/// <summary>
	/// Failed garage scavenge with mind -5. The player retries through 2075 or leaves the garage
	/// through 717.
	/// </summary>
	protected EighthContinentPage CreatePage_2074() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2074");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		eighthContinentPage.AddOption("Scavenge again?", "2075");
		eighthContinentPage.AddOption("Or vacate the garage?", "717");
		return eighthContinentPage;
	}

	/// <summary>
	/// Conversation menu. Each question page is offered until it has been visited, and 726 has no
	/// condition, so the menu can always be closed.
	/// </summary>
	protected EighthContinentPage CreatePage_2076() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2076");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Ask, \"What do you do Keaton, when you're not escorting your friend's children to safety?\"", "723", new PageNotVisitedOptionCondition("723"));
		eighthContinentPage.AddOption("Ask, \"How do you cope... with all this destruction? All this loss?\"", "725", new PageNotVisitedOptionCondition("725"));
		// This question needs both conditions: 724 not yet visited and the cricket bat held (the
		// PlainOptionButton presence check).
		eighthContinentPage.AddOption("\"What do you think about that guy back there?\"", "724", new AndOptionCondition(new PageNotVisitedOptionCondition("724"), new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
		eighthContinentPage.AddOption("You will bother him with no more questions.", "726");
		return eighthContinentPage;
	}

	/// <summary>
	/// Mind +5. The 550 question is offered until visited, while 551 is always available.
	/// </summary>
	protected EighthContinentPage CreatePage_2077() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2077");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
		eighthContinentPage.AddOption("Will you ask Keaton about the woman?", "550", new PageNotVisitedOptionCondition("550"));
		eighthContinentPage.AddOption("Or will you simply trudge onward?", "551");
		return eighthContinentPage;
	}

	/// <summary>
	/// Forwards only to 2080.
	/// </summary>
	protected EighthContinentPage CreatePage_2079() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2079");
		eighthContinentPage.AddOption("Finished trading?", "2080");
		return eighthContinentPage;
	}

	/// <summary>
	/// The lock hack needs a battery. The camper van is offered by one of two options on 701, split
	/// by whether a battery is held, and 777 is always offered.
	/// </summary>
	protected EighthContinentPage CreatePage_2080() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2080");
		eighthContinentPage.AddOption("Hack the garage door lock?", "700", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		eighthContinentPage.AddOption("Search the camper van?", "701", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		eighthContinentPage.AddOption("With no battery, you can at least search the camper van?", "701", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		eighthContinentPage.AddOption("Or press on?", "777");
		return eighthContinentPage;
	}

	/// <summary>
	/// Follows a successful hack. The Bible and diamond options each need that item held. Each cash
	/// option needs cash strictly above one less than its cost, so whole-number cash covers it. For
	/// example, with 6 cash, 6 &gt; 4 shows the 5 Hack option and 6 &gt; 7 hides the 8 Hack one.
	/// Option 2094 is the unconditional fallback.
	/// </summary>
	protected EighthContinentPage CreatePage_2090() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2090");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Use your Bible - it seems the perfect weight.", "2091", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
		eighthContinentPage.AddOption("Use your diamonds - they weigh enough.", "2151", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));
		// These two options are built with the Option constructor and passed whole, instead of
		// through the three-argument AddOption used elsewhere.
		eighthContinentPage.AddOption(new Option("Place 5 Hack?", "2092", new CashMoreThanOptionCondition(4)));
		eighthContinentPage.AddOption(new Option("Place 8 Hack?", "2093", new CashMoreThanOptionCondition(7)));
		eighthContinentPage.AddOption("You haven't got resources to waste. Do nothing.", "2094");
		return eighthContinentPage;
	}

	/// <summary>
	/// Spending the Bible: mind +4 and body -4. The item is removed, so 2090 no longer offers it
	/// unless it is gained again.
	/// </summary>
	protected EighthContinentPage CreatePage_2091() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2091");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
		eighthContinentPage.AddOption("Closing the safe door, you examine the loot.", "2095");
		return eighthContinentPage;
	}

	/// <summary>
	/// Paying 5 Hack: mind -6, body -10 and cash -5, which matches the threshold 2090 checked. A
	/// coin sound is added with both numeric arguments at 1f.
	/// </summary>
	protected EighthContinentPage CreatePage_2092() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2092");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-10));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
		eighthContinentPage.AddSoundEffect("sounds/coins", 1f, 1f);
		eighthContinentPage.AddOption("In time, the pain begins to subside.", "2095");
		return eighthContinentPage;
	}

	/// <summary>
	/// Paying 8 Hack costs 3 more cash than 2092, but body -4 instead of -10 and mind +1 instead of
	/// -6.
	/// </summary>
	protected EighthContinentPage CreatePage_2093() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2093");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-8));
		eighthContinentPage.AddSoundEffect("sounds/coins", 1f, 1f);
		eighthContinentPage.AddOption("Closing the safe door, you examine the loot.", "2095");
		return eighthContinentPage;
	}

	/// <summary>
	/// Doing nothing costs mind -7 and body -18, the largest body loss among 2091 to 2094.
	/// </summary>
	protected EighthContinentPage CreatePage_2094() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2094");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
		eighthContinentPage.AddOption("In time, the pain begins to subside.", "2095");
		return eighthContinentPage;
	}

	/// <summary>
	/// Pages 2091, 2092, 2093 and 2094 all meet here. Completionist goes up by one, and the loot
	/// choice splits into 1196 (taking a share) and 1197 (returning all).
	/// </summary>
	protected EighthContinentPage CreatePage_2095() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2095");
		eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		eighthContinentPage.AddOption("Take your share?", "1196");
		eighthContinentPage.AddOption("Pack it all away for its rightful owner?", "1197");
		return eighthContinentPage;
	}

	/// <summary>
	/// Mind -9 with 2020 set as the mind-death page id, then forward to 776.
	/// </summary>
	protected EighthContinentPage CreatePage_2104() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2104");
		eighthContinentPage.SetMindDeathPageId("2020");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-9));
		eighthContinentPage.AddOption("Continue...", "776");
		return eighthContinentPage;
	}

	/// <summary>
	/// Pages 2105, 2106 and 2107 share one structure: mind-death page 2020, body -6, cash -5 with a
	/// coin sound, removal of the aerial photo, and exit to 100. This page uses mind -11.
	/// </summary>
	protected EighthContinentPage CreatePage_2105() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2105");
		eighthContinentPage.SetMindDeathPageId("2020");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-11));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
		// With the photo removed, a later visit to 1361 offers only the route to 100.
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		eighthContinentPage.AddSoundEffect("sounds/coins", 1f, 1f);
		eighthContinentPage.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2106() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2106");
		eighthContinentPage.SetMindDeathPageId("2020");
		// The only difference from 2105 is the larger mind change, -15 instead of -11.
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-15));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		eighthContinentPage.AddSoundEffect("sounds/coins", 1f, 1f);
		eighthContinentPage.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");
		return eighthContinentPage;
	}

	protected EighthContinentPage CreatePage_2107() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2107");
		eighthContinentPage.SetMindDeathPageId("2020");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-11));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(-5));
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		// On top of the steps shared with 2105, this page also removes the OS map.
		eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));
		eighthContinentPage.AddSoundEffect("sounds/coins", 1f, 1f);
		eighthContinentPage.AddOption("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");
		return eighthContinentPage;
	}

	/// <summary>
	/// Mind +5, body -6 and cash +10. The family question (720) is offered until visited, while 710
	/// and 713 are always available.
	/// </summary>
	protected EighthContinentPage CreatePage_2108() {
		EighthContinentPage eighthContinentPage = new EighthContinentPage("2108");
		eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
		eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(10));
		eighthContinentPage.AddOption("Will you ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
		eighthContinentPage.AddOption("Will you ask him what he's doing here?", "710");
		eighthContinentPage.AddOption("Will you attempt to excuse yourself?", "713");
		return eighthContinentPage;
	}
}

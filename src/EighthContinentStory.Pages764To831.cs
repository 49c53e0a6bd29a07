public partial class EighthContinentStory : Story {
	/// <summary>
	/// Builds page 764. On arrival it queues four visit actions: Body +5, two provisions removed,
	/// cash -6 and the fights_lost counter +1. Its only exit is 740, which pages 765 and 766 share.
	/// </summary>
	protected EighthContinentPage CreatePage_764() {
		EighthContinentPage p = new EighthContinentPage("764");

		p.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		p.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
		p.AddPageVisitAction(new AlterCashPageVisitAction(-6));
		// The counter is named by a string literal. This file also writes "fights_won" and
		// "scavenges_won", so a misspelling here would update a differently named counter.
		p.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));

		// This is the same coin clip, with the same arguments, that 765 and 766 add. Each of the
		// three pages also lowers cash.
		p.AddSoundEffect("sounds/coins", 1.0f, 1);

		p.AddOption("To the east, you can see distant lights...", "740");
		return p;
	}

	/// <summary>
	/// Pages 765 and 766 differ only in their two numbers. Page 765 gives Mind +2 and cash -2; page
	/// 766 gives Mind -7 and cash -4. Both lead only to 740.
	/// </summary>
	protected EighthContinentPage CreatePage_765() {
		EighthContinentPage p = new EighthContinentPage("765");

		p.AddPageVisitAction(new AlterMindPageVisitAction(2));
		p.AddPageVisitAction(new AlterCashPageVisitAction(-2));

		p.AddSoundEffect("sounds/coins", 1.0f, 1);

		p.AddOption("To the east, you can see distant lights...", "740");
		return p;
	}

	protected EighthContinentPage CreatePage_766() {
		EighthContinentPage p = new EighthContinentPage("766");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		p.AddPageVisitAction(new AlterCashPageVisitAction(-4));

		p.AddSoundEffect("sounds/coins", 1.0f, 1);

		p.AddOption("To the east, you can see distant lights...", "740");
		return p;
	}

	/// <summary>
	/// A successful scavenge. It grants a first aid kit and adds 1 to scavenges_won. The other
	/// reward pages here follow the same reward-plus-counter pattern: 779, 789, 795, 811, 814 and
	/// 831.
	/// </summary>
	protected EighthContinentPage CreatePage_768() {
		EighthContinentPage p = new EighthContinentPage("768");

		p.AddPageVisitAction(new AlterMindPageVisitAction(2));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		p.AddOption("Time to get back on the road.", "772");
		return p;
	}

	/// <summary>
	/// The failed twin of 768. It costs 6 Mind and offers a retry through 1224 or an exit to 772,
	/// the same exit the success page uses.
	/// </summary>
	protected EighthContinentPage CreatePage_769() {
		EighthContinentPage p = new EighthContinentPage("769");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("Scavenge again?", "1224");
		p.AddOption("Give up?", "772");
		return p;
	}

	/// <summary>
	/// A pure branch with no visit actions. Ids are strings, so the leading zero in "044" and "023"
	/// is part of the id.
	/// </summary>
	protected EighthContinentPage CreatePage_770() {
		EighthContinentPage p = new EighthContinentPage("770");

		p.AddOption("Do you ask why he attacked, explaining that there was no need?", "044");
		p.AddOption("Or do you congratulate Keaton for dispensing justice?", "023");
		return p;
	}

	/// <summary>
	/// Sets a looping ambient clip instead of one-shot effects. Its only exit is 773.
	/// </summary>
	protected EighthContinentPage CreatePage_772() {
		EighthContinentPage p = new EighthContinentPage("772");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));

		p.SetLoopSoundResourceId("sounds/fire_burning_wood_crackle");

		p.AddOption("You whisper his name into the night, and wait for a reply...", "773");
		return p;
	}

	/// <summary>
	/// Splits into a quiet call (774, Mind -3) and a loud one (775, Mind -8). Both rejoin at 081.
	/// </summary>
	protected EighthContinentPage CreatePage_773() {
		EighthContinentPage p = new EighthContinentPage("773");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("Will you call out again, quietly?", "774");
		p.AddOption("Or will you use a stick to clang against one of the barrels, as loud as possible?", "775");
		return p;
	}

	protected EighthContinentPage CreatePage_774() {
		EighthContinentPage p = new EighthContinentPage("774");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-3));

		p.AddOption("You survey the area to find a means to proceed.", "081");
		return p;
	}

	protected EighthContinentPage CreatePage_775() {
		EighthContinentPage p = new EighthContinentPage("775");

		// In the 772–775 chain, only 775 names a Mind death page (2024), and it is also the
		// chain's largest Mind loss.
		p.SetMindDeathPageId("2024");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-8));

		p.AddOption("You survey the area to find a means to proceed.", "081");
		return p;
	}

	/// <summary>
	/// The options shown here depend on which of the OS map and the aerial photo the player holds.
	/// The no-item refusal also depends on whether page 701 was visited.
	/// </summary>
	protected EighthContinentPage CreatePage_776() {
		EighthContinentPage p = new EighthContinentPage("776");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-3));

		// Options 707 and 708 each test a single item. A player holding both items therefore sees
		// 707, 708 and the combined 709 together.
		p.AddOption("Will you hand back the OS map you've just found?", "707",
			new InventoryItemPresentOptionCondition (EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));
		p.AddOption("Will you hand back the Aerial Photograph?", "708",
			new InventoryItemPresentOptionCondition (EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		p.AddOption("Will you hand back both the photo and the map?", "709",
			new AndOptionCondition(
				new InventoryItemPresentOptionCondition( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new InventoryItemPresentOptionCondition( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		// With neither item, 719 shows alongside exactly one refusal: 2107 if 701 was visited, or
		// 2108 if not.
		p.AddOption("Turn out your pockets, and say genuinely that you have taken nothing?", "719",
			new AndOptionCondition(
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		// The five refusal options share one label but route by holdings. Map only goes to 714,
		// photo only to 2105, both to 2106, and neither to 2107 or 2108. For every combination of
		// the two items and the 701 flag, exactly one refusal condition is true.
		p.AddOption("Flatly refuse to even let him search you?", "714",
			new AndOptionCondition(
				new InventoryItemPresentOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		p.AddOption("Flatly refuse to even let him search you?", "2105",
			new AndOptionCondition(
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new InventoryItemPresentOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		p.AddOption("Flatly refuse to even let him search you?", "2106",
			new AndOptionCondition(
				new InventoryItemPresentOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new InventoryItemPresentOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		// This AndOptionCondition takes three operands, mixing item checks with a page-visit
		// check. Removing the 701 test would make 2107 and 2108 both show for a player with no
		// items.
		p.AddOption("Flatly refuse to even let him search you?", "2107",
			new AndOptionCondition(
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new PageVisitedOptionCondition("701"),
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		p.AddOption("Flatly refuse to even let him search you?", "2108",
			new AndOptionCondition(
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP ),
				new PageNotVisitedOptionCondition("701"),
				new InventoryItemMissingOptionCondition_PlainOptionButton( EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO )
			)
		);
		return p;
	}

	/// <summary>
	/// The garage is offered in three stages keyed on visit history. First comes the hack (700),
	/// which needs a battery and shows only before 2170 is visited. Next is the search (2073), once
	/// 2170 is visited. Last is the repeat search (2075), after 2073 and until 718. The camper van
	/// and the move on to 2104 have no condition.
	/// </summary>
	protected EighthContinentPage CreatePage_777() {
		EighthContinentPage p = new EighthContinentPage("777");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));

		p.AddOption("Try and hack the garage door?", "700",
			new AndOptionCondition(
				new PageNotVisitedOptionCondition("2170"),
				new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
			)
		);
		// Page 2073 is tested as not visited here and as visited in the next option. At most one
		// of the two search options shows at a time.
		p.AddOption("Go back and search the garage?", "2073",
			new AndOptionCondition(
				new PageVisitedOptionCondition("2170"),
				new PageNotVisitedOptionCondition("2073")
			)
		);
		p.AddOption("Go back and search the garage once more?", "2075",
			new AndOptionCondition(
				new PageVisitedOptionCondition("2073"),
				new PageNotVisitedOptionCondition("718")
			)
		);
		p.AddOption("Search the camper van?", "701");
		p.AddOption("You're sure. Keep going.", "2104");
		return p;
	}

	/// <summary>
	/// The successful pillar-box scavenge. It grants the note and counts the win. The map detour to
	/// 781 appears only while the map is held and 781 has not been visited.
	/// </summary>
	protected EighthContinentPage CreatePage_779() {
		EighthContinentPage p = new EighthContinentPage("779");

		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		p.AddOption("You take the narrow path that leads east.", "075");
		p.AddOption("You could look at your OS map first.", "781",
			new AndOptionCondition(
				new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP),
				new PageNotVisitedOptionCondition("781")
			)
		);
		return p;
	}

	/// <summary>
	/// The failed version of the same scavenge. The retry goes to 1229, and 781 is offered under
	/// exactly the same condition as on 779.
	/// </summary>
	protected EighthContinentPage CreatePage_780() {
		EighthContinentPage p = new EighthContinentPage("780");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("Scavenge again?", "1229");
		p.AddOption("You could look at your OS map to see if you can use the postcode to help you locate exactly where you are.", "781",
			new AndOptionCondition(
				new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP),
				new PageNotVisitedOptionCondition("781")
			)
		);
		p.AddOption("Give up and take the path east?", "075");
		return p;
	}

	/// <summary>
	/// Page 781 has Mind +2 and a free exit east to 075. The other three options are gated on visit
	/// history.
	/// </summary>
	protected EighthContinentPage CreatePage_781() {
		EighthContinentPage p = new EighthContinentPage("781");
		p.AddPageVisitAction( new AlterMindPageVisitAction(2) );

		p.AddOption("Continue down the narrow path eastward.", "075");
		// The first-time and repeat hack options both target 778. Their opposite tests on 778 make
		// them exclusive, so only the label differs. Both require a battery.
		p.AddOption("Will you hack the post box?", "778",
			new AndOptionCondition(
				new PageNotVisitedOptionCondition("778"),
				new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
			)
		);
		// The repeat hack disappears once 2172 is visited. From then on, 1229 (searching the
		// pillar box again) is offered until 779, the success page, is visited.
		p.AddOption("Will you hack the post box again?", "778",
			new AndOptionCondition(
				new PageNotVisitedOptionCondition("2172"),
				new PageVisitedOptionCondition("778"),
				new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
			)
		);
		p.AddOption("Would you like to search the pillar box again?", "1229",
			new AndOptionCondition(
				new PageVisitedOptionCondition("2172"),
				new PageNotVisitedOptionCondition("779")
			)
		);
		return p;
	}

	/// <summary>
	/// At -9, this is the largest single Mind change in this file. It shares death page 2025 with
	/// 789 and 791.
	/// </summary>
	protected EighthContinentPage CreatePage_782() {
		EighthContinentPage p = new EighthContinentPage("782");

		p.SetMindDeathPageId("2025");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-9));

		p.AddOption("Pulling yourself together, you realise that you must get to the bridge.", "783");
		// The stash search appears only after map page 781. Pages 784 and 1230 act as first try
		// and retry, with the 784 visit as the switch. The retry stops once 552 is visited.
		p.AddOption("But this is where the stash should be... will you search for it?", "784",
			new AndOptionCondition(
				new PageVisitedOptionCondition("781"),
				new PageNotVisitedOptionCondition("784")
			)
		);
		p.AddOption("Will you recommence your search of the stash?", "1230",
			new AndOptionCondition(
				new PageVisitedOptionCondition("784"),
				new PageNotVisitedOptionCondition("552")
			)
		);
		return p;
	}

	/// <summary>
	/// Page 783 has Mind -6. The footbridge route (787) is always shown.
	/// </summary>
	protected EighthContinentPage CreatePage_783() {
		EighthContinentPage p = new EighthContinentPage("783");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("You decide to cross the footbridge.", "787");
		// The canal-wall hole is offered only to players who came through 782. Players reaching
		// 783 any other way see only the footbridge.
		p.AddOption("You remember the hole you saw in the side of the canal wall. You will see if it leads anywhere.", "797",
			new PageVisitedOptionCondition("782")
		);
		return p;
	}

	/// <summary>
	/// Costs both Mind (-7) and Body (-5). The box can be scavenged (788) or left behind, returning
	/// to 2193.
	/// </summary>
	protected EighthContinentPage CreatePage_785() {
		EighthContinentPage p = new EighthContinentPage("785");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

		p.AddOption("Will you scavenge the contents of the box?", "788");
		p.AddOption("Or will you discard it after all?", "2193");

		return p;
	}

	/// <summary>
	/// Adds the sealed box. Page 789 removes this same item id, so both pages must keep using
	/// ITEM_ID_SEALED_BOX for the trade to line up.
	/// </summary>
	protected EighthContinentPage CreatePage_786() {
		EighthContinentPage p = new EighthContinentPage("786");

		p.AddPageVisitAction(new AlterMindPageVisitAction(3));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));

		p.AddOption("Time to get back to the path.", "2193");

		return p;
	}

	protected EighthContinentPage CreatePage_787() {
		EighthContinentPage p = new EighthContinentPage("787");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));

		p.AddOption("You continue along this path.", "833");
		return p;
	}

	/// <summary>
	/// Trades the sealed box for diamond fragments. The removal is queued before the addition, and
	/// the win counter comes last.
	/// </summary>
	protected EighthContinentPage CreatePage_789() {
		EighthContinentPage p = new EighthContinentPage("789");

		p.SetMindDeathPageId("2025");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		p.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		p.AddOption("You re-join the path.", "2193");

		return p;
	}

	/// <summary>
	/// The failed scavenge for the box. The retry goes to 1231, and the exit rejoins 2193 like 786
	/// and 789.
	/// </summary>
	protected EighthContinentPage CreatePage_790() {
		EighthContinentPage p = new EighthContinentPage("790");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("Scavenge again?", "1231");
		p.AddOption("You re-join the path.", "2193");

		return p;
	}

	/// <summary>
	/// Both options converge: 792 itself offers 794. The Mind death page is 2025, as on 782 and
	/// 789.
	/// </summary>
	protected EighthContinentPage CreatePage_791() {
		EighthContinentPage p = new EighthContinentPage("791");

		p.SetMindDeathPageId("2025");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-8));

		p.AddOption("Go west, away from the sound?", "792");
		p.AddOption("Walk towards the ominous echo?", "794");

		return p;
	}

	/// <summary>
	/// Costs Mind -5 and Body -4. The scavenge at 793 sits beside the return to 794.
	/// </summary>
	protected EighthContinentPage CreatePage_792() {
		EighthContinentPage p = new EighthContinentPage("792");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-4));

		p.AddOption("Scavenge from the pile?", "793");
		p.AddOption("Face the music, and make your way back east along the canal?", "794");

		return p;
	}

	protected EighthContinentPage CreatePage_794() {
		EighthContinentPage p = new EighthContinentPage("794");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("Will you enter the tunnel, and see where it leads?", "798");
		p.AddOption("Or will you continue past this place as quickly as possible?", "799");

		return p;
	}

	/// <summary>
	/// The batteries use the two-argument form with 2, while the torch uses the one-argument form.
	/// The only exit goes back to 794.
	/// </summary>
	protected EighthContinentPage CreatePage_795() {
		EighthContinentPage p = new EighthContinentPage("795");

		p.AddPageVisitAction(new AlterMindPageVisitAction(2));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 2));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TORCH));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		p.AddOption("You make your way back along the canal.", "794");

		return p;
	}

	/// <summary>
	/// A failed scavenge with a retry at 1232. Its exit, 794, is the same as on success page 795.
	/// </summary>
	protected EighthContinentPage CreatePage_796() {
		EighthContinentPage p = new EighthContinentPage("796");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));

		p.AddOption("Scavenge again?", "1232");
		p.AddOption("No, forget it. You'll make your way back along the canal.", "794");

		return p;
	}

	/// <summary>
	/// Has no visit actions. It offers the same tunnel page, 798, that 794 offers, or a return to
	/// footbridge 787.
	/// </summary>
	protected EighthContinentPage CreatePage_797() {
		EighthContinentPage p = new EighthContinentPage("797");

		p.AddOption("Will you enter the tunnel, and see where it leads?", "798");
		p.AddOption("Or, on second thoughts, will you return to the footbridge?", "787");

		return p;
	}

	/// <summary>
	/// Costs Mind -3 and Body -4. The player either breaks through (841) or turns back (842).
	/// </summary>
	protected EighthContinentPage CreatePage_798() {
		EighthContinentPage p = new EighthContinentPage("798");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-3));

		p.AddPageVisitAction(new AlterBodyPageVisitAction(-4));

		p.AddOption("Will you try to break through the collapsed tunnel completely?", "841");
		p.AddOption("Or will you turn back?", "842");

		return p;
	}

	/// <summary>
	/// Mind +1. Its only exit is footbridge 787, which in turn leads to 833.
	/// </summary>
	protected EighthContinentPage CreatePage_799() {
		EighthContinentPage p = new EighthContinentPage("799");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));

		p.AddOption("You cross the footbridge.", "787");
		return p;
	}

	/// <summary>
	/// A hub with no visit actions, choosing between the road object (827) and the pen (830). Pages
	/// 801 and 826 both lead back here.
	/// </summary>
	protected EighthContinentPage CreatePage_800() {
		EighthContinentPage p = new EighthContinentPage("800");

		p.AddOption("Will you examine the object in the road ahead?", "827");
		p.AddOption("Or will wander inside the pen?", "830");
		return p;
	}

	/// <summary>
	/// Body -5 but Mind +1. The exits are tunnel 802 or back to hub 800.
	/// </summary>
	protected EighthContinentPage CreatePage_801() {
		EighthContinentPage p = new EighthContinentPage("801");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

		p.AddOption("Will you enter the tunnel?", "802");
		p.AddOption("Or would you rather get back out to the street?", "800");
		return p;
	}

	/// <summary>
	/// Visiting 802 is the flag that pages 814 and 815 test to pick their exit, so its id must stay
	/// in step with those conditions.
	/// </summary>
	protected EighthContinentPage CreatePage_802() {
		EighthContinentPage p = new EighthContinentPage("802");

		p.AddOption("Search the remnants of the blockage?", "813");
		p.AddOption("Press on up the tunnel?", "828");
		return p;
	}

	/// <summary>
	/// Routes on the current Body and Mind measured against 15. Page 2032 is the only Body death
	/// page in this file and sits with its largest Body loss (-9).
	/// </summary>
	protected EighthContinentPage CreatePage_803() {
		EighthContinentPage p = new EighthContinentPage("803");

		p.SetBodyDeathPageId("2032");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-9));

		// For whole-number stats, more than 14 and less than 15 never overlap and never leave a
		// gap. A Body of 15 shows 844, and a Body of 14 shows 846. The Mind pair works the same
		// way, so exactly one option from each pair appears.
		p.AddOption(new Option("[Body 15] You're feeling fit as a fiddle. You'll take the left hand route.", "844", new BodyMoreThanOptionCondition(14)));
		p.AddOption(new Option("[Body 15] You're feeling exhausted... but still, you'll try the left hand route.", "846", new BodyLessThanOptionCondition(15)));
		p.AddOption(new Option("[Mind 15] Your confidence is soaring! Bring on the bulge!", "845", new MindMoreThanOptionCondition(14)));
		p.AddOption(new Option("[Mind 15] You're terrified... but you'll negotiate the bulge.", "847", new MindLessThanOptionCondition(15)));
		return p;
	}

	/// <summary>
	/// A three-way junction. Convergence page 810 later re-offers 806 and 807 but not 805, so the
	/// left tunnel can be entered only from here.
	/// </summary>
	protected EighthContinentPage CreatePage_804() {
		EighthContinentPage p = new EighthContinentPage("804");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));

		p.AddOption("Will you take the left tunnel?", "805");
		p.AddOption("Will you continue forward?", "806");
		p.AddOption("Or will you back out of this tunnel network entirely, to get back to the ledge, with a view to climbing again?", "807");
		return p;
	}

	/// <summary>
	/// Body -4 and cash +1. The player can search (808), break through (809) or return to 810.
	/// </summary>
	protected EighthContinentPage CreatePage_805() {
		EighthContinentPage p = new EighthContinentPage("805");

		p.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		p.AddPageVisitAction(new AlterCashPageVisitAction(1));

		p.AddOption("Will you search the tunnel floor more thoroughly?", "808");
		p.AddOption("Will you attempt to break through the blockage?", "809");
		p.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");
		return p;
	}

	/// <summary>
	/// Mind -5. Its only exit is the cave at 869.
	/// </summary>
	protected EighthContinentPage CreatePage_806() {
		EighthContinentPage p = new EighthContinentPage("806");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));


		p.AddOption("You move into the cave.", "869");
		return p;
	}

	/// <summary>
	/// Costs Mind and Body, then sends the player back to 803, whose own visit actions take a
	/// further Mind -7 and Body -9.
	/// </summary>
	protected EighthContinentPage CreatePage_807() {
		EighthContinentPage p = new EighthContinentPage("807");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddPageVisitAction(new AlterBodyPageVisitAction(-5));


		p.AddOption("You resume your ascent.", "803");
		return p;
	}

	/// <summary>
	/// The loose-soil search goes to 813, the same page 802's blockage search uses.
	/// </summary>
	protected EighthContinentPage CreatePage_809() {
		EighthContinentPage p = new EighthContinentPage("809");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

		p.AddOption("Will you search the loose soil?", "813");
		p.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");
		return p;
	}

	/// <summary>
	/// The convergence point. Pages 805, 809, 811, 812 and 814 return here, and it costs Mind -3
	/// and Body -5 on arrival.
	/// </summary>
	protected EighthContinentPage CreatePage_810() {
		EighthContinentPage p = new EighthContinentPage("810");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

		p.AddOption("Will you continue forward?", "806");
		p.AddOption("Or will you back out of this tunnel network entirely, to get back to the ledge, with a view to climbing again?", "807");
		return p;
	}

	/// <summary>
	/// A successful scavenge. It gives two batteries and a fan and adds 1 to scavenges_won.
	/// </summary>
	protected EighthContinentPage CreatePage_811() {
		EighthContinentPage p = new EighthContinentPage("811");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 2));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_FAN));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		p.AddOption("Will you attempt to break through the blockage?", "809");
		p.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");
		return p;
	}

	/// <summary>
	/// A failed scavenge costing Mind -5 and Body -5. The retry goes to 1233.
	/// </summary>
	protected EighthContinentPage CreatePage_812() {
		EighthContinentPage p = new EighthContinentPage("812");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

		p.AddOption("Will you search again?", "1233");
		p.AddOption("Will you attempt to break through the blockage?", "809");
		p.AddOption("Will you turn around and make your way back to where the tunnels converge?", "810");
		return p;
	}

	/// <summary>
	/// Adds the textbook page, a combat card (passed -1 as its second argument) and the win
	/// counter.
	/// </summary>
	protected EighthContinentPage CreatePage_814() {
		EighthContinentPage p = new EighthContinentPage("814");

		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TEXTBOOK_PAGE));
		p.AddPageVisitAction(new AddCombatCardPageVisitAction("pincer_wrench", -1));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		// The exits are gated on opposite 802 tests, so exactly one appears. Players who came
		// through 802 go up 828; the rest go back toward 810.
		p.AddOption("You start to make your way back up to where the tunnels converge.", "810", new PageNotVisitedOptionCondition("802"));
		p.AddOption("You make your way up the dark tunnel.", "828", new PageVisitedOptionCondition("802"));
		return p;
	}

	/// <summary>
	/// The failed twin of 814. It adds a retry at 1234 and keeps the same 802-based exit split.
	/// </summary>
	protected EighthContinentPage CreatePage_815() {
		EighthContinentPage p = new EighthContinentPage("815");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));


		p.AddOption("Will you scavenge again?", "1234");
		p.AddOption("Or will you start to make your way back to the where the tunnels converge?", "810", new PageNotVisitedOptionCondition("802"));
		p.AddOption("Or will you head up the tunnel right away?", "828", new PageVisitedOptionCondition("802"));
		return p;
	}

	/// <summary>
	/// Pages 816, 817 and 819 cross-link. Each offers 816 or 817 only while that page is unvisited,
	/// so each side of the cavern is shown once. All three exit through 818.
	/// </summary>
	protected EighthContinentPage CreatePage_816() {
		EighthContinentPage p = new EighthContinentPage("816");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		p.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));

		p.AddOption("It seems obvious now what the objects are at the other side of the cavern... Will you go and examine?", "817", new PageNotVisitedOptionCondition("817"));
		p.AddOption("Get out of this fearsome nesting place!", "818");
		return p;
	}

	/// <summary>
	/// Mind -6. The options are crushing the eggs (819), the unseen pile (816) or leaving (818).
	/// </summary>
	protected EighthContinentPage CreatePage_817() {
		EighthContinentPage p = new EighthContinentPage("817");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));

		p.AddOption("Will you crush these vile eggs, stamp them into the earth?", "819");
		p.AddOption("Will you look at whatever is piled on the other side of the cavern? ", "816", new PageNotVisitedOptionCondition("816"));
		p.AddOption("Or will you get out of here?", "818");
		return p;
	}

	protected EighthContinentPage CreatePage_818() {
		EighthContinentPage p = new EighthContinentPage("818");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-3));

		p.AddOption("Continue down the hill?", "820");
		p.AddOption("Cut left towards the settlement?", "826");
		return p;
	}

	/// <summary>
	/// Visiting 819 is what later switches the fight route on 821 and 822 to 823.
	/// </summary>
	protected EighthContinentPage CreatePage_819() {
		EighthContinentPage p = new EighthContinentPage("819");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-4));

		// The effects are added in ascending order of their second argument, and the bite and
		// stinger clips are reused at different values.
		p.AddSoundEffect("sounds/bite_1", 2f, 1);
		p.AddSoundEffect("sounds/insect_stab_attack_with_stinger", 2.3f, 1);

		p.AddSoundEffect("sounds/scavenge/blood_splat", 2.3f, 1);

		p.AddSoundEffect("sounds/bite_2", 4f, 1);
		p.AddSoundEffect("sounds/insect_stab_attack_with_stinger", 4.3f, 1);
		p.AddSoundEffect("sounds/bite_1", 4.7f, 1);
		p.AddSoundEffect("sounds/insect_stab_attack_with_stinger", 5.2f, 1);
		p.AddSoundEffect("sounds/scavenge/bloody_guts_splat_004", 5.4f, 1);

		p.AddOption("Will you look at whatever is piled on the other side of the cavern?", "816", new PageNotVisitedOptionCondition("816"));
		p.AddOption("Time to get out of here!", "818");
		return p;
	}

	/// <summary>
	/// One clip is added four times. The second argument rises (1, 1.3, 1.7, 2.5) while the third
	/// falls (1.0, 0.5, 0.2, 0.2).
	/// </summary>
	protected EighthContinentPage CreatePage_820() {
		EighthContinentPage p = new EighthContinentPage("820");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-7));

		p.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1f, 1.0f);
		p.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1.3f, 0.5f);
		p.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1.7f, 0.2f);
		p.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 2.5f, 0.2f);

		p.AddOption("Continue.", "883");
		return p;
	}

	/// <summary>
	/// Pages 821 and 822 show a single "Time to fight!" option. It goes to 823 if 819 was visited
	/// and to 824 otherwise. Only the visit actions differ between them.
	/// </summary>
	protected EighthContinentPage CreatePage_821() {
		EighthContinentPage p = new EighthContinentPage("821");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));
		p.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

		p.AddOption("Time to fight!", "824", new PageNotVisitedOptionCondition("819"));
		p.AddOption("Time to fight!", "823", new PageVisitedOptionCondition("819"));
		return p;
	}

	protected EighthContinentPage CreatePage_822() {
		EighthContinentPage p = new EighthContinentPage("822");

		p.AddPageVisitAction(new AlterMindPageVisitAction(2));

		p.AddOption("Time to fight!", "824", new PageNotVisitedOptionCondition("819"));
		p.AddOption("Time to fight!", "823", new PageVisitedOptionCondition("819"));
		return p;
	}

	/// <summary>
	/// Adds the arthropod_stomp card, then leads to 824. Players who went through 819 reach the
	/// same fight as everyone else, with this card added.
	/// </summary>
	protected EighthContinentPage CreatePage_823() {
		EighthContinentPage p = new EighthContinentPage("823");

		p.AddPageVisitAction(new AddCombatCardPageVisitAction("arthropod_stomp", -1));

		p.AddOption("Fight!", "824");
		return p;
	}

	/// <summary>
	/// Mind +5 and adds 1 to fights_won. Its only exit is 833.
	/// </summary>
	protected EighthContinentPage CreatePage_825() {
		EighthContinentPage p = new EighthContinentPage("825");

		p.AddPageVisitAction(new AlterMindPageVisitAction(5));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));

		p.AddOption("You strike out along the path east.", "833");
		return p;
	}

	/// <summary>
	/// Mind +1. Its only exit is hub 800.
	/// </summary>
	protected EighthContinentPage CreatePage_826() {
		EighthContinentPage p = new EighthContinentPage("826");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));

		p.AddOption("You head east.", "800");
		return p;
	}

	/// <summary>
	/// The hay pile is staged. Page 834 is offered after 830 and until 834 is visited. Page 1236 is
	/// offered after both 830 and 834 and until 836 is visited.
	/// </summary>
	protected EighthContinentPage CreatePage_827() {
		EighthContinentPage p = new EighthContinentPage("827");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));

		p.AddOption("Will you search the bone pile?", "829");
		p.AddOption("Will you go back and examine what was evidently the cow's pen?", "830", new PageNotVisitedOptionCondition("830"));
		p.AddOption("Scavenge that hay pile yet again?", "1236",
			new AndOptionCondition(
				new PageVisitedOptionCondition("830"),
				new PageVisitedOptionCondition("834"),
				new PageNotVisitedOptionCondition("836")
			)
		);
		// This option is listed after 1236, but the two test 834 in opposite ways, so only one
		// hay-pile option shows.
		p.AddOption("Scavenge the hay pile you saw?", "834",
			new AndOptionCondition(
				new PageVisitedOptionCondition("830"),
				new PageNotVisitedOptionCondition("834")
			)
		);
		p.AddOption("Or will you press on?", "833");
		return p;
	}

	/// <summary>
	/// A fork with no visit actions, between 806 and the right-hand tunnel at 849.
	/// </summary>
	protected EighthContinentPage CreatePage_828() {
		EighthContinentPage p = new EighthContinentPage("828");

		p.AddOption("Will you continue forward?", "806");
		p.AddOption("Or will you take the awkward right hand tunnel?", "849");
		return p;
	}

	/// <summary>
	/// Mirrors 827's staging for the bone pile. Page 827 comes first, then 829 once 827 is visited,
	/// then 1235 after 829 until 831 is visited.
	/// </summary>
	protected EighthContinentPage CreatePage_830() {
		EighthContinentPage p = new EighthContinentPage("830");

		p.AddPageVisitAction(new AlterMindPageVisitAction(-5));

		p.AddOption("Search through the hay pile?", "834");
		p.AddOption("Turn back, and examine the object in the road?", "827", new PageNotVisitedOptionCondition("827"));
		p.AddOption("Scavenge the bone pile you saw in the road?", "829",
			new AndOptionCondition(
				new PageVisitedOptionCondition("827"),
				new PageNotVisitedOptionCondition("829")
			)
		);
		p.AddOption("Scavenge the bone pile again?", "1235",
			new AndOptionCondition(
				new PageVisitedOptionCondition("829"),
				new PageNotVisitedOptionCondition("831")
			)
		);

		p.AddOption("Leave this area entirely?", "833");
		return p;
	}

	/// <summary>
	/// The bone-pile success: cash +10 and the win counter. Its hay conditions match 827's, except
	/// that 1236 here does not also require 830.
	/// </summary>
	protected EighthContinentPage CreatePage_831() {
		EighthContinentPage p = new EighthContinentPage("831");

		p.AddPageVisitAction(new AlterMindPageVisitAction(1));
		p.AddPageVisitAction(new AlterCashPageVisitAction(10));
		p.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));

		p.AddOption("Will you go back and examine what was evidently the cow's pen?", "830", new PageNotVisitedOptionCondition("830"));
		p.AddOption("Scavenge the hay pile you saw?", "834",
			new AndOptionCondition(
				new PageVisitedOptionCondition("830"),
				new PageNotVisitedOptionCondition("834")
			)
		);
		p.AddOption("Scavenge that hay pile yet again?", "1236",
			new AndOptionCondition(
				new PageVisitedOptionCondition("834"),
				new PageNotVisitedOptionCondition("836")
			)
		);
		p.AddOption("You decide to press on.", "833");
		return p;
	}
}

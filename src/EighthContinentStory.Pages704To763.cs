public partial class EighthContinentStory : Story {

	/// <summary>
	/// Builds page 704, the successful search: mind goes up by 1, the OS map item is added, and the
	/// "scavenges_won" and "completionist" counters each go up by one. Page 714 later takes the OS
	/// map away again. Holding the map is what shows the 737 route on pages 733 and 738, as long as
	/// 715 has not been visited.
	/// </summary>
	protected EighthContinentPage CreatePage_704() {
		EighthContinentPage page = new EighthContinentPage ("704");
		page.AddPageVisitAction (new AlterMindPageVisitAction (1));
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));
		page.AddPageVisitAction (new AddToCounterPageVisitAction ("scavenges_won", 1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction ("completionist", 1));
		// This option is shown only while 703 is unvisited. Once the desk has been examined, this
		// page offers only the exit to 706.
		page.AddOption ("Will you examine the desk?", "703", new PageNotVisitedOptionCondition("703"));
		page.AddOption ("There is nothing more of interest. Time to get going.", "706");

		return page;
	}

	/// <summary>
	/// Builds page 705, the failed search. It takes 6 mind and sends a retry to 1227. It offers the
	/// same desk and exit options as 704, so a failed search can still reach 703 or 706.
	/// </summary>
	protected EighthContinentPage CreatePage_705() {
		EighthContinentPage page = new EighthContinentPage ("705");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-6));
		page.AddOption ("Search again?", "1227");
		page.AddOption ("Or will you give up here, and examine the desk instead?", "703", new PageNotVisitedOptionCondition("703"));
		page.AddOption ("Or you could exit the camper van entirely?", "706");

		return page;
	}

	/// <summary>
	/// Builds page 706, leaving the camper van. It takes 9 mind and always continues to 776. Its
	/// mind death page 2020 is shared with 708, 711 and 714, the other pages in this run that take
	/// 9 or more mind.
	/// </summary>
	protected EighthContinentPage CreatePage_706() {
		EighthContinentPage page = new EighthContinentPage ("706");
		// The death page is set before the visit action that lowers mind, the same order used on
		// every page here that sets one.
		page.SetMindDeathPageId ("2020");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-9));
		page.AddOption ("Continue...", "776");

		return page;
	}

	/// <summary>
	/// Builds page 707, the first conversation hub with the stranger. It raises mind by 4 and
	/// offers the photo, family, purpose and exit questions.
	/// </summary>
	protected EighthContinentPage CreatePage_707() {
		EighthContinentPage page = new EighthContinentPage ("707");
		page.AddPageVisitAction (new AlterMindPageVisitAction (4));
		// Two conditions must both hold: 711 is unvisited and the aerial photo is held. Pages 708,
		// 709 and 711 all remove the photo, so after any of them this option stays hidden even if
		// 711 itself was never reached.
		page.AddOption ("Will you ask him about the aerial photograph that you've just found?", "711", new AndOptionCondition(new PageNotVisitedOptionCondition("711"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		page.AddOption ("Ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
		// Unlike on 712 and 720, this option to 710 has no not-visited guard here or on 719.
		page.AddOption ("Will you ask him what he's doing here?", "710");
		page.AddOption ("Will you attempt to excuse yourself?", "713");

		return page;
	}

	/// <summary>
	/// Builds page 708: 9 mind lost, mind death page 2020, and the aerial photo removed. Both
	/// options lead on: to 712 for the follow-up question, or to 713 to leave.
	/// </summary>
	protected EighthContinentPage CreatePage_708() {
		EighthContinentPage page = new EighthContinentPage ("708");
		page.SetMindDeathPageId ("2020");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-9));
		page.AddPageVisitAction (new RemoveInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		page.AddOption ("Will you ask if the photograph you gave back is of a new landmass?", "712");
		page.AddOption ("Or will you attempt to excuse yourself?", "713");

		return page;
	}

	/// <summary>
	/// Builds page 709, handing back the photo with a 2 mind gain. Its options match 707 without
	/// the photo question, which could never show here anyway because this page has just removed
	/// the photo.
	/// </summary>
	protected EighthContinentPage CreatePage_709() {
		EighthContinentPage page = new EighthContinentPage ("709");
		page.AddPageVisitAction (new AlterMindPageVisitAction (2));
		page.AddPageVisitAction (new RemoveInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		page.AddOption ("Will you ask him what he's doing here?", "710");
		page.AddOption ("Ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
		page.AddOption ("Will you attempt to excuse yourself?", "713");

		return page;
	}

	/// <summary>
	/// Builds page 710, asking what the stranger is doing. It adds the cricket bat and the
	/// "hit_for_six" combat card and counts one completionist step. The bat later decides whether
	/// question 724 appears on pages 723 and 725.
	/// </summary>
	protected EighthContinentPage CreatePage_710() {
		EighthContinentPage page = new EighthContinentPage ("710");
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT));
		page.AddPageVisitAction (new AddCombatCardPageVisitAction ("hit_for_six", -1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Will you ask him about the aerial photograph that you've just found?", "711", new AndOptionCondition(new PageNotVisitedOptionCondition("711"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		page.AddOption ("Ask him about his tattoos?", "722", new PageNotVisitedOptionCondition("722"));
		page.AddOption ("Will you attempt to excuse yourself?", "713");

		return page;
	}

	/// <summary>
	/// Builds page 711, the costliest photo branch. It takes 13 mind, uses mind death page 2020 and
	/// removes the photo. Because it is both visited and emptied of the photo, every guard on 711
	/// fails from then on.
	/// </summary>
	protected EighthContinentPage CreatePage_711() {
		EighthContinentPage page = new EighthContinentPage ("711");
		page.SetMindDeathPageId ("2020");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-13));
		page.AddPageVisitAction (new RemoveInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
		page.AddOption ("Will you ask where the photo was taken?", "712");
		page.AddOption ("Or will you attempt to leave?", "713");

		return page;
	}

	/// <summary>
	/// Builds page 712, a hub where each question is guarded by its own not-visited condition.
	/// Asking everything leaves only the unconditional exit to 713, so the conversation cannot loop
	/// without end.
	/// </summary>
	protected EighthContinentPage CreatePage_712() {
		EighthContinentPage page = new EighthContinentPage ("712");
		page.AddPageVisitAction (new AlterMindPageVisitAction (2));
		page.AddOption ("Will you ask him what he's doing here?", "710", new PageNotVisitedOptionCondition("710"));
		page.AddOption ("Ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
		page.AddOption ("Ask him about his tattoos?", "722", new PageNotVisitedOptionCondition("722"));
		page.AddOption ("You've heard enough from this peculiar individual... you ask to leave.", "713");

		return page;
	}

	/// <summary>
	/// Builds page 713, the riddle. Seven of the eight answers go to 716, and only "A river?" goes
	/// to 715. For example, choosing "A river?" gives +3 mind and a completionist step on 715,
	/// while any other answer costs 3 mind on 716. Visiting 715 also unlocks the 736 route on 733
	/// and 738 and the 745 shortcut on 744.
	/// </summary>
	protected EighthContinentPage CreatePage_713() {
		EighthContinentPage page = new EighthContinentPage ("713");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddOption ("\"Ink in a tattoo?\"", "716");
		page.AddOption ("\"A mapmaker?\"", "716");
		page.AddOption ("\"Lava flow?\"", "716");
		page.AddOption ("\"A river?\"", "715");
		page.AddOption ("\"A wasteland traveller?\"", "716");
		page.AddOption ("\"A mountain range?\"", "716");
		page.AddOption ("\"A mute insomniac?\"", "716");
		page.AddOption ("\"I really don't know...\"", "716");

		return page;
	}

	/// <summary>
	/// Builds page 714, a robbery outcome. Mind drops by 11, body by 6 and cash by 5, the OS map is
	/// removed, and a coin sound plays. Mind death goes to 2020. The only option leads to 100.
	/// </summary>
	protected EighthContinentPage CreatePage_714() {
		EighthContinentPage page = new EighthContinentPage ("714");
		page.SetMindDeathPageId ("2020");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-11));
		page.AddPageVisitAction (new AlterBodyPageVisitAction (-6));
		page.AddPageVisitAction (new AlterCashPageVisitAction (-5));
		page.AddPageVisitAction (new RemoveInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP));
		page.AddSoundEffect ("sounds/coins", 1f, 1f);
		page.AddOption ("Keaton pulls you away, without a word, and you move silently from the mobile home.", "100");

		return page;
	}

	/// <summary>
	/// Builds page 715, the right answer to the riddle: +3 mind and one completionist step,
	/// followed by the garage options.
	/// </summary>
	protected EighthContinentPage CreatePage_715() {
		EighthContinentPage page = new EighthContinentPage ("715");
		page.AddPageVisitAction (new AlterMindPageVisitAction (3));
		page.AddPageVisitAction (new AddToCounterPageVisitAction ("completionist", 1));
		// The three garage options form a chain keyed on visits. With the battery and no visit to
		// 2170, the 700 hack appears. After 2170 but before 2073, the 2073 search appears. After
		// 2073 and before 718, the 2075 search appears. Once 718 is visited, only the exit to 1361
		// remains. The 2073 option never shows alongside the 700 or the 2075 option.
		page.AddOption ("With the cartographer gone, will you try and hack the garage door?", "700", new AndOptionCondition (new PageNotVisitedOptionCondition ("2170"), new InventoryItemPresentOptionCondition (EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption ("With the cartographer gone, you could go back and search the garage?", "2073", new AndOptionCondition (new PageVisitedOptionCondition ("2170"), new PageNotVisitedOptionCondition ("2073")));
		page.AddOption ("With the cartographer gone, you could go back and search the garage once more?", "2075", new AndOptionCondition (new PageVisitedOptionCondition ("2073"), new PageNotVisitedOptionCondition ("718")));
		page.AddOption ("Time to be on your way...", "1361");

		return page;
	}

	/// <summary>
	/// Builds page 716, the wrong answer: 3 mind lost and no counter. Its options copy 715 exactly,
	/// so any edit to the garage chain must be made on both pages.
	/// </summary>
	protected EighthContinentPage CreatePage_716() {
		EighthContinentPage page = new EighthContinentPage ("716");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-3));
		page.AddOption ("With the cartographer gone, will you try and hack the garage door?", "700", new AndOptionCondition (new PageNotVisitedOptionCondition ("2170"), new InventoryItemPresentOptionCondition (EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption ("With the cartographer gone, you could go back and search the garage?", "2073", new AndOptionCondition (new PageVisitedOptionCondition ("2170"), new PageNotVisitedOptionCondition ("2073")));
		page.AddOption ("With the cartographer gone, you could go back and search the garage once more?", "2075", new AndOptionCondition (new PageVisitedOptionCondition ("2073"), new PageNotVisitedOptionCondition ("718")));
		page.AddOption ("Time to be on your way...", "1361");

		return page;
	}

	/// <summary>
	/// Builds page 717. It gains 3 mind, and visiting 706 switches its options. Before 706, the
	/// player can search the van at 701 or press on to 100. After 706, only the exit to 1361 is
	/// offered, because the van has already been left.
	/// </summary>
	protected EighthContinentPage CreatePage_717() {
		EighthContinentPage page = new EighthContinentPage ("717");
		page.AddPageVisitAction (new AlterMindPageVisitAction (3));
		page.AddOption ("Will you search the camper van now?", "701", new PageNotVisitedOptionCondition ("706"));
		page.AddOption ("Or will you press on?", "100", new PageNotVisitedOptionCondition ("706"));
		page.AddOption ("Time to hit the road.", "1361", new PageVisitedOptionCondition ("706"));

		return page;
	}

	/// <summary>
	/// Builds page 718, the final garage search. Body drops by 9 with body death page 2021, cash
	/// rises by 5, and the sketched map is added along with a scavenge win and a completionist
	/// step. Visiting it hides the 2075 option on 715 and 716. The map gates question 2076 on 723
	/// to 725.
	/// </summary>
	protected EighthContinentPage CreatePage_718() {
		EighthContinentPage page = new EighthContinentPage ("718");
		page.SetBodyDeathPageId ("2021");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-5));
		page.AddPageVisitAction (new AlterBodyPageVisitAction (-9));
		page.AddPageVisitAction (new AlterCashPageVisitAction (5));
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("scavenges_won", 1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("But now is not your time.", "1322");

		return page;
	}

	/// <summary>
	/// Builds page 719, a variant of the 707 hub with a +2 mind gain and no photo question.
	/// </summary>
	protected EighthContinentPage CreatePage_719() {
		EighthContinentPage page = new EighthContinentPage ("719");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddOption ("Will you ask him if there's the possibility that he's seen any of your family?", "720", new PageNotVisitedOptionCondition("720"));
		page.AddOption ("Will you ask him what he's doing here?", "710");
		page.AddOption ("Will you attempt to excuse yourself?", "713");

		return page;
	}

	/// <summary>
	/// Builds page 720, the family question. Since 720 is now visited, every hub that guards 720
	/// stops offering it.
	/// </summary>
	protected EighthContinentPage CreatePage_720() {
		EighthContinentPage page = new EighthContinentPage ("720");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddOption ("Will you ask him what he's doing here?", "710", new PageNotVisitedOptionCondition("710"));
		page.AddOption ("You've heard enough from this peculiar individual... you ask to leave.", "713");

		return page;
	}

	/// <summary>
	/// Builds page 722, the tattoo question. It gives +1 mind and a completionist step, and can
	/// still offer the photo question when the photo is held and 711 is unvisited.
	/// </summary>
	protected EighthContinentPage CreatePage_722() {
		EighthContinentPage page = new EighthContinentPage ("722");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Will you ask him about the aerial photograph that you've just found?", "711", new AndOptionCondition(new PageNotVisitedOptionCondition("711"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO)));
		page.AddOption ("It's time to go.", "713");

		return page;
	}

	/// <summary>
	/// Builds page 723, one of three linked question pages (723, 724, 725) with Keaton. Each page
	/// offers the other two questions and 2076, all guarded by not-visited conditions, and always
	/// offers 726 to end. For example, going from 723 to 725 hides 723 on 725, leaving 724 only if
	/// the bat is held, 2076 only if the sketched map is held, and 726.
	/// </summary>
	protected EighthContinentPage CreatePage_723() {
		EighthContinentPage page = new EighthContinentPage ("723");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Ask, \"How do you cope... with all this destruction? All this loss?\"", "725", new PageNotVisitedOptionCondition("725"));
		// This gate uses InventoryItemPresentOptionCondition_PlainOptionButton rather than the
		// InventoryItemPresentOptionCondition used for the map. Page 725 uses the same class for
		// this option, so keep the two in step.
		page.AddOption ("\"What do you think about that guy back there?\"", "724", new AndOptionCondition(new PageNotVisitedOptionCondition("724"), new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
		page.AddOption ("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
		page.AddOption ("You will bother him with no more questions.", "726");

		return page;
	}

	/// <summary>
	/// Builds page 724, the question about the stranger. It costs 5 mind, unlike the gains on 723
	/// and 725, and counts a completionist step.
	/// </summary>
	protected EighthContinentPage CreatePage_724() {
		EighthContinentPage page = new EighthContinentPage ("724");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-5));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Ask, \"What do you do Keaton, when you're not escorting your friend's children to safety?\"", "723", new PageNotVisitedOptionCondition("723"));
		page.AddOption ("Ask, \"How do you cope... with all this destruction? All this loss?\"", "725", new PageNotVisitedOptionCondition("725"));
		page.AddOption ("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
		page.AddOption ("You will bother him with no more questions.", "726");

		return page;
	}

	/// <summary>
	/// Builds page 725, the question about coping with loss: +1 mind and a completionist step. It
	/// offers the same set of options as 723 and 724.
	/// </summary>
	protected EighthContinentPage CreatePage_725() {
		EighthContinentPage page = new EighthContinentPage ("725");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.AddOption ("Ask, \"What do you do Keaton, when you're not escorting your friend's children to safety?\"", "723", new PageNotVisitedOptionCondition("723"));
		page.AddOption ("\"What do you think about that guy back there?\"", "724", new AndOptionCondition(new PageNotVisitedOptionCondition("724"), new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
		page.AddOption ("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
		page.AddOption ("You will bother him with no more questions.", "726");

		return page;
	}

	/// <summary>
	/// Builds page 726, the start of chapter 4. It costs 7 mind, shows the chapter popup, names the
	/// checkpoint, sets the "ch_4" flag, queues the dog sounds and starts the looping music track.
	/// Both options lead to the dog encounter.
	/// </summary>
	protected EighthContinentPage CreatePage_726() {
		EighthContinentPage page = new EighthContinentPage ("726");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.SetPopupMessage ("Chapter 4:\nThe Cement Flats");
		page.checkpointName = "Chapter 4";
		page.AddPageVisitAction (new SetFlagPageVisitAction ("ch_4"));
		// Across these calls the second argument rises from 10 to 19. Within each bark triple, the
		// third argument falls tenfold: 0.4, 0.04 and 0.004 at 15, 15.5 and 16, then 0.5, 0.05 and
		// 0.005 at 18, 18.5 and 19.
		page.AddSoundEffect ("sounds/dog_howl", 10f, 0.4f);
		page.AddSoundEffect ("sounds/dog_howl", 11f, 0.2f);
		page.AddSoundEffect ("sounds/dog_howl", 14f, 0.3f);
		page.AddSoundEffect ("sounds/dog_bark", 15f, 0.4f);
		page.AddSoundEffect ("sounds/dog_bark", 15.5f, 0.04f);
		page.AddSoundEffect ("sounds/dog_bark", 16f, 0.004f);
		page.AddSoundEffect ("sounds/dog_bark", 18f, 0.5f);
		page.AddSoundEffect ("sounds/dog_bark", 18.5f, 0.05f);
		page.AddSoundEffect ("sounds/dog_bark", 19f, 0.005f);
		// Pages 731 and 732 set this same loop resource. Pages 735, 736 and 739 pass "stop" in
		// this call instead of a music path.
		page.SetLoopSoundResourceId ("sounds/music/the_dark_underground_ticket_n_1");

		page.AddOption ("Will you press on towards the banks?", "727");
		page.AddOption ("Or will you stay on high ground and see if there is any danger?", "728");

		return page;
	}

	/// <summary>
	/// Builds page 727, pressing on to the banks: 7 mind and 6 body lost. It plays the same four
	/// sound calls as 728 and leads to the same fight page 729. Compared with 728 (+1 mind, +2
	/// body), this choice costs 8 more of each.
	/// </summary>
	protected EighthContinentPage CreatePage_727() {
		EighthContinentPage page = new EighthContinentPage ("727");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-6));
		page.AddSoundEffect ("sounds/dog_bark", 3f, 0.5f);
		page.AddSoundEffect ("sounds/dog_bark_growl", 4f, 0.6f);
		page.AddSoundEffect ("sounds/dog_bark", 4.5f, 0.5f);
		page.AddSoundEffect ("sounds/dog_bark", 5f, 0.6f);
		page.AddOption ("You turn to face claws and fangs!", "729");

		return page;
	}

	/// <summary>
	/// Builds page 728, waiting on high ground: +1 mind and +2 body before the same 729 fight.
	/// </summary>
	protected EighthContinentPage CreatePage_728() {
		EighthContinentPage page = new EighthContinentPage ("728");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(2));
		page.AddSoundEffect ("sounds/dog_bark", 3f, 0.5f);
		page.AddSoundEffect ("sounds/dog_bark_growl", 4f, 0.6f);
		page.AddSoundEffect ("sounds/dog_bark", 4.5f, 0.5f);
		page.AddSoundEffect ("sounds/dog_bark", 5f, 0.6f);
		page.AddOption ("You ready yourself to face claws and fangs!", "729");

		return page;
	}

	/// <summary>
	/// Builds page 729: 8 mind lost, with mind death page 2022, and a single option into the fight
	/// page 730.
	/// </summary>
	protected EighthContinentPage CreatePage_729() {
		EighthContinentPage page = new EighthContinentPage ("729");
		page.SetMindDeathPageId ("2022");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-8));
		page.AddOption ("Fight the feral dog!", "730");

		return page;
	}

	/// <summary>
	/// Builds page 731, the fight won. It loses 2 mind, counts one win and one completionist step,
	/// and sets the chapter loop resource again before 733.
	/// </summary>
	protected EighthContinentPage CreatePage_731() {
		EighthContinentPage page = new EighthContinentPage ("731");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-2));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("fights_won", 1));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("completionist", 1));
		page.SetLoopSoundResourceId ("sounds/music/the_dark_underground_ticket_n_1");
		page.AddOption ("And you don't hesitate. You don't want to stay here for another second.", "733");

		return page;
	}

	/// <summary>
	/// Builds page 732, the fight lost. It plays three sounds whose second arguments (0.4, 0.5,
	/// 0.75) rise in order. Body still goes up by 5, and the "fights_lost" counter is bumped before
	/// joining 731 at 733.
	/// </summary>
	protected EighthContinentPage CreatePage_732() {
		EighthContinentPage page = new EighthContinentPage ("732");
		page.AddSoundEffect ("sounds/block", 0.4f, 1f);
		page.AddSoundEffect ("sounds/metal_clunk", 0.5f, 1f);
		page.AddSoundEffect ("sounds/dog_whine", 0.75f, 1f);
		page.SetLoopSoundResourceId ("sounds/music/the_dark_underground_ticket_n_1");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(5));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("fights_lost", 1));
		page.AddOption ("\"Come on,\" Keaton says, and he's right. You don't want to stay here for another second.", "733");

		return page;
	}

	/// <summary>
	/// Builds page 733, the route choice, which has no visit actions. The 737 map option needs the
	/// OS map and an unvisited 715, while the 736 cartographer option needs 715 visited. So exactly
	/// one of those two ever shows, and neither shows when 715 is unvisited and the map is gone.
	/// </summary>
	protected EighthContinentPage CreatePage_733() {
		EighthContinentPage page = new EighthContinentPage ("733");
		page.AddOption ("Will you press further northward to find the elevated railway, and get across that way?", "735");
		page.AddOption ("Or will you take the road here - Uxbridge road - the shorter, less travelled route, taking advantage of the low tide?", "734");
		page.AddOption ("You could study your OS Map of London, to see if there is another route across East?", "737", new AndOptionCondition(new PageNotVisitedOptionCondition("715"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)));
		page.AddOption ("You remember that you have the luxury of another option: cutting north from the railway line. Will you follow the old cartographer's advice?", "736", new PageVisitedOptionCondition("715"));

		return page;
	}

	/// <summary>
	/// Builds page 734, the Uxbridge road at low tide. It gains 1 mind and offers turning back to
	/// 738 or pushing on to 739.
	/// </summary>
	protected EighthContinentPage CreatePage_734() {
		EighthContinentPage page = new EighthContinentPage ("734");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddOption ("Turn back.", "738");
		page.AddOption ("Keep going.", "739");

		return page;
	}

	/// <summary>
	/// Builds page 735, the stance choice on the railway. Which of 741, 742 or 743 the player
	/// visits is read later by the paired options on 750.
	/// </summary>
	protected EighthContinentPage CreatePage_735() {
		EighthContinentPage page = new EighthContinentPage ("735");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.SetLoopSoundResourceId ("stop");
		page.AddOption ("We'll run.", "741");
		page.AddOption ("We'll fight.", "742");
		page.AddOption ("We'll seek to negotiate.", "743");

		return page;
	}
	
	/// <summary>
	/// Builds page 736, the cartographer's path. It gains 1 mind and passes "stop" as the loop
	/// resource. Taking the path goes to 745. Staying on the line goes to 747.
	/// </summary>
	protected EighthContinentPage CreatePage_736() {
		EighthContinentPage page = new EighthContinentPage ("736");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.SetLoopSoundResourceId ("stop");
		page.AddOption ("You have found the path! Surely you will take it?", "745");
		page.AddOption ("Or will you stay on the elevated railway line after all?", "747");

		return page;
	}

	/// <summary>
	/// Builds page 737, studying the OS map. It always returns to 735, but visiting it is one of
	/// the two conditions that unlock the 745 shortcut on 744.
	/// </summary>
	protected EighthContinentPage CreatePage_737() {
		EighthContinentPage page = new EighthContinentPage ("737");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddOption ("Nevertheless, first you will need to proceed to the railway line.", "735");

		return page;
	}

	/// <summary>
	/// Builds page 738, turning back from the road: 11 mind and 6 body lost, with its own mind
	/// death page 2023. It repeats 733's railway, map and cartographer options with the same
	/// guards, but drops the road option.
	/// </summary>
	protected EighthContinentPage CreatePage_738() {
		EighthContinentPage page = new EighthContinentPage ("738");
		page.SetMindDeathPageId ("2023");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-11));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-6));
		page.AddOption ("You will press further northward to find the rail tracks, and get across that way instead.", "735");
		page.AddOption ("You could study your OS Map of London, to see if there is another route across East?", "737", new AndOptionCondition(new PageNotVisitedOptionCondition("715"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)));
		page.AddOption ("You remember that you have the luxury of another option: cutting north from the railway line. Will you follow the old cartographer's advice?", "736", new PageVisitedOptionCondition("715"));

		return page;
	}

	/// <summary>
	/// Builds page 739, getting through on the road. It gains 2 mind but costs 7 body, passes
	/// "stop" as the loop resource, and leads to the lights at 740.
	/// </summary>
	protected EighthContinentPage CreatePage_739() {
		EighthContinentPage page = new EighthContinentPage ("739");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-7));
		page.SetLoopSoundResourceId ("stop");
		page.AddOption ("To the east, you can see distant lights...", "740");

		return page;
	}

	/// <summary>
	/// Builds page 740, the meeting that pages 739, 752, 753 and 763 all lead into. Both the
	/// hostile reply and the armed reply go to 540, and only asking for shelter goes to 539.
	/// </summary>
	protected EighthContinentPage CreatePage_740() {
		EighthContinentPage page = new EighthContinentPage ("740");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-4));
		page.AddOption ("\"Who's asking?\"", "540");
		page.AddOption ("\"We are tired... do you offer shelter?\"", "539");
		page.AddOption ("\"Back off. We may be tired, but we're armed!\"", "540");

		return page;
	}

	/// <summary>
	/// Builds page 741, the "run" stance. The mind changes here and on 742 and 743 (-3, +2, +1)
	/// differ, but all three go to 744. What matters later is which one was visited.
	/// </summary>
	protected EighthContinentPage CreatePage_741() {
		EighthContinentPage page = new EighthContinentPage ("741");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-3));
		page.AddOption ("Soon you are surrounded by darkness...", "744");

		return page;
	}

	protected EighthContinentPage CreatePage_742() {
		EighthContinentPage page = new EighthContinentPage ("742");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddOption ("Soon you are surrounded by darkness...", "744");

		return page;
	}
	
	protected EighthContinentPage CreatePage_743() {
		EighthContinentPage page = new EighthContinentPage ("743");
		page.AddPageVisitAction (new AlterMindPageVisitAction(1));
		page.AddOption ("Soon you are surrounded by darkness...", "744");

		return page;
	}

	/// <summary>
	/// Builds page 744: 5 mind lost, with an unconditional wait option to 746.
	/// </summary>
	protected EighthContinentPage CreatePage_744() {
		EighthContinentPage page = new EighthContinentPage ("744");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-5));
		page.AddOption ("You wait as the voices approach...", "746");
		// The shortcut shows when either 737 or 715 has been visited. A player who studied the
		// map, or who answered the riddle correctly, can escape to 745 here.
		page.AddOption ("You've found the route that takes you north from the rail line. Even in darkness, you've found it! Now it's time to take it!", "745", new OrOptionCondition(new PageVisitedOptionCondition("737"),new PageVisitedOptionCondition("715")));

		return page;
	}

	/// <summary>
	/// Builds page 745, reaching the path north. It gains 4 mind and offers two approaches to the
	/// church or a route east to 752.
	/// </summary>
	protected EighthContinentPage CreatePage_745() {
		EighthContinentPage page = new EighthContinentPage ("745");
		page.AddPageVisitAction (new AlterMindPageVisitAction(4));
		page.AddOption ("Wade through the silted water towards the church?", "2180");
		page.AddOption ("Get there by pushing through the reeds?", "2181");
		page.AddOption ("Or avoid the church entirely, and skirt eastward?", "752");

		return page;
	}

	/// <summary>
	/// Builds page 746, hiding from the voices. It costs 7 mind. Staying still (748) gains 2 mind,
	/// while turning to face them (749) costs 7; both lead to 750.
	/// </summary>
	protected EighthContinentPage CreatePage_746() {
		EighthContinentPage page = new EighthContinentPage ("746");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-7));
		page.AddOption ("Will you remain still?", "748");
		page.AddOption ("Or will you turn to face whoever it is?", "749");		

		return page;
	}

	/// <summary>
	/// Builds page 747, staying on the railway despite the path. It costs 6 mind and rejoins the
	/// ambush at 746.
	/// </summary>
	protected EighthContinentPage CreatePage_747() {
		EighthContinentPage page = new EighthContinentPage ("747");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-6));
		page.AddOption ("You both dive down the embankment, and flatten yourself against the cold soil.", "746");

		return page;
	}

	protected EighthContinentPage CreatePage_748() {
		EighthContinentPage page = new EighthContinentPage ("748");
		page.AddPageVisitAction (new AlterMindPageVisitAction (2));
		page.AddOption ("\"What do you want?\" he says.", "750");

		return page;
	}

	protected EighthContinentPage CreatePage_749() {
		EighthContinentPage page = new EighthContinentPage ("749");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.AddOption ("You and Keaton climb onto the road. \"What do you want?\" Keaton says.", "750");

		return page;
	}

	/// <summary>
	/// Builds page 750, the bandit confrontation, which costs 7 mind. Each of the first three
	/// labels appears twice, with complementary visited and not-visited guards, so exactly one copy
	/// shows. For example, a player who chose "We'll run." (741) on 735 gets "Run for it?" leading
	/// to 753. Anyone else gets 754, which costs 10 body.
	/// </summary>
	protected EighthContinentPage CreatePage_750() {
		EighthContinentPage page = new EighthContinentPage ("750");
		page.AddPageVisitAction (new AlterMindPageVisitAction(-7));
		page.AddOption ("Run for it?", "753", new PageVisitedOptionCondition("741"));
		page.AddOption ("Run for it?", "754", new PageNotVisitedOptionCondition("741"));
		page.AddOption ("Fight the men?", "755", new PageVisitedOptionCondition("742"));
		page.AddOption ("Fight the men?", "760", new PageNotVisitedOptionCondition("742"));
		page.AddOption ("Attempt to negotiate?", "756", new PageVisitedOptionCondition("743"));
		page.AddOption ("Attempt to negotiate?", "761", new PageNotVisitedOptionCondition("743"));
		// Paying has no guard here, unlike the 765 option on 756, which checks cash.
		page.AddOption ("Pay the men what they demand?", "766");

		return page;
	}

	/// <summary>
	/// Builds page 751: 1 mind gained, then a choice between scavenging at 757 and leaving by 752.
	/// </summary>
	protected EighthContinentPage CreatePage_751() {
		EighthContinentPage page = new EighthContinentPage ("751");
		page.AddPageVisitAction (new AlterMindPageVisitAction (1));
		page.AddOption ("Scavenge!", "757");
		page.AddOption ("Leave.", "752");

		return page;
	}

	/// <summary>
	/// Builds page 752, the route east around the church. It gains 2 mind and, like 753 and 763,
	/// always leads to 740.
	/// </summary>
	protected EighthContinentPage CreatePage_752() {
		EighthContinentPage page = new EighthContinentPage ("752");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddOption ("To the east, you can see distant lights...", "740");

		return page;
	}

	/// <summary>
	/// Builds page 753, the successful run that the earlier "We'll run." choice unlocks. It gains 3
	/// mind and goes to 740.
	/// </summary>
	protected EighthContinentPage CreatePage_753() {
		EighthContinentPage page = new EighthContinentPage ("753");
		page.AddPageVisitAction (new AlterMindPageVisitAction(3));
		page.AddOption ("To the east, you can see distant lights...", "740");

		return page;
	}
	
	/// <summary>
	/// Builds page 754, a failed escape. It takes 10 body with body death page 2022. Pages 760 and
	/// 761 are identical apart from their ids, so a balance change here belongs on all three.
	/// </summary>
	protected EighthContinentPage CreatePage_754() {
		EighthContinentPage page = new EighthContinentPage ("754");
		page.SetBodyDeathPageId ("2022");
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-10));
		page.AddOption ("You ready yourself for a fight.", "762");
		// Shown only while the handcuffs are held. It branches to 2153 instead of the 762 fight.
		page.AddOption ("You could put your handcuffs to use here?", "2153", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));

		return page;
	}
	
	/// <summary>
	/// Builds page 755, the prepared fight that the earlier "We'll fight." choice unlocks. It gains
	/// 2 mind and 3 body and leads to 2154 rather than the 762 fight used by the unprepared pages.
	/// </summary>
	protected EighthContinentPage CreatePage_755() {
		EighthContinentPage page = new EighthContinentPage ("755");
		page.AddPageVisitAction (new AlterMindPageVisitAction(2));
		page.AddPageVisitAction (new AlterBodyPageVisitAction(3));
		page.AddOption ("You ready yourself for a fight.", "2154");

		return page;
	}

	/// <summary>
	/// Builds page 756, the prepared negotiation that the earlier "We'll seek to negotiate." choice
	/// unlocks. It gains 3 mind. Falling back to run or attack leads to the unprepared pages 754
	/// and 760.
	/// </summary>
	protected EighthContinentPage CreatePage_756() {
		EighthContinentPage page = new EighthContinentPage ("756");
		page.AddPageVisitAction (new AlterMindPageVisitAction(3));
		// Guarded by CashMoreThanOptionCondition built with 3, so accepting the terms depends on
		// the player's cash. The run and attack options stay available either way.
		page.AddOption ("Will you accept these new terms?", "765", new CashMoreThanOptionCondition (3));
		page.AddOption ("Will you run instead?", "754");
		page.AddOption ("Or will you attack the bandits?", "760");

		return page;
	}

	/// <summary>
	/// Builds page 758, a successful scavenge. It gains 3 mind, adds the bible and counts a
	/// scavenge win before returning to 752.
	/// </summary>
	protected EighthContinentPage CreatePage_758() {
		EighthContinentPage page = new EighthContinentPage ("758");
		page.AddPageVisitAction (new AlterMindPageVisitAction (3));
		page.AddPageVisitAction (new AddInventoryItemPageVisitAction (EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
		page.AddPageVisitAction (new AddToCounterPageVisitAction("scavenges_won", 1));
		page.AddOption ("Taking your find with you, you make your way back to the path...", "752");

		return page;
	}

	/// <summary>
	/// Builds page 759, a failed scavenge. It costs 7 mind and offers a retry at 1228 or a return
	/// to the path at 752.
	/// </summary>
	protected EighthContinentPage CreatePage_759() {
		EighthContinentPage page = new EighthContinentPage ("759");
		page.AddPageVisitAction (new AlterMindPageVisitAction (-7));
		page.AddOption ("Scavenge again?", "1228");
		page.AddOption ("Make your way back to the path?", "752");

		return page;
	}

	protected EighthContinentPage CreatePage_760() {
		EighthContinentPage page = new EighthContinentPage ("760");
		page.SetBodyDeathPageId ("2022");
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-10));
		page.AddOption ("You ready yourself for a fight.", "762");
		page.AddOption ("You could put your handcuffs to use here?", "2153", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));

		return page;
	}
	
	protected EighthContinentPage CreatePage_761() {
		EighthContinentPage page = new EighthContinentPage ("761");
		page.SetBodyDeathPageId ("2022");
		page.AddPageVisitAction (new AlterBodyPageVisitAction(-10));
		page.AddOption ("You ready yourself for a fight.", "762");
		page.AddOption ("You could put your handcuffs to use here?", "2153", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));

		return page;
	}

	/// <summary>
	/// Builds page 763, the bandit fight won. It gains 5 mind and bumps "fights_won", the same
	/// counter as 731, before the lights at 740.
	/// </summary>
	protected EighthContinentPage CreatePage_763() {
		EighthContinentPage page = new EighthContinentPage ("763");
		page.AddPageVisitAction (new AlterMindPageVisitAction (5));
		page.AddPageVisitAction (new AddToCounterPageVisitAction ("fights_won", 1));
		page.AddOption ("To the east, you can see distant lights...", "740");

		return page;
	}
}

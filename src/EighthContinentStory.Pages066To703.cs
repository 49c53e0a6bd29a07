public partial class EighthContinentStory : Story
{
		#region Y'HITH
	
		protected EighthContinentPage CreatePage_066()
		{		const string completionist = "completionist";
				EighthContinentPage page = new EighthContinentPage("066");
				
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				page.AddPageVisitAction(new AddToCounterPageVisitAction(completionist, 1));
				
				// Part of a question hub shared with 068 and 080. Each hub page offers the other
				// questions only through a PageNotVisitedOptionCondition on that question's own
				// target, so a question drops off once its page has been seen. The unconditioned
				// exit to 067 keeps at least one option on screen after every question has been
				// asked.
				page.AddOption("\"Who do you think would want to snatch my family?\"", "065", new PageNotVisitedOptionCondition("065"));
				page.AddOption("\"What do you know about the 8th Continent?\"", "068", new PageNotVisitedOptionCondition("068"));
				page.AddOption("\"Where can I get some more stuff?\"", "080", new PageNotVisitedOptionCondition("080"));
				page.AddOption("Enough talk.", "067");
				return page;
		}
	
		protected EighthContinentPage CreatePage_067()
		{		EighthContinentPage page = new EighthContinentPage("067");
				
				// 067 is the shared exit of the 066/068/080 hub. Two hiding choices are always
				// offered; the third, to 084, appears only when the binoculars are in the
				// inventory.
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				
				page.AddOption("Will you stay in the middle of the path, and wait to see if anything is coming this way?", "082");
				page.AddOption("Will you duck down behind a nearby van, concealing yourself entirely behind the vehicle's crushed husk?", "083");
				page.AddOption("Or will you take partial cover behind the van, but use your binoculars to peer out towards the distant disturbance?", "084", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
				
				return page;
		}
	
		protected EighthContinentPage CreatePage_068()
		{		EighthContinentPage page = new EighthContinentPage("068");
				
				// Costs 1 Body as well as giving 1 Mind, unlike 066 and 080, which only alter
				// Mind.
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-1));
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
				
				page.AddOption("\"Who do you think would want to snatch my family?\"", "065", new PageNotVisitedOptionCondition("065"));
				page.AddOption("\"How do you know my father, anyway?\"", "066", new PageNotVisitedOptionCondition("066"));
				page.AddOption("\"Where can I get some more stuff?\"", "080", new PageNotVisitedOptionCondition("080"));
	
				page.AddOption("This conversation has left you with more than enough to think about...", "067");
				return page;
		}
	
		protected EighthContinentPage CreatePage_069()
		{		const string endingBadId = "565";
				EighthContinentPage page = new EighthContinentPage("069");
				
				// Registers "1998" as the Body death page id before the -9 Body change below; for
				// example, a Body of 9 falls to 0 on this visit.
				page.SetBodyDeathPageId("1998");
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
				page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
				
				
				// The single onward option leads to "565", the climb page built further down,
				// which sets the same Body death page id "1998".
				page.AddOption("Unless... Unless...", endingBadId);
	
				return page;
		}
		#endregion
	
		#region EMPTY LIFT SHAFT
	
		/// <summary>
		/// Both options here also appear on 072, so the post-box at 074 and the east path at 075
		/// are reached the same way whichever of these two pages the reader came through.
		/// </summary>
		protected EighthContinentPage CreatePage_070()
		{		EighthContinentPage page = new EighthContinentPage("070");
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				page.AddOption("Will you examine the post-box?", "074");
				page.AddOption("Or take the path east?", "075");
				return page;
		}
	
		/// <summary>
		/// One of the two outcomes of the Body check on 565. It costs 6 Body and 6 Mind, then sends
		/// the reader down to "791", the same target as the first option on 565.
		/// </summary>
		protected EighthContinentPage CreatePage_071()
		{		EighthContinentPage page = new EighthContinentPage("071");
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
				page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
				page.AddOption("Slowly, and nursing your shoulder, you make your way back down.", "791");
				return page;
		}
	
		/// <summary>
		/// The other outcome of the Body check on 565. It costs 4 Body, then offers the same two
		/// options as 070.
		/// </summary>
		protected EighthContinentPage CreatePage_072()
		{		EighthContinentPage page = new EighthContinentPage("072");
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
				page.AddOption("Will you examine the post-box?", "074");
				page.AddOption("Or take the path east?", "075");
				return page;
		}
		#endregion
	
		#region HOUSE
	
		/// <summary>
		/// All three options are unconditioned, so every way out of this room is open on arrival.
		/// "800" is also the exit target used by 086, 097, 098 and 099.
		/// </summary>
		protected EighthContinentPage CreatePage_073()
		{		EighthContinentPage page = new EighthContinentPage("073");
				page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
	
				page.AddOption("Will you search the case?", "085");
				page.AddOption("Will you see if you can clear the hole?", "086");
				page.AddOption("Or will you leave this abandoned house immediately?", "800");
				return page;
		}
	
		/// <summary>
		/// With the battery, two options lead on: the hack at 778 and a leave option to 075.
		/// Without it, a single option to 075 takes their place, so one route to 075 is shown in
		/// either inventory state.
		/// </summary>
		protected EighthContinentPage CreatePage_074()
		{		EighthContinentPage page = new EighthContinentPage("074");
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
	
				page.AddOption("Will you hack the lock?", "778", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				// Checks the same battery item as the line above, but through the
				// _PlainOptionButton variant of the presence check instead of the one the hack
				// option uses.
				page.AddOption("Or will you leave the private stash and take the path east?", "075", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				page.AddOption("With no battery, you will have to continue east.", "075", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				// Both parts of the AND must hold: the OS map is held and 781 is still unvisited,
				// so the map lookup can be taken only once. Visiting 781 is also what unlocks the
				// stash search on 075.
				page.AddOption("You could look at your OS map to see if you can use the postcode to help you locate exactly where you are.", "781", new AndOptionCondition(new PageNotVisitedOptionCondition("781"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)));
				return page;
		}
	
		/// <summary>
		/// Reached from 070, 072 and 074 alike, so this Mind cost applies on every route east.
		/// </summary>
		protected EighthContinentPage CreatePage_075()
		{		EighthContinentPage page = new EighthContinentPage("075");
				page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
	
				// Here the binoculars scan is gated only on the item, whereas 553 also requires
				// 782 to be unvisited.
				page.AddOption("Now you've stopped, you could use your binoculars to scan the horizon.", "782", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
				page.AddOption("You simply keep going.", "783");
				// Gated on 781 having been visited; among these pages, only the OS map option on
				// 074 leads there, so readers who skipped it never see the stash search.
				page.AddOption("This is where the stash should be... will you search for it?", "784", new PageVisitedOptionCondition("781"));
				return page;
		}
		#endregion
	
		#region BUNKER ENCOUNTER
	
		/// <summary>
		/// A single-option bridge to 077.
		/// </summary>
		protected EighthContinentPage CreatePage_076()
		{		EighthContinentPage page = new EighthContinentPage("076");
				page.AddOption("The bunker might not be safe, but where else is there?", "077");
				return page;
		}
	
		protected EighthContinentPage CreatePage_077()
		{		EighthContinentPage page = new EighthContinentPage("077");
	
				// Four effects alternate between two sound resources. The second arguments rise 2,
				// 3, 3.5, 6 in call order, and the third differs on each call; all values are
				// passed straight to AddSoundEffect.
				page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 2f, 0.4f);
				page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 3f, 0.3f);
				page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle", 3.5f, 0.8f);
				page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy", 6f, 0.2f);
		
				page.AddOption("Will you go with him?", "035");
				page.AddOption("Will you let go of his hand, and move sideways out of the line of fire?", "036");
				return page;
		}
	
		protected EighthContinentPage CreatePage_078()
		{		EighthContinentPage page = new EighthContinentPage("078");
				// Both options are unconditioned, so the reader always chooses between 039 and
				// 771.
				page.AddOption("You need to calm her down before it's too late...", "039");
				page.AddOption("You might be seconds away from the thing you need... Keep searching!", "771");
				return page;
		}
	
		protected EighthContinentPage CreatePage_079()
		{		EighthContinentPage page = new EighthContinentPage("079");
				// The inhaler is added on visit, before the reader chooses anything; the only
				// option then leads to 038.
				page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
				page.AddOption("She needs your help now!", "038");
				return page;
		}
	
		/// <summary>
		/// Third page of the question hub with 066 and 068. It offers the two other questions, each
		/// only while its own target is unvisited, plus the exit to 067, which is always shown.
		/// </summary>
		protected EighthContinentPage CreatePage_080()
		{		EighthContinentPage page = new EighthContinentPage("080");
				
				page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
				page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
				
				page.AddOption("\"Who do you think would want to snatch my family?\"", "065", new PageNotVisitedOptionCondition("065"));
				page.AddOption("\"What do you know about the 8th Continent?\"", "068", new PageNotVisitedOptionCondition("068"));
				page.AddOption("Actually, you don't really feel like talking anymore.", "067");
				return page;
		}
		#endregion
		
		#region CANAL
	
		protected EighthContinentPage CreatePage_081()
		{		EighthContinentPage page = new EighthContinentPage("081");
				// Opens Chapter 5. A popup, a checkpoint name, a one-off sound, the "stop" loop id
				// and the "ch_5" flag are all set together, along with a 6 Mind cost on visit.
				page.SetPopupMessage("Chapter 5:\nLost");
				// checkpointName is assigned directly as a field, while every other page setting
				// here goes through a method.
				page.checkpointName = "Chapter 5";
				
				page.AddSoundEffect("sounds/glory_and_wind", 0.0f, 1f);
				// The loop sound id "stop" is passed where other pages pass a sound path; 502 and
				// 547 pass the same value.
				page.SetLoopSoundResourceId("stop");
				page.AddPageVisitAction(new SetFlagPageVisitAction("ch_5"));
				page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
				
				page.AddOption("Will you attempt to cross the derelict bridge?", "062");
				// The rope decides between this option and the next. Without the rope, the bare
				// climb to 063 is shown; with it, the rope climb to 2160. So one climb option
				// appears in either case.
				page.AddOption("Will you try to climb the huge wall of rubble?", "063", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
				page.AddOption("Will you use your rope to scale the huge wall of rubble?", "2160", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
				page.AddOption("Or will you take the route through the shacks?", "064");
				
				return page;
		}
	
		protected EighthContinentPage CreatePage_082()
		{		EighthContinentPage page = new EighthContinentPage("082");
				// 082 and 083 both lead to 089. They differ only in the Mind change (+2 against
				// -5) and the option wording.
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				page.AddOption("You ask Keaton, \"What was that?\"", "089");
				return page;
		}
	
		protected EighthContinentPage CreatePage_083()
		{		EighthContinentPage page = new EighthContinentPage("083");
				page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
				page.AddOption("You ask him, \"What was that?\"", "089");
				return page;
		}
	
		protected EighthContinentPage CreatePage_084()
		{		EighthContinentPage page = new EighthContinentPage("084");
				page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
				
				// Exactly one of these two options appears, depending on whether 050 has been
				// visited. With 050 seen, the reader goes through 088, which itself leads to 089;
				// otherwise the reader goes straight to 089.
				page.AddOption("\"Now will you tell me what we're facing out here?\"", "088", new PageVisitedOptionCondition("050"));
				page.AddOption("\"What... was... that?\"", "089", new PageNotVisitedOptionCondition("050"));
				
				return page;
		}
	
		protected EighthContinentPage CreatePage_085()
		{		EighthContinentPage page = new EighthContinentPage("085");
				
				// Leads on to 087, the footlocker search that 086 also offers.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				
				page.AddOption("You begin to root around for anything amongst it that may pass as valuable.", "087");
				return page;
		}
	
		protected EighthContinentPage CreatePage_086()
		{		EighthContinentPage page = new EighthContinentPage("086");
				// The gloves decide between 099 and 801 for clearing the hole, with one shown
				// either way. The footlocker search at 087 is offered only while 085 is unvisited.
				// The repeat search at 1120 is offered only after 087 has been seen and before
				// 098, the page that hands out the gloves, so finding the gloves withdraws it. The
				// street exit to 800 is always present.
				page.AddOption("You've got sturdy gloves - this will make clearing the hole easy!", "099", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES));
				page.AddOption("Will you try to clear the hole with your bare hands?", "801", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES));
				page.AddOption("Will you search the footlocker instead?", "087", new PageNotVisitedOptionCondition("085"));
				page.AddOption("Will you return to the footlocker to search once again?", "1120", new AndOptionCondition(new PageVisitedOptionCondition("087"),
				                                                                    new PageNotVisitedOptionCondition("098")));
				page.AddOption("Will you instead return to the street and get out of here?", "800");
				
	
				return page;
		}
	
		protected EighthContinentPage CreatePage_088()
		{		EighthContinentPage page = new EighthContinentPage("088");
				page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
				// Passes a second argument of 3 with the boiled sweets id, unlike the other
				// AddInventoryItemPageVisitAction calls in these pages, which pass only the id.
				page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS, 3));
		
				page.AddOption("\"Is it safe to continue this way?\" you say, trying not to let your brittle voice waver.", "089");
				return page;
		}
	
		protected EighthContinentPage CreatePage_089()
		{		EighthContinentPage page = new EighthContinentPage("089");
	
				page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
				// Both choices end at 091: directly, or via 095, which costs a further 6 Mind
				// before landing on 091 anyway.
				page.AddOption("Keaton suggests you take the suitcase, and then examine the contents once you're a little distance away.", "091");
				page.AddOption("But you could insist that you search it here, where you've found it?", "095");
				return page;
		}
	
		protected EighthContinentPage CreatePage_090()
		{		EighthContinentPage page = new EighthContinentPage("090");
				// 090 and 096 build identical pages: +1 Mind, the same
				// AddCombatCardPageVisitAction call with "mans_best_friend" and -1, and the same
				// option to 094. An edit to one does not carry over to the other.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AddCombatCardPageVisitAction("mans_best_friend", -1));
				page.AddOption("You follow Keaton along the path.", "094");
				return page;
		}
	
		protected EighthContinentPage CreatePage_091()
		{		EighthContinentPage page = new EighthContinentPage("091");
				// The only option leads to 2167.
				page.AddOption("Time to try out your Hacking skills!", "2167");
				return page;
		}
	
		protected EighthContinentPage CreatePage_092()
		{		EighthContinentPage page = new EighthContinentPage("092");
				
				// The scavenge win adds the card item, increments both "scavenges_won" and
				// "completionist" by 1, then continues to 090.
				page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD));
				page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
				page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
				
				page.AddOption("Happy with your find, you decide to be on your way.", "090");
	
				return page;
		}
	
		protected EighthContinentPage CreatePage_093()
		{		EighthContinentPage page = new EighthContinentPage("093");
				// Each visit to this page costs another 5 Body. The retry goes to 1219, while
				// giving up goes to 096.
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
				page.AddOption("Will you search once more, and play 'Scavenge' again?", "1219");
				page.AddOption("Or will you give up - it's not worth the energy.", "096");
				return page;
		}
	
		protected EighthContinentPage CreatePage_094()
		{		EighthContinentPage page = new EighthContinentPage("094");
				// A pass-through page: a 3 Mind cost and a single option to 2079.
				page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
				page.AddOption("Continue.", "2079");
				return page;
		}
	
		protected EighthContinentPage CreatePage_095()
		{		EighthContinentPage page = new EighthContinentPage("095");
				page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
				// The only option leads to 091, so insisting on the search still ends in taking
				// the case.
				page.AddOption("Snatching the case up, you tell Keaton that maybe his idea was a good one after all...", "091");
		
				return page;
		}
	
		protected EighthContinentPage CreatePage_096()
		{		EighthContinentPage page = new EighthContinentPage("096");
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AddCombatCardPageVisitAction("mans_best_friend", -1));
				page.AddOption("You follow Keaton along the path.", "094");
				return page;
		}
	
		protected EighthContinentPage CreatePage_097()
		{		EighthContinentPage page = new EighthContinentPage("097");
				// Costs 5 Body and 3 Mind per visit. The hole option disappears once 086 has been
				// visited, while the search-again and leave options stay.
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
				page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
				
				page.AddOption("Search again?", "1220");
				page.AddOption("Will you see if you can clear the hole in the corner of the room?", "086", new PageNotVisitedOptionCondition("086"));
				page.AddOption("Give up the search and leave this place altogether?", "800");
	
				return page;
		}
	
		protected EighthContinentPage CreatePage_098()
		{		EighthContinentPage page = new EighthContinentPage("098");
				// Hands out the sturdy gloves, which unlock the easy hole-clearing option to 099
				// on 086. The option to 086 here is shown only while 086 is unvisited.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES));
				page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
				page.AddOption("Will you now see if you can clear the hole at the other end of the room?", "086", new PageNotVisitedOptionCondition("086"));
				page.AddOption("Or are you happy to leave this place altogether?", "800");
				
	
				return page;
		}
	
		protected EighthContinentPage CreatePage_099()
		{		EighthContinentPage page = new EighthContinentPage("099");
				// A 3 Mind gain, then a choice between the tunnel at 802 and the street at 800.
				page.AddPageVisitAction(new AlterMindPageVisitAction(3));
				page.AddOption("Will you enter the tunnel?", "802");
				page.AddOption("Or would you rather get back out to the street?", "800");
			
				return page;
		}
	
		protected EighthContinentPage CreatePage_100()
		{		EighthContinentPage page = new EighthContinentPage("100");
				// The first and third questions are unconditioned. The cricket-bat question uses
				// the _PlainOptionButton variant of the presence check. The sketched-map question
				// needs both the map item and an unvisited 2076, so it can be asked at most once.
				page.AddOption("\"What do you do Keaton, when you're not escorting your friends' children to safety?\"", "723");
				page.AddOption("\"What do you think about that guy back there?\"", "724", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT));
				page.AddOption("\"How do you cope... with all this destruction? All this loss?\"", "725");
				page.AddOption("Say, \"What do you make of this sketched map I found?\"", "2076", new AndOptionCondition(new PageNotVisitedOptionCondition("2076"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP)));
				return page;
		}
		#endregion
	
		#region WELCOME TO THE UNDERGROUND
	
		protected EighthContinentPage CreatePage_501()
		{		EighthContinentPage page = new EighthContinentPage("501");
				// 501 and 502 both lead to the epilogue at 503; 502 also passes the "stop" loop
				// id.
				page.AddOption("Your adventure is over.", "503");
				return page;
		}
	
		protected EighthContinentPage CreatePage_502()
		{		EighthContinentPage page = new EighthContinentPage("502");
	
				page.SetLoopSoundResourceId("stop");
				
				page.AddOption("Your adventure is over.", "503");
				return page;
		}
	
		protected EighthContinentPage CreatePage_503()
		{		EighthContinentPage page = new EighthContinentPage("503");
				// Sets the "epilogue" flag and unsets "autosave" on visit. Its one option targets
				// "title" rather than a numbered page id.
				page.SetPopupMessage("Epilogue");
				
				page.AddSoundEffect("sounds/glory_and_wind", 0.0f, 1f);
				page.AddPageVisitAction(new SetFlagPageVisitAction("epilogue"));
				page.AddPageVisitAction(new UnsetFlagPageVisitAction("autosave"));
				
				
				page.AddOption("Return to title", "title");
				return page;
		}
		#endregion
	
		#region TITAN ENCOUNTER
	
		protected EighthContinentPage CreatePage_539()
		{		const string page542 = "542";
				EighthContinentPage page = new EighthContinentPage("539");
				
				// 539 and 540 differ only in the Mind change (+2 against -5) and the option
				// wording. Both send "follow" to 542 through a local constant and "signal" to 543.
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
	
				page.AddOption("Will you follow them?", page542);
				page.AddOption("Will you signal to Keaton that you wish not to accompany this stranger?", "543");
	
				return page;
		}
	
		protected EighthContinentPage CreatePage_540()
		{		const string page542 = "542";
				EighthContinentPage page = new EighthContinentPage("540");
				
				page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
	
				page.AddOption("Will you follow them?", page542);
				page.AddOption("Will you signal to Keaton that you don't want to accompany this stranger?", "543");
	
				return page;
		}
	
		protected EighthContinentPage CreatePage_541()
		{		EighthContinentPage page = new EighthContinentPage("541");
				
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
				// This Bible lookup checks only for the item, while 550 also requires 2077 to be
				// unvisited. So on this page the lookup stays on offer even after 2077 has been
				// read.
				page.AddOption("Use your Bible to look up what the lady said to you?", "2077", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE));
				page.AddOption("Will you ask Keaton about the woman?", "550");
				page.AddOption("Or will you simply trudge onward?", "551");
				return page;
		}
	
		protected EighthContinentPage CreatePage_542()
		{		EighthContinentPage page = new EighthContinentPage("542");
				// Continues to 561, the fireside page.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddOption("You crunch on over the gravel.", "561");
				return page;
		}
	
		protected EighthContinentPage CreatePage_543()
		{		EighthContinentPage page = new EighthContinentPage("543");
				// A 3 Mind gain, then a return to 542, so both choices on 539 and 540 end at 542.
				page.AddPageVisitAction(new AlterMindPageVisitAction(3));
				page.AddOption("When you rejoin Keaton's friend, you are sure that you discern the faintest of smiles appear on her shadowed visage.", "542");
				
				// 542
				return page;
		}
	
		protected EighthContinentPage CreatePage_544()
		{		const string page_546 = "546";
				EighthContinentPage page = new EighthContinentPage("544");
				// Accepting the food gives +1 Mind and +5 Body. Declining on 545 gives +2 Mind and
				// no Body change. Both then lead to 546.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
				page.AddOption("You close your eyes; their voices take you home...", page_546);
				
				// 546
				return page;
		}
	
		protected EighthContinentPage CreatePage_545()
		{		const string page_546 = "546";
				
				EighthContinentPage page = new EighthContinentPage("545");
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				page.AddOption("You close your eyes; their voices take you home...", page_546);
				
				// 546
				return page;
		}
	
		protected EighthContinentPage CreatePage_546()
		{		EighthContinentPage page = new EighthContinentPage("546");
				// A pass-through page: +2 Mind, then on to 547.
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				page.AddOption("Their voices begin to drift.", "547");
		
				// 547
				return page;
		}
	
		//547
		protected EighthContinentPage CreatePage_547()
		{		EighthContinentPage page = new EighthContinentPage("547");
				// Restores 5 Body and passes the "stop" loop id, just before the trading page at
				// 548.
				page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
				page.SetLoopSoundResourceId("stop");
				page.AddOption("You examine her wares.", "548");
		
				// 548
				return page;
		}
	
		protected EighthContinentPage CreatePage_548()
		{		EighthContinentPage page = new EighthContinentPage("548");
				// The graveyard scavenge is staged. 2109 is offered until it has been visited,
				// then 2112 until 2111 has been visited; after that, only the exit to 549 remains.
				page.AddOption("Scavenge the graveyard for Hack, and return to trade?", "2109", new PageNotVisitedOptionCondition("2109"));
				page.AddOption("Scavenge the graveyard once more?", "2112", new AndOptionCondition(new PageVisitedOptionCondition("2109"),
				                                                                    new PageNotVisitedOptionCondition("2111")));
				page.AddOption("You've finished trading.", "549");
				return page;
		}
	
		//549
		protected EighthContinentPage CreatePage_549()
		{		EighthContinentPage page = new EighthContinentPage("549");
				// Leads back to 541, which holds the Bible, ask-Keaton and walk-on choices.
				page.AddOption("You head east once again.", "541");
				return page;
		}
	
		protected EighthContinentPage CreatePage_550()
		{		EighthContinentPage page = new EighthContinentPage("550");
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				// Adds to "completionist" like the other conversation pages. The lookup needs both
				// the Bible and an unvisited 2077, so the walk-on option to 551 may be the only
				// one left.
				page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
				
				page.AddOption("Use your Bible to look up what the lady said to you?", "2077", new AndOptionCondition(new PageNotVisitedOptionCondition("2077"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BIBLE)));
				page.AddOption("You trudge onward in silence.", "551");
				
				return page;
		}
	
		//551
		protected EighthContinentPage CreatePage_551()
		{		EighthContinentPage page = new EighthContinentPage("551");
				// Four options share three targets, and the two window options are complementary.
				// With the battery only, 2174 and the OR-gated 2176 show. With the bat only, 2175
				// and the OR-gated 2176 show. With both, 2174, 2175 and the OR-gated 2176 show.
				// With neither, only the AND-gated 2176 shows, because every Present check fails
				// and both Missing checks pass.
				page.AddOption("The relevant workings exposed, and battery in hand, you can have this lock hacked in seconds.", "2174", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				page.AddOption("The cricket bat will provide a more direct route into the boot...", "2175", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT));
				// Both items must be absent. The battery check uses the plain Missing condition,
				// while the bat check uses the _PlainOptionButton variant.
				page.AddOption("With no battery, you will try kicking out the back window.", "2176", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
				page.AddOption("You might just see if you can kick out the back window instead.", "2176", new OrOptionCondition(new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)));
				return page;
		}
	
		//552
		protected EighthContinentPage CreatePage_552()
		{		EighthContinentPage page = new EighthContinentPage("552");
				// Another scavenge win: +1 Mind, -4 Body and one more "scavenges_won". The sealed
				// box can then be smashed at 785, taken at 786, or left by moving on to 2193.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
				page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
				page.AddOption("Will you attempt to smash the box open here?", "785");
				page.AddOption("Will you take the sealed box with you?", "786");
				page.AddOption("Or will you leave the whole stash as it was, and proceed onwards?", "2193");
				
				return page;
		}
	
		//553
		protected EighthContinentPage CreatePage_553()
		{		EighthContinentPage page = new EighthContinentPage("553");
				// The failed-search page costs 5 Mind and 5 Body on each visit. It offers a retry
				// at 1230 or the path at 783, which 075 also offers.
				page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
				
				page.AddOption("Will you start your search again?", "1230");
				page.AddOption("Or will you take to the path again?", "783");
				
				// Unlike 075, this adds a not-visited test on 782, so the binoculars scan is
				// offered at most once from here.
				page.AddOption("Now you've stopped, you could use your binoculars to scan the horizon.", "782", new AndOptionCondition(new PageNotVisitedOptionCondition("782"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
		
				return page;
		}
	
		//559
		protected EighthContinentPage CreatePage_559()
		{		EighthContinentPage page = new EighthContinentPage("559");
				
				// Sets the loop sound to a music path instead of "stop".
				page.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");
				
				// The four options share one label and split the state into four disjoint cases by
				// whether 814 has been visited and whether the shed skin is held. Not visited with
				// skin gives 864; visited with skin gives 865; visited without skin gives 866; not
				// visited without skin gives 867. Exactly one is shown for any state.
				page.AddOption("Time to take on this thing!", "864", new AndOptionCondition(new PageNotVisitedOptionCondition("814"), new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
				page.AddOption("Time to take on this thing!", "865", new AndOptionCondition(new PageVisitedOptionCondition("814"), new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
				page.AddOption("Time to take on this thing!", "866", new AndOptionCondition(new PageVisitedOptionCondition("814"), new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
				page.AddOption("Time to take on this thing!", "867", new AndOptionCondition(new PageNotVisitedOptionCondition("814"), new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
				
				return page;
		}
	
		//560
		protected EighthContinentPage CreatePage_560()
		{		EighthContinentPage page = new EighthContinentPage("560");
				
				// 560 and 563 each have a single option, to 868 and 870 respectively.
				page.AddOption("The Giant Earwig attacks!", "868");
				
				return page;
		}
	
		//561
		protected EighthContinentPage CreatePage_561()
		{		const string page544 = "544";
				const string page545 = "545";
				EighthContinentPage page = new EighthContinentPage("561");
				
				// A crackling fire loop plays during the meal. Accepting goes to 544, and
				// declining goes to 545.
				page.SetLoopSoundResourceId("sounds/fire_burning_wood_crackle");
				
				page.AddOption("Accept some food?", page544);
				page.AddOption("Decline the broth?", page545);
				
				return page;
		}
	
		//563
		protected EighthContinentPage CreatePage_563()
		{		EighthContinentPage page = new EighthContinentPage("563");
				
				page.AddOption("The Giant Earwig attacks!", "870");
				
				return page;
		}
	
		protected EighthContinentPage CreatePage_565()
		{		const string page_791 = "791";
				EighthContinentPage page = new EighthContinentPage("565");
				
				// Applies an 8 Body loss with 1998 as the Body death page. It always offers the
				// climb down to 791, plus one of two climb-up options chosen by Body.
				page.SetBodyDeathPageId("1998");
				page.AddPageVisitAction(new AlterBodyPageVisitAction(-8));
	
				page.AddOption("You slowly regain your senses, the savage pain subsiding. Will you climb down now, heading for the canal bed?", page_791);
				
				const string page_072 = "072";
				// Uses the Option overload of AddOption. BodyMoreThanOptionCondition(9) and
				// BodyLessThanOptionCondition(10) are one apart so that, as strict comparisons on
				// a whole-number Body, they never both hold. For example, Body 10 passes 10 > 9
				// and reaches 072, while Body 9 passes 9 < 10 and reaches 071. Both labels name 10
				// as the boundary.
				page.AddOption(new Option("[Body 10] Your shoulder hurts, but otherwise, you're in pretty good shape. You feel ok. You will give the climb up a go...", page_072, new BodyMoreThanOptionCondition(9)));
	
				const string page_071 = "071";
				page.AddOption(new Option("[Body 10] You feel an absolute wreck, pain throbbing in your shoulder and your body weary. But you will give the climb upward one last effort anyway...", page_071, new BodyLessThanOptionCondition(10)));
				return page;
		}
	
		protected EighthContinentPage CreatePage_578()
		{		EighthContinentPage page = new EighthContinentPage("578");
				
				// The same battery split as on 074. With the battery, the options are retry at
				// 1141 and give up at 1145; without it, a single option leads to 1145.
				page.AddOption("Hack again?", "1141", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				page.AddOption("Give up.", "1145", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				page.AddOption("You have no battery. You can't try again.", "1145", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
				
				return page;
		}
	
		#endregion
	
		#region BLANK RIGHT / MILNER STREET
	
		protected EighthContinentPage CreatePage_594()
		{		const string completionist = "completionist";
				EighthContinentPage page = new EighthContinentPage("594");
				// 594, 595 and 596 form a cycle: each offers to choose its own deck and to look at
				// the other two. Each visit adds 1 to "completionist".
				page.AddPageVisitAction(new AddToCounterPageVisitAction(completionist, 1));
				
				page.AddOption("CHOOSE the kick-boxing starter deck?", "051");
				page.AddOption("Look at the karate deck?", "595");
				page.AddOption("Look at the street-fighting deck?", "596");
				return page;
		}
	
		protected EighthContinentPage CreatePage_595()
		{		const string completionist = "completionist";
				EighthContinentPage page = new EighthContinentPage("595");
				page.AddPageVisitAction(new AddToCounterPageVisitAction(completionist, 1));
	
				page.AddOption("CHOOSE the karate deck?", "052");
				page.AddOption("Look at the kick-boxing deck?", "594");
				page.AddOption("Look at the street-fighting deck?", "596");
				return page;
		}
	
		protected EighthContinentPage CreatePage_596()
		{		const string completionist = "completionist";
				EighthContinentPage page = new EighthContinentPage("596");
				page.AddPageVisitAction(new AddToCounterPageVisitAction(completionist, 1));
	
				page.AddOption("CHOOSE the street-fighting starter deck?", "053");
				page.AddOption("Look at the kick-boxing deck?", "594");
				page.AddOption("Look at the karate deck?", "595");
				return page;
		}
	
		protected EighthContinentPage CreatePage_597()
		{		EighthContinentPage page = new EighthContinentPage("597");
				// 597, 598 and 599 repeat the 594–596 cycle, but choosing a deck leads to 059, 060
				// and 061 instead of 051, 052 and 053. These pages add nothing to "completionist".
				page.AddOption("CHOOSE the kick-boxing starter deck?", "059");
				page.AddOption("Look at the karate deck?", "598");
				page.AddOption("Look at the street-fighting deck?", "599");
				return page;
		}
	
		protected EighthContinentPage CreatePage_598()
		{		EighthContinentPage page = new EighthContinentPage("598");
				page.AddOption("CHOOSE the karate deck?", "060");
				page.AddOption("Look at the kick-boxing deck?", "597");
				page.AddOption("Look at the street-fighting deck?", "599");
				return page;
		}
	
		protected EighthContinentPage CreatePage_599()
		{		EighthContinentPage page = new EighthContinentPage("599");
				page.AddOption("CHOOSE the street-fighting starter deck?", "061");
				page.AddOption("Look at the kick-boxing deck?", "597");
				page.AddOption("Look at the karate deck?", "598");
				return page;
		}
	
		#endregion
	
		#region DUCTING
	
		protected EighthContinentPage CreatePage_701()
		{		const string completionist = "completionist";
				EighthContinentPage page = new EighthContinentPage("701");
				
				// Adds provisions, 1 Mind and 1 "completionist" on visit. The bed at 702 is
				// offered here with no visited check, unlike on 703.
				page.AddPageVisitAction(new AlterMindPageVisitAction(1));
				page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS));
				page.AddPageVisitAction(new AddToCounterPageVisitAction(completionist, 1));
	
				page.AddOption("Will you search under the bed?", "702");
				page.AddOption("Will you examine the desk?", "703");
				page.AddOption("Or will you be on your way before you are caught?", "2104");
				return page;
		}
	
		protected EighthContinentPage CreatePage_703()
		{		const string completionist = "completionist";
				EighthContinentPage page = new EighthContinentPage("703");
				
				page.AddPageVisitAction(new AlterMindPageVisitAction(2));
				page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO));
				page.AddPageVisitAction(new AddToCounterPageVisitAction(completionist, 1));
	
				// The bed search goes to 702 while 702 is unvisited. Once 702 has been seen, the
				// repeat scavenge at 1227 is offered until 704 has been visited, so at most one
				// bed option shows at a time. The option to 706 leaves.
				page.AddOption("You could now search under the bed, and see what else of value this humble camper van might give up?", "702", new PageNotVisitedOptionCondition("702"));
				page.AddOption("Scavenge under the bed again?", "1227", new AndOptionCondition(new PageVisitedOptionCondition("702"), new PageNotVisitedOptionCondition("704")));
				page.AddOption("Time to be on your way now.", "706");
				return page;
		}
		#endregion
}

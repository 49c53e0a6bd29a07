/*
 * Builds the pages of a branching story on demand. GetPage turns a page id into a method name,
 * CreatePage_ followed by the id, finds that method by reflection and calls it, or returns a bare
 * page when no method matches. Each factory creates an EighthContinentPage and fills it with popup
 * text, checkpoint names, sounds, visit actions (flags, counters, inventory, combat cards and
 * stats) and options. Each option's target id is passed back into GetPage when it is followed.
 * Option conditions on visited pages or held items let one factory show different choices
 * depending on the player's earlier path.
 */
using UnityEngine;
using System;
using System.Reflection;

public partial class EighthContinentStory : Story {
	
	/// <summary>
	/// Only sets the entry page. Pages are not built here; GetPage builds them one at a time and
	/// caches nothing between calls.
	/// </summary>
	public EighthContinentStory()
	{
		// "001" must match a factory suffix exactly, here CreatePage_001. Any id without a
		// matching factory would start the story on a bare fallback page.
		SetStartPageId("001");
	}
	
	/// <summary>
	/// Resolves an id by naming convention: for "012" it looks up CreatePage_012. Every call builds
	/// a fresh page object, so changes made to a returned page do not carry over to the next
	/// request for the same id.
	/// </summary>
	public override Page GetPage (string pageId)
	{
		EighthContinentPage page=null;
		
		Type type = this.GetType();
		// The factories are protected instance methods, so both NonPublic and Instance are
		// required. Without NonPublic the lookup returns null for every id and every page falls
		// back to a bare one. A factory made public would not be found with these flags.
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
		// The id is appended as plain text, so it must match the suffix exactly, including leading
		// zeros: "12" looks for CreatePage_12 and misses CreatePage_012. A null id concatenates as
		// empty, giving CreatePage_, and no method here has that name.
		MethodInfo dynMethod = type.GetMethod("CreatePage_"+pageId, flags);
		if(dynMethod!=null)
		{
			// Invoke passes no arguments, so every factory must be parameterless. The cast
			// requires it to return an EighthContinentPage. An exception thrown inside a factory
			// surfaces wrapped in a TargetInvocationException.
			page=(EighthContinentPage)dynMethod.Invoke(this, null);
		}
		else
		{
			// Fallback: a page carrying only its id, with no options, sounds, popup or visit
			// actions.
			page=new EighthContinentPage(pageId);
		}		
		
		return page;
	}
	
	// Page title_landscape	
	protected EighthContinentPage CreatePage_title_landscape ()
	{
		// The two title pages carry nothing beyond their ids.
		EighthContinentPage page = new EighthContinentPage ("title_landscape");
		
		return page;
	}
	
	// Page title_portrait
	protected EighthContinentPage CreatePage_title_portrait ()
	{
		EighthContinentPage page = new EighthContinentPage ("title_portrait");
		return page;
	}
	
	// Page new_game
	protected EighthContinentPage CreatePage_new_game ()
	{
		EighthContinentPage page = new EighthContinentPage ("new_game");
		
		// The single option has no condition, so it is always offered.
		page.AddOption("Choose your bookmark slot...", "choose_bookmark_slot");		
		
		return page;
	}

	// Page 001
	protected EighthContinentPage CreatePage_001 ()
	{
		EighthContinentPage page = new EighthContinentPage ("001");

		// Chapter entry pages share a pattern: popup text, a checkpoint name, an opening sound and
		// a ch_ flag. Pages 003, 013 and 043 repeat it, and only this page also sets autosave.
		page.SetPopupMessage("Chapter 1:\nEnd-Day");
		page.checkpointName="Chapter 1";
		page.AddSoundEffect("sounds/earthquake",0,0.5f);
		// The three marble_tock calls reuse one resource, with second arguments 18, 19 and 20 and
		// third arguments 1.0, 0.3 and 0.09.
		page.AddSoundEffect("sounds/marble_tock",18,1.0f);
		page.AddSoundEffect("sounds/marble_tock",19,0.3f);
		page.AddSoundEffect("sounds/marble_tock",20,0.09f);
		// The flags are attached as visit actions rather than set here, so building the page with
		// GetPage changes no state by itself.
		page.AddPageVisitAction(new SetFlagPageVisitAction("autosave"));
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_1"));
		// "stop" is passed where other pages pass a sounds/ path. Pages 033, 034 and 045 pass the
		// same literal.
		page.SetLoopSoundResourceId("stop");
		
		
		// Both branches, 026 and 027, offer only "Time to get out of here..." to 002, so this
		// choice rejoins immediately.
		page.AddOption("Will you watch the dark cloud in the far distance?", "026");		
		page.AddOption("Or will you look at what's happening in the street below?", "027");		
		
		return page;
	}

	// Page 002
	protected EighthContinentPage CreatePage_002 ()
	{
		EighthContinentPage page = new EighthContinentPage ("002");
		
		page.AddSoundEffect("sounds/large_crash_with_glass_breaking",0,1.0f);
		// Unlike the one-off effect above, this sets the page's looping resource. Page 011 sets a
		// different loop, and 033 and 034 later pass "stop".
		page.SetLoopSoundResourceId("sounds/building_on_fire_wood_burning_glass_breaking_and_other_debris_falling");
		
		page.AddOption("Hack the lock.", "2196");		
		
		return page;
	}

	// Page 003
	protected EighthContinentPage CreatePage_003 ()
	{
		EighthContinentPage page = new EighthContinentPage ("003");
		
		page.SetPopupMessage("Chapter 2:\nAshfall");
		page.checkpointName="Chapter 2";
		page.AddSoundEffect("sounds/glory_and_wind",0,1.0f);
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_2"));
	
		// All three answers (004, 005, 006) offer only Continue to 007, so they differ only in
		// their own page content.
		page.AddOption("Will you call back for your father and mother to move faster, before continuing at speed?", "004");		
		page.AddOption("Or would you rather slow down, so they can close the gap?", "005");		
		page.AddOption("Alternatively, you could stop completely, and wait for your family to catch up?", "006");		
		
		return page;
	}

	// Page 004
	protected EighthContinentPage CreatePage_004 ()
	{
		EighthContinentPage page = new EighthContinentPage ("004");
		
		page.AddOption("Continue...", "007");		
		
		return page;
	}

	// Page 005
	protected EighthContinentPage CreatePage_005 ()
	{
		EighthContinentPage page = new EighthContinentPage ("005");
		
		page.AddOption("Continue...", "007");		
		
		return page;
	}

	// Page 006
	protected EighthContinentPage CreatePage_006 ()
	{
		EighthContinentPage page = new EighthContinentPage ("006");
		
		page.AddOption("Continue...", "007");		
		
		return page;
	}

	// Page 007
	protected EighthContinentPage CreatePage_007 ()
	{
		EighthContinentPage page = new EighthContinentPage ("007");
		
		page.AddOption("Look where you remember last seeing them?", "008");		
		page.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated? ", "009");		
		page.AddOption("Run as far as you can into the mists towards where you think they could've gone? ", "010");		
		
		return page;
	}

	// Page 008
	protected EighthContinentPage CreatePage_008 ()
	{
		EighthContinentPage page = new EighthContinentPage ("008");
		
		// The teddy is added only at this corner of the search. All three corners, 008, 009 and
		// 010, add 1 to the completionist counter.
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BENS_TEDDY));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		page.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated?", "009", new PageNotVisitedOptionCondition("009"));		
		page.AddOption("Run as far as you can into the mists towards where you think they could've gone?", "010", new PageNotVisitedOptionCondition("010"));		
		// By De Morgan's law, the And of both "visited" conditions and the Or of both "not
		// visited" conditions are complements as written, so one 011 option shows. Example: at 008
		// with 009 visited and 010 not, option 009 is hidden, 010 is shown, the And is false and
		// the Or is true, so the "fruitless" text is offered.
		page.AddOption("There is no more you can do. You will return to the bunker.", "011",new AndOptionCondition(new PageVisitedOptionCondition("010"),new PageVisitedOptionCondition("009")));
		page.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",new OrOptionCondition(new PageNotVisitedOptionCondition("010"),new PageNotVisitedOptionCondition("009")));
		
		return page;
	}

	// Page 009
	protected EighthContinentPage CreatePage_009 ()
	{
		EighthContinentPage page = new EighthContinentPage ("009");
		
		// Mirrors 008 with the corners rotated: here 008 and 010 are the other two. If the
		// conditions on one corner are edited without the other two, a corner can show both 011
		// options or neither.
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		page.AddOption("Look where you remember last seeing them?", "008", new PageNotVisitedOptionCondition("008"));		
		page.AddOption("Run as far as you can into the mists towards where you think they could've gone?", "010", new PageNotVisitedOptionCondition("010"));		
		page.AddOption("There is no more you can do. You will return to the bunker.", "011",new AndOptionCondition(new PageVisitedOptionCondition("008"),new PageVisitedOptionCondition("010")));
		page.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",new OrOptionCondition(new PageNotVisitedOptionCondition("008"),new PageNotVisitedOptionCondition("010")));
		
		return page;
	}

	// Page 010
	protected EighthContinentPage CreatePage_010 ()
	{
		EighthContinentPage page = new EighthContinentPage ("010");
		
		// Third corner of the same triangle; its conditions test 008 and 009.
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		page.AddOption("Look where you remember last seeing them?", "008", new PageNotVisitedOptionCondition("008"));		
		page.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated?", "009", new PageNotVisitedOptionCondition("009"));		
		page.AddOption("There is no more you can do. You will return to the bunker.", "011",new AndOptionCondition(new PageVisitedOptionCondition("008"),new PageVisitedOptionCondition("009")));
		page.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",new OrOptionCondition(new PageNotVisitedOptionCondition("008"),new PageNotVisitedOptionCondition("009")));
		
		return page;
	}

	// Page 011
	protected EighthContinentPage CreatePage_011 ()
	{
		EighthContinentPage page = new EighthContinentPage ("011");
		// The fire loop set here is replaced on 045, the only exit, which passes "stop".
		page.SetLoopSoundResourceId("sounds/fire_burning_wood_crackle");

		page.AddOption("You un-shoulder your pack and Father Hoskins helps you collect what you'll need.", "045");
		

		return page;
	}

	// Page 012
	protected EighthContinentPage CreatePage_012 ()
	{
		EighthContinentPage page = new EighthContinentPage ("012");
		// AlterMind takes a signed amount; values in this class run from -7 to 3. AlterBody values
		// run from -6 to 70.
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		page.AddOption("Will you wait for Keaton?", "014");		
		page.AddOption("Or bid farewell to Father Hoskins and get going immediately?", "013");		
		
		return page;
	}

	// Page 013
	protected EighthContinentPage CreatePage_013 ()
	{
		EighthContinentPage page = new EighthContinentPage ("013");
		
		page.SetPopupMessage("Chapter 3:\nTo the Tradestation");
		page.checkpointName="Chapter 3";
		page.AddSoundEffect("sounds/glory_and_wind",0,1.0f);
		// Pages 013 and 043 are alternative entries to Chapter 3. They share the popup,
		// checkpoint, sound and ch_3 flag but pass different AlterMind amounts (2 here, 3 there),
		// so the shared parts must be edited together.
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_3"));
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		// Waving him down goes to 025, which offers 041 and 042. From 025, 041 also routes to 042,
		// because 014 has not been visited on that path.
		page.AddOption("Will you wave him down, and see if he can help after all?", "025");		
		page.AddOption("Or will you remain still, and hope he doesn't see you, so that you can press on without further ado?", "021");		
		
		return page;
	}

	// Page 014
	protected EighthContinentPage CreatePage_014 ()
	{
		EighthContinentPage page = new EighthContinentPage ("014");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(1));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		// Both choices reach 043: this one through 041, which routes on to 043 because 014 is now
		// visited, and the other directly.
		page.AddOption("Any detail could be crucial; explain everything.", "041");		
		page.AddOption("Explain everything, except your father's reference to the 8th Continent.", "043");		
		
		return page;
	}

	// Page 015
	protected EighthContinentPage CreatePage_015 ()
	{
		EighthContinentPage page = new EighthContinentPage ("015");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		page.AddOption("Will you proceed carefully through the underground, as advised?", "022");		
		page.AddOption("Or will you go towards where the brigands are?", "018");		
		
		return page;
	}

	// Page 016
	protected EighthContinentPage CreatePage_016 ()
	{
		EighthContinentPage page = new EighthContinentPage ("016");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		page.AddOption("Will you proceed carefully through the underground, as advised by Keaton?", "022");		
		page.AddOption("Or will you honour father's overriding caution, and hope you can sneak past the brigands that lie ahead, unnoticed?", "018");		
		
		return page;
	}

	// Page 017
	protected EighthContinentPage CreatePage_017 ()
	{
		EighthContinentPage page = new EighthContinentPage ("017");
		// Removes three provisions (045 adds five). Page 038 removes the inhaler without a count
		// argument.
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS,3));
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		page.AddOption("Continue...", "019");		
		
		return page;
	}

	// Page 018
	protected EighthContinentPage CreatePage_018 ()
	{
		EighthContinentPage page = new EighthContinentPage ("018");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		// Both options test 015 with opposite conditions, so exactly one exit shows. It is 047 if
		// Keaton's guidance was accepted at 015; otherwise it is 017, which costs provisions.
		page.AddOption("You are relieved that Keaton is by your side... ", "047",new PageVisitedOptionCondition("015"));		
		page.AddOption("Already you are regretting not asking for Keaton's help...", "017",new PageNotVisitedOptionCondition("015"));		
		
		return page;
	}

	// Page 019
	protected EighthContinentPage CreatePage_019 ()
	{
		EighthContinentPage page = new EighthContinentPage ("019");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("You are safe, for now.", "770");		
		
		return page;
	}

	// Page 020
	protected EighthContinentPage CreatePage_020 ()
	{
		EighthContinentPage page = new EighthContinentPage ("020");
		
		// Pages 020 and 057 both offer the three decks, but to different targets: 594-596 here and
		// 597-599 there.
		page.AddOption("Look at the kick-boxing deck?", "594");		
		page.AddOption("Look at the karate deck?", "595");		
		page.AddOption("Look at the street-fighting deck?", "596");		
		
		return page;
	}

	// Page 021
	protected EighthContinentPage CreatePage_021 ()
	{
		EighthContinentPage page = new EighthContinentPage ("021");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		page.AddOption("Pleased with yourself, you proceed past the front of the library instead.", "018");		
		
		return page;
	}

	// Page 022
	protected EighthContinentPage CreatePage_022 ()
	{
		EighthContinentPage page = new EighthContinentPage ("022");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		page.AddOption("You are glad that you did not run into them on their terms.", "019");		
		
		return page;
	}

	// Page 023
	protected EighthContinentPage CreatePage_023 ()
	{
		EighthContinentPage page = new EighthContinentPage ("023");
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		page.AddOption("Will you explain where you got your fighting skills?", "049");		
		page.AddOption("Or will you ask him what sort of enemies you can expect on your travels?", "050");		
		
		return page;
	}

	// Page 024
	protected EighthContinentPage CreatePage_024 ()
	{
		EighthContinentPage page = new EighthContinentPage ("024");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		// This card is added with -1 as its second argument, where the deck pages use 0.
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_yaritama_throw",-1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		page.AddOption("Thanking Keaton, trying not to limp too much on account of your dead leg, you suggest that it's time to leave.", "058");		
		
		return page;
	}

	// Page 025
	protected EighthContinentPage CreatePage_025 ()
	{
		EighthContinentPage page = new EighthContinentPage ("025");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		
		page.AddOption("Any detail could be crucial; explain everything.", "041");		
		page.AddOption("Explain everything, except your father's reference to the 8th Continent.", "042");		
		
		return page;
	}

	// Page 026
	protected EighthContinentPage CreatePage_026 ()
	{
		EighthContinentPage page = new EighthContinentPage ("026");
		
		page.AddOption("Time to get out of here... ", "002");		
		
		return page;
	}

	// Page 027
	protected EighthContinentPage CreatePage_027 ()
	{
		EighthContinentPage page = new EighthContinentPage ("027");
		
		page.AddOption("Time to get out of here... ", "002");		
		
		return page;
	}

	// Page 028
	protected EighthContinentPage CreatePage_028 ()
	{
		EighthContinentPage page = new EighthContinentPage ("028");
		// The inhaler picked up here is what 037 tests, so a path that skips 028 reaches 037
		// without it.
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		// Pages 028 and 029 link to each other only while the other page is unvisited, so each
		// room can be entered once. Page 030 is offered unconditionally as the way out.
		page.AddOption("From here you can skirt around where the banisters were, and head for Ben's room, to check he's not still in his cot.", "029",new PageNotVisitedOptionCondition("029"));		
		page.AddOption("Everyone must already be safe. Climb down the wreckage of the stairs and get out of the house!", "030");		
		
		return page;
	}

	// Page 029
	protected EighthContinentPage CreatePage_029 ()
	{
		EighthContinentPage page = new EighthContinentPage ("029");
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		page.AddOption("From here you can still make it to mum and dad's bedroom, to check dad's not still there.", "028",new PageNotVisitedOptionCondition("028"));		
		page.AddOption("Just get out of the house!", "030");		
		
		return page;
	}

	// Page 030
	protected EighthContinentPage CreatePage_030 ()
	{
		EighthContinentPage page = new EighthContinentPage ("030");
		
		page.AddOption("Scavenge the rubble.", "2199");		
		
		return page;
	}

	// Page 031
	protected EighthContinentPage CreatePage_031 ()
	{
		EighthContinentPage page = new EighthContinentPage ("031");
		
		page.AddOption("You make it out of the back door...", "034");		
		
		return page;
	}

	// Page 032
	protected EighthContinentPage CreatePage_032 ()
	{
		EighthContinentPage page = new EighthContinentPage ("032");
		
		page.AddOption("Will you try to get back to dad through the house?", "031");		
		page.AddOption("Or will you try going around the house, to see him on the other side?", "033");		
		
		return page;
	}

	// Page 033
	protected EighthContinentPage CreatePage_033 ()
	{
		EighthContinentPage page = new EighthContinentPage ("033");
		page.SetLoopSoundResourceId("stop");

		page.AddOption("You run headlong for the back garden.", "034");		
		
		return page;
	}

	// Page 034
	protected EighthContinentPage CreatePage_034 ()
	{
		EighthContinentPage page = new EighthContinentPage ("034");
		page.SetLoopSoundResourceId("stop");

		page.AddOption("We can't just wait this out in the bunker! We need to keep moving!", "076");		
		page.AddOption("The bunker seems like a good idea.", "077");		
		
		return page;
	}
	
	// Page 035
	protected EighthContinentPage CreatePage_035 ()
	{
		EighthContinentPage page = new EighthContinentPage ("035");
		
		// Page 036 registers the same four effects and also leads to 037. The two lists are
		// duplicated and differ only in the option wording.
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy",1,0.4f);
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",3,0.2f);
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",4,1f);
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",7,0.4f);
		
		page.AddOption("You hear voices ahead.", "037");		
		
		return page;
	}

	// Page 036
	protected EighthContinentPage CreatePage_036 ()
	{
		EighthContinentPage page = new EighthContinentPage ("036");
		
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy",1,0.4f);
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",3,0.2f);
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",4,1f);
		page.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",7,0.4f);
		
		page.AddOption("You can hear voices ahead.", "037");		
		
		return page;
	}

	// Page 037
	protected EighthContinentPage CreatePage_037 ()
	{
		EighthContinentPage page = new EighthContinentPage ("037");
		
		// The two pairs test the inhaler in opposite ways. Holding it offers 038 and 039; lacking
		// it offers 039 and 771. Each _PlainOptionButton condition checks the same item as the
		// plain condition beside it.
		page.AddOption("Suddenly you remember: you have got her inhaler!", "038", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		page.AddOption("You have the inhaler, but first you'll try calming her down with soothing words alone.", "039", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		page.AddOption("But her asthma inhaler is now buried under tonnes of stone and rubble. You're going to have to calm her down, and fast...", "039", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		page.AddOption("Or perhaps there's an old one somewhere in here? Scavenge for it!", "771", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		
		return page;
	}

	// Page 038
	protected EighthContinentPage CreatePage_038 ()
	{
		EighthContinentPage page = new EighthContinentPage ("038");
		// Using the inhaler removes it from the inventory on visit.
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		
		page.AddOption("Proceed...", "040");		
		
		return page;
	}

	// Page 039
	protected EighthContinentPage CreatePage_039 ()
	{
		EighthContinentPage page = new EighthContinentPage ("039");
		
		page.AddOption("Proceed...", "040");		
		
		return page;
	}

	// Page 040
	protected EighthContinentPage CreatePage_040 ()
	{
		EighthContinentPage page = new EighthContinentPage ("040");
		
		page.AddOption("Proceed...", "003");		
		
		return page;
	}

	// Page 041
	protected EighthContinentPage CreatePage_041 ()
	{
		EighthContinentPage page = new EighthContinentPage ("041");
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		// Same text with opposite conditions on 014. The 014 path reaches 043, the Chapter 3
		// entry, and any other path reaches 042, which offers the same two choices without the
		// chapter popup.
		page.AddOption("You continue explaining what you did after you became conscious again.", "043", new PageVisitedOptionCondition("014"));		
		page.AddOption("You continue explaining what you did after you became conscious again.", "042", new PageNotVisitedOptionCondition("014"));		
		
		return page;
	}

	// Page 042
	protected EighthContinentPage CreatePage_042 ()
	{
		EighthContinentPage page = new EighthContinentPage ("042");
		
		page.AddOption("Will you quickly return home, and accept Keaton's guidance?", "015");		
		page.AddOption("Or will you thank him, but explain that you'd prefer to proceed alone?", "016");		
		
		return page;
	}

	// Page 043
	protected EighthContinentPage CreatePage_043 ()
	{
		EighthContinentPage page = new EighthContinentPage ("043");
		
		page.SetPopupMessage("Chapter 3:\nTo the Tradestation");
		page.checkpointName="Chapter 3";
		page.AddSoundEffect("sounds/glory_and_wind",0,1.0f);
		page.AddPageVisitAction(new SetFlagPageVisitAction("ch_3"));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		page.AddOption("Will you accept Keaton's guidance?", "015");		
		page.AddOption("Or will you thank him, but explain that you'd prefer to proceed alone?", "016");		
		
		return page;
	}

	// Page 044
	protected EighthContinentPage CreatePage_044 ()
	{
		EighthContinentPage page = new EighthContinentPage ("044");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		page.AddOption("\"Well... well then, thank you, I suppose.\"", "023");		
		page.AddOption("\"All the more reason for me to be allowed to fight my own battles...\"", "048");		
		
		return page;
	}

	// Page 045
	protected EighthContinentPage CreatePage_045 ()
	{
		EighthContinentPage page = new EighthContinentPage ("045");
		page.SetLoopSoundResourceId("stop");
		
		// Sets the pda flag and grants the starting kit: binoculars, five provisions and five
		// boiled sweets.
		page.AddPageVisitAction(new SetFlagPageVisitAction("pda"));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS,5));
		page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS,5));
		
		page.AddOption("Finished looking at your stuff? Time to move on...", "046");		
		
		return page;
	}

	// Page 046
	protected EighthContinentPage CreatePage_046 ()
	{
		EighthContinentPage page = new EighthContinentPage ("046");
		// Adds 5 cash on visit, then sends the player on to 1970.
		page.AddPageVisitAction(new AlterCashPageVisitAction(5));
		
		page.AddOption("You go and take a look...", "1970");		
		
		return page;
	}

	// Page 047
	protected EighthContinentPage CreatePage_047 ()
	{
		EighthContinentPage page = new EighthContinentPage ("047");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("Keaton seems to tense up as the man steps towards him.", "019");		
		
		return page;
	}

	// Page 048
	protected EighthContinentPage CreatePage_048 ()
	{
		EighthContinentPage page = new EighthContinentPage ("048");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		page.AddOption("Will you explain where you got your fighting skills?", "049");		
		page.AddOption("Or will you deflect the question, asking him instead what sort of enemies you can expect on your travels?", "050");		
		
		return page;
	}

	// Page 049
	protected EighthContinentPage CreatePage_049 ()
	{
		EighthContinentPage page = new EighthContinentPage ("049");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		page.AddOption("Continue...", "020");		
		
		return page;
	}

	// Page 050
	protected EighthContinentPage CreatePage_050 ()
	{
		EighthContinentPage page = new EighthContinentPage ("050");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		page.AddOption("You are happy to move on to lighter topics.", "049");		
		
		return page;
	}

	// Page 051
	protected EighthContinentPage CreatePage_051 ()
	{
		EighthContinentPage page = new EighthContinentPage ("051");
		// Each deck page adds its deck's four cards with 0. Page 057 removes all twelve, and
		// 059-061 add them back, so card ids must match across these pages character for
		// character.
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_roundhouse",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_front_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_shin_block",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_forward_jab",0));
		
		page.AddOption("Time to see how well you remember those old moves...", "054");		
		
		return page;
	}

	// Page 052
	protected EighthContinentPage CreatePage_052 ()
	{
		EighthContinentPage page = new EighthContinentPage ("052");
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_hook_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_side_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_close_handed_block",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_palm_heel_strike",0));
		
		page.AddOption("Time to see how well you remember those old moves...", "054");		
		
		return page;
	}

	// Page 053
	protected EighthContinentPage CreatePage_053 ()
	{
		EighthContinentPage page = new EighthContinentPage ("053");
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_flying_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_boot",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_wuss",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_one_two",0));
		
		page.AddOption("Time to see how well you remember those old moves...", "054");		
		
		return page;
	}

	// Page 055
	protected EighthContinentPage CreatePage_055 ()
	{
		EighthContinentPage page = new EighthContinentPage ("055");
		// Pages 055 and 056 both apply AlterBody(70) after a fight. They differ in the sign of
		// AlterMind and in which counter they add to, fights_lost or fights_won.
		page.AddPageVisitAction(new AlterBodyPageVisitAction(70));
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost",1));
		
		page.AddOption("That fight didn't go too well... Do you wish to change your fighting specialism?", "057");		
		page.AddOption("Or is it time to get going?", "058");		
		
		return page;
	}

	// Page 056
	protected EighthContinentPage CreatePage_056 ()
	{
		EighthContinentPage page = new EighthContinentPage ("056");
		page.AddPageVisitAction(new AlterBodyPageVisitAction(70));
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won",1));
		
		page.AddOption("Will you let Keaton show you the new move?", "024");		
		// None of the three options has a condition, so the move from 024, a deck change and
		// leaving are all offered after a win.
		page.AddOption("Will you instead use this time to change your fighting specialism?", "057");		
		page.AddOption("Or will you explain that you'd rather get going?", "058");		
		
		return page;
	}

	// Page 057
	protected EighthContinentPage CreatePage_057 ()
	{
		EighthContinentPage page = new EighthContinentPage ("057");
		// Clears every card of all three decks before a new deck is chosen. karate_yaritama_throw,
		// added on 024, is not in this list, so it is kept.
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_roundhouse"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_front_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_shin_block"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_forward_jab"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_hook_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_side_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_close_handed_block"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_palm_heel_strike"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_flying_kick"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_boot"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_wuss"));
		page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_one_two"));
		
		// These targets differ from 020's (594-596), so a deck change takes a separate route.
		page.AddOption("Look at the kick boxing deck?", "597");		
		page.AddOption("Look at the karate deck?", "598");		
		page.AddOption("Look at the street-fighting deck?", "599");		
		
		return page;
	}

	// Page 058
	protected EighthContinentPage CreatePage_058 ()
	{
		EighthContinentPage page = new EighthContinentPage ("058");
		
		// Hub page where all four questions are unconditional. Page 065 is where answered
		// questions start being hidden.
		page.AddOption("\"Who do you think would want to snatch my family?\"", "065");		
		page.AddOption("\"How do you know my father, anyway?\"", "066");		
		page.AddOption("\"What do you know about the 8th Continent?\"", "068");		
		page.AddOption("\"Where can I get some more stuff?\"", "080");		
		
		return page;
	}

	// Page 059
	protected EighthContinentPage CreatePage_059 ()
	{
		EighthContinentPage page = new EighthContinentPage ("059");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		// The same four kickboxing cards as 051, plus AlterMind(3); it returns to the hub at 058.
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_roundhouse",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_front_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_shin_block",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_forward_jab",0));
		
		page.AddOption("Time to get going.", "058");		
		
		return page;
	}

	// Page 060
	protected EighthContinentPage CreatePage_060 ()
	{
		EighthContinentPage page = new EighthContinentPage ("060");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		// Karate counterpart of 052, with the same AlterMind(3) and return to 058.
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_hook_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_side_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_close_handed_block",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_palm_heel_strike",0));
		
		page.AddOption("Time to get going.", "058");		
		
		return page;
	}

	// Page 061
	protected EighthContinentPage CreatePage_061 ()
	{
		EighthContinentPage page = new EighthContinentPage ("061");
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		// Street-fighting counterpart of 053; the card ids must match 057's removal list.
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_flying_kick",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_boot",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_wuss",0));
		page.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_one_two",0));
		
		page.AddOption("Time to get going.", "058");		
		
		return page;
	}

	// Page 062
	protected EighthContinentPage CreatePage_062 ()
	{
		EighthContinentPage page = new EighthContinentPage ("062");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		// The two options lead to 069 and 070, with no conditions.
		page.AddOption("Will you run for it?", "069");		
		page.AddOption("Or will you continue to take it steady?", "070");		
		
		return page;
	}
	
	
	
	
	// Page 063
	protected EighthContinentPage CreatePage_063 ()
	{
		EighthContinentPage page = new EighthContinentPage ("063");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		
		// Combines a positive AlterMind with a negative AlterBody before the player chooses
		// between 804 and 803.
		page.AddOption("Will you expose a cavity completely and see if it leads anywhere?", "804");		
		page.AddOption("Or will continue climbing upward?", "803");		
		
		return page;
	}
	
	
	
	// Page 064
	protected EighthContinentPage CreatePage_064 ()
	{
		EighthContinentPage page = new EighthContinentPage ("064");
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		// Both exits are unconditional, so the shack can be skipped.
		page.AddOption("Will you enter the shack?", "073");		
		page.AddOption("Or will you pass through this forsaken place?", "800");		
		
		return page;
	}

	// Page 065
	protected EighthContinentPage CreatePage_065 ()
	{
		EighthContinentPage page = new EighthContinentPage ("065");
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		// Each follow-up question is hidden once its answer page has been visited. Page 067 has no
		// condition, so 065 always keeps an exit even after all three answers have been seen.
		page.AddOption("\"How do you know my father, anyway?\"", "066", new PageNotVisitedOptionCondition("066"));		
		page.AddOption("\"What do you know about the 8th Continent?\"", "068", new PageNotVisitedOptionCondition("068"));		
		page.AddOption("\"Where can I get some more stuff?\"", "080", new PageNotVisitedOptionCondition("080"));		
		page.AddOption("No, you've talked enough. All you want to do is get to the Tradestation.", "067");		
		
		return page;
	}
}

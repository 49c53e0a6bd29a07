using UnityEngine;
using System;
using System.Reflection;

public partial class EighthContinentStory : Story {
	
	public EighthContinentStory()
	{
		SetStartPageId("001");
	}
	
	public override Page GetPage (string pageId)
	{
		EighthContinentPage page=null;
		
		Type type = this.GetType();
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
		MethodInfo dynMethod = type.GetMethod("CreatePage_"+pageId, flags);
		if(dynMethod!=null)
		{
			page=(EighthContinentPage)dynMethod.Invoke(this, null);
		}
		else
		{
			page=new EighthContinentPage(pageId);
		}		
		
		return page;
	}
	
	// Page title_landscape	
	protected EighthContinentPage CreatePage_title_landscape ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("title_landscape");
		
		return dummyPage;
	}
	
	// Page title_portrait
	protected EighthContinentPage CreatePage_title_portrait ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("title_portrait");
		return dummyPage;
	}
	
	// Page new_game
	protected EighthContinentPage CreatePage_new_game ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("new_game");
		
		dummyPage.AddOption("Choose your bookmark slot...", "choose_bookmark_slot");		
		
		return dummyPage;
	}

	// Page 001
	protected EighthContinentPage CreatePage_001 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("001");

		dummyPage.SetPopupMessage("Chapter 1:\nEnd-Day");
		dummyPage.checkpointName="Chapter 1";
		dummyPage.AddSoundEffect("sounds/earthquake",0,0.5f);
		dummyPage.AddSoundEffect("sounds/marble_tock",18,1.0f);
		dummyPage.AddSoundEffect("sounds/marble_tock",19,0.3f);
		dummyPage.AddSoundEffect("sounds/marble_tock",20,0.09f);
		dummyPage.AddPageVisitAction(new SetFlagPageVisitAction("autosave"));
		dummyPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_1"));
		dummyPage.SetLoopSoundResourceId("stop");
		
		
		dummyPage.AddOption("Will you watch the dark cloud in the far distance?", "026");		
		dummyPage.AddOption("Or will you look at what's happening in the street below?", "027");		
		
		return dummyPage;
	}

	// Page 002
	protected EighthContinentPage CreatePage_002 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("002");
		
		dummyPage.AddSoundEffect("sounds/large_crash_with_glass_breaking",0,1.0f);
		dummyPage.SetLoopSoundResourceId("sounds/building_on_fire_wood_burning_glass_breaking_and_other_debris_falling");
		
		dummyPage.AddOption("Hack the lock.", "2196");		
		
		return dummyPage;
	}

	// Page 003
	protected EighthContinentPage CreatePage_003 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("003");
		
		dummyPage.SetPopupMessage("Chapter 2:\nAshfall");
		dummyPage.checkpointName="Chapter 2";
		dummyPage.AddSoundEffect("sounds/glory_and_wind",0,1.0f);
		dummyPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_2"));
	
		dummyPage.AddOption("Will you call back for your father and mother to move faster, before continuing at speed?", "004");		
		dummyPage.AddOption("Or would you rather slow down, so they can close the gap?", "005");		
		dummyPage.AddOption("Alternatively, you could stop completely, and wait for your family to catch up?", "006");		
		
		return dummyPage;
	}

	// Page 004
	protected EighthContinentPage CreatePage_004 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("004");
		
		dummyPage.AddOption("Continue...", "007");		
		
		return dummyPage;
	}

	// Page 005
	protected EighthContinentPage CreatePage_005 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("005");
		
		dummyPage.AddOption("Continue...", "007");		
		
		return dummyPage;
	}

	// Page 006
	protected EighthContinentPage CreatePage_006 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("006");
		
		dummyPage.AddOption("Continue...", "007");		
		
		return dummyPage;
	}

	// Page 007
	protected EighthContinentPage CreatePage_007 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("007");
		
		dummyPage.AddOption("Look where you remember last seeing them?", "008");		
		dummyPage.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated? ", "009");		
		dummyPage.AddOption("Run as far as you can into the mists towards where you think they could've gone? ", "010");		
		
		return dummyPage;
	}

	// Page 008
	protected EighthContinentPage CreatePage_008 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("008");
		
		dummyPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BENS_TEDDY));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated?", "009", new PageNotVisitedOptionCondition("009"));		
		dummyPage.AddOption("Run as far as you can into the mists towards where you think they could've gone?", "010", new PageNotVisitedOptionCondition("010"));		
		dummyPage.AddOption("There is no more you can do. You will return to the bunker.", "011",new AndOptionCondition(new PageVisitedOptionCondition("010"),new PageVisitedOptionCondition("009")));
		dummyPage.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",new OrOptionCondition(new PageNotVisitedOptionCondition("010"),new PageNotVisitedOptionCondition("009")));
		
		return dummyPage;
	}

	// Page 009
	protected EighthContinentPage CreatePage_009 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("009");
		
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("Look where you remember last seeing them?", "008", new PageNotVisitedOptionCondition("008"));		
		dummyPage.AddOption("Run as far as you can into the mists towards where you think they could've gone?", "010", new PageNotVisitedOptionCondition("010"));		
		dummyPage.AddOption("There is no more you can do. You will return to the bunker.", "011",new AndOptionCondition(new PageVisitedOptionCondition("008"),new PageVisitedOptionCondition("010")));
		dummyPage.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",new OrOptionCondition(new PageNotVisitedOptionCondition("008"),new PageNotVisitedOptionCondition("010")));
		
		return dummyPage;
	}

	// Page 010
	protected EighthContinentPage CreatePage_010 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("010");
		
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("Look where you remember last seeing them?", "008", new PageNotVisitedOptionCondition("008"));		
		dummyPage.AddOption("Explore the area directly behind you, where the projectile that knocked you cold must've originated?", "009", new PageNotVisitedOptionCondition("009"));		
		dummyPage.AddOption("There is no more you can do. You will return to the bunker.", "011",new AndOptionCondition(new PageVisitedOptionCondition("008"),new PageVisitedOptionCondition("009")));
		dummyPage.AddOption("Accept that your search has been fruitless. Return to the bunker?", "011",new OrOptionCondition(new PageNotVisitedOptionCondition("008"),new PageNotVisitedOptionCondition("009")));
		
		return dummyPage;
	}

	// Page 011
	protected EighthContinentPage CreatePage_011 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("011");
		dummyPage.SetLoopSoundResourceId("sounds/fire_burning_wood_crackle");

		dummyPage.AddOption("You un-shoulder your pack and Father Hoskins helps you collect what you'll need.", "045");
		

		return dummyPage;
	}

	// Page 012
	protected EighthContinentPage CreatePage_012 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("012");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		dummyPage.AddOption("Will you wait for Keaton?", "014");		
		dummyPage.AddOption("Or bid farewell to Father Hoskins and get going immediately?", "013");		
		
		return dummyPage;
	}

	// Page 013
	protected EighthContinentPage CreatePage_013 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("013");
		
		dummyPage.SetPopupMessage("Chapter 3:\nTo the Tradestation");
		dummyPage.checkpointName="Chapter 3";
		dummyPage.AddSoundEffect("sounds/glory_and_wind",0,1.0f);
		dummyPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_3"));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		dummyPage.AddOption("Will you wave him down, and see if he can help after all?", "025");		
		dummyPage.AddOption("Or will you remain still, and hope he doesn't see you, so that you can press on without further ado?", "021");		
		
		return dummyPage;
	}

	// Page 014
	protected EighthContinentPage CreatePage_014 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("014");
		dummyPage.AddPageVisitAction(new AlterBodyPageVisitAction(1));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		dummyPage.AddOption("Any detail could be crucial; explain everything.", "041");		
		dummyPage.AddOption("Explain everything, except your father's reference to the 8th Continent.", "043");		
		
		return dummyPage;
	}

	// Page 015
	protected EighthContinentPage CreatePage_015 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("015");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		dummyPage.AddOption("Will you proceed carefully through the underground, as advised?", "022");		
		dummyPage.AddOption("Or will you go towards where the brigands are?", "018");		
		
		return dummyPage;
	}

	// Page 016
	protected EighthContinentPage CreatePage_016 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("016");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		dummyPage.AddOption("Will you proceed carefully through the underground, as advised by Keaton?", "022");		
		dummyPage.AddOption("Or will you honour father's overriding caution, and hope you can sneak past the brigands that lie ahead, unnoticed?", "018");		
		
		return dummyPage;
	}

	// Page 017
	protected EighthContinentPage CreatePage_017 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("017");
		dummyPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS,3));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		dummyPage.AddOption("Continue...", "019");		
		
		return dummyPage;
	}

	// Page 018
	protected EighthContinentPage CreatePage_018 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("018");
		
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		dummyPage.AddOption("You are relieved that Keaton is by your side... ", "047",new PageVisitedOptionCondition("015"));		
		dummyPage.AddOption("Already you are regretting not asking for Keaton's help...", "017",new PageNotVisitedOptionCondition("015"));		
		
		return dummyPage;
	}

	// Page 019
	protected EighthContinentPage CreatePage_019 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("019");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		dummyPage.AddOption("You are safe, for now.", "770");		
		
		return dummyPage;
	}

	// Page 020
	protected EighthContinentPage CreatePage_020 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("020");
		
		dummyPage.AddOption("Look at the kick-boxing deck?", "594");		
		dummyPage.AddOption("Look at the karate deck?", "595");		
		dummyPage.AddOption("Look at the street-fighting deck?", "596");		
		
		return dummyPage;
	}

	// Page 021
	protected EighthContinentPage CreatePage_021 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("021");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		dummyPage.AddOption("Pleased with yourself, you proceed past the front of the library instead.", "018");		
		
		return dummyPage;
	}

	// Page 022
	protected EighthContinentPage CreatePage_022 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("022");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		dummyPage.AddOption("You are glad that you did not run into them on their terms.", "019");		
		
		return dummyPage;
	}

	// Page 023
	protected EighthContinentPage CreatePage_023 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("023");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		dummyPage.AddOption("Will you explain where you got your fighting skills?", "049");		
		dummyPage.AddOption("Or will you ask him what sort of enemies you can expect on your travels?", "050");		
		
		return dummyPage;
	}

	// Page 024
	protected EighthContinentPage CreatePage_024 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("024");
		dummyPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_yaritama_throw",-1));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("Thanking Keaton, trying not to limp too much on account of your dead leg, you suggest that it's time to leave.", "058");		
		
		return dummyPage;
	}

	// Page 025
	protected EighthContinentPage CreatePage_025 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("025");
		dummyPage.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
		
		dummyPage.AddOption("Any detail could be crucial; explain everything.", "041");		
		dummyPage.AddOption("Explain everything, except your father's reference to the 8th Continent.", "042");		
		
		return dummyPage;
	}

	// Page 026
	protected EighthContinentPage CreatePage_026 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("026");
		
		dummyPage.AddOption("Time to get out of here... ", "002");		
		
		return dummyPage;
	}

	// Page 027
	protected EighthContinentPage CreatePage_027 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("027");
		
		dummyPage.AddOption("Time to get out of here... ", "002");		
		
		return dummyPage;
	}

	// Page 028
	protected EighthContinentPage CreatePage_028 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("028");
		dummyPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("From here you can skirt around where the banisters were, and head for Ben's room, to check he's not still in his cot.", "029",new PageNotVisitedOptionCondition("029"));		
		dummyPage.AddOption("Everyone must already be safe. Climb down the wreckage of the stairs and get out of the house!", "030");		
		
		return dummyPage;
	}

	// Page 029
	protected EighthContinentPage CreatePage_029 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("029");
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("From here you can still make it to mum and dad's bedroom, to check dad's not still there.", "028",new PageNotVisitedOptionCondition("028"));		
		dummyPage.AddOption("Just get out of the house!", "030");		
		
		return dummyPage;
	}

	// Page 030
	protected EighthContinentPage CreatePage_030 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("030");
		
		dummyPage.AddOption("Scavenge the rubble.", "2199");		
		
		return dummyPage;
	}

	// Page 031
	protected EighthContinentPage CreatePage_031 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("031");
		
		dummyPage.AddOption("You make it out of the back door...", "034");		
		
		return dummyPage;
	}

	// Page 032
	protected EighthContinentPage CreatePage_032 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("032");
		
		dummyPage.AddOption("Will you try to get back to dad through the house?", "031");		
		dummyPage.AddOption("Or will you try going around the house, to see him on the other side?", "033");		
		
		return dummyPage;
	}

	// Page 033
	protected EighthContinentPage CreatePage_033 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("033");
		dummyPage.SetLoopSoundResourceId("stop");

		dummyPage.AddOption("You run headlong for the back garden.", "034");		
		
		return dummyPage;
	}

	// Page 034
	protected EighthContinentPage CreatePage_034 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("034");
		dummyPage.SetLoopSoundResourceId("stop");

		dummyPage.AddOption("We can't just wait this out in the bunker! We need to keep moving!", "076");		
		dummyPage.AddOption("The bunker seems like a good idea.", "077");		
		
		return dummyPage;
	}
	
	// Page 035
	protected EighthContinentPage CreatePage_035 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("035");
		
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy",1,0.4f);
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",3,0.2f);
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",4,1f);
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",7,0.4f);
		
		dummyPage.AddOption("You hear voices ahead.", "037");		
		
		return dummyPage;
	}

	// Page 036
	protected EighthContinentPage CreatePage_036 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("036");
		
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy",1,0.4f);
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",3,0.2f);
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",4,1f);
		dummyPage.AddSoundEffect("sounds/fireball_whoosh_pass_by_heavy_with_crackle",7,0.4f);
		
		dummyPage.AddOption("You can hear voices ahead.", "037");		
		
		return dummyPage;
	}

	// Page 037
	protected EighthContinentPage CreatePage_037 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("037");
		
		dummyPage.AddOption("Suddenly you remember: you have got her inhaler!", "038", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		dummyPage.AddOption("You have the inhaler, but first you'll try calming her down with soothing words alone.", "039", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		dummyPage.AddOption("But her asthma inhaler is now buried under tonnes of stone and rubble. You're going to have to calm her down, and fast...", "039", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		dummyPage.AddOption("Or perhaps there's an old one somewhere in here? Scavenge for it!", "771", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));		
		
		return dummyPage;
	}

	// Page 038
	protected EighthContinentPage CreatePage_038 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("038");
		dummyPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER));
		
		dummyPage.AddOption("Proceed...", "040");		
		
		return dummyPage;
	}

	// Page 039
	protected EighthContinentPage CreatePage_039 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("039");
		
		dummyPage.AddOption("Proceed...", "040");		
		
		return dummyPage;
	}

	// Page 040
	protected EighthContinentPage CreatePage_040 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("040");
		
		dummyPage.AddOption("Proceed...", "003");		
		
		return dummyPage;
	}

	// Page 041
	protected EighthContinentPage CreatePage_041 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("041");
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("You continue explaining what you did after you became conscious again.", "043", new PageVisitedOptionCondition("014"));		
		dummyPage.AddOption("You continue explaining what you did after you became conscious again.", "042", new PageNotVisitedOptionCondition("014"));		
		
		return dummyPage;
	}

	// Page 042
	protected EighthContinentPage CreatePage_042 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("042");
		
		dummyPage.AddOption("Will you quickly return home, and accept Keaton's guidance?", "015");		
		dummyPage.AddOption("Or will you thank him, but explain that you'd prefer to proceed alone?", "016");		
		
		return dummyPage;
	}

	// Page 043
	protected EighthContinentPage CreatePage_043 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("043");
		
		dummyPage.SetPopupMessage("Chapter 3:\nTo the Tradestation");
		dummyPage.checkpointName="Chapter 3";
		dummyPage.AddSoundEffect("sounds/glory_and_wind",0,1.0f);
		dummyPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_3"));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		dummyPage.AddOption("Will you accept Keaton's guidance?", "015");		
		dummyPage.AddOption("Or will you thank him, but explain that you'd prefer to proceed alone?", "016");		
		
		return dummyPage;
	}

	// Page 044
	protected EighthContinentPage CreatePage_044 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("044");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		dummyPage.AddOption("\"Well... well then, thank you, I suppose.\"", "023");		
		dummyPage.AddOption("\"All the more reason for me to be allowed to fight my own battles...\"", "048");		
		
		return dummyPage;
	}

	// Page 045
	protected EighthContinentPage CreatePage_045 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("045");
		dummyPage.SetLoopSoundResourceId("stop");
		
		dummyPage.AddPageVisitAction(new SetFlagPageVisitAction("pda"));
		dummyPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
		dummyPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS,5));
		dummyPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS,5));
		
		dummyPage.AddOption("Finished looking at your stuff? Time to move on...", "046");		
		
		return dummyPage;
	}

	// Page 046
	protected EighthContinentPage CreatePage_046 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("046");
		dummyPage.AddPageVisitAction(new AlterCashPageVisitAction(5));
		
		dummyPage.AddOption("You go and take a look...", "1970");		
		
		return dummyPage;
	}

	// Page 047
	protected EighthContinentPage CreatePage_047 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("047");
		
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		dummyPage.AddOption("Keaton seems to tense up as the man steps towards him.", "019");		
		
		return dummyPage;
	}

	// Page 048
	protected EighthContinentPage CreatePage_048 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("048");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		dummyPage.AddOption("Will you explain where you got your fighting skills?", "049");		
		dummyPage.AddOption("Or will you deflect the question, asking him instead what sort of enemies you can expect on your travels?", "050");		
		
		return dummyPage;
	}

	// Page 049
	protected EighthContinentPage CreatePage_049 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("049");
		
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		
		dummyPage.AddOption("Continue...", "020");		
		
		return dummyPage;
	}

	// Page 050
	protected EighthContinentPage CreatePage_050 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("050");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("You are happy to move on to lighter topics.", "049");		
		
		return dummyPage;
	}

	// Page 051
	protected EighthContinentPage CreatePage_051 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("051");
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_roundhouse",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_front_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_shin_block",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_forward_jab",0));
		
		dummyPage.AddOption("Time to see how well you remember those old moves...", "054");		
		
		return dummyPage;
	}

	// Page 052
	protected EighthContinentPage CreatePage_052 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("052");
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_hook_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_side_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_close_handed_block",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_palm_heel_strike",0));
		
		dummyPage.AddOption("Time to see how well you remember those old moves...", "054");		
		
		return dummyPage;
	}

	// Page 053
	protected EighthContinentPage CreatePage_053 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("053");
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_flying_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_boot",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_wuss",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_one_two",0));
		
		dummyPage.AddOption("Time to see how well you remember those old moves...", "054");		
		
		return dummyPage;
	}

	// Page 055
	protected EighthContinentPage CreatePage_055 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("055");
		dummyPage.AddPageVisitAction(new AlterBodyPageVisitAction(70));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost",1));
		
		dummyPage.AddOption("That fight didn't go too well... Do you wish to change your fighting specialism?", "057");		
		dummyPage.AddOption("Or is it time to get going?", "058");		
		
		return dummyPage;
	}

	// Page 056
	protected EighthContinentPage CreatePage_056 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("056");
		dummyPage.AddPageVisitAction(new AlterBodyPageVisitAction(70));
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won",1));
		
		dummyPage.AddOption("Will you let Keaton show you the new move?", "024");		
		dummyPage.AddOption("Will you instead use this time to change your fighting specialism?", "057");		
		dummyPage.AddOption("Or will you explain that you'd rather get going?", "058");		
		
		return dummyPage;
	}

	// Page 057
	protected EighthContinentPage CreatePage_057 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("057");
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_roundhouse"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_front_kick"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_shin_block"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("kickboxing_forward_jab"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_hook_kick"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_side_kick"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_close_handed_block"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("karate_palm_heel_strike"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_flying_kick"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_boot"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_wuss"));
		dummyPage.AddPageVisitAction(new RemoveCombatCardPageVisitAction("street_fighting_one_two"));
		
		dummyPage.AddOption("Look at the kick boxing deck?", "597");		
		dummyPage.AddOption("Look at the karate deck?", "598");		
		dummyPage.AddOption("Look at the street-fighting deck?", "599");		
		
		return dummyPage;
	}

	// Page 058
	protected EighthContinentPage CreatePage_058 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("058");
		
		dummyPage.AddOption("\"Who do you think would want to snatch my family?\"", "065");		
		dummyPage.AddOption("\"How do you know my father, anyway?\"", "066");		
		dummyPage.AddOption("\"What do you know about the 8th Continent?\"", "068");		
		dummyPage.AddOption("\"Where can I get some more stuff?\"", "080");		
		
		return dummyPage;
	}

	// Page 059
	protected EighthContinentPage CreatePage_059 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("059");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_roundhouse",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_front_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_shin_block",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("kickboxing_forward_jab",0));
		
		dummyPage.AddOption("Time to get going.", "058");		
		
		return dummyPage;
	}

	// Page 060
	protected EighthContinentPage CreatePage_060 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("060");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_hook_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_side_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_close_handed_block",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("karate_palm_heel_strike",0));
		
		dummyPage.AddOption("Time to get going.", "058");		
		
		return dummyPage;
	}

	// Page 061
	protected EighthContinentPage CreatePage_061 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("061");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_flying_kick",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_boot",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_wuss",0));
		dummyPage.AddPageVisitAction(new AddCombatCardPageVisitAction("street_fighting_one_two",0));
		
		dummyPage.AddOption("Time to get going.", "058");		
		
		return dummyPage;
	}

	// Page 062
	protected EighthContinentPage CreatePage_062 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("062");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		dummyPage.AddOption("Will you run for it?", "069");		
		dummyPage.AddOption("Or will you continue to take it steady?", "070");		
		
		return dummyPage;
	}
	
	
	
	
	// Page 063
	protected EighthContinentPage CreatePage_063 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("063");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		dummyPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		
		dummyPage.AddOption("Will you expose a cavity completely and see if it leads anywhere?", "804");		
		dummyPage.AddOption("Or will continue climbing upward?", "803");		
		
		return dummyPage;
	}
	
	
	
	// Page 064
	protected EighthContinentPage CreatePage_064 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("064");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		dummyPage.AddOption("Will you enter the shack?", "073");		
		dummyPage.AddOption("Or will you pass through this forsaken place?", "800");		
		
		return dummyPage;
	}

	// Page 065
	protected EighthContinentPage CreatePage_065 ()
	{
		EighthContinentPage dummyPage = new EighthContinentPage ("065");
		dummyPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
		dummyPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist",1));
		
		dummyPage.AddOption("\"How do you know my father, anyway?\"", "066", new PageNotVisitedOptionCondition("066"));		
		dummyPage.AddOption("\"What do you know about the 8th Continent?\"", "068", new PageNotVisitedOptionCondition("068"));		
		dummyPage.AddOption("\"Where can I get some more stuff?\"", "080", new PageNotVisitedOptionCondition("080"));		
		dummyPage.AddOption("No, you've talked enough. All you want to do is get to the Tradestation.", "067");		
		
		return dummyPage;
	}
}

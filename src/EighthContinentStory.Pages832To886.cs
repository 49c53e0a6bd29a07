public partial class EighthContinentStory : Story {

    /// <summary>
    /// Builds page "832": each visit applies a mind change of -6, then it offers scavenging
    /// choices. Each choice's visibility depends only on which pages the reader has already seen,
    /// so the list shrinks as the scavenging chain advances.
    /// </summary>
    protected EighthContinentPage CreatePage_832() {
        EighthContinentPage page = new EighthContinentPage("832");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        // This option stays available only until page "830" has been visited, so the pen can be
        // examined once from here.
        page.AddOption("Will you go back and examine what was evidently the cow's pen?", "830", new PageNotVisitedOptionCondition("830"));
        // Both halves must hold. A reader who has seen "830" but not "834" gets this choice; one
        // who has seen both does not, and one who has seen neither still gets the pen option above
        // instead.
        page.AddOption("Scavenge the hay pile you saw?", "834", new AndOptionCondition(new PageVisitedOptionCondition("830"), new PageNotVisitedOptionCondition("834")));
        // The condition looks at "834" and "836", not at the target "1236". Visiting "1236"
        // therefore leaves this option in place, and only a visit to "836" removes it.
        page.AddOption("Scavenge that hay pile yet again?", "1236", new AndOptionCondition(new PageVisitedOptionCondition("834"), new PageNotVisitedOptionCondition("836")));
        // This option and the next carry no condition, so every visit to "832" offers them
        // whatever the reader's history.
        page.AddOption("Scavenge these bones here again?", "1235");
        page.AddOption("Leave this place and continue east?", "833");
        return page;
    }

    /// <summary>
    /// Opens a chapter. The page shows a two-line popup, records "Chapter 6" as its checkpoint
    /// name, plays one sound, and on visit sets the flag "ch_6". Its two dialogue openings both end
    /// up at "835", since "838" offers only that page onward.
    /// </summary>
    protected EighthContinentPage CreatePage_833() {
        EighthContinentPage page = new EighthContinentPage("833");
        page.SetPopupMessage("Chapter 6:\nNot Alone");
        // The checkpoint name is assigned straight to a field, while every other page setting here
        // goes through a method call.
        page.checkpointName = "Chapter 6";
        page.AddSoundEffect("sounds/glory_and_wind", 0f, 1f);
        page.AddPageVisitAction(new SetFlagPageVisitAction("ch_6"));
        page.AddOption("\"I lost you... Where did you go?\"", "835");
        page.AddOption("\"Why did you run away from me?\"", "838");
        return page;
    }

    /// <summary>
    /// Mind rises by 1 on visit. Both replies lead onward to "839", directly or through "840".
    /// </summary>
    protected EighthContinentPage CreatePage_835() {
        EighthContinentPage page = new EighthContinentPage("835");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("\"Why not just come back for me, by the burning barrels?\"", "839");
        page.AddOption("\"You could've called out to me?\"", "840");
        return page;
    }

    /// <summary>
    /// The winning side of a scavenge. It adds the shed skin item and adds 1 to the "scavenges_won"
    /// counter. This item id is what later dialogue options and the escape choices on "877" and
    /// "878" test for.
    /// </summary>
    protected EighthContinentPage CreatePage_836() {
        EighthContinentPage page = new EighthContinentPage("836");
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        // The road options form a chain of one-shot steps, "827" then "829" then "1235". Each step
        // appears once the step before it has been seen and until its own gate page has been seen.
        page.AddOption("Perhaps examining the object in the road will help explain?", "827", new PageNotVisitedOptionCondition("827"));
        page.AddOption("Scavenge the bone pile you saw in the road?", "829", new AndOptionCondition(new PageVisitedOptionCondition("827"), new PageNotVisitedOptionCondition("829")));
        // This option hides once "831" is visited, not "1235", so reaching "1235" does not by
        // itself remove it.
        page.AddOption("Scavenge the bone pile again?", "1235", new AndOptionCondition(new PageVisitedOptionCondition("829"), new PageNotVisitedOptionCondition("831")));
        // This is the only unconditional way out, so the page always has at least this option.
        page.AddOption("Time to leave this area entirely...", "833");
        return page;
    }

    /// <summary>
    /// The losing side of a scavenge. Body drops by 6 and no item is granted, so the shed-skin
    /// options later stay hidden on this route unless the item comes from elsewhere. The road chain
    /// repeats the gating used on "836", with an added retry to "1236".
    /// </summary>
    protected EighthContinentPage CreatePage_837() {
        EighthContinentPage page = new EighthContinentPage("837");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Scavenge further?", "1236");
        page.AddOption("Examine the object in the road?", "827", new PageNotVisitedOptionCondition("827"));
        page.AddOption("Scavenge the bone pile you saw in the road?", "829", new AndOptionCondition(new PageVisitedOptionCondition("827"), new PageNotVisitedOptionCondition("829")));
        page.AddOption("Scavenge the bone pile again?", "1235", new AndOptionCondition(new PageVisitedOptionCondition("829"), new PageNotVisitedOptionCondition("831")));
        page.AddOption("Leave this area entirely?", "833");
        return page;
    }

    /// <summary>
    /// Mind falls by 5. The single option returns to "835", so the harsher opening on "833" rejoins
    /// the gentler one after one page.
    /// </summary>
    protected EighthContinentPage CreatePage_838() {
        EighthContinentPage page = new EighthContinentPage("838");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("So what has really been happening?", "835");
        return page;
    }

    /// <summary>
    /// The two options test the same page, "820", in opposite ways. For any history exactly one
    /// shows: a reader who saw "820" goes to "851", and anyone else goes to "852".
    /// </summary>
    protected EighthContinentPage CreatePage_839() {
        EighthContinentPage page = new EighthContinentPage("839");
        page.AddOption("\"I think I have a good idea what's hunting you...\"", "851", new PageVisitedOptionCondition("820"));
        page.AddOption("\"Did you say 'bug'?\"", "852", new PageNotVisitedOptionCondition("820"));
        return page;
    }

    /// <summary>
    /// This page offers only the "839" reply, so both answers on "835" converge there, and mind
    /// rises by 1 on the way.
    /// </summary>
    protected EighthContinentPage CreatePage_840() {
        EighthContinentPage page = new EighthContinentPage("840");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("\"Why not just come back for me, by the burning barrels?\"", "839");
        return page;
    }

    /// <summary>
    /// Registers "2031" as the mind-death page alongside a mind change of -8 and a body change of
    /// -5. No body-death page is set here. The sole option goes on to "884".
    /// </summary>
    protected EighthContinentPage CreatePage_841() {
        EighthContinentPage page = new EighthContinentPage("841");
        page.SetMindDeathPageId("2031");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("You fall in a heap the other side.", "884");
        return page;
    }

    /// <summary>
    /// Costs 3 mind and 6 body, then offers retreating to "843" or breaking through to "841". Both
    /// choices carry further losses before the story moves on.
    /// </summary>
    protected EighthContinentPage CreatePage_842() {
        EighthContinentPage page = new EighthContinentPage("842");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Will you persevere in your retreat?", "843");
        page.AddOption("Or will you just break through the blockage and be done with it?", "841");
        return page;
    }

    /// <summary>
    /// Applies the heaviest combined loss on this branch, -6 mind and -7 body, and returns the
    /// reader to "787".
    /// </summary>
    protected EighthContinentPage CreatePage_843() {
        EighthContinentPage page = new EighthContinentPage("843");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        page.AddOption("Out in the fresh air once more, you make for the footbridge.", "787");
        return page;
    }

    /// <summary>
    /// This page and "845" mirror each other. "844" gives +2 body and "845" gives +2 mind, and both
    /// continue to "848".
    /// </summary>
    protected EighthContinentPage CreatePage_844() {
        EighthContinentPage page = new EighthContinentPage("844");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        page.AddOption("Now, where next?", "848");
        return page;
    }

    protected EighthContinentPage CreatePage_845() {
        EighthContinentPage page = new EighthContinentPage("845");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("Now, where next?", "848");
        return page;
    }

    /// <summary>
    /// This page and "847" are mirror images that both use death page "2032". "846" sets it as the
    /// mind-death page and applies -11 mind with -7 body. "847" sets it as the body-death page and
    /// applies -11 body with -7 mind. Each has the same single exit to "848".
    /// </summary>
    protected EighthContinentPage CreatePage_846() {
        EighthContinentPage page = new EighthContinentPage("846");
        page.SetMindDeathPageId("2032");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        page.AddOption("It takes some minutes, but eventually you slump painfully over the final ledge.", "848");
        return page;
    }

    protected EighthContinentPage CreatePage_847() {
        EighthContinentPage page = new EighthContinentPage("847");
        page.SetBodyDeathPageId("2032");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-11));
        page.AddOption("It takes some minutes, but eventually you slump painfully over the final ledge.", "848");
        return page;
    }

    /// <summary>
    /// A pure choice point with no visit actions: search the bag at "2187" or move on to "2190".
    /// </summary>
    protected EighthContinentPage CreatePage_848() {
        EighthContinentPage page = new EighthContinentPage("848");
        page.AddOption("Will you search the bag?", "2187");
        page.AddOption("Or be on your way?", "2190");
        return page;
    }

    /// <summary>
    /// Applies -6 mind and -5 body, then continues to "885", where the climb-or-tunnel choice is
    /// offered.
    /// </summary>
    protected EighthContinentPage CreatePage_849() {
        EighthContinentPage page = new EighthContinentPage("849");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("Continue.", "885");
        return page;
    }

    /// <summary>
    /// Records a lost fight by adding 1 to "fights_lost". It applies -7 mind but +5 body. Visiting
    /// this page unlocks the "859" topic in the dialogue hub, and it decides which reply "859"
    /// offers.
    /// </summary>
    protected EighthContinentPage CreatePage_850() {
        EighthContinentPage page = new EighthContinentPage("850");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("You strike out along the path east.", "833");
        return page;
    }

    /// <summary>
    /// "851" and "852" are the two outcomes of the "820" test on "839". They differ only in the
    /// mind change, +3 here and -6 there, and both lead to the hub page "855".
    /// </summary>
    protected EighthContinentPage CreatePage_851() {
        EighthContinentPage page = new EighthContinentPage("851");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"Ok. So what do we do?\"", "855");
        return page;
    }

    protected EighthContinentPage CreatePage_852() {
        EighthContinentPage page = new EighthContinentPage("852");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("\"Ok. So what do we do?\"", "855");
        return page;
    }

    /// <summary>
    /// A return point into the dialogue hub, reached from "859" after a won fight. Its option list
    /// is the same as on "854"; only the mind change differs, -7 here against +3 there. Every topic
    /// hides once visited, and "Time to go." leads to "863" without any condition.
    /// </summary>
    protected EighthContinentPage CreatePage_853() {
        EighthContinentPage page = new EighthContinentPage("853");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        // Requires that the lair page "817" was seen and that this topic ("856") has not yet been
        // raised.
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        // Requires the shed skin from "836" to be held and topic "857" not yet raised. A reader
        // who lost the scavenge on "837" does not see this line.
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Time to go.\"", "863");
        return page;
    }

    protected EighthContinentPage CreatePage_854() {
        EighthContinentPage page = new EighthContinentPage("854");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Time to go.\"", "863");
        return page;
    }

    /// <summary>
    /// First entry to the hub. Its options test only prerequisites, not whether a topic was already
    /// raised, and there is no exit to "863". The three unconditional topics "860" to "862" mean at
    /// least three options are always present, and the reader must raise one topic before leaving.
    /// </summary>
    protected EighthContinentPage CreatePage_855() {
        EighthContinentPage page = new EighthContinentPage("855");
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs!\"", "856", new PageVisitedOptionCondition("817"));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new PageVisitedOptionCondition("814"));
        // This is the only hub page where the "859" topic uses the shorter wording. Its gate is
        // only "850" visited.
        page.AddOption("\"I have encountered three of its young. The experience should be handy?\"", "859", new PageVisitedOptionCondition("850"));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860");
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861");
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862");
        return page;
    }

    /// <summary>
    /// Each topic page lists every other topic, each hidden once visited, plus an unconditional
    /// exit to "863". Example: after "856" then "858", the list on "858" leaves out "856" through
    /// its not-visited gate and never lists "858" itself. Only unraised topics and the exit remain.
    /// </summary>
    protected EighthContinentPage CreatePage_856() {
        EighthContinentPage page = new EighthContinentPage("856");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859", new AndOptionCondition(new PageVisitedOptionCondition("850"), new PageNotVisitedOptionCondition("859")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"I'm out of ideas.\"", "863");
        return page;
    }

    /// <summary>
    /// Raising the shed-skin topic gives +3 mind. Its list omits "857" and keeps the other topics
    /// under the same not-visited gates.
    /// </summary>
    protected EighthContinentPage CreatePage_857() {
        EighthContinentPage page = new EighthContinentPage("857");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859", new AndOptionCondition(new PageVisitedOptionCondition("850"), new PageNotVisitedOptionCondition("859")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Let's get going.\"", "863");
        return page;
    }

    /// <summary>
    /// Besides +1 mind, visiting this page calls a combat-card action with the id "go_for_the_head"
    /// and the argument -1.
    /// </summary>
    protected EighthContinentPage CreatePage_858() {
        EighthContinentPage page = new EighthContinentPage("858");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("go_for_the_head", -1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859", new AndOptionCondition(new PageVisitedOptionCondition("850"), new PageNotVisitedOptionCondition("859")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Let's get out of here...\"", "863");
        return page;
    }

    /// <summary>
    /// Branches on the earlier fight. If "825" was visited it offers "853"; if "850" was visited it
    /// offers "854". Both conditions are tested independently, so a reader who saw both pages gets
    /// both replies. The hub options leading here all require "850", so the "854" reply is present
    /// whenever the page is reached through them.
    /// </summary>
    protected EighthContinentPage CreatePage_859() {
        EighthContinentPage page = new EighthContinentPage("859");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("\"I slaughtered them all. They're not so tough Keaton.\"", "853", new PageVisitedOptionCondition("825"));
        page.AddOption("\"Almost. But just as I was overwhelmed, they scattered back to their tunnels.\"", "854", new PageVisitedOptionCondition("850"));
        return page;
    }

    /// <summary>
    /// "860", "861" and "862" each add 1 to the "completionist" counter on every visit. Their mind
    /// changes differ: +1, -2 and +1.
    /// </summary>
    protected EighthContinentPage CreatePage_860() {
        EighthContinentPage page = new EighthContinentPage("860");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859", new AndOptionCondition(new PageVisitedOptionCondition("850"), new PageNotVisitedOptionCondition("859")));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"No. Let's get out of here...\"", "863");
        return page;
    }

    /// <summary>
    /// Gives -2 mind, the only topic of the three unconditional ones that lowers it. The option
    /// list leaves out "861" itself.
    /// </summary>
    protected EighthContinentPage CreatePage_861() {
        EighthContinentPage page = new EighthContinentPage("861");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859", new AndOptionCondition(new PageVisitedOptionCondition("850"), new PageNotVisitedOptionCondition("859")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"The damp of the canal maybe brought them here?\"", "862", new PageNotVisitedOptionCondition("862"));
        page.AddOption("\"Time to go.\"", "863");
        return page;
    }

    /// <summary>
    /// Its list leaves out "862" itself and ends with the unconditional exit to "863", like every
    /// hub page except "855".
    /// </summary>
    protected EighthContinentPage CreatePage_862() {
        EighthContinentPage page = new EighthContinentPage("862");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Well, I went right into the thing's lair earlier, and crushed some of its eggs.\"", "856", new AndOptionCondition(new PageVisitedOptionCondition("817"), new PageNotVisitedOptionCondition("856")));
        page.AddOption("\"I have a piece of this strange, shed skin...\"", "857", new AndOptionCondition(new PageNotVisitedOptionCondition("857"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN)));
        page.AddOption("\"I have learnt a little about these creatures; maybe it'll help?\"", "858", new AndOptionCondition(new PageVisitedOptionCondition("814"), new PageNotVisitedOptionCondition("858")));
        page.AddOption("\"I have already defended myself against three of its young. The experience should be handy?\"", "859", new AndOptionCondition(new PageVisitedOptionCondition("850"), new PageNotVisitedOptionCondition("859")));
        page.AddOption("\"I'm pretty sure bugs like that are nocturnal. We could wait it out?\"", "860", new PageNotVisitedOptionCondition("860"));
        page.AddOption("\"I bet that that settlement back there was abandoned because of this infestation.\"", "861", new PageNotVisitedOptionCondition("861"));
        page.AddOption("\"Let's get going.\"", "863");
        return page;
    }

    /// <summary>
    /// The exit from the hub. It has no visit actions and plays the same clip twice; the calls
    /// differ only in their numeric arguments (1 and 0.5f, then 2 and 0.2f). It leads to "559".
    /// </summary>
    protected EighthContinentPage CreatePage_863() {
        EighthContinentPage page = new EighthContinentPage("863");
        page.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1, 0.5f);
        page.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 2, 0.2f);
        page.AddOption("\"Move!\" Keaton shouts, and you are sprinting.", "559");
        return page;
    }

    /// <summary>
    /// "864", "865" and "866" are identical apart from their ids. Each gives +3 mind and leads to
    /// "560".
    /// </summary>
    protected EighthContinentPage CreatePage_864() {
        EighthContinentPage page = new EighthContinentPage("864");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("This is going to be some fight.", "560");
        return page;
    }

    protected EighthContinentPage CreatePage_865() {
        EighthContinentPage page = new EighthContinentPage("865");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("This is going to be some fight.", "560");
        return page;
    }

    protected EighthContinentPage CreatePage_866() {
        EighthContinentPage page = new EighthContinentPage("866");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("This is going to be some fight.", "560");
        return page;
    }

    /// <summary>
    /// This page has the same option text as "864" to "866", but it gives -5 mind and leads to
    /// "563" instead of "560".
    /// </summary>
    protected EighthContinentPage CreatePage_867() {
        EighthContinentPage page = new EighthContinentPage("867");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("This is going to be some fight.", "563");
        return page;
    }

    /// <summary>
    /// Three unconditional options with -5 mind. Choosing "817" here is what later unlocks the eggs
    /// topic in the dialogue hub.
    /// </summary>
    protected EighthContinentPage CreatePage_869() {
        EighthContinentPage page = new EighthContinentPage("869");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Will you investigate the clothing?", "816");
        page.AddOption("Will you investigate the rounded objects?", "817");
        page.AddOption("Or will you head straight for the only exit in front of you?", "818");
        return page;
    }

    /// <summary>
    /// Records a won fight by adding 1 to "fights_won" and gives +4 mind. It queues three sounds
    /// whose first numeric argument rises, 1.8f, 2 and 2.4f. It continues to "889".
    /// </summary>
    protected EighthContinentPage CreatePage_871() {
        EighthContinentPage page = new EighthContinentPage("871");
        page.AddPageVisitAction(new AlterMindPageVisitAction(4));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddSoundEffect("sounds/bite_2", 1.8f, 1f);
        page.AddSoundEffect("sounds/bite_1", 2, 1f);
        page.AddSoundEffect("sounds/scavenge/blood_splat", 2.4f, 1f);
        page.AddOption("Continue.", "889");
        return page;
    }

    /// <summary>
    /// A lost fight that sets "2030" as the mind-death page, applies -8 mind and +5 body, and adds
    /// 1 to "fights_lost". Both choices converge on "877" through "873" or "874".
    /// </summary>
    protected EighthContinentPage CreatePage_872() {
        EighthContinentPage page = new EighthContinentPage("872");
        page.SetMindDeathPageId("2030");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("Will you go and see if Keaton is ok?", "873");
        page.AddOption("Or will you focus on readying yourself for whatever is coming next?", "874");
        return page;
    }

    /// <summary>
    /// Checking on the companion gives +1 mind. The alternative on "874" trades -7 mind for +2
    /// body.
    /// </summary>
    protected EighthContinentPage CreatePage_873() {
        EighthContinentPage page = new EighthContinentPage("873");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("You watch as the earwig advances.", "877");
        return page;
    }

    protected EighthContinentPage CreatePage_874() {
        EighthContinentPage page = new EighthContinentPage("874");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        page.AddOption("You watch as the earwig advances.", "877");
        return page;
    }

    /// <summary>
    /// Gives +1 mind and leads to "877", like "873".
    /// </summary>
    protected EighthContinentPage CreatePage_875() {
        EighthContinentPage page = new EighthContinentPage("875");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("The earwig advances.", "877");
        return page;
    }

    /// <summary>
    /// Costs 6 mind and 6 body. Running leads to "878", where what happens next depends on the shed
    /// skin; fighting goes straight to "877".
    /// </summary>
    protected EighthContinentPage CreatePage_876() {
        EighthContinentPage page = new EighthContinentPage("876");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Keep running for it?", "878");
        page.AddOption("Fight!", "877");
        return page;
    }

    /// <summary>
    /// The two options share one label but test the same item id in opposite ways. A reader holding
    /// the shed skin is routed to "882"; one without it is routed to "891". Both conditions use the
    /// _PlainOptionButton variant.
    /// </summary>
    protected EighthContinentPage CreatePage_877() {
        EighthContinentPage page = new EighthContinentPage("877");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Time for Romeo to join his Juliet.", "882", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("Time for Romeo to join his Juliet.", "891", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        return page;
    }

    /// <summary>
    /// Body falls by 6. Holding the skin offers "879" or "880", and lacking it offers "881" or
    /// "877". The two skin-held options use the plain InventoryItemPresentOptionCondition; the
    /// skin-missing ones use the _PlainOptionButton variant.
    /// </summary>
    protected EighthContinentPage CreatePage_878() {
        EighthContinentPage page = new EighthContinentPage("878");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("You still have the shed skin. Run on, hoping it will confuse this earwig as well?", "879", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("Throw the shed skin as far as you can away from you?", "880", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("Just keep going?", "881", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        page.AddOption("It's no use. Stop and fight?", "877", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN));
        return page;
    }

    /// <summary>
    /// Keeping the skin on leads here: "2033" is set as the body-death page and the page applies -8
    /// body and -5 mind before continuing to "890".
    /// </summary>
    protected EighthContinentPage CreatePage_879() {
        EighthContinentPage page = new EighthContinentPage("879");
        page.SetBodyDeathPageId("2033");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-8));
        page.AddOption("You're going to have to face a truly fearsome enemy.", "890");
        return page;
    }

    /// <summary>
    /// Throwing the skin away gives +5 mind and calls the removal action for the shed skin with the
    /// argument 2. The option skips the fight and goes directly to "901".
    /// </summary>
    protected EighthContinentPage CreatePage_880() {
        EighthContinentPage page = new EighthContinentPage("880");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN, 2));
        page.AddOption("After a moment's rest, you continue towards the lights ahead.", "901");
        return page;
    }

    /// <summary>
    /// A failed escape without the skin costs 6 more body and returns to the fight at "877".
    /// </summary>
    protected EighthContinentPage CreatePage_881() {
        EighthContinentPage page = new EighthContinentPage("881");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("Injured, your escape a failure, you ready yourself for a fight!", "877");
        return page;
    }

    /// <summary>
    /// No visit actions. Keeping the skin goes to "879"; discarding it goes to "888", and a visit
    /// to "888" is what "886" later tests.
    /// </summary>
    protected EighthContinentPage CreatePage_882() {
        EighthContinentPage page = new EighthContinentPage("882");
        page.AddOption("Keep wearing it.", "879");
        page.AddOption("Discard the Shed Skin.", "888");
        return page;
    }

    /// <summary>
    /// Applies -6 mind and plays one clip three times. The first numeric argument rises (1, 1.3f,
    /// 1.7f) while the second falls (1f, 0.5f, 0.2f). It then offers "821" or "822".
    /// </summary>
    protected EighthContinentPage CreatePage_883() {
        EighthContinentPage page = new EighthContinentPage("883");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1, 1f);
        page.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1.3f, 0.5f);
        page.AddSoundEffect("sounds/scavenge/foliage_crackle_lite", 1.7f, 0.2f);
        page.AddOption("Rush in!", "821");
        page.AddOption("Let them come to you.", "822");
        return page;
    }

    /// <summary>
    /// A single unconditional step to "806", the same tunnel that "885" also offers.
    /// </summary>
    protected EighthContinentPage CreatePage_884() {
        EighthContinentPage page = new EighthContinentPage("884");
        page.AddOption("You continue along the new tunnel, eastward.", "806");
        return page;
    }

    /// <summary>
    /// Gives +2 mind, then offers climbing to "803" or taking the tunnel to "806".
    /// </summary>
    protected EighthContinentPage CreatePage_885() {
        EighthContinentPage page = new EighthContinentPage("885");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("Climb up?", "803");
        page.AddOption("Take the tunnel instead?", "806");
        return page;
    }

    /// <summary>
    /// A won fight: +2 mind and 1 added to "fights_won". The options test "888" both ways, so
    /// readers who discarded the skin see only "2202". Everyone else chooses between "897" and
    /// "901".
    /// </summary>
    protected EighthContinentPage CreatePage_886() {
        EighthContinentPage page = new EighthContinentPage("886");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddOption("You survey the scene of battle.", "2202", new PageVisitedOptionCondition("888"));
        page.AddOption("Will you examine the huge insect's body?", "897", new PageNotVisitedOptionCondition("888"));
        page.AddOption("Or will you get out of here before any more come?", "901", new PageNotVisitedOptionCondition("888"));
        return page;
    }
}

public partial class EighthContinentStory : Story {
    /// <summary>
    /// Builds page 2144, one node of a question hub shared with pages 2148 and 2149. Each question
    /// option is guarded by a PageNotVisitedOptionCondition on its own target, so it is offered
    /// only until that page has been seen. A visit action adding 1 to the "completionist" counter
    /// is registered here, as on 2148 and 2149.
    /// </summary>
    protected EighthContinentPage CreatePage_2144() {
        EighthContinentPage page = new EighthContinentPage("2144");

        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("\"Who do you think your captors were?\"", "2148", new PageNotVisitedOptionCondition("2148"));
        // This question needs 2148 in the visit record and disappears once 2149 is visited. Page
        // 2148 offers the same target with no condition, so the captors thread runs 2148 first,
        // then 2149.
        page.AddOption("\"Could they have been from the Eighth Continent?\"", "2149", new AndOptionCondition(
            new PageVisitedOptionCondition("2148"),
            new PageNotVisitedOptionCondition("2149")
        ));
        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
        // The exit to 2145 needs both this page and 2149 visited. Page 2149's own exit needs 2144
        // visited, so from either page the player leaves the conversation only after both pages
        // have been seen.
        page.AddOption("\"Come on. We need to get you inside.\"", "2145", new AndOptionCondition(
            new PageVisitedOptionCondition("2144"),
            new PageVisitedOptionCondition("2149")
        )); 

        return page;
    }

    /// <summary>
    /// Pages 2145, 2146 and 2147 form a linear chain of single unconditioned options that ends in
    /// the epilogue.
    /// </summary>
    protected EighthContinentPage CreatePage_2145() {
        EighthContinentPage page = new EighthContinentPage("2145");

        page.AddOption("She pulls you close to her.", "2146");

        return page;
    }

    protected EighthContinentPage CreatePage_2146() {
        EighthContinentPage page = new EighthContinentPage("2146");

        page.AddOption("But for now, your adventure is over.", "2147");

        return page;
    }

    /// <summary>
    /// Epilogue page. It shows an "Epilogue" popup, sets the "epilogue" flag and loops a music
    /// resource. Its one option leads to stats_and_achievements.
    /// </summary>
    protected EighthContinentPage CreatePage_2147() {
        EighthContinentPage page = new EighthContinentPage("2147");
        page.SetPopupMessage("Epilogue");
        page.AddPageVisitAction(new SetFlagPageVisitAction("epilogue"));
        page.SetLoopSoundResourceId("sounds/music/Sample_Game_Music_(Jane_Doe_2)");

        // The option is built as an explicit Option object, not through the text-and-target
        // overload used elsewhere; it carries no condition.
        page.AddOption(new Option("View stats and achievements...", "stats_and_achievements"));

        return page;
    }

    /// <summary>
    /// Page 2148 raises mind by 2 and adds to "completionist", then reopens the remaining questions
    /// of the hub.
    /// </summary>
    protected EighthContinentPage CreatePage_2148() {
        EighthContinentPage page = new EighthContinentPage("2148");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));


        // Unconditional here, unlike on 2144, where reaching 2149 needs 2148 first. Either way
        // 2148 precedes 2149.
        page.AddOption("\"Could they have been from the Eighth Continent?\"", "2149");
        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
        // Returns to 2144 only while 2144 is unvisited. Entering the hub at 2148 therefore still
        // lets the player reach the leg question once.
        page.AddOption("\"What about your leg?\"", "2144", new PageNotVisitedOptionCondition("2144"));

        return page;
    }

    protected EighthContinentPage CreatePage_2149() {
        EighthContinentPage page = new EighthContinentPage("2149");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));


        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
        page.AddOption("\"What about your leg?\"", "2144", new PageNotVisitedOptionCondition("2144"));
        // Gated only on 2144 being visited. Together with 2144's exit, which needs 2149, both
        // pages must be seen before the player can leave for 2145.
        page.AddOption("\"Come on. We need to get you inside.\"", "2145", new PageVisitedOptionCondition("2144"));

        return page;
    }

    /// <summary>
    /// Raises body by 15 before the single route into the fight at 1179.
    /// </summary>
    protected EighthContinentPage CreatePage_2150() {
        EighthContinentPage page = new EighthContinentPage("2150");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(15));

        page.AddOption("Fight!", "1179");

        return page;
    }

    /// <summary>
    /// Page 2151 costs 4 body for 4 mind and removes the diamond fragments. Page 2194 offers its
    /// diamond trade only while that item is present, so that offer is hidden after this page.
    /// </summary>
    protected EighthContinentPage CreatePage_2151() {
        EighthContinentPage page = new EighthContinentPage("2151");
        page.AddPageVisitAction(new AlterMindPageVisitAction(4));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS
        ));

        page.AddOption("Closing the safe door, you examine the loot.", "2095");

        return page;
    }

    /// <summary>
    /// Ferry menu reached from 2194's diamond offer, with mind lowered by 7. It repeats most of
    /// 2194's options but has neither the direct 935 crossing nor the twelve-Hack offer.
    /// </summary>
    protected EighthContinentPage CreatePage_2152() {
        EighthContinentPage page = new EighthContinentPage("2152");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        // Both options lead to 938 and differ only in whether 936 has been visited. Each needs
        // cash under 16 and over 10, so with whole-number cash they appear for 11 to 15 Hack. For
        // example, 13 Hack before asking the price shows this wording, and after asking shows the
        // next one. At 10 Hack or less, neither appears.
        page.AddOption("Use the ferryman after all.", "938", new AndOptionCondition(
            new CashLessThanOptionCondition_PlainOptionButton(16),
            new PageNotVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition(10)
        ));
        page.AddOption("You don't have sixteen Hack... See if he will accept what you've got.", "938", new AndOptionCondition(
            new CashLessThanOptionCondition(16),
            new PageVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition_PlainOptionButton(10)
        ));
        // Once 936 is visited, this option disappears and the pair above switches to its other
        // wording.
        page.AddOption("Ask the ferryman his price.", "936", new PageNotVisitedOptionCondition("936"));
        page.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
        // Swimming and walking are both unlocked together by visiting 937 and stay available from
        // then on.
        page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
        page.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
        page.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
        // Page 2192's only exit is "Finished trading?", which leads to 2194, not back here.
        // Trading from this page therefore lands the player in the fuller 2194 menu.
        page.AddOption("Trade?", "2192");

        return page;
    }

    /// <summary>
    /// Takes the handcuffs before the fight at 2154. Page 2157 removes the same item, so an
    /// item-removal action can appear on more than one route.
    /// </summary>
    protected EighthContinentPage CreatePage_2153() {
        EighthContinentPage page = new EighthContinentPage("2153");
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS
        ));

        page.AddOption("Fight!", "2154");

        return page;
    }

    /// <summary>
    /// Page 2155 is the common target of the "Who is this guy?" option on pages 2156 to 2159.
    /// </summary>
    protected EighthContinentPage CreatePage_2155() {
        EighthContinentPage page = new EighthContinentPage("2155");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        // These two options split on page 1190. Before it, the player goes to 1183; after it, the
        // exhausted wording leads to 1191 instead. With the conditions as named, one of the pair
        // is shown for any history.
        page.AddOption("Scavenge for the last deposit box?", "1183", new PageNotVisitedOptionCondition("1190"));
        page.AddOption("After your near death experience, you feel rather too exhausted to do so, but you could try and scavenge the last deposit box?", "1191", new PageVisitedOptionCondition("1190"));
        // The departure to 1187 is unconditional, so the player can always leave from this page.
        page.AddOption("Leave immediately with Frank and your captive?", "1187");

        return page;
    }

    /// <summary>
    /// Page 2156 removes the rope for 3 mind and 12 cash. Page 2157 removes the handcuffs for 5
    /// mind and 8 cash. Pages 2158 (mind −5) and 2159 (mind −7, body −7) are costlier outcomes with
    /// the same single exit.
    /// </summary>
    protected EighthContinentPage CreatePage_2156() {
        EighthContinentPage page = new EighthContinentPage("2156");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AlterCashPageVisitAction(12));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));

        page.AddOption("\"Who is this guy?\" you ask.", "2155");
        return page;
    }

    protected EighthContinentPage CreatePage_2157() {
        EighthContinentPage page = new EighthContinentPage("2157");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AlterCashPageVisitAction(8));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS
        ));

        page.AddOption("\"Who is this guy?\" you ask.", "2155");
        return page;
    }

    protected EighthContinentPage CreatePage_2158() {
        EighthContinentPage page = new EighthContinentPage("2158");

        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        page.AddOption("\"Who is this guy?\" you ask.", "2155");

        return page;
    }

    protected EighthContinentPage CreatePage_2159() {
        EighthContinentPage page = new EighthContinentPage("2159");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));


        page.AddOption("\"Who is this guy?\" you ask.", "2155");

        return page;
    }

    /// <summary>
    /// Raises mind by 3 and offers the cavity route to 804 or the climb to 2161.
    /// </summary>
    protected EighthContinentPage CreatePage_2160() {
        EighthContinentPage page = new EighthContinentPage("2160");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));

        // Page 804 is also reachable from 2161's drop-down option, so both branches of the climb
        // can end at the tunnel.
        page.AddOption("Will you expose a cavity completely and see if it leads anywhere?", "804");
        page.AddOption("Or will continue climbing upward?", "2161");

        return page;
    }

    /// <summary>
    /// Lowers mind by 5, then offers stat-checked routes and a fallback to 804.
    /// </summary>
    protected EighthContinentPage CreatePage_2161() {
        EighthContinentPage page = new EighthContinentPage("2161");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        // Each "[Body 15]" check is a pair using the thresholds 14 and 15. MoreThan(14) and
        // LessThan(15) cover whole numbers without overlap: body 15 or more shows 844, and body 14
        // or less shows 846.
        page.AddOption(new Option("[Body 15] You're feeling fit as a fiddle. You'll take the left hand route.", "844", new BodyMoreThanOptionCondition(14)));
        page.AddOption(new Option("[Body 15] You're feeling exhausted... but still, you'll try the left hand route.", "846", new BodyLessThanOptionCondition(15)));
        // Mind uses the same 14/15 split: mind 15 or more shows 845, and 14 or less shows 847.
        // Both the body pair and the mind pair are listed, so two stat options appear at once.
        page.AddOption(new Option("[Mind 15] Your confidence is soaring! Bring on the bulge!", "845", new MindMoreThanOptionCondition(14)));
        page.AddOption(new Option("[Mind 15] You're terrified... but you'll negotiate the bulge.", "847", new MindLessThanOptionCondition(15)));

        page.AddOption("Drop down to the ledge, and go through the tunnel?", "804");

        return page;
    }

    /// <summary>
    /// Entry to the earwig-brain side quest. Page 2165 leads to 2163, whose deal options 2164 and
    /// 2166 both remove the brain and return to Slayne's shop at 1049.
    /// </summary>
    protected EighthContinentPage CreatePage_2162() {
        EighthContinentPage page = new EighthContinentPage("2162");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("You follow Slayne, fetid brain in hand.", "2165");

        return page;
    }

    protected EighthContinentPage CreatePage_2163() {
        EighthContinentPage page = new EighthContinentPage("2163");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        // Accepting leads to 2164, which swaps the brain for 5 batteries. Asking for Hack leads to
        // 2166, which swaps it for 12 cash.
        page.AddOption("\"Ok, it's a deal.\"", "2164");
        page.AddOption("\"I'd rather have some Hack.\"", "2166");
        page.AddOption("Decline politely, and return to Slayne?", "1049");

        return page;
    }

    protected EighthContinentPage CreatePage_2164() {
        EighthContinentPage page = new EighthContinentPage("2164");
        // The removal comes before the battery grant, and the pair acts as the trade. The
        // completionist counter is also incremented on this page.
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN
        ));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 5
        ));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("You head back to Slayne's shop.", "1049");

        return page;
    }

    protected EighthContinentPage CreatePage_2165() {
        EighthContinentPage page = new EighthContinentPage("2165");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("Tell her what you know?", "2163");
        page.AddOption("Politely make your excuses, and return to Slayne's shop?", "1049");

        return page;
    }

    /// <summary>
    /// Cash alternative to 2164, with the same removal and the same return to 1049.
    /// </summary>
    protected EighthContinentPage CreatePage_2166() {
        EighthContinentPage page = new EighthContinentPage("2166");
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN
        ));
        page.AddPageVisitAction(new AlterCashPageVisitAction(12));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));

        page.AddOption("You head back to Slayne's shop.", "1049");

        return page;
    }

    /// <summary>
    /// Counts a won hack through the "hacks_won" counter and gives 1 mind.
    /// </summary>
    protected EighthContinentPage CreatePage_2168() {
        EighthContinentPage page = new EighthContinentPage("2168");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));

        page.AddOption("You decide to rifle through the contents, while Keaton keeps watch.", "721");

        return page;
    }

    /// <summary>
    /// A failed hack that costs 7 mind but hands back one battery. The battery lets the player
    /// retry through 2167 or leave.
    /// </summary>
    protected EighthContinentPage CreatePage_2169() {
        EighthContinentPage page = new EighthContinentPage("2169");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 1
        ));

        page.AddOption("Try again?", "2167");
        // Page ids are strings, so the zero-padded "090" is matched as written and is a different
        // id from "90".
        page.AddOption("Forget it, and move on?", "090");

        return page;
    }

    /// <summary>
    /// A won hack. It adds to both "hacks_won" and "completionist" and plays the hack boot sound at
    /// volume 0.5.
    /// </summary>
    protected EighthContinentPage CreatePage_2170() {
        EighthContinentPage page = new EighthContinentPage("2170");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddSoundEffect("sounds/hack/hack_boot", 0.5f);

        page.AddOption("Will you scavenge inside the wardrobe?", "2073");
        page.AddOption("Or would you rather vacate the garage?", "717");

        return page;
    }

    /// <summary>
    /// A failed hack costing 7 mind. Retrying at 700 needs a battery in inventory.
    /// </summary>
    protected EighthContinentPage CreatePage_2171() {
        EighthContinentPage page = new EighthContinentPage("2171");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        page.AddOption("Try again?", "700", new InventoryItemPresentOptionCondition(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
        ));
        // The camper-van search at 701 has two wordings split on whether a battery is present, and
        // both vanish once 701 is visited. With a battery the player also sees the retry; without
        // one, only the "no more batteries" text appears.
        page.AddOption("Search the camper van instead?", "701", new AndOptionCondition(
            new PageNotVisitedOptionCondition("701"),
            new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        ));
        page.AddOption("With no more batteries, you can at least search the camper van?", "701", new AndOptionCondition(
            new PageNotVisitedOptionCondition("701"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        ));

        // Leaving for 777 carries no condition, so the page always has at least this exit.
        page.AddOption("Leave this area entirely?", "777");

        return page;
    }

    /// <summary>
    /// Records a won hack. No options are added to this page.
    /// </summary>
    protected EighthContinentPage CreatePage_2172() {
        EighthContinentPage page = new EighthContinentPage("2172");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));

        return page;
    }

    /// <summary>
    /// Costs 5 mind and 5 body. The hack retry at 778 and the "path east" wording need a battery;
    /// without one, only the "no battery" wording leads to 075.
    /// </summary>
    protected EighthContinentPage CreatePage_2173() {
        EighthContinentPage page = new EighthContinentPage("2173");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

        page.AddOption("Will you hack again?", "778", new InventoryItemPresentOptionCondition(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
        ));
        // Page 075 has two entries split on battery presence, so one wording of the eastward route
        // is shown.
        page.AddOption("Or will you take the path east?", "075", new InventoryItemPresentOptionCondition_PlainOptionButton(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
        ));

        page.AddOption("With no battery, you will have to continue east.", "075", new InventoryItemMissingOptionCondition(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
        ));

        // The OS map option is one-time, keyed on 781 not yet visited, and needs the map in
        // inventory.
        page.AddOption("You could look at your OS map to see if you can use the postcode to help you locate exactly where you are.", "781", new AndOptionCondition(
            new PageNotVisitedOptionCondition("781"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)
        ));

        return page;
    }

    /// <summary>
    /// Pages 2175, 2176 and 2179 all converge on 767. The costs differ: 2 mind gained here, 6 mind
    /// and 6 body lost at 2176, and a hack win at 2179.
    /// </summary>
    protected EighthContinentPage CreatePage_2175() {
        EighthContinentPage page = new EighthContinentPage("2175");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));

        page.AddOption("Now you can search!", "767");

        return page;
    }

    protected EighthContinentPage CreatePage_2176() {
        EighthContinentPage page = new EighthContinentPage("2176");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

        page.AddOption("At least you can now search the boot!", "767");

        return page;
    }

    /// <summary>
    /// Failed-hack menu for the boot, costing 6 mind. Which options show depends on holding a
    /// battery and the cricket bat.
    /// </summary>
    protected EighthContinentPage CreatePage_2177() {
        EighthContinentPage page = new EighthContinentPage("2177");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

        // With a battery, the player can retry at 2174. With the bat, the player gets the direct
        // route at 2175. Holding both shows both options.
        page.AddOption("Try again?", "2174", new InventoryItemPresentOptionCondition(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
        ));
        page.AddOption("The cricket bat will provide a more direct route into the boot...", "2175", new InventoryItemPresentOptionCondition(
            EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT
        ));
        // Shown only when both the battery and the bat are missing, so a player with nothing still
        // has a way to 2176.
        page.AddOption("With no battery, you will try kicking out the back window.", "2176", new AndOptionCondition(
            new InventoryItemMissingOptionCondition(
                EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
            ),
            new InventoryItemMissingOptionCondition_PlainOptionButton(
                EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT
            )
        ));

        // An OR over the two items makes this the complement of the option above. With either
        // item, this wording appears beside the item options; with neither, only the previous one
        // appears. For example, a player holding just the bat sees 2175 and this kick option.
        page.AddOption("You might just see if you can kick out the back window instead.", "2176", new OrOptionCondition(
            new InventoryItemPresentOptionCondition_PlainOptionButton(
                EighthContinentInventoryItemFactory.ITEM_ID_BATTERY
            ),
            new InventoryItemPresentOptionCondition_PlainOptionButton(
                EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT
            )
        ));

        return page;
    }

    /// <summary>
    /// Replaces the "attack_the_back_mystery" combat card with "attack_the_back" before the fight
    /// at 2122. The loop sound is given the literal id "stop" instead of a resource path.
    /// </summary>
    protected EighthContinentPage CreatePage_2178() {
        EighthContinentPage page = new EighthContinentPage("2178");
        page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("attack_the_back_mystery"));
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("attack_the_back"));
        page.SetLoopSoundResourceId("stop");

        page.AddOption("Fight!", "2122");

        return page;
    }

    protected EighthContinentPage CreatePage_2179() {
        EighthContinentPage page = new EighthContinentPage("2179");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));

        page.AddOption("Now you can see what's inside!", "767");

        return page;
    }

    /// <summary>
    /// Costs 7 mind and 11 body and sets 2182 as the death page for this visit. Page 2182's only
    /// option is "Your adventure is over" to 503. The listed option to 2183 is the route for
    /// surviving the loss.
    /// </summary>
    protected EighthContinentPage CreatePage_2180() {
        EighthContinentPage page = new EighthContinentPage("2180");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-11));
        page.SetBodyDeathPageId("2182");

        page.AddOption("Fear can drive you to great feats; soon you're back on solid ground.", "2183");

        return page;
    }


    /// <summary>
    /// A gentler path to the same 2183: it costs 5 body and sets no death page.
    /// </summary>
    protected EighthContinentPage CreatePage_2181() {
        EighthContinentPage page = new EighthContinentPage("2181");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

        page.AddOption("You are all too relieved when you make it to the foot of the church building.", "2183");

        return page;
    }

    protected EighthContinentPage CreatePage_2182() {
        EighthContinentPage page = new EighthContinentPage("2182");

        page.AddOption("Your adventure is over.", "503");

        return page;
    }

    /// <summary>
    /// Gives 1 mind and branches between investigating inside at 751 and moving east to 752.
    /// </summary>
    protected EighthContinentPage CreatePage_2183() {
        EighthContinentPage page = new EighthContinentPage("2183");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("Nevertheless, it might be worth investigating inside?", "751");
        page.AddOption("Cut your losses, and move east?", "752");

        return page;
    }

    /// <summary>
    /// Pages 2184, 2185 and 2186 all wait for the man at 956. They differ only in stat changes:
    /// mind −7 and body −5, mind +1, and mind −6.
    /// </summary>
    protected EighthContinentPage CreatePage_2184() {
        EighthContinentPage page = new EighthContinentPage("2184");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

        page.AddOption("You wait for the man to make himself known.", "956");

        return page;
    }

    protected EighthContinentPage CreatePage_2185() {
        EighthContinentPage page = new EighthContinentPage("2185");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));

        page.AddOption("You wait for the man to make himself known.", "956");

        return page;
    }

    protected EighthContinentPage CreatePage_2186() {
        EighthContinentPage page = new EighthContinentPage("2186");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));

        page.AddOption("You wait for the man to make himself known.", "956");

        return page;
    }


    protected EighthContinentPage CreatePage_2187() {
        EighthContinentPage page = new EighthContinentPage("2187");

        return page;
    }

    /// <summary>
    /// Successful search: 8 mind and a torch, given without a count argument, unlike the counted
    /// battery grants. The player then moves on to 2190.
    /// </summary>
    protected EighthContinentPage CreatePage_2188() {
        EighthContinentPage page = new EighthContinentPage("2188");
        page.AddPageVisitAction(new AlterMindPageVisitAction(8));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_TORCH
        ));

        page.AddOption("Time to get going.", "2190");

        return page;
    }

    /// <summary>
    /// Failed search costing 5 mind. The player can search again via 2191 or give up and go to
    /// 2190.
    /// </summary>
    protected EighthContinentPage CreatePage_2189() {
        EighthContinentPage page = new EighthContinentPage("2189");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        page.AddOption("Search again?", "2191");
        page.AddOption("Give up, and get going?", "2190");

        return page;
    }

    /// <summary>
    /// Page 2190 also costs 5 mind on arrival, so giving up after 2189 costs 10 mind across the two
    /// pages.
    /// </summary>
    protected EighthContinentPage CreatePage_2190() {
        EighthContinentPage page = new EighthContinentPage("2190");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));

        page.AddOption("Continue down the hill?", "820");
        page.AddOption("Cut left towards the settlement?", "826");

        return page;
    }

    /// <summary>
    /// Trade screen whose single exit returns to the ferry menu at 2194. Both 2152 and 2194 send
    /// players here through their trade options.
    /// </summary>
    protected EighthContinentPage CreatePage_2192() {
        EighthContinentPage page = new EighthContinentPage("2192");

        page.AddOption("Finished trading?", "2194");

        return page;
    }

    /// <summary>
    /// The binocular scan is offered once, only while 782 is unvisited and the binoculars are held.
    /// Continuing east to 783 is always available.
    /// </summary>
    protected EighthContinentPage CreatePage_2193() {
        EighthContinentPage page = new EighthContinentPage("2193");

        page.AddOption("Your last chance to use the binoculars to scan ahead.", "782", new AndOptionCondition(
            new PageNotVisitedOptionCondition("782"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)
        ));
        page.AddOption("You continue east without further pause.", "783");

        return page;
    }


    /// <summary>
    /// Main ferry menu. Price-dependent options key off 936 (asking the price) and compare cash
    /// against 15/16 and 10.
    /// </summary>
    protected EighthContinentPage CreatePage_2194() {
        EighthContinentPage page = new EighthContinentPage("2194");

        // A direct crossing needs the price already asked and cash over 15. With whole numbers, 16
        // Hack is enough, which matches the "sixteen Hack" wording below.
        page.AddOption(new Option("Use the ferryman to cross now.", "935", new AndOptionCondition(
            new PageVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition(15)
        )));
        page.AddOption("Use the ferryman after all.", "938", new AndOptionCondition(
            new CashLessThanOptionCondition_PlainOptionButton(16),
            new PageNotVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition(10)
        ));
        page.AddOption("You don't have sixteen Hack... See if he will accept what you've got.", "938", new AndOptionCondition(
            new CashLessThanOptionCondition(16),
            new PageVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition_PlainOptionButton(10)
        ));
        // The twelve-Hack offer also needs more than 15 cash and the price asked. It disappears
        // after one visit to 947.
        page.AddOption(new Option("Offer twelve Hack as payment for crossing?", "947", new AndOptionCondition(
            new PageVisitedOptionCondition("936"),
            new PageNotVisitedOptionCondition("947"),
            new CashMoreThanOptionCondition(15)
        )));
        page.AddOption("Ask the price for crossing?", "936", new PageNotVisitedOptionCondition("936"));
        // The diamond trade is offered once, while 2152 is unvisited and the fragments are held.
        // Page 2151 removes the fragments, so this option is hidden after that page.
        page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(
            new PageNotVisitedOptionCondition("2152"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)
        ));
        page.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
        page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
        page.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
        page.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
        page.AddOption("Trade again?", "2192");

        return page;
    }


    /// <summary>
    /// Grants 3 batteries before the player chooses to postpone at 1049 or start the trading quest
    /// at 1160.
    /// </summary>
    protected EighthContinentPage CreatePage_2195() {
        EighthContinentPage page = new EighthContinentPage("2195");
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 3
        ));

        page.AddOption("Postpone your mission for now?", "1049");
        page.AddOption("You're ready. Start the trading quest!", "1160");

        return page;
    }

    /// <summary>
    /// Pages 2197 and 2198 offer the same three escape choices. Page 2197 also records a won hack
    /// and plays the boot sound at volume 0.5. The trailing spaces in two option texts are part of
    /// the strings.
    /// </summary>
    protected EighthContinentPage CreatePage_2197() {
        EighthContinentPage page = new EighthContinentPage("2197");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        page.AddSoundEffect("sounds/hack/hack_boot", 0.5f);

        page.AddOption("Get to mum and dad's room? ", "028");
        page.AddOption("Head for Ben's room, to check he's not still in his cot? ", "029");
        page.AddOption("Everyone must already be safe. Just get out of here!", "030");

        return page;
    }

    protected EighthContinentPage CreatePage_2198() {
        EighthContinentPage page = new EighthContinentPage("2198");

        page.AddOption("Get to mum and dad's room? ", "028");
        page.AddOption("Head for Ben's room, to check he's not still in his cot? ", "029");
        page.AddOption("Everyone must already be safe. Just get out of here!", "030");

        return page;
    }

    /// <summary>
    /// Pages 2200 and 2201 are identical apart from their ids: the same fire loop sound and the
    /// same two exits to 032 and 031.
    /// </summary>
    protected EighthContinentPage CreatePage_2200() {
        EighthContinentPage page = new EighthContinentPage("2200");
        page.SetLoopSoundResourceId("sounds/building_on_fire_wood_burning_glass_breaking_and_other_debris_falling");

        page.AddOption("Go out the front door, towards the street?", "032");
        page.AddOption("Make your way through the house, heading for the back door?", "031");

        return page;
    }

    protected EighthContinentPage CreatePage_2201() {
        EighthContinentPage page = new EighthContinentPage("2201");
        page.SetLoopSoundResourceId("sounds/building_on_fire_wood_burning_glass_breaking_and_other_debris_falling");

        page.AddOption("Go out the front door, towards the street?", "032");
        page.AddOption("Make your way through the house, heading for the back door?", "031");

        return page;
    }

    protected EighthContinentPage CreatePage_2202() {
        EighthContinentPage page = new EighthContinentPage("2202");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN
        ));

        page.AddOption("Will you examine the huge insect's body?", "897");
        page.AddOption("Or will you get out of here before any more come?", "901");
 
        return page;
    }

    /// <summary>
    /// Costs 3 body for 3 mind. The door at 979 has two wordings, chosen by whether 970 or 971 was
    /// visited.
    /// </summary>
    protected EighthContinentPage CreatePage_2203() {
        EighthContinentPage page = new EighthContinentPage("2203");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));

        // "970 or 971 visited" and "neither visited" are exact complements, so one wording appears
        // for any history. The buzz-in text is shown only when neither page was seen. The same
        // pair is used on 2204 and 2207.
        page.AddOption("Time to yank that door open!", "979", new OrOptionCondition(
            new PageVisitedOptionCondition("970"),
            new PageVisitedOptionCondition("971")
        ));
        page.AddOption("From this side, the electronically locked door has a simple buzz-in button. You press it!", "979", new AndOptionCondition(
            new PageNotVisitedOptionCondition("970"),
            new PageNotVisitedOptionCondition("971")
        ));

        return page;
    }

    /// <summary>
    /// A heavy 18 body loss, with a zap sound and 2035 set as the death page. The two door options
    /// reuse the 970/971 split from 2203.
    /// </summary>
    protected EighthContinentPage CreatePage_2204() {
        EighthContinentPage page = new EighthContinentPage("2204");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
        page.AddSoundEffect("sounds/zap", 0.5f);
        page.SetBodyDeathPageId("2035");

        page.AddOption("Picking yourself up, limbs still shaking, you stagger towards the door.", "979", new OrOptionCondition(
            new PageVisitedOptionCondition("970"),
            new PageVisitedOptionCondition("971")
        ));
        page.AddOption("Picking yourself up, limbs still shaking, you stagger towards the door. From this side, the electronical lock has a simple buzz-in button. You press it!", "979", new AndOptionCondition(
            new PageNotVisitedOptionCondition("970"),
            new PageNotVisitedOptionCondition("971")
        ));

        return page;
    }

    /// <summary>
    /// Pages 2205 and 2206 reach the door at 979 unconditionally. Page 2206 also plays two sounds
    /// at volumes 0.3 and 0.5 and costs 3 body.
    /// </summary>
    protected EighthContinentPage CreatePage_2205() {
        EighthContinentPage page = new EighthContinentPage("2205");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));

        page.AddOption("Time to yank that door open!", "979");

        return page;
    }

    protected EighthContinentPage CreatePage_2206() {
        EighthContinentPage page = new EighthContinentPage("2206");
        page.AddSoundEffect("sounds/fall_down_1", 0.3f);
        page.AddSoundEffect("sounds/zap", 0.5f);
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-3));

        page.AddOption("Time to yank that door open!", "979");

        return page;
    }

    /// <summary>
    /// Grants 5 insect pick 'n' mix items and 5 mind, then uses the same 970/971 door split as
    /// 2203.
    /// </summary>
    protected EighthContinentPage CreatePage_2207() {
        EighthContinentPage page = new EighthContinentPage("2207");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(
            EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX, 5
        ));

        page.AddOption("Time to yank that door open!", "979", new OrOptionCondition(
            new PageVisitedOptionCondition("970"),
            new PageVisitedOptionCondition("971")
        ));
        page.AddOption("From this side, the electronically locked door has a simple buzz-in button. You press it!", "979", new AndOptionCondition(
            new PageNotVisitedOptionCondition("970"),
            new PageNotVisitedOptionCondition("971")
        ));

        return page;
    }



    
    /// <summary>
    /// Terminal page for the demo whose only option returns to the title.
    /// </summary>
    protected EighthContinentPage CreatePage_demo_end() {
        EighthContinentPage page = new EighthContinentPage("demo_end");

        page.AddOption("Return to title", "title");

        return page;
    }

    /// <summary>
    /// Stats page reached from the epilogue. It unsets the "autosave" flag on visit before offering
    /// a return to the title.
    /// </summary>
    protected EighthContinentPage CreatePage_stats_and_achievements() {
        EighthContinentPage page = new EighthContinentPage("stats_and_achievements");
        page.AddPageVisitAction(new UnsetFlagPageVisitAction("autosave"));

        page.AddOption("Return to title", "title");

        return page;
    }

    /// <summary>
    /// Diary index. Besides the Extras return, it lists the end-day entry plus 20 offset entries.
    /// </summary>
    protected EighthContinentPage CreatePage_diary_contents() {
        EighthContinentPage page = new EighthContinentPage("diary_contents");

        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day", "diary_endday");
        // Each "+N" label maps to a page id "diary_" followed by N zero-padded to three digits.
        // For example, +7 maps to "diary_007" and +20 to "diary_020".
        page.AddOption("End-Day, +1", "diary_001");
        page.AddOption("End-Day, +2", "diary_002");
        page.AddOption("End-Day, +3", "diary_003");
        page.AddOption("End-Day, +4", "diary_004");
        page.AddOption("End-Day, +5", "diary_005");
        page.AddOption("End-Day, +6", "diary_006");
        page.AddOption("End-Day, +7", "diary_007");
        page.AddOption("End-Day, +8", "diary_008");
        page.AddOption("End-Day, +9", "diary_009");
        page.AddOption("End-Day, +10", "diary_010");
        page.AddOption("End-Day, +11", "diary_011");
        page.AddOption("End-Day, +12", "diary_012");
        page.AddOption("End-Day, +13", "diary_013");
        page.AddOption("End-Day, +14", "diary_014");
        page.AddOption("End-Day, +15", "diary_015");
        page.AddOption("End-Day, +16", "diary_016");
        page.AddOption("End-Day, +17", "diary_017");
        page.AddOption("End-Day, +18", "diary_018");
        page.AddOption("End-Day, +19", "diary_019");
        page.AddOption("End-Day, +20", "diary_020");

        return page;
    }
}

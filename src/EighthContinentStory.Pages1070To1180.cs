public partial class EighthContinentStory : Story {
    /// <summary>
    /// Builds page 1070, which opens Slayne's deposit-box questions. The first three options lead
    /// to 1146, 1147 and 1148 and have no condition here. Each of those pages then hides whichever
    /// questions the player has already asked.
    /// </summary>
    protected EighthContinentPage CreatePage_1070()
    {
        EighthContinentPage aPage = new EighthContinentPage("1070");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        // The "completionist" counter goes up by 1 on each visit to a page that carries this
        // action. The same action appears on many pages in this class, so the running total
        // depends on how many of them the player reaches.
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146");
        aPage.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147");
        aPage.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148");
        // Unlike the copies of this option on 1146, 1147 and 1148, this one checks only that the
        // note item is present, not whether 1150 has already been visited.
        aPage.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE));
        return aPage;
    }
    /// <summary>
    /// Page 1071 has a single option that leads to the shop hub on page 1073.
    /// </summary>
    protected EighthContinentPage CreatePage_1071()
    {
        EighthContinentPage aPage = new EighthContinentPage("1071");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("\"For exclusive customers only,\" Slayne says, grinning.", "1073");
        return aPage;
    }
    /// <summary>
    /// Page 1072 is the exit prompt from the hub. One option goes back to the shop at 1049; the
    /// other moves on to the chapter opening at 1074.
    /// </summary>
    protected EighthContinentPage CreatePage_1072()
    {
        EighthContinentPage aPage = new EighthContinentPage("1072");
        aPage.AddOption("Return for one last browse?", "1049");
        aPage.AddOption("No. Time to head to the Chasm.", "1074");
        return aPage;
    }
    /// <summary>
    /// Builds the shop hub. Each errand option is gated by pairs of visited and not-visited page
    /// checks, so every errand shows only its next step.
    /// </summary>
    protected EighthContinentPage CreatePage_1073()
    {
        EighthContinentPage aPage = new EighthContinentPage("1073");
        aPage.AddOption("Peruse the items in the main shop?", "1049");
        // This option appears once only, while 2162 is unvisited and the earwig brain item is
        // held. Both conditions must hold.
        aPage.AddOption("See what Slayne makes of your Earwig Brain?", "2162", new AndOptionCondition(new PageNotVisitedOptionCondition("2162"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN)));
        // This option is gated only on holding the sealed box, so it stays offered for as long as
        // the item is in the inventory.
        aPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        aPage.AddOption("\"You mentioned some tasks?\"", "1048", new PageNotVisitedOptionCondition("1048"));
        // Trace of the infestation chain: 1048 unlocks 1051, 1051 unlocks 1029, and 1136 unlocks
        // 2113. For example, with 1048 and 1051 visited but not 1136, the options for 1048 and
        // 1051 are hidden and only the 1029 option from this chain shows.
        aPage.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        // This check and the next one split on whether 1136 has been visited. They can never show
        // together, and a visit to 1137 hides both.
        aPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        aPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        aPage.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
        aPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
        // Page 2195 is reached either from 1149 or from the "too hasty" option below. Once 2195 is
        // visited, this option offers 1160 until 1160 itself is visited.
        aPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        // This option needs 1151 visited, which means the player declined or failed, and needs
        // both 2195 and 1160 unvisited. After either of those pages it disappears, so the player
        // can return to the errand only once this way.
        aPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        // This exit has no condition, so the hub always has at least one option, even when every
        // errand is done or locked.
        aPage.AddOption("You've finished here. Time to head north.", "1072");
        return aPage;
    }
    /// <summary>
    /// Opens Chapter 10. The page shows a popup, records a checkpoint name, plays a sound and sets
    /// the "ch_10" flag each time it is visited.
    /// </summary>
    protected EighthContinentPage CreatePage_1074()
    {
        EighthContinentPage aPage = new EighthContinentPage("1074");
        aPage.SetPopupMessage("Chapter 10:\nNorth");
        aPage.checkpointName = "Chapter 10";
        aPage.AddSoundEffect("sounds/glory_and_wind", 0f, 1f);
        aPage.AddPageVisitAction(new SetFlagPageVisitAction("ch_10"));
        aPage.AddOption("Ask Eliot how best to proceed to the Chasm?", "1075");
        aPage.AddOption("Leave the men be. You can make your own way.", "1076");
        return aPage;
    }
    /// <summary>
    /// Pages 1075 and 1076 differ only in their mind change, -3 here and +2 on 1076. Both lead to
    /// 1077, so the choice on 1074 affects stats and not the route.
    /// </summary>
    protected EighthContinentPage CreatePage_1075()
    {
        EighthContinentPage aPage = new EighthContinentPage("1075");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        aPage.AddOption("It seems you are not alone, after all.", "1077");
        return aPage;
    }
    protected EighthContinentPage CreatePage_1076()
    {
        EighthContinentPage aPage = new EighthContinentPage("1076");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddOption("It seems you are not alone, after all.", "1077");
        return aPage;
    }
    /// <summary>
    /// Picks the follow-up from whether 1182 and 1042 have been visited. As the conditions are
    /// named, the four AND pairs cover the four combinations once each: both visited goes to 1203,
    /// only 1182 to 1204, only 1042 to 1205, and neither to 2116. So exactly one option shows.
    /// </summary>
    protected EighthContinentPage CreatePage_1077()
    {
        EighthContinentPage aPage = new EighthContinentPage("1077");
        aPage.AddOption("\"That reminds me. I sorted out Slayne and his son, like you asked.\"", "1203", new AndOptionCondition(new PageVisitedOptionCondition("1182"), new PageVisitedOptionCondition("1042")));
        aPage.AddOption("\"Things are looking up. I just reunited Slayne with his son!\"", "1204", new AndOptionCondition(new PageVisitedOptionCondition("1182"), new PageNotVisitedOptionCondition("1042")));
        aPage.AddOption("Eliot says, \"Any luck helping Slayne?\"", "1205", new AndOptionCondition(new PageVisitedOptionCondition("1042"), new PageNotVisitedOptionCondition("1182")));
        aPage.AddOption("Suddenly, an alarm starts blaring!", "2116", new AndOptionCondition(new PageNotVisitedOptionCondition("1042"), new PageNotVisitedOptionCondition("1182")));
        return aPage;
    }
    /// <summary>
    /// Page 1130 applies a mind change of -7 and adds 1 to the completionist counter, then its
    /// single option leads to page 1136.
    /// </summary>
    protected EighthContinentPage CreatePage_1130()
    {
        EighthContinentPage aPage = new EighthContinentPage("1130");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("You must defend yourself!", "1136");
        return aPage;
    }
    /// <summary>
    /// Page 1136 stops the looping sound and adds no options here. Other pages test whether 1136
    /// has been visited to switch from offering 1029 to offering the 2113 retry.
    /// </summary>
    protected EighthContinentPage CreatePage_1136()
    {
        EighthContinentPage aPage = new EighthContinentPage("1136");
        aPage.SetLoopSoundResourceId("stop");
        return aPage;
    }
    /// <summary>
    /// Fight-won page. Visiting 1137 is what hides every later 2113 retry option. The player then
    /// chooses to take the provisions (1139) or leave them (1140).
    /// </summary>
    protected EighthContinentPage CreatePage_1137()
    {
        EighthContinentPage aPage = new EighthContinentPage("1137");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Take the provisions.", "1139");
        aPage.AddOption("Leave them.", "1140");
        return aPage;
    }
    /// <summary>
    /// Fight-lost page. Mind drops by 6, body changes by +5 and "fights_lost" counts up. The page
    /// then returns to Slayne at 1142, which offers the 2113 retry because 1136 is visited and 1137
    /// is not.
    /// </summary>
    protected EighthContinentPage CreatePage_1138()
    {
        EighthContinentPage aPage = new EighthContinentPage("1138");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        aPage.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        aPage.AddOption("You head back to Slayne.", "1142");
        return aPage;
    }
    /// <summary>
    /// Taking the provisions adds 3 of them but costs 6 mind. Leaving them on 1140 gives +3 mind
    /// and 20 cash instead. Both pages then offer much the same set of hub options.
    /// </summary>
    protected EighthContinentPage CreatePage_1139()
    {
        EighthContinentPage aPage = new EighthContinentPage("1139");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        aPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
        // The options below repeat the hub's errand and shop choices with their own gating. The
        // 1049 shop option has no condition, so the list is never empty.
        aPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
        aPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
        aPage.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
        aPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        aPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return aPage;
    }
    protected EighthContinentPage CreatePage_1140()
    {
        EighthContinentPage aPage = new EighthContinentPage("1140");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
        aPage.AddPageVisitAction(new AlterCashPageVisitAction(20));
        aPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
        aPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
        aPage.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
        aPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        aPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        // Of 1139 and 1140, only 1140 offers the sealed-box option, gated only on holding the
        // item.
        aPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return aPage;
    }
    /// <summary>
    /// Return from a lost fight. The page grants 5 cash and one first aid kit on each visit, then
    /// offers the hub options together with a 2113 retry worded for a second attempt.
    /// </summary>
    protected EighthContinentPage CreatePage_1142()
    {
        EighthContinentPage aPage = new EighthContinentPage("1142");
        aPage.AddPageVisitAction(new AlterCashPageVisitAction(5));
        aPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT, 1));
        aPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
        aPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
        // This retry shows only after 1136 and before 1137, which is the state a loss at 1138
        // leaves.
        aPage.AddOption("\"Let me try clearing out those dust mites again; I'll defeat them this time!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        aPage.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
        aPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        aPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return aPage;
    }
    /// <summary>
    /// Hack-won page for the container. It leads to 1171, which adds 12 cash and returns to the
    /// shop hub at 1145.
    /// </summary>
    protected EighthContinentPage CreatePage_1143()
    {
        EighthContinentPage aPage = new EighthContinentPage("1143");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("But what's inside?", "1171");
        return aPage;
    }
    /// <summary>
    /// Page 2035 is set as this page's body-death page, and the page applies -9 body, so this page
    /// can carry the player there. If the player is not sent there, the only option continues to
    /// 578.
    /// </summary>
    protected EighthContinentPage CreatePage_1144()
    {
        EighthContinentPage aPage = new EighthContinentPage("1144");
        aPage.SetBodyDeathPageId("2035");
        aPage.AddSoundEffect("sounds/zap", 0.5f, 1f);
        aPage.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
        aPage.AddOption("Continue.", "578");
        return aPage;
    }
    /// <summary>
    /// Shop hub reached after the container job. Unlike 1073, its 1051 option tests only that 1051
    /// is unvisited and does not require 1048.
    /// </summary>
    protected EighthContinentPage CreatePage_1145()
    {
        EighthContinentPage aPage = new EighthContinentPage("1145");
        aPage.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
        aPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        aPage.AddOption("\"Where's this infestation?\"", "1051", new PageNotVisitedOptionCondition("1051"));
        aPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        aPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        aPage.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
        aPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        aPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        aPage.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return aPage;
    }
    /// <summary>
    /// Pages 1146, 1147 and 1148 form a question loop. Each offers the other unvisited questions.
    /// Committing (1149) or declining (1151) shows only once 1147 has been visited. For example,
    /// going from 1070 to 1146 shows 1147, 1148 and possibly 1150, but not 1149 or 1151.
    /// </summary>
    protected EighthContinentPage CreatePage_1146()
    {
        EighthContinentPage aPage = new EighthContinentPage("1146");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147", new PageNotVisitedOptionCondition("1147"));
        aPage.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148", new PageNotVisitedOptionCondition("1148"));
        aPage.AddOption("\"Very well. I'll help you.\"", "1149", new PageVisitedOptionCondition("1147"));
        aPage.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151", new PageVisitedOptionCondition("1147"));
        // Once 1150 is visited, this option is hidden on all three question pages.
        aPage.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new AndOptionCondition(new PageNotVisitedOptionCondition("1150"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return aPage;
    }
    /// <summary>
    /// Being page 1147, this page offers 1149 and 1151 without conditions, since the requirement
    /// those options have elsewhere is already met here.
    /// </summary>
    protected EighthContinentPage CreatePage_1147()
    {
        EighthContinentPage aPage = new EighthContinentPage("1147");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146", new PageNotVisitedOptionCondition("1146"));
        aPage.AddOption("\"Very well. I'll help you.\"", "1149");
        aPage.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151");
        aPage.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148", new PageNotVisitedOptionCondition("1148"));
        aPage.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new AndOptionCondition(new PageNotVisitedOptionCondition("1150"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return aPage;
    }
    protected EighthContinentPage CreatePage_1148()
    {
        EighthContinentPage aPage = new EighthContinentPage("1148");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146", new PageNotVisitedOptionCondition("1146"));
        aPage.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147", new PageNotVisitedOptionCondition("1147"));
        aPage.AddOption("\"Very well. I'll help you.\"", "1149", new PageVisitedOptionCondition("1147"));
        aPage.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151", new PageVisitedOptionCondition("1147"));
        aPage.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new AndOptionCondition(new PageNotVisitedOptionCondition("1150"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return aPage;
    }
    /// <summary>
    /// Committing to the errand adds the directions item, then the single option goes on to 2195.
    /// Because 2195 is now visited, the hub's 1160 option unlocks.
    /// </summary>
    protected EighthContinentPage CreatePage_1149()
    {
        EighthContinentPage aPage = new EighthContinentPage("1149");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_DIRECTIONS));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Taking the written directions, you stand and wait for his next instruction.", "2195");
        return aPage;
    }
    /// <summary>
    /// Gives +5 mind and 8 cash. It offers the remaining unvisited questions and the commit or
    /// decline choices, which still need 1147 to have been visited.
    /// </summary>
    protected EighthContinentPage CreatePage_1150()
    {
        EighthContinentPage aPage = new EighthContinentPage("1150");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(5));
        aPage.AddPageVisitAction(new AlterCashPageVisitAction(8));
        aPage.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146", new PageNotVisitedOptionCondition("1146"));
        aPage.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147", new PageNotVisitedOptionCondition("1147"));
        aPage.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148", new PageNotVisitedOptionCondition("1148"));
        aPage.AddOption("\"Very well. I'll help you.\"", "1149", new PageVisitedOptionCondition("1147"));
        aPage.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151", new PageVisitedOptionCondition("1147"));
        return aPage;
    }
    /// <summary>
    /// Page 1151 is the decline or failure page, reached from the question pages, from 1150 and
    /// from the battery checks on 1160, 1163, 1166 and 1170. Its 1051 option needs 1048 visited and
    /// 1136 unvisited. The 1049 shop option has no condition.
    /// </summary>
    protected EighthContinentPage CreatePage_1151()
    {
        EighthContinentPage aPage = new EighthContinentPage("1151");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddOption("\"Perhaps I can help with this infestation instead?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1136")));
        aPage.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        aPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        aPage.AddOption("\"Maybe I can solve the problem with the secure container?\"", "1069", new PageNotVisitedOptionCondition("1069"));
        aPage.AddOption("\"Please let me see what you have for sale.\"", "1049");
        return aPage;
    }
    /// <summary>
    /// First deposit box. With a battery held, the player sees two options: admit failure, or hack
    /// (1161). Without one, only the no-battery route to 1151 shows. The two 1151 options use the
    /// present and missing checks, so they never appear together.
    /// </summary>
    protected EighthContinentPage CreatePage_1160()
    {
        EighthContinentPage aPage = new EighthContinentPage("1160");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Go back and admit failure to Slayne?", "1151", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("Hack the lock.", "1161", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("With no battery, you will have to return to Slayne and admit failure.", "1151", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return aPage;
    }
    /// <summary>
    /// Hack won on the first box. The player can take a commission (1164: +10 cash, and
    /// "steal_from_slayne" counts up) or keep the stash whole (1165: +2 mind). Both pages lead on
    /// to the second box at 1166.
    /// </summary>
    protected EighthContinentPage CreatePage_1162()
    {
        EighthContinentPage aPage = new EighthContinentPage("1162");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Take a few pieces of Hack as commission.", "1164");
        aPage.AddOption("Stow all of the Hack away, so as to return the entire stash to Slayne.", "1165");
        return aPage;
    }
    /// <summary>
    /// Hack lost on the first box. The player may retry 1161 while a battery is held. Otherwise the
    /// battery checks route back to 1151, as on 1160.
    /// </summary>
    protected EighthContinentPage CreatePage_1163()
    {
        EighthContinentPage aPage = new EighthContinentPage("1163");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        aPage.AddOption("Hack again?", "1161", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("Go back and admit failure to Slayne?", "1151", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("With no battery, you will have to return to Slayne and admit failure.", "1151", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return aPage;
    }
    protected EighthContinentPage CreatePage_1164()
    {
        EighthContinentPage aPage = new EighthContinentPage("1164");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        aPage.AddPageVisitAction(new AlterCashPageVisitAction(10));
        // A player who skims both boxes, here and on 1172, adds 1 at each visit, so these two
        // pages together raise this counter by 2.
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("steal_from_slayne", 1));
        aPage.AddOption("You go north.", "1166");
        return aPage;
    }
    protected EighthContinentPage CreatePage_1165()
    {
        EighthContinentPage aPage = new EighthContinentPage("1165");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddOption("You go north.", "1166");
        return aPage;
    }
    /// <summary>
    /// Second deposit box. It mirrors 1160, with 1167 as the hack target and 1168 as the route for
    /// keeping a partial success. Only the no-battery case falls back to 1151.
    /// </summary>
    protected EighthContinentPage CreatePage_1166()
    {
        EighthContinentPage aPage = new EighthContinentPage("1166");
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Hack?", "1167", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("Turn back, satisfied with partial success?", "1168", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("With no more batteries, your partial success will have to satisfy Slayne.", "1151", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return aPage;
    }
    /// <summary>
    /// Return with partial success: +2 mind and 10 cash, then the single option leads on to 1193.
    /// </summary>
    protected EighthContinentPage CreatePage_1168()
    {
        EighthContinentPage aPage = new EighthContinentPage("1168");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddPageVisitAction(new AlterCashPageVisitAction(10));
        aPage.AddOption("\"In that case, I think I have done my best with this task Slayne.\"", "1193");
        return aPage;
    }
    /// <summary>
    /// Hack won on the second box. Taking provisions (1172) adds 3 of them and counts a theft,
    /// while stowing them all (1173) gives +4 mind. Both pages then offer the last box (1177) or a
    /// return via 1168.
    /// </summary>
    protected EighthContinentPage CreatePage_1169()
    {
        EighthContinentPage aPage = new EighthContinentPage("1169");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(3));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Take some of the provisions for yourself?", "1172");
        aPage.AddOption("Stow all of them away for Slayne?", "1173");
        return aPage;
    }
    /// <summary>
    /// Hack lost on the second box. It has the same battery-gated retry and exits as 1163, but
    /// targets 1167 and 1168.
    /// </summary>
    protected EighthContinentPage CreatePage_1170()
    {
        EighthContinentPage aPage = new EighthContinentPage("1170");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        aPage.AddOption("Hack again?", "1167", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("Turn back, satisfied with partial success?", "1168", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        aPage.AddOption("With no more batteries, your partial success will have to satisfy Slayne.", "1151", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return aPage;
    }
    protected EighthContinentPage CreatePage_1171()
    {
        EighthContinentPage aPage = new EighthContinentPage("1171");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        aPage.AddPageVisitAction(new AlterCashPageVisitAction(12));
        aPage.AddOption("Instead, you return to the shop.", "1145");
        return aPage;
    }
    protected EighthContinentPage CreatePage_1172()
    {
        EighthContinentPage aPage = new EighthContinentPage("1172");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(1));
        aPage.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("steal_from_slayne", 1));
        aPage.AddOption("Time to suss out the last deposit box.", "1177");
        aPage.AddOption("Leave your little foray into the wilds there, and return to Slayne.", "1168");
        return aPage;
    }
    protected EighthContinentPage CreatePage_1173()
    {
        EighthContinentPage aPage = new EighthContinentPage("1173");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(4));
        aPage.AddOption("Time to suss out the last deposit box.", "1177");
        aPage.AddOption("Leave your little foray into the wilds there, and return to Slayne.", "1168");
        return aPage;
    }
    protected EighthContinentPage CreatePage_1177()
    {
        EighthContinentPage aPage = new EighthContinentPage("1177");
        aPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("That's when you see movement from within.", "1178");
        return aPage;
    }
    /// <summary>
    /// Exactly one of these two options shows, depending on whether the anti-bullying wristband is
    /// held. Without it the fight goes to 1179; with it, to 2150.
    /// </summary>
    protected EighthContinentPage CreatePage_1178()
    {
        EighthContinentPage aPage = new EighthContinentPage("1178");
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("Fight!", "1179", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ANTI_BULLYING_WRISTBAND));
        aPage.AddOption("You roll up your sleeves!", "2150", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ANTI_BULLYING_WRISTBAND));
        return aPage;
    }
    /// <summary>
    /// Fight won. "fights_won" and "completionist" each go up by 1, and the page leads to 1182.
    /// Whether 1182 has been visited is one of the two checks page 1077 uses to pick its follow-up.
    /// </summary>
    protected EighthContinentPage CreatePage_1180()
    {
        EighthContinentPage aPage = new EighthContinentPage("1180");
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        aPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        aPage.AddOption("\"Got him!\" the man says.", "1182");
        return aPage;
    }
}

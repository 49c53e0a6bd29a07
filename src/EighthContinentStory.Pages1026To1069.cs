/*
 * Builds one stretch of the story as factory methods on the partial Story class. Each method
 * creates a fresh EighthContinentPage whose id string matches its method suffix, attaches visit
 * actions, and then adds options that point at other pages by id. Pages share no state here; they
 * are linked only through those id strings, and nothing in this code checks that a target id is
 * defined. Option conditions test visited pages and inventory items. Two patterns recur: "visited
 * X and not visited Y" pairs turn a link into a one-time quest step, and unconditioned options
 * make sure a page always has at least one choice.
 */
using UnityEngine;

public partial class EighthContinentStory : Story {
    /// <summary>
    /// Ends a scavenge. It grants two combat cards and the crane fly note, and bumps both
    /// scavenges_won and completionist by 1. Its only exit leads to 931, outside this range.
    /// </summary>
    protected EighthContinentPage CreatePage_1026() {
        EighthContinentPage page = new EighthContinentPage("1026");
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("smack_in_the_chops", -1));
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("body_bundle", -1));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_CRANE_FLY_NOTE));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("You proceed towards the sound of water ahead.", "931");
        return page;
    }

    /// <summary>
    /// Reading Keaton's note raises mind by 1 and adds ITEM_ID_KEATONS_NOTE. Later pages (1031,
    /// 1039, 1042, 1043, 1059) branch on whether this item is held, so this page is the switch for
    /// the whole Slayne route.
    /// </summary>
    protected EighthContinentPage CreatePage_1027() {
        EighthContinentPage page = new EighthContinentPage("1027");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        page.AddOption("You fold the letter away.", "1031");
        return page;
    }

    /// <summary>
    /// Costs 3 mind and offers a way back to 1027. Taking it reaches the page that hands out the
    /// note and +1 mind, so 1027 and 1028 can be cycled. The other option joins 1027's exit at
    /// 1031.
    /// </summary>
    protected EighthContinentPage CreatePage_1028() {
        EighthContinentPage page = new EighthContinentPage("1028");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddOption("Return to Keaton's note?", "1027");
        page.AddOption("Forget the note, and get on with the business of tracking down your family?", "1031");
        return page;
    }

    /// <summary>
    /// Entry to the infestation task, reached from 1051, 1049, 1067 or 1068. It also sets a looping
    /// music track by resource path, unlike most pages here, which only use options and counters.
    /// </summary>
    protected EighthContinentPage CreatePage_1029() {
        EighthContinentPage page = new EighthContinentPage("1029");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");
        page.AddOption("You peer into the room.", "1130");
        return page;
    }

    /// <summary>
    /// Reached with the note in hand (from 1042, 1043 or 1059). It splits between going straight to
    /// the vendor intro at 1033 and the side stall at 1032.
    /// </summary>
    protected EighthContinentPage CreatePage_1030() {
        EighthContinentPage page = new EighthContinentPage("1030");
        page.AddOption("Head for Slayne.", "1033");
        page.AddOption("Investigate the other stalls.", "1032");
        return page;
    }

    /// <summary>
    /// Every option goes to 1060, so the conditions change only which prompts appear, never where
    /// the reader lands. The two Keaton's note conditions are complementary, so exactly one of
    /// those two prompts shows. The last two options are unconditioned, which keeps the page from
    /// ever showing fewer than three choices.
    /// </summary>
    protected EighthContinentPage CreatePage_1031() {
        EighthContinentPage page = new EighthContinentPage("1031");
        // Hidden once 1030 has been visited, so this prompt only appears on a first pass through
        // the market.
        page.AddOption("Will you first try to track down Eliot?", "1060", new PageNotVisitedOptionCondition("1030"));
        page.AddOption("Will you go and see if you can find Titus Slayne?", "1060", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        // Uses the _PlainOptionButton form of the missing-item condition, while the present-item
        // check above uses the plain form. Both test the same item id.
        page.AddOption("Will you go and ask around about your family?", "1060", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        page.AddOption("Try and find someone who knows about passage to the 8th Continent?", "1060");
        page.AddOption("Is resupplying more important just now?", "1060");
        return page;
    }

    /// <summary>
    /// The side stall. The paid option is built as an Option object rather than through the
    /// text/target overload, but it follows the same pattern of text, target and condition.
    /// </summary>
    protected EighthContinentPage CreatePage_1032() {
        EighthContinentPage page = new EighthContinentPage("1032");
        // The cash condition is constructed with 1. The page it leads to, 1065, takes 2 cash and 7
        // mind on arrival.
        page.AddOption(new Option("Pay?", "1065", new CashMoreThanOptionCondition(1)));
        // The visit action is added after the first option. Each kind goes into its own list, so
        // nothing suggests the interleaving changes behaviour.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        // Unconditioned, so a reader who fails the cash check still has a way on to 1033.
        page.AddOption("Refuse, and instead approach the nearby stall owned by one Titus Slayne.", "1033");
        return page;
    }

    /// <summary>
    /// Funnel page. 1030, 1032, 1034, 1035 and 1065 all lead here, and its single option moves on
    /// to the vendor scene at 1066.
    /// </summary>
    protected EighthContinentPage CreatePage_1033() {
        EighthContinentPage page = new EighthContinentPage("1033");
        page.AddOption("Then you catch site of the vendor himself, in the gloom...", "1066");
        return page;
    }

    /// <summary>
    /// Reached from 1065 after paying. It costs another 5 mind and offers either the 1035 recovery
    /// (+4 mind, +2 cash) or leaving for 1033.
    /// </summary>
    protected EighthContinentPage CreatePage_1034() {
        EighthContinentPage page = new EighthContinentPage("1034");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Tell the man that you'll shortly be explaining to Eliot what just happened.", "1035");
        page.AddOption("Cut your losses, and instead approach the nearby, as yet unvisited stall?", "1033");
        return page;
    }

    /// <summary>
    /// Net effect of paying at 1065 and then coming here through 1034: mind -7, -5, +4 = -8, and
    /// cash -2, +2 = 0. Going directly from 1065 to here gives mind -3 and cash 0.
    /// </summary>
    protected EighthContinentPage CreatePage_1035() {
        EighthContinentPage page = new EighthContinentPage("1035");
        page.AddPageVisitAction(new AlterMindPageVisitAction(4));
        page.AddPageVisitAction(new AlterCashPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Satisfied, you approach the nearby, as yet unvisited stall.", "1033");
        return page;
    }

    /// <summary>
    /// Costs 5 mind. Both answers lead to pages (1037, 1038) that offer the same two follow-ups.
    /// </summary>
    protected EighthContinentPage CreatePage_1036() {
        EighthContinentPage page = new EighthContinentPage("1036");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("\"When are they going?\"", "1037");
        page.AddOption("\"Why take the risk?\"", "1038");
        return page;
    }

    /// <summary>
    /// Differs from 1038 only by the completionist bump. The two options are identical, so the two
    /// pages rejoin at 1044 or 1039.
    /// </summary>
    protected EighthContinentPage CreatePage_1037() {
        EighthContinentPage page = new EighthContinentPage("1037");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Has anyone tried the trip before?\"", "1044");
        page.AddOption("\"Thanks for this information.\"", "1039");
        return page;
    }

    protected EighthContinentPage CreatePage_1038() {
        EighthContinentPage page = new EighthContinentPage("1038");
        page.AddOption("\"Has anyone tried the trip before?\"", "1044");
        page.AddOption("\"Thanks for this information.\"", "1039");
        return page;
    }

    /// <summary>
    /// Question hub for the plane conversation. The note-gated prompt shows only while Keaton's
    /// note is held. The other two are unconditioned, so this hub can be reopened from 1044 and
    /// 1045 as many times as the reader likes.
    /// </summary>
    protected EighthContinentPage CreatePage_1039() {
        EighthContinentPage page = new EighthContinentPage("1039");
        page.AddOption("\"Wait. My friend Keaton says you may have another lead for me?\"", "1040", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        page.AddOption("\"Any other ideas about where I could search for my family?\"", "1041");
        page.AddOption("\"Do you know of any other way to the 8th Continent, apart from the plane?\"", "1046");
        return page;
    }

    /// <summary>
    /// Pays 15 cash and 3 mind. The two questions hide themselves once their target page has been
    /// visited, so on a second visit only the shop option (1047) may remain.
    /// </summary>
    protected EighthContinentPage CreatePage_1040() {
        EighthContinentPage page = new EighthContinentPage("1040");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AlterCashPageVisitAction(15));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Do you know of any other way to the 8th Continent, apart from the plane?\"", "1046", new PageNotVisitedOptionCondition("1046"));
        page.AddOption("\"Any ideas about where I could search for my family?\"", "1041", new PageNotVisitedOptionCondition("1041"));
        page.AddOption("\"Ok. Enough chat. Let's see what you have for sale then.\"", "1047");
        return page;
    }

    /// <summary>
    /// Combines conditions with AndOptionCondition, which every page here builds from two or three
    /// sub-conditions. All of them must hold: for example, the 1040 prompt shows only if 1040 is
    /// unvisited and the note is held.
    /// </summary>
    protected EighthContinentPage CreatePage_1041() {
        EighthContinentPage page = new EighthContinentPage("1041");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Wait. My friend Keaton says you may have another lead for me?\"", "1040", new AndOptionCondition(new PageNotVisitedOptionCondition("1040"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE)));
        // The condition checks page 1046, the target, like the sibling pages, which check the page
        // they link to.
        page.AddOption("\"Do you know of any other way to the 8th Continent, apart from the plane?\"", "1046", new PageNotVisitedOptionCondition("1046"));
        page.AddOption("\"Ok. Enough chat. Let's see what you have for sale then.\"", "1047");
        return page;
    }

    /// <summary>
    /// Adds a note-to-self item and pays 3 mind. The two exits test the same item with opposite
    /// conditions, so exactly one is always offered: with Keaton's note the reader goes to 1030,
    /// without it to 1033.
    /// </summary>
    protected EighthContinentPage CreatePage_1042() {
        EighthContinentPage page = new EighthContinentPage("1042");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_TO_SELF));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("You leave, determined to track down Titus Slayne.", "1030", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        page.AddOption("You head for the trading floor.", "1033", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        return page;
    }

    /// <summary>
    /// Pays 1 mind. The first option is always shown. The other two are mutually exclusive on
    /// Keaton's note, so the page always has exactly two choices.
    /// </summary>
    protected EighthContinentPage CreatePage_1043() {
        EighthContinentPage page = new EighthContinentPage("1043");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("\"Well in that case, perhaps I can be of help, while I'm here?\"", "1042");
        page.AddOption("Say no more, and see if you can find Titus Slayne?", "1030", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        page.AddOption("Leave immediately and head for the trading floor?", "1032", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        return page;
    }

    /// <summary>
    /// Part of the 1039 -&gt; 1044 -&gt; 1045 -&gt; 1039 loop. Each step offers "Thanks" back to
    /// 1039, so the reader can leave the loop at any point.
    /// </summary>
    protected EighthContinentPage CreatePage_1044() {
        EighthContinentPage page = new EighthContinentPage("1044");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Who are these aspiring aeronautical engineers?\"", "1045");
        page.AddOption("\"Thanks for this information.\"", "1039");
        return page;
    }

    protected EighthContinentPage CreatePage_1045() {
        EighthContinentPage page = new EighthContinentPage("1045");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Thanks for this information.\"", "1039");
        return page;
    }

    /// <summary>
    /// Costs 5 mind. It mirrors 1041's options, hiding the 1040 and 1041 prompts once visited, and
    /// leaves the unconditioned shop exit to 1047.
    /// </summary>
    protected EighthContinentPage CreatePage_1046() {
        EighthContinentPage page = new EighthContinentPage("1046");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Wait. My friend Keaton says you may have another lead for me?\"", "1040", new AndOptionCondition(new PageNotVisitedOptionCondition("1040"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE)));
        page.AddOption("\"Any other ideas about where I could search for my family?\"", "1041", new PageNotVisitedOptionCondition("1041"));
        page.AddOption("\"Ok. Enough chat. Let's see what you have for sale then.\"", "1047");
        return page;
    }

    /// <summary>
    /// Entry to dealing with the vendor. The first two options are always present; the rest depend
    /// on earlier story state or on items held.
    /// </summary>
    protected EighthContinentPage CreatePage_1047() {
        EighthContinentPage page = new EighthContinentPage("1047");
        page.AddOption("\"What are the tasks?\"", "1048");
        page.AddOption("\"No, I don't have time for such things. Just let me see what you have for sale.\"", "1049");
        // Requires page 955, from elsewhere in the story, to have been visited, and 1050 not yet
        // visited, so this confrontation is offered at most once.
        page.AddOption("\"Why would I do favours for someone who's in the habit of giving ferrymen black eyes? Care to explain yourself?\"", "1050", new AndOptionCondition(new PageNotVisitedOptionCondition("1050"), new PageVisitedOptionCondition("955")));
        // Unlike the copy of this prompt in 1049 and 1068, this one has no not-visited guard, so
        // it keeps showing while the card is held.
        page.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD));
        page.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        // The sealed box prompts here and on 1048, 1049, 1050 and 1068 have no visited guard. They
        // are suppressed only if the item is no longer held, which this code does not do.
        page.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return page;
    }

    /// <summary>
    /// Task menu. All three task prompts are unconditioned here. The shop page 1049 offers the same
    /// targets later, but only while each is still unvisited.
    /// </summary>
    protected EighthContinentPage CreatePage_1048() {
        EighthContinentPage page = new EighthContinentPage("1048");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"How can I assist with the trading problem?\"", "1070");
        page.AddOption("\"Where's this infestation?\"", "1051");
        page.AddOption("\"Show me this secure container.\"", "1069");
        page.AddOption("\"No, I don't have time for such things. Just let me see what you have for sale.\"", "1049");
        page.AddOption("\"Speaking of sealed boxes, I found another one on my way here. I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return page;
    }

    /// <summary>
    /// Main shop hub that most conversations return to. Its options form small state machines
    /// driven by visited pages, so after each step a hub visit offers only the next step. The final
    /// option is unconditioned, which guarantees an exit to 1072 whatever state the reader is in.
    /// </summary>
    protected EighthContinentPage CreatePage_1049() {
        EighthContinentPage page = new EighthContinentPage("1049");
        // One-time item reaction: it disappears once 2162 is visited, even if the Earwig Brain is
        // still held.
        page.AddOption("See what Slayne makes of your Earwig Brain?", "2162", new AndOptionCondition(new PageNotVisitedOptionCondition("2162"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN)));
        page.AddOption("\"I have this business card... can I get a discount?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        // Stash chain: visiting 1067 with the card held unlocks 1071. Once 1071 is visited the
        // next option (to 1073) takes over, and once 1073 is visited this prompt stays hidden.
        // Example: after 1067 and 1071 but before 1073, both this and the "Return" prompt can show
        // together.
        page.AddOption("Ask to be taken to the exclusive stash?", "1071", new AndOptionCondition(new PageVisitedOptionCondition("1067"), new PageNotVisitedOptionCondition("1073"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        // Stays available after every visit to 1073, because its condition checks only 1071.
        page.AddOption("Return to the exclusive stash?", "1073", new PageVisitedOptionCondition("1071"));
        page.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        // Task chain start: shown until 1048 is visited. After that, the 1051, 1069 and 1070
        // prompts below each show until their own page has been visited.
        page.AddOption("\"You mentioned some tasks?\"", "1048", new PageNotVisitedOptionCondition("1048"));
        page.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        // Infestation chain: 1048 leads to 1051, 1051 unlocks 1029 until 1136, and 1136 unlocks
        // 2113 until 1137. Exactly one step of this chain, or none, is offered at a time, because
        // each step's "visited" page is the previous step's "not visited" page.
        page.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        page.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        page.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
        page.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
        // Trading chain, read bottom-up: visiting 1151 without 2195 or 1160 offers 2195 (the next
        // option). Visiting 2195 then offers 1160 until it is visited. After 1160 both prompts are
        // hidden, since the 2195 prompt also requires 1160 to be unvisited.
        page.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        page.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        page.AddOption("You've finished here. Time to head north.", "1072");
        return page;
    }

    /// <summary>
    /// Pays 2 mind and 5 cash. It is reachable only once, because of the guard on 1047.
    /// </summary>
    protected EighthContinentPage CreatePage_1050() {
        EighthContinentPage page = new EighthContinentPage("1050");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AlterCashPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"What are the tasks you mentioned?\"", "1048");
        page.AddOption("\"In that case, I'd like to see what you have for sale.\"", "1049");
        page.AddOption("\"I found this sealed box earlier today. I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return page;
    }

    /// <summary>
    /// Costs nothing to decline: the shop option returns to 1049, where the 1029 prompt stays
    /// available until 1136 has been visited.
    /// </summary>
    protected EighthContinentPage CreatePage_1051() {
        EighthContinentPage page = new EighthContinentPage("1051");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Mmm, on second thoughts, I think I'll just shop.\"", "1049");
        page.AddOption("\"I'll clear out your little infestation.\"", "1029");
        return page;
    }

    /// <summary>
    /// Both pages (1052 and 1053) converge on 1054 with near-identical prompts, so the only
    /// difference between them is the mind change.
    /// </summary>
    protected EighthContinentPage CreatePage_1052() {
        EighthContinentPage page = new EighthContinentPage("1052");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("\"You think my family went north with them?\"", "1054");
        return page;
    }

    protected EighthContinentPage CreatePage_1053() {
        EighthContinentPage page = new EighthContinentPage("1053");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("\"You think my family went north?\"", "1054");
        return page;
    }

    /// <summary>
    /// Both answers lead into the 1062/1063 pair, each of which hides the other once it has been
    /// visited before funnelling to 1064.
    /// </summary>
    protected EighthContinentPage CreatePage_1054() {
        EighthContinentPage page = new EighthContinentPage("1054");
        page.AddOption("\"So why do you think my family could be involved?\"", "1062");
        page.AddOption("\"What have you tried to do about it?\"", "1063");
        return page;
    }

    /// <summary>
    /// One of four speculation pages (1055–1058). Each offers the other three, each hidden once
    /// visited, plus the always-present 1059 exit. Example: entering 1064 -&gt; 1055 shows 1056,
    /// 1057, 1058 and 1059; then 1057 shows only 1056, 1058 and 1059; once all four have been seen,
    /// only 1059 remains.
    /// </summary>
    protected EighthContinentPage CreatePage_1055() {
        EighthContinentPage page = new EighthContinentPage("1055");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056", new PageNotVisitedOptionCondition("1056"));
        page.AddOption("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057", new PageNotVisitedOptionCondition("1057"));
        page.AddOption("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058", new PageNotVisitedOptionCondition("1058"));
        // The unconditioned exit ensures the page still has a choice after all three siblings have
        // been visited.
        page.AddOption("\"Speculation aside... what should I do?\"", "1059");
        return page;
    }

    /// <summary>
    /// Same shape as 1055, with +1 mind instead of -3.
    /// </summary>
    protected EighthContinentPage CreatePage_1056() {
        EighthContinentPage page = new EighthContinentPage("1056");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055", new PageNotVisitedOptionCondition("1055"));
        page.AddOption("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057", new PageNotVisitedOptionCondition("1057"));
        page.AddOption("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058", new PageNotVisitedOptionCondition("1058"));
        page.AddOption("\"Speculation aside... what should I do?\"", "1059");
        return page;
    }

    /// <summary>
    /// Same shape as its siblings, but with no mind change, only the completionist bump.
    /// </summary>
    protected EighthContinentPage CreatePage_1057() {
        EighthContinentPage page = new EighthContinentPage("1057");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055", new PageNotVisitedOptionCondition("1055"));
        page.AddOption("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056", new PageNotVisitedOptionCondition("1056"));
        page.AddOption("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058", new PageNotVisitedOptionCondition("1058"));
        page.AddOption("\"Speculation aside... what should I do?\"", "1059");
        return page;
    }

    /// <summary>
    /// Same shape as its siblings, with +3 mind.
    /// </summary>
    protected EighthContinentPage CreatePage_1058() {
        EighthContinentPage page = new EighthContinentPage("1058");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055", new PageNotVisitedOptionCondition("1055"));
        page.AddOption("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056", new PageNotVisitedOptionCondition("1056"));
        page.AddOption("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057", new PageNotVisitedOptionCondition("1057"));
        page.AddOption("\"Speculation aside... what should I do?\"", "1059");
        return page;
    }

    /// <summary>
    /// Ends the speculation set. The first two options always show. The last two are split on
    /// Keaton's note, the present-item check using the plain condition and the missing-item check
    /// the _PlainOptionButton form, so one of them always accompanies the first two.
    /// </summary>
    protected EighthContinentPage CreatePage_1059() {
        EighthContinentPage page = new EighthContinentPage("1059");
        page.AddOption("\"Thank you for your advice, Eliot.\"", "1042");
        page.AddOption("\"How much do I owe you for this help Eliot?\"", "1043");
        page.AddOption("Say no more, and see if you can find Titus Slayne?", "1030", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        page.AddOption("Leave immediately and head for the trading floor?", "1032", new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE));
        return page;
    }

    /// <summary>
    /// Reached from every option on 1031. It passes straight on to 1061.
    /// </summary>
    protected EighthContinentPage CreatePage_1060() {
        EighthContinentPage page = new EighthContinentPage("1060");
        page.AddOption("It's Eliot.", "1061");
        return page;
    }

    protected EighthContinentPage CreatePage_1061() {
        EighthContinentPage page = new EighthContinentPage("1061");
        page.AddOption("\"People moving away from here?\"", "1052");
        page.AddOption("\"How's this affect Ben?\"", "1053");
        return page;
    }

    /// <summary>
    /// Paired with 1063. Each hides the link to the other once it has been visited, and both always
    /// offer 1064, so the pair cannot trap the reader.
    /// </summary>
    protected EighthContinentPage CreatePage_1062() {
        EighthContinentPage page = new EighthContinentPage("1062");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"What have you tried to do about this problem?\"", "1063", new PageNotVisitedOptionCondition("1063"));
        page.AddOption("\"What do you mean?\"", "1064");
        return page;
    }

    protected EighthContinentPage CreatePage_1063() {
        EighthContinentPage page = new EighthContinentPage("1063");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"So why do you think my family could be involved?\"", "1062", new PageNotVisitedOptionCondition("1062"));
        page.AddOption("\"What do you mean?\"", "1064");
        return page;
    }

    /// <summary>
    /// Entry to the speculation set. All four options are unconditioned here; the not-visited
    /// guards apply only once the reader is on one of 1055–1058.
    /// </summary>
    protected EighthContinentPage CreatePage_1064() {
        EighthContinentPage page = new EighthContinentPage("1064");
        page.AddOption("\"My father has his share of hare-brained ideas... but he's not easily swayed by irrational belief.\"", "1055");
        page.AddOption("\"If my parents went willingly to the Chasm, they would never have left me behind.\"", "1056");
        page.AddOption("\"If they were kidnapped, I suppose it is possible that I was accidently left behind.\"", "1057");
        page.AddOption("\"My father wanted to direct me towards the 8th Continent, not the Chasm.\"", "1058");
        return page;
    }

    /// <summary>
    /// Paying here costs 7 mind and 2 cash and plays a coin sound effect. Two of the four options
    /// lead to the same page, 1034, so they differ only in wording.
    /// </summary>
    protected EighthContinentPage CreatePage_1065() {
        EighthContinentPage page = new EighthContinentPage("1065");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterCashPageVisitAction(-2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddSoundEffect("sounds/coins", 1f, 1f);
        page.AddOption("Tell the man that there is no honour in tricking money out of strangers.", "1034");
        page.AddOption("Demand your money back!", "1034");
        page.AddOption("Tell the man that you'll shortly be explaining to Eliot what just happened.", "1035");
        page.AddOption("Cut your losses, and instead approach the nearby, stall owned by one Titus Slayne?", "1033");
        return page;
    }

    /// <summary>
    /// Costs 3 mind. Its single option leads into the question chain at 1036.
    /// </summary>
    protected EighthContinentPage CreatePage_1066() {
        EighthContinentPage page = new EighthContinentPage("1066");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddOption("\"So have you seen anyone that could fit any of their descriptions?\"", "1036");
        return page;
    }
    /// <summary>
    /// Discount page. Its task block copies the chains on 1049, so taking any step here advances
    /// the same visited-page state that 1049 and 1068 read.
    /// </summary>
    protected EighthContinentPage CreatePage_1067() {
        EighthContinentPage page = new EighthContinentPage("1067");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        // Shown only before the task menu at 1048 has been seen. After that, the per-task prompts
        // below take its place.
        page.AddOption("\"No... What did you need help with first?\"", "1048", new PageNotVisitedOptionCondition("1048"));
        // Unconditioned, unlike the stash prompt on 1049, so this page always offers the path to
        // 1071.
        page.AddOption("\"Lead on, please.\"", "1071");
        page.AddOption("\"Let me see what you have on the shop floor.\"", "1049");
        page.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        page.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        page.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        page.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
        page.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
        page.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        page.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        page.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something as well?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        return page;
    }

    /// <summary>
    /// Pays 3 mind. It repeats the 1049 task and trading chains under the same conditions, so the
    /// options offered here match those of the hub for the same visited state.
    /// </summary>
    protected EighthContinentPage CreatePage_1068() {
        EighthContinentPage page = new EighthContinentPage("1068");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        // Guarded on 1067 being unvisited, so if the discount page has already been seen, that
        // route is reached only from 1047.
        page.AddOption("\"Won't this business card of yours give me a discount?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
        page.AddOption("\"Is this something I can help with Slayne?\"", "1048", new PageNotVisitedOptionCondition("1048"));
        page.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
        page.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
        page.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
        page.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
        page.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
        page.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        page.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
        page.AddOption("\"Let me see what you have for sale.\"", "1049");
        page.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
        return page;
    }

    /// <summary>
    /// Secure container task. The options depend on whether the battery is held: with it the reader
    /// sees "Hack the box?" (to 1141) and a bow-out to 1145; without it only the no-battery option
    /// to 1145. Either way at least one option is always shown.
    /// </summary>
    protected EighthContinentPage CreatePage_1069() {
        EighthContinentPage page = new EighthContinentPage("1069");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Hack the box?", "1141", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        // Uses the _PlainOptionButton present-item form on the same battery item as the hack
        // option above.
        page.AddOption("Bow out of this one.", "1145", new InventoryItemPresentOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        page.AddOption("You have no battery. You can't help.", "1145", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
        return page;
    }

}

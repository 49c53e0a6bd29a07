public partial class EighthContinentStory : Story {
    /// <summary>
    /// Builds page 941, which costs 6 Body and 11 Mind on arrival and has one way on, to 930.
    /// </summary>
    protected EighthContinentPage CreatePage_941() {
        EighthContinentPage result = new EighthContinentPage("941");
        // Registers 2023 as this page's mind-death page. Of the pages built here, only this one
        // and 979 set such a target, and they carry the two largest Mind losses in the group, -11
        // here and -8 there.
        result.SetMindDeathPageId("2023");
        // Two separate visit actions are used, one per stat, because each AlterBody/AlterMind
        // action takes a single signed amount.
        result.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        result.AddPageVisitAction(new AlterMindPageVisitAction(-11));
        result.AddOption("Continue...", "930");
        return result;
    }

    /// <summary>
    /// Builds page 942, which costs 7 Body and three Provisions, then sends the player up the
    /// shingle ridge to 905, as 945, 946, 957 and 958 also do.
    /// </summary>
    protected EighthContinentPage CreatePage_942() {
        EighthContinentPage result = new EighthContinentPage("942");
        result.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        // Removes 3 of the item that the factory's Provisions id constant names. Page 943 removes
        // 2 of the same item, so the count argument is the only difference between the two
        // removals.
        result.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
        result.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return result;
    }

    /// <summary>
    /// Builds page 943, which costs 6 Mind and two Provisions and has a single path on to 944.
    /// </summary>
    protected EighthContinentPage CreatePage_943() {
        EighthContinentPage result = new EighthContinentPage("943");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        result.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 2));
        result.AddOption("You must walk from here.", "944");
        return result;
    }

    /// <summary>
    /// Builds page 944, which costs 6 Body and offers two questions. As built here, their targets
    /// 945 and 946 both grant +1 Mind and both lead on to 905, so the choice only changes which
    /// page text is shown on the way.
    /// </summary>
    protected EighthContinentPage CreatePage_944() {
        EighthContinentPage result = new EighthContinentPage("944");
        result.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        result.AddOption("\"The man back there mentioned that the Tradestation has some kind of Barrier?\"", "945");
        result.AddOption("\"How populated is the Tradestation Keaton?\"", "946");
        return result;
    }

    /// <summary>
    /// Builds page 945: +1 Mind, then on to 905. It is built the same way as 946.
    /// </summary>
    protected EighthContinentPage CreatePage_945() {
        EighthContinentPage result = new EighthContinentPage("945");
        result.AddPageVisitAction(new AlterMindPageVisitAction(1));
        result.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return result;
    }

    /// <summary>
    /// Builds page 946: +1 Mind, then on to 905, matching 945.
    /// </summary>
    protected EighthContinentPage CreatePage_946() {
        EighthContinentPage result = new EighthContinentPage("946");
        result.AddPageVisitAction(new AlterMindPageVisitAction(1));
        result.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return result;
    }

    /// <summary>
    /// Builds page 947, reached from 950 after the price is asked. It reopens the same ways past
    /// the water that 950 offers: pay, look for alternatives, trade diamonds, swim or walk, or
    /// trade.
    /// </summary>
    protected EighthContinentPage CreatePage_947() {
        EighthContinentPage result = new EighthContinentPage("947");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        // The text names sixteen Hack, but the gate is CashMoreThan(15). Page 950 uses the same 15
        // for its 935 route and CashLessThan(16) for its 938 routes, so both pages split on one
        // cash boundary. Read as strict comparisons, with 16 Hack this shows and with 15 it does
        // not.
        result.AddOption(new Option("\"It was worth a try. Sixteen it is.\"", "935", new CashMoreThanOptionCondition(15)));
        // Shown only until 937 has been visited. After that, the swim and walk options below take
        // its place.
        result.AddOption("It's too expensive. Consider other ways to get past this obstacle.", "937", new PageNotVisitedOptionCondition("937"));
        // Both parts of the AndOptionCondition must hold: 2152 not yet visited and the diamond
        // fragments item held. Once 2152 is visited, this offer stays hidden even if the diamonds
        // are still carried.
        result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(
            new PageNotVisitedOptionCondition("2152"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
        // Swim (941) and walk (940) unlock only after 937 is visited, which is the inverse of the
        // gate on the 937 option above. Between them, the alternatives option or these two is
        // always on offer.
        result.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
        result.AddOption("Walk around instead.", "940", new PageVisitedOptionCondition("937"));
        // Has no condition, so the trade option always shows, whatever the cash, items or pages
        // visited.
        result.AddOption("Trade first?", "2192");
        return result;
    }

    /// <summary>
    /// Builds page 948: +4 Mind and +2 Body. Its two options test the same page, 950, one for
    /// visited and one for not visited, so exactly one of them shows.
    /// </summary>
    protected EighthContinentPage CreatePage_948() {
        EighthContinentPage result = new EighthContinentPage("948");
        result.AddPageVisitAction(new AlterMindPageVisitAction(4));
        result.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        // If 950 has not been visited, the player can ask about family at 951. Page 951 then leads
        // to 952, the same page the other branch reaches directly.
        result.AddOption("You ask the ferryman if he has seen your family.", "951", new PageNotVisitedOptionCondition("950"));
        result.AddOption("You observe your steady progress across the water.", "952", new PageVisitedOptionCondition("950"));
        return result;
    }

    /// <summary>
    /// Builds page 949, which costs 7 Mind and offers two ungated ways on: walk around (940) or
    /// swim (941).
    /// </summary>
    protected EighthContinentPage CreatePage_949() {
        EighthContinentPage result = new EighthContinentPage("949");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        result.AddOption("Will you circle the expanse of water?", "940");
        result.AddOption("Or will you try swimming across?", "941");
        return result;
    }

    /// <summary>
    /// Builds page 950, the ferry negotiation page. Which payment option shows depends on the cash
    /// held and on whether the price question (936) and the twelve-Hack offer (947) have been
    /// visited. With 10 Hack or less, none of the 935, 938 or 947 options passes its cash gate, so
    /// only the price question, diamonds, alternatives and trade remain.
    /// </summary>
    protected EighthContinentPage CreatePage_950() {
        EighthContinentPage result = new EighthContinentPage("950");
        result.AddPageVisitAction(new AlterMindPageVisitAction(2));
        // Adds 1 to the counter named "completionist" as a visit action alongside the +2 Mind.
        result.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        // This direct crossing to 935 is gated only on CashMoreThan(15). It stays available before
        // and after the price is asked, so a player with 20 Hack can take it without asking first.
        result.AddOption(new Option("Use the ferryman.", "935", new CashMoreThanOptionCondition(15)));
        // This 938 route is the one shown before the price is asked. It needs CashLessThan(16),
        // 936 unvisited and CashMoreThan(10). For example, with 12 Hack and 936 unvisited, all
        // three pass, so this option shows, while the 935 option above is hidden by its
        // CashMoreThan(15) gate.
        result.AddOption("Use the ferryman.", "938", new AndOptionCondition(
            new CashLessThanOptionCondition_PlainOptionButton(16),
            new PageNotVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition(10)));
        // This option has the same destination and cash window as the one above but requires 936
        // to have been visited, with text that refers to the stated price. Because the two differ
        // only on 936, at most one of them shows at a time.
        result.AddOption("You don't have sixteen Hack... See if he will accept what you've got.", "938",
            new AndOptionCondition(new CashLessThanOptionCondition(16), new PageVisitedOptionCondition("936"),
                new CashMoreThanOptionCondition_PlainOptionButton(10)));
        // The twelve-Hack offer appears only after the price is asked (936), only until 947 is
        // visited, and only with cash above 15. With 20 Hack after visiting 936, both this option
        // and the 935 crossing show. With 12 Hack, neither shows, and the 938 option above is
        // offered instead.
        result.AddOption(new Option("Offer twelve Hack as payment for crossing?", "947", new AndOptionCondition(
            new PageVisitedOptionCondition("936"), new PageNotVisitedOptionCondition("947"),
            new CashMoreThanOptionCondition(15))));
        // Shown until the price is asked. Visiting 936 swaps which 938 option appears and unlocks
        // the twelve-Hack offer.
        result.AddOption("Ask the ferryman his price.", "936", new PageNotVisitedOptionCondition("936"));
        // Uses the same diamond gate as on 947, so the diamond offer can be made from either page,
        // but only once in total.
        result.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(
            new PageNotVisitedOptionCondition("2152"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)));
        // Same 937 gate as on 947. Once 937 has been seen on either page, both pages switch to the
        // swim and walk options.
        result.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
        result.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
        result.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
        // Ungated, so the trade option always shows here, as it does on 947.
        result.AddOption("Trade?", "2192");
        return result;
    }

    /// <summary>
    /// Builds page 951: +2 Mind, then continues to 952.
    /// </summary>
    protected EighthContinentPage CreatePage_951() {
        EighthContinentPage result = new EighthContinentPage("951");
        result.AddPageVisitAction(new AlterMindPageVisitAction(2));
        result.AddOption("Continue.", "952");
        return result;
    }

    /// <summary>
    /// Builds page 952, the first conversation page on the crossing. It has no visit action, and it
    /// offers the Titus Slayne question, the Tradestation and barrier questions, or sleep.
    /// </summary>
    protected EighthContinentPage CreatePage_952() {
        EighthContinentPage result = new EighthContinentPage("952");
        // The three Titus Slayne options all lead to 953. They cover card and note held, only the
        // note held, and only the card held. These cases exclude one another, so at most one
        // shows, and with neither item none of them shows.
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        // The "note only" case. The card test here uses the _PlainOptionButton form of the
        // missing-item condition, while the note test uses the plain present-item condition.
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        // Unlike the pages that follow, 952 does not hide the Tradestation and barrier questions
        // once they have been visited.
        result.AddOption("Ask the man about the Tradestation?", "955");
        result.AddOption("Ask him about the barrier that he mentioned?", "959");
        // Choosing sleep goes to 954, which grants Body and leaves the question pages behind.
        result.AddOption("Get some sleep instead?", "954");
        return result;
    }

    /// <summary>
    /// Builds page 953, reached after asking about Titus Slayne. Together, 953, 955 and 959 form a
    /// question hub in which each question hides once its page has been visited. "Enough questions"
    /// always leads out to 960.
    /// </summary>
    protected EighthContinentPage CreatePage_953() {
        EighthContinentPage result = new EighthContinentPage("953");
        result.AddPageVisitAction(new AlterMindPageVisitAction(3));
        // Hidden once 955 has been visited, so returning through the hub offers only questions not
        // yet asked.
        result.AddOption("Ask the man about the Tradestation?", "955", new PageNotVisitedOptionCondition("955"));
        result.AddOption("Ask him about the barrier that he mentioned?", "959", new PageNotVisitedOptionCondition("959"));
        // Ungated, so the hub always has an exit even after every question has been asked.
        result.AddOption("Enough questions.", "960");
        return result;
    }

    /// <summary>
    /// Builds page 954: +6 Body, then the same two choices that 960 offers, 957 and 958.
    /// </summary>
    protected EighthContinentPage CreatePage_954() {
        EighthContinentPage result = new EighthContinentPage("954");
        result.AddPageVisitAction(new AlterBodyPageVisitAction(6));
        // Asking leads to 957 (-7 Mind, -4 Body), while letting him concentrate leads to 958 (+2
        // Mind). Both continue to 905.
        result.AddOption("Ask him how long he's been providing this service to wasteland travellers?", "957");
        result.AddOption("Let him concentrate?", "958");
        return result;
    }

    /// <summary>
    /// Builds page 955: +1 Mind. It repeats the three-case Titus Slayne split from 952, with 953
    /// required to be unvisited in each case, so the question vanishes once asked.
    /// </summary>
    protected EighthContinentPage CreatePage_955() {
        EighthContinentPage result = new EighthContinentPage("955");
        result.AddPageVisitAction(new AlterMindPageVisitAction(1));
        // Each And has three parts here: the two item tests that select the case, plus
        // PageNotVisited("953"). If any one fails, that option is hidden.
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE),
            new PageNotVisitedOptionCondition("953")));
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE),
            new PageNotVisitedOptionCondition("953")));
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE),
            new PageNotVisitedOptionCondition("953")));
        // Page 955 omits its own question and offers the barrier question only while 959 is
        // unvisited.
        result.AddOption("Ask him about the barrier that he mentioned?", "959", new PageNotVisitedOptionCondition("959"));
        // The constant exit from the hub, the same as on 953 and 959.
        result.AddOption("Enough questions.", "960");
        return result;
    }

    /// <summary>
    /// Builds page 956, with four replies and no visit action. The first two both lead to 932, so
    /// only their wording differs. The trade plea goes to 933 and the threat to 934.
    /// </summary>
    protected EighthContinentPage CreatePage_956() {
        EighthContinentPage result = new EighthContinentPage("956");
        result.AddOption("\"And what are YOU doing out here?\"", "932");
        result.AddOption("\"We are just passing through... we mean you no harm.\"", "932");
        result.AddOption("\"Stop, there's no need to attack! We can trade you something, if you'll spare us...\"", "933");
        result.AddOption("\"Back off, before you get hurt!\"", "934");
        return result;
    }

    /// <summary>
    /// Builds page 957: -7 Mind and -4 Body, then on to 905.
    /// </summary>
    protected EighthContinentPage CreatePage_957() {
        EighthContinentPage result = new EighthContinentPage("957");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        result.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        result.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return result;
    }

    /// <summary>
    /// Builds page 958: +2 Mind, then on to 905. This makes it the better of the two choices
    /// offered on 954 and 960.
    /// </summary>
    protected EighthContinentPage CreatePage_958() {
        EighthContinentPage result = new EighthContinentPage("958");
        result.AddPageVisitAction(new AlterMindPageVisitAction(2));
        result.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return result;
    }

    /// <summary>
    /// Builds page 959, the barrier answer: +1 Mind. It uses the same three Titus Slayne cases as
    /// 955, each gated on 953 unvisited, and offers the Tradestation question only while 955 is
    /// unvisited.
    /// </summary>
    protected EighthContinentPage CreatePage_959() {
        EighthContinentPage result = new EighthContinentPage("959");
        result.AddPageVisitAction(new AlterMindPageVisitAction(1));
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE),
            new PageNotVisitedOptionCondition("953")));
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE),
            new PageNotVisitedOptionCondition("953")));
        result.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(
            new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE),
            new PageNotVisitedOptionCondition("953")));
        // Page 959 omits its own question and offers the Tradestation question only if 955 has not
        // been visited.
        result.AddOption("Ask the man about the Tradestation?", "955", new PageNotVisitedOptionCondition("955"));
        result.AddOption("Enough questions.", "960");
        return result;
    }

    /// <summary>
    /// Builds page 960, the hub exit. It has no visit action and offers the same two choices as
    /// 954.
    /// </summary>
    protected EighthContinentPage CreatePage_960() {
        EighthContinentPage result = new EighthContinentPage("960");
        result.AddOption("Ask him how long he's been providing this service to wasteland travellers?", "957");
        result.AddOption("Let him concentrate?", "958");
        return result;
    }

    /// <summary>
    /// Builds page 961: +1 Mind, then one option on to 967.
    /// </summary>
    protected EighthContinentPage CreatePage_961() {
        EighthContinentPage result = new EighthContinentPage("961");
        result.AddPageVisitAction(new AlterMindPageVisitAction(1));
        result.AddOption("You set to work.", "967");
        return result;
    }

    /// <summary>
    /// Builds page 962: -6 Mind, then on to 963. Having visited 962 is what the gate pages 964, 974
    /// and 977 test to offer a hack retry, the fence options tied to 962, and the crane-fly and
    /// cricket-bat options.
    /// </summary>
    protected EighthContinentPage CreatePage_962() {
        EighthContinentPage result = new EighthContinentPage("962");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        result.AddOption("\"Morgan!\"", "963");
        return result;
    }

    /// <summary>
    /// Builds page 963, which chooses a fight page based on whether 893 has been visited.
    /// </summary>
    protected EighthContinentPage CreatePage_963() {
        EighthContinentPage result = new EighthContinentPage("963");
        // The two options share their text and split on 893 visited or not, so exactly one shows:
        // 2068 if 893 was visited, otherwise 966.
        result.AddOption("You move to Keaton's aid!", "2068", new PageVisitedOptionCondition("893"));
        result.AddOption("You move to Keaton's aid!", "966", new PageNotVisitedOptionCondition("893"));
        return result;
    }

    /// <summary>
    /// Builds page 964, a gate page after a won fight: +2 Body, +5 Mind and one fights_won. Its
    /// option list is repeated verbatim on 974 and 977, so an edit to one list needs the same edit
    /// on the other two to keep these pages consistent.
    /// </summary>
    protected EighthContinentPage CreatePage_964() {
        EighthContinentPage result = new EighthContinentPage("964");
        result.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        // Adds 1 to the counter named "fights_won". Page 977 adds to the same counter, and 974
        // does not.
        result.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        result.AddPageVisitAction(new AlterMindPageVisitAction(5));
        // Unlocked by 970, which also adds to hacks_won. Pages 971, 972 and 973 offer the same
        // door option with no condition.
        result.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
        // The hack retry at 969 depends only on 962 having been visited.
        result.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
        // Rope without gloves leads to 2203. The next option has the same destination and item
        // test but depends on 970 instead of 962, with different text.
        result.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(
            new PageVisitedOptionCondition("970"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        // Without rope, the fence attempt leads to 2204. This wording depends on 970, and a second
        // 2204 option below with different text depends on 962.
        result.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(
            new PageVisitedOptionCondition("970"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
        // Rope with gloves has no page condition, so this option shows whenever both items are
        // held, whether 962 or 970 was visited.
        result.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
        // BodyMoreThan(29) here and BodyLessThan(30) on the next option split at 30, matching the
        // [Body 30] label under a strict reading. For example, Body 30 shows this text, and Body
        // 22 shows the "beaten up" text. Both lead to 2069.
        result.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new BodyMoreThanOptionCondition(29)));
        result.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new BodyLessThanOptionCondition(30)));
        // Requires the cricket bat and BodyMoreThan(24), which matches the [Body 25] label under
        // the same strict reading. Unlike the crane-fly pair above, there is no lower-Body version
        // of this option.
        result.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT),
            new BodyMoreThanOptionCondition(24)));
        return result;
    }
    
    /// <summary>
    /// Builds page 965: +2 Body, then one option on to 961.
    /// </summary>
    protected EighthContinentPage CreatePage_965() {
        EighthContinentPage result = new EighthContinentPage("965");
        result.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        result.AddOption("\"Get us through that gate Morgan!\"", "961");
        return result;
    }

    /// <summary>
    /// Builds page 968, which uses the same 893 split as 963: 2068 if 893 was visited, otherwise
    /// 966. Exactly one of the two options shows.
    /// </summary>
    protected EighthContinentPage CreatePage_968() {
        EighthContinentPage result = new EighthContinentPage("968");
        result.AddOption("You rush in to help!", "2068", new PageVisitedOptionCondition("893"));
        result.AddOption("You rush in to help!", "966", new PageNotVisitedOptionCondition("893"));
        return result;
    }
    
    /// <summary>
    /// Builds page 970, a hack success: +1 Mind, one hacks_won and the hack_boot sound. It returns
    /// to 963 rather than the door, and having visited it is what unlocks the door option on 964,
    /// 974 and 977.
    /// </summary>
    protected EighthContinentPage CreatePage_970() {
        EighthContinentPage result = new EighthContinentPage("970");
        result.AddPageVisitAction(new AlterMindPageVisitAction(1));
        result.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        // Pages 971, 972 and 973 use the same sound resource path and the same two numeric
        // arguments.
        result.AddSoundEffect("sounds/hack/hack_boot", 0.5f, 1f);
        result.AddOption("\"Morgan!\"", "963");
        return result;
    }

    /// <summary>
    /// Builds page 971, a hack success: +2 Mind and one hacks_won. The door is always offered, and
    /// the fence options depend only on whether rope and gloves are held.
    /// </summary>
    protected EighthContinentPage CreatePage_971() {
        EighthContinentPage result = new EighthContinentPage("971");
        result.AddPageVisitAction(new AlterMindPageVisitAction(2));
        result.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        result.AddSoundEffect("sounds/hack/hack_boot", 0.5f, 1f);
        result.AddOption("You can just push through the door now!", "979");
        // Rope without gloves leads to 2203, and rope with gloves leads to 2207. These two options
        // exclude each other on the gloves test. Without rope, only the door is offered.
        result.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        return result;
    }

    /// <summary>
    /// Builds page 972, a hack success with the largest Mind gain of the three, +4, plus one
    /// hacks_won. Its options match 971's.
    /// </summary>
    protected EighthContinentPage CreatePage_972() {
        EighthContinentPage result = new EighthContinentPage("972");
        result.AddPageVisitAction(new AlterMindPageVisitAction(4));
        result.AddSoundEffect("sounds/hack/hack_boot", 0.5f, 1f);
        result.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        result.AddOption("You can just push through the door now!", "979");
        result.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        return result;
    }

    /// <summary>
    /// Builds page 973, which plays the hack_boot sound with no Mind change and no hacks_won
    /// counter. Its options match 971's.
    /// </summary>
    protected EighthContinentPage CreatePage_973() {
        EighthContinentPage result = new EighthContinentPage("973");
        result.AddSoundEffect("sounds/hack/hack_boot", 0.5f, 1f);
        result.AddOption("You can just push through the door now!", "979");
        result.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        return result;
    }

    /// <summary>
    /// Builds page 974: -7 Mind, with the same option list as 964 and 977. Only its visit actions
    /// differ from theirs.
    /// </summary>
    protected EighthContinentPage CreatePage_974() {
        EighthContinentPage result = new EighthContinentPage("974");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        result.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
        result.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
        result.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(
            new PageVisitedOptionCondition("970"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(
            new PageVisitedOptionCondition("970"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
        result.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
        result.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new BodyMoreThanOptionCondition(29)));
        result.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new BodyLessThanOptionCondition(30)));
        result.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT),
            new BodyMoreThanOptionCondition(24)));
        return result;
    }

    /// <summary>
    /// Builds page 975, which chooses a fight page from two earlier pages, 893 and 1013.
    /// </summary>
    protected EighthContinentPage CreatePage_975() {
        EighthContinentPage result = new EighthContinentPage("975");
        // The OrOptionCondition here and the And of two PageNotVisited conditions below are exact
        // complements, so exactly one "Fight!" shows. For example, with 1013 visited and 893 not,
        // the Or passes and the And fails, so the fight leads to 2068.
        result.AddOption("Fight!", "2068", new OrOptionCondition(
            new PageVisitedOptionCondition("893"), new PageVisitedOptionCondition("1013")));
        result.AddOption("Fight!", "966", new AndOptionCondition(
            new PageNotVisitedOptionCondition("893"), new PageNotVisitedOptionCondition("1013")));
        return result;
    }
    
    /// <summary>
    /// Builds page 977, a fight win: +3 Body, +7 Mind and one fights_won. Its options repeat those
    /// of 964 and 974.
    /// </summary>
    protected EighthContinentPage CreatePage_977() {
        EighthContinentPage result = new EighthContinentPage("977");
        result.AddPageVisitAction(new AlterBodyPageVisitAction(3));
        result.AddPageVisitAction(new AlterMindPageVisitAction(7));
        result.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        result.AddOption("You can just push through the door now!", "979", new PageVisitedOptionCondition("970"));
        result.AddOption("You could try hacking the electronic lock again?", "969", new PageVisitedOptionCondition("962"));
        result.AddOption("Your rope makes scaling the fence a viable option...", "2203", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("You have rope. It's tempting to try scaling the fence instead.", "2203", new AndOptionCondition(
            new PageVisitedOptionCondition("970"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("You don't have rope and the door is unlocked. Still, you could try scaling the fence.", "2204", new AndOptionCondition(
            new PageVisitedOptionCondition("970"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
        result.AddOption("Your rope and gloves makes scaling the fence a great option...", "2207", new AndOptionCondition(
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
        result.AddOption("Your lack of rope is a drawback, but you could still try scaling the fence.", "2204", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
        result.AddOption("[Body 30] You want to fend off the crane flies, while Keaton attends to the locked gate.", "2069", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new BodyMoreThanOptionCondition(29)));
        result.AddOption("[Body 30] You're a little beaten up... nevertheless, you want to fight off the crane flies while Keaton attends to the locked gate.", "2069", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new BodyLessThanOptionCondition(30)));
        result.AddOption("[Body 25] You've got the cricket bat, and the strength to swing it. You could make short work of that lock!", "2206", new AndOptionCondition(
            new PageVisitedOptionCondition("962"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT),
            new BodyMoreThanOptionCondition(24)));
        return result;
    }

    /// <summary>
    /// Builds page 979: -8 Mind and a looping music track. It offers three ungated choices: help
    /// Keaton (983), call out (984) or get through the door (985).
    /// </summary>
    protected EighthContinentPage CreatePage_979() {
        EighthContinentPage result = new EighthContinentPage("979");
        // Registers 2025 as the mind-death page, set on the same page as the -8 Mind loss below.
        result.SetMindDeathPageId("2025");
        result.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        // Of the pages built here, this is the only one that sets a looping sound resource. The
        // others add only one-off sound effects.
        result.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");
        result.AddOption("Race towards the ridge, to help Keaton?", "983");
        result.AddOption("Call out and wait for a reply?", "984");
        result.AddOption("Get through the door, to safety?", "985");
        return result;
    }
}

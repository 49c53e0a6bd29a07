
public partial class EighthContinentStory : Story
{
#region CreatePage_2110

    /// <summary>
    /// Builds page "2110". Visiting it changes mind by -7 and body by -5. It then offers three
    /// exits, none of them conditional, so all three appear on every visit whatever the inventory
    /// or earlier choices.
    /// </summary>
    protected EighthContinentPage CreatePage_2110()
    {
        // The id string passed to the constructor is what other pages use as an option target.
        // Renaming it detaches every option elsewhere that points at "2110".
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2110");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        

        // No condition is attached, so the route back to "2112" is offered on each visit. Only the
        // target page decides whether further scavenging is limited.
        eighthContinentPage.AddOption("Scavenge the graveyard further?", "2112");

        eighthContinentPage.AddOption("Return to the church to trade?", "548");

        // The leave target "549" and the church target "548" are the same strings used on page
        // 2111, so both pages lead to the same two follow-up pages.
        eighthContinentPage.AddOption("You've finished here entirely. It's time to leave this place.", "549");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2111

    /// <summary>
    /// Builds page "2111". Visiting it adds 10 to cash and adds 1 to the "scavenges_won" counter,
    /// then offers the same church and leave exits as 2110, minus the scavenge option.
    /// </summary>
    protected EighthContinentPage CreatePage_2111()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2111");
        
        eighthContinentPage.AddPageVisitAction(new AlterCashPageVisitAction(10));

        // The counter key is a plain string literal. Any other page that reads or adds to this
        // tally has to spell it identically, or it will be working with a separate counter.
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
        

        eighthContinentPage.AddOption("Return to the church to trade?", "548");

        eighthContinentPage.AddOption("You've finished here entirely. It's time to leave this place.", "549");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2113

    /// <summary>
    /// Builds page "2113", which has no visit actions and one unconditional option to "2114". In
    /// this range it is reached from the dust-mite option on page 2115.
    /// </summary>
    protected EighthContinentPage CreatePage_2113()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2113");
        

        eighthContinentPage.AddOption("Get ready to fight!", "2114");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2115

    /// <summary>
    /// Builds page "2115", a conversation hub. Arrival changes body by +5. Most offers carry a
    /// condition on page-visit history or inventory, so one-off requests drop out once their target
    /// page has been visited, while the shop route "1049" stays.
    /// </summary>
    protected EighthContinentPage CreatePage_2115()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2115");
        
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        

        // A PageNotVisitedOptionCondition on the option's own target makes it a one-shot offer.
        // After "1070" has been visited once, this question is no longer listed. The same pattern
        // repeats across these pages.
        eighthContinentPage.AddOption("\"How can I assist with the trading problem?\"", "1070",new PageNotVisitedOptionCondition("1070"));

        // This works as a two-step chain with the next option. Visiting "1151" makes the "2195"
        // offer appear. Choosing it marks 2195 as visited, which removes that offer and unlocks
        // this one to "1160". Once 1160 is visited, both offers are gone.
        eighthContinentPage.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160",new AndOptionCondition(new PageVisitedOptionCondition("2195")
                                                                                                                                                                             ,new PageNotVisitedOptionCondition("1160")));

        // AndOptionCondition combines three tests here: "1151" visited, "2195" not visited and
        // "1160" not visited. The third test keeps this change-of-heart offer hidden once the
        // player has already gone on to 1160.
        eighthContinentPage.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195",new AndOptionCondition(new PageVisitedOptionCondition("1151")
                                                                                                                                                            ,new PageNotVisitedOptionCondition("2195")
                                                                                                                                                                             ,new PageNotVisitedOptionCondition("1160")));

        // This is the same one-shot pattern: the container request is offered until "1069" has
        // been visited.
        eighthContinentPage.AddOption("\"Show me this secure container.\"", "1069",new PageNotVisitedOptionCondition("1069"));

        // The dust-mite offer needs "1136" already visited and "1137" not yet visited. It routes
        // to "2113", whose only option then leads on to "2114".
        eighthContinentPage.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113",new AndOptionCondition(new PageVisitedOptionCondition("1136")
                                                                                                                                                             ,new PageNotVisitedOptionCondition("1137")));

        // This option is unconditional, so the shop route to "1049" is offered on every visit to
        // this hub.
        eighthContinentPage.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");

        // Both the item check and the page check must pass: the card must be held and "1067" must
        // be unvisited. The item id is an EighthContinentInventoryItemFactory constant, so
        // whatever grants the card has to use that same constant.
        eighthContinentPage.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067",new AndOptionCondition(new PageNotVisitedOptionCondition("1067")
                                                                                                                                                                           ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));

        // This follows the same pattern as the card offer, using the note item and page "1068".
        eighthContinentPage.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068",new AndOptionCondition(new PageNotVisitedOptionCondition("1068")
                                                                                                                                                                            ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2116

    /// <summary>
    /// Builds page "2116". Visiting it changes mind by -6, then the page leads only to "2117".
    /// </summary>
    protected EighthContinentPage CreatePage_2116()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2116");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        

        eighthContinentPage.AddOption("You hear panicked voices ahead.", "2117");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2117

    /// <summary>
    /// Builds page "2117", a combat choice. "Fight!" to "2118" is always offered. The crowbar
    /// attack to "2119" is added only when a crowbar is held, so the list is never empty.
    /// </summary>
    protected EighthContinentPage CreatePage_2117()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2117");
        

        eighthContinentPage.AddOption("Fight!", "2118");

        // This option only tests for the crowbar. Nothing on this page removes it.
        eighthContinentPage.AddOption("Use your crowbar to attack!", "2119",new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2119

    /// <summary>
    /// Builds page "2119". Visiting it changes mind by +3 and plays the "sounds/zap" effect, then
    /// the page continues to "2120".
    /// </summary>
    protected EighthContinentPage CreatePage_2119()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2119");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(3));

        eighthContinentPage.AddSoundEffect("sounds/zap",0.500000f,1.000000f);
        

        eighthContinentPage.AddOption("Continue.", "2120");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2120

    /// <summary>
    /// Builds page "2120", which adds 1 to "fights_won" and then moves on to "2121". In this range,
    /// "fights_won" is also incremented by 2123, while "fights_lost" is incremented by 2130 and
    /// 2132.
    /// </summary>
    protected EighthContinentPage CreatePage_2120()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2120");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        

        eighthContinentPage.AddOption("It cannot be...", "2121");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2121

    /// <summary>
    /// Builds page "2121", which changes mind by +10 and leads only to "2131". Page 2131 then
    /// changes mind by -8, so passing through both gives a net +2, for example 50 becomes 60 and
    /// then 52.
    /// </summary>
    protected EighthContinentPage CreatePage_2121()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2121");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(10));
        

        eighthContinentPage.AddOption("You whirl...", "2131");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2122

    /// <summary>
    /// Builds page "2122". This method only sets the loop sound id and adds no options or visit
    /// actions.
    /// </summary>
    protected EighthContinentPage CreatePage_2122()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2122");
        
        // Page 2130 passes the same "stop" literal. This differs in form from the
        // "sounds/music/..." path that page 2131 passes to the same setter.
        eighthContinentPage.SetLoopSoundResourceId("stop");
        

        
        return eighthContinentPage;
    }
#endregion



#region CreatePage_2123

    /// <summary>
    /// Builds page "2123", the start of the gate-securing choices. Visiting it adds 1 to
    /// "fights_won". It then lists one option for each securing item the player holds, plus an
    /// unconditional bare-hands option.
    /// </summary>
    protected EighthContinentPage CreatePage_2123()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2123");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        

        // Here the item options test only whether the item is present. The follow-up pages (2124,
        // 2126–2129, 2134, 2139) offer the same items with an added page-visited check, so each
        // method can be used once.
        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES));

        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));

        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER));

        // Because this option is unconditional, a player holding none of the five items still has
        // a way forward, to "2129".
        eighthContinentPage.AddOption("Push the gates back with just your bare hands!", "2129");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2124

    /// <summary>
    /// Builds page "2124", the gloves step. Visiting it changes mind by +1 and adds 1 to both
    /// "gate" and "completionist". Unlike the rope, crowbar and pincer pages, it removes no
    /// inventory item, so the gloves are still held afterwards.
    /// </summary>
    protected EighthContinentPage CreatePage_2124()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2124");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(1));

        // The "gate" counter is the state shared by the whole gate sequence. Pages 2124, 2126,
        // 2127, 2128, 2129, 2133 and 2134 each add 1 to it, and the exit options compare it
        // against 2, 3 and 4. Any new securing page needs its own increment to count.
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        

        // The fallback push requires "gate" below 2 and none of the battery, rope, crowbar or
        // pincer held. Gloves are left out because this page keeps them, so a gloves-missing test
        // here could never pass. Example: gloves only, with the counter going from 0 to 1. Every
        // item option fails, every exit tier fails, and this push to "2133" is the only choice.
        eighthContinentPage.AddOption("The gates are not secure yet! You must hold on a little longer nevertheless!", "2133",new AndOptionCondition(new CounterLessThanOptionCondition("gate", 2)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // The battery offer is hidden once page "2134" has been visited. Otherwise it is shown
        // whenever a battery is held.
        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new AndOptionCondition(new PageNotVisitedOptionCondition("2134")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));

        // The rope offer is tied to its own page: it is hidden once "2126" has been visited, and
        // shown only while a rope is held.
        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new AndOptionCondition(new PageNotVisitedOptionCondition("2126")
                                                                                                                                                          ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new AndOptionCondition(new PageNotVisitedOptionCondition("2127")
                                                                                                                                                              ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new AndOptionCondition(new PageNotVisitedOptionCondition("2128")
                                                                                                                                                                ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // The exits split the counter into four tiers: exactly 2, exactly 3, exactly 4 and more
        // than 4. Together with the "less than 2" fallback they cover every count, but the
        // fallback also needs the listed items to be absent. Example: with a count of 1 and a rope
        // still held, the fallback is hidden and the rope offer is shown instead.
        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        // Each higher tier leads to a page with a bigger mind reward. Page 2135 gives +2, 2136
        // gives +10, 2137 gives +20 and 2138 gives +30.
        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        // This tier needs five or more steps. For example, starting from 0: gloves, the 2134 hack,
        // rope, crowbar and pincer each add 1, for a count of 5.
        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2126

    /// <summary>
    /// Builds page "2126", the rope step. Visiting it changes body by -6, adds 1 to "gate", removes
    /// one rope and adds 1 to "completionist".
    /// </summary>
    protected EighthContinentPage CreatePage_2126()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2126");
        
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-6));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        // One rope is consumed here. The rope offers on later pages also require "2126" to be
        // unvisited, so either condition is enough to stop the rope from being offered again.
        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_ROPE, 1));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        

        // This fallback tests for missing gloves, battery, crowbar and pincer but not rope,
        // because one rope has just been removed on this visit.
        eighthContinentPage.AddOption("Rope cannot hold this barrier alone though... You must also push!", "2133",new AndOptionCondition(new CounterLessThanOptionCondition("gate", 2)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // The gloves offer here only requires "2124" to be unvisited, so the order of the steps
        // does not matter. Rope then gloves adds 2 to "gate", exactly as gloves then rope does.
        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new AndOptionCondition(new PageNotVisitedOptionCondition("2124")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));

        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new AndOptionCondition(new PageNotVisitedOptionCondition("2134")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new AndOptionCondition(new PageNotVisitedOptionCondition("2127")
                                                                                                                                                              ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new AndOptionCondition(new PageNotVisitedOptionCondition("2128")
                                                                                                                                                                ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // These are the same four exit tiers, so the count reached after this step decides which
        // ending page follows.
        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2127

    /// <summary>
    /// Builds page "2127", the crowbar step. Visiting it adds 1 to "gate", removes one crowbar and
    /// adds 1 to "completionist". It makes no mind or body change.
    /// </summary>
    protected EighthContinentPage CreatePage_2127()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2127");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR, 1));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        

        // This fallback leaves out the crowbar test, matching the item consumed on this page, and
        // checks the other four items.
        eighthContinentPage.AddOption("The gates are not secure yet! You must push!", "2133",new AndOptionCondition(new CounterLessThanOptionCondition("gate", 2)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new AndOptionCondition(new PageNotVisitedOptionCondition("2124")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));

        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new AndOptionCondition(new PageNotVisitedOptionCondition("2134")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));

        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new AndOptionCondition(new PageNotVisitedOptionCondition("2126")
                                                                                                                                                          ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new AndOptionCondition(new PageNotVisitedOptionCondition("2128")
                                                                                                                                                                ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // These are the shared exit tiers. Example: gloves, then crowbar, from a count of 0
        // reaches 2 and offers "2135".
        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2128

    /// <summary>
    /// Builds page "2128", the pincer step. Visiting it adds 1 to "gate", removes one earwig pincer
    /// and adds 1 to "completionist".
    /// </summary>
    protected EighthContinentPage CreatePage_2128()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2128");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        eighthContinentPage.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER, 1));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        

        // This fallback leaves out the pincer test, since the pincer was just consumed, and
        // requires the other four items to be absent.
        eighthContinentPage.AddOption("But it won't hold forever! You must push to support the makeshift deadbolt!", "2133",new AndOptionCondition(new CounterLessThanOptionCondition("gate", 2)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new AndOptionCondition(new PageNotVisitedOptionCondition("2124")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));

        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new AndOptionCondition(new PageNotVisitedOptionCondition("2134")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));

        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new AndOptionCondition(new PageNotVisitedOptionCondition("2126")
                                                                                                                                                          ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new AndOptionCondition(new PageNotVisitedOptionCondition("2127")
                                                                                                                                                              ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        // These are the same exit tiers as the other securing pages.
        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2129

    /// <summary>
    /// Builds page "2129", the bare-hands step. It adds 1 to "gate" before changing body by -18,
    /// and names a body-death page. Unlike the item steps, it does not add to "completionist".
    /// </summary>
    protected EighthContinentPage CreatePage_2129()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2129");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
        
        // Pages 2133 and 2139 pass the same "2130", and 2131 uses it as its mind-death page. That
        // makes 2130 the common losing destination in these scenes.
        eighthContinentPage.SetBodyDeathPageId("2130");
        

        // Here the fallback requires all five items to be missing, gloves included. Example: with
        // no items and a count of 0, arriving from 2123 raises the count to 1. No item offer
        // qualifies, so this push to "2133" is the only choice. It costs another 18 body, 36 in
        // total across 2129 and 2133.
        eighthContinentPage.AddOption("The gates are not secure yet! You must hold on a little longer!", "2133",new AndOptionCondition(new CounterLessThanOptionCondition("gate", 2)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)
                                                                                                                                                                           ,new InventoryItemMissingOptionCondition_PlainOptionButton(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // A player who holds items can still switch to them from here. No option on this page or
        // the other gate pages leads back to "2129".
        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new AndOptionCondition(new PageNotVisitedOptionCondition("2124")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));

        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new AndOptionCondition(new PageNotVisitedOptionCondition("2134")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));

        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new AndOptionCondition(new PageNotVisitedOptionCondition("2126")
                                                                                                                                                          ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new AndOptionCondition(new PageNotVisitedOptionCondition("2127")
                                                                                                                                                              ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new AndOptionCondition(new PageNotVisitedOptionCondition("2128")
                                                                                                                                                                ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // These are the shared exit tiers. Bare hands followed by one item step, for example,
        // reaches 2 and offers "2135".
        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2130

    /// <summary>
    /// Builds page "2130". Visiting it adds 1 to "fights_lost" and sets the loop sound id to
    /// "stop". Its only option goes to "503".
    /// </summary>
    protected EighthContinentPage CreatePage_2130()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2130");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));

        eighthContinentPage.SetLoopSoundResourceId("stop");
        

        // Page 2132 uses the same target "503", so both losing pages finish at the same place.
        eighthContinentPage.AddOption("Your adventure is over.", "503");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2131

    /// <summary>
    /// Builds page "2131". Visiting it changes mind by -8, sets looping music and names "2130" as
    /// the mind-death page, then offers a single visible "Fight!" choice.
    /// </summary>
    protected EighthContinentPage CreatePage_2131()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2131");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-8));

        eighthContinentPage.SetLoopSoundResourceId("sounds/music/the_dark_underground_ticket_n_1");
        
        eighthContinentPage.SetMindDeathPageId("2130");
        

        // These two options test the same page "1201" with opposite conditions, so exactly one
        // "Fight!" button appears. It goes to "2122" if 1201 has never been visited, and to "2178"
        // once it has.
        eighthContinentPage.AddOption("Fight!", "2122",new PageNotVisitedOptionCondition("1201"));

        eighthContinentPage.AddOption("Fight!", "2178",new PageVisitedOptionCondition("1201"));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2132

    /// <summary>
    /// Builds page "2132", which adds 1 to "fights_lost" and leads to "503". Unlike 2130, it does
    /// not set the loop sound.
    /// </summary>
    protected EighthContinentPage CreatePage_2132()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2132");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));

        eighthContinentPage.AddOption("Your adventure is over.", "503");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2133

    /// <summary>
    /// Builds page "2133", the final push. Visiting it changes body by -18, adds 1 to "gate" and
    /// names "2130" for body death. Its single exit to "2135" has no counter check, so this path
    /// always ends at the lowest reward tier, whatever the count. It adds nothing to
    /// "completionist".
    /// </summary>
    protected EighthContinentPage CreatePage_2133()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2133");
        
        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-18));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        eighthContinentPage.SetBodyDeathPageId("2130");
        

        eighthContinentPage.AddOption("At last, someone pulls you away. The gate will hold.", "2135");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2134

    /// <summary>
    /// Builds page "2134". Visiting it changes mind by +2 and adds 1 to "hacks_won", "gate" and
    /// "completionist". The battery is not removed here.
    /// </summary>
    protected EighthContinentPage CreatePage_2134()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2134");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));

        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        

        // The follow-up item offers on this page are each one-shot. The battery offer is absent
        // because this page is the one its condition tests.
        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new AndOptionCondition(new PageNotVisitedOptionCondition("2124")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));

        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new AndOptionCondition(new PageNotVisitedOptionCondition("2126")
                                                                                                                                                          ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new AndOptionCondition(new PageNotVisitedOptionCondition("2127")
                                                                                                                                                              ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new AndOptionCondition(new PageNotVisitedOptionCondition("2128")
                                                                                                                                                                ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // Unlike the push fallbacks on 2124 and 2126–2129, this one tests only the counter, with
        // no item checks. With a count of 1 and a rope still held, both the rope offer and this
        // risky push are listed.
        eighthContinentPage.AddOption("The gates are not secure yet! Though you may risk fatal injury, perhaps you can hold the insects back?", "2133",new CounterLessThanOptionCondition("gate", 2));

        // These are the shared exit tiers. Gloves and then the hack, starting from 0, gives 2 and
        // offers "2135".
        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2135

    /// <summary>
    /// Builds page "2135", the lowest ending tier. Visiting it changes mind by +2, then the page
    /// leads to "2140".
    /// </summary>
    protected EighthContinentPage CreatePage_2135()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2135");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(2));
        

        eighthContinentPage.AddOption("\"Morgan!\" she cries.", "2140");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2136

    /// <summary>
    /// Builds page "2136", the tier for a count of exactly 3. Visiting it changes mind by +10 and
    /// leads to "2140".
    /// </summary>
    protected EighthContinentPage CreatePage_2136()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2136");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(10));
        

        eighthContinentPage.AddOption("\"Morgan!\" she cries.", "2140");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2137

    /// <summary>
    /// Builds page "2137", the tier for a count of exactly 4. Visiting it changes mind by +20 and
    /// leads to "2140".
    /// </summary>
    protected EighthContinentPage CreatePage_2137()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2137");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(20));


        eighthContinentPage.AddOption("\"Morgan!\" she cries.", "2140");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2138

    /// <summary>
    /// Builds page "2138", the tier for a count above 4. Visiting it changes mind by +30. Only the
    /// option wording differs from the other tiers; the target "2140" is the same.
    /// </summary>
    protected EighthContinentPage CreatePage_2138()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2138");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(30));
        

        eighthContinentPage.AddOption("Continue.", "2140");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2139

    /// <summary>
    /// Builds page "2139". Visiting it changes mind by -7 and body by -8 and names "2130" for body
    /// death. It then offers the same choices as 2134, plus the gloves step. It does not change
    /// "gate" itself, so the tier exits reflect the count the player arrived with.
    /// </summary>
    protected EighthContinentPage CreatePage_2139()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2139");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-7));

        eighthContinentPage.AddPageVisitAction(new AlterBodyPageVisitAction(-8));

        eighthContinentPage.SetBodyDeathPageId("2130");
        

        // Gloves are offered here but not on 2134, because this page is not the gloves step and
        // only hides gloves once "2124" has been visited.
        eighthContinentPage.AddOption("Your gloves will help you hold the gates firm!", "2124",new AndOptionCondition(new PageNotVisitedOptionCondition("2124")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));

        eighthContinentPage.AddOption("Hack the damaged electronic lock?", "2125",new AndOptionCondition(new PageNotVisitedOptionCondition("2134")
                                                                                                                                                             ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));

        eighthContinentPage.AddOption("Use your rope to lash the gate closed?", "2126",new AndOptionCondition(new PageNotVisitedOptionCondition("2126")
                                                                                                                                                          ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));

        eighthContinentPage.AddOption("Slide the crowbar through the latch assembly?", "2127",new AndOptionCondition(new PageNotVisitedOptionCondition("2127")
                                                                                                                                                              ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));

        eighthContinentPage.AddOption("Use the earwig pincer as a floor deadbolt?", "2128",new AndOptionCondition(new PageNotVisitedOptionCondition("2128")
                                                                                                                                                                ,new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));

        // This push is tested only against the counter. Example: arriving with a count of 0 and no
        // items leaves this option to "2133" as the only choice.
        eighthContinentPage.AddOption("The gates are not secure yet! Though you may risk fatal injury, perhaps you can hold the insects back?", "2133",new CounterLessThanOptionCondition("gate", 2));

        eighthContinentPage.AddOption("The gate looks like it will probably hold. You can stop now...", "2135",new CounterEqualToOptionCondition("gate", 2));

        eighthContinentPage.AddOption("It is thoroughly secure. Rest at last!", "2136",new CounterEqualToOptionCondition("gate", 3));

        eighthContinentPage.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137",new CounterEqualToOptionCondition("gate", 4));

        eighthContinentPage.AddOption("To do any more would just be showing off...", "2138",new CounterMoreThanOptionCondition("gate", 4));

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2140

    /// <summary>
    /// Builds page "2140". The four differently worded questions all target "2141" and carry no
    /// conditions or visit actions, so the choice changes no state on this page.
    /// </summary>
    protected EighthContinentPage CreatePage_2140()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2140");
        

        eighthContinentPage.AddOption("\"Where?\"", "2141");

        eighthContinentPage.AddOption("\"What about dad?\"", "2141");

        eighthContinentPage.AddOption("\"What do you mean they left you?\"", "2141");

        eighthContinentPage.AddOption("\"How bad is your leg?\"", "2141");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2141

    /// <summary>
    /// Builds page "2141". Visiting it changes mind by -5. It offers three unconditional questions
    /// leading to "2142", "2143" and "2144".
    /// </summary>
    protected EighthContinentPage CreatePage_2141()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2141");
        
        eighthContinentPage.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        

        eighthContinentPage.AddOption("\"But what about dad?\"", "2142");

        eighthContinentPage.AddOption("\"Why do you think they left you?\"", "2143");

        eighthContinentPage.AddOption("\"Mum. Your leg?\"", "2144");

        return eighthContinentPage;
    }
#endregion



#region CreatePage_2142

    /// <summary>
    /// Builds page "2142". Visiting it adds 1 to "completionist". It shows a question menu in which
    /// each question is one-shot, "2149" unlocks only after "2148", and the exit "2145" needs both
    /// "2144" and "2149" visited.
    /// </summary>
    protected EighthContinentPage CreatePage_2142()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2142");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));


        eighthContinentPage.AddOption("\"Who do you think your captors were?\"", "2148",new PageNotVisitedOptionCondition("2148"));

        // This follows the chained pattern: the follow-up to "2149" appears only after "2148" has
        // been visited, and disappears once 2149 itself has been visited.
        eighthContinentPage.AddOption("\"Could they have been from the Eighth Continent?\"", "2149",new AndOptionCondition(new PageVisitedOptionCondition("2148")
                                                                                                                                                             ,new PageNotVisitedOptionCondition("2149")));

        // This cross-link to "2143" is one-shot. Page 2143 offers the reverse link to "2142" under
        // the same rule, so each can be entered from the other once. Visiting both adds 2 to
        // "completionist".
        eighthContinentPage.AddOption("\"Why do you think they left you?\"", "2143",new PageNotVisitedOptionCondition("2143"));
        
        eighthContinentPage.AddOption("\"What about your leg?\"", "2144",new PageNotVisitedOptionCondition("2144"));

        // On these menus "2149" is offered only after "2148", so leaving through this option means
        // reaching 2148, 2149 and 2144 first. Until then the menu shrinks as questions are used
        // up.
        eighthContinentPage.AddOption("\"Come on. We need to get you inside.\"", "2145",new AndOptionCondition(new PageVisitedOptionCondition("2144")
                                                                                                                                                                ,new PageVisitedOptionCondition("2149")));
        return eighthContinentPage;
    }
#endregion



#region CreatePage_2143

    /// <summary>
    /// Builds page "2143", which mirrors 2142. It adds 1 to "completionist" and has the same
    /// question rules; it differs in its cross-link back to "2142" and in the wording of the leg
    /// question.
    /// </summary>
    protected EighthContinentPage CreatePage_2143()
    {
        EighthContinentPage eighthContinentPage = new EighthContinentPage("2143");
        
        eighthContinentPage.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        

        eighthContinentPage.AddOption("\"Who do you think your captors were?\"", "2148",new PageNotVisitedOptionCondition("2148"));

        eighthContinentPage.AddOption("\"Could they have been from the Eighth Continent?\"", "2149",new AndOptionCondition(new PageVisitedOptionCondition("2148")
                                                                                                                                                             ,new PageNotVisitedOptionCondition("2149")));

        // This is the one-shot reverse link to "2142". Once both pages have been visited, neither
        // cross-link is offered again.
        eighthContinentPage.AddOption("\"But what about dad?\"", "2142",new PageNotVisitedOptionCondition("2142"));

        eighthContinentPage.AddOption("\"Is that how you injured your leg?\"", "2144",new PageNotVisitedOptionCondition("2144"));

        // This uses the same exit rule as page 2142: "2144" and "2149" must both have been visited
        // before "2145" is offered.
        eighthContinentPage.AddOption("\"Come on. We need to get you inside.\"", "2145",new AndOptionCondition(new PageVisitedOptionCondition("2144")
                                                                                                                                                                ,new PageVisitedOptionCondition("2149")));
        return eighthContinentPage;
    }
#endregion
}

/*
 * Shows a deck chosen by the "id" configuration value as a card fan, with a toggle that maximizes
 * or minimizes the pagelet. If the id is missing, or GetInstance returns null, only the toggle is
 * added.
 */
using System.Collections.Generic;
using UnityEngine;

public class DeckViewerPagelet : FContainerPagelet
{
    protected EighthContinentDeck _deck;
    protected DeckSizedFContainer _deckContainer;

    
    public DeckViewerPagelet() : base(UIConstants.STYLE)
    {
    }

    public override float GetWidth()
    {
        return 280f;
    }

    public override float GetHeight()
    {
        return 320f;
    }

    public override void Start()
    {
        string deckId = null;
        // If the key is absent, TryGetValue leaves deckId null, so no deck is looked up.
        this._configParametersDictionary.TryGetValue("id", out deckId);
        if( deckId != null )
        {
            this._deck = EighthContinentDeck.GetInstance(deckId);
        }

        if( this._deck != null )
        {
            List<Card> cardList = this._deck.GetCardList();
            for( int i = 0; i < cardList.Count; ++i )
            {
                EighthContinentCard card = (EighthContinentCard) cardList[i];
                EighthContinentCardSizedFContainer cardContainer = new EighthContinentCardSizedFContainer(card);
                // Each card gets its own container before the deck container is built, and that
                // container is stored back on the card.
                card.container = cardContainer;
            }

            this._deckContainer = new DeckSizedFContainer(this._deck, null);
            this._deckContainer.ArrangeCardFan();
            // Starts with the first card of the fan selected.
            this._deckContainer.SelectCard(0);

            AddChild(this._deckContainer);
        }

        this._maximizeButton = new ChangeColorToggleButton("maximize", "minimize", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
        this._maximizeButton.x = -110f;
        this._maximizeButton.y = 130f;
        this._maximizeButton.scale = 0.6f;
        this._maximizeButton.SignalRelease += HandleMaximizeButtonRelease;
        AddChild(this._maximizeButton);
    }

    public override void Stop()
    {
    }

    protected void HandleMaximizeButtonRelease(Button button)
    {
        // Disables the toggle before the request, so repeated presses are blocked while it stays
        // disabled.
        this._maximizeButton.isEnabled = false;

        // The choice between maximize and minimize depends on the current _maximized state.
        if( !this._maximized )
        {
            RequestMaximize();
        }
        else
        {
            RequestMinimize();
        }
    }
}

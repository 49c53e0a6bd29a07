using System.Collections.Generic;

/*
 * A deck shown as a fan of cards with the selected card in front, and arrows that step the
 * selection. Tapping a card that is not selected selects it. The cards' containers must exist
 * (EighthContinentDeck.CreateCardContainers) before the fan is made. Nothing here moves by tween,
 * so the fan is never animating.
 */
public class DeckSizedFContainer : SizedFContainer
{
	protected const float SELECTED_CARD_Y = 30f;
	protected const float SELECTED_CARD_SCALE = 0.7f;
	protected const float CARD_SCALE = 0.5f;
	// Cards further than this from the selected card are stacked at this distance
	protected const int MAX_FAN_DISTANCE = 4;

	protected EighthContinentDeck _deck;
	protected Style _style;
	protected int _selectedCardIndex = -1;

	protected Button leftArrowButton;
	protected Button rightArrowButton;

	/// <summary>
	/// A null style means UIConstants.STYLE. No card is selected until SelectCard is called.
	/// </summary>
	public DeckSizedFContainer(EighthContinentDeck deck, Style style)
	{
		_deck = deck;
		_style = style;
		if (_style == null)
		{
			_style = UIConstants.STYLE;
		}

		List<Card> cardList = _deck.GetCardList();
		for (int i = 0; i < cardList.Count; i++)
		{
			EighthContinentCard card = (EighthContinentCard) cardList[i];
			if (card.container != null)
			{
				card.container.button.SignalRelease += HandleCardSignalRelease;
			}
		}

		CreateLeftAndRightArrowButtons();
	}

	public override float GetWidth() { return 280f; }
	public override float GetHeight() { return 320f; }

	/// <summary>
	/// -1 when no card is selected.
	/// </summary>
	public int selectedCardIndex
	{
		get {return _selectedCardIndex;}
	}

	public bool isAnimating
	{
		get {return false;}
	}

	/// <summary>
	/// Puts every card's container back into the fan (a fight takes the played card out and moves
	/// it), resetting its position, scale, rotation and alpha: the selected card (or the first)
	/// in front, the others spread behind it to either side. The arrows stay on top.
	/// </summary>
	public void ArrangeCardFan()
	{
		List<Card> cardList = _deck.GetCardList();

		int centreIndex = _selectedCardIndex;
		if (centreIndex < 0 || centreIndex >= cardList.Count)
		{
			centreIndex = 0;
		}

		// The furthest cards first, so that nearer cards are drawn over them
		for (int distance = cardList.Count - 1; distance > 0; distance--)
		{
			PlaceCard(cardList, centreIndex - distance, -distance);
			PlaceCard(cardList, centreIndex + distance, distance);
		}
		PlaceCard(cardList, centreIndex, 0);

		if (leftArrowButton != null)
		{
			AddChild(leftArrowButton);
		}
		if (rightArrowButton != null)
		{
			AddChild(rightArrowButton);
		}
	}

	/// <summary>
	/// Selects the card and brings it to the front of the fan. An index outside the deck (or an
	/// empty deck) leaves no card selected (-1).
	/// </summary>
	public virtual void SelectCard(int index)
	{
		if (index < 0 || index >= _deck.GetCardList().Count)
		{
			_selectedCardIndex = -1;
			return;
		}

		_selectedCardIndex = index;
		ArrangeCardFan();
	}

	protected virtual void CreateLeftAndRightArrowButtons()
	{
		leftArrowButton = new ChangeColorButton("arrow_left", _style.color, _style.pressedColor);
		leftArrowButton.x = -110f;
		leftArrowButton.y = -10f;
		leftArrowButton.scale = 50f / leftArrowButton.backgroundSprite.element.sourceSize.x;
		leftArrowButton.SignalRelease += HandleLeftArrowButtonSignalRelease;
		AddChild(leftArrowButton);

		rightArrowButton = new ChangeColorButton("arrow_right", _style.color, _style.pressedColor);
		rightArrowButton.x = 110f;
		rightArrowButton.y = -10f;
		rightArrowButton.scale = 50f / rightArrowButton.backgroundSprite.element.sourceSize.x;
		rightArrowButton.SignalRelease += HandleRightArrowButtonSignalRelease;
		AddChild(rightArrowButton);
	}

	protected void HandleLeftArrowButtonSignalRelease(Button button)
	{
		if (_selectedCardIndex > 0)
		{
			SelectCard(_selectedCardIndex - 1);
		}
	}

	protected void HandleRightArrowButtonSignalRelease(Button button)
	{
		if (_selectedCardIndex < _deck.GetCardList().Count - 1)
		{
			SelectCard(_selectedCardIndex + 1);
		}
	}

	/// <summary>
	/// Subscribed after any handler the fan's user added before making the fan, so a fight sees a
	/// tap on an unselected card before it becomes selected. A card that has been taken out of the
	/// fan (a fight's played card) is left alone.
	/// </summary>
	protected void HandleCardSignalRelease(Button button)
	{
		List<Card> cardList = _deck.GetCardList();
		for (int i = 0; i < cardList.Count; i++)
		{
			EighthContinentCardSizedFContainer container = ((EighthContinentCard) cardList[i]).container;
			if (container != null && container.button == button)
			{
				if (container.container == this && i != _selectedCardIndex)
				{
					SelectCard(i);
				}
				return;
			}
		}
	}

	/// <summary>
	/// offset is the card's place relative to the selected card (0), negative to the left.
	/// </summary>
	protected void PlaceCard(List<Card> cardList, int index, int offset)
	{
		if (index < 0 || index >= cardList.Count)
		{
			return;
		}

		EighthContinentCardSizedFContainer container = ((EighthContinentCard) cardList[index]).container;
		AddChild(container);
		container.alpha = 1f;

		if (offset == 0)
		{
			container.x = 0;
			container.y = SELECTED_CARD_Y;
			container.scale = SELECTED_CARD_SCALE;
			container.rotation = 0;
			return;
		}

		int distance = offset;
		int side = 1;
		if (offset < 0)
		{
			distance = -offset;
			side = -1;
		}
		if (distance > MAX_FAN_DISTANCE)
		{
			distance = MAX_FAN_DISTANCE;
		}

		container.x = side * (25f + 15f * distance);
		container.y = SELECTED_CARD_Y - 5f * distance;
		container.scale = CARD_SCALE;
		container.rotation = side * 5f * distance;
	}
}

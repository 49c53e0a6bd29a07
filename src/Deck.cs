using System.Collections.Generic;

/*
 * A fighter's combat cards, in order. Nothing draws or shuffles: every card is on show and any
 * ready card may be played. A deck knows the fighter who holds it (set by Participant.deck).
 */
public class Deck
{
	protected List<Card> _cardList = new List<Card>();
	protected CardFactory _cardFactory;

	public Participant owner;

	public Deck()
	{
	}

	public void Add(Card card)
	{
		card.deck = this;
		_cardList.Add(card);
	}

	/// <summary>
	/// Removes the first card with the id.
	/// </summary>
	public void Remove(string cardId)
	{
		for (int i = 0; i < _cardList.Count; i++)
		{
			if (_cardList[i].id == cardId)
			{
				_cardList.RemoveAt(i);
				return;
			}
		}
	}

	public bool Contains(string cardId)
	{
		for (int i = 0; i < _cardList.Count; i++)
		{
			if (_cardList[i].id == cardId)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The deck's own list, not a copy.
	/// </summary>
	public List<Card> GetCardList()
	{
		return _cardList;
	}

	public void RemoveCardsThatDoNotApplyToOpponent(string opponentParticipantId)
	{
		for (int i = _cardList.Count - 1; i >= 0; i--)
		{
			if (!_cardList[i].AppliesToOpponent(opponentParticipantId))
			{
				_cardList.RemoveAt(i);
			}
		}
	}

	public virtual void Save(string keyPrefix)
	{
	}

	public virtual void Load(string keyPrefix)
	{
	}
}

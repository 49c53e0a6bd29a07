using System.Collections.Generic;

/*
 * A fight AI that, intelligence times in a hundred, plays the ready card that scores best and
 * otherwise a random ready card. A higher bias (-1..2) weighs damage more against defence.
 */
public class ThinkingFightAI : FightAI
{
	protected int _intelligence;
	protected int _bias;

	public ThinkingFightAI(int intelligence, int bias)
	{
		_intelligence = intelligence;
		_bias = bias;
	}

	public Card SelectAttackingCard(Participant self, Participant other)
	{
		return SelectCard(self, null);
	}

	public Card SelectDefendingCard(Participant self, Participant other, Card attackingCard)
	{
		return SelectCard(self, attackingCard);
	}

	/// <summary>
	/// With no attacking card the card attacks; otherwise it defends against that card.
	/// </summary>
	protected Card SelectCard(Participant self, Card attackingCard)
	{
		List<Card> readyCardList = GetReadyCardList(self);
		if (readyCardList.Count == 0)
		{
			return self.deck.GetCardList()[0];
		}
		if (UnityEngine.Random.Range(0, 100) >= _intelligence)
		{
			return readyCardList[UnityEngine.Random.Range(0, readyCardList.Count)];
		}

		Card bestCard = null;
		int bestScore = 0;
		for (int i = 0; i < readyCardList.Count; i++)
		{
			int score = attackingCard == null ? GetAttackScore(readyCardList[i]) : GetDefenceScore(readyCardList[i], attackingCard);
			if (bestCard == null || score > bestScore)
			{
				bestCard = readyCardList[i];
				bestScore = score;
			}
		}
		return bestCard;
	}

	/// <summary>
	/// Cards with uses left and no rest to wait out.
	/// </summary>
	protected List<Card> GetReadyCardList(Participant self)
	{
		List<Card> result = new List<Card>();
		List<Card> cardList = self.deck.GetCardList();
		for (int i = 0; i < cardList.Count; i++)
		{
			if (cardList[i].remainingUses != 0 && cardList[i].cooldownRemaining == 0)
			{
				result.Add(cardList[i]);
			}
		}
		return result;
	}

	protected int GetAttackScore(Card card)
	{
		return (3 + _bias) * card.damage + card.protection + card.speed;
	}

	/// <summary>
	/// Damage the card would deal back, less the damage it would let through, as Round works them out.
	/// </summary>
	protected int GetDefenceScore(Card card, Card attackingCard)
	{
		int damageTaken = attackingCard.damage - card.protection;
		if (damageTaken < 0)
		{
			damageTaken = 0;
		}
		int damageDealt = 0;
		if (card.speed > attackingCard.speed)
		{
			damageDealt = card.damage - attackingCard.protection;
			if (damageDealt < 0)
			{
				damageDealt = 0;
			}
		}
		return (3 + _bias) * damageDealt - 3 * damageTaken;
	}
}

using System.Collections.Generic;

/*
 * Works out what happens when the attacker's card meets the defender's card, as a list of events:
 * 1. both cards' before-hit effects (attacker's first), which change the cards at once so that the
 *    hits below meet the changed cards;
 * 2. the attacker's hit: its damage less the defending card's defence, or a block at 0 or less;
 *    then its during-hit effect, and its after-hit effect if the hit drew blood;
 * 3. if the defending card is faster, its counter-hit, worked out the same way.
 * An effect takes place only if its condition holds. FightingMiniGame applies the other events when
 * it shows them.
 */
public class Round
{
	protected List<RoundEvent> _roundEventList = new List<RoundEvent>();

	public Round(Card attackingCard, Card defendingCard)
	{
		AddBeforeHitEffectEvent(attackingCard, defendingCard);
		AddBeforeHitEffectEvent(defendingCard, attackingCard);

		AddHitEvents(attackingCard, defendingCard);

		if (defendingCard.speed > attackingCard.speed)
		{
			AddHitEvents(defendingCard, attackingCard);
		}
	}

	public List<RoundEvent> GetRoundEventList()
	{
		return _roundEventList;
	}

	protected void AddHitEvents(Card hittingCard, Card hitCard)
	{
		RoundEvent roundEvent = new RoundEvent();
		roundEvent.affectedParticipant = hitCard.deck.owner;

		int damage = hittingCard.damage - hitCard.protection;
		if (damage > 0)
		{
			roundEvent.bodyPointEffect = -damage;
			roundEvent.message = "'" + hittingCard.name + "' hits " + hitCard.deck.owner.shortName + " for " + damage + "!";
		}
		else
		{
			roundEvent.attackBlocked = true;
			roundEvent.message = hitCard.deck.owner.shortName + " blocks '" + hittingCard.name + "'!";
		}
		_roundEventList.Add(roundEvent);

		AddEffectEvent(hittingCard.duringHitEffect, hittingCard, hitCard);
		if (damage > 0)
		{
			AddEffectEvent(hittingCard.afterHitEffect, hittingCard, hitCard);
		}
	}

	// The card changes now; its event only shows the change.
	protected void AddBeforeHitEffectEvent(Card ownCard, Card otherCard)
	{
		RoundEvent roundEvent = AddEffectEvent(ownCard.beforeHitEffect, ownCard, otherCard);
		if (roundEvent != null)
		{
			roundEvent.cardEffect.result.AlterCard(roundEvent.affectedCard);
			roundEvent.cardEffect = null;
			roundEvent.isCardContainerUpdateRequired = true;
		}
	}

	protected RoundEvent AddEffectEvent(Effect effect, Card ownCard, Card otherCard)
	{
		if (effect == null)
		{
			return null;
		}
		if (effect.condition != null && !effect.condition.IsMet(ownCard, otherCard))
		{
			return null;
		}

		Card affectedCard = ownCard;
		if (effect.appliesTo == Effect.APPLIES_TO_OPPONENT)
		{
			affectedCard = otherCard;
		}

		RoundEvent roundEvent = new RoundEvent();
		roundEvent.affectedParticipant = affectedCard.deck.owner;
		roundEvent.affectedCard = affectedCard;
		roundEvent.cardEffect = effect;
		roundEvent.soundEffectResourceId = effect.soundEffectResourceId;
		roundEvent.message = "'" + ownCard.name + "': " + effect.result.description;
		_roundEventList.Add(roundEvent);
		return roundEvent;
	}
}

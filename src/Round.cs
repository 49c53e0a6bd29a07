using System.Collections.Generic;

/*
 * Works out what happens when the attacker's card meets the defender's card, as a list of events:
 * 1. both cards' before-hit effects (attacker's first);
 * 2. the attacker's hit: its damage less the defending card's defence, or a block at 0 or less;
 *    then its during-hit effect, and its after-hit effect if the hit drew blood;
 * 3. if the defending card is faster, its counter-hit, worked out the same way.
 * An effect takes place only if its condition holds. Nothing is changed here: FightingMiniGame
 * applies each event when it shows it.
 */
public class Round
{
	protected List<RoundEvent> _roundEventList = new List<RoundEvent>();

	public Round(Card attackingCard, Card defendingCard)
	{
		AddEffectEvent(attackingCard.beforeHitEffect, attackingCard, defendingCard);
		AddEffectEvent(defendingCard.beforeHitEffect, defendingCard, attackingCard);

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

	protected void AddEffectEvent(Effect effect, Card ownCard, Card otherCard)
	{
		if (effect == null)
		{
			return;
		}
		if (effect.condition != null && !effect.condition.IsMet(ownCard, otherCard))
		{
			return;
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
	}
}

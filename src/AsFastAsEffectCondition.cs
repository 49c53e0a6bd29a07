/*
 * Effect condition that holds when the card is at least as fast as the other card.
 */
public class AsFastAsEffectCondition : EffectCondition
{
	public AsFastAsEffectCondition()
	{
		description = "If as fast as opponent";
	}

	public override bool IsMet(Card ownCard, Card otherCard)
	{
		return ownCard.speed >= otherCard.speed;
	}
}

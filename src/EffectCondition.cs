/*
 * When an effect takes place, judged on the two cards of a round before it is played out.
 */
public abstract class EffectCondition
{
	public string description;

	public abstract bool IsMet(Card ownCard, Card otherCard);
}

/*
 * Effect condition that always holds.
 */
public class AlwaysEffectCondition : EffectCondition
{
	public AlwaysEffectCondition()
	{
		description = "Always";
	}

	public override bool IsMet(Card ownCard, Card otherCard)
	{
		return true;
	}
}

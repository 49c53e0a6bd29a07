/*
 * Effect result that adds to a card's defence (protection), never below 0.
 */
public class AlterCardProtectionEffectResult : EffectResult
{
	protected int _amount;

	public AlterCardProtectionEffectResult(int amount, string target)
	{
		_amount = amount;
		// A negative amount already carries its minus sign, so only 0 and up get a "+".
		if (amount < 0)
		{
			description = amount + " to " + target + " Defence";
		}
		else
		{
			description = "+" + amount + " to " + target + " Defence";
		}
	}

	public override bool AlterCard(Card card)
	{
		int oldProtection = card.protection;
		card.protection = card.protection + _amount;
		if (card.protection < 0)
		{
			card.protection = 0;
		}
		// Compared with the value before clamping: protection 1 given -3 ends at 0 and returns
		// true; 0 given -3 returns false.
		return card.protection != oldProtection;
	}
}

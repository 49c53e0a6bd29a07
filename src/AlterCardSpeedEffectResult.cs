/*
 * Effect result that adds to a card's speed, kept within Card.SPEED_NAMES.
 */
public class AlterCardSpeedEffectResult : EffectResult
{
	protected int _amount;

	public AlterCardSpeedEffectResult(int amount, string target)
	{
		_amount = amount;
		// A negative amount already prints its minus sign, so only 0 and up get a "+".
		if (amount < 0)
		{
			description = amount + " to " + target + " Speed";
		}
		else
		{
			description = "+" + amount + " to " + target + " Speed";
		}
	}

	public override bool AlterCard(Card card)
	{
		int oldSpeed = card.speed;
		card.speed = card.speed + _amount;
		if (card.speed < 0)
		{
			card.speed = 0;
		}
		// SPEED_NAMES has three entries, so speed stays within 0 to 2; Medium (1) given +4 ends at
		// Fast (2).
		if (card.speed > Card.SPEED_NAMES.Length - 1)
		{
			card.speed = Card.SPEED_NAMES.Length - 1;
		}
		// False when clamping cancels the change, e.g. a Fast card given +1.
		return card.speed != oldSpeed;
	}
}

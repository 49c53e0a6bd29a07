/*
 * One thing that happens in a round, shown and applied by FightingMiniGame in turn: a hit (body
 * points, or a block), or a card effect on a card. affectedParticipant is the fighter hit, or the
 * owner of the card an effect changes.
 */
public class RoundEvent
{
	public Participant affectedParticipant;
	public int bodyPointEffect;
	public bool attackBlocked;
	public Card affectedCard;
	public Effect cardEffect;
	public bool isCardContainerUpdateRequired;
	public string soundEffectResourceId;

	// Set by Round
	public string message;

	public string GetDisplayString()
	{
		return message;
	}
}

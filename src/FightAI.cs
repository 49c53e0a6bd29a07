/*
 * How the computer picks its card: to attack, or to defend after seeing the attacking card.
 * Neither ever returns null.
 */
public interface FightAI
{
	Card SelectAttackingCard(Participant self, Participant other);
	Card SelectDefendingCard(Participant self, Participant other, Card attackingCard);
}

/// <summary>
/// Defines an enemy-specific fast card with an earwig icon, 2 damage, 2 protection, 2 uses and 3
/// rounds of rest. After a hit, under an AsFastAsEffectCondition, it passes -1 to an
/// AlterCardSpeedEffectResult on the opponent.
/// </summary>
public class GoForTheHeadCard : EighthContinentCard
{
	public GoForTheHeadCard()
	{
		id = "go_for_the_head";
		name = "Go for the Head";
		label = "Go for\nthe Head";
		description = "Antennea and brains: two good reasons to\ntarget the head. ";
		type = Card.CombatTypes.ENEMY_SPECIFIC;
		damage = 2;
		protection = 2;
		speed = Card.SPEED_FAST;
		maxUses = 2;
		cooldown = 3;
		iconElementName = "earwig";
		
		afterHitEffect = new Effect();
		afterHitEffect.appliesTo = Effect.APPLIES_TO_OPPONENT;
		afterHitEffect.result = new AlterCardSpeedEffectResult(-1, "opponent's");
		afterHitEffect.condition = new AsFastAsEffectCondition();
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId)
	{
		// Only the five earwig participant ids match. Other insects listed for GoForTheGapsCard,
		// such as giant_moth, return false here.
		if ("earwig_nymphs".Equals(opponentParticipantId)
			|| "weak_female_earwig".Equals(opponentParticipantId)
			|| "strong_female_earwig".Equals(opponentParticipantId)
			|| "weak_male_earwig".Equals(opponentParticipantId)
			|| "strong_male_earwig".Equals(opponentParticipantId))
		{
			return true;
		}
		return false;
	}
}

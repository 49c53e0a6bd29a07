/// <summary>
/// Defines an enemy-specific fast card with 3 damage, no protection, 2 uses and 3 rounds of rest.
/// Its after-hit effect, under an AlwaysEffectCondition, passes -2 to an
/// AlterCardProtectionEffectResult on the opponent and names a splat sound resource.
/// AppliesToOpponent limits the card to a fixed list of insect participant ids.
/// </summary>
public class GoForTheGapsCard : EighthContinentCard
{
	public GoForTheGapsCard()
	{
		id = "go_for_the_gaps";
		name = "Go For The Gaps";
		label = "Go For\nThe Gaps";
		description = "Target the weak spots in the insect's exoskeleton.";
		type = Card.CombatTypes.ENEMY_SPECIFIC;
		damage = 3;
		protection = 0;
		speed = Card.SPEED_FAST;
		maxUses = 2;
		cooldown = 3;
		
		afterHitEffect = new Effect();
		afterHitEffect.appliesTo = Effect.APPLIES_TO_OPPONENT;
		afterHitEffect.result = new AlterCardProtectionEffectResult(-2, "opponent's");
		afterHitEffect.condition = new AlwaysEffectCondition();
		
		afterHitEffect.soundEffectResourceId = "sounds/scavange/bloody_guts_splat_004";
	}
	
	public override bool AppliesToOpponent(string opponentParticipantId)
	{
		// Equals is called on each literal, so a null id matches nothing and returns false. Ids
		// must match exactly, case included.
		if ("earwig_nymphs".Equals(opponentParticipantId)
			|| "weak_female_earwig".Equals(opponentParticipantId)
			|| "strong_female_earwig".Equals(opponentParticipantId)
			|| "weak_male_earwig".Equals(opponentParticipantId)
			|| "strong_male_earwig".Equals(opponentParticipantId)
			|| "giant_moth".Equals(opponentParticipantId)
			|| "weak_crane_fly".Equals(opponentParticipantId) 
			|| "normal_crane_fly".Equals(opponentParticipantId)
			|| "strong_crane_fly".Equals(opponentParticipantId)
			|| "dust_mites".Equals(opponentParticipantId)
			|| "centipede".Equals(opponentParticipantId))
		{
			return true;
		}
		return false;
	}
}

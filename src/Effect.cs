/*
 * A card effect: what it changes (result), on whose card (appliesTo), when (condition, null means
 * always) and the sound it makes.
 */
public class Effect
{
	public const int APPLIES_TO_SELF = 0;
	public const int APPLIES_TO_OPPONENT = 1;

	public int appliesTo = APPLIES_TO_SELF;
	public EffectResult result;
	public EffectCondition condition;
	public string soundEffectResourceId;
}

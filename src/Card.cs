/*
 * A combat card: its stats, uses and rest, and up to three effects. A card knows the deck it is in,
 * and through it the fighter who plays it, so that a round can name who is hit.
 */
public class Card
{
	public enum CombatTypes
	{
		NORMAL,
		VENUE,
		ENEMY_SPECIFIC
	}

	public const int SPEED_SLOW = 0;
	public const int SPEED_MEDIUM = 1;
	public const int SPEED_FAST = 2;

	public static string[] SPEED_NAMES = new string[] { "Slow", "Medium", "Fast" };

	public string id;
	public string name;
	public string label;
	public string description;
	public CombatTypes type = CombatTypes.NORMAL;

	public int damage;
	public int protection;
	public int speed = SPEED_MEDIUM;

	// -1 means unlimited
	public int remainingUses = -1;
	public int cooldown;
	public int cooldownRemaining;

	public Effect beforeHitEffect;
	public Effect duringHitEffect;
	public Effect afterHitEffect;

	// Set by Deck.Add
	public Deck deck;

	protected int _maxUses = -1;

	/// <summary>
	/// -1 means unlimited. Setting it also refills the remaining uses, because cards set it in their
	/// constructors.
	/// </summary>
	public int maxUses
	{
		get {return _maxUses;}
		set
		{
			_maxUses = value;
			remainingUses = value;
		}
	}

	public virtual bool AppliesToOpponent(string opponentParticipantId)
	{
		return true;
	}

	/// <summary>
	/// One round of rest passes; true when the card has just become ready.
	/// </summary>
	public bool Cooldown()
	{
		cooldownRemaining--;
		return cooldownRemaining == 0;
	}

	public virtual void UpdateAppearance()
	{
	}
}

/*
 * What an effect does to a card. The change lasts for the rest of the fight.
 */
public abstract class EffectResult
{
	public string description;

	/// <summary>
	/// Changes the card; true if anything changed.
	/// </summary>
	public abstract bool AlterCard(Card card);
}

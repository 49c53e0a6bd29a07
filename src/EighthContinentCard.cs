/*
 * The game's combat card: adds an icon, an attack sound and the container that draws it.
 */
public class EighthContinentCard : Card
{
	public string iconElementName;
	public string attackSoundEffectResourceId;
	public EighthContinentCardSizedFContainer container;

	public void ShowUsesParticle(string text)
	{
		if (container != null)
		{
			container.ShowUsesParticle(text);
		}
	}

	public override void UpdateAppearance()
	{
		if (container != null)
		{
			container.UpdateLayout();
		}
	}
}

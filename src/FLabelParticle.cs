/// <summary>
/// A text particle whose label stays fully opaque for half its life, then fades out.
/// </summary>
public class FLabelParticle : FutileParticle
{
	protected FLabel _label;

	public FLabelParticle(string fontName, string text)
	{
		_label = new FLabel(fontName, text);
		_container.AddChild(_label);
	}
	
	override public void Update(float seconds)
	{
		base.Update(seconds);
		
		float ageFraction = GetAgeFraction();
		
		if(ageFraction > 0.5f) {
			// An age fraction of 0.75 gives alpha 0.5, and 1.0 gives 0.
			_label.alpha = 2.0f - 2.0f * ageFraction;
		}
		else {
			_label.alpha = 1.0f;
		}
	}

	public FLabel label
	{
		get {return _label;}
	}
	
}

/// <summary>
/// A sprite particle whose container fades linearly from maxAlpha to zero as it ages, with maxAlpha
/// clamped to 0..1.
/// </summary>
public class FadingFSpriteParticle : FSpriteParticle
{
	protected float _maxAlpha = 1.0f;
	
	public FadingFSpriteParticle(string elementName) : base(elementName)
	{
	}

	override public void Start()
	{
		base.Start();
		
		// Opacity stays full until the first Update applies maxAlpha.
		_container.alpha = 1.0f;
	}
	
	override public void Update(float seconds)
	{
		base.Update(seconds);
		
		_container.alpha = _maxAlpha * (1.0f - GetAgeFraction());
	}

	public float maxAlpha
	{
		get{return _maxAlpha;}
		set{
			_maxAlpha = value;
			if(_maxAlpha > 1.0f) {
				_maxAlpha = 1.0f;
			}
			else if(_maxAlpha < 0.0f) {
				_maxAlpha = 0.0f;
			}
		}
	}
	
}

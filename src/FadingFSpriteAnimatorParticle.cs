/// <summary>
/// An animator particle whose container fades linearly from maxAlpha to zero as its age fraction
/// grows, with maxAlpha clamped to 0..1.
/// </summary>
public class FadingFSpriteAnimatorParticle : FSpriteAnimatorParticle
{
	protected float _maxAlpha = 1.0f;
	
	public FadingFSpriteAnimatorParticle(FSpriteAnimator animator) : base(animator)
	{
	}

	override public void Start()
	{
		base.Start();
		
		_container.alpha = 1.0f;
	}
	
	override public void Update(float seconds)
	{
		base.Update(seconds);
		
		// An age fraction of 0.25 with maxAlpha 0.8 gives alpha 0.6.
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

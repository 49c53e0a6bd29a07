/// <summary>
/// A sprite particle driven by an animator that is pointed at the particle's own sprite. The
/// animation rewinds on each Start, and the particle dies when the animation finishes.
/// </summary>
public class FSpriteAnimatorParticle : FSpriteParticle
{
	protected FSpriteAnimator _animator;
	
	public FSpriteAnimatorParticle(FSpriteAnimator animator) : base (animator.GetCurrentFrame())
	{
		_animator = animator;
		_animator.target = _sprite;
	}

	override public void Start()
	{
		base.Start();
		
		_animator.Rewind();
	}
	
	override public void Update(float seconds)
	{
		base.Update(seconds);
		
		// Stretches the animation over maxAge: with maxAge 2 and a 1-second animation, each real
		// second advances it by 0.5.
		_animator.Update(seconds / (maxAge / _animator.animation.totalDuration));
	}

	public FSpriteAnimator animator
	{
		get { return _animator;}
	}
	
	override public float GetAgeFraction()
	{
		if(_animator.maxLoops == -1 ||  _animator.animation.totalDuration == 0) {
			return 0;
		}
		
		if(_animator.maxLoops > 1) {
			return age / (maxAge * _animator.maxLoops);
		}
		
		return _animator.currentTime / _animator.animation.totalDuration;
	}
	
	override public bool IsAlive()
	{
		if(_animator.IsFinished()) {
			return false;
		}
		
		return true;
	}
}

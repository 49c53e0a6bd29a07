/// <summary>
/// Its Update override has an empty body, so the base Update never runs through this type and the
/// frame does not advance.
/// </summary>
public class OneFrameFSpriteAnimator : FSpriteAnimator
{
	public OneFrameFSpriteAnimator(FSpriteAnimation animation) : base(animation)
	{
	}
	
	public override void Update(float seconds)
	{
	}
}

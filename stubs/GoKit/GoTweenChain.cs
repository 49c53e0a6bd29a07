/*
 * Stand-in for GoKit's GoTweenChain: runs its tweens one after another once played. Each tween
 * captures its start values when its turn comes, and its own onComplete runs when it ends.
 */
public class GoTweenChain : AbstractGoTweenCollection
{
	private int _current;

	public GoTweenChain()
	{
	}

	public GoTweenChain append(AbstractGoTween item)
	{
		_tweens.Add(item);
		return this;
	}

	public GoTweenChain appendDelay(float delay)
	{
		// A pause is a tween of that length with no target and no properties.
		_tweens.Add(new GoTween(null, delay, new GoTweenConfig()));
		return this;
	}

	internal override bool advance(float deltaTime, out float leftover)
	{
		// Time one tween does not need goes on to the next in the same frame.
		while(_current < _tweens.Count) {
			if(!_tweens[_current].advance(deltaTime, out deltaTime)) {
				leftover = 0;
				return false;
			}
			_current++;
		}
		leftover = deltaTime;
		return true;
	}
}

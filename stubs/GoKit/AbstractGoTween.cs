/*
 * Stand-in for GoKit's AbstractGoTween: what tweens and chains share. play() hands it to Go to run;
 * destroy() stops it without its onComplete and is harmless once it has finished.
 */
public abstract class AbstractGoTween
{
	public int id { get; set; }

	/// <summary>
	/// Kept for the callers; a finished tween always leaves Go here, since nothing replays it.
	/// </summary>
	public bool autoRemoveOnComplete { get; set; } = true;

	public void play()
	{
		Go.addTween(this);
	}

	public void destroy()
	{
		Go.removeTween(this);
	}

	/// <summary>
	/// Moves the tween on by deltaTime. Returns true once it has finished; leftover is then the
	/// part of deltaTime it did not need.
	/// </summary>
	internal abstract bool advance(float deltaTime, out float leftover);
}

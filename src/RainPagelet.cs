/*
 * Adds rain to the weather pagelet. While the effect is on and the pagelet is not suspended, it
 * spawns raindrops through RainManager at short random intervals. It also keeps a looping rain
 * sound running in step with start, suspend, resume, stop and the on/off toggle.
 */
using System;

public class RainPagelet : WeatherPagelet
{
	public RainPagelet()
	{
	}
	
	public override void Start ()
	{
		if (isWeatherEffectOn) {
			StartRainSound ();
		}
		base.Start ();
	}
	
	public override void Suspend ()
	{
		if (isWeatherEffectOn) {
			StopRainSound ();
		}
		base.Suspend();
	}
	
	public override void Resume ()
	{
		if (isWeatherEffectOn) {
			StartRainSound ();
		}
		base.Resume();
	}
	
	public override void Stop ()
	{
		if (isWeatherEffectOn) {
			StopRainSound ();
		}
		base.Stop ();
	}
	
	public override void HandleUpdate ()
	{
		if (!_isSuspended) {
			if (!isWeatherEffectOn) {
				return;
			}
			nextRaindropCountdown -= UnityEngine.Time.deltaTime;
			if (nextRaindropCountdown <= 0) {
				float r = (UIConstants.GAME_WIDTH+UIConstants.GAME_HEIGHT)*0.00015f;
				float x = (UIConstants.GAME_WIDTH+UIConstants.GAME_HEIGHT)*0.5f;
				float multiplier = 200f;
				float x2 = multiplier + UnityEngine.Random.Range (-2f, 2f);
				RainManager.INSTANCE.AddRaindrop (r, x, x2);
				// The next drop comes in 0.03 to 0.06 seconds, roughly 17 to 33 drops per second,
				// but never more than one per frame.
				nextRaindropCountdown = UnityEngine.Random.Range (0.03f, 0.06f);
			}
		}
	}
	
	protected override void HandleOnOffButtonSignalRelease (Button button)
	{
		base.HandleOnOffButtonSignalRelease (button);
		// The flag is read after the base handler runs, so the sound follows the new state.
		if (!isWeatherEffectOn) {
			StopRainSound ();
		} else {
			StartRainSound ();
		}
	}
	
	protected void StartRainSound ()
	{
		rainSoundLoopId = _soundPlayer.StartLoopFade ("sounds/rain", 2.0f, 0.5f);
	}
	
	protected void StopRainSound ()
	{
		_soundPlayer.StopLoopFade (rainSoundLoopId, 2.0f);
	}
	
	/// <summary>
	/// The id returned by StartLoopFade, needed to stop that same loop.
	/// </summary>
	protected int rainSoundLoopId;
	
	protected float nextRaindropCountdown;
}

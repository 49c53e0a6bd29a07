/*
 * Runs the base animation until it reports finished, then waits a random pause and rewinds so it
 * plays again. A countdown of -1 means no pause has been drawn yet.
 */
using System;
using UnityEngine;

public class SporadicRepeatingFSpriteAnimator : FSpriteAnimator
{
	protected float rand;
	protected float add;
	
	protected float restartAnimationCountdown = -1;
	
	public SporadicRepeatingFSpriteAnimator(FSpriteAnimation animation, float pauseMinSeconds, float pauseMaxSeconds) : base(animation, 1)
	{
		// The pause is add plus a value drawn in 0..rand, e.g. min 2 and max 5 give 2 + 0..3, so 2
		// to 5 seconds.
		rand = pauseMaxSeconds - pauseMinSeconds;
		add = pauseMinSeconds;
	}
	
	public override void Update(float seconds)
	{
		if (IsFinished())
		{
			// The pause is drawn on the first finished Update, so counting down starts on the next
			// call.
			if (restartAnimationCountdown == -1)
			{
				restartAnimationCountdown = UnityEngine.Random.Range(0f, rand) + add;
			}
			else
			{
				restartAnimationCountdown -= seconds;
				
				if (restartAnimationCountdown < 0)
				{
					Rewind();
					restartAnimationCountdown = -1;
				}
			}
		}
		else
		{		
			base.Update(seconds);
		}
	}
}

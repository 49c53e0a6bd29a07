using System;
using UnityEngine;

public class RandomNextFrameFSpriteAnimator : FSpriteAnimator
{
	public RandomNextFrameFSpriteAnimator(FSpriteAnimation animation) : base(animation)
	{
		// start at random frame
		SkipToFrame(UnityEngine.Random.Range(0, animation.GetFrameCount()));
	}
	
	public override void Update(float seconds)
	{
		int oldFrameIndex = _currentFrameIndex;
		
		base.Update(seconds);
		
		// if we're on the next frame, jump to any other random frame (but not the same)
		if (!_currentFrameIndex.Equals(oldFrameIndex))
		{
			int nextFrameIndex = oldFrameIndex + 1 + UnityEngine.Random.Range(0, _animation.GetFrameCount() - 1);
			if (nextFrameIndex >= _animation.GetFrameCount())
			{
				nextFrameIndex -= _animation.GetFrameCount();
			}
			
			SkipToFrame(nextFrameIndex);
		}
	}
}

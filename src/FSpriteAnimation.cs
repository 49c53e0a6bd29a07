// A sequence of atlas element names, each shown for its own number of seconds.
using System.Collections.Generic;

public class FSpriteAnimation
{
	protected List<string> _frames;
	protected List<float> _durations;
	protected float _totalDuration;

	public FSpriteAnimation()
	{
		_frames = new List<string>();
		_durations = new List<float>();
		_totalDuration = 0;
	}

	public void AddFrame(string elementName, float duration)
	{
		_frames.Add(elementName);
		_durations.Add(duration);
		_totalDuration += duration;
	}

	public int GetFrameCount()
	{
		return _frames.Count;
	}

	public string GetFrame(int index)
	{
		return _frames[index];
	}

	public float GetFrameDuration(int index)
	{
		return _durations[index];
	}

	// The frame whose interval [start, end) holds the time; times past the end give the last frame.
	public int GetFrameIndexAtTime(float time)
	{
		float frameEnd = 0;
		for (int i = 0; i < _frames.Count; i++)
		{
			frameEnd += _durations[i];
			if (time < frameEnd)
			{
				return i;
			}
		}

		return _frames.Count - 1;
	}

	public float totalDuration
	{
		get
		{
			return _totalDuration;
		}
	}
}

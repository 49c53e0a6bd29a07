public class FSpriteAnimator
{
	public const int LOOP_FOREVER = -1;

	protected FSpriteAnimation _animation;
	protected float _currentTime;
	protected int _currentFrameIndex;
	protected int _maxLoops;
	protected int _currentLoop;
	protected FSprite _target;
	protected float _speedFactor;

	public FSpriteAnimator(FSpriteAnimation animation) : this(animation, LOOP_FOREVER)
	{
	}

	public FSpriteAnimator(FSpriteAnimation animation, int maxLoops)
	{
		_animation = animation;
		_currentTime = 0;
		_currentFrameIndex = 0;
		_maxLoops = maxLoops;
		_currentLoop = 0;
		_speedFactor = 1;
	}

	public virtual void Update(float seconds)
	{
		if (IsFinished())
		{
			return;
		}
		
		seconds *= _speedFactor;
		
		_currentTime += seconds;
		while (_currentTime >= _animation.totalDuration)
		{	
			_currentTime -= _animation.totalDuration;
			_currentLoop++;
		}
		
		if (_maxLoops != LOOP_FOREVER && _currentLoop >= _maxLoops)
		{
			_currentFrameIndex = _animation.GetFrameCount() - 1;
		}
		else
		{
			_currentFrameIndex = _animation.GetFrameIndexAtTime(_currentTime);
		}
		
		if (_target != null)
		{
			_target.SetElementByName(GetCurrentFrame());
		}
		
	}
	
	public string GetCurrentFrame()
	{
		return _animation.GetFrame(_currentFrameIndex);
	}

	public void Rewind()
	{
		_currentTime = 0;
		_currentFrameIndex = 0;
		_currentLoop = 0;
		
		if (_target != null)
		{
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public void SkipToEnd()
	{
		_currentTime = _animation.totalDuration;
		_currentFrameIndex = _animation.GetFrameCount() - 1;
		_currentLoop = _maxLoops;
		
		if (_target != null)
		{
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public void SkipToFrame(int index)
	{
		float totalTime = 0;
		for (int i = 0; i < index; i++)
		{
			totalTime += _animation.GetFrameDuration(i);
		}
		
		_currentTime = totalTime;
		_currentFrameIndex = index;
		
		if (_target != null)
		{
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	
	public void SkipToTime(float seconds)
	{
		_currentTime = seconds;
		_currentFrameIndex = _animation.GetFrameIndexAtTime(seconds);
		
		if (_target != null)
		{
			_target.SetElementByName(GetCurrentFrame());
		}
	}
	  
	public bool IsFinished()
	{
		return _maxLoops != LOOP_FOREVER && _currentLoop >= _maxLoops;
	}
	
	public float currentTime
	{
		get
		{
			return _currentTime;
		}
		set
		{
			SkipToTime(value);
		}
	}

	public int currentFrameIndex
	{
		get
		{
			return _currentFrameIndex;
		}
		set
		{
			SkipToFrame(value);
		}
	}
	
	public int maxLoops
	{
		get
		{
			return _maxLoops;
		}
		set
		{
			_maxLoops = value;
			_currentLoop = 0;
		}
	}
	
	public int currentLoopCount
	{
		get
		{
			return _currentLoop;
		}
		set
		{
			_currentLoop = value;
		}
	}
	
	public FSpriteAnimation animation
	{
		get
		{
			return _animation;
		}
	}
	
	public FSprite target
	{
		get
		{
			return _target;
		}
		set
		{
			_target = value;
		}
	}
	
	public float speedFactor
	{
		get
		{
			return _speedFactor;
		}
		set
		{
			_speedFactor = value;
		}
	}
}

/*
 * Stand-in for GoKit's GoTween: changes public float properties of its target, found by reflection,
 * from the values they have when it starts (after its delay) to the config's end values over the
 * duration, along a Penner ease curve. Iterations repeat the run (PingPong plays every second one
 * backwards); onComplete runs once, after the last values are set. Go.to starts it at once; made
 * with new, it runs when played or when its chain reaches it.
 */
using System;
using System.Reflection;

public class GoTween : AbstractGoTween
{
	private object _target;
	private float _duration;
	private float _delay;
	private int _iterations;
	private GoLoopType _loopType;
	private GoEaseType _easeType;
	private string[] _propertyNames;
	private float[] _endValues;
	private bool[] _relatives;
	private Action<AbstractGoTween> _onComplete;

	private float _elapsed;
	private bool _started;
	private PropertyInfo[] _properties;
	private float[] _startValues;
	private float[] _targetValues;

	internal object target
	{
		get { return _target; }
	}

	public GoTween(object target, float duration, GoTweenConfig config, Action<AbstractGoTween> onComplete = null)
	{
		_target = target;
		_duration = duration;
		_delay = config.delay;
		_iterations = config.iterations;
		_loopType = config.loopType;
		_easeType = config.easeType;
		_propertyNames = config.propertyNames.ToArray();
		_endValues = config.endValues.ToArray();
		_relatives = config.relatives.ToArray();
		_onComplete = onComplete != null ? onComplete : config.onCompleteHandler;
		id = config.id;

		Go.wake();
	}

	internal override bool advance(float deltaTime, out float leftover)
	{
		leftover = 0;
		_elapsed += deltaTime;
		if(_elapsed < _delay) {
			return false;
		}

		if(!_started) {
			_started = true;
			CaptureStartValues();
		}

		float time = _elapsed - _delay;
		float totalDuration = _duration * _iterations;
		if(time >= totalDuration) {
			// PingPong with an even number of iterations ends where it began.
			bool endsAtStart = _loopType == GoLoopType.PingPong && _iterations % 2 == 0;
			SetValues(endsAtStart ? 0 : 1);
			leftover = time - totalDuration;
			if(_onComplete != null) {
				_onComplete(this);
			}
			return true;
		}

		int iteration = (int)(time / _duration);
		float fraction = (time - iteration * _duration) / _duration;
		if(_loopType == GoLoopType.PingPong && iteration % 2 == 1) {
			fraction = 1 - fraction;
		}
		SetValues(fraction);
		return false;
	}

	private void CaptureStartValues()
	{
		int count = _propertyNames.Length;
		_properties = new PropertyInfo[count];
		_startValues = new float[count];
		_targetValues = new float[count];
		for(int i = 0; i < count; i++) {
			_properties[i] = FindProperty(_propertyNames[i]);
			_startValues[i] = (float)_properties[i].GetValue(_target);
			_targetValues[i] = _relatives[i] ? _startValues[i] + _endValues[i] : _endValues[i];
		}
	}

	private PropertyInfo FindProperty(string propertyName)
	{
		// The most derived declaration wins, so a property redeclared with new is not ambiguous.
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
		for(Type type = _target.GetType(); type != null; type = type.BaseType) {
			PropertyInfo property = type.GetProperty(propertyName, flags);
			if(property != null) {
				return property;
			}
		}
		throw new InvalidOperationException("GoTween: " + _target.GetType().Name + " has no public property " + propertyName);
	}

	private void SetValues(float fraction)
	{
		float eased = Ease(fraction);
		for(int i = 0; i < _properties.Length; i++) {
			_properties[i].SetValue(_target, _startValues[i] + (_targetValues[i] - _startValues[i]) * eased);
		}
	}

	private float Ease(float t)
	{
		switch(_easeType) {
		case GoEaseType.QuadIn:
			return t * t;
		case GoEaseType.QuadOut:
			return t * (2 - t);
		case GoEaseType.CubicIn:
			return t * t * t;
		case GoEaseType.CubicOut:
			t -= 1;
			return t * t * t + 1;
		case GoEaseType.BounceOut:
			if(t < 1 / 2.75f) {
				return 7.5625f * t * t;
			} else if(t < 2 / 2.75f) {
				t -= 1.5f / 2.75f;
				return 7.5625f * t * t + 0.75f;
			} else if(t < 2.5f / 2.75f) {
				t -= 2.25f / 2.75f;
				return 7.5625f * t * t + 0.9375f;
			}
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		default:
			return t;
		}
	}
}

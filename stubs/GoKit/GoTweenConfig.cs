/*
 * Stand-in for GoKit's GoTweenConfig: the fluent description of a tween (float properties by name,
 * ease, delay, iterations, id, onComplete). A tween copies it when made, so one config can start
 * any number of tweens.
 */
using System;
using System.Collections.Generic;

public class GoTweenConfig
{
	internal List<string> propertyNames = new List<string>();
	internal List<float> endValues = new List<float>();
	internal List<bool> relatives = new List<bool>();
	internal GoEaseType easeType = GoEaseType.Linear;
	internal float delay;
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.RestartFromBeginning;
	internal int id;
	internal Action<AbstractGoTween> onCompleteHandler;

	public GoTweenConfig floatProp(string propertyName, float endValue, bool isRelative = false)
	{
		propertyNames.Add(propertyName);
		endValues.Add(endValue);
		relatives.Add(isRelative);
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		this.easeType = easeType;
		return this;
	}

	public GoTweenConfig setDelay(float seconds)
	{
		delay = seconds;
		return this;
	}

	public GoTweenConfig setIterations(int iterations, GoLoopType loopType)
	{
		this.iterations = iterations;
		this.loopType = loopType;
		return this;
	}

	public GoTweenConfig setId(int id)
	{
		this.id = id;
		return this;
	}

	public GoTweenConfig onComplete(Action<AbstractGoTween> onComplete)
	{
		onCompleteHandler = onComplete;
		return this;
	}
}

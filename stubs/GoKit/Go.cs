/*
 * Stand-in for GoKit's Go: the MonoBehaviour that runs tweens. It lives on its own GameObject, made
 * on first use, and the frame loop's Update advances every running tween by Time.deltaTime. When it
 * is destroyed (SceneManager.LoadScene) it forgets its tweens, so the next use starts afresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
	static private Go _instance;
	static private List<AbstractGoTween> _tweens = new List<AbstractGoTween>();

	static public GoTween to(object target, float duration, GoTweenConfig config)
	{
		GoTween tween = new GoTween(target, duration, config);
		addTween(tween);
		return tween;
	}

	// Stops every tween of the target where it stands, without its onComplete.
	static public void killAllTweensWithTarget(object target)
	{
		_tweens.RemoveAll(tween => tween is GoTween && ((GoTween)tween).target == target);
	}

	static internal void wake()
	{
		if(_instance == null) {
			_instance = new GameObject("Go").AddComponent<Go>();
		}
	}

	static internal void addTween(AbstractGoTween tween)
	{
		wake();
		if(!_tweens.Contains(tween)) {
			_tweens.Add(tween);
		}
	}

	static internal void removeTween(AbstractGoTween tween)
	{
		_tweens.Remove(tween);
	}

	private void Update()
	{
		// Tweens started during this pass run from the next frame; a tween destroyed by an earlier
		// tween's onComplete in this pass is skipped.
		foreach(AbstractGoTween tween in _tweens.ToArray()) {
			if(_tweens.Contains(tween)) {
				float leftover;
				if(tween.advance(Time.deltaTime, out leftover)) {
					_tweens.Remove(tween);
				}
			}
		}
	}

	private void OnDestroy()
	{
		_tweens.Clear();
		_instance = null;
	}
}

/*
 * Stand-in for Futile's FTouchManager: dispatches single touches. Touch (stand-in only) is how the host
 * delivers a touch. Began is offered to the targets on stage, topmost first (the later-drawn node
 * first); the first that returns true captures the touch, and Moved, Ended and Canceled go to it alone
 * until Ended or Canceled. A target removed meanwhile loses the capture.
 */
using System.Collections.Generic;
using UnityEngine;

public class FTouchManager
{
	private List<FSingleTouchableInterface> _singleTouchables = new List<FSingleTouchableInterface>();
	private FSingleTouchableInterface _capturedTouchable;

	public void AddSingleTouchTarget(FSingleTouchableInterface touchable)
	{
		if(!_singleTouchables.Contains(touchable)) {
			_singleTouchables.Add(touchable);
		}
	}

	public void RemoveSingleTouchTarget(FSingleTouchableInterface touchable)
	{
		_singleTouchables.Remove(touchable);

		if(_capturedTouchable == touchable) {
			_capturedTouchable = null;
		}
	}

	// Stand-in only: delivers one touch at the global position.
	public void Touch(Vector2 globalPosition, TouchPhase phase)
	{
		FTouch touch = new FTouch();
		touch.position = globalPosition;
		touch.phase = phase;

		if(phase == TouchPhase.Began) {
			_capturedTouchable = null;

			foreach(FSingleTouchableInterface touchable in GetTouchablesTopmostFirst()) {
				if(touchable.HandleSingleTouchBegan(touch)) {
					if(_singleTouchables.Contains(touchable)) {
						_capturedTouchable = touchable;
					}
					break;
				}
			}
			return;
		}

		FSingleTouchableInterface capturedTouchable = _capturedTouchable;
		if(capturedTouchable == null) {
			return;
		}

		if(phase == TouchPhase.Moved) {
			capturedTouchable.HandleSingleTouchMoved(touch);
		} else if(phase == TouchPhase.Ended) {
			_capturedTouchable = null;
			capturedTouchable.HandleSingleTouchEnded(touch);
		} else if(phase == TouchPhase.Canceled) {
			_capturedTouchable = null;
			capturedTouchable.HandleSingleTouchCanceled(touch);
		}
	}

	// A snapshot of the targets whose node is on stage, the last drawn first.
	private List<FSingleTouchableInterface> GetTouchablesTopmostFirst()
	{
		List<FSingleTouchableInterface> touchables = new List<FSingleTouchableInterface>();
		if(Futile.stage == null) {
			return touchables;
		}

		Dictionary<FNode, int> drawOrder = Futile.stage.GetDrawOrder();
		foreach(FSingleTouchableInterface touchable in _singleTouchables) {
			FNode node = touchable as FNode;
			if(node != null && drawOrder.ContainsKey(node)) {
				touchables.Add(touchable);
			}
		}

		touchables.Sort((a, b) => drawOrder[(FNode)b].CompareTo(drawOrder[(FNode)a]));

		return touchables;
	}
}

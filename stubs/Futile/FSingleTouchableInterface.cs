/*
 * Stand-in for Futile's FSingleTouchableInterface: a target of single touches. A target that returns
 * true from HandleSingleTouchBegan captures the touch and gets its later phases.
 */
public interface FSingleTouchableInterface
{
	bool HandleSingleTouchBegan(FTouch touch);

	void HandleSingleTouchMoved(FTouch touch);

	void HandleSingleTouchEnded(FTouch touch);

	void HandleSingleTouchCanceled(FTouch touch);
}

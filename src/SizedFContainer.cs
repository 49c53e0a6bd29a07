/// <summary>
/// Container whose subclasses report their own width and height. GetAspectRatio divides the two, so
/// a zero height gives infinity or NaN.
/// </summary>
public abstract class SizedFContainer : FContainer
{
	public SizedFContainer ()
	{
		
	}
	
	public float GetAspectRatio()
	{
		return GetWidth() / GetHeight();
	}
	
	public virtual void SetScale(float scalingFactor) {
		scale = scalingFactor;
	}
	
	public virtual void Show(FContainer parent)
	{
		parent.AddChild(this);
	}
	
	public virtual void Hide()
	{
		RemoveFromContainer();
	}
    
    public abstract float GetWidth();
	public abstract float GetHeight();
}

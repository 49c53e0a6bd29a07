/// <summary>
/// Dialog base whose Show adds it directly to Futile.stage and whose Hide detaches it. The explicit
/// Dialog.GetAspectRatio forwards to the width-over-height ratio.
/// </summary>
public abstract class FContainerDialog : SizedFContainer, Stylable, Dialog
{
	protected Style _style;

	public FContainerDialog (Style style)
	{
		_style = style;
	}
	
	public void SetStyle(Style style) {
		_style = style;
	}
	
	public virtual void SetPosition (float x, float y)
	{
		this.x = x;
		this.y = y;
	}
	
	public virtual void Show ()
	{
		Futile.stage.AddChild(this);
	}
		
	public virtual void Hide ()
	{
		RemoveFromContainer();
	}

	float Dialog.GetAspectRatio ()
	{
		return GetAspectRatio();
	}
}

/// <summary>
/// Invisible 1 by 1 pagelet that, each time it starts, records in Preferences that the game was
/// completed.
/// </summary>
public class SetCompletedPagelet : FContainerPagelet
{
	public SetCompletedPagelet() : base(UIConstants.STYLE)
    {
    }
	
	public override float GetWidth ()
	{
		return 1;
	}
	
	public override float GetHeight ()
	{
		return 1;
	}
	
	public override void Start ()
	{
		Preferences.SetCompleted (true);
	}
}

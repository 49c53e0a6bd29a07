// The single-page browser that shows the chapter summaries in the PDA diary.
public class PdaSinglePageBrowser : SinglePageBrowser
{
	public PdaSinglePageBrowser(Style style) : base(style)
	{
	}
}

// The single-page browser of the PDA: the diary's chapter summaries, journal entries and item info.
public class PdaSinglePageBrowser : SinglePageBrowser
{
	public PdaSinglePageBrowser(Style style) : base(style)
	{
	}
}

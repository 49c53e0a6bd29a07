/// <summary>
/// Builds the diary pages of the extras section as one linear chain, each CreatePage_diary_* method
/// returning a fresh page named by its id. Every page offers a link back to "extras" and, except
/// the last, a forward link to the next page, so the reader steps from diary_endday through
/// diary_001, diary_002 and onward up to diary_020. The number in each forward label matches the
/// number in the target id. The methods share no state, so each page can be built on its own and in
/// any order.
/// </summary>
public partial class EighthContinentStory : Story
{
	/// <summary>
	/// Entry page of the chain: it carries no number of its own, and its forward link starts the
	/// count at 1.
	/// </summary>
	protected EighthContinentPage CreatePage_diary_endday()
	{
		EighthContinentPage page = new EighthContinentPage("diary_endday");
		// Every page lists the return link first and the forward link second, so the two options
		// sit in the same order on each page.
		page.AddOption("Return to Extras page", "extras");
		// Label and target must change together: "+N" always points to the page numbered N, one
		// past the current page, so diary_009 links "+10" to "diary_010".
		page.AddOption("End-Day, +1", "diary_001");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_001()
	{
		EighthContinentPage page = new EighthContinentPage("diary_001");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +2", "diary_002");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_002()
	{
		EighthContinentPage page = new EighthContinentPage("diary_002");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +3", "diary_003");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_003()
	{
		EighthContinentPage page = new EighthContinentPage("diary_003");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +4", "diary_004");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_004()
	{
		EighthContinentPage page = new EighthContinentPage("diary_004");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +5", "diary_005");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_005()
	{
		EighthContinentPage page = new EighthContinentPage("diary_005");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +6", "diary_006");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_006()
	{
		EighthContinentPage page = new EighthContinentPage("diary_006");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +7", "diary_007");
		return page;
	}

	/// <summary>
	/// Ids keep three zero-padded digits, so page 7 is "diary_007" and it links on to "diary_008".
	/// </summary>
	protected EighthContinentPage CreatePage_diary_007()
	{
		EighthContinentPage page = new EighthContinentPage("diary_007");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +8", "diary_008");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_008()
	{
		EighthContinentPage page = new EighthContinentPage("diary_008");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +9", "diary_009");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_009()
	{
		EighthContinentPage page = new EighthContinentPage("diary_009");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +10", "diary_010");
		return page;
	}

	/// <summary>
	/// Page 10 is where the ids move from one significant digit to two: "diary_010" links on to
	/// "diary_011".
	/// </summary>
	protected EighthContinentPage CreatePage_diary_010()
	{
		EighthContinentPage page = new EighthContinentPage("diary_010");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +11", "diary_011");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_011()
	{
		EighthContinentPage page = new EighthContinentPage("diary_011");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +12", "diary_012");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_012()
	{
		EighthContinentPage page = new EighthContinentPage("diary_012");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +13", "diary_013");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_013()
	{
		EighthContinentPage page = new EighthContinentPage("diary_013");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +14", "diary_014");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_014()
	{
		EighthContinentPage page = new EighthContinentPage("diary_014");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +15", "diary_015");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_015()
	{
		EighthContinentPage page = new EighthContinentPage("diary_015");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +16", "diary_016");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_016()
	{
		EighthContinentPage page = new EighthContinentPage("diary_016");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +17", "diary_017");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_017()
	{
		EighthContinentPage page = new EighthContinentPage("diary_017");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +18", "diary_018");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_018()
	{
		EighthContinentPage page = new EighthContinentPage("diary_018");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +19", "diary_019");
		return page;
	}

	protected EighthContinentPage CreatePage_diary_019()
	{
		EighthContinentPage page = new EighthContinentPage("diary_019");
		page.AddOption("Return to Extras page", "extras");
		page.AddOption("End-Day, +20", "diary_020");
		return page;
	}

	/// <summary>
	/// Last page of the chain: it has only the return link, so the reader goes back to extras from
	/// here. Lengthening the diary means adding a forward option here and a new
	/// CreatePage_diary_021.
	/// </summary>
	protected EighthContinentPage CreatePage_diary_020()
	{
		EighthContinentPage page = new EighthContinentPage("diary_020");
		page.AddOption("Return to Extras page", "extras");
		return page;
	}
}

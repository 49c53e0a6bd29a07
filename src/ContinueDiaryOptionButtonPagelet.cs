/*
 * Creates the diary menu button, whose label and target page depend on the reader's progress. It
 * scans DIARY_PAGES in array order, and the last page already visited in the current bookmark
 * wins. For example, if diary_003 and diary_007 were visited, the button reads "Continue..." and
 * opens diary_007. If nothing was visited, it stays as "Start" and opens diary_endday.
 */
using UnityEngine;

public class ContinueDiaryOptionButtonPagelet : OptionButtonPagelet
{
    protected static string[] DIARY_PAGES = new string[] {
        "diary_endday",
        "diary_001",
        "diary_002",
        "diary_003",
        "diary_004",
        "diary_005",
        "diary_006",
        "diary_007",
        "diary_008",
        "diary_009",
        "diary_010",
        "diary_011",
        "diary_012",
        "diary_013",
        "diary_014",
        "diary_015",
        "diary_016",
        "diary_017",
        "diary_018",
        "diary_019",
        "diary_020"
    };

    public ContinueDiaryOptionButtonPagelet() : base()
    {
        
        this.buttonElement = "option_button";
        this.fontName = this._style.fontNameBoldItalic;
        this.naturalWidth = 600f;
        this.naturalHeight = 100f;
        this.maxLabelWidth = 540f;

        this.labelText = "Start";
        this.page = "diary_endday";
        // There is no early break, so a later visited entry always overrides an earlier one.
        for( int i = 0; i < DIARY_PAGES.Length; ++i )
        {
            if( EighthContinentBehaviour.INSTANCE.currentBookmark.IsPageVisited(DIARY_PAGES[i]) )
            {
                this.labelText = "Continue...";
                this.page = DIARY_PAGES[i];
            }
        }

        // All label, page and size fields are assigned before this call runs.
        CreateAndAddChildren();
    }
}

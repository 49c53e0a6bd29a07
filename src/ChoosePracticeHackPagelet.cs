/*
 * Builds a fixed-size panel with four rows for the hack practice mini-game, one row per difficulty
 * from Easy to Insane. The stats are loaded once from preferences under "hackPracticeStats". Each
 * row has a full-width button, a large title on the left, and three small stat labels on the right
 * that read entry 0, 1, 2 or 3 of the played, won and best-score lists. Releasing a row's button
 * asks the EighthContinentBehaviour singleton to go to that difficulty's practice page.
 */
using UnityEngine;

public class ChoosePracticeHackPagelet : FContainerPagelet
{
    /// <summary>
    /// All children are built inside the constructor, so the counts shown are those stored at
    /// construction time; nothing in this class refreshes them afterwards.
    /// </summary>
    public ChoosePracticeHackPagelet() : base(UIConstants.STYLE)
    {
        CreateAndAddChildren();
    }

    /// <summary>
    /// The row width and every button's scale are derived from this value, so changing it resizes
    /// all four buttons.
    /// </summary>
    public override float GetWidth()
    {
        return 320f;
    }

    /// <summary>
    /// Row height is a quarter of this value, 55 for 220, so the four rows together span exactly
    /// from +110 down to -110.
    /// </summary>
    public override float GetHeight()
    {
        return 220f;
    }

    protected void CreateAndAddChildren()
    {
        // The code below indexes entries 0 through 3, so playedCountList, wonCountList and
        // bestScoreList each need at least four entries or the constructor throws.
        MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("hackPracticeStats");

        float lineHeight = this.GetHeight() * 0.25f;
        float lineWidth = this.GetWidth();
        float buttonWidth = 0.16666667f * lineWidth;

        // The first row's centre is 220*0.5 - 55*0.5 = 82.5. Each later row moves down by one
        // lineHeight, giving 27.5, -27.5 and -82.5.
        float yNext = this.GetHeight()*0.5f - lineHeight*0.5f;
        FLabel fLabel;

        Button button = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
        button.y = yNext;
        // Scales the sprite so its source width maps to the panel width; for example, a 640-wide
        // source gives a scale of 0.5, which draws it 320 wide.
        button.scale = lineWidth / button.backgroundSprite.element.sourceSize.x;
        button.SignalRelease += HandleEasyButtonSignalRelease;
        AddChild(button);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Easy");
        // With anchorX at 0, the label's left edge sits at x, so titles start at -130 and stats
        // start at 30 whatever the text length.
        fLabel.anchorX = 0f;
        fLabel.x = -130f;
        fLabel.y = yNext;
        fLabel.scale = 0.7f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Played: " + stats.playedCountList[0]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        // The three stat labels sit at +13.75, 0 and -13.75 around the row centre, each a quarter
        // of the 55 row height apart.
        fLabel.y = yNext + lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Won: " + stats.wonCountList[0]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + 0f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        
        // Shows 60 minus the stored value divided by 100, using float division; for example, 4250
        // displays "17.50s" and a stored 0 displays "60.00s".
        fLabel = new FLabel(this._style.fontNameBoldItalic, "Fastest: " + (60f - (stats.bestScoreList[0]/100f)).ToString("0.00") + "s");
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext - lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);





        // drugi przycisk

        yNext = yNext - lineHeight;

        button = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
        button.y = yNext;
        button.scale = lineWidth / button.backgroundSprite.element.sourceSize.x;
        // This row repeats the first row's layout with index 1 and its own handler; the third and
        // fourth rows follow the same pattern.
        button.SignalRelease += HandleNormalButtonSignalRelease;
        AddChild(button);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Normal");
        fLabel.anchorX = 0f;
        fLabel.x = -130f;
        fLabel.y = yNext;
        fLabel.scale = 0.7f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Played: " + stats.playedCountList[1]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Won: " + stats.wonCountList[1]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + 0f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        
        fLabel = new FLabel(this._style.fontNameBoldItalic, "Fastest: " + (60f - (stats.bestScoreList[1]/100f)).ToString("0.00") + "s");
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext - lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);



        // trzeci przycisk

        yNext = yNext - lineHeight;

        button = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
        button.y = yNext;
        button.scale = lineWidth / button.backgroundSprite.element.sourceSize.x;
        button.SignalRelease += HandleHardButtonSignalRelease;
        AddChild(button);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Hard");
        fLabel.anchorX = 0f;
        fLabel.x = -130f;
        fLabel.y = yNext;
        fLabel.scale = 0.7f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Played: " + stats.playedCountList[2]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Won: " + stats.wonCountList[2]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + 0f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        
        fLabel = new FLabel(this._style.fontNameBoldItalic, "Fastest: " + (60f - (stats.bestScoreList[2]/100f)).ToString("0.00") + "s");
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext - lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);



        // czwarty

        yNext = yNext - lineHeight;

        button = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
        button.y = yNext;
        button.scale = lineWidth / button.backgroundSprite.element.sourceSize.x;
        button.SignalRelease += HandleInsaneButtonSignalRelease;
        AddChild(button);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Insane!");
        fLabel.anchorX = 0f;
        fLabel.x = -130f;
        fLabel.y = yNext;
        fLabel.scale = 0.7f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Played: " + stats.playedCountList[3]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        fLabel = new FLabel(this._style.fontNameBoldItalic, "Won: " + stats.wonCountList[3]);
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext + 0f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);

        
        fLabel = new FLabel(this._style.fontNameBoldItalic, "Fastest: " + (60f - (stats.bestScoreList[3]/100f)).ToString("0.00") + "s");
        fLabel.anchorX = 0f;
        fLabel.x = 30f;
        fLabel.y = yNext - lineHeight*0.25f;
        fLabel.scale = 0.3f;
        fLabel.color = this._style.textColor;
        AddChild(fLabel);
    }

    /// <summary>
    /// The handlers ignore the button argument. Each one only sends the shared behaviour singleton
    /// to the page name for its difficulty.
    /// </summary>
    protected void HandleEasyButtonSignalRelease(Button button)
    {
        EighthContinentBehaviour.INSTANCE.GoToPage("practice_hack_easy");
    }

    protected void HandleNormalButtonSignalRelease(Button button)
    {
        EighthContinentBehaviour.INSTANCE.GoToPage("practice_hack_normal");
    }

    protected void HandleHardButtonSignalRelease(Button button)
    {
        EighthContinentBehaviour.INSTANCE.GoToPage("practice_hack_hard");
    }

    protected void HandleInsaneButtonSignalRelease(Button button)
    {
        EighthContinentBehaviour.INSTANCE.GoToPage("practice_hack_insane");
    }
}

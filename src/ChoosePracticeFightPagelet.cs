/// <summary>
/// Builds a menu with four practice-fight buttons: Easy, Normal, Hard and Insane. Each row also
/// shows that difficulty's played count, won count and rating, loaded from the saved
/// "fightPracticeStats" once at construction, so the figures only change when the pagelet is
/// rebuilt. Difficulty index 0–3 selects the entry in each stats list. Releasing a button navigates
/// to the matching practice_fight page.
/// </summary>
public class ChoosePracticeFightPagelet : FContainerPagelet
{
	/// <summary>
	/// RATING_NAMES and RATING_SCORES are parallel arrays of five. The score thresholds must stay
	/// in ascending order for GetRating to pick the highest rating reached.
	/// </summary>
	protected static string[] RATING_NAMES = {"Novice", "Apprentice", "Journeyman", "Artisan", "Master"};
	protected static int[] RATING_SCORES = {0, 100, 200, 400, 800};

	public ChoosePracticeFightPagelet () : base(UIConstants.STYLE)
	{
		CreateAndAddChildren();
	}

	public override float GetWidth()
	{
		return 320f;
	}

	public override float GetHeight()
	{
		return 220f;
	}

	protected void CreateAndAddChildren()
	{
		// The stats lists must hold at least four entries, one for each difficulty index from 0 to
		// 3 used below.
		MiniGamePracticeStats stats = Preferences.LoadMiniGamePracticeStats("fightPracticeStats");

		// Splits the 220-unit height into rows 55 high. currentY starts at 110 − 27.5 = 82.5 and
		// then steps down to 27.5, −27.5 and −82.5, centring the four rows in the pagelet.
		float bigHeight = GetHeight() * 0.25f;
		float buttonWidth = GetWidth();

		float currentY = GetHeight()*0.5f - bigHeight*0.5f;

		Button easyButton = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		easyButton.y = currentY;
		// Stretches each button to the full 320-unit width by dividing by the sprite's source
		// width.
		easyButton.scale = buttonWidth / easyButton.backgroundSprite.element.sourceSize.x;
		easyButton.SignalRelease += HandleEasyButtonSignalRelease;
		AddChild(easyButton);

		FLabel easyLabel = new FLabel(_style.fontNameBoldItalic, "Easy");
		easyLabel.anchorX = 0;
		easyLabel.x = -130;
		easyLabel.y = currentY;
		easyLabel.scale = 0.7f;
		easyLabel.color = this._style.textColor;
		AddChild(easyLabel);

		FLabel easyPlayedLabel = new FLabel(_style.fontNameBoldItalic, "Played: " + stats.playedCountList[0]);
		easyPlayedLabel.anchorX = 0;
		easyPlayedLabel.x = 10;
		// Stacks the three stat lines a quarter row (13.75 units) apart: played above the row
		// centre, won at the centre, rating below.
		easyPlayedLabel.y = currentY + bigHeight*0.25f;
		easyPlayedLabel.scale = 0.3f;
		easyPlayedLabel.color = this._style.textColor;
		AddChild(easyPlayedLabel);

		FLabel easyWonLabel = new FLabel(_style.fontNameBoldItalic, "Won: " + stats.wonCountList[0]);
		easyWonLabel.anchorX = 0;
		easyWonLabel.x = 10;
		easyWonLabel.y = currentY;
		easyWonLabel.scale = 0.3f;
		easyWonLabel.color = this._style.textColor;
		AddChild(easyWonLabel);

		FLabel easyRatingLabel = new FLabel(_style.fontNameBoldItalic, "Rating: " + GetRating(stats, 0));
		easyRatingLabel.anchorX = 0;
		easyRatingLabel.x = 10;
		easyRatingLabel.y = currentY - bigHeight*0.25f;
		easyRatingLabel.scale = 0.3f;
		easyRatingLabel.color = this._style.textColor;
		AddChild(easyRatingLabel);

		currentY -= bigHeight;
		Button normalButton = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		normalButton.y = currentY;
		normalButton.scale = buttonWidth / normalButton.backgroundSprite.element.sourceSize.x;
		normalButton.SignalRelease += HandleNormalButtonSignalRelease;
		AddChild(normalButton);

		FLabel normalLabel = new FLabel(_style.fontNameBoldItalic, "Normal");
		normalLabel.anchorX = 0;
		normalLabel.x = -130;
		normalLabel.y = currentY;
		normalLabel.scale = 0.7f;
		normalLabel.color = this._style.textColor;
		AddChild(normalLabel);

		FLabel normalPlayedLabel = new FLabel(_style.fontNameBoldItalic, "Played: " + stats.playedCountList[1]);
		normalPlayedLabel.anchorX = 0;
		normalPlayedLabel.x = 10;
		normalPlayedLabel.y = currentY + bigHeight*0.25f;
		normalPlayedLabel.scale = 0.3f;
		normalPlayedLabel.color = this._style.textColor;
		AddChild(normalPlayedLabel);

		FLabel normalWonLabel = new FLabel(_style.fontNameBoldItalic, "Won: " + stats.wonCountList[1]);
		normalWonLabel.anchorX = 0;
		normalWonLabel.x = 10;
		normalWonLabel.y = currentY;
		normalWonLabel.scale = 0.3f;
		normalWonLabel.color = this._style.textColor;
		AddChild(normalWonLabel);

		FLabel normalRatingLabel = new FLabel(_style.fontNameBoldItalic, "Rating: " + GetRating(stats, 1));
		normalRatingLabel.anchorX = 0;
		normalRatingLabel.x = 10;
		normalRatingLabel.y = currentY - bigHeight*0.25f;
		normalRatingLabel.scale = 0.3f;
		normalRatingLabel.color = this._style.textColor;
		AddChild(normalRatingLabel);

		currentY -= bigHeight;
		Button hardButton = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		hardButton.y = currentY;
		hardButton.scale = buttonWidth / hardButton.backgroundSprite.element.sourceSize.x;
		hardButton.SignalRelease += HandleHardButtonSignalRelease;
		AddChild(hardButton);

		FLabel hardLabel = new FLabel(_style.fontNameBoldItalic, "Hard");
		hardLabel.anchorX = 0;
		hardLabel.x = -130;
		hardLabel.y = currentY;
		hardLabel.scale = 0.7f;
		hardLabel.color = this._style.textColor;
		AddChild(hardLabel);

		FLabel hardPlayedLabel = new FLabel(_style.fontNameBoldItalic, "Played: " + stats.playedCountList[2]);
		hardPlayedLabel.anchorX = 0;
		hardPlayedLabel.x = 10;
		hardPlayedLabel.y = currentY + bigHeight*0.25f;
		hardPlayedLabel.scale = 0.3f;
		hardPlayedLabel.color = this._style.textColor;
		AddChild(hardPlayedLabel);

		FLabel hardWonLabel = new FLabel(_style.fontNameBoldItalic, "Won: " + stats.wonCountList[2]);
		hardWonLabel.anchorX = 0;
		hardWonLabel.x = 10;
		hardWonLabel.y = currentY;
		hardWonLabel.scale = 0.3f;
		hardWonLabel.color = this._style.textColor;
		AddChild(hardWonLabel);

		FLabel hardRatingLabel = new FLabel(_style.fontNameBoldItalic, "Rating: " + GetRating(stats, 2));
		hardRatingLabel.anchorX = 0;
		hardRatingLabel.x = 10;
		hardRatingLabel.y = currentY - bigHeight*0.25f;
		hardRatingLabel.scale = 0.3f;
		hardRatingLabel.color = this._style.textColor;
		AddChild(hardRatingLabel);

		currentY -= bigHeight;
		Button insaneButton = new ChangeColorButton("option_button", this._style.backgroundColor, this._style.backgroundPressedColor);
		insaneButton.y = currentY;
		insaneButton.scale = buttonWidth / insaneButton.backgroundSprite.element.sourceSize.x;
		insaneButton.SignalRelease += HandleInsaneButtonSignalRelease;
		AddChild(insaneButton);

		FLabel insaneLabel = new FLabel(_style.fontNameBoldItalic, "Insane!");
		insaneLabel.anchorX = 0;
		insaneLabel.x = -130;
		insaneLabel.y = currentY;
		insaneLabel.scale = 0.7f;
		insaneLabel.color = this._style.textColor;
		AddChild(insaneLabel);

		FLabel insanePlayedLabel = new FLabel(_style.fontNameBoldItalic, "Played: " + stats.playedCountList[3]);
		insanePlayedLabel.anchorX = 0;
		insanePlayedLabel.x = 10;
		insanePlayedLabel.y = currentY + bigHeight*0.25f;
		insanePlayedLabel.scale = 0.3f;
		insanePlayedLabel.color = this._style.textColor;
		AddChild(insanePlayedLabel);

		FLabel insaneWonLabel = new FLabel(_style.fontNameBoldItalic, "Won: " + stats.wonCountList[3]);
		insaneWonLabel.anchorX = 0;
		insaneWonLabel.x = 10;
		insaneWonLabel.y = currentY;
		insaneWonLabel.scale = 0.3f;
		insaneWonLabel.color = this._style.textColor;
		AddChild(insaneWonLabel);

		FLabel insaneRatingLabel = new FLabel(_style.fontNameBoldItalic, "Rating: " + GetRating(stats, 3));
		insaneRatingLabel.anchorX = 0;
		insaneRatingLabel.x = 10;
		insaneRatingLabel.y = currentY - bigHeight*0.25f;
		insaneRatingLabel.scale = 0.3f;
		insaneRatingLabel.color = this._style.textColor;
		AddChild(insaneRatingLabel);
	}

	/// <summary>
	/// Each difficulty handler ignores the button argument and only navigates to a fixed page id.
	/// </summary>
	protected void HandleEasyButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.GoToPage("practice_fight_easy");
	}

	protected void HandleNormalButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.GoToPage("practice_fight_normal");
	}

	protected void HandleHardButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.GoToPage("practice_fight_hard");
	}

	protected void HandleInsaneButtonSignalRelease(Button button)
	{
		EighthContinentBehaviour.INSTANCE.GoToPage("practice_fight_insane");
	}

	/// <summary>
	/// Scores a difficulty as its best score plus 20 per win. For example, a best score of 150 and
	/// 3 wins gives 210, which is "Journeyman".
	/// </summary>
	public static string GetRating(MiniGamePracticeStats stats, int difficulty)
	{
		int ratingIndex = 0;
		int score = 0;

		int wonCount = stats.wonCountList[difficulty];
		int bestScore = stats.bestScoreList[difficulty];
		score = bestScore;
		score += wonCount * 20;

		// Keeps the last threshold the score reaches. A score below 0 never matches, so the rating
		// stays at index 0 ("Novice").
		for (int i = 0; i < ChoosePracticeFightPagelet.RATING_SCORES.Length; i++)
		{
			if (score >= ChoosePracticeFightPagelet.RATING_SCORES[i])
			{
				ratingIndex = i;
			}
		}

		return ChoosePracticeFightPagelet.RATING_NAMES[ratingIndex];
	}
}

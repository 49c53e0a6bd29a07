// The mini-games' difficulty levels, and the reading of a difficulty from page markup.
public static class MiniGameConstants
{
	public const int VERY_EASY_DIFFICULTY = 0;
	public const int EASY_DIFFICULTY = 1;
	public const int MIDDLE_DIFFICULTY = 2;
	public const int HARD_DIFFICULTY = 3;

	// The markup gives the level as one of the digits "0" to "3"; anything else, null included, is easy.
	public static int GetDifficulty(string difficulty)
	{
		switch (difficulty)
		{
		case "0":
			return VERY_EASY_DIFFICULTY;
		case "1":
			return EASY_DIFFICULTY;
		case "2":
			return MIDDLE_DIFFICULTY;
		case "3":
			return HARD_DIFFICULTY;
		default:
			return EASY_DIFFICULTY;
		}
	}
}

/*
 * Keeps a static registry of every achievement, filled once in the static constructor, and checks
 * them against the current bookmark. CheckForUnlockedAchievements returns only those whose id the
 * bookmark has not yet marked unlocked and whose conditions now hold. GetAchievement looks one up
 * by id.
 */
using System;
using System.Collections.Generic;

public class EighthContinentAchievements
{
	protected static List<Achievement> ACHIEVEMENT_LIST = new List<Achievement>();
	protected static List<Achievement> UNLOCKED_ACHIEVEMENT_LIST = new List<Achievement>();

	static EighthContinentAchievements()
	{
		ACHIEVEMENT_LIST.Add(new EntomologistAchievement());
		ACHIEVEMENT_LIST.Add(new SurvivorAchievement());
		ACHIEVEMENT_LIST.Add(new HackNSlashAchievement());
		ACHIEVEMENT_LIST.Add(new BreatheEasyAchievement());
		ACHIEVEMENT_LIST.Add(new CodeBreakerAchievement());
		ACHIEVEMENT_LIST.Add(new DoctorAchievement());
		ACHIEVEMENT_LIST.Add(new LegendAchievement());
		ACHIEVEMENT_LIST.Add(new WastelandWarriorAchievement());
		ACHIEVEMENT_LIST.Add(new FatherSonAchievement());
		ACHIEVEMENT_LIST.Add(new QuickdrawAchievement());
		ACHIEVEMENT_LIST.Add(new HackpackAchievement());
		ACHIEVEMENT_LIST.Add(new AshAchievement());
		ACHIEVEMENT_LIST.Add(new RoundWonAchievement());
		ACHIEVEMENT_LIST.Add(new BeatenKeatonAchievement());
		ACHIEVEMENT_LIST.Add(new ScavengeSpecialistAchievement());
		ACHIEVEMENT_LIST.Add(new TitusNotesAchievement());
		ACHIEVEMENT_LIST.Add(new GetOuterEarAchievement());
		ACHIEVEMENT_LIST.Add(new InvincibleAchievement());
		ACHIEVEMENT_LIST.Add(new BeyondReproachAchievement());
		ACHIEVEMENT_LIST.Add(new HeroicHackerAchievement());
		ACHIEVEMENT_LIST.Add(new CentrepieceAchievement());
		ACHIEVEMENT_LIST.Add(new CompletionistAchievement());
		ACHIEVEMENT_LIST.Add(new AllPointsNorthAchievement());
		ACHIEVEMENT_LIST.Add(new DustFightAchievement());
		ACHIEVEMENT_LIST.Add(new DiamondGeezerAchievement());
	}

	public static List<Achievement> CheckForUnlockedAchievements()
	{
		// The same static list object is cleared and refilled on every call. Callers must use or
		// copy the result before calling again.
		UNLOCKED_ACHIEVEMENT_LIST.Clear();
		for (int i = 0; i < ACHIEVEMENT_LIST.Count; i++)
		{
			// Skipping ids the bookmark already has means an achievement is reported only until
			// the bookmark marks it unlocked.
			if (!EighthContinentBehaviour.INSTANCE.currentBookmark.IsAchievementUnlocked(ACHIEVEMENT_LIST[i].GetId())
				&& ACHIEVEMENT_LIST[i].CheckUnlockConditionsMet(EighthContinentBehaviour.INSTANCE.currentBookmark))
			{
				UNLOCKED_ACHIEVEMENT_LIST.Add(ACHIEVEMENT_LIST[i]);
			}
		}
		return UNLOCKED_ACHIEVEMENT_LIST;
	}

	/// <summary>
	/// Scans every entry without stopping, so a repeated id would return the last match. An id that
	/// matches nothing returns null.
	/// </summary>
	public static Achievement GetAchievement(string id)
	{
		Achievement theAchievement = null;
		for (int i = 0; i < ACHIEVEMENT_LIST.Count; i++)
		{
			if (id.Equals(ACHIEVEMENT_LIST[i].GetId()))
			{
				theAchievement = ACHIEVEMENT_LIST[i];
			}
		}
		return theAchievement;
	}
}

/*
 * Keeps the list of every scavenge theme and builds one on request, as HackThemes does for the hack
 * themes: two parallel lists pair each theme's NAME with its class. An unknown or null name gives a
 * plain BaseScavengeTheme.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ScavengeThemes
{
	public static List<string> THEME_NAMES;
	public static List<System.Type> THEME_CLASSES;

	static ScavengeThemes()
	{
		THEME_NAMES = new List<string>();
		THEME_CLASSES = new List<System.Type>();

		THEME_NAMES.Add(BackpackScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(BackpackScavengeTheme));
		THEME_NAMES.Add(CanalBedScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(CanalBedScavengeTheme));
		THEME_NAMES.Add(CarBootScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(CarBootScavengeTheme));
		THEME_NAMES.Add(CardboardBoxScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(CardboardBoxScavengeTheme));
		THEME_NAMES.Add(ChurchScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(ChurchScavengeTheme));
		THEME_NAMES.Add(CoffinScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(CoffinScavengeTheme));
		THEME_NAMES.Add(CowBonesScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(CowBonesScavengeTheme));
		THEME_NAMES.Add(CupboardScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(CupboardScavengeTheme));
		THEME_NAMES.Add(DrainScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(DrainScavengeTheme));
		THEME_NAMES.Add(EarwigCorpseScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(EarwigCorpseScavengeTheme));
		THEME_NAMES.Add(EarwigHeadScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(EarwigHeadScavengeTheme));
		THEME_NAMES.Add(FilingCabinetScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(FilingCabinetScavengeTheme));
		THEME_NAMES.Add(FootlockerScavengeTheme.NAME);
		THEME_CLASSES.Add(typeof(FootlockerScavengeTheme));
	}

	public static ScavengeTheme GetTheme(string themeName)
	{
		int index = THEME_NAMES.IndexOf(themeName);
		if (index == -1)
		{
			return new BaseScavengeTheme();
		}
		// Each call returns a new instance, so two games never share one theme's state.
		return (ScavengeTheme) System.Activator.CreateInstance(THEME_CLASSES[index]);
	}

	public static ScavengeTheme GetRandomTheme()
	{
		return GetTheme(THEME_NAMES[Random.Range(0, THEME_NAMES.Count)]);
	}
}

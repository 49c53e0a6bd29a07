/*
 * Keeps the list of every theme and builds one on request. The static constructor fills two
 * parallel lists, so each index pairs a name with its class. GetTheme looks up the name's index,
 * takes the type at that index and creates a new instance through its parameterless constructor.
 * GetRandomTheme draws a name uniformly and passes it to GetTheme.
 */
using UnityEngine;
using System.Collections.Generic;

public class HackThemes {

    public static List<string> THEME_NAMES;
    public static List<System.Type> THEME_CLASSES;

    /// <summary>
    /// Adding a theme means appending to both lists in the same step. An entry added to only one
    /// list shifts every later pairing.
    /// </summary>
    static HackThemes() {
        THEME_NAMES = new List<string>();
        THEME_CLASSES = new List<System.Type>();

        THEME_NAMES.Add(RustTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("RustTheme"));
        THEME_NAMES.Add(CircuitTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("CircuitTheme"));
        THEME_NAMES.Add(HotwireTrikeTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("HotwireTrikeTheme"));
        THEME_NAMES.Add(MetalCrateTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("MetalCrateTheme"));
        THEME_NAMES.Add(PetrolStationTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("PetrolStationTheme"));
        THEME_NAMES.Add(TelephoneExchangeBoxTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("TelephoneExchangeBoxTheme"));
        THEME_NAMES.Add(BusTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("BusTheme"));
        THEME_NAMES.Add(SafeTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("SafeTheme"));
        THEME_NAMES.Add(PostboxTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("PostboxTheme"));
        THEME_NAMES.Add(MetalDuralockTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("MetalDuralockTheme"));
        THEME_NAMES.Add(CarBootTheme.NAME);
        THEME_CLASSES.Add(System.Type.GetType("CarBootTheme"));
    }

    public static HackTheme GetTheme(string name)
    {
        HackTheme theme = null;
        int index = THEME_NAMES.IndexOf(name);
        // An unknown or null name falls back to the first entry, the Rust theme.
        if (index == -1)
        {
            index = 0;
        }

        System.Type classType = THEME_CLASSES[index];
        // Each call returns a new instance, so two callers never share one theme's state.
        theme = (HackTheme) System.Activator.CreateInstance(classType);

        return theme;
    }

    public static HackTheme GetRandomTheme()
    {
        // The int overload of Random.Range excludes its upper bound, so with 11 themes it returns
        // 0 to 10.
        return GetTheme(THEME_NAMES[Random.Range(0, THEME_NAMES.Count)]);
    }
}

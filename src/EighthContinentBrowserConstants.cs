/// <summary>
/// GetDefaultTextScale multiplies the style's default text scale by 1.5p² + 0.5, where p is the
/// font scale proportion; p = 1 gives 2.0, and p = 0 gives 0.5.
/// </summary>
public class EighthContinentBrowserConstants
{
    public EighthContinentBrowserConstants()
    {
    }

    public static float PAGE_TURN_SHADOW_ALPHA = 0.9f;
    public static float PAGE_TURN_SHINE_ALPHA = 0.4f;

    public static float GetDefaultTextScale(Style style)
    {
        float textScaleProportion = (Preferences.GetFontScaleProportion() * Preferences.GetFontScaleProportion()) * 1.5f + 0.5f;
        float textScale = style.defaultBrowserTextScale * textScaleProportion;
        return textScale;
    }
}

/*
 * Describes the hotwire trike look: red painted side panels around a metal middle tinted orange,
 * the standard cover unflipped, and no decal. Its lifecycle methods do nothing. Winning plays an
 * engine start sound through the parent game's sound player, so SetParent has to be called before
 * PlayWinSound.
 */
using UnityEngine;

public class HotwireTrikeTheme : HackTheme
{
    public const string NAME = "HotwireTrike";
    /// <summary>
    /// Red 0.8, green 0.5, blue 0.2, opaque: an orange tint used only on the metal middle
    /// background.
    /// </summary>
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.8f, 0.5f, 0.2f, 1);

    private HackMiniGame parent;

    public void SetParent(HackMiniGame parent)
    {
        this.parent = parent;
    }

    public void Start()
    {
    }

    public void Pause()
    {
    }

    public void Resume()
    {
    }

    public void Stop()
    {
    }

    public void Update(float seconds)
    {
    }

    public string GetName()
    {
        return NAME;
    }

    public string GetLeftBackgroundName()
    {
        return "hack_left_red_paint";
    }

    public string GetMiddleBackgroundName()
    {
        return "scavenge_background_metal";
    }

    public string GetRightBackgroundName()
    {
        return "hack_right_red_paint";
    }

    public string GetDecalName()
    {
        return null;
    }

    public string GetCoverName()
    {
        return "cover";
    }

    public bool IsCoverFlipped()
    {
        return false;
    }

    public Color GetLeftAndRightBackgroundTint()
    {
        return Color.white;
    }

    public Color GetMiddleBackgroundTint()
    {
        return MIDDLE_BACKGROUND_COLOR;
    }

    public Color GetCoverTint()
    {
        return Color.white;
    }

    public void PlayWinSound()
    {
        PlayHack();
    }

    public void PlayLoseSound()
    {
    }
    
    private void PlayHack()
    {
        parent.GetSoundPlayer().Play("sounds/hack/swamp_buggy_engine_start_and_idle");
    }
}

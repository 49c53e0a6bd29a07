/*
 * Describes the car boot look of the hack mini-game: blue painted side panels around a
 * circuit-board middle tinted bluish, the standard cover unflipped, and no decal. The lifecycle
 * methods do nothing, so the only behaviour is the win sound. That sound goes through the parent
 * game's sound player, so SetParent must be called before PlayWinSound.
 */
using UnityEngine;

public class CarBootTheme : HackTheme
{
    public const string NAME = "CarBoot";
    /// <summary>
    /// Red 0.6, green 0.6, blue 0.8, fully opaque: a bluish tint returned only for the middle
    /// background.
    /// </summary>
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.6f, 0.6f, 0.8f, 1);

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
        return "hack_left_blue_paint";
    }

    public string GetMiddleBackgroundName()
    {
        return "hack_middle_pcb";
    }

    public string GetRightBackgroundName()
    {
        return "hack_right_blue_paint";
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
        // The click is queued with a 0.3 delay instead of starting at the moment of the win.
        parent.GetSoundPlayer().PlayDelayed("sounds/hack/car_seat_belt_click_lock_002", 0.3f);
    }
}

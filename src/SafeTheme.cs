/*
 * Describes the Safe look: metal on both sides around a circuit-board middle tinted grey, and a
 * cover made from the metal background image shown flipped, with no decal. Nothing runs over time.
 * A win plays a switch and then, 0.3 later, a seat-belt click, both through the parent game's
 * sound player, so SetParent must be called first.
 */
using UnityEngine;

public class SafeTheme : HackTheme
{
    public const string NAME = "Safe";
    /// <summary>
    /// Equal channels at 0.5: a neutral mid grey for the middle background.
    /// </summary>
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.5f, 0.5f, 0.5f, 1);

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
        return "hack_left_right_metal";
    }

    public string GetMiddleBackgroundName()
    {
        return "hack_middle_pcb";
    }

    public string GetRightBackgroundName()
    {
        return "hack_left_right_metal";
    }

    public string GetDecalName()
    {
        return null;
    }

    public string GetCoverName()
    {
        return "scavenge_background_metal";
    }

    public bool IsCoverFlipped()
    {
        return true;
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
        parent.GetSoundPlayer().Play("sounds/hack/switch");
        // The 0.3 delay lets the click follow the switch instead of overlapping its start.
        parent.GetSoundPlayer().PlayDelayed("sounds/hack/car_seat_belt_click_lock_002", 0.3f);
    }
}

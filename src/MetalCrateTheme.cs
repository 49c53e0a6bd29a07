/*
 * Describes the metal crate look: the same metal image on both sides, a grey-tinted metal middle,
 * the standard cover, and no decal. Nothing happens over time. The win sound is a beep followed by
 * a switch sound, played through the parent's sound player, so SetParent must be called first.
 */
using UnityEngine;

public class MetalCrateTheme : HackTheme
{
    public const string NAME = "MetalCrate";
    /// <summary>
    /// Equal red, green and blue at 0.5 give a neutral mid grey with no hue of its own.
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
        return "scavenge_background_metal";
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
        parent.GetSoundPlayer().Play("sounds/hack/hack_beep");
        // The switch is queued with a 0.5 delay after the beep, so the two sounds do not begin
        // together.
        parent.GetSoundPlayer().PlayDelayed("sounds/hack/switch", 0.5f);
    }
}

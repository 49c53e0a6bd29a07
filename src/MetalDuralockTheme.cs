/*
 * Describes the Duralock variant of the metal look: metal sides, a grey-tinted metal middle, and a
 * duralock decal. Its cover is the metal background image shown flipped, instead of the usual
 * cover image. There is no time-driven behaviour. SetParent must come before PlayWinSound, which
 * plays a beep and then a delayed switch sound.
 */
using UnityEngine;

public class MetalDuralockTheme : HackTheme
{
    public const string NAME = "MetalDuralock";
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
        // This is the only theme here that returns a decal name; the others return null, meaning
        // no decal.
        return "duralock";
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
        parent.GetSoundPlayer().Play("sounds/hack/hack_beep");
        // The switch starts 0.5 after the beep, as in the metal crate theme.
        parent.GetSoundPlayer().PlayDelayed("sounds/hack/switch", 0.5f);
    }
}

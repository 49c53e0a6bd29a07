/*
 * Describes the petrol station look: white plastic on both sides around a circuit-board middle
 * tinted olive, the standard cover unflipped, and no decal. The lifecycle hooks are empty. Winning
 * plays a beep and, 0.5 later, a switch sound through the parent game's sound player, so SetParent
 * must be called beforehand.
 */
using UnityEngine;

public class PetrolStationTheme : HackTheme
{
    public const string NAME = "PetrolStation";
    /// <summary>
    /// Red 0.4, green 0.4, blue 0.2, opaque: a dark olive tint applied only to the middle
    /// background.
    /// </summary>
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.4f, 0.4f, 0.2f, 1);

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
        return "hack_white_plastic";
    }

    public string GetMiddleBackgroundName()
    {
        return "hack_middle_pcb";
    }

    public string GetRightBackgroundName()
    {
        return "hack_white_plastic";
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
        parent.GetSoundPlayer().PlayDelayed("sounds/hack/switch", 0.5f);
    }
}

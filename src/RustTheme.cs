/*
 * Describes the rust look, which the registry also returns when a requested name is not found. It
 * has rusty side panels around a rusty middle tinted light grey, the standard cover, and no decal.
 * The lifecycle hooks do nothing. A win plays a door sound through the parent's sound player, so
 * SetParent must come first.
 */
using UnityEngine;

public class RustTheme : HackTheme
{
    public const string NAME = "Rust";
    /// <summary>
    /// All three channels at 0.9 give a light neutral grey, close to leaving the image untinted.
    /// </summary>
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.9f, 0.9f, 0.9f, 1);

    protected HackMiniGame parent;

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
        return "hack_left_rust";
    }

    public string GetMiddleBackgroundName()
    {
        return "hack_middle_rust";
    }

    public string GetRightBackgroundName()
    {
        return "hack_right_rust";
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
        playDoor();
    }

    public void PlayLoseSound()
    {
    }

    private void playDoor()
    {
        parent.GetSoundPlayer().Play("sounds/hack/sci_fi_space_door");
    }
}

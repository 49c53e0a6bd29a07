/*
 * Describes the postbox look: red painted sides tinted pink, a rusty middle tinted dark red, the
 * standard cover, and no decal. A win plays a door sound, and the lifecycle methods are empty. The
 * parent field is protected, so a subclass can reach the sound player too. SetParent still has to
 * run before PlayWinSound.
 */
using UnityEngine;

public class PostboxTheme : HackTheme
{
    public const string NAME = "Postbox";
    /// <summary>
    /// Red 0.4, with green and blue at 0.25: a dark red tint for the rusty middle.
    /// </summary>
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.4f, 0.25f, 0.25f, 1);
    /// <summary>
    /// Red 0.8, with green and blue at 0.5, opaque: the pink tint returned for both side panels.
    /// </summary>
    protected static Color LEFT_RIGHT_BACKGROUND_COLOR = new Color(0.8f, 0.5f, 0.5f, 1);
    protected static Color COVER_COLOR = new Color(0.8f, 0.4f, 0.4f, 1);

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
        return "hack_left_red_paint";
    }

    public string GetMiddleBackgroundName()
    {
        return "hack_middle_rust";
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
        return LEFT_RIGHT_BACKGROUND_COLOR;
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

/*
 * Gives the hack mini-game a circuit look, with flaky side panels and untinted images, and puffs
 * smoke while the game runs. Start seeds a random countdown, and Update subtracts the elapsed
 * seconds from it. Each time the countdown runs out, two smoke puffs are added through the parent
 * and a new countdown is drawn. Smoke stops once the parent reports a win.
 */
using UnityEngine;

public class CircuitTheme : HackTheme
{
    public const string NAME = "Circuit";

    private HackMiniGame parent;

    /// <summary>
    /// Seconds left until the next pair of smoke puffs. It is zero until Start seeds it, so an
    /// Update before Start emits smoke at once.
    /// </summary>
    private float nextSmokeCountdown;

    public void SetParent(HackMiniGame parent)
    {
        this.parent = parent;
    }

    public void Start()
    {
        SetNextSmokeCountdown();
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
        // Once the game is over the countdown freezes, so no further puffs appear after it ends.
        if (parent.GetState() < HackMiniGame.STATE_GAME_OVER)
        {
            nextSmokeCountdown -= seconds;
            if (nextSmokeCountdown <= 0)
            {
                parent.AddSmoke(-188, -74);
                parent.AddSmoke(177, -114);
                SetNextSmokeCountdown();
            }
        }
    }

    public string GetName()
    {
        return NAME;
    }

    public string GetLeftBackgroundName()
    {
        return "hack_left_flakey";
    }

    public string GetMiddleBackgroundName()
    {
        return "hack_middle_pcb";
    }

    public string GetRightBackgroundName()
    {
        return "hack_right_flakey";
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
        return Color.white;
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
        parent.GetSoundPlayer().Play("sounds/hack/hack_boot");
    }

    private void SetNextSmokeCountdown()
    {
        // A fresh interval between 0.1 and 0.2 seconds gives about five to ten bursts a second.
        nextSmokeCountdown = Random.Range(0.1f, 0.2f);
    }
}

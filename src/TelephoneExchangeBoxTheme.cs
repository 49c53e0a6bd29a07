/*
 * Describes the telephone exchange box look and adds rain: green-tinted rusty sides and cover
 * around a grey circuit-board middle. Start begins a looping rain sound and seeds the raindrop
 * countdown. Pause and Resume stop and restart the loop and gate Update, and Stop ends the loop.
 * Everything goes through the parent, so SetParent must precede Start.
 */
using UnityEngine;

public class TelephoneExchangeBoxTheme : HackTheme
{
    public const string NAME = "TelephoneExchangeBox";
    protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.5f, 0.5f, 0.5f, 1);
    /// <summary>
    /// Red 0.3, green 0.6, blue 0, opaque: a green tint shared by the side panels and the cover.
    /// </summary>
    protected static Color LEFT_RIGHT_BACKGROUND_COLOR = new Color(0.3f, 0.6f, 0, 1);

    private HackMiniGame parent;

    private bool paused;

    private float raindropCountdown;

    /// <summary>
    /// This is the handle returned by StartLoopFade, kept so StopRainSound fades the same loop out.
    /// When weather effects are off, StartRainSound skips the call, so this keeps its earlier
    /// value.
    /// </summary>
    private int rainSoundLoopId;

    public void SetParent(HackMiniGame parent)
    {
        this.parent = parent;
    }

    public void Start()
    {
        StartRainSound();
        SetNextRaindropTime();
    }

    public void Pause()
    {
        paused = true;
        StopRainSound();
    }

    public void Resume()
    {
        paused = false;
        StartRainSound();
    }

    public void Stop()
    {
        StopRainSound();
    }

    public void Update(float seconds)
    {
        // The weather preference is read every frame, so turning it off stops new raindrops at
        // once.
        if (!paused && Preferences.IsWeatherEffectsEnabled())
        {
            raindropCountdown -= seconds;
            if (raindropCountdown <= 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    parent.AddRaindrop();
                }
                SetNextRaindropTime();
            }
        }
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
        return "hack_middle_pcb";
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
        return "hack_middle_rust";
    }

    public bool IsCoverFlipped()
    {
        return true;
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
        return LEFT_RIGHT_BACKGROUND_COLOR;
    }

    public void PlayWinSound()
    {
        PlayDoor();
    }

    public void PlayLoseSound()
    {
    }

    private void SetNextRaindropTime()
    {
        // The interval is 0.06 to 0.12 seconds, so bursts of four drops come about 8 to 16 times a
        // second, roughly 33 to 67 drops a second.
        raindropCountdown = Random.Range(0.06f, 0.12f);
    }

    private void StartRainSound()
    {
        if (Preferences.IsWeatherEffectsEnabled())
        {
            rainSoundLoopId = parent.GetSoundPlayer().StartLoopFade("sounds/rain", 2, 1);
        }
    }

    private void StopRainSound()
    {
        parent.GetSoundPlayer().StopLoopFade(rainSoundLoopId, 2);
    }
    
    private void PlayDoor()
    {
        parent.GetSoundPlayer().Play("sounds/hack/hack_beep");
    }
}

/*
 * Supplies the rainy, red-tinted look and sounds for the hack puzzle: fixed sprite names and
 * tints, plus weather that the owning HackMiniGame drives by calling Update each frame. SetParent
 * must come before Start, because Start already asks the parent's sound player for the rain loop.
 * While the theme is not paused and weather effects are enabled, Update runs down two random
 * countdowns. One fires a lightning flash with thunder and the other spawns raindrops in batches.
 * Pause and Resume stop and restart the rain loop; the win sound is the switch sound and losing
 * plays nothing.
 */
using System;
using UnityEngine;

public class BusTheme : HackTheme {
	public const string NAME = "Bus";
	protected static Color MIDDLE_BACKGROUND_COLOR = new Color(0.5f, 0.3f, 0.3f, 1f);
	protected static Color LEFT_RIGHT_BACKGROUND_COLOR = new Color(0.7f, 0.7f, 0.7f, 1f);
	protected static Color COVER_COLOR = new Color(0.8f, 0.4f, 0.4f, 1f);
	private const float LIGHTING_FLASH_ANIMATION_TIME = 0.5f;
	private HackMiniGame parent;
	private bool paused;
	private float raindropCountdown;
	/// <summary>
	/// Handle returned by StartLoopFade, kept so StopRainSound can fade out that same loop.
	/// </summary>
	private int rainSoundLoopId;
	protected float lightningCountdown;

	public BusTheme() {}

	public void SetParent (HackMiniGame parent) {
		this.parent = parent;
	}

	public void Start () {
		StartRainSound();
		SetNextLightningTime();
		SetNextRaindropTime();
	}

	public void Pause () {
		paused = true;
		StopRainSound();
	}

	public void Resume () {
		paused = false;
		StartRainSound();
	}

	public void Stop () {
		StopRainSound();
	}

	public void Update (float seconds) {
		if (!paused && Preferences.IsWeatherEffectsEnabled()) {
			// Lightning
			lightningCountdown -= seconds;
			if (lightningCountdown <= 0) {
				parent.StartLightning(LIGHTING_FLASH_ANIMATION_TIME);
				PlayThunder();
				SetNextLightningTime();
			}
			// Rain
			raindropCountdown -= seconds;
			if (raindropCountdown <= 0) {
				// Four drops per tick, with ticks 0.03 to 0.06 seconds apart, gives roughly 67 to
				// 133 drops a second.
				for (int i = 0; i < 4; i++) {
					parent.AddRaindrop();
				}
				SetNextRaindropTime();
			}
		}
	}

	public string GetName () {
		return NAME;
	}
	
	public string GetLeftBackgroundName () {
		return "hack_left_red_paint";
	}
	
	public string GetMiddleBackgroundName () {
		return "hack_middle_rust";
	}
	
	public string GetRightBackgroundName () {
		return "hack_right_red_paint";
	}
	
	public string GetDecalName () {
		return "duralock";
	}
	
	public string GetCoverName () {
		return "cover";
	}
	
	public bool IsCoverFlipped () {
		return false;
	}
	
	public Color GetLeftAndRightBackgroundTint () {
		return LEFT_RIGHT_BACKGROUND_COLOR;
	}
	
	public Color GetMiddleBackgroundTint() {
		return MIDDLE_BACKGROUND_COLOR;
	}
	
	public Color GetCoverTint() {
		return COVER_COLOR;
	}
	
	public void PlayWinSound() {
		PlayDoor();
	}
	
	public void PlayLoseSound() {
		// NOP
	}
	
	private void SetNextLightningTime () {
		lightningCountdown = UnityEngine.Random.Range(10f, 20f);
	}
	
	private void SetNextRaindropTime () {
		raindropCountdown = UnityEngine.Random.Range(0.03f, 0.06f);
	}

	private void StartRainSound () {
		if (Preferences.IsWeatherEffectsEnabled()) {
			rainSoundLoopId = parent.GetSoundPlayer().StartLoopFade("sounds/rain", 2, 0.5f);
		}
	}

	private void StopRainSound () {
		parent.GetSoundPlayer().StopLoopFade(rainSoundLoopId, 2);
	}

	private void PlayThunder () {
		parent.GetSoundPlayer().Play("sounds/hack/thunder_1", 1f);
	}

	private void PlayDoor () {
		parent.GetSoundPlayer().Play("sounds/hack/switch", 1f);
	}
}

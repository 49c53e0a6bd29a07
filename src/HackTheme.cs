// The look, ambience and sounds of a hack mini-game; the eleven themes that HackThemes lists implement it.
using UnityEngine;

public interface HackTheme
{
	void SetParent(HackMiniGame parent);
	void Start();
	void Pause();
	void Resume();
	void Stop();
	void Update(float seconds);
	string GetLeftBackgroundName();
	string GetMiddleBackgroundName();
	string GetRightBackgroundName();
	Color GetLeftAndRightBackgroundTint();
	Color GetMiddleBackgroundTint();
	string GetDecalName();
	string GetCoverName();
	Color GetCoverTint();
	bool IsCoverFlipped();
	void PlayWinSound();
	void PlayLoseSound();
}

// The background, pieces and time bonus of a scavenge mini-game; BaseScavengeTheme and its subclasses implement it.
using UnityEngine;

public interface ScavengeTheme
{
	void SetParent(ScavengeMiniGame parent);
	void Start();
	void Pause();
	void Resume();
	void Stop();
	string GetBackgroundName();
	int GetBackgroundTilingCount();
	Color GetBackgroundColor();
	ScavengeBoardPiece GeneratePiece(int difficulty);
	float GetTimeBonusFactor(int difficulty);
}

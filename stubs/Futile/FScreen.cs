/*
 * Stand-in for Futile's FScreen: the screen's size in points, read from UnityEngine.Screen, and the
 * orientations the game allows (only recorded; nothing rotates).
 */
using UnityEngine;

public class FScreen
{
	// Stand-in only: the recorded orientation choice.
	public bool allowsPortrait { get; private set; }
	public bool allowsLandscape { get; private set; }

	public FScreen(FutileParams futileParams)
	{
		allowsPortrait = futileParams.supportsPortrait || futileParams.supportsPortraitUpsideDown;
		allowsLandscape = futileParams.supportsLandscapeLeft || futileParams.supportsLandscapeRight;
	}

	public float width
	{
		get { return Screen.width; }
	}

	public float height
	{
		get { return Screen.height; }
	}

	public void AllowAutoRotate()
	{
		allowsPortrait = true;
		allowsLandscape = true;
	}

	public void AllowPortraitOnly()
	{
		allowsPortrait = true;
		allowsLandscape = false;
	}

	public void AllowLandscapeOnly()
	{
		allowsPortrait = false;
		allowsLandscape = true;
	}
}

/*
 * Stand-in for GoKit's GoEaseType: the Penner ease curves the game uses.
 */
public enum GoEaseType
{
	Linear,
	QuadIn,
	QuadOut,
	CubicIn,
	CubicOut,
	BounceOut
}

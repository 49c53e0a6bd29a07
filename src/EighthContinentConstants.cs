// Game-wide constants: the version shown on the title page.
public static class EighthContinentConstants {
	public const string VERSION = "1.0";
}

/*
 * Stand-in for Unity's UnityEngine.Screen: the size the host sets with SetResolution (768 x 1024
 * until then) and the sleep timeout setting.
 */
namespace UnityEngine
{
	static public class Screen
	{
		static public int width { get; private set; } = 768;
		static public int height { get; private set; } = 1024;
		static public int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

		static public void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}

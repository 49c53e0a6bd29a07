/*
 * Stand-in for Unity's UnityEngine.SleepTimeout: the values for Screen.sleepTimeout.
 */
namespace UnityEngine
{
	static public class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}

/*
 * Stand-in for Unity's UnityEngine.Random: Range(int, int) excludes the maximum, Range(float, float)
 * includes both ends.
 */
namespace UnityEngine
{
	static public class Random
	{
		static private System.Random _random = new System.Random();

		static public float Range(float min, float max)
		{
			// 2^24 + 1 evenly spaced steps from 0 to 1, both ends included.
			float t = _random.Next(16777217) / 16777216f;
			return min + (max - min) * t;
		}

		static public int Range(int min, int max)
		{
			if(max <= min) {
				return min;
			}
			return min + _random.Next(max - min);
		}
	}
}

/*
 * Stand-in for Unity's UnityEngine.Mathf: float maths (angles in radians).
 */
using System;

namespace UnityEngine
{
	/// <summary>
	/// Just five of Unity's many Mathf functions.
	/// </summary>
	static public class Mathf
	{
		static public float Abs(float f)
		{
			return Math.Abs(f);
		}

		static public float Cos(float f)
		{
			return (float)Math.Cos(f);
		}

		static public float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		static public float Tan(float f)
		{
			return (float)Math.Tan(f);
		}

		static public float Min(float a, float b)
		{
			return a < b ? a : b;
		}
	}
}

/*
 * Stand-in for Unity's UnityEngine.Vector2: a mutable 2D vector with public fields x and y.
 */
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		static public Vector2 zero
		{
			get { return new Vector2(0, 0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public void Set(float newX, float newY)
		{
			x = newX;
			y = newY;
		}

		/// <summary>
		/// The unsigned angle in degrees (0..180) between the two vectors; 0 when either is zero.
		/// </summary>
		static public float Angle(Vector2 from, Vector2 to)
		{
			float lengths = from.magnitude * to.magnitude;
			if(lengths < 1e-15f) {
				return 0;
			}
			float cos = (from.x * to.x + from.y * to.y) / lengths;
			cos = Math.Clamp(cos, -1f, 1f);
			return (float)(Math.Acos(cos) * 180.0 / Math.PI);
		}
	}
}

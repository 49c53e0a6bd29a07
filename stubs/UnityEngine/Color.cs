/*
 * Stand-in for Unity's UnityEngine.Color: an RGBA colour of floats in 0..1, with the named colours
 * Unity defines and exact equality.
 */
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		static public Color black { get { return new Color(0, 0, 0, 1); } }
		static public Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		static public Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		static public Color green { get { return new Color(0, 1, 0, 1); } }
		static public Color red { get { return new Color(1, 0, 0, 1); } }
		static public Color white { get { return new Color(1, 1, 1, 1); } }
		static public Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }

		/// <summary>
		/// Each channel must match exactly here, unlike Unity, whose == also counts colours as
		/// equal when their difference is tiny.
		/// </summary>
		static public bool operator ==(Color lhs, Color rhs)
		{
			return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a;
		}

		static public bool operator !=(Color lhs, Color rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object other)
		{
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode()
		{
			return System.HashCode.Combine(r, g, b, a);
		}
	}
}

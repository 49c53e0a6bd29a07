/*
 * Stand-in for Unity's UnityEngine.Rect: a rectangle from its minimum corner (x, y) and size. Contains
 * includes the minimum edges and excludes the maximum ones; a NaN coordinate is never inside.
 */
namespace UnityEngine
{
	public struct Rect
	{
		private float _x;
		private float _y;
		private float _width;
		private float _height;

		public Rect(float x, float y, float width, float height)
		{
			_x = x;
			_y = y;
			_width = width;
			_height = height;
		}

		public float x
		{
			get { return _x; }
			set { _x = value; }
		}

		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		public float width
		{
			get { return _width; }
			set { _width = value; }
		}

		public float height
		{
			get { return _height; }
			set { _height = value; }
		}

		// Setting a minimum or maximum edge moves that edge only, as in Unity.
		public float xMin
		{
			get { return _x; }
			set { _width += _x - value; _x = value; }
		}

		public float xMax
		{
			get { return _x + _width; }
			set { _width = value - _x; }
		}

		public float yMin
		{
			get { return _y; }
			set { _height += _y - value; _y = value; }
		}

		public float yMax
		{
			get { return _y + _height; }
			set { _height = value - _y; }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}
	}
}

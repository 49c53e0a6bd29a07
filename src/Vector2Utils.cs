/*
 * Static 2D math helpers, with constants for angles in radians and for unit directions.
 */
using UnityEngine;

public class Vector2Utils
{
	static public float PI = 3.14159265359f;
	static public float HALF_PI = PI * 0.5f;
	static public float TWO_PI = PI * 2.0f;
	static public float QUARTER_PI = PI * 0.25f;
	static public float THREE_QUARTERS_PI = QUARTER_PI * 3.0f;
	
	/// <summary>
	/// Multiplying radians by this gives degrees: HALF_PI gives 90.
	/// </summary>
	static public float RADIANS_TO_DEGREES = 180.0f / PI;

	static public readonly Vector2 LEFT = new Vector2(-1, 0);
	static public readonly Vector2 UP = new Vector2(0, 1);
	static public readonly Vector2 RIGHT = new Vector2(1, 0);
	static public readonly Vector2 DOWN = new Vector2(0, -1);


	static public Vector2 VectorBetweenPoints(Vector2 fromPoint, Vector2 toPoint)
	{
		return new Vector2()
		{
			x = toPoint.x - fromPoint.x,
			y = toPoint.y - fromPoint.y
		};
	}
	
	static public float DistanceBetweenPoints(Vector2 fromPoint, Vector2 toPoint)
	{
		return VectorBetweenPoints(fromPoint, toPoint).magnitude;
	}

  	static public float Angle(Vector2 vector)
  	{
		// Vector2.Angle gives an unsigned angle of 0..180 from up. Vectors pointing left are
		// mirrored, which gives a clockwise bearing: (1,0) is 90 and (-1,0) is 270.
		float angle = Vector2.Angle(UP, vector);
		if(vector.x < 0) {
			angle = 360.0f - angle;
		}
		return angle;
  	}
  	
  	/// <summary>
  	/// The midpoint of (0,0) and (4,2) is (2,1).
  	/// </summary>
  	static public Vector2 Midpoint(Vector2 one, Vector2 two)
  	{
  		return new Vector2(){
		  	x = (one.x + two.x) / 2,
		  	y = (one.y + two.y) / 2
  		};
  	}
}

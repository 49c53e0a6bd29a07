/*
 * A mutable integer point. Equals(Point) is an overload that compares x and y, needs a non-null
 * argument and leaves object.Equals unchanged.
 */
using UnityEngine;

public class Point
{
	public int x;
	public int y;
	
	//constructors
	public Point()
	{
		x = 0;
		y = 0;
	}
	
	public Point(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
	
	//mutators
	public void set(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
	
	//accessors
	public bool Equals(Point other)
	{
		if(x == other.x && y == other.y)
		{
			return true;
		}
		return false;
	}
}

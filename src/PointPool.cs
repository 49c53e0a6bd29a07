/*
 * A shared static pool of Point objects: GetFromPool takes the oldest returned point or makes a
 * new one at (0,0). Returned points keep their old coordinates, so callers must set them.
 */
using UnityEngine;
using System.Collections.Generic;

public class PointPool {

    static List<Point> POOL = new List<Point>();

    public static Point GetFromPool()
    {
        Point newPoint = null;
        if(POOL.Count>0)
        {
            newPoint = POOL[0];
            POOL.RemoveAt(0);
        }
        else
        {
            newPoint = new Point();
        }
        return newPoint;
    }
    
    public static void ReturnToPool(Point p)
    {
        POOL.Add(p);
    }
}

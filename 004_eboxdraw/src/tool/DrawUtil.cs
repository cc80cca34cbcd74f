/*
 * Euclidean distance in double precision; (0,0) to (3,4) gives 5.
 */
using System;
using System.Drawing;

namespace eboxdraw.tool
{
    public class DrawUtil
    {
        public static double Distance(PointF p1, PointF p2)
        {
            return Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }
    }
}

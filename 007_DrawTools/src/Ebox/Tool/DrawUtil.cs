using System;
using System.Drawing;

namespace Ebox.Tool
{
    /// <summary>
    /// Geometry helpers of the symbol editor. xMin/yMin are the export origin shared by every
    /// shape's GetJsonStr, so there is one class; Elnoren.Tool.DrawUtil only derives from it.
    /// </summary>
    public class DrawUtil
    {
        /// <summary>
        /// Export origin in canvas pixels, set by the exporter before GetJsonStr is called.
        /// </summary>
        public static float xMin;
        public static float yMin;

        /// <summary>
        /// Snaps v to the nearest multiple of unit, e.g. 137 with unit 10 gives 140.
        /// </summary>
        public static int getUnit(int v, int unit)
        {
            if (unit <= 0) return v;
            return (int)Math.Round((double)v / unit) * unit;
        }

        /// <summary>
        /// Absolute difference of two values.
        /// </summary>
        public static float getNum(float a, float b)
        {
            return Math.Abs(a - b);
        }

        /// <summary>
        /// Angle of p seen from c in degrees, 0..360, clockwise on screen as GDI+ arcs count it.
        /// </summary>
        public static float getAngle(PointF c, PointF p)
        {
            double a = Math.Atan2(p.Y - c.Y, p.X - c.X) * 180 / Math.PI;
            if (a < 0) a += 360;
            return (float)a;
        }

        /// <summary>
        /// The point at distance r from c in the direction of p; dist is the distance c to p.
        /// </summary>
        public static PointF getOtherPoint(double dist, float r, PointF c, PointF p)
        {
            if (dist == 0) return new PointF(c.X + r, c.Y);
            return new PointF((float)(c.X + (p.X - c.X) * r / dist), (float)(c.Y + (p.Y - c.Y) * r / dist));
        }

        /// <summary>
        /// Turns p about c by deg degrees, counter-clockwise on screen; 90 maps (1,0) to (0,-1).
        /// </summary>
        public static PointF getRoatePoint2(PointF c, PointF p, int deg)
        {
            double a = deg * Math.PI / 180;
            double dx = p.X - c.X, dy = p.Y - c.Y;
            return new PointF((float)(c.X + dx * Math.Cos(a) + dy * Math.Sin(a)),
                (float)(c.Y - dx * Math.Sin(a) + dy * Math.Cos(a)));
        }

        /// <summary>
        /// Larger root of a*x*x + b*x + c = 0; the linear root when a is 0.
        /// </summary>
        public static float root(float a, float b, float c)
        {
            if (a == 0) return b == 0 ? 0 : -c / b;
            return (float)((-b + Math.Sqrt(b * b - 4 * a * c)) / (2 * a));
        }

        /// <summary>
        /// Squared distance between two points.
        /// </summary>
        public static float squareDis(PointF p1, PointF p2)
        {
            return (p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y);
        }

        /// <summary>
        /// Straight line distance between two points.
        /// </summary>
        public static float Distance(PointF p1, PointF p2)
        {
            return (float)Math.Sqrt(squareDis(p1, p2));
        }
    }
}

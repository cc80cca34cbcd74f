/*
 * Converts "x,y" and "w,h" strings and HTML colour strings into System.Drawing points, sizes and
 * colours, optionally scaled by an integer grid factor. Also rotates a point about a centre.
 * Parsing goes through Convert.ToSingle, so it follows the current culture; a string without a
 * comma throws IndexOutOfRangeException, and components after the second are ignored.
 */
using System;
using System.Drawing;

namespace eboxdraw.tool
{
    public class DrawConvert
    {
        public static Point ToPoint(string s)
        {
            string[] xy=s.Split(',');
            // Math.Round uses banker's rounding, so "2.5,3.5" becomes (2,4).
            Point p = new Point((int)Math.Round(Convert.ToSingle(xy[0])), (int)Math.Round(Convert.ToSingle(xy[1])));
            return p;
        }

        public static PointF ToPointF(string s)
        {
            string[] xy = s.Split(',');
            PointF p = new PointF(Convert.ToSingle(xy[0]), Convert.ToSingle(xy[1]));
            return p;
        }

        public static Color ToColor(string s)
        {
            // FromHtml accepts "#RRGGBB" strings as well as named colours.
            return ColorTranslator.FromHtml(s);
        }

        public static PointF[] ToPointFArray(string[] points)
        {
            PointF[] pfa = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                pfa[i]=ToPointF(points[i]);
            }
            return pfa;
        }

        /// <summary>
        /// Rounds before scaling: "2.6,1.4" with squre 10 gives (30,10), whereas ToPointF gives
        /// (26,14) and ToSize gives 26 by 14.
        /// </summary>
        public static Point ToPoint(string s,int squre)
        {
            string[] xy = s.Split(',');
            Point p = new Point((int)Math.Round(Convert.ToSingle(xy[0]))*squre, (int)Math.Round(Convert.ToSingle(xy[1]))*squre);
            return p;
        }

        public static PointF ToPointF(string s, int squre)
        {
            string[] xy = s.Split(',');
            PointF p = new PointF(Convert.ToSingle(xy[0])*squre, Convert.ToSingle(xy[1])*squre);
            return p;
        }

        public static PointF[] ToPointFArray(string[] points, int squre)
        {
            PointF[] pfa = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                pfa[i] = ToPointF(points[i], squre);
            }
            return pfa;
        }

        public static Size ToSize(string s)
        {
            SizeF sf=ToSizeF(s);
            Size size = new Size((int)Math.Round(sf.Width), (int)Math.Round(sf.Height));
            return size;
        }

        /// <summary>
        /// Rounds after scaling, unlike ToPoint: "2.6,1.4" with Squre 10 gives 26 by 14.
        /// </summary>
        public static Size ToSize(string s,int Squre)
        {
            SizeF size = ToSizeF(s,Squre);
            return new Size((int)Math.Round( size.Width), (int)Math.Round(size.Height ));
        }

        public static SizeF ToSizeF(string s)
        {
            string[] wh = s.Split(',');
            SizeF size = new SizeF(Convert.ToSingle(wh[0]), Convert.ToSingle(wh[1]));
            return size;
        }

        public static SizeF ToSizeF(string s,int Squre)
        {
            string[] wh = s.Split(',');
            SizeF size = new SizeF(Convert.ToSingle(wh[0])*Squre, Convert.ToSingle(wh[1])*Squre);
            return size;
        }

        /// <summary>
        /// Turning 360 - angle into radians flips the sign of sin, which makes this a standard
        /// rotation by angle degrees. Example: (10,0) about (0,0) by 90 gives approximately (0,10),
        /// which on a y-down screen is clockwise.
        /// </summary>
        public static PointF PointRotate(PointF p1, PointF center, double angle)
        {
            PointF newP=new PointF();
            double angle1 = (360 - angle) * (Math.PI / 180.0);//角度转弧度-

            double newX = (p1.X - center.X) * Math.Cos(angle1) + (p1.Y - center.Y) * Math.Sin(angle1) + center.X;
            double newY = -(p1.X - center.X) * Math.Sin(angle1) + (p1.Y - center.Y) * Math.Cos(angle1) + center.Y;
            newP.X = (float)newX;
            newP.Y = (float)newY;
            return newP;
        }
    }
}

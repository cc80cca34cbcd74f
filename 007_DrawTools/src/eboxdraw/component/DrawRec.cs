using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ebox.Tool;
using Elnoren.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// Rectangle. Handles 1..8 run clockwise from the top-left corner; 5 is the bottom-right.
    /// </summary>
    public class DrawRec : DrawObj
    {
        protected RectangleF rectangle;

        [DisplayName("矩形")]
        public RectangleF Rect
        {
            get { return new RectangleF(rectangle.X / Zoom, rectangle.Y / Zoom, rectangle.Width / Zoom, rectangle.Height / Zoom); }
            set { rectangle = new RectangleF(value.X * Zoom, value.Y * Zoom, value.Width * Zoom, value.Height * Zoom); }
        }

        [DisplayName("填充")]
        public bool IsFill { get; set; }

        [DisplayName("填充颜色")]
        public Color FillColor { get; set; } = Color.LightBlue;

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Rectangle"; }
        }

        public DrawRec()
        {
            Initialize();
        }

        public DrawRec(PointF p, float width, float height)
        {
            rectangle = new RectangleF(p.X, p.Y, width, height);
            Initialize();
        }

        /// <summary>
        /// Rectangle spanned by two corners in any order.
        /// </summary>
        public static Rectangle GetNormalizedRectangle(PointF p1, PointF p2)
        {
            float x = Math.Min(p1.X, p2.X), y = Math.Min(p1.Y, p2.Y);
            return System.Drawing.Rectangle.Round(new RectangleF(x, y, Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y)));
        }

        public override void Draw(Graphics g)
        {
            RectangleF r = Normalized(rectangle);
            if (IsFill)
                using (Brush b = new SolidBrush(FillColor))
                    g.FillRectangle(b, r);
            using (Pen pen = new Pen(Stroke, StrokeWidth))
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            if (isHit && hitPoint != new PointF(0, 0))
                g.DrawEllipse(Pens.Red, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
        }

        protected static RectangleF Normalized(RectangleF r)
        {
            return GetNormalizedRectangleF(r.Location, new PointF(r.Right, r.Bottom));
        }

        static RectangleF GetNormalizedRectangleF(PointF p1, PointF p2)
        {
            return new RectangleF(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y));
        }

        public override int HandleCount
        {
            get { return 8; }
        }

        public override PointF GetHandle(int handleNumber)
        {
            float x = rectangle.X, y = rectangle.Y, xc = x + rectangle.Width / 2, yc = y + rectangle.Height / 2;
            float r = rectangle.Right, b = rectangle.Bottom;
            switch (handleNumber)
            {
                case 1: return new PointF(x, y);
                case 2: return new PointF(xc, y);
                case 3: return new PointF(r, y);
                case 4: return new PointF(r, yc);
                case 5: return new PointF(r, b);
                case 6: return new PointF(xc, b);
                case 7: return new PointF(x, b);
                default: return new PointF(x, yc);
            }
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1: case 5: return Cursors.SizeNWSE;
                case 3: case 7: return Cursors.SizeNESW;
                case 2: case 6: return Cursors.SizeNS;
                default: return Cursors.SizeWE;
            }
        }

        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            float left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom;
            if (handleNumber == 1 || handleNumber == 7 || handleNumber == 8) left = point.X;
            if (handleNumber == 3 || handleNumber == 4 || handleNumber == 5) right = point.X;
            if (handleNumber == 1 || handleNumber == 2 || handleNumber == 3) top = point.Y;
            if (handleNumber == 5 || handleNumber == 6 || handleNumber == 7) bottom = point.Y;
            rectangle = new RectangleF(left, top, right - left, bottom - top);
        }

        public override void Normalize()
        {
            rectangle = Normalized(rectangle);
        }

        protected override bool PointInObject(PointF point)
        {
            RectangleF r = Normalized(rectangle);
            r.Inflate(hitRadius, hitRadius);
            return r.Contains(point);
        }

        /// <summary>
        /// The four corners are the snap points.
        /// </summary>
        protected override bool PointInEndPoint(PointF point)
        {
            for (int i = 1; i <= 7; i += 2)
            {
                if (GetHandleRectangle(i).Contains(point))
                {
                    hitPoint = GetHandle(i);
                    return true;
                }
            }
            hitPoint = new PointF(0, 0);
            return false;
        }

        public override bool IntersectsWith(RectangleF r)
        {
            return Normalized(rectangle).IntersectsWith(r);
        }

        public override void Move(float ofx, float ofy)
        {
            rectangle.X += ofx;
            rectangle.Y += ofy;
        }

        /// <summary>
        /// A quarter turn swaps width and height about the centre.
        /// </summary>
        public override void Roate(int _angle)
        {
            angle = (angle + _angle) % 360;
            if (_angle % 180 != 0)
            {
                PointF c = new PointF(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
                rectangle = new RectangleF(c.X - rectangle.Height / 2, c.Y - rectangle.Width / 2, rectangle.Height, rectangle.Width);
            }
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            PointF loc = RecalcPoint(rectangle.Location, newscale, oldscale, p);
            rectangle = new RectangleF(loc, new SizeF(rectangle.Width * newscale.Width / oldscale.Width, rectangle.Height * newscale.Height / oldscale.Height));
            RecalcStrokeWidth(newscale, oldscale);
        }

        protected string Loc(SizeF scale)
        {
            RectangleF r = Normalized(rectangle);
            return (r.X - DrawUtil.xMin) / scale.Width / Zoom + "," + (r.Y - DrawUtil.yMin) / scale.Height / Zoom;
        }

        protected static string Html(Color c)
        {
            return "#" + Convert.ToString(c.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
        }

        public override object GetJsonStr(SizeF scale)
        {
            RectangleF r = Normalized(rectangle);
            JsonRect rect = new JsonRect();
            rect.location = Loc(scale);
            rect.width = r.Width / scale.Width / Zoom;
            rect.height = r.Height / scale.Height / Zoom;
            rect.stroke = StrokeWidth / Zoom;
            rect.strokeColor = Html(Stroke);
            rect.fill = IsFill;
            rect.fillColor = IsFill ? Html(FillColor) : null;
            return rect;
        }

        public override object GetBinStr(SizeF scale)
        {
            RectangleF r = Normalized(rectangle);
            Elnoren.Draw.Rect rect = new Elnoren.Draw.Rect();
            rect.Location = Loc(scale);
            rect.Width = r.Width / scale.Width / Zoom;
            rect.Height = r.Height / scale.Height / Zoom;
            rect.Stroke = StrokeWidth / Zoom;
            rect.StrokeColor = Html(Stroke);
            rect.Fill = IsFill;
            rect.FillColor = IsFill ? Html(FillColor) : null;
            return rect;
        }
    }
}

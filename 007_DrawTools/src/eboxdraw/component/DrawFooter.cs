using System.ComponentModel;
using System.Drawing;
using Ebox.Tool;

namespace eboxdraw.component
{
    /// <summary>
    /// A pin of the symbol: a red dot with its number. The number (1..16) is its place in the
    /// exported foots list.
    /// </summary>
    public class DrawFooter : DrawObj
    {
        public PointF location;
        /// <summary>
        /// Set when the pin is deleted from the canvas, so the pin tool renumbers the rest.
        /// </summary>
        public bool haveDel;

        [DisplayName("引脚位置")]
        public PointF Location
        {
            get { return new PointF(location.X / Zoom, location.Y / Zoom); }
            set { location = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Footer"; }
        }

        public DrawFooter()
        {
            Initialize();
        }

        public DrawFooter(PointF p)
        {
            location = p;
            Initialize();
            Stroke = Color.Red;
        }

        float R
        {
            get { return 4 * Zoom; }
        }

        public override void Draw(Graphics g)
        {
            using (Brush b = new SolidBrush(Stroke))
            {
                g.FillEllipse(b, location.X - R, location.Y - R, 2 * R, 2 * R);
                using (Font f = new Font("Arial", 8 * Zoom))
                    g.DrawString(Index.ToString(), f, Brushes.Green, location.X + R, location.Y + R);
            }
        }

        public override void DrawTracker(Graphics g)
        {
            g.DrawRectangle(Pens.DarkGreen, location.X - R - 2, location.Y - R - 2, 2 * R + 4, 2 * R + 4);
        }

        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            location = point;
        }

        protected override bool PointInObject(PointF point)
        {
            return DrawUtil.Distance(point, location) <= R + hitRadius;
        }

        /// <summary>
        /// Lines snap to the pin itself.
        /// </summary>
        protected override bool PointInEndPoint(PointF point)
        {
            hitPoint = PointInObject(point) ? location : new PointF(0, 0);
            return hitPoint != new PointF(0, 0);
        }

        public override bool IntersectsWith(RectangleF rectangle)
        {
            return rectangle.Contains(location);
        }

        public override void Move(float ofx, float ofy)
        {
            location = new PointF(location.X + ofx, location.Y + ofy);
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            location = RecalcPoint(location, newscale, oldscale, p);
        }

        /// <summary>
        /// The pin's "x,y" text.
        /// </summary>
        public override object GetJsonStr(SizeF scale)
        {
            return (location.X - DrawUtil.xMin) / scale.Width / Zoom + "," + (location.Y - DrawUtil.yMin) / scale.Height / Zoom;
        }

        public override object GetBinStr(SizeF scale)
        {
            return GetJsonStr(scale);
        }
    }
}

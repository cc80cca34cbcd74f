using System;
using System.ComponentModel;
using System.Drawing;
using Ebox.Tool;

namespace eboxdraw.component
{
    /// <summary>
    /// Triangle with its apex up, centred in a width by height box; handles 1..3 are the apex,
    /// the bottom-right and the bottom-left corner. A turn rotates the corners about the centre.
    /// </summary>
    class DrawEquilateralTri : DrawObj
    {
        public PointF center;
        public float width;
        public float height;

        [DisplayName("中心")]
        public PointF Center
        {
            get { return new PointF(center.X / Zoom, center.Y / Zoom); }
            set { center = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        [DisplayName("边长")]
        public float Width
        {
            get { return width / Zoom; }
            set
            {
                width = value * Zoom;
                height = width * (float)Math.Sin(Math.PI / 3);
            }
        }

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Tri"; }
        }

        public DrawEquilateralTri()
        {
            Initialize();
        }

        public DrawEquilateralTri(PointF center, float width, float height)
        {
            this.center = center;
            this.width = width;
            this.height = height;
            Initialize();
        }

        public PointF[] Points
        {
            get
            {
                PointF[] ps = {
                    new PointF(center.X, center.Y - height / 2),
                    new PointF(center.X + width / 2, center.Y + height / 2),
                    new PointF(center.X - width / 2, center.Y + height / 2) };
                for (int i = 0; i < ps.Length; i++)
                    ps[i] = DrawUtil.getRoatePoint2(center, ps[i], angle);
                return ps;
            }
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Stroke, StrokeWidth))
            {
                g.DrawPolygon(pen, Points);
                if (isHit && hitPoint != new PointF(0, 0))
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            }
        }

        public override int HandleCount
        {
            get { return 3; }
        }

        public override PointF GetHandle(int handleNumber)
        {
            return Points[Math.Max(1, Math.Min(3, handleNumber)) - 1];
        }

        /// <summary>
        /// Any corner sets the width from its horizontal distance to the centre and keeps the
        /// triangle equilateral.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            width = 2 * DrawUtil.getNum(center.X, point.X);
            height = width * (float)Math.Sin(Math.PI / 3);
        }

        protected override bool PointInObject(PointF point)
        {
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                path.AddPolygon(Points);
                if (path.IsVisible(point)) return true;
            }
            PointF[] ps = Points;
            for (int i = 0; i < 3; i++)
                if (DrawLine.DistanceToSegment(point, ps[i], ps[(i + 1) % 3]) <= hitRadius) return true;
            return false;
        }

        protected override bool PointInEndPoint(PointF point)
        {
            for (int i = 1; i <= 3; i++)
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

        public override bool IntersectsWith(RectangleF rectangle)
        {
            return rectangle.IntersectsWith(new RectangleF(center.X - width / 2, center.Y - height / 2, width, height));
        }

        public override void Move(float ofx, float ofy)
        {
            center = new PointF(center.X + ofx, center.Y + ofy);
        }

        public override void Roate(int _angle)
        {
            angle = (angle + _angle) % 360;
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            center = RecalcPoint(center, newscale, oldscale, p);
            width = width * newscale.Width / oldscale.Width;
            height = height * newscale.Height / oldscale.Height;
            RecalcStrokeWidth(newscale, oldscale);
        }

        public override object GetJsonStr(SizeF scale)
        {
            return GetBinStr(scale);
        }

        /// <summary>
        /// The polygon record has the same keys in both forms.
        /// </summary>
        public override object GetBinStr(SizeF scale)
        {
            PointF[] ps = Points;
            Elnoren.Draw.Polygon polygon = new Elnoren.Draw.Polygon();
            polygon.Points = new string[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                polygon.Points[i] = (ps[i].X - DrawUtil.xMin) / scale.Width / Zoom + "," + (ps[i].Y - DrawUtil.yMin) / scale.Height / Zoom;
            polygon.Stroke = StrokeWidth / Zoom;
            polygon.StrokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            return polygon;
        }
    }
}

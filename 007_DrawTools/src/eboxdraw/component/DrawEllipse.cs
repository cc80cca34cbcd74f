using System;
using System.ComponentModel;
using System.Drawing;
using Ebox.Tool;
using Elnoren.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// Circle given by its centre and radius; handles 1..4 are the top, right, bottom and left.
    /// </summary>
    class DrawEllipse : DrawObj
    {
        public PointF center;
        /// <summary>
        /// May be negative while it is dragged; the size uses its absolute value.
        /// </summary>
        public float radius;

        [DisplayName("圆心")]
        public PointF Center
        {
            get { return new PointF(center.X / Zoom, center.Y / Zoom); }
            set { center = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        [DisplayName("半径")]
        public float Radius
        {
            get { return Math.Abs(radius) / Zoom; }
            set { radius = value * Zoom; }
        }

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Ellipse"; }
        }

        public DrawEllipse()
        {
            Initialize();
        }

        public DrawEllipse(PointF center, float radius)
        {
            this.center = center;
            this.radius = radius;
            Initialize();
        }

        RectangleF Bounds
        {
            get
            {
                float r = Math.Abs(radius);
                return new RectangleF(center.X - r, center.Y - r, 2 * r, 2 * r);
            }
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Stroke, StrokeWidth))
            {
                g.DrawEllipse(pen, Bounds);
                if (isHit && hitPoint != new PointF(0, 0))
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            }
        }

        public override int HandleCount
        {
            get { return 4; }
        }

        public override PointF GetHandle(int handleNumber)
        {
            float r = Math.Abs(radius);
            switch (handleNumber)
            {
                case 1: return new PointF(center.X, center.Y - r);
                case 2: return new PointF(center.X + r, center.Y);
                case 3: return new PointF(center.X, center.Y + r);
                default: return new PointF(center.X - r, center.Y);
            }
        }

        /// <summary>
        /// The right and left handles set the radius from the horizontal distance, the top and
        /// bottom ones from the vertical distance.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            if (handleNumber == 2 || handleNumber == 4)
                radius = Math.Abs(point.X - center.X);
            else
                radius = Math.Abs(point.Y - center.Y);
        }

        protected override bool PointInObject(PointF point)
        {
            return DrawUtil.Distance(point, center) <= Math.Abs(radius) + hitRadius;
        }

        protected override bool PointInEndPoint(PointF point)
        {
            for (int i = 1; i <= 4; i++)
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
            return rectangle.IntersectsWith(Bounds);
        }

        public override void Move(float ofx, float ofy)
        {
            center = new PointF(center.X + ofx, center.Y + ofy);
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            center = RecalcPoint(center, newscale, oldscale, p);
            radius = radius * newscale.Width / oldscale.Width;
            RecalcStrokeWidth(newscale, oldscale);
        }

        public override object GetJsonStr(SizeF scale)
        {
            RectangleF b = Bounds;
            JsonCircle c = new JsonCircle();
            c.location = (b.X - DrawUtil.xMin) / scale.Width / Zoom + "," + (b.Y - DrawUtil.yMin) / scale.Height / Zoom;
            c.width = b.Width / scale.Width / Zoom;
            c.height = b.Height / scale.Height / Zoom;
            c.stroke = StrokeWidth / Zoom;
            c.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            return c;
        }

        public override object GetBinStr(SizeF scale)
        {
            JsonCircle j = (JsonCircle)GetJsonStr(scale);
            Elnoren.Draw.Circle c = new Elnoren.Draw.Circle();
            c.Location = j.location;
            c.Width = j.width;
            c.Height = j.height;
            c.Stroke = j.stroke;
            c.StrokeColor = j.strokeColor;
            return c;
        }
    }
}

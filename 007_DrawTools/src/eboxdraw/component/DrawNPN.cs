using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Ebox.Tool;
using Elnoren.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// NPN transistor: base lead, bar, collector and emitter legs in a circle, the emitter arrow
    /// pointing out. The base start, collector end and emitter end are the terminals.
    /// </summary>
    class DrawNPN : DrawObj
    {
        /// <summary>
        /// Base unit of the symbol.
        /// </summary>
        protected float l = 10 * Zoom;
        protected PointF location;
        /// <summary>
        /// 0,1 base lead; 2,3 bar; 4,5,6 collector; 7,8,9 emitter; 10 circle centre.
        /// </summary>
        public PointF[] pts;

        [DisplayName("位置")]
        public PointF Location
        {
            get { return new PointF(pts[0].X / Zoom, pts[0].Y / Zoom); }
            set { location = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "NPN"; }
        }

        public DrawNPN()
        {
        }

        public DrawNPN(PointF p)
        {
            location = p;
            Initialize();
            Init();
        }

        public override void Init()
        {
            PointF p = location;
            pts = new PointF[] {
                p, new PointF(p.X + 2 * l, p.Y),
                new PointF(p.X + 2 * l, p.Y - 1.2f * l), new PointF(p.X + 2 * l, p.Y + 1.2f * l),
                new PointF(p.X + 2 * l, p.Y - 0.6f * l), new PointF(p.X + 3.5f * l, p.Y - 1.5f * l), new PointF(p.X + 3.5f * l, p.Y - 3 * l),
                new PointF(p.X + 2 * l, p.Y + 0.6f * l), new PointF(p.X + 3.5f * l, p.Y + 1.5f * l), new PointF(p.X + 3.5f * l, p.Y + 3 * l),
                new PointF(p.X + 2.6f * l, p.Y) };
            for (int i = 1; i < pts.Length; i++)
                pts[i] = DrawUtil.getRoatePoint2(pts[0], pts[i], angle);
        }

        /// <summary>
        /// Arrow on the emitter leg, as a three point polyline: out for NPN, in for PNP.
        /// </summary>
        protected virtual PointF[] Arrow()
        {
            return ArrowAt(pts[7], pts[8]);
        }

        protected PointF[] ArrowAt(PointF from, PointF tip)
        {
            PointF m = new PointF(tip.X + (from.X - tip.X) * 0.4f, tip.Y + (from.Y - tip.Y) * 0.4f);
            return new PointF[] { DrawUtil.getRoatePoint2(tip, m, 30), tip, DrawUtil.getRoatePoint2(tip, m, -30) };
        }

        protected RectangleF Circle
        {
            get { return new RectangleF(pts[10].X - 1.8f * l, pts[10].Y - 1.8f * l, 3.6f * l, 3.6f * l); }
        }

        IEnumerable<PointF[]> Lines()
        {
            yield return new PointF[] { pts[0], pts[1] };
            yield return new PointF[] { pts[2], pts[3] };
            yield return new PointF[] { pts[4], pts[5], pts[6] };
            yield return new PointF[] { pts[7], pts[8], pts[9] };
            yield return Arrow();
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Stroke, StrokeWidth))
            {
                foreach (PointF[] line in Lines())
                    g.DrawLines(pen, line);
                g.DrawEllipse(pen, Circle);
                if (isHit && hitPoint != new PointF(0, 0))
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            }
        }

        public override void DrawTracker(Graphics g)
        {
            foreach (int i in new[] { 0, 6, 9 })
                g.FillEllipse(Brushes.DarkGreen, pts[i].X - hitRadius, pts[i].Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
        }

        /// <summary>
        /// The handle places the symbol at the point.
        /// </summary>
        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            location = point;
            Init();
        }

        protected override bool PointInObject(PointF point)
        {
            RectangleF c = Circle;
            c.Inflate(hitRadius, hitRadius);
            if (c.Contains(point)) return true;
            foreach (PointF[] line in Lines())
                for (int i = 1; i < line.Length; i++)
                    if (DrawLine.DistanceToSegment(point, line[i - 1], line[i]) <= hitRadius) return true;
            return false;
        }

        protected override bool PointInEndPoint(PointF point)
        {
            foreach (int i in new[] { 0, 6, 9 })
            {
                if (new RectangleF(pts[i].X - hitRadius, pts[i].Y - hitRadius, 2 * hitRadius, 2 * hitRadius).Contains(point))
                {
                    hitPoint = pts[i];
                    return true;
                }
            }
            hitPoint = new PointF(0, 0);
            return false;
        }

        public override bool IntersectsWith(RectangleF rectangle)
        {
            return rectangle.IntersectsWith(Circle);
        }

        public override void Move(float ofx, float ofy)
        {
            for (int i = 0; i < pts.Length; i++)
                pts[i] = new PointF(pts[i].X + ofx, pts[i].Y + ofy);
            location = new PointF(location.X + ofx, location.Y + ofy);
        }

        /// <summary>
        /// Turns the symbol about its base terminal.
        /// </summary>
        public override void Roate(int _angle)
        {
            angle = (angle + _angle) % 360;
            for (int i = 1; i < pts.Length; i++)
                pts[i] = DrawUtil.getRoatePoint2(pts[0], pts[i], _angle);
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            for (int i = 0; i < pts.Length; i++)
                pts[i] = RecalcPoint(pts[i], newscale, oldscale, p);
            location = RecalcPoint(location, newscale, oldscale, p);
            l = l * newscale.Width / oldscale.Width;
            RecalcStrokeWidth(newscale, oldscale);
        }

        string Str(PointF p, SizeF scale)
        {
            return (p.X - DrawUtil.xMin) / scale.Width / Zoom + "," + (p.Y - DrawUtil.yMin) / scale.Height / Zoom;
        }

        /// <summary>
        /// Lines and the circle as one list of JsonLine and JsonCircle records.
        /// </summary>
        public override object GetJsonStr(SizeF scale)
        {
            List<object> list = new List<object>();
            string color = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            foreach (PointF[] line in Lines())
            {
                JsonLine jl = new JsonLine();
                jl.points = Array.ConvertAll(line, p => Str(p, scale));
                jl.stroke = StrokeWidth / Zoom;
                jl.strokeColor = color;
                list.Add(jl);
            }
            RectangleF c = Circle;
            JsonCircle jc = new JsonCircle();
            jc.location = Str(c.Location, scale);
            jc.width = c.Width / scale.Width / Zoom;
            jc.height = c.Height / scale.Height / Zoom;
            jc.stroke = StrokeWidth / Zoom;
            jc.strokeColor = color;
            list.Add(jc);
            return list;
        }
    }
}

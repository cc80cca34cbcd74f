using System;
using System.Drawing;
using eboxdraw.tool;

namespace eboxdraw.component
{
    /// <summary>
    /// 连线: a wire between two pins, drawn as horizontal-vertical-horizontal segments that follow
    /// the pins when their components move. LogicLineVss is the routing reserved for it.
    /// </summary>
    public class DrawLine : DrawObj
    {
        public DrawLine(DrawFoot start, DrawFoot end, LogicLineVss logicLineVss)
        {
            StartFoot = start;
            EndFoot = end;
            LogicLineVss = logicLineVss;
        }

        public DrawFoot StartFoot { get; set; }
        public DrawFoot EndFoot { get; set; }
        public LogicLineVss LogicLineVss { get; set; }

        /// <summary>
        /// 连线颜色
        /// </summary>
        public Color Color { get; set; } = Color.Black;

        /// <summary>
        /// The corner points on the canvas, from the start pin to the end pin.
        /// </summary>
        public PointF[] Points
        {
            get
            {
                PointF s = StartFoot.Parent.GetFootPoint(StartFoot);
                PointF e = EndFoot.Parent.GetFootPoint(EndFoot);
                float mx = (s.X + e.X) / 2;
                return new PointF[] { s, new PointF(mx, s.Y), new PointF(mx, e.Y), e };
            }
        }

        public override void Draw(Graphics g)
        {
            float width = (State == DrawState.NORMAL ? 2 : 4) * DrawCanvas.ScaleFactor;
            using (Pen pen = new Pen(State == DrawState.SELECTED ? Color.Green : Color, width))
            {
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                g.DrawLines(pen, Points);
            }
        }

        /// <summary>
        /// True within 4 px of any segment.
        /// </summary>
        public override bool HitTest(PointF p)
        {
            PointF[] pts = Points;
            for (int i = 1; i < pts.Length; i++)
            {
                PointF a = pts[i - 1], b = pts[i];
                float dx = b.X - a.X, dy = b.Y - a.Y;
                float len = dx * dx + dy * dy;
                float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
                if (DrawUtil.Distance(p, new PointF(a.X + t * dx, a.Y + t * dy)) <= 4)
                    return true;
            }
            return false;
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ebox.Tool;
using Elnoren.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// Straight line; handle 1 is the start, handle 2 the end.
    /// </summary>
    public class DrawLine : DrawObj
    {
        /// <summary>
        /// How a line is held while it is drawn: level, upright or free.
        /// </summary>
        public enum Drawdirect
        {
            水平线,
            垂直线,
            斜线
        }

        public PointF _startPoint;
        public PointF _endPoint;
        /// <summary>
        /// Highlight of the end the pointer is on.
        /// </summary>
        public bool isStartPoint;
        public bool isEndPoint;
        public Drawdirect straight = Drawdirect.斜线;

        [DisplayName("起点")]
        public PointF StartPoint
        {
            get { return new PointF(_startPoint.X / Zoom, _startPoint.Y / Zoom); }
            set { _startPoint = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        [DisplayName("终点")]
        public PointF EndPoint
        {
            get { return new PointF(_endPoint.X / Zoom, _endPoint.Y / Zoom); }
            set { _endPoint = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Line"; }
        }

        public DrawLine()
        {
            Initialize();
        }

        public DrawLine(float x1, float y1, float x2, float y2)
        {
            _startPoint = new PointF(x1, y1);
            _endPoint = new PointF(x2, y2);
            Initialize();
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Stroke, StrokeWidth) { StartCap = LineCap.Round, EndCap = LineCap.Round })
            {
                g.DrawLine(pen, _startPoint, _endPoint);
                if (isHit && hitPoint != new PointF(0, 0))
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            }
        }

        public override int HandleCount
        {
            get { return 2; }
        }

        public override PointF GetHandle(int handleNumber)
        {
            return handleNumber == 1 ? _startPoint : _endPoint;
        }

        public override void MoveHandleTo(PointF point, int handleNumber)
        {
            if (handleNumber == 1)
                _startPoint = point;
            else
                _endPoint = point;
        }

        protected override bool PointInObject(PointF point)
        {
            return DistanceToSegment(point, _startPoint, _endPoint) <= hitRadius + StrokeWidth / 2;
        }

        /// <summary>
        /// Distance from p to the segment a-b.
        /// </summary>
        public static float DistanceToSegment(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len = dx * dx + dy * dy;
            float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            return DrawUtil.Distance(p, new PointF(a.X + t * dx, a.Y + t * dy));
        }

        protected override bool PointInEndPoint(PointF point)
        {
            isStartPoint = GetHandleRectangle(1).Contains(point);
            isEndPoint = !isStartPoint && GetHandleRectangle(2).Contains(point);
            hitPoint = isStartPoint ? _startPoint : isEndPoint ? _endPoint : new PointF(0, 0);
            return isStartPoint || isEndPoint;
        }

        /// <summary>
        /// True when the rubber band holds some point of the line (tested in twenty steps).
        /// </summary>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            for (int i = 0; i <= 20; i++)
            {
                float t = i / 20f;
                if (rectangle.Contains(_startPoint.X + t * (_endPoint.X - _startPoint.X), _startPoint.Y + t * (_endPoint.Y - _startPoint.Y)))
                    return true;
            }
            return false;
        }

        public override void Move(float ofx, float ofy)
        {
            _startPoint = new PointF(_startPoint.X + ofx, _startPoint.Y + ofy);
            _endPoint = new PointF(_endPoint.X + ofx, _endPoint.Y + ofy);
        }

        /// <summary>
        /// Turns the end about the start.
        /// </summary>
        public override void Roate(int _angle)
        {
            angle = (angle + _angle) % 360;
            _endPoint = DrawUtil.getRoatePoint2(_startPoint, _endPoint, _angle);
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            _startPoint = RecalcPoint(_startPoint, newscale, oldscale, p);
            _endPoint = RecalcPoint(_endPoint, newscale, oldscale, p);
            RecalcStrokeWidth(newscale, oldscale);
        }

        protected string[] ExportPoints(SizeF scale, params PointF[] ps)
        {
            string[] s = new string[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                s[i] = (ps[i].X - DrawUtil.xMin) / scale.Width / Zoom + "," + (ps[i].Y - DrawUtil.yMin) / scale.Height / Zoom;
            return s;
        }

        protected string StrokeHtml()
        {
            return "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
        }

        public override object GetJsonStr(SizeF scale)
        {
            JsonLine line = new JsonLine();
            line.points = ExportPoints(scale, _startPoint, _endPoint);
            line.stroke = StrokeWidth / Zoom;
            line.strokeColor = StrokeHtml();
            return line;
        }

        public override object GetBinStr(SizeF scale)
        {
            Elnoren.Draw.Line line = new Elnoren.Draw.Line();
            line.Points = ExportPoints(scale, _startPoint, _endPoint);
            line.Stroke = StrokeWidth / Zoom;
            line.StrokeColor = StrokeHtml();
            return line;
        }
    }
}

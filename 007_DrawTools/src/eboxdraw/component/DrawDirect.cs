using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Ebox.Tool;
using Elnoren.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// Direction arrow: a line with an arrow head at the end.
    /// </summary>
    class DrawDirect : DrawLine
    {
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Direct"; }
        }

        public DrawDirect()
        {
        }

        public DrawDirect(PointF start, PointF end) : base(start.X, start.Y, end.X, end.Y)
        {
        }

        /// <summary>
        /// The two wing ends of the head, 8 pixels back from the tip at 30 degrees.
        /// </summary>
        PointF[] Head()
        {
            float len = DrawUtil.Distance(_startPoint, _endPoint);
            if (len == 0) return new PointF[] { _endPoint, _endPoint, _endPoint };
            float back = 8 * Zoom;
            PointF b = new PointF(_endPoint.X + (_startPoint.X - _endPoint.X) * back / len, _endPoint.Y + (_startPoint.Y - _endPoint.Y) * back / len);
            return new PointF[] { DrawUtil.getRoatePoint2(_endPoint, b, 30), _endPoint, DrawUtil.getRoatePoint2(_endPoint, b, -30) };
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            using (Pen pen = new Pen(Stroke, StrokeWidth))
                g.DrawLines(pen, Head());
        }

        public override object GetJsonStr(SizeF scale)
        {
            JsonLine head = new JsonLine();
            head.points = ExportPoints(scale, Head());
            head.stroke = StrokeWidth / Zoom;
            head.strokeColor = StrokeHtml();
            return new List<object> { base.GetJsonStr(scale), head };
        }
    }
}

/*
 * Models a power-supply symbol as a four-point polyline hanging from a top point, stored in
 * powerTop. Init builds the points from location, and rotation is deferred: Roate records a
 * pending delta in changAngle, which the next Draw applies about the top point and then clears. A
 * widened path and Region are built lazily for hit tests and dropped by Invalidate after every
 * paint, move and resize. Only the top point acts as a connection point for hits and trackers, and
 * both export methods write the four points normalised against DrawUtil's minimum x and y.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using Elnoren.Json;
using Ebox.Tool;

namespace eboxdraw.component
{
    class DrawPower:DrawObj
    {
        private PointF location;
        public PointF[] powerTop;
        private float value;

        /// <summary>
        /// Half the width of the bottom bar; the vertical stem is twice this long.
        /// </summary>
        private float l= 10 * Zoom;

        #region 实现
        [DisplayName("电源位置")]
        public PointF Location
        {
            get
            {
                // Reads the current top point, not the location field, so it follows moves,
                // resizes and rotations, divided by Zoom.
                return new PointF(powerTop[0].X / Zoom, powerTop[0].Y / Zoom);
            }
            set
            {
                // Stores the value multiplied by Zoom; powerTop is unchanged until Init runs
                // again.
                this.location = new PointF(value.X * Zoom, value.Y * Zoom);
            }
        }
        [DisplayName("线值")]
        public float Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        [Browsable(false)]
        public Color Fill { get; set; }
        private GraphicsPath powerPath { get; set; }
        private Pen powerPen { get; set; }
        private Region powerRegion { get; set; }
        #endregion

        #region 方法
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Power"; }
        }
        public DrawPower()
        {
        }
        public DrawPower(PointF p)
        {
            this.location = p;
            Init();
            Initialize();
            Stroke = Color.Blue;
        }
        /// <summary>
        /// 根据本身的四个点，记录原始位置
        /// </summary>
        public override void Init()
        {
            // With l = 10 and location (100,100) the points are (100,100), (100,120), (90,120),
            // (110,120): a stem down, then a bar drawn left and back across to the right.
            PointF p = this.location;
            this.powerTop = new PointF[] {
                 p,
                 new PointF(p.X ,p.Y + 2* l),
                 new PointF(p.X - l, p.Y +2* l),
                 new PointF(p.X + l, p.Y + 2* l),
            };
            if (angle != 0)
            {
                // Re-queues the whole accumulated rotation so the freshly built points match the
                // stored angle on the next Draw.
                this.changAngle = angle;
            }
            Invalidate();
        }
        #endregion
        public override void Draw(Graphics g)
        {
            try
            {
                Pen backBoard = new Pen(Stroke, StrokeWidth);
                // Applies the pending rotation once, about the top point, to the other three
                // points, then clears it so the next paint does not rotate again.
                if (changAngle != 0)
                {
                    if (null != powerTop)
                    {
                        for (int i = 1; i < powerTop.Length; i++)
                        {
                            powerTop[i] = DrawUtil.getRoatePoint2(powerTop[0], powerTop[i], changAngle);
                        }
                    }
                    changAngle = 0;
                }
                g.DrawLines(backBoard, powerTop);
                if (isHit && hitPoint != new PointF(0, 0))//命中点高亮
                {
                    g.DrawEllipse(backBoard,
                        hitPoint.X - hitRadius,
                        hitPoint.Y - hitRadius,
                        2 * hitRadius,
                        2 * hitRadius);
                }
                backBoard.Dispose();
                // Drops the cached hit region after every paint, so the next hit test rebuilds it
                // from the points as drawn.
                Invalidate();
            }
            catch (System.Exception)
            {
                Console.WriteLine("Resistor", "Draw");
            }
        }

        public override bool IntersectsWith(RectangleF rectangle)
        {
            CreatGNDRegion();
            try
            {
                return powerRegion.IsVisible(rectangle);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public override int HitTests(PointF point)
        {
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            if (PointInObject(point))
                return 0;
            return -1;
        }
        public override bool HitPoint(PointF point)
        {
            return PointInEndPoint(point);
        }
        public override void DrawTracker(Graphics g)
        {
            SolidBrush brush = new SolidBrush(Color.DarkGreen);
            // Marks only the top point, matching the single connection point checked by
            // PointInEndPoint.
            RectangleF rect1 = new RectangleF(powerTop[0].X - hitRadius, powerTop[0].Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            g.FillEllipse(brush, rect1);
            brush.Dispose();
        }

        public override void Move(float ofx, float ofy)
        {
            for (int i = 0; i < powerTop.Length; i++)
            {
                powerTop[i].X += ofx;
                powerTop[i].Y += ofy;
            }
            // location moves too so a later Init rebuilds the symbol where it was moved to.
            this.location.X += ofx;
            this.location.Y += ofy;
            Invalidate();
        }
        public override void Roate(int _angle)
        {
            // The total angle is kept modulo 360 only once it reaches 360; negative totals are
            // left unreduced.
            angle += _angle;
            if (!(angle < 360))
            {
                angle = angle % 360;
            }
            // Only the delta is queued, since Draw rotates the current points rather than the
            // original ones.
            changAngle = _angle;
        }

        protected override bool PointInEndPoint(PointF point)
        {
            PointF p = powerTop[0];
            // A hit is any point in a square of side 2*hitRadius around the top; a miss resets
            // hitPoint to (0,0), which Draw treats as no highlight.
            if (new RectangleF(p.X - hitRadius, p.Y - hitRadius, 2 * hitRadius, 2 * hitRadius).Contains(point))
            {
                hitPoint = p;
                return true;
            }
            else
            {
                hitPoint = new PointF(0, 0);
                return false;
            }
        }

        protected override bool PointInObject(PointF point)
        {
            CreatGNDRegion();
            try
            {
                return powerRegion.IsVisible(point);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        private void CreatGNDRegion()
        {
            // Reuses the cached path until Invalidate clears it; the 20*Zoom pen widens the
            // polyline into a band for point and rectangle tests.
            if (powerPath != null) return;
            powerPath = new GraphicsPath();
            powerPen = new Pen(Color.Black, 20 * Zoom);
            powerPath.AddLines(powerTop);
            powerPath.Widen(powerPen);
            powerRegion = new Region(powerPath);
        }
        protected void Invalidate()
        {
            if (powerPath != null)
            {
                powerPath.Dispose();
                powerPath = null;
            }
            if (powerPen != null)
            {
                powerPen.Dispose();
                powerPen = null;
            }
            if (powerRegion != null)
            {
                powerRegion.Dispose();
                powerRegion = null;
            }
        }

        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            for (int i = 0; i < powerTop.Length; i++)
            {
                powerTop[i] = RecalcPoint(powerTop[i], newscale, oldscale, p);
            }
            RecalcStrokeWidth(newscale, oldscale);
            Invalidate();
        }

        public override object GetJsonStr(SizeF scale)
        {
            JsonLine jsonline = new JsonLine();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            // The array size of four matches the four points built by Init.
            string[] str = new String[4];
            for (int i = 0; i < str.Length; i++)
            {
                str[i] = ((powerTop[i].X - xMin) / scale.Width) / Zoom + "," +
                         ((powerTop[i].Y - yMin) / scale.Height) / Zoom;
            }
            jsonline.points = str;
            jsonline.stroke = StrokeWidth / Zoom;
            // The colour is written as fixed blue whatever Stroke holds; the constructor also sets
            // Stroke to blue.
            jsonline.strokeColor = "#0000FF";
            return jsonline;
        }
        public override object GetBinStr(SizeF scale)
        {
            // Same normalised point strings as GetJsonStr, placed in the binary-export Line type
            // instead.
            Elnoren.Draw.Line line = new Elnoren.Draw.Line();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] str = new String[4];
            for (int i = 0; i < str.Length; i++)
            {
                str[i] = ((powerTop[i].X - xMin) / scale.Width) / Zoom + "," +
                         ((powerTop[i].Y - yMin) / scale.Height) / Zoom;
            }
            line.Points = str;
            line.Stroke = StrokeWidth / Zoom;
            line.StrokeColor = "#0000FF";
            return line;
        }
    }
}

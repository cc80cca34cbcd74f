/*
 * Models a circular arc built around a centre point (circleP) and drawn in three stages selected
 * by the isFirst, isSecond and isComplete flags: a full circle preview, an arc preview with guide
 * lines, and the finished arc. Radius, bounding square and angles are recomputed from circleP,
 * startP and endP on every Draw, so those three points are the real geometry. A widened
 * GraphicsPath and Region are built lazily for hit testing and cached until Invalidate disposes
 * them. Moving, resizing, handle moves and every paint of a complete arc call Invalidate, so the
 * next hit test rebuilds the region from current points.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using Elnoren.Draw;
using Elnoren.Json;

namespace eboxdraw.component
{
    class DrawArc : DrawObj
    {
        private const string Tag = "Arc";
        public PointF startP;
        public PointF endP;
        public PointF circleP;
        /// <summary>
        /// Centre of the circle; startP fixes the radius and start angle, endP only the end angle.
        /// </summary>
        public PointF[] arcList;
        public bool isFirst;
        public bool isSecond;
        public RectangleF rect;
        protected GraphicsPath ArcPath { get; set; }
        protected Pen ArcPen { get; set; }
        protected Region ArcRegion { get; set; }
        private float startAngle;
        private float sweepAngle;
        /// <summary>
        /// Backing value of the angle property, written both by Roate and by the angle setter.
        /// </summary>
        private int _angleB;
        [Browsable(false)]
        public Color Fill { get; set; }

        [DisplayName("半径")]
        [Description("曲率半径")]
        public float Radius
        {
            get
            {
                return radius;
            }
            set
            {
                // Draw recomputes radius from circleP and startP in every stage, so a value set
                // here is replaced on the next paint once drawing has begun.
                radius = value;
            }
        }
        public float radius = 10 * Zoom;
        [DisplayName("旋转角度")]
        [Description("贝塞尔曲线旋转的角度")]
        public int angle
        {
            get { return _angleB; }
            set
            {
                // Roate receives the difference from the current angle, then the setter stores the
                // raw value, so the field ends up holding value even when Roate reduced it modulo
                // 360.
                Roate(value - angle);
                _angleB = value;
            }
        }
        protected DrawArc()
        {
            Initialize();
        }
        public DrawArc(PointF cp)
        {
            // circleP is set before Initialize so the centre exists when base initialisation runs.
            this.circleP = cp;
            Initialize();
        }
        #region 方法
        public override string Drawtype
        {
            get { return Tag; }
        }

        public override void Draw(Graphics g)
        {
            try
            {
                Pen backBoard = new Pen(Stroke, StrokeWidth);
                Pen backHandle = new Pen(Color.LightGray, 1);
                if (isSecond || isComplete)
                {
                    // Angles come from DrawUtil.getAngle about the centre; the sweep is end minus
                    // start and can be negative, which Graphics.DrawArc draws counterclockwise
                    // instead of clockwise.
                    startAngle = Ebox.Tool.DrawUtil.getAngle(circleP, startP);
                    sweepAngle = Ebox.Tool.DrawUtil.getAngle(circleP, endP) - Ebox.Tool.DrawUtil.getAngle(circleP, startP);
                }
                if (isFirst)
                {
                    g.DrawLine(backHandle, circleP, startP);
                    // The radius is the centre-to-startP distance, e.g. centre (50,50) and startP
                    // (80,90) give 50 and a bounding square (0,0,100,100).
                    radius = Ebox.Tool.DrawUtil.Distance(circleP, startP);
                    rect = new RectangleF(circleP.X - radius, circleP.Y - radius, 2 * radius, 2 * radius);
                    g.DrawEllipse(backBoard, rect);
                }
                if (isSecond)
                {
                    g.DrawLine(backHandle, circleP, startP);
                    g.DrawLine(backHandle, circleP, endP);

                    radius = Ebox.Tool.DrawUtil.Distance(circleP, startP);
                    rect = new RectangleF(circleP.X - radius, circleP.Y - radius, 2 * radius, 2 * radius);
                    g.DrawArc(backBoard, rect, startAngle, sweepAngle);
                }
                if (isComplete)
                {
                    radius = Ebox.Tool.DrawUtil.Distance(circleP, startP);
                    rect = new RectangleF(circleP.X - radius, circleP.Y - radius, 2 * radius, 2 * radius);
                    g.DrawArc(backBoard, rect, startAngle, sweepAngle);
                    // Every paint of a finished arc drops the cached hit region so it is rebuilt
                    // from the points as they are now.
                    Invalidate();
                }
                // hitPoint of (0,0) means no hit, so a hit exactly at the origin is never
                // highlighted.
                if (isHit && hitPoint != new PointF(0, 0))//命中点高亮
                {
                    g.DrawEllipse(backBoard,
                        hitPoint.X - hitRadius,
                        hitPoint.Y - hitRadius,
                        2 * hitRadius,
                        2 * hitRadius);
                }
                backBoard.Dispose();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Does nothing if a path is already cached, so geometry changes must be followed by
        /// Invalidate; the 20*Zoom pen widens the arc into a band about 10*Zoom either side for hit
        /// tests. It reads rect, which only Draw fills in.
        /// </summary>
        public void creatArcRegion()
        {
            if (ArcPath != null) return;
            ArcPath = new GraphicsPath();
            ArcPen = new Pen(Color.Black, 20 * Zoom);
            ArcPath.AddArc(rect, Ebox.Tool.DrawUtil.getAngle(circleP, startP), Ebox.Tool.DrawUtil.getAngle(circleP, endP) - Ebox.Tool.DrawUtil.getAngle(circleP, startP));
            ArcPath.Widen(ArcPen);
            ArcRegion = new Region(ArcPath);
        }

        /// <summary>
        /// Disposes and nulls the cached path, pen and region; the null checks make repeated calls
        /// harmless.
        /// </summary>
        protected void Invalidate()
        {
            if (ArcPath != null)
            {
                ArcPath.Dispose();
                ArcPath = null;
            }
            if (ArcPen != null)
            {
                ArcPen.Dispose();
                ArcPen = null;
            }
            if (ArcRegion != null)
            {
                ArcRegion.Dispose();
                ArcRegion = null;
            }
        }
        public override object GetJsonStr(SizeF scale)
        {
            JsonArc JArc = new JsonArc();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            // Coordinates are shifted by DrawUtil's minimum x and y, then divided by the export
            // scale and by Zoom.
            JArc.location = (((rect.X - xMin) / scale.Width) / Zoom) + "," + (((rect.Y - yMin) / scale.Height) / Zoom);
            JArc.height = (rect.Height / scale.Width) / Zoom;
            JArc.width = (rect.Width / scale.Height) / Zoom;
            JArc.startAngle = Ebox.Tool.DrawUtil.getAngle(circleP, startP);
            JArc.sweepAngle = Ebox.Tool.DrawUtil.getAngle(circleP, endP) - Ebox.Tool.DrawUtil.getAngle(circleP, startP);
            JArc.stroke = StrokeWidth / Zoom;
            // ToArgb is formatted as hex, padded to eight digits so a zero alpha keeps its place,
            // and the first two digits (alpha) dropped: Color.Blue gives ff0000ff, then #0000ff.
            JArc.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            return JArc;
        }
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            circleP = RecalcPoint(circleP, newscale, oldscale, p);
            startP = RecalcPoint(startP, newscale, oldscale, p);
            endP = RecalcPoint(endP, newscale, oldscale, p);
            // Only the width ratio scales the radius; rect is not updated here and is rebuilt from
            // the moved points on the next Draw.
            radius = radius * newscale.Width / oldscale.Width;
            RecalcStrokeWidth(newscale, oldscale);
            Invalidate();
        }
        public override void DrawTracker(Graphics g)
        {
            SolidBrush brush = new SolidBrush(Color.DarkGreen);
            RectangleF rect1 = new RectangleF(startP.X - hitRadius, startP.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            RectangleF rect2 = new RectangleF(endP.X - hitRadius, endP.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            g.FillEllipse(brush, rect1);
            g.FillEllipse(brush, rect2);
            brush.Dispose();
        }

        public override void Move(float ofx, float ofy)
        {
            startP.X += ofx;
            startP.Y += ofy;

            endP.X += ofx;
            endP.Y += ofy;

            circleP.X += ofx;
            circleP.Y += ofy;

            rect.X += ofx;
            rect.Y += ofy;
            Invalidate();
        }

        public override bool HitPoint(PointF point)
        {
            return PointInEndPoint(point);
        }

        /// <summary>
        /// Returns a handle index from 1 to HandleCount when selected, 0 for a hit on the arc band,
        /// -1 otherwise.
        /// </summary>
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

        public override void MoveHandleTo(PointF _newPoint, int _handle)
        {
            Invalidate();
        }

        public override bool IntersectsWith(RectangleF rect)
        {
            try
            {
                creatArcRegion();
                return ArcRegion.IsVisible(rect);
            }
            catch (System.Exception)
            {
                Console.WriteLine("DrawArc", "Intersect");
                return false;
            }
        }
        protected override bool PointInEndPoint(PointF point)
        {
            PointF sp = startP;
            PointF ep = endP;
            // End points only count as hits once the arc is complete; when both squares contain
            // the point, startP wins.
            if (new RectangleF(sp.X - hitRadius, sp.Y - hitRadius, 2 * hitRadius, 2 * hitRadius).Contains(point) && isComplete)
            {
                hitPoint = sp;
                return true;
            }
            else if (new RectangleF(ep.X - hitRadius, ep.Y - hitRadius, 2 * hitRadius, 2 * hitRadius).Contains(point) && isComplete)
            {
                hitPoint = ep;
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
            creatArcRegion();
            try
            {
                return ArcRegion.IsVisible(point);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        public override void Roate(int _angle)
        {
            // Replaces the stored angle with the argument and reduces only values of 360 or more,
            // so 370 becomes 10 and negatives stay as they are.
            _angleB = _angle;
            if (360 <= _angleB)
                _angleB %= 360;
        }
        #endregion
    }
}

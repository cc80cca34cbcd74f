/*
 * Draws an inductor symbol as two straight leads joined by a row of half-circle arcs, and keeps it
 * in step with moving, rotating, resizing, hit testing and JSON export. Init lays out eight points
 * from location and the unit length l, and InitRectEllipse turns the middle points into the
 * bounding squares of the arcs. Roate only records a turn; Draw applies the pending changAngle to
 * the points and caption once, then clears it. Hit tests use a path and region built lazily from
 * the points. Invalidate discards them, and Draw calls it on every paint, so the region follows
 * the latest geometry.
 */
using Elnoren.Draw;
using Elnoren.Json;
using Elnoren.Tool;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;

namespace eboxdraw.component
{
    internal class DrawInductor : DrawObj
    {
        #region 曝光器件参数

        /// <summary>
        /// Construction position in zoomed units. Only Init builds geometry from it, while Move and
        /// Resize keep it in step with the points.
        /// </summary>
        private PointF location;

        /// <summary>
        /// 电感位置
        /// </summary>
        [DisplayName("电感位置")]
        public PointF Location
        {
            // The getter reports the live left end inductorP[0] divided by Zoom, not this field,
            // so setting Location moves nothing until Init runs again.
            get { return new PointF(inductorP[0].X / Zoom, inductorP[0].Y / Zoom); }
            set
            {
                location = new PointF(value.X * Zoom, value.Y * Zoom);
            }
        }

        /// <summary>
        /// After Init this holds eight points: P0-P1 is the left lead, P2 to P6 place the arcs, and
        /// P6-P7 is the right lead. P0 is the pivot for every rotation.
        /// </summary>
        public PointF[] inductorP;//电感的四个坐标点
        /// <summary>
        /// Scratch rectangle reused by InitRectEllipse for each arc square.
        /// </summary>
        private RectangleF rect;
        Pen textRectPen;
        /// <summary>
        /// Start of every arc in degrees. With a 180 sweep, 180 draws the half above the lead line
        /// in the unrotated layout; each quarter step in RotateQuarter moves it back 90.
        /// </summary>
        private float startAngle;
        private float sweepAngle;

        /// <summary>
        /// 文字预览宽度
        /// </summary>
        [DisplayName("文字宽度")]
        [Browsable(false)]
        public float textRecWidth { get; set; }

        /// <summary>
        /// 文字预览高度
        /// </summary>
        [DisplayName("文字高度")]
        [Browsable(false)]
        public float textRecHeight { get; set; }

        private PointF textLocation;

        /// <summary>
        /// 文字预览矩形区域
        /// </summary>
        [DisplayName("文字矩形")]
        [Description("电子元件文字描述")]
        public Rectangle TextLocation
        {
            get
            {
                // Converts the zoomed caption box back to unzoomed whole units; the int casts
                // truncate, so 59.9 becomes 59.
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                rect.X = (int)(textLocation.X / Zoom);
                rect.Y = (int)(textLocation.Y / Zoom);
                rect.Width = (int)(textRecWidth / Zoom);
                rect.Height = (int)(textRecHeight / Zoom);
                return rect;
            }
            set
            {
                // Stored zoomed; drawing and export read these fields directly, replacing what
                // Init set.
                textLocation = new PointF(value.X * Zoom, value.Y * Zoom);
                textRecWidth = value.Width * Zoom;
                textRecHeight = value.Height * Zoom;

            }
        }

        private string text;

        /// <summary>
        /// 器件名称
        /// </summary>
        [DisplayName("文字预览")]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 填充
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color Fill { get; set; }



        private GraphicsPath InductorPath { get; set; }

        private Pen InductorPen { get; set; }

        private Region InductorRegion { get; set; }


        /// <summary>
        /// Bounding squares of the arcs, rebuilt by InitRectEllipse whenever the points change;
        /// drawing, the hit region and export all read it.
        /// </summary>
        public List<RectangleF> rectEllipse = new List<RectangleF>();
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Inductor"; }
        }
        /// <summary>
        /// Unit length of the layout in zoomed units, taken from Zoom when the object is created.
        /// For example, with Zoom 1 it is 5, and the symbol spans 10l = 50 across.
        /// </summary>
        public float l = 5f * Zoom;
        #endregion

        #region 构造函数
        public DrawInductor()
            : base()
        {
        }

        public DrawInductor(PointF p)
            : base()
        {
            // p is stored as given, already in zoomed units, unlike the Location setter, which
            // multiplies by Zoom.
            location = p;

            Init();
            Initialize();
            Stroke = Color.Blue;
        }
        #endregion

        #region 初始化
        public override void Init()
        {
            PointF p = location;

            // Worked layout for p = (0,0) and l = 5: P0 (0,0), P1 (5,0), P2 (5,-5), P3 (15,-5), P4
            // (25,-5), P5 (35,-5), P6 (45,0), P7 (50,0). The humps lie between x = 5 and 45.
            inductorP = new PointF[8];
            inductorP[0] = p;
            inductorP[1] = new PointF(p.X + l, p.Y);
            inductorP[2] = new PointF(p.X + l, p.Y - l);
            inductorP[3] = new PointF(p.X + 3 * l, p.Y - l);
            inductorP[4] = new PointF(p.X + 5 * l, p.Y - l);
            inductorP[5] = new PointF(p.X + 7 * l, p.Y - l);
            inductorP[6] = new PointF(p.X + 9 * l, p.Y);
            inductorP[7] = new PointF(p.X + 10 * l, p.Y);

            // Must follow the point layout, because the arc squares are derived from P1 to P6.
            InitRectEllipse();

            startAngle = 180;
            sweepAngle = 180;

            textRectPen = new Pen(Color.Black, 1f);
            // Caption box 12l by 4l above the symbol. With l = 5 it is 60 by 20 at (-10,-30),
            // ending at y = -10, just above the arc tops at y = -5.
            textRecWidth = 12 * l;
            textRecHeight = 4 * l;
            textLocation = new PointF(p.X - 2 * l, p.Y - 6 * l);

            // A rebuilt symbol that was already rotated is turned back into place: quarter turns
            // are replayed here one step at a time, any other angle is queued for the next Draw.
            if (angle > 0 && angle % 90 == 0)
            {
                for (int a = 0; a < angle; a += 90)
                {
                    RotateQuarter();
                }
                this.changAngle = 0;
            }
            else if (angle != 0)
            {
                this.changAngle = angle;
            }
            // Drops any cached hit region so the next hit test rebuilds it from the new points.
            Invalidate();
        }

        public override void Draw(Graphics g)
        {
            try
            {
                Pen mpen = new Pen(Stroke, StrokeWidth);

                if (changAngle != 0)
                {
                    if (inductorP != null)
                    {
                        //绕着端点才转
                        for (int i = 1; i < inductorP.Length; i++)
                        {
                            inductorP[i] = DrawUtil.getRoatePoint2(inductorP[0], inductorP[i], changAngle);
                        }
                        // Rebuilt after the turn, because its orientation test reads the rotated
                        // P2 and P3.
                        InitRectEllipse();

                        // A 90 step moves the arc start with the points; any other step, such as
                        // 45 or 180, resets it to 180.
                        if (changAngle == 90)
                        {
                            startAngle -= changAngle;
                        }
                        else
                        {
                            startAngle = 180;
                        }
                        // The caption's top-right corner, not its top-left, is turned about P0 and
                        // becomes the new top-left. Width and height then swap so the box lies
                        // along the turned symbol.
                        textLocation = DrawUtil.getRoatePoint2(inductorP[0], new PointF(textLocation.X + textRecWidth, textLocation.Y), changAngle);
                        var temp = textRecWidth;
                        textRecWidth = textRecHeight;
                        textRecHeight = temp;
                    }
                    // Cleared so the pending turn is applied once, not on every paint.
                    changAngle = 0;
                }
                g.DrawLine(mpen, inductorP[0], inductorP[1]);
                foreach (RectangleF t in rectEllipse)
                {
                    g.DrawArc(mpen, t, startAngle, sweepAngle);
                }
                g.DrawLine(mpen, inductorP[6], inductorP[7]);



                // PointInEndPoint resets hitPoint to the origin on a miss, so the origin means no
                // endpoint is under the cursor.
                if (isHit && hitPoint != new PointF(0, 0))
                {
                    g.DrawEllipse(mpen, hitPoint.X - DrawObj.hitRadius, hitPoint.Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
                }
                mpen.Dispose();
                // Run on every paint, so a hit test after a draw always rebuilds the region.
                Invalidate();
            }
            catch (Exception)
            {
                // Any failure while drawing is swallowed after writing a tag to the console; the
                // rest of that paint is skipped.
                Console.WriteLine("DrawInductor");
            }
        }
        #endregion

        #region 判断器件是否和矩形相交
        public override bool IntersectsWith(RectangleF rectangle)
        {
            CreatInductorRegion();//构造矩形区域
            try
            {
                // IsVisible on a rectangle is true when any part of it overlaps the widened
                // outline; an exception reports no intersection.
                return InductorRegion.IsVisible(rectangle);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region 判断是否选中器件
        public override int HitTests(PointF point)
        {
            // Returns a handle number from 1 to HandleCount when the object is selected and the
            // point is on a handle, 0 when the point is on the outline, and -1 otherwise. Handles
            // are checked before the body.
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

        /// <summary>
        /// 移动时抓住器件端点被的判断
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override bool HitPoint(PointF point)
        {
            return PointInEndPoint(point);
        }

        #endregion

        #region 移动
        public override void Move(float ofx, float ofy)
        {
            // Shifts every point, the caption box and the stored location by the same offset; the
            // arc squares are rebuilt from the moved points.
            for (int i = 0; i < inductorP.Length; i++)
            {
                inductorP[i].X = inductorP[i].X + ofx;
                inductorP[i].Y = inductorP[i].Y + ofy;
            }
            InitRectEllipse();
            textLocation.X = textLocation.X + ofx;
            textLocation.Y = textLocation.Y + ofy;

            location.X = location.X + ofx;
            location.Y = location.Y + ofy;

        }
        #endregion

        #region 选中器件放缩
        public override void MoveHandleTo(PointF _newPoint, int _handle)
        {
            // Only records the new position and ignores the handle number; the points do not move
            // until Init runs again.
            location = _newPoint;
            Invalidate();
        }
        #endregion

        #region  跟踪器件
        public override void DrawTracker(Graphics g)
        {
            // Marks both lead ends with green dots of radius hitRadius. The caption box and text
            // are drawn in blue, shifted right by l from textLocation.
            SolidBrush sb = new SolidBrush(Color.DarkGreen);
            SolidBrush sbt = new SolidBrush(Color.Blue);
            RectangleF p1 = new RectangleF(inductorP[0].X - DrawObj.hitRadius, inductorP[0].Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            RectangleF p2 = new RectangleF(inductorP[7].X - DrawObj.hitRadius, inductorP[7].Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            g.FillEllipse(sb, p1);
            g.FillEllipse(sb, p2);

            //写字
            g.DrawRectangle(textRectPen, textLocation.X + l, textLocation.Y, textRecWidth, textRecHeight);
            g.DrawString(text, new Font("Times New Roman", fSize * Zoom), sbt, new RectangleF(textLocation.X + l, textLocation.Y, textRecWidth, textRecHeight));


            sb.Dispose();
        }
        #endregion

        #region 旋转器件
        public override void Roate(int _angle)
        {
            // Records the step for Draw and adds it to the running angle, which wraps only at 360
            // and above: 270 + 90 gives 0. A negative total is left unchanged.
            changAngle = _angle;
            angle = angle + _angle;
            if (angle >= 360)
            {
                angle = angle % 360;
            }
        }
        #endregion

        #region 只判断端点
        protected override bool PointInEndPoint(PointF point)
        {
            // Each end gets a square of side 2 * hitRadius centred on it. The left end is tested
            // first, so it wins where the squares overlap, and the matched end is stored in
            // hitPoint for Draw.
            PointF pL = inductorP[0];
            PointF pR = inductorP[7];
            RectangleF rectL = new RectangleF(pL.X - DrawObj.hitRadius, pL.Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            RectangleF rectR = new RectangleF(pR.X - DrawObj.hitRadius, pR.Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            if (rectL.Contains(point))
            {
                hitPoint = pL;
                return true;
            }

            if (rectR.Contains(point))
            {
                hitPoint = pR;
                return true;
            }
            hitPoint = new PointF(0, 0);
            return false;
        }

        protected override bool PointInObject(PointF point)
        {
            CreatInductorRegion();//构造矩形区域
            try
            {
                return InductorRegion.IsVisible(point);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region   创建矩形区域
        private void CreatInductorRegion()
        {
            // Built only once until Invalidate clears the path; callers then read InductorRegion.
            if (InductorPath != null)
                return;
            InductorPath = new GraphicsPath();
            // A pen 20 * Zoom wide widens the outline into a band, so points near the strokes
            // count as hits.
            InductorPen = new Pen(Color.Black, 20 * Zoom);

            //把线段添加到路径中
            InductorPath.AddLine(inductorP[0], inductorP[1]);
            InductorPath.AddLine(inductorP[6], inductorP[7]);
            foreach (RectangleF t in rectEllipse)
            {
                // Arcs are added here with start 180 and sweep 180, independent of startAngle.
                InductorPath.AddArc(t, 180, 180);
            }
            InductorPath.Widen(InductorPen);
            InductorRegion = new Region(InductorPath);
        }
        protected void Invalidate()
        {
            // Disposes and clears the cached path, pen and region so the next CreatInductorRegion
            // builds fresh ones; when nothing is cached it does nothing.
            if (InductorPath != null)
            {
                InductorPath.Dispose();
                InductorPath = null;
            }
            if (InductorPen != null)
            {
                InductorPen.Dispose();
                InductorPen = null;
            }
            if (InductorRegion != null)
            {
                InductorRegion.Dispose();
                InductorRegion = null;
            }
        }

        #endregion

        #region  改变大小事件
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {

            // Scales each point about p with RecalcPoint. l and the caption width follow the width
            // ratio and the caption height follows the height ratio, so going from scale 1 to 2
            // turns l = 5 into 10.
            for (int i = 0; i < inductorP.Length; i++)
            {
                inductorP[i] = DrawObj.RecalcPoint(inductorP[i], newscale, oldscale, p);
            }
            l = l * newscale.Width / oldscale.Width;
            textRecWidth = textRecWidth * newscale.Width / oldscale.Width;
            textRecHeight = textRecHeight * newscale.Height / oldscale.Height;
            location = DrawObj.RecalcPoint(location, newscale, oldscale, p);
            textLocation = DrawObj.RecalcPoint(textLocation, newscale, oldscale, p);
            RecalcStrokeWidth(newscale, oldscale);
            // Runs after l is updated, because each arc square is 2l on a side.
            InitRectEllipse();
            Invalidate();

        }
        #endregion

        #region Json序列化器件
        public override object GetJsonStr(SizeF scale)
        {
            // Exports one arc per square, offset by DrawUtil.xMin and yMin and divided by scale
            // and Zoom: t.X = 25, xMin = 5, scale 2 and Zoom 1 give 10.
            List<JsonArc> list = new List<JsonArc>();
            JsonArc json;
            var xMin = DrawUtil.xMin;
            var yMin = DrawUtil.yMin;
            foreach (RectangleF t in rectEllipse)
            {
                json = new JsonArc();
                json.location = (t.X - xMin) / scale.Width / Zoom + "," + (t.Y - yMin) / scale.Height / Zoom;
                json.width = (t.Width) / scale.Width / Zoom;
                json.height = (t.Height) / scale.Height / Zoom;
                json.startAngle = startAngle;
                json.sweepAngle = 180;
                json.stroke = StrokeWidth / Zoom;
                // ToArgb written as hex, padded to eight digits, with the two alpha digits
                // dropped: Color.Blue gives ff0000ff, then #0000ff.
                json.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
                list.Add(json);
            }
            return list;
        }

        public object GetLineStr(SizeF scale)
        {
            // Exports the two straight leads, P0-P1 and then P6-P7, in the same coordinates as
            // GetJsonStr.
            List<JsonLine> list = new List<JsonLine>();
            JsonLine json;
            var xMin = DrawUtil.xMin;
            var yMin = DrawUtil.yMin;
            for (int i = 0; i < 2; i++)
            {
                string[] Ps = new string[2];

                if (i == 0)
                {
                    Ps[0] = (inductorP[0].X - xMin) / scale.Width / Zoom + "," + (inductorP[0].Y - yMin) / scale.Height / Zoom;
                    Ps[1] = (inductorP[1].X - xMin) / scale.Width / Zoom + "," + (inductorP[1].Y - yMin) / scale.Height / Zoom;
                }
                else if (i == 1)
                {
                    Ps[0] = (inductorP[6].X - xMin) / scale.Width / Zoom + "," + (inductorP[6].Y - yMin) / scale.Height / Zoom;
                    Ps[1] = (inductorP[7].X - xMin) / scale.Width / Zoom + "," + (inductorP[7].Y - yMin) / scale.Height / Zoom;
                }

                json = new JsonLine();
                json.points = Ps;
                json.stroke = StrokeWidth / Zoom;
                json.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
                list.Add(json);
                json = null;
            }
            return list;
        }

        /// <summary>
        /// 获取JsonStr
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override object GetTextRectJsonStr(SizeF scale)
        {
            JsonRect json = new JsonRect();
            var xMin = DrawUtil.xMin;
            var yMin = DrawUtil.yMin;
            // The exported box starts at textLocation itself, without the l shift that DrawTracker
            // adds when drawing it.
            json.location = (textLocation.X - xMin) / scale.Width / Zoom + "," + (textLocation.Y - yMin) / scale.Height / Zoom;
            json.width = textRecWidth / scale.Width / Zoom;
            json.height = textRecHeight / scale.Height / Zoom;
            return json;
        }
        #endregion

        #region 函数
        private void InitRectEllipse()
        {
            //最初始的电感线 和 其他线的关系
            rectEllipse.Clear();
            //左右放置  比如电感中4个半圆的情况 
            if (Math.Abs(inductorP[3].Y - inductorP[2].Y) < Math.Abs(inductorP[3].X - inductorP[2].X))
            {
                for (int i = 2; i < inductorP.Length - 2; i++)
                {
                    rect = new RectangleF(new PointF(Math.Min(inductorP[i].X, inductorP[i + 1].X), inductorP[1].Y - l), new SizeF(2 * l, 2 * l));
                    rectEllipse.Add(rect);
                }
            }
            //上下放置  比如电感中4个半圆的情况 
            else if (Math.Abs(inductorP[3].X - inductorP[2].X) < Math.Abs(inductorP[3].Y - inductorP[2].Y))
            {
                for (int i = 2; i < inductorP.Length - 2; i++)
                {
                    // Vertical case: the squares sit on the line through P1, shifted left by l,
                    // and each is placed at the smaller Y of its point pair.
                    rect = new RectangleF(new PointF(inductorP[1].X - l, Math.Min(inductorP[i].Y, inductorP[i + 1].Y)), new SizeF(2 * l, 2 * l));
                    rectEllipse.Add(rect);
                }
            }
        }

        /// <summary>
        /// Turns the points and caption one 90-degree step about inductorP[0], as Draw does for a
        /// 90 step.
        /// </summary>
        private void RotateQuarter()
        {
            for (int i = 1; i < inductorP.Length; i++)
            {
                inductorP[i] = DrawUtil.getRoatePoint2(inductorP[0], inductorP[i], 90);
            }
            InitRectEllipse();
            // Each quarter step moves the arc start back 90 degrees, so three steps from 180 reach
            // -90.
            startAngle -= 90;
            textLocation = DrawUtil.getRoatePoint2(inductorP[0], new PointF(textLocation.X + textRecWidth, textLocation.Y), 90);
            var temp = textRecWidth;
            textRecWidth = textRecHeight;
            textRecHeight = temp;
        }
        #endregion
    }
}

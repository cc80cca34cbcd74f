/*
 * Draws a diode symbol as two polylines: a lead running into a triangle, and a bar with the second
 * lead. It keeps both in step with moving, rotating, resizing, hit testing and export. Init lays
 * them out from location and the unit length l; Roate only records a turn, which Draw applies once
 * to both polylines and the caption about the left end before clearing it. Hit tests use a widened
 * region built lazily from both polylines and thrown away by Invalidate, which Draw calls on every
 * paint. The exporters write the left polyline, the right polyline or the caption box as JSON or
 * Bin objects.
 */
using Elnoren.Draw;
using Elnoren.Json;
using Elnoren.Tool;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace eboxdraw.component
{
    internal class DrawLED : DrawObj
    {
        #region 参数

        /// <summary>
        /// Construction position in zoomed units, read only by Init; Move and Resize keep it in
        /// step with the points.
        /// </summary>
        private PointF location;

        /// <summary>
        /// 二极管位置
        /// </summary>
        [DisplayName("二极管位置")]
        public PointF Location
        {
            // The getter reads diodeLeft[0], the live left end; the setter stores value zoomed
            // and affects nothing until Init.
            get { return new PointF(diodeLeft[0].X / Zoom, diodeLeft[0].Y / Zoom); }
            set
            {
                location = new PointF(value.X * Zoom, value.Y * Zoom);
            }
        }
        /// <summary>
        /// 二极管坐标点左支
        /// </summary>
        public PointF[] diodeLeft;
        /// <summary>
        /// 二极管坐标点右支
        /// </summary>
        public PointF[] diodeRight;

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

        private string text;
        private Pen textRectPen;
        /// <summary>
        /// Top-left corner of the caption box in zoomed units.
        /// </summary>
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
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                rect.X = (int)(textLocation.X / Zoom);
                rect.Y = (int)(textLocation.Y / Zoom);
                rect.Width = (int)(textRecWidth / Zoom);
                rect.Height = (int)(textRecHeight / Zoom);
                return rect;
            }
            set
            {
                // Stored zoomed; the width and height replace the values Init set.
                textLocation = new PointF(value.X * Zoom, value.Y * Zoom);
                textRecWidth = value.Width * Zoom;
                textRecHeight = value.Height * Zoom;

            }
        }

        /// <summary>
        /// 器件名称
        /// </summary>
        [DisplayName("文字预览")]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private GraphicsPath DiodePath { get; set; }

        private Pen DiodePen { get; set; }

        private Region DiodeRegion { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Diode"; }
        }

        /// <summary>
        /// Unit length in zoomed units. For example, with Zoom 1 it is 20, and the symbol spans 3l
        /// = 60 across.
        /// </summary>
        private float l = 20f * Zoom;

        #endregion

        #region 构造函数
        public DrawLED()
            : base()
        {
        }

        public DrawLED(PointF p)
            : base()
        {
            // p is stored as given, already in zoomed units, unlike the Location setter.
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

            // Left polyline for p = (0,0) and l = 20: (0,0) to (20,0), then the triangle (20,-10),
            // apex (37.32,0), (20,10), and back to (20,0). l * sin(60°) = 17.32 makes every side
            // 20 long, so the triangle is equilateral.
            diodeLeft = new PointF[6];
            diodeLeft[0] = p;
            diodeLeft[1] = new PointF(p.X + l, p.Y);
            diodeLeft[2] = new PointF(p.X + l, p.Y - l / 2);
            diodeLeft[3] = new PointF(p.X + l + l * (float)Math.Sin(Math.PI / 3), p.Y);
            diodeLeft[4] = new PointF(p.X + l, p.Y + l / 2);
            diodeLeft[5] = new PointF(p.X + l, p.Y);

            // Right polyline: the bar through the apex from (37.32,-10) to (37.32,10), back to its
            // middle, then the lead out to (60,0). diodeRight[3] is the right end.
            diodeRight = new PointF[4];
            diodeRight[0] = new PointF(p.X + l + l * (float)Math.Sin(Math.PI / 3), p.Y - l / 2);
            diodeRight[1] = new PointF(p.X + l + l * (float)Math.Sin(Math.PI / 3), p.Y + l / 2);
            diodeRight[2] = new PointF(p.X + l + l * (float)Math.Sin(Math.PI / 3), p.Y);
            diodeRight[3] = new PointF(p.X + 3 * l, p.Y);

            textRectPen = new Pen(Color.Black, 1f);
            // Caption box 3l by l, placed 8l/5 above the lead. With l = 20 it is 60 by 20 at
            // (0,-32), ending at y = -12, just above the triangle top at -10.
            textRecWidth = 3 * l;
            textRecHeight = 1 * l;
            textLocation = new PointF(p.X, p.Y - 8 * l / 5);

            // Any nonzero saved angle is queued whole, and the next Draw turns the freshly built
            // points in one step.
            if (angle != 0)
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
                Pen p = new Pen(Stroke, StrokeWidth);
                //填充二极管
                if (this.Fill != Color.Empty)
                {
                    // The fill uses diodeLeft as it stands before the pending turn below is
                    // applied.
                    Brush b = new SolidBrush(this.Fill);
                    g.FillPolygon(b, diodeLeft);
                }



                if (changAngle != 0)
                {
                    if (diodeLeft != null)
                    {
                        //绕着端点才转
                        for (int i = 1; i < diodeLeft.Length; i++)
                        {
                            diodeLeft[i] = DrawUtil.getRoatePoint2(diodeLeft[0], diodeLeft[i], changAngle);
                        }
                        for (int i = 0; i < diodeRight.Length; i++)
                        {
                            // All four right points turn about diodeLeft[0] as well, so both
                            // polylines keep one pivot.
                            diodeRight[i] = DrawUtil.getRoatePoint2(diodeLeft[0], diodeRight[i], changAngle);
                        }
                        // The caption's top-left corner itself is turned, then shifted according
                        // to the running angle, which Roate has already updated.
                        textLocation = DrawUtil.getRoatePoint2(diodeLeft[0], textLocation, changAngle);

                        // Example: a 90 turn from 0 gives angle 90, so a 60 by 20 box moves up by
                        // 60 before its sides swap to 20 by 60. A total of 0, or any angle not
                        // listed, puts the box back above the left end, and the sides still swap.
                        if (angle == 90)
                        {
                            textLocation.Y = textLocation.Y - textRecWidth;
                        }
                        else if (angle == 180)
                        {
                            textLocation.Y = textLocation.Y - textRecHeight;
                        }
                        else if (angle == 270)
                        {
                            textLocation.Y = textLocation.Y - textRecWidth;
                        }
                        else
                        {
                            textLocation = new PointF(diodeLeft[0].X , diodeLeft[0].Y - 8 * l / 5);
                        }
                        var temp = textRecWidth;
                        textRecWidth = textRecHeight;
                        textRecHeight = temp;
                    }
                    // Cleared so the turn is applied only once.
                    changAngle = 0;
                }
                // DrawLines joins consecutive points, so the triangle closes back at (20,0) and
                // the right polyline runs back over half the bar before its lead.
                g.DrawLines(p, diodeLeft);
                g.DrawLines(p, diodeRight);

                // PointInEndPoint resets hitPoint to the origin on a miss, so the origin means no
                // endpoint is under the cursor.
                if (isHit && hitPoint != new PointF(0, 0))
                {
                    g.DrawEllipse(p, hitPoint.X - DrawObj.hitRadius, hitPoint.Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
                }
                p.Dispose();
                // Run on every paint, so the next hit test rebuilds the region from the current
                // points.
                Invalidate();
            }
            catch (Exception)
            {
                // Failures while drawing are swallowed after a console message; the rest of that
                // paint is skipped.
                Console.WriteLine("Resistor", "Draw");
            }
        }
        #endregion

        #region 判断器件是否和矩形相交
        public override bool IntersectsWith(RectangleF rectangle)
        {
            CreatDiodeRegion();//构造矩形区域
            try
            {
                // True when any part of the rectangle overlaps the widened outline; an exception
                // reports no intersection.
                return DiodeRegion.IsVisible(rectangle);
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
            // Returns a handle number from 1 to HandleCount when selected and the point is on a
            // handle, 0 on the outline, and -1 otherwise.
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

        #region  跟踪器件
        public override void DrawTracker(Graphics g)
        {
            // Green dots mark the two lead ends. The caption is written with the same dark green
            // brush, inside the box at textLocation, with no shift.
            SolidBrush sb = new SolidBrush(Color.DarkGreen);
            RectangleF p1 = new RectangleF(diodeLeft[0].X - DrawObj.hitRadius, diodeLeft[0].Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            RectangleF p2 = new RectangleF(diodeRight[3].X - DrawObj.hitRadius, diodeRight[3].Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);

            g.FillEllipse(sb, p1);
            g.FillEllipse(sb, p2);

            /////写字
            g.DrawRectangle(textRectPen, textLocation.X, textLocation.Y, textRecWidth, textRecHeight);

            g.DrawString(text, new Font("Times New Roman", fSize * Zoom), sb, new RectangleF(textLocation.X, textLocation.Y, textRecWidth, textRecHeight));

            sb.Dispose();
        }
        #endregion

        #region 移动
        public override void Move(float ofx, float ofy)
        {
            // Shifts both polylines, the caption box and location by one offset, then drops the
            // cached hit region.
            for (int i = 0; i < diodeLeft.Length; i++)
            {
                diodeLeft[i].X = diodeLeft[i].X + ofx;
                diodeLeft[i].Y = diodeLeft[i].Y + ofy;
            }
            for (int i = 0; i < diodeRight.Length; i++)
            {
                diodeRight[i].X = diodeRight[i].X + ofx;
                diodeRight[i].Y = diodeRight[i].Y + ofy;
            }
            textLocation.X = textLocation.X + ofx;
            textLocation.Y = textLocation.Y + ofy;

            location.X = location.X + ofx;
            location.Y = location.Y + ofy;

            Invalidate();
        }
        #endregion

        #region 旋转器件
        public override void Roate(int _angle)
        {
            // The running angle wraps only at 360 and above, so 270 + 90 gives 0. Draw reads both
            // angle and changAngle.
            angle = angle + _angle;
            if (angle >= 360)
            {
                angle = angle % 360;
            }
            changAngle = _angle;
        }
        #endregion

        #region 只判断端点
        protected override bool PointInEndPoint(PointF point)
        {
            // The ends are diodeLeft[0] and diodeRight[3], each with a square of side 2 *
            // hitRadius. The left end is tested first, and the matched end is kept in hitPoint.
            PointF pL = diodeLeft[0];
            PointF pR = diodeRight[3];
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
            CreatDiodeRegion();//构造矩形区域
            try
            {
                return DiodeRegion.IsVisible(point);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region   创建矩形区域
        private void CreatDiodeRegion()
        {
            // Built only once until Invalidate clears the path; callers then read DiodeRegion.
            if (DiodePath != null)
                return;
            DiodePath = new GraphicsPath();
            // A pen 20 * Zoom wide turns both polylines into one band for hit tests.
            DiodePen = new Pen(Color.Black, 20 * Zoom);
            DiodePath.AddLines(diodeLeft);
            DiodePath.AddLines(diodeRight);
            DiodePath.Widen(DiodePen);
            DiodeRegion = new Region(DiodePath);
        }
        protected void Invalidate()
        {
            // Disposes and clears the cached path, pen and region; when nothing is cached it does
            // nothing.
            if (DiodePath != null)
            {
                DiodePath.Dispose();
                DiodePath = null;
            }
            if (DiodePen != null)
            {
                DiodePen.Dispose();
                DiodePen = null;
            }
            if (DiodeRegion != null)
            {
                DiodeRegion.Dispose();
                DiodeRegion = null;
            }
        }

        #endregion

        #region  改变大小事件
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {

            // Scales every point and location about p. l follows the width ratio only, and Init
            // and the caption reset in Draw both read it.
            for (int i = 0; i < diodeLeft.Length; i++)
            {
                diodeLeft[i] = DrawObj.RecalcPoint(diodeLeft[i], newscale, oldscale, p);
            }
            for (int i = 0; i < diodeRight.Length; i++)
            {
                diodeRight[i] = DrawObj.RecalcPoint(diodeRight[i], newscale, oldscale, p);
            }
            RecalcStrokeWidth(newscale, oldscale);
            l = l * newscale.Width / oldscale.Width;
            textRecWidth = textRecWidth * newscale.Width / oldscale.Width;
            textRecHeight = textRecHeight * newscale.Height / oldscale.Height;
            location = DrawObj.RecalcPoint(location, newscale, oldscale, p);
            textLocation = DrawObj.RecalcPoint(textLocation, newscale, oldscale, p);
            Invalidate();

        }
        #endregion

        #region Json序列化器件
        public override object GetJsonStr(SizeF scale)
        {
            // Exports only the six left-polyline points. The stroke colour is written as #RRGGBB
            // from ToArgb with the alpha digits dropped; the right polyline has its own exporters.
            JsonLine json = new JsonLine();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            string[] Ps = new string[6];
            for (int i = 0; i < Ps.Length; i++)
            {
                // Each point is (X - xMin) / scale / Zoom: X = 40, xMin = 10, scale 2 and Zoom 1
                // give 15.
                Ps[i] = (diodeLeft[i].X - xMin) / scale.Width / Zoom + "," + (diodeLeft[i].Y - yMin) / scale.Height / Zoom;
            }
            json.points = Ps;
            json.stroke = StrokeWidth / Zoom;
            json.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            return json;
        }
        /// <summary>
        /// 获取Bin对象
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override object GetBinStr(SizeF scale)
        {
            // Same points as GetJsonStr, but the colour is written as #0000FF whatever Stroke is.
            Line json = new Line();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            string[] Ps = new string[6];
            for (int i = 0; i < Ps.Length; i++)
            {
                Ps[i] = (diodeLeft[i].X - xMin) / scale.Width / Zoom + "," + (diodeLeft[i].Y - yMin) / scale.Height / Zoom;
            }
            json.Points = Ps;
            json.Stroke = StrokeWidth / Zoom;
            json.StrokeColor = "#0000FF";
            return json;
        }

        /// <summary>
        /// 过时api
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public object GetRightJsonStr(SizeF scale)
        {
            // Exports the four right-polyline points, the bar and the right lead, with the colour
            // written as #0000FF.
            JsonLine json = new JsonLine();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            string[] Ps = new string[4];
            for (int i = 0; i < Ps.Length; i++)
            {
                Ps[i] = (diodeRight[i].X - xMin) / scale.Width / Zoom + "," + (diodeRight[i].Y - yMin) / scale.Height / Zoom;
            }
            json.points = Ps;
            json.stroke = StrokeWidth / Zoom;
            json.strokeColor = "#0000FF";
            return json;
        }
        /// <summary>
        /// 过时api
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public object GetRightBinStr(SizeF scale)
        {
            // Bin counterpart of GetRightJsonStr, with the same points, stroke and colour.
            Line json = new Line();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            string[] Ps = new string[4];
            for (int i = 0; i < Ps.Length; i++)
            {
                // Divided by scale and Zoom, as in GetRightJsonStr.
                Ps[i] = (diodeRight[i].X - xMin) / scale.Width / Zoom + "," + (diodeRight[i].Y - yMin) / scale.Height / Zoom;
            }
            json.Points = Ps;
            json.Stroke = StrokeWidth / Zoom;
            json.StrokeColor = "#0000FF";
            return json;
        }

        /// <summary>
        /// 获取JsonStr
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override object GetTextRectJsonStr(SizeF scale)
        {
            // Exports the caption box at the same place DrawTracker draws it, offset by
            // DrawUtil.xMin and yMin.
            JsonRect json = new JsonRect();
            var xMin = DrawUtil.xMin;
            var yMin = DrawUtil.yMin;
            // The location, width and height are all divided by scale and Zoom.
            json.location = (textLocation.X - xMin) / scale.Width / Zoom + "," + (textLocation.Y - yMin) / scale.Height / Zoom;
            json.width = textRecWidth / scale.Width / Zoom;
            json.height = textRecHeight / scale.Height / Zoom;
            return json;
        }

        /// <summary>
        /// 获取Bin对象
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override object GetTextRectBinStr(SizeF scale)
        {
            // Bin counterpart of GetTextRectJsonStr; a box at X 40 with xMin 10 and scale 2 gets
            // location X 15 whatever Zoom is.
            Rect json = new Rect();
            var xMin = DrawUtil.xMin;
            var yMin = DrawUtil.yMin;
            json.Location = (textLocation.X - xMin) / scale.Width + "," + (textLocation.Y - yMin) / scale.Height;
            // Width and height are divided by scale and Zoom, while the location uses scale but
            // not Zoom.
            json.Width = textRecWidth / scale.Width / DrawObj.Zoom;
            json.Height = textRecHeight / scale.Height / DrawObj.Zoom;

            return json;
        }

        #endregion
    }
}

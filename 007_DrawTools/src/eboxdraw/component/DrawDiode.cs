/*
 * Draws a diode symbol as two polylines: a lead with a triangle, and a bar with a second lead.
 * Init builds the points from the starting point and the side length l. Rotation is queued by
 * Roate and only applied to the stored points at the next Draw. Move and Resize change the points
 * in place. Hit testing uses a widened outline that is cached by CreatDiodeRegion and discarded by
 * Invalidate whenever the geometry changes. The export methods turn the left and right point sets
 * and the caption rectangle into scale-independent JSON or binary records.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.ComponentModel;

using Elnoren.Json;
using Elnoren.Draw;
using Ebox.Tool;


namespace eboxdraw.component
{
    class DrawDiode : DrawObj
    {
        /// <summary>
        /// Sixty degrees in radians. Sin(ANGLE60) ≈ 0.866 sets how far the triangle tip sits past
        /// its base: with l = 20 the tip is 17.32 to the right.
        /// </summary>
        private const float ANGLE60 = (float)(Math.PI / 3);
        
        #region 属性
        /// <summary>
        /// Zoomed starting point that Init builds from; Move and Resize keep it in step with the
        /// points, so a later Init rebuilds in the right place.
        /// </summary>
        private PointF location;
        /// <summary>
        /// Six points drawn as one polyline: the lead start, the triangle base centre, its top
        /// corner, its tip, its bottom corner, and back to the base centre.
        /// </summary>
        public PointF[] diodeLeft;
        /// <summary>
        /// Four points: the bar's top and bottom at the triangle tip, back to the bar centre, then
        /// the right lead end. Index 3 is the right terminal.
        /// </summary>
        public PointF[] diodeRight;
        //原点为起点
        //显示在界面中时 根据缩放比例修改属性值；生成界面时,点乘以缩放比例
        [DisplayName("二极管位置")]
        public PointF Location
        {
            get{
                // Reads the live first point rather than the location field, so it reflects moves
                // and resizes. The setter only stores the zoomed value in location, which takes
                // effect on the next Init.
                return new PointF(diodeLeft[0].X / Zoom, diodeLeft[0].Y / Zoom);
            }
            set{
                location = new PointF(value.X * Zoom, value.Y * Zoom);
            }
        }
        //文字编辑器使用
        [DisplayName("文字宽度")]
        [Browsable(false)]
        public float textRecWidth { get; set; }
        [DisplayName("文字高度")]
        [Browsable(false)]
        public float textRecHeight { get; set; }
        /// <summary>
        /// x,y,width,height 相对距离
        /// </summary>
        [DisplayName("文字矩形")]
        [Description("电子元件文字描述")]
        public Rectangle TextLocation
        {
            get
            {
                // Converts the zoomed caption box back to unzoomed units, truncating each value to
                // int.
                return new Rectangle
                {
                    X = (int)(textLocation.X / Zoom),
                    Y = (int)(textLocation.Y / Zoom),
                    Width = (int)(textRecWidth / Zoom),
                    Height = (int)(textRecHeight / Zoom)
                };
            }
            set{
                textLocation = new PointF(value.X * Zoom, value.Y * Zoom);
                textRecWidth = value.Width * Zoom;
                textRecHeight = value.Height * Zoom;
            }
        }
        private string text;
        private Pen textRectPen;
        [DisplayName("文字预览")]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        //文字矩形起点
        private PointF textLocation;
        /// <summary>
        /// Cached outline for hit testing; null means it must be rebuilt by CreatDiodeRegion.
        /// </summary>
        private GraphicsPath DiodePath { get; set; }
        private Pen DiodePen { get; set; }
        private Region DiodeRegion { get; set; }
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Diode"; }
        }
        #endregion 属性
        /// <summary>
        /// Side length in zoomed units, fixed from Zoom when the object is constructed. Every
        /// offset in Init is a multiple of it, and Resize rescales it.
        /// </summary>
        private float l = 20 * Zoom;

        /// <summary>
        /// Leaves diodeLeft and diodeRight null until Init runs, so Draw, Move and the exports need
        /// Init called first.
        /// </summary>
        public DrawDiode(){
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="p">P1点坐标</param>
        public DrawDiode(PointF p)
        {
            // Init must run before Initialize so the point arrays already exist.
            location = p;
            Init();
            Initialize();
            Stroke = Color.Blue;
        }
        public override void Init()
        {
            // Example with first = (0,0) and l = 20: the left points run from (0,0) to (20,0), a
            // triangle with corners (20,-10) and (20,10) and tip (37.32,0); the right lead ends at
            // (60,0).
            PointF first = location;
            diodeLeft = new PointF[]
            {
                first,//六个点,P0在原点，其他的相对原点+20 
                new PointF(first.X + l, first.Y),
                new PointF(first.X + l, first.Y - l / 2),
                new PointF(first.X + l + l * (float)Math.Sin(ANGLE60), first.Y),
                new PointF(first.X + l, first.Y + l / 2),
                new PointF(first.X + l, first.Y)
            };
            diodeRight = new PointF[]
            {
                 new PointF(first.X + l + l * (float)Math.Sin(ANGLE60), first.Y - l / 2),
                 new PointF(first.X + l + l * (float)Math.Sin(ANGLE60), first.Y + l / 2),
                 new PointF(first.X + l + l * (float)Math.Sin(ANGLE60), first.Y),
                 new PointF(first.X + 3 * l, first.Y ),
            };
            //Text
            textRectPen = new Pen(Color.Black, 1);
            // The caption box is as wide as the whole symbol (3l = 60) and one l high, placed 8l/5
            // = 32 above the lead.
            textRecWidth = 3 * l;
            textRecHeight = l;
            textLocation = new PointF(first.X, first.Y - 8 * l / 5);
            // updates change angle 
            if (angle != 0)
            {
                // A rebuilt object starts unrotated, so the accumulated angle is queued again to
                // be reapplied on the next Draw.
                changAngle = angle;
            }
            Invalidate();
        }
        /// <summary>
        /// 画二极管
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            try
            {
                // StrokeWidth is used as stored; Resize keeps it in step with the scale.
                Pen pen = new Pen(Stroke, StrokeWidth);

                if (Fill != Color.Empty)
                {
                    Brush brush = new SolidBrush(Fill);
                    g.FillPolygon(brush, diodeLeft);
                }
                // Applies the queued rotation around diodeLeft[0] to the stored points, then
                // clears changAngle so the same turn is never applied twice.
                if (changAngle != 0)
                {
                    if (diodeLeft != null)
                    {
                        for (int i = 1; i < diodeLeft.Length; i++)
                        {
                            diodeLeft[i] = DrawUtil.getRoatePoint2(diodeLeft[0], diodeLeft[i], changAngle);
                        }
                        for (int i = 0; i < diodeRight.Length; i++)
                        {
                            diodeRight[i] = DrawUtil.getRoatePoint2(diodeLeft[0], diodeRight[i], changAngle);
                        }
                        // The caption box turns about its top-right corner, and width and height
                        // swap: after a 90-degree turn a 60×20 box becomes 20×60.
                        textLocation = DrawUtil.getRoatePoint2(diodeLeft[0], new PointF(textLocation.X + textRecWidth, textLocation.Y), changAngle);
                        float tmp = textRecWidth;
                        textRecWidth = textRecHeight;
                        textRecHeight = tmp;
                    }
                    changAngle = 0;
                }
                g.DrawLines(pen, diodeLeft);
                g.DrawLines(pen, diodeRight);
                // hitPoint equal to (0,0) means no terminal was hit, as set by PointInEndPoint.
                if (isHit && hitPoint != new PointF(0, 0))
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                pen.Dispose();

                // The points may have just been rotated, so the cached hit region is dropped.
                Invalidate();
            }
            catch (Exception)
            {
                Console.WriteLine("Resistor", "Draw");
            }
        }

        /// <summary>
        /// 框选功能
        /// </summary>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            // The region is rebuilt here only if Invalidate dropped it since the last test.
            CreatDiodeRegion();
            try
            {
                // True when any part of the rectangle overlaps the widened outline, so a selection
                // box only has to touch the symbol.
                return DiodeRegion.IsVisible(rectangle);
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override int HitTests(PointF point)
        {
            if (Selected)
            {
                // Handles are numbered from 1, so a result of 0 can mean the body and -1 a miss.
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            if (PointInObject(point))
                return 0; // object hit
            return -1; // nothing hit
        }
        /// <summary>
        /// 鼠标是否点击在端点上
        /// </summary>
        public override bool HitPoint(PointF point)
        {
            return PointInEndPoint(point);
        }
        /// <summary>
        /// 拖拽时候绘图
        /// </summary>
        public override void DrawTracker(Graphics g)
        {
            // Marks both terminals, diodeLeft[0] and diodeRight[3], with filled circles of radius
            // hitRadius, then shows the caption box and its text.
            SolidBrush br = new SolidBrush(Color.DarkGreen);

            // draws tracker ends
            RectangleF trackerLeft = new RectangleF(diodeLeft[0].X - hitRadius, diodeLeft[0].Y - hitRadius,
                    2 * hitRadius, 2 * hitRadius);

            RectangleF trackerRight = new RectangleF(diodeRight[3].X - hitRadius, diodeRight[3].Y - hitRadius,
                    2 * hitRadius, 2 * hitRadius);
            g.FillEllipse(br, trackerLeft);
            g.FillEllipse(br, trackerRight);

            //Text
            g.DrawRectangle(textRectPen, textLocation.X, textLocation.Y, textRecWidth, textRecHeight);
            // The font size is multiplied by Zoom so the text scales with the zoomed caption box.
            g.DrawString(text, new Font("Times New Roman", fSize * Zoom), br, new RectangleF(textLocation.X, textLocation.Y, textRecWidth, textRecHeight));
            br.Dispose();
        }
        /// <summary>
        /// 移动达到一定距离绘制
        /// </summary>
        /// <param name="ofx">x方向的偏移量</param>
        /// <param name="ofy">y方向的偏移量</param>
        public override void Move(float ofx, float ofy)
        {
            // Every stored point moves by the same offset, including location and textLocation, so
            // the shape keeps its form.
            for (int i = 0; i < diodeLeft.Length; i++)
            {
                diodeLeft[i].X += ofx;
                diodeLeft[i].Y += ofy;
            }
            for (int i = 0; i < diodeRight.Length; i++)
            {
                diodeRight[i].X += ofx;
                diodeRight[i].Y += ofy;
            }
            textLocation.X += ofx;
            textLocation.Y += ofy;
            location.X += ofx;
            location.Y += ofy;
            Invalidate();
        }
        /// <summary>
        /// 绘制旋转的图形
        /// </summary>
        /// <param name="_angle"></param>
        public override void Roate(int _angle)
        {
            // Only reduced once it reaches 360: for example, 270 + 90 = 360 becomes 0.
            angle += _angle;
            if (angle >= 360)
                angle %= 360;
            // Only the new increment is queued, because the points already carry the earlier
            // turns.
            changAngle = _angle;
        }
        /// <summary>
        /// 是否点击到对象两端
        /// </summary>
        /// <param name="point"></param>
        protected override bool PointInEndPoint(PointF point)
        {
            //绘制端点
            PointF trackerLeft = diodeLeft[0]; ;
            PointF trackerRight = diodeRight[3];
            // The left terminal is tested first, so if the two boxes overlap, the left terminal
            // wins.
            if (new RectangleF(trackerLeft.X - hitRadius, trackerLeft.Y - hitRadius,2 * hitRadius, 2 * hitRadius).Contains(point))
            {
                hitPoint = trackerLeft;
                return true;
            }
            if (new RectangleF(trackerRight.X - hitRadius, trackerRight.Y - hitRadius, 2 * hitRadius, 2 * hitRadius).Contains(point))
            {
                hitPoint = trackerRight;
                return true;
            }
            else
            {
                // Resets to the (0,0) marker so Draw stops highlighting a terminal.
                hitPoint = new PointF(0, 0);
            }
            return false;
        }
        /// <summary>
        /// 判断点是否在图形上
        /// </summary>
        protected override bool PointInObject(PointF point)
        {
            CreatDiodeRegion();
            try
            {
                return DiodeRegion.IsVisible(point);
            }
            catch (Exception)
            {
                return false;
            }
          }
        /// <summary>
        /// 构建包围点区域图形
        /// </summary>
        private void CreatDiodeRegion()
        {
            // Returns early while the cache is valid; any geometry change must call Invalidate or
            // hit tests use stale shapes.
            if (DiodePath != null) return;
            DiodePath = new GraphicsPath();
            // A pen 20·Zoom wide turns the thin lines into a band about 10·Zoom wide on each side,
            // which is what the click and box tests hit.
            DiodePen = new Pen(Color.Black, 2f * 10 * Zoom);
            DiodePath.AddLines(diodeLeft);
            DiodePath.AddLines(diodeRight);
            DiodePath.Widen(DiodePen);

            DiodeRegion = new Region(DiodePath);
        }
        protected void Invalidate()
        {
            // Each cached GDI+ object is disposed and then set to null; the null is what makes
            // CreatDiodeRegion rebuild.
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
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            for (int i = 0; i < diodeLeft.Length; i++)
            {
                // RecalcPoint maps each point from the old scale to the new one relative to p.
                diodeLeft[i] = RecalcPoint(diodeLeft[i], newscale, oldscale, p);
            }
            for (int i = 0; i < diodeRight.Length; i++)
            {
                diodeRight[i] = RecalcPoint(diodeRight[i], newscale, oldscale, p);
            }
            //宽度
            RecalcStrokeWidth(newscale, oldscale);
            // l follows the width ratio: going from scale 1 to 2 takes l from 20 to 40, so a later
            // Init rebuilds at the new size.
            l = l * newscale.Width / oldscale.Width;
            textRecWidth = textRecWidth * newscale.Width / oldscale.Width;
            // Caption width follows the width ratio and caption height follows the height ratio.
            textRecHeight = textRecHeight * newscale.Height / oldscale.Height;
            location = RecalcPoint(location, newscale, oldscale, p);
            textLocation = RecalcPoint(textLocation, newscale, oldscale, p);
            Invalidate();
        }
        public override object GetJsonStr(SizeF scale)
        {
            JsonLine line = new JsonLine();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            // Exports the six left points relative to DrawUtil.xMin/yMin, undoing scale and Zoom.
            // For example, X = 120, xMin = 20, scale 2, Zoom 1 gives 50.
            string[] points = new string[6];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = ((diodeLeft[i].X - xMin) / scale.Width / Zoom) + "," + ((diodeLeft[i].Y - yMin) / scale.Height / Zoom);
            }
            line.points = points;
            line.stroke = StrokeWidth / Zoom;
            // ToArgb as hex, padded to eight digits, with the first two (alpha) dropped, leaving
            // RRGGBB; blue gives "#0000ff".
            line.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            return line;
        }
        public override object GetBinStr(SizeF scale)
        {
            Line line = new Line();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            // Same points as GetJsonStr, but the colour is always written as blue.
            string[] points = new string[6];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = ((diodeLeft[i].X - xMin) / scale.Width / Zoom) + "," + ((diodeLeft[i].Y - yMin) / scale.Height / Zoom);
            }
            line.Points = points;
            line.Stroke = StrokeWidth / Zoom;
            line.StrokeColor = "#0000FF";
            return line;
        }
        public object GetRightJsonStr(SizeF scale)
        {
            JsonLine line = new JsonLine();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            // Exports the four right points (bar and right lead) as a separate line record, always
            // coloured blue.
            string[] points = new string[4];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = ((diodeRight[i].X - xMin) / scale.Width / Zoom) + "," + ((diodeRight[i].Y - yMin) / scale.Height / Zoom);
            }
            line.points = points;
            line.stroke = StrokeWidth / Zoom;
            line.strokeColor = "#0000FF";
            return line;
        }
        public object GetRightBinStr(SizeF scale)
        {
            // Binary form of GetRightJsonStr, with the same four points and the same fixed colour.
            Line line = new Line();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            string[] points = new string[4];
            for (int i = 0; i < points.Length; i++)
            {
                // These points are divided by the scale and by Zoom, as in GetRightJsonStr.
                points[i] = ((diodeRight[i].X - xMin) / scale.Width / Zoom) + "," + ((diodeRight[i].Y - yMin) / scale.Height / Zoom);
            }
            line.Points = points;
            line.Stroke = StrokeWidth / Zoom;
            line.StrokeColor = "#0000FF";
            return line;
        }
        public override object GetTextRectJsonStr(SizeF scale){
              // Exports the caption box with its corner relative to DrawUtil.xMin/yMin.
              JsonRect rect = new JsonRect();
            float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            // The caption location, width and height are divided by the scale and by Zoom.
            rect.location = ((textLocation.X - xMin) / scale.Width / Zoom) + "," + ((textLocation.Y - yMin) / scale.Height / Zoom);
            rect.width = textRecWidth / scale.Width / Zoom;
            rect.height = textRecHeight / scale.Height / Zoom;
            return rect;
        }
        public override object GetTextRectBinStr(SizeF scale)
        {
            // Binary caption record; here the location is divided by the scale alone, without
            // Zoom.
            Rect rect = new Rect();
             float xMin = DrawUtil.xMin;
            float yMin = DrawUtil.yMin;
            rect.Location = ((textLocation.X - xMin) / scale.Width) + "," + ((textLocation.Y - yMin) / scale.Height);
            // Width and height are divided by the scale and by Zoom.
            rect.Width = textRecWidth / scale.Width / Zoom;
            rect.Height = textRecHeight / scale.Height / Zoom;

            return rect;
        }
    }
}

/*
 * Models an electrical ground symbol as three polylines built from one anchor point in Init: a
 * stem with a wide bar, a narrower bar below it, and the shortest bar at the bottom. Rotation is
 * deferred. Roate records a pending angle, and the next Draw applies it to every point around the
 * anchor, gndTop[0], and then clears it. Hit testing and box selection share a lazily built
 * widened path and region. Invalidate disposes that cache after geometry changes, so the next test
 * rebuilds it. Export methods turn each polyline into normalized point strings for JSON or bin
 * line records.
 */
using System.Drawing;
using Elnoren.Draw;

namespace eboxdraw.component
{
    /// <summary>
    /// GND 对象
    /// </summary>
    class DrawGND : DrawObj
    {
        /// <summary>
        /// Stem and widest bar: the anchor, a point l below it, then the bar's left end and right
        /// end, all drawn as one connected polyline.
        /// </summary>
        public PointF[] gndTop;

        /// <summary>
        /// Middle bar, half the width of the top bar, placed 1.5·l below the anchor.
        /// </summary>
        public PointF[] gndSecond;

        /// <summary>
        /// Bottom bar, a quarter of the top bar's width, placed 2·l below the anchor. It has the
        /// same length as gndSecond, and Draw, Move and Resize rely on that by handling both arrays
        /// in one loop.
        /// </summary>
        public PointF[] gndTri;

        // 参数：线的位置
        private PointF location;

        /// <summary>
        /// The getter reads the current anchor back in unzoomed units. The setter only stores a
        /// zoomed value in location, which shapes the points the next time Init runs.
        /// </summary>
        [System.ComponentModel.DisplayName("地线位置")]
        public PointF Location
        {
            get
            {
                return new PointF(gndTop[0].X / Zoom, gndTop[0].Y / Zoom);
            }
            set { location = new PointF(value.X * Zoom, value.Y * Zoom); }
        }

        // 线值
        private float value;

        [System.ComponentModel.DisplayName("线值")]
        public float Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public Color Fill { get; set; }

        [System.ComponentModel.Browsable(false)]
        public override string Drawtype
        {
            get { return "GND"; }
        }


        /// <summary>
        /// Base unit of the symbol, fixed from Zoom when the field initializer runs. With Zoom 1 it
        /// is 10.
        /// </summary>
        float l = 10 * Zoom;

        public DrawGND()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p">位置点</param>
        public DrawGND(PointF p)
        {
            // location must be set before Init, which builds every point from it.
            location = p;
            Init();
            Initialize();      // 初始化绘制属性
            Stroke = Color.Blue;
        }


        /// <summary>
        /// 初始化 GND
        /// </summary>
        public override void Init()
        {
            // For p = (100,100) and l = 10: top is (100,100),(100,110),(90,110),(110,110); second
            // is (95,115),(105,115); bottom is (97.5,120),(102.5,120).
            PointF p = location;
            gndTop = new PointF[4];  
            gndTop[0] = p;
            gndTop[1] = new PointF(p.X, p.Y + l);
            gndTop[2] = new PointF(p.X - l, p.Y + l);
            gndTop[3] = new PointF(p.X + l, p.Y + l);

            gndSecond = new PointF[2];
            gndSecond[0] = new PointF(p.X - l / 2, p.Y + 3 * l / 2);
            gndSecond[1] = new PointF(p.X + l / 2, p.Y + 3 * l / 2);

            gndTri = new PointF[2];
            gndTri[0] = new PointF(p.X - l / 4, p.Y + 2 * l);
            gndTri[1] = new PointF(p.X + l / 4, p.Y + 2 * l);
            // The points are rebuilt unrotated, so the stored total angle is queued as pending and
            // reapplied on the next Draw.
            if (angle != 0)
            {
                changAngle = angle;
            }
            // Drops the cached hit region because the points just changed.
            Invalidate();
        }

        /// <summary>
        /// 绘制对象
        /// </summary>
        /// <param name="g">绘图图面</param>
        public override void Draw(Graphics g)
        {
            try
            {
                Pen drawPen = new Pen(Stroke, StrokeWidth);
                // Applies a pending rotation once by rotating every point except the anchor around
                // gndTop[0], then clears it so later draws do not rotate again.
                if (changAngle != 0)
                {
                    if (gndTop != null)
                    {
                        for (int i = 1; i < gndTop.Length; i++)
                        {
                            gndTop[i] = Ebox.Tool.DrawUtil.getRoatePoint2(gndTop[0], gndTop[i], changAngle);
                        }
                        for (int i = 0; i < gndSecond.Length; i++)
                        {
                            gndSecond[i] = Ebox.Tool.DrawUtil.getRoatePoint2(gndTop[0], gndSecond[i], changAngle);
                            gndTri[i] = Ebox.Tool.DrawUtil.getRoatePoint2(gndTop[0], gndTri[i], changAngle);
                        }

                    }
                    changAngle = 0;
                }
                g.DrawLines(drawPen, gndTop);
                g.DrawLines(drawPen, gndSecond);
                g.DrawLines(drawPen, gndTri);
                // hitPoint at the origin means no end point is hit. PointInEndPoint sets or resets
                // it.
                if (isHit && hitPoint != new PointF(0, 0))
                {
                    g.DrawEllipse(drawPen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                }
                drawPen.Dispose();
                // The cached region is dropped after every draw because a rotation may have moved
                // the points.
                Invalidate();
            }
            catch (System.Exception)
            {
                // Drawing errors are swallowed here and are not rethrown to the caller.
                System.Console.WriteLine("Resistor", "Draw");
            }
        }

        /// <summary>
        /// 判断对象是否在 多选框区域内
        /// </summary>
        /// <param name="rectangle">多选框区域</param>
        /// <returns></returns>
        public override bool IntersectsWith(System.Drawing.RectangleF rectangle)
        {
            // Rebuilds the region only if Invalidate cleared it. IsVisible is true when any part
            // of the rectangle lies inside the widened outline.
            CreatGNDRegion();
            try
            {
                return gndRegion.IsVisible(rectangle);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 点中测试
        /// </summary>
        /// <param name="point">鼠标点</param>
        /// <returns>点中控制点，返回其序号；点中对象，返回0；若没击中，返回-1.</returns>
        public override int HitTests(PointF point)
        {
            // Handles are checked only for a selected shape, in order from 1 to HandleCount, and
            // the first rectangle that holds the point wins. Otherwise a hit on the body returns
            // 0, and a miss returns -1.
            if (Selected)  // 多个图形被选中时
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point)) return i;
                }

            }
            if (PointInObject(point)) return 0;

            return -1;
        }

        /// <summary>
        /// Only the anchor counts as a connection point.
        /// </summary>
        public override bool HitPoint(System.Drawing.PointF point)
        {
            return PointInEndPoint(point);
        }

        /// <summary>
        /// 绘制对象被点中时， 对象上画出的记号
        /// </summary>
        /// <param name="g">绘图图面</param>
        public override void DrawTracker(Graphics g)
        {
            SolidBrush drawBrush = new SolidBrush(Color.DarkGreen);
            // Marks the anchor with a filled circle of radius hitRadius.
            RectangleF hitRec = new RectangleF(gndTop[0].X - hitRadius, gndTop[0].Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            g.FillEllipse(drawBrush, hitRec);
            drawBrush.Dispose();
        }

        /// <summary>
        /// Shifts every point and location too, so a later Init rebuilds the symbol at the moved
        /// spot.
        /// </summary>
        public override void Move(float ofx, float ofy)
        {
            for (int i = 0; i < gndTop.Length; i++)
            {
                gndTop[i].X += ofx;
                gndTop[i].Y += ofy;
            }
            for (int i = 0; i < gndSecond.Length; i++)
            {
                gndSecond[i].X += ofx;
                gndSecond[i].Y += ofy;
                gndTri[i].X += ofx;
                gndTri[i].Y += ofy;
            }

            location.X += ofx;
            location.Y += ofy;
            Invalidate();
        }

        /// <summary>
        /// 旋转图形
        /// </summary>
        /// <param name="_angle">旋转角度</param>
        public override void Roate(int _angle)
        {
            // Keeps the running total for Init. Only totals of 360 or more are reduced: for
            // example, 270 + 180 = 450 becomes 90. Negative totals stay as they are.
            angle = angle + _angle;
            if (angle >= 360)
            {
                angle %= 360;
            }

            // Only this call's delta is queued, because the points already carry the earlier
            // rotations.
            changAngle = _angle;
        }


        /// <summary>
        /// 判断图元的定制点是否被选中
        /// </summary>
        /// <param name="point">所选点</param>
        /// <returns>若被选中返回True, 否则返回false</returns>
        protected override bool PointInEndPoint(PointF point)
        {
            // The hit zone is a square of side 2·hitRadius around the anchor. On a hit the anchor
            // is stored in hitPoint for Draw; on a miss hitPoint goes back to the origin.
            PointF ePoint = gndTop[0];
            RectangleF hitRec = new RectangleF(ePoint.X - hitRadius, ePoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            if (hitRec.Contains(point))
            {
                hitPoint = ePoint;
                return true;
            }
            hitPoint = new PointF(0, 0);
            return false;
        }


        #region "外部判断点中功能：需对每一个对象编写"
        /// <summary>
        /// 判断点是否在对象区域内
        /// </summary>
        /// <param name="point">所选点</param>
        /// <returns></returns>
        protected override bool PointInObject(System.Drawing.PointF point)
        {
            CreatGNDRegion();
            try
            {
                return gndRegion.IsVisible(point);

            }
            catch (System.Exception)
            {
                return false;
            }
        }
        #endregion


        #region  "private functions"

        /// <summary>
        /// 创建GND的图元区域
        /// </summary>
        private void CreatGNDRegion()
        {
            // The cache is reused until Invalidate clears it.
            if (gndPath != null) return;
            gndPath = new System.Drawing.Drawing2D.GraphicsPath();
            // A pen 20·Zoom wide widens the strokes, giving about 10·Zoom of tolerance on each
            // side for point and box tests.
            gndPen = new System.Drawing.Pen(Color.Black, 20 * Zoom);
            gndPath.AddLines(gndTop);
            gndPath.AddLines(gndSecond);
            gndPath.AddLines(gndTri);

            gndPath.Widen(gndPen);
            gndRegion = new Region(gndPath);
        }

        /// <summary>
        /// 及时更新执行对象
        /// </summary>
        protected void Invalidate()
        {
            // Disposes and clears the cached path, pen and region so CreatGNDRegion rebuilds them
            // from the current points. Call it after any change to the points.
            if (gndPath != null)
            {
                gndPath.Dispose();
                gndPath = null;
            }
            if (gndPen != null)
            {
                gndPen.Dispose();
                gndPen = null;
            }
            if (gndRegion != null)
            {
                gndRegion.Dispose();
                gndRegion = null;
            }
        }

        /// <summary>
        /// 路径区域
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath gndPath { get; set; }

        /// <summary>
        /// 画笔
        /// </summary>
        private Pen gndPen { get; set; }	// 路径区域的画笔
        /// <summary>
        /// 图元区域
        /// </summary>
        private Region gndRegion { get; set; }	// 路径区域区域

        #endregion

        #region "JSON string"
        /// <summary>
        /// 窗口大小改变时，重新计算点的位置
        /// </summary>
        /// <param name="newscale">重画图面的大小</param>
        /// <param name="oldscale">原图面的大小</param>
        /// <param name="p">原图面偏移量</param>
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            // Rescales every point of the three polylines to the new surface size, then the stroke
            // width, and finally drops the cached region.
            for (int i = 0; i < gndTop.Length; i++)
            {
                gndTop[i] = RecalcPoint(gndTop[i], newscale, oldscale, p);
            }
            for (int i = 0; i < gndSecond.Length; i++)
            {
                gndSecond[i] = RecalcPoint(gndSecond[i], newscale, oldscale, p);
                gndTri[i] = RecalcPoint(gndTri[i], newscale, oldscale, p);
            }

            RecalcStrokeWidth(newscale, oldscale);
            Invalidate();
        }

        /// <summary>
        /// 获取JSON文件的字符串
        /// </summary>
        /// <param name="scale">重画图面的大小</param>
        /// <returns></returns>
        public override object GetJsonStr(SizeF scale)
        {
            // Exports only the top polyline's four points. For each coordinate it subtracts
            // DrawUtil.xMin or yMin, then divides by the scale and by Zoom: for example, X 150,
            // xMin 50, Width 2 and Zoom 1 give 50. The color is always the fixed blue string,
            // whatever Stroke holds.
            Elnoren.Json.JsonLine json = new Elnoren.Json.JsonLine();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] tmpPoints = new string[4];
            for (int i = 0; i < tmpPoints.Length; i++)
            {
                tmpPoints[i] = ((gndTop[i].X - xMin) / scale.Width / Zoom).ToString() + "," + ((gndTop[i].Y - yMin) / scale.Height / Zoom).ToString();
            }
            json.points = tmpPoints;
            json.stroke = StrokeWidth / Zoom;
            json.strokeColor = "#0000FF";
            return json;
        }

        /// <summary>
        /// 获取bin文件的字符串
        /// </summary>
        /// <param name="scale">重画图面的大小</param>
        /// <returns></returns>
        public override object GetBinStr(SizeF scale)
        {
            // Holds the same four normalized points as GetJsonStr, packed into a Line record.
            Line tmpLine = new Line();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] tmpPoints = new string[4];
            for (int i = 0; i < tmpPoints.Length; i++)
            {
                tmpPoints[i] = ((gndTop[i].X - xMin) / scale.Width / Zoom).ToString() + "," + ((gndTop[i].Y - yMin) / scale.Height / Zoom).ToString();
            }
            tmpLine.Points = tmpPoints;
            tmpLine.Stroke = StrokeWidth / Zoom;
            tmpLine.StrokeColor = "#0000FF";
            return tmpLine;
        }


        /// <summary>
        /// Exports the middle bar as its own two-point JSON line, normalized the same way as
        /// GetJsonStr.
        /// </summary>
        public object GetSecondJsonStr(SizeF scale)
        {
            Elnoren.Json.JsonLine json = new Elnoren.Json.JsonLine();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] tmpPoints = new string[2];
            for (int i = 0; i < tmpPoints.Length; i++)
            {
                tmpPoints[i] = ((gndSecond[i].X - xMin) / scale.Width / Zoom).ToString() + "," + ((gndSecond[i].Y - yMin) / scale.Height / Zoom).ToString();
            }
            json.points = tmpPoints;
            json.stroke = StrokeWidth / Zoom;
            json.strokeColor = "#0000FF";
            return json;
        }

        /// <summary>
        /// 获取bin文件的字符串
        /// </summary>
        /// <param name="scale">重画图面的大小</param>
        /// <returns></returns>
        public object GetSecondBinStr(SizeF scale)
        {
            // Holds the middle bar's two normalized points in a Line record.
            Line tmpLine = new Line();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] tmpPoints = new string[2];
            for (int i = 0; i < tmpPoints.Length; i++)
            {
                tmpPoints[i] = ((gndSecond[i].X - xMin) / scale.Width / Zoom).ToString() + "," + ((gndSecond[i].Y - yMin) / scale.Height / Zoom).ToString();
            }
            tmpLine.Points = tmpPoints;
            tmpLine.Stroke = StrokeWidth / Zoom;
            tmpLine.StrokeColor = "#0000FF";
            return tmpLine;
        }


        /// <summary>
        /// Exports the bottom bar as a two-point JSON line, with the same normalization.
        /// </summary>
        public object GetTriJsonStr(SizeF scale)
        {
            Elnoren.Json.JsonLine json = new Elnoren.Json.JsonLine();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] tmpPoints = new string[2];
            for (int i = 0; i < tmpPoints.Length; i++)
            {
                tmpPoints[i] = ((gndTri[i].X - xMin) / scale.Width / Zoom).ToString() + "," + ((gndTri[i].Y - yMin) / scale.Height / Zoom).ToString();
            }
            json.points = tmpPoints;
            json.stroke = StrokeWidth / Zoom;
            json.strokeColor = "#0000FF";
            return json;
        }

        /// <summary>
        /// 获取bin文件的字符串
        /// </summary>
        /// <param name="scale">重画图面的大小</param>
        /// <returns></returns>
        public object GetTriBinStr(SizeF scale)
        {
            // Holds the bottom bar's two normalized points in a Line record.
            Line tmpLine = new Line();
            float xMin = Ebox.Tool.DrawUtil.xMin;
            float yMin = Ebox.Tool.DrawUtil.yMin;
            string[] tmpPoints = new string[2];
            for (int i = 0; i < tmpPoints.Length; i++)
            {
                tmpPoints[i] = ((gndTri[i].X - xMin) / scale.Width / Zoom).ToString() + "," + ((gndTri[i].Y - yMin) / scale.Height / Zoom).ToString();
            }
            tmpLine.Points = tmpPoints;
            tmpLine.Stroke = StrokeWidth / Zoom;
            tmpLine.StrokeColor = "#0000FF";
            return tmpLine;
        }
        #endregion
    }
}

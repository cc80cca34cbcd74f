/*
 * Draws a connector as a polyline with right-angled corners and a live preview while it is being
 * placed, plus its hit testing, moving, scaling and export. The point constructor seeds the vertex
 * list with the start point. AddEndPoint appends a corner and then the final point, while Draw
 * previews the last vertex to nearP to _endPoint until isComplete is set. As in the other shapes,
 * a widened region is built on demand for hit tests and discarded by Invalidate. GetJsonStr
 * exports the vertices in unzoomed, scale-relative form with the stroke colour as hex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Elnoren.Tool;
using Elnoren.Json;
using eboxcore.util;

namespace eboxdraw.component
{
    class DrawPencil : DrawObj
    {
        /// <summary>
        /// Ordered vertices, the first being the start point; drawing, the hit region and export
        /// all read them in this order.
        /// </summary>
        public List<PointF> linePList = new List<PointF>();    //转折点列表
        /// <summary>
        /// 画笔路径
        /// </summary>
        protected GraphicsPath pencilPath { get; set; }
        /// <summary>
        /// 画笔的画笔
        /// </summary>
        protected Pen pencilPen { get; set; }
        /// <summary>
        /// 画笔区域
        /// </summary>
        protected Region PencilRegion { get; set; }

        /// <summary>
        /// Z点标识
        /// </summary>
        private const string Tag = "lines";
        /// <summary>
        /// 终点
        /// </summary>
        public PointF _endPoint;
        /// <summary>
        /// 起点
        /// </summary>
        public PointF _startPoint;
        /// <summary>
        /// 鼠标最近的点
        /// </summary>
        public PointF nearP;
        /// <summary>
        /// 是第一条线
        /// </summary>
        public bool isFirst;
        private int count;

        #region 属性
        [DisplayName("Z点")]
        public List<PointF> LinePList
        {
            get
            {
                return linePList;
            }
            set
            {
                linePList = value;
            }
        }

        public override string Drawtype
        {
            get { return "linesZ"; }
        }
        #endregion

        /// <summary>
        /// 构造器
        /// </summary>
        protected DrawPencil()
        { }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="sp"></param>
        public DrawPencil(PointF sp)
        {
            _startPoint = sp;
            // nearP starts at the start point, so the first preview segment has zero length until
            // it is moved.
            nearP = sp;
            linePList.Add(sp);
            Initialize();
            Stroke = Color.LightGray;
            count++;
        }
        /// <summary>
        /// 重写绘图方法
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            try
            {
                Pen pen = new Pen(Stroke, StrokeWidth);
                // While only the start vertex exists, this shows the rubber-band segment to nearP.
                if (isFirst && !isComplete)
                {
                    g.DrawLine(pen, linePList.Last(), nearP);
                }
                if (linePList.Count > 1)
                {
                    g.DrawLines(pen, linePList.ToArray());
                    // Until completion, a preview continues from the last vertex through nearP to
                    // _endPoint.
                    if (!isComplete)
                    {
                        g.DrawLine(pen, linePList.Last(), nearP);
                        g.DrawLine(pen, nearP, _endPoint);
                    }

                }
                if (isHit && hitPoint != new PointF(0, 0))
                {
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                }
                pen.Dispose();
                // The cached hit region is dropped after each paint, so hit tests follow the
                // latest vertices.
                Invalidate();
            }
            catch (Exception ex)
            {
                Console.WriteLine("笔方法错误！/n" + ex);
            }

        }
        /// <summary>
        /// 移动方法
        /// </summary>
        /// <param name="ofx"></param>
        /// <param name="ofy"></param>
        public override void Move(float ofx, float ofy)
        {
            // List elements of a struct type cannot be changed in place through the indexer, so
            // the points are shifted in an array copy and the list is rebuilt from it.
            PointF[] _lp = linePList.ToArray();
            for (int i = 0; i < linePList.Count; i++)
            {
                _lp[i].X += ofx;
                _lp[i].Y += ofy;
            }
            linePList = new List<PointF>(_lp);
            Invalidate();
        }
        /// <summary>
        /// 重写检测方法
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override int HitTests(PointF point)
        {
            if (Selected)
            {
                // Handles are checked first and return their 1-based index; 0 means the line
                // itself was hit and -1 means a miss.
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                    {
                        return i;
                    }
                }
            }

            if (PointInObject(point))
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// 重写node画法
        /// </summary>
        /// <param name="g"></param>
        public override void DrawTracker(Graphics g)
        {
            SolidBrush greenBrush = new SolidBrush(Color.DarkGreen);

            // One dot per vertex, corners included.
            foreach (PointF p in linePList)
            {
                RectangleF r = new RectangleF(p.X - hitRadius, p.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                g.FillEllipse(greenBrush, r);
            }
            greenBrush.Dispose();
        }
        /// <summary>
        /// 重写碰撞判断
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected override Boolean PointInObject(PointF point)
        {
            CreatePencil();
            try
            {
                // If CreatePencil failed, the region is still null, IsVisible throws, and the
                // catch turns that into a miss.
                return PencilRegion.IsVisible(point);
            }

            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 碰撞判定
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            CreatePencil();
            try
            {
                return PencilRegion.IsVisible(rectangle);
            }

            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 申请内存和建立画笔
        /// </summary>
        private void CreatePencil()
        {
            // The region is the cache flag here, so it is rebuilt only after Invalidate has
            // cleared it.
            if (PencilRegion != null)
                return;
            try
            {
                pencilPath = new GraphicsPath();
                // The 20-unit pen widens the polyline into a band about 10 units each side that
                // accepts clicks; this width does not follow Zoom.
                pencilPen = new Pen(Color.Black, 20);
                pencilPath.AddLines(linePList.ToArray());//设置轮廓范围
                pencilPath.Widen(pencilPen);    //添加多通路线
                PencilRegion = new Region(pencilPath);
            }
            catch (Exception er)
            {
                LogUtil.Error(er, "连线错误！");
            }
        }

        /// <summary>
        /// 撤销
        /// </summary>
        protected void Invalidate()
        {
            if (pencilPath != null)
            {
                pencilPath.Dispose();
                pencilPath = null;
            }
            if (pencilPen != null)
            {
                pencilPen.Dispose();
                pencilPen = null;
            }
            if (PencilRegion != null)
            {
                PencilRegion.Dispose();
                PencilRegion = null;
            }
        }
        /// <summary>
        /// 空方法
        /// </summary>
        /// <param name="_newPoint"></param>
        /// <param name="_handle"></param>
        public override void MoveHandleTo(PointF _newPoint, int _handle)
        {

        }

        /// <summary>
        /// 重载缩放
        /// </summary>
        /// <param name="newscale"></param>
        /// <param name="oldscale"></param>
        /// <param name="p"></param>
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            PointF[] _lp = linePList.ToArray();
            for (int i = 0; i < linePList.Count; i++)
            {
                // Every vertex is rescaled about p through the same array-copy pattern as Move.
                _lp[i] = RecalcPoint(_lp[i], newscale, oldscale, p);
            }
            linePList = new List<PointF>(_lp);
            RecalcStrokeWidth(newscale, oldscale);
            Invalidate();
        }

        /// <summary>
        /// 添加终点
        /// </summary>
        /// <param name="p"></param>
        public void AddEndPoint(PointF p)
        {
            // When p differs from nearP, a corner is inserted so both new segments are
            // axis-parallel. DrawUtil.getNum of the X pair is compared with that of the Y pair to
            // pick the corner: with nearP (10,10) and p (50,30) the corner is either (10,30) or
            // (50,10).
            if ((nearP.X != p.X || nearP.Y != p.Y))
            {
                if (DrawUtil.getNum(p.X, nearP.X) > DrawUtil.getNum(p.Y, nearP.Y))
                {
                    linePList.Add(new PointF(nearP.X, p.Y));
                }
                else
                {
                    linePList.Add(new PointF(p.X, nearP.Y));
                }
            }
            else
            {
                // When p equals nearP, nearP is added and p is added again after it, so the list
                // ends with two equal points.
                linePList.Add(nearP);
            }

            linePList.Add(p);
        }
        /// <summary>
        /// 添加点
        /// </summary>
        /// <param name="p"></param>
        public void AddPoint(PointF p)
        {
            // The appended value is nearP; the argument p is not read.
            LinePList.Add(nearP);
        }

        /// <summary>
        /// 导出json格式文件
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override object GetJsonStr(SizeF scale)
        {

            JsonLine jl = new JsonLine();

            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            // Conversion works on a copy, so linePList keeps its screen coordinates.
            PointF[] _lp = linePList.ToArray();
            string[] _strP = new string[linePList.Count];
            for (int i = 0; i < linePList.Count; i++)
            {
                // With X 120, xMin 20, scale.Width 1 and Zoom 2 the exported X is 50.
                _lp[i].X = (_lp[i].X - xmin) / scale.Width / Zoom;
                _lp[i].Y = (_lp[i].Y - ymin) / scale.Height / Zoom;

                _strP[i] = _lp[i].X + "," + _lp[i].Y;
            }
            jl.points = _strP;
            jl.stroke = StrokeWidth / Zoom;
            // ToArgb in base 16 gives eight hex digits with alpha first, and Substring(2, 6) keeps
            // RRGGBB; LightGray becomes "#d3d3d3".
            jl.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);

            return jl;
        }
    }
}

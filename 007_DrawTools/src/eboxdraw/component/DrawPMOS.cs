/*
 * Draws a PMOS symbol as a short lead ending in a vertical bar beside a circle, with a caption
 * box, and handles its hit testing, moving, rotating, scaling and export. The point constructor
 * fixes the anchor, caption box and circle centre, then Init derives the lead points in topP and
 * the circle rectangle from them. Rotation is deferred: Roate records a step in changAngle, and
 * the next Draw turns the geometry about topP[0] and clears the step. A widened outline region is
 * built lazily for hit tests and dropped by Invalidate after painting, resizing and handle moves.
 * The Get*Str methods turn the geometry into unzoomed, scale-relative export objects.
 */
using System;
using System.ComponentModel;


using System.Drawing;
using System.Drawing.Drawing2D;
using Elnoren.Tool;
using Elnoren.Json;
using Elnoren.Draw;

namespace eboxdraw.component
{
    class DrawPMOS : DrawObj
    {

        /// <summary>
        /// 中心位置
        /// </summary>
        private PointF location;
        /// <summary>
        /// 上面矩形
        /// </summary>
        public PointF[] topP;
        /// <summary>
        /// 下面矩形
        /// </summary>
        public PointF[] downP;
        /// <summary>
        /// 中心点
        /// </summary>
        public PointF centerP;

        /// <summary>
        /// Square box of the circle, side 2*l, kept centred on centerP; Draw re-places it after
        /// rotation and Move shifts it.
        /// </summary>
        public RectangleF circleR;

        /// <summary>
        /// 图位置
        /// </summary>
        [DisplayName("PMOS位置")]
        public PointF Location
        {
            set
            {
                location = new PointF(value.X * Zoom, value.Y * Zoom);
            }
            get
            {
                // The getter reads topP[0] rather than location, and the setter scales by Zoom, so
                // with Zoom 2 setting (10,5) stores location (20,10) while get still reports
                // topP[0] divided by Zoom.
                return new PointF(topP[0].X / Zoom, topP[0].Y / Zoom);
            }
        }

        /// <summary>
        /// 文本矩阵宽度
        /// </summary>
        [DisplayName("文字宽度"), Browsable(false)]
        public float textRecWidth
        {
            get; set;
        }

        /// <summary>
        /// 文本矩阵高度
        /// </summary>
        [DisplayName("文字高度"), Browsable(false)]
        public float textRecHeight
        {
            get; set;
        }

        private Pen textRectPen;

        private PointF textLocation;

        private string text;
        /// <summary>
        /// 文本矩阵位置
        /// </summary>
        [DisplayName("文字矩形"), Description("电子元件文字描述")]
        public System.Drawing.Rectangle TextLocation
        {
            get
            {
                // Stored values are zoomed, so each field is divided by Zoom and truncated;
                // textLocation.X 25 with Zoom 2 reports X 12.
                return new Rectangle()
                {
                    X = (int)(textLocation.X / Zoom),
                    Y = (int)(textLocation.Y / Zoom),
                    Width = (int)(textRecWidth / Zoom),
                    Height = (int)(textRecHeight / Zoom)
                };
            }
            set
            {
                // The setter multiplies back by Zoom, so a round trip through get and set can lose
                // the fraction dropped by the int cast.
                textLocation = new PointF(value.X * Zoom, value.Y * Zoom);
                textRecWidth = (value.Width * Zoom);
                textRecHeight = (value.Height * Zoom);
            }
        }

        [DisplayName("文字预览")]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        /// <summary>
        /// 元件矩形填充颜色
        /// </summary>
        [Browsable(false)]
        public Color Fill
        {
            get;
            set;
        }

        /// <summary>
        /// 绘图路径
        /// </summary>
        private GraphicsPath ResistorPath
        {
            get;
            set;
        }
        /// <summary>
        /// 绘图画笔
        /// </summary>
        private Pen ResistorPen
        {
            get;
            set;
        }
        /// <summary>
        /// 绘图区域
        /// </summary>
        private Region ResistorRegion
        {
            get;
            set;
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "POMS"; }
        }

        /// <summary>
        /// Base unit of the symbol; every lead, circle and caption size is a multiple of it. With
        /// Zoom 1, l is 16, and Resize rescales it.
        /// </summary>
        private float l = 16 * Zoom;

        /// <summary>
        /// 构造器
        /// </summary>
        public DrawPMOS()
        { }

        /// <summary>
        /// 构造器
        /// </summary>
        public DrawPMOS(PointF p)
        {
            // The anchor is where the lead starts; it becomes topP[0] in Init.
            location = p;
            Initialize();
            Stroke = Color.DarkRed;
            textRectPen = new Pen(Color.Black,1);
            textRecWidth = 3 * l;
            textRecHeight = l;
            // The caption box, 3l wide and l high, sits 3l above the anchor.
            textLocation = new PointF(location.X, location.Y-3*l);
            //计算中心点
            centerP = new PointF(p.X + l * 3 / 2, p.Y);
            // Init must run after centerP is set because it builds circleR from it.
            Init();

        }
        /// <summary>
        /// 初始化图形
        /// </summary>
        public override void Init()
        {
            PointF p = location;
            // The polyline runs from the anchor right by l, then up to 7l/8 above the axis and
            // back down to 7l/8 below it, giving the lead and the vertical bar; with p (100,100)
            // and l 16 this is (100,100), (116,100), (116,86), (116,114).
            topP = new PointF[] {
                p,
                new PointF(p.X+l,p.Y),
                new PointF(p.X+l,p.Y-l*7/8),
                new PointF(p.X+l,  p.Y+l * 7 / 8),
            };

            circleR=new RectangleF(centerP.X-l, centerP.Y-l,2*l,2*l);

            // The new points make any cached hit region stale.
            Invalidate();
        }
        /// <summary>
        /// 方法重写
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            try
            {
                Pen pen = new Pen(Stroke, StrokeWidth);
                // A pending rotation is applied once: points 1 to 3 of topP, downP when present,
                // and centerP are turned about topP[0] by changAngle, and the circle keeps its
                // size around the new centre. changAngle is then zeroed so later paints do not
                // turn the shape again.
                if(changAngle!=0){
                    //调整点
                    if (topP != null)
                    {
                        for (int i = 1; i < topP.Length; i++)
                        {
                            topP[i] = DrawUtil.getRoatePoint2(topP[0], topP[i], changAngle);
                            if (downP != null)
                                downP[i] = DrawUtil.getRoatePoint2(topP[0], downP[i], changAngle);
                        }
                        centerP = DrawUtil.getRoatePoint2(topP[0], centerP, changAngle);
                        circleR.X = centerP.X - l;
                        circleR.Y = centerP.Y - l;
                        // The caption box stays axis-aligned: its top-right corner is rotated to
                        // give the new top-left corner, and width and height are swapped below.
                        textLocation = DrawUtil.getRoatePoint2(topP[0],new PointF(textLocation.X + textRecWidth, textLocation.Y), changAngle);
                        float temp;
                        temp = textRecWidth;
                        textRecWidth = textRecHeight;
                        textRecHeight = temp;
                    }
                    changAngle = 0;
                }
               
                g.DrawLines(pen, topP);
                g.DrawEllipse(pen,circleR);
                
                // A hitPoint of (0,0) means no terminal is under the cursor, because
                // PointInEndPoint resets it to that value on a miss.
                if (isHit && hitPoint != new PointF(0, 0))
                {
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                }
                pen.Dispose();
                // The cached region is dropped after each paint, so the next hit test rebuilds it
                // from the current, possibly rotated, points.
                Invalidate();
            }
            catch (Exception)
            {
                // A drawing failure is written to the console and swallowed, so the exception
                // never reaches the caller.
                Console.WriteLine("DrawResistor");
            }
        }
        /// <summary>
        /// 位置表结
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public override Boolean IntersectsWith(RectangleF rectangle)
        {
            // Builds the widened outline region only if none is cached; any failure in the test
            // reports no intersection.
            CreatResistorRegion();
            try
            {
                return ResistorRegion.IsVisible(rectangle);
            }

            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// 点击立面检测
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override int HitTests(PointF point)
        {

            if (Selected)
            {

                // When selected, handles are checked before the body and their 1-based index is
                // returned; 0 means the body was hit and -1 means a miss.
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
        /// 点检测
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override bool HitPoint(PointF point)
        {
            return PointInEndPoint(point);
        }
        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="ofx"></param>
        /// <param name="ofy"></param>
        public override void Move(float ofx, float ofy)
        {
            for (int i = 0; i < topP.Length; i++)
            {
                topP[i].X += ofx;
                topP[i].Y += ofy;
            }
            textLocation.X += ofx;
            textLocation.Y += ofy;
            location.X += ofx;
            location.Y += ofy;

            circleR.X += ofx;
            circleR.Y += ofy;
            centerP.X += ofx;
            centerP.Y += ofy;

        }
        /// <summary>
        /// 改变立面位置
        /// </summary>
        /// <param name="_newPoint"></param>
        /// <param name="_handle"></param>
        public override void MoveHandleTo(PointF _newPoint, int _handle)
        {
            // Only location and the cache change here; topP, centerP and circleR keep their values
            // until Init rebuilds them.
            location = _newPoint;
            Invalidate();
        }

        /// <summary>
        /// node结点
        /// </summary>
        /// <param name="g"></param>
        public override void DrawTracker(Graphics g)
        {
            SolidBrush greenBrush = new SolidBrush(Color.DarkGreen);
            //绘制四个端点
            {
                // Three dots are drawn: the two terminals tested by PointInEndPoint and the upper
                // bar end topP[2].
                RectangleF r = new RectangleF(topP[0].X - hitRadius, topP[0].Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                RectangleF r2 = new RectangleF(topP[3].X - hitRadius, topP[3].Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
                RectangleF r4 = new RectangleF(topP[2].X - hitRadius, topP[2].Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
               
                g.FillEllipse(greenBrush, r);
                g.FillEllipse(greenBrush, r2);
                g.FillEllipse(greenBrush, r4);
            }
           //绘制文本矩阵
            {
                g.DrawRectangle(textRectPen, textLocation.X, textLocation.Y, textRecWidth,textRecHeight);
                // The font size follows Zoom, and the text is clipped to the caption box.
                g.DrawString(text, new Font("Times New Roman", fSize*Zoom), greenBrush, new RectangleF(textLocation.X, textLocation.Y, textRecWidth, textRecHeight));
            }

            
            greenBrush.Dispose();
        }
        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="_angle"></param>
        public override void Roate(int _angle)
        {
            // The total angle is wrapped only when it reaches 360 or more, so 270 plus 90 gives 0.
            // changAngle keeps just this step, so Draw rotates by the increment and not by the
            // total.
            this.angle += _angle;
            if (angle >= 360)
            {
                angle %= 360;
            } 
            changAngle = _angle;
        }
        /// <summary>
        /// 端点
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected override bool PointInEndPoint(PointF point)
        {

            // Only the lead end topP[0] and the lower bar end topP[3] count as terminals. Each
            // gets a square of side 2*hitRadius around it, and topP[0] is tried first when the
            // squares overlap.
            PointF p1 = topP[0];
            PointF p2 = topP[3];
            RectangleF r1 = new RectangleF(p1.X - hitRadius, p1.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            RectangleF r2 = new RectangleF(p2.X - hitRadius, p2.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
            if (r1.Contains(point))
            {
                hitPoint = p1;
                return true;
            }
            else if (r2.Contains(point))
            {
                hitPoint = p2;
                return true;
            }
            // Resetting to the origin is the no-hit marker that Draw checks.
            hitPoint = new PointF(0, 0);
            return false;
        }
        /// <summary>
        /// 重载碰撞检测
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected override Boolean PointInObject(PointF point)
        {
            CreatResistorRegion();
            try
            {
                return ResistorRegion.IsVisible(point);
            }

            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 申请内存和建立画笔
        /// </summary>
        private void CreatResistorRegion()
        {
            // The path doubles as the cache flag: once built, the region is reused until
            // Invalidate clears it.
            if (ResistorPath != null)
                return;
            ResistorPath = new GraphicsPath();
            // Widening with a 20*Zoom pen turns the thin strokes into bands about 10*Zoom each
            // side, so clicks near a line or the circle still count as hits.
            ResistorPen = new Pen(Color.Black, 20 * Zoom);
            ResistorPath.AddLines(topP);
            ResistorPath.AddEllipse(circleR);
            ResistorPath.Widen(ResistorPen);
            ResistorRegion = new Region(ResistorPath);
        }
        /// <summary>
        /// 撤销
        /// </summary>
        protected void Invalidate()
        {
            // All three GDI objects are disposed and set to null together, so CreatResistorRegion
            // rebuilds them as a set.
            if (ResistorPath != null)
            {
                ResistorPath.Dispose();
                ResistorPath = null;
            }
            if (ResistorPen != null)
            {
                ResistorPen.Dispose();
                ResistorPen = null;
            }
            if (ResistorRegion != null)
            {
                ResistorRegion.Dispose();
                ResistorRegion = null;
            }
        }
        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="newscale"></param>
        /// <param name="oldscale"></param>
        /// <param name="p"></param>
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            for (int i = 0; i < topP.Length; i++)
            {
                // Each point is rescaled about p by RecalcPoint; sizes below are scaled by the
                // ratio alone. A new width of 2 over an old width of 1 doubles l from 16 to 32.
                topP[i] = RecalcPoint(topP[i], newscale, oldscale,p);
            }

            l = l * newscale.Width / oldscale.Width;
            // Width and height use their own axis ratios, and the corner is rescaled separately,
            // so the circle stays positioned relative to p.
            circleR.Width=circleR.Width*newscale.Width/oldscale.Width;
            circleR.Height = circleR.Height * newscale.Height / oldscale.Height;
            circleR.Location = RecalcPoint(circleR.Location, newscale, oldscale, p);
            textRecWidth = textRecWidth * newscale.Width / oldscale.Width;
            textRecHeight = textRecHeight * newscale.Height / oldscale.Height;
            location = RecalcPoint(location, newscale, oldscale, p);
            centerP = RecalcPoint(centerP, newscale, oldscale, p);
            textLocation = RecalcPoint(textLocation, newscale, oldscale, p);
            RecalcStrokeWidth(newscale, oldscale);
            Invalidate();

        }

        public override object GetJsonStr(SizeF scale)
        {
            JsonLine l = new JsonLine();
            //最小值
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;


            #region points

            string[] _strP = new string[topP.Length];
            for (int i = 0; i < _strP.Length; i++)
            {
                // Points are made relative to the drawing minimum and then divided by scale and
                // Zoom; with X 120, xMin 20, scale.Width 1 and Zoom 2 this gives 50.
                _strP[i] = (topP[i].X - xmin) / scale.Width / Zoom + "," + (topP[i].Y - ymin) / scale.Height / Zoom;
            }

            #endregion

            l.points = _strP;
            l.stroke = StrokeWidth / Zoom;
            // The export colour is a fixed string, independent of Stroke.
            l.strokeColor = "#0000FF";

            return l;
        }

        public object GetDownJsonStr(SizeF scale)
        {
            JsonLine l = new JsonLine();
            //最小值
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;


            #region points

            // Exactly six lower points are exported, so downP must be non-null with at least six
            // elements before this is called.
            string[] _strP = new string[6];
            for (int i = 0; i < _strP.Length; i++)
            {
                _strP[i] = (downP[i].X - xmin) / scale.Width / Zoom + "," + (downP[i].Y - ymin) / scale.Height / Zoom;
            }

            #endregion

            l.points = _strP;
            l.stroke = StrokeWidth / Zoom;
            l.strokeColor = "#0000FF";

            return l;
        }

        public JsonCircle GetCirclesJsonStr(SizeF scale)
        {
            JsonCircle l = new JsonCircle();

            //最小值
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            #region points
            l.location = (circleR.X - xmin) / scale.Width / Zoom + "," + (circleR.Y - ymin) / scale.Height / Zoom;
            // Both sizes come from 2*l over scale.Width, so the exported circle is round even when
            // the two scale axes differ.
            l.height = (this.l*2/ scale.Width / Zoom);
            l.width = (this.l *2/ scale.Width / Zoom);
            #endregion

            l.stroke = StrokeWidth / Zoom;
            l.strokeColor ="#0000FF";

            return l;
        }
        /// <summary>
        /// 解析文本矩阵
        /// </summary>
        /// <param name="scale"></param>
        /// <returns></returns>
        public override object GetTextRectJsonStr(SizeF scale)
        {
              JsonRect r = new JsonRect();
            //最小值
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            #region points
            // The location uses the same offset and scale conversion as the lead points; the sizes
            // are only divided, as they carry no offset.
            r.location = (textLocation.X - xmin) / scale.Width / Zoom + "," + (textLocation.Y - ymin) / scale.Height / Zoom;
            r.width =  textRecWidth/ scale.Width / Zoom ;
            r.height =  textRecHeight/ scale.Height / Zoom;
            #endregion
            return r;
        }
        public override object GetTextRectBinStr(SizeF scale)
        {

            Elnoren.Draw.Rect r = new Elnoren.Draw.Rect();
            //最小值
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            #region points
            // Here the location is divided only by the scale, while the width and height are
            // divided by the scale and Zoom.
            r.Location = (textLocation.X - xmin) / scale.Width + "," + (textLocation.Y - ymin) / scale.Height;
            // With textRecWidth 96, scale.Width 1 and Zoom 2 the width is 48, while a
            // textLocation.X of 120 with xMin 20 gives a location X of 100, not 50.
            r.Width = textRecWidth / scale.Width / Zoom;
            r.Height = textRecHeight / scale.Height / Zoom;
            #endregion
            return r;
        }
    }
}

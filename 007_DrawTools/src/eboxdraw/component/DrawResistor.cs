/*
 * Draws a resistor as a ten-point polyline made of a lead, a zigzag and a second lead, with a text
 * box above it. Init builds the points from the stored start location and the scale factor Zoom.
 * Draw applies any rotation that Roate has queued, then paints. Hit tests use a widened path
 * region that stays cached until Invalidate drops it. Move, Resize and rotation change the points
 * in place, and the Get*Str methods turn them into line and rectangle records offset by
 * DrawUtil.xMin/yMin and divided by scale.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Ebox.Tool;
using Elnoren.Json;
namespace eboxdraw.component
{
    class DrawResistor:DrawObj
    {
        /// <summary>
        /// Unit length in drawing coordinates; Init places every point at a multiple of it, so the
        /// whole resistor is 8*l long.
        /// </summary>
        float l = 5*Zoom;
        PointF location;//起点坐标
        /// <summary>
        /// Holds ten points once Init has run; index 0 and index 9 are the two ends, and the export
        /// loops assume exactly ten entries.
        /// </summary>
        public PointF[] resistorP;
        [DisplayName("电阻位置")]
        public PointF Location
        {
            get
            {
                // The getter reads the drawn first point, not the location field, and divides by
                // Zoom to give unscaled coordinates.
                return new PointF(resistorP[0].X/Zoom, resistorP[0].Y/Zoom);
            }
            set
            {
                // The setter only stores the scaled start; the drawn points move only when Init
                // rebuilds them from it.
                location = new PointF(value.X * Zoom, value.Y * Zoom);
            }
        }
        //文字矩形笔
        private Pen textRectPen;

        //文字位置
        private PointF textLocation;
        [DisplayName("文字宽度")]
        [Browsable(false)]
        //文字矩形宽度
        public float textRecWidth { get; set; }
        [DisplayName("文字高度")]
        [Browsable(false)]
        //文字矩形高度
        public float textRecHeight { get; set; }
        [DisplayName("文字矩形")]
        [Description("电子元件文字描述")]
        public Rectangle TextLocation
        {
            get
            {
                // Divides the stored zoomed values back to unscaled form; the int casts truncate,
                // so 25.9 becomes 25.
                return new Rectangle() { X = (int)(textLocation.X / Zoom), Y = (int)(textLocation.Y / Zoom), Width = (int)(textRecWidth / Zoom), Height = (int)(textRecHeight / Zoom) };
            }
            set
            {
                // Values are multiplied by Zoom here so that the getter's division round-trips
                // them.
                textLocation = new PointF(value.X*Zoom,value.Y*Zoom);
                textRecWidth = value.Width * Zoom;
                textRecHeight = value.Height * Zoom;
            }
        }

        //文字文本
        private string text;
        [DisplayName("文字预览")]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        [Browsable(false)]
        public Color Fill { get; set; }

        /// <summary>
        /// Path, wide pen and region together form a hit-test cache that CreatResistorRegion builds
        /// and Invalidate disposes.
        /// </summary>
        private GraphicsPath ResistorPath { get; set; }
        private Pen ResistorPen { get; set; }
        private Region ResistorRegion { get; set; }
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Resistor"; }
        }
        public DrawResistor(){

        }
        /// <summary>
        /// This constructor runs Init, which creates resistorP; the parameterless constructor
        /// leaves it null until Init is called.
        /// </summary>
        public DrawResistor(PointF p)
        {
            this.location = p;
            this.Init();
            this.Initialize();
            this.Stroke = Color.Blue;
        }

        public override void Init()
        {
            PointF p = location;
            // Example with l = 5: the x offsets are 0, 5, 7.5, 12.5, 17.5, 22.5, 27.5, 32.5, 35
            // and 40, and the middle six points alternate between y-5 and y+5 to form the zigzag.
            resistorP = new PointF[] { p,new PointF(p.X+l,p.Y),new PointF(p.X+3*l/2,p.Y-l),new PointF(p.X+5*l/2,p.Y+l),
            new PointF(p.X+7*l/2,p.Y-l),new PointF(p.X+9*l/2,p.Y+l),new PointF(p.X+11*l/2,p.Y-l),new PointF(p.X+13*l/2,p.Y+l),
            new PointF(p.X+7*l,p.Y),new PointF(p.X+8*l,p.Y)};
            textRectPen = new System.Drawing.Pen(Color.Black,1);
            // The 12l by 4l box starts 2l left of the start and 6l above it. It therefore spans x
            // from -2l to 10l, centred over the 8l body, and ends l above the zigzag peaks.
            textRecWidth = 12 * l;
            textRecHeight = 4 * l;
            textLocation = new PointF(p.X - 2 * l,p.Y-6*l);
            // Freshly built points are unrotated, so the accumulated angle is queued again for the
            // next Draw to apply.
            if (angle!=0) {
                changAngle = angle;
            }
            // Drops the cached hit region so that it is rebuilt from the new points.
            Invalidate();       

        }

        public override void Draw(Graphics g)
        {
            try
            {
                Pen pen = new Pen(Stroke, StrokeWidth);
                // A pending rotation is applied to the stored points once and then cleared, so
                // later draws reuse the rotated points without turning them again.
                if (changAngle != 0)
                {
                    if (resistorP!=null)
                    {
                        
                        for (int i = 1; i < resistorP.Length; i++)
                        {
                            // Point 0 is the fixed pivot argument; every other point is recomputed
                            // from it.
                            resistorP[i] = DrawUtil.getRoatePoint2(resistorP[0], resistorP[i], changAngle);
                        }
                        // The text box is moved using its top-right corner, and the result becomes
                        // its new top-left location; its width and height are then swapped.
                        textLocation = DrawUtil.getRoatePoint2(resistorP[0], new PointF(textLocation.X+textRecWidth, textLocation.Y), changAngle);
                        float ff = textRecWidth;
                        textRecWidth = textRecHeight;
                        textRecHeight = ff;
                    }
                    
                      changAngle = 0;
                }

                g.DrawLines(pen, resistorP);
                // A hitPoint of (0, 0) is the miss value that PointInEndPoint writes, so no circle
                // is drawn in that case.
                if (isHit && hitPoint != new PointF(0, 0))
		  		{
                    g.DrawEllipse(pen, hitPoint.X - DrawObj.hitRadius, hitPoint.Y - DrawObj.hitRadius, 2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
                }
                pen.Dispose();
                // The points may have just been rotated, so the hit-region cache is cleared after
                // every draw.
                Invalidate();
            }
            catch  (Exception e)
            {
                // Any drawing error is swallowed after a fixed message is logged, so the shape
                // stays only partly painted.
                Console.WriteLine("DrawResistor");
            }
            
        }
        #region 重写的父类方法
        /// <summary>
        /// 矩形是否在当前图像中 若是，返回true
        /// </summary>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            CreatResistorRegion();
            try
            {
                // IsVisible returns true when any part of the rectangle overlaps the widened path;
                // any exception is reported as no intersection.
                return ResistorRegion.IsVisible(rectangle);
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
                // Handles are checked before the body, so a point on both returns the handle
                // number; 0 means the body and -1 a miss.
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            if ((PointInObject(point)))
                return 0;
            return -1;

        }

        public override bool HitPoint(PointF point)
        {
            // Also records in hitPoint which end was hit, and Draw then circles that end.
            return PointInEndPoint(point);
        }

        public override void Move(float ofx, float ofy)
        {
            for (int j = 0; j < resistorP.Length; j++)
            {

                resistorP[j].X += ofx;
                resistorP[j].Y += ofy;
            }
            textLocation.X  += ofx;
            textLocation.Y  += ofy;
            // location is shifted too, so a later Init rebuilds the shape at the moved position
            // rather than the old one.
            location.X += ofx;
            location.Y += ofy;
        }

        public override void MoveHandleTo(PointF _newPoint, int _handle)
        {
                // Whatever the handle number, only the stored start changes; the drawn points
                // follow only after Init.
                location = _newPoint;
            Invalidate();
        }
        public  override void DrawTracker(Graphics g)
        {
            SolidBrush sbrBlue = new SolidBrush(Color.DarkGreen);
            // The end markers are circles of radius hitRadius around points 0 and 9, matching the
            // squares that PointInEndPoint tests.
            RectangleF ellip1 = new RectangleF(
                   resistorP[0].X - DrawObj.hitRadius, resistorP[0].Y - DrawObj.hitRadius,
                   2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            RectangleF ellip2 = new RectangleF(
                   resistorP[9].X - DrawObj.hitRadius, resistorP[9].Y - DrawObj.hitRadius, 
                   2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius);
            g.FillEllipse(sbrBlue, ellip1);
            g.FillEllipse(sbrBlue, ellip2);
            g.DrawRectangle(textRectPen, textLocation.X, textLocation.Y, textRecWidth, textRecHeight);
            // The font size is multiplied by Zoom so the label keeps its size relative to the
            // zoomed shape.
            g.DrawString(text, new Font("Times New Roman",fSize*Zoom), sbrBlue, new RectangleF(textLocation.X, textLocation.Y, textRecWidth, textRecHeight));
            sbrBlue.Dispose();
        }

        public override void Roate(int _angle)//旋转图形函数
        {
            angle += _angle;
            // Wraps only values of 360 or more; for example, 270 + 180 = 450 becomes 90.
            if (angle>=360)
            {
                angle =angle%360;
            }
            // Only this call's step is queued; Draw consumes it and resets it to 0.
            changAngle = _angle;
           
        }

        #endregion
        #region 覆盖的虚拟方法
        protected override bool PointInEndPoint(PointF point)//判断点是否在电阻的首尾点上
        {
            PointF p1 = resistorP[0];
            PointF p2 = resistorP[9];
            // The first end is tested before the last, so when the two squares overlap, point 0
            // wins.
            if ((new RectangleF(p1.X - DrawObj.hitRadius, p1.Y - DrawObj.hitRadius,2 * DrawObj.hitRadius, 2 * DrawObj.hitRadius)).Contains(point ))
            {
                hitPoint = p1;
                return true;
            }
            else if ((new RectangleF(p2.X - DrawObj.hitRadius, p2.Y -DrawObj.hitRadius, 2*DrawObj.hitRadius, 2*DrawObj.hitRadius)).Contains(point ))
            {
                hitPoint = p2;
                return true;
            }
            // The origin marks a miss, and Draw skips the hit circle for it.
            hitPoint = new System.Drawing.PointF(0, 0);
            return false;
            
        }

        protected override bool PointInObject(PointF point)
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
        #endregion

        private void CreatResistorRegion() 
        {
            // Built once per cache lifetime; Invalidate clears it so the next call rebuilds from
            // the current points.
            if (ResistorPath != null)
                return; 
            ResistorPath = new GraphicsPath(); 
            // Widening with a pen 20*Zoom wide makes the region reach about 10*Zoom on each side
            // of the line, so clicks near the line count as hits.
            ResistorPen = new Pen(Color.Black, 20*Zoom); 
            ResistorPath.AddLines(resistorP); 
            ResistorPath.Widen(ResistorPen); 
            ResistorRegion = new Region(ResistorPath); 
        }

        protected void Invalidate()
        {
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
        /// 按规定调整对象大小并进行新的布局 
        /// </summary> 
        /// <param name="newscale">新比例</param> 
        /// <param name="oldscale">原始比例</param> 
        /// <param name="p">缩放中心</param> 
        public override void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
            //调整折线端点 
            for (int i = 0; i < resistorP.Length; i++)
            {
                // Each point is passed through RecalcPoint together with both scales and the
                // centre p.
                resistorP[i] = RecalcPoint(resistorP[i], newscale, oldscale, p);
            }
           // l and the text width use the horizontal ratio and the text height uses the vertical
           // ratio; for example, going from old 1 to new 2 turns l = 5 into 10.
           l = l*newscale.Width / oldscale.Width;
            textRecWidth = textRecWidth * newscale.Width / oldscale.Width;
            textRecHeight = textRecHeight * newscale.Height / oldscale.Height;
            //调整选择点 
            location = RecalcPoint(location, newscale, oldscale, p);
           textLocation= RecalcPoint(textLocation, newscale, oldscale, p);
            //调整画笔 
            RecalcStrokeWidth(newscale, oldscale);
            // The cached hit region depends on the points just moved, so it is dropped.
            Invalidate();
        }
        public override object GetJsonStr(SizeF scale)
        {
            JsonLine line = new JsonLine();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            // Exactly ten entries are read, matching the ten points that Init creates.
            string[] loca = new string[10];
            for (int i = 0; i < loca.Length; i++)
            {
                // Each point becomes an "x,y" string measured from DrawUtil.xMin/yMin and divided
                // by scale and then by Zoom.
                loca[i] = (resistorP[i].X-xmin)/scale.Width/Zoom + "," + (resistorP[i].Y-ymin)/ scale.Height/Zoom;
            }
            line.points = loca;
            line.stroke = StrokeWidth/Zoom;
            // ToArgb is written as hex, padded to eight digits, and the alpha pair is cut off;
            // Color.Blue gives ff0000ff and then #0000ff.
            line.strokeColor = "#" + Convert.ToString((Stroke.ToArgb()), 16).PadLeft(8, '0').Substring(2, 6);
              return line;
        }
        public override object GetBinStr(SizeF scale)
        {
            Elnoren.Draw.Line line = new Elnoren.Draw.Line();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            string[] loca = new string[10];
            for (int i = 0; i < loca.Length; i++)
            {
                // Unlike GetJsonStr, these coordinates and the stroke width are not divided by
                // Zoom, and the colour is fixed rather than taken from Stroke.
                loca[i] = (resistorP[i].X - xmin) / scale.Width + "," + (resistorP[i].Y - ymin) / scale.Height;
            }
            line.Points = loca;
            line.Stroke = StrokeWidth;
            line.StrokeColor = "#0000FF";
            return line;
        }

        public override object GetTextRectJsonStr(SizeF scale)
        {
            JsonRect rect = new JsonRect();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            // Location and size are all divided by scale and Zoom, giving the same units as the
            // line points from GetJsonStr.
            rect.location = (textLocation.X - xmin) / scale.Width / Zoom + "," + (textLocation.Y - ymin) / scale.Height / Zoom;
            rect.width = textRecWidth/scale.Width/Zoom;
            rect.height = textRecHeight/scale.Height/Zoom;
            return rect;
        }
        public override object GetTextRectBinStr(SizeF scale)
        {
            Elnoren.Draw.Rect rect = new Elnoren.Draw.Rect();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            // Here the location is divided by scale only, without Zoom.
            rect.Location = (textLocation.X - xmin) / scale.Width + "," + (textLocation.Y - ymin) / scale.Height;
            // Width and height are divided by scale and Zoom.
            rect.Width = textRecWidth/scale.Width/Zoom;
            rect.Height = textRecHeight/scale.Height/Zoom; ;
            return rect;
        }
    }
}

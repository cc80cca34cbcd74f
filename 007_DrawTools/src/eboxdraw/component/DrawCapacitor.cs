/*
 * Models a capacitor symbol on a drawing canvas as two four-point polylines, each a lead ending in
 * a plate, plus a text box above them. Coordinates are kept multiplied by Zoom, and the public
 * properties divide by Zoom when read. Init builds the points from location and l. Roate only
 * records a pending angle, which the next Draw applies by turning every point about the left
 * terminal. Hit testing uses a widened GraphicsPath region that is built on demand and dropped by
 * Invalidate after each change. Export methods write points relative to DrawUtil.xMin/yMin,
 * divided by the given scale.
 */
using Elnoren.Draw;
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Elnoren.Json;
using Elnoren.Tool;
using System.Drawing.Design;

namespace eboxdraw.component
{
    class DrawCapacitor : DrawObj
    {
        /// <summary>
        /// Right polyline as outer terminal, inner lead end, plate end, plate end; for p=(0,0) and
        /// l=10 this is (30,0),(20,0),(20,10),(20,-10).
        /// </summary>
        public PointF[] capacitorRight;
        /// <summary>
        /// Left polyline in the same order; for p=(0,0) and l=10 this is
        /// (0,0),(10,0),(10,-10),(10,10). Index 0 is the pivot for rotation and the left terminal.
        /// </summary>
        public PointF[] capacitorLeft;


        private String text;
        private Pen textRectPen;
        private PointF location;
        /// <summary>
        /// Plate half-length and spacing unit, in zoomed units; it takes Zoom's value at the time
        /// the object is constructed.
        /// </summary>
        private float l = 10 * Zoom;

        private PointF textLocation;
        [DisplayName("电容位置")]

        public PointF Location {
            // Reads the live left terminal, so the value follows Move, Resize and rotation.
            get {
                return new PointF(this.capacitorLeft[0].X /Zoom, this.capacitorLeft[0].Y /Zoom);
            }
            // Only the stored origin changes; the points stay where they are until Init rebuilds
            // them.
            set {
                this.location = new PointF(value.X*Zoom, value.Y*Zoom);
            }
        }
        [DisplayName("文字宽度")]
        [Browsable(false)]
        public float textRecWidth { get; set; }
        [DisplayName("文字高度")]
        [Browsable(false)]
        public float textRecHeight { get; set; }
        [DisplayName("文字矩形")]
        [Description("电子元件文字描述")]
        public Rectangle TextLocation {
            // The int casts drop fractions, so reading and writing this back can shift the box by
            // under a unit.
            get {
                return new Rectangle {
                    X = (int)(textLocation.X / Zoom),
                    Y = (int)(textLocation.Y / Zoom),
                    Width = (int)(textRecWidth / Zoom),
                    Height = (int)(textRecHeight / Zoom)
                };
            }
            set {
                textLocation = new PointF(value.X * Zoom, value.Y * Zoom);
                textRecWidth = value.Width * Zoom;
                textRecHeight = value.Height * Zoom;
            }
        }
        [DisplayName("文字预览")]
        public String Text {
            get {
                return text;
            }
            set {
                text = value;
            }
        }
        [DisplayName("电容大小")]
        public float L{
            get{
                return l/Zoom;
            }
            set{
                // Rebuilding through Init also resets the text box to its default size and place
                // around the new l.
                l=value*Zoom;
                Init();
            }
        }
        [Browsable(false)]
        public Color Fill { get; set; }
        /// <summary>
        /// Cached hit-test geometry, filled by CreatCapacitorRegion and released by Invalidate.
        /// </summary>
        private GraphicsPath CapacitorPath { get; set; }
        private Pen CapacitorPen { get; set; }
        private Region CapacitorRegion { get; set; }

        [Browsable(false)]
        public override String Drawtype {
            get {
                return "Capacitor";
            }
        }

        public DrawCapacitor() {

        }

        public DrawCapacitor(PointF p)
        {   
            // The point is stored as given, without the Zoom scaling that the Location setter
            // applies.
            location = p;
            
            Init();

            Initialize();
            Stroke = Color.Blue;
        }
        public override void Init()
        {
            PointF p = location;
            capacitorLeft=new PointF[] {p,new PointF(p.X+l,p.Y),
                      new PointF(p.X+l,p.Y-l),new PointF(p.X+l,p.Y+l)};
            capacitorRight = new PointF[] { new PointF(p.X + 3 * l, p.Y), new PointF(p.X + 2 * l, p.Y),
                      new PointF(p.X + 2 * l, p.Y + l), new PointF(p.X + 2 * l, p.Y - l) };
            textRectPen = new Pen(Color.Black, 1);
            textRecWidth = 6 * l;
            textRecHeight = 2 * l;
            // The box spans X-1.5l to X+4.5l, centred on the 3l lead span, and runs from Y-3l to
            // Y-l, ending where the plate tops begin. For l=10: (-15,-30), 60 wide, 20 high.
            textLocation = new PointF(p.X - 3 * l / 2, p.Y - l-2*l);
            // Init rebuilds unrotated points, so the total angle so far is queued to turn them
            // back into place on the next Draw.
            if (angle!=0) {
                this.changAngle = angle;
            }
            this.Invalidate();

        }

        public override void Draw(Graphics g)
        {
            try
            {
                Pen pen = new Pen(Stroke, StrokeWidth);
                // A pending rotation is applied once to the stored points, so later draws and
                // exports see the rotated geometry.
                if (changAngle != 0)
                {
                    if(capacitorLeft!=null){
                        // Right terminal is turned first; the loop then starts at 1 because
                        // capacitorLeft[0] is the pivot and does not move.
                        capacitorRight[0] = Elnoren.Tool.DrawUtil.getRoatePoint2(this.capacitorLeft[0], capacitorRight[0], changAngle);
                        for (int i = 1; i < capacitorLeft.Length; i++)
                        {
                            this.capacitorLeft[i] = Elnoren.Tool.DrawUtil.getRoatePoint2(capacitorLeft[0], this.capacitorLeft[i], changAngle);
                        
                            this.capacitorRight[i] = Elnoren.Tool.DrawUtil.getRoatePoint2(capacitorLeft[0], this.capacitorRight[i], changAngle);
                        }
                        // The box's top-right corner is rotated and taken as the new top-left,
                        // then width and height are swapped so the box stays axis-aligned.
                        this.textLocation = Elnoren.Tool.DrawUtil.getRoatePoint2(this.capacitorLeft[0], new PointF(this.textLocation.X + this.textRecWidth, this.textLocation.Y), changAngle);
                        float temp=textRecWidth;
                        textRecWidth = textRecHeight;
                        textRecHeight = temp;
                    }
                    // Cleared so the same turn is not applied again on the next paint.
                    changAngle = 0;
        
                }
               
                g.DrawLines(pen, capacitorLeft);
                g.DrawLines(pen, capacitorRight);

                // (0,0) is the "no terminal" marker that PointInEndPoint writes on a miss.
                if (isHit && hitPoint != new PointF(0, 0))
                {
                    g.DrawEllipse(pen, hitPoint.X - hitRadius, hitPoint.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);

                }
                pen.Dispose();
                // Points may have just been rotated, so the cached region is dropped and rebuilt
                // on the next hit test.
                this.Invalidate();
            }
            catch (Exception e)
            {
                Console.WriteLine("Resistor", "Draw");

            }
        }

        public override bool IntersectsWith(RectangleF rectangle)
        {
            // Does nothing if a region is already cached.
            this.CreatCapacitorRegion();
            try
            {
                
                return CapacitorRegion.IsVisible(rectangle);


            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a handle number from 1 to HandleCount when selected and over a handle, 0 inside
        /// the body, -1 otherwise.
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

        /// <summary>
        /// True only near one of the two terminals; it also records which one in hitPoint.
        /// </summary>
        public override   bool HitPoint(PointF point) {
            return this.PointInEndPoint(point);
        }

        /// <summary>
        /// Draws the text box outline and its text, then a filled dot on each terminal.
        /// </summary>
        public override void DrawTracker(Graphics g)
        {   
            SolidBrush brush = new SolidBrush(Color.DarkGreen);
            RectangleF rl = new RectangleF(capacitorLeft[0].X - hitRadius, capacitorLeft[0].Y - hitRadius,
               2 * hitRadius, 2 * hitRadius);

            RectangleF rr = new RectangleF(capacitorRight[0].X - hitRadius, capacitorRight[0].Y - hitRadius,
               2 * hitRadius, 2 * hitRadius);
            g.DrawRectangle(this.textRectPen, this.textLocation.X, this.textLocation.Y, this.textRecWidth, this.textRecHeight);
            // Font size is fSize scaled by Zoom, so text grows with the drawing.
            g.DrawString(this.text, new Font("Times New Roman",(float)this.fSize*Zoom), brush, new RectangleF(this.textLocation.X, this.textLocation.Y, this.textRecWidth, this.textRecHeight));
            g.FillEllipse(brush, rl);
            g.FillEllipse(brush, rr);

        }

        /// <summary>
        /// location is moved too, so a later Init rebuilds the symbol at the moved spot rather than
        /// the old one.
        /// </summary>
        public override void Move(float ofx, float ofy)
        {
            for (int i = 0; i < capacitorLeft.Length; i++)
            {
                capacitorLeft[i].X += ofx;
                capacitorLeft[i].Y += ofy;
                capacitorRight[i].X += ofx;
                capacitorRight[i].Y += ofy;
            }
            this.textLocation.X += ofx;
            this.textLocation.Y += ofy;
            this.location.X +=ofx;
            this.location.Y +=ofy;
            Invalidate();
            
        }
        /// <summary>
        /// angle keeps the running total, while changAngle holds only this call's step for Draw to
        /// apply.
        /// </summary>
        public override void Roate(int _angle)
        {
            angle = angle + _angle;

            // Totals of 360 or more wrap around, e.g. 270+180=450 becomes 90.
            if (!(angle < 360))
            {
                angle = angle % 360;
            }


            this.changAngle = _angle;
        }
        /// <summary>
        /// Each terminal owns a 2*hitRadius square centred on it; the left one is checked first.
        /// </summary>
        protected override bool PointInEndPoint(PointF point)
        {
            PointF p1 = capacitorLeft[0];
            PointF p2 = capacitorRight[0];
            RectangleF r1 = new RectangleF(p1.X - hitRadius, p1.Y - hitRadius,
                2 * hitRadius, 2 * hitRadius);
            RectangleF r2 = new RectangleF(p2.X - hitRadius, p2.Y - hitRadius,
                2 * hitRadius, 2 * hitRadius);
            if (r1.Contains(point))
            {
                hitPoint = p1;
                return true;
            }
            else if (r2.Contains(point)) {
                hitPoint = p2;
                return true;
            }
             hitPoint = new PointF(0,0);
            return false;
        }


        /// <summary>
        /// Inside means within the widened path band, not inside a closed outline.
        /// </summary>
        protected override bool PointInObject(PointF point)
        {
            CreatCapacitorRegion();
            try
            {
                return CapacitorRegion.IsVisible(point);

            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// The 20*Zoom pen widens the open polylines into a band, so clicks near a line also count.
        /// </summary>
        private void CreatCapacitorRegion()
        {
            if (this.CapacitorPath != null)
                return;
            CapacitorPath = new GraphicsPath();
            CapacitorPen = new Pen(Color.Black, 20 * Zoom);
            CapacitorPath.AddLines(capacitorLeft);
            CapacitorPath.AddLines(capacitorRight);

            CapacitorPath.Widen(CapacitorPen);
            CapacitorRegion = new Region(CapacitorPath);
    }

     
        /// <summary>
        /// Frees the cached path, pen and region; every geometry change calls this so hit tests
        /// never use stale shapes.
        /// </summary>
        protected void Invalidate()
        {
            if (CapacitorPath != null)
            {
                CapacitorPath.Dispose();
                CapacitorPath = null;
            }
            if (CapacitorPen != null)
            {
                CapacitorPen.Dispose();
                CapacitorPen = null;
            }
            if (CapacitorRegion != null)
            {
                CapacitorRegion.Dispose();
                CapacitorRegion = null;
            }

        }

        /// <summary>
        /// Points and the origin are mapped through RecalcPoint around p so a later Init stays
        /// consistent.
        /// </summary>
        public override void Resize(SizeF newscale,SizeF oldscale, Point p)
        {

            for (int i = 0; i < capacitorLeft.Length; i++)
            {
                capacitorLeft[i] = RecalcPoint(capacitorLeft[i], newscale, oldscale, p);
                capacitorRight[i] = RecalcPoint(capacitorRight[i], newscale, oldscale, p);
            }
            RecalcStrokeWidth(newscale, oldscale);
            // l follows the width ratio only; e.g. a width going from 100 to 200 doubles l.
            this.l =l*newscale.Width/oldscale.Width ;
            // Text box width and height each follow their own axis ratio.
            this.textRecWidth *=newscale.Width/oldscale.Width;
            this.textRecHeight*=newscale.Height/oldscale.Height;
            this.location=RecalcPoint(location, newscale, oldscale, p);
            this.textLocation=RecalcPoint(textLocation, newscale, oldscale, p);

            
            Invalidate();

        }

        /// <summary>
        /// Gives the text box as an "x,y" location string plus size, relative to DrawUtil.xMin/yMin
        /// and divided by scale and Zoom.
        /// </summary>
        public override object GetTextRectJsonStr(SizeF scale)
        {
            JsonRect rect = new JsonRect();
            float x = DrawUtil.xMin;
            float y = DrawUtil.yMin;
            rect.location = (this.textLocation.X - x) / scale.Width/Zoom + "," + (this.textLocation.Y - y) / scale.Height/Zoom;
            rect.width = this.textRecWidth / scale.Width/Zoom;
            rect.height = this.textRecHeight / scale.Height/Zoom;
            return rect;
        }

        public override object GetTextRectBinStr(SizeF scale)
        {
            Elnoren.Draw.Rect rect = new Elnoren.Draw.Rect();
            float x = DrawUtil.xMin;
            float y = DrawUtil.yMin;
            // As in the JSON form, the size is divided by scale and Zoom.
            rect.Location = (this.textLocation.X - x) / scale.Width  / Zoom + "," + (this.textLocation.Y - y) / scale.Height / Zoom;
            rect.Width = this.textRecWidth / scale.Width/Zoom;
            rect.Height = this.textRecHeight / scale.Height/Zoom;
            return rect;
        }

        /// <summary>
        /// Only the left polyline goes here; GetRightJsonStr exports the right one.
        /// </summary>
        public override object GetJsonStr(SizeF scale)
        {

            JsonLine line = new JsonLine();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            String[] points = new String[4];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = (capacitorLeft[i].X - xmin) / scale.Width / Zoom + "," + (capacitorLeft[i].Y - ymin) / scale.Height/Zoom;
            }

            line.points = points;
            line.stroke = StrokeWidth/Zoom;
            // ARGB hex is padded to eight digits and the alpha pair dropped, e.g. Color.Blue gives
            // "ff0000ff", then "#0000ff".
            line.strokeColor = "#" + Convert.ToString(Stroke.ToArgb(), 16).PadLeft(8, '0').Substring(2, 6);
            return line;
        }
        
        /// <summary>
        /// Unlike the JSON form, point coordinates here are divided by scale but not by Zoom; the
        /// colour is fixed.
        /// </summary>
        public override object GetBinStr(SizeF scale)
        {
            Elnoren.Draw.Line line = new Elnoren.Draw.Line();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            String[] points = new String[4];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = (capacitorLeft[i].X - xmin) / scale.Width + "," + (capacitorLeft[i].Y - ymin) / scale.Height;
            }
            line.Points=points;
            line.Stroke=StrokeWidth/Zoom;
            
            line.StrokeColor = "#0000FF";
            return line;

        }
        /// <summary>
        /// Same layout as GetJsonStr for the right polyline, with a fixed colour.
        /// </summary>
        public object GetRightJsonStr(SizeF scale) {
            JsonLine line = new JsonLine();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            String[] points = new String[4];
            for (int i = 0; i < points.Length; i++) {
                points[i] = (capacitorRight[i].X - xmin) / scale.Width / Zoom + "," + (capacitorRight[i].Y - ymin) / scale.Height / Zoom;
            }

            line.points = points;
            line.stroke = StrokeWidth / Zoom;
            line.strokeColor = "#0000FF";
            return line;
        }
        /// <summary>
        /// Right-polyline counterpart of GetBinStr, with points divided by scale only.
        /// </summary>
        public object GetRightBinStr(SizeF scale) {
            Elnoren.Draw.Line line = new Elnoren.Draw.Line();
            float xmin = DrawUtil.xMin;
            float ymin = DrawUtil.yMin;
            String[] points = new String[4];
            for (int i = 0; i < points.Length; i++) {
                points[i] = (capacitorRight[i].X - xmin) / scale.Width + "," + (capacitorRight[i].Y - ymin) / scale.Height;
            }
            line.Points=points;
            line.Stroke=StrokeWidth/Zoom;
            
            line.StrokeColor = "#0000FF";
            return line;
        }
    }
}

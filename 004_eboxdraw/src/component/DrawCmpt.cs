using System;
using System.Collections.Generic;
using eboxdraw.draw;
using System.ComponentModel;
using eboxdraw.tool;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// 元件: the symbol of a component library file (eboxdraw.draw shapes in grid units) with its
    /// pins, drawn at (OffsetX, OffsetY) on the canvas, turned to Direct and zoomed by the canvas.
    /// Ported from MakeCmpt's copy (007 eboxdraw/component/DrawCmpt.cs).
    /// </summary>
    [Serializable]
    public class DrawCmpt : DrawObj
    {

        //图元基础size
        public int Squre = 20;

        List<Line> lines = new List<Line>();

        [Browsable(false)]
        public List<Line> Lines
        {
            get { return lines; }
            set { lines = value; }
        }
        List<Circle> circles = new List<Circle>();


        [Browsable(false)]
        public List<Circle> Circles
        {
            get { return circles; }
            set { circles = value; }
        }

        List<Rect> rects = new List<Rect>();
        [Browsable(false)]
        public List<Rect> Rects
        {
            get { return rects; }
            set { rects = value; }
        }

        List<Polygon> polygons = new List<Polygon>();
        [Browsable(false)]
        public List<Polygon> Polygons
        {
            get { return polygons; }
            set { polygons = value; }
        }

        private List<Arc> arcs = new List<Arc>();
        [Browsable(false)]
        public List<Arc> Arcs
        {
            get { return arcs; }
            set { arcs = value; }
        }

        List<string> foots = new List<string>();

        [Browsable(false)]
        public List<string> Foots
        {
            get { return foots; }
            set { foots = value; }
        }

        List<draw.Image> images = new List<draw.Image>();

        [Browsable(false)]
        public List<draw.Image> Images
        {
            get { return images; }
            set { images = value; }
        }

        List<Text> texts = new List<Text>();

        [Browsable(false)]
        public List<Text> Texts
        {
            get { return texts; }
            set { texts = value; }
        }

        private string group;
        [Browsable(false)]
        public string Group
        {
            get { return group; }
            set { group = value; }
        }
        private string name;
        [Browsable(false)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string type;
        [Browsable(false)]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string value;
        [Browsable(false)]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
        private string unit;
        [Browsable(false)]
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        private string location;

        private float offsetX;
        private float offsetY;

        private float scale;

        private string size;

        private CmptDirect direct;

        private int zindex;

        [Browsable(false)]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        [DisplayName("宽|高")]
        public string Size
        {
            get { return size; }
            set { size = value; }
        }

        List<DrawFoot> drawFoots = new List<DrawFoot>();

        [Browsable(false)]
        [JsonIgnore]
        public List<DrawFoot> DrawFoots
        {
            get { return drawFoots; }
        }
        [Browsable(false)]
        public float OffsetX
        {
            get { return offsetX; }
            set { offsetX = value; }
        }
        [Browsable(false)]
        public float OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }

        [Browsable(false)]
        public CmptDirect Direct
        {
            get { return direct; }
            set { direct = value; }
        }

        [Browsable(false)]
        public int Zindex
        {
            get { return zindex; }
            set { zindex = value; }
        }

        /// <summary>
        /// Zoom this component is drawn at; 0 (not yet drawn) takes the canvas zoom.
        /// </summary>
        private float CurScale
        {
            get
            {
                if (scale == 0)
                    scale = DrawCanvas.ScaleFactor;
                return scale;
            }
        }

        #region 基实现类

        /// <summary>
        /// Draws the symbol in its own grid space. Shape coordinates are in grid units times Squre,
        /// then the whole drawing is turned to Direct about the centre of its box, scaled and moved
        /// to the offset.
        /// </summary>
        public override void Draw(System.Drawing.Graphics g)
        {
            float scale = CurScale;
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            // The offset must come before rotation and scaling, so OffsetX/OffsetY stay in screen
            // pixels and are not turned or scaled.
            g.TranslateTransform(OffsetX, OffsetY);
            SizeF box = DrawConvert.ToSizeF(size, Squre);
            if (Direct != CmptDirect.LEFT)
            {
                // Same turn as HitFoot and GetFootPoint: about the centre of the unturned box.
                g.TranslateTransform(box.Width * scale / 2, box.Height * scale / 2);
                g.RotateTransform(90 * (int)Direct);
                g.TranslateTransform(-box.Width * scale / 2, -box.Height * scale / 2);
            }
            // Scaling comes after rotation, so every coordinate below is in unscaled grid pixels.
            // For example, with Squre 20 a grid point 1,2 becomes 20,40, and with scale 1.5 it
            // lands 30,60 from the offset.
            g.ScaleTransform(scale, scale);

            // Image files are looked up under ExtCmpt beside the executable. An empty Url or a
            // missing file skips that image without error.
            foreach (draw.Image eimg in Images)
            {
                if (eimg.Url != null && eimg.Url != "")
                {
                    string file = Path.Combine(Application.StartupPath, "ExtCmpt", eimg.Url);
                    if (File.Exists(file))
                    {
                        PointF imgpoint = DrawConvert.ToPointF(eimg.Location);
                        using (System.Drawing.Image img = System.Drawing.Image.FromFile(file))
                            g.DrawImage(img, new RectangleF(imgpoint.X * Squre, imgpoint.Y * Squre, eimg.Width * Squre, eimg.Height * Squre));
                    }
                }
            }

            foreach (Line line in Lines)
            {
                Pen myPen2 = new Pen(DrawConvert.ToColor(line.StrokeColor), line.Stroke);
                myPen2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                // 设置线条在终点的样式
                myPen2.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                // 设置在两条线条交汇处绘制平滑连接的曲线
                myPen2.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                g.DrawLines(myPen2, DrawConvert.ToPointFArray(line.Points, Squre));
            }
            foreach (Circle circle in Circles)
            {
                PointF cp = DrawConvert.ToPointF(circle.Location, Squre);
                SizeF cs = new SizeF(circle.Width * Squre, circle.Height * Squre);
                if (circle.Fill)
                {
                    g.FillEllipse(new SolidBrush(DrawConvert.ToColor(circle.FillColor)), cp.X, cp.Y, cs.Width, cs.Height);
                }
                g.DrawEllipse(new Pen(DrawConvert.ToColor(circle.StrokeColor), circle.Stroke), new RectangleF(cp, cs));
            }
            foreach (Rect rect in Rects)
            {
                PointF rp = DrawConvert.ToPointF(rect.Location, Squre);
                SizeF rs = new SizeF(rect.Width * Squre, rect.Height * Squre);
                if (rect.Fill)
                {
                    g.FillRectangle(new SolidBrush(DrawConvert.ToColor(rect.FillColor)), rp.X, rp.Y, rs.Width, rs.Height);
                }
                g.DrawRectangle(new Pen(DrawConvert.ToColor(rect.StrokeColor), rect.Stroke), rp.X, rp.Y, rs.Width, rs.Height);
            }

            foreach (Arc arc in arcs)
            {
                PointF rp = DrawConvert.ToPointF(arc.Location, Squre);
                SizeF rs = new SizeF(arc.Width * Squre, arc.Height * Squre);
                g.DrawArc(new Pen(DrawConvert.ToColor(arc.StrokeColor), arc.Stroke), rp.X, rp.Y, rs.Width, rs.Height, (float)arc.startAngle, arc.sweepAngle);
            }
            foreach (Polygon polygon in Polygons)
            {
                PointF[] points = DrawConvert.ToPointFArray(polygon.Points, Squre);
                if (polygon.Fill)
                {
                    g.FillPolygon(new SolidBrush(DrawConvert.ToColor(polygon.FillColor)), points);
                }
                g.DrawPolygon(new Pen(DrawConvert.ToColor(polygon.StrokeColor), polygon.Stroke), points);
            }

            foreach (Text text in Texts)
            {
                if (text.Note != null && text.Note != "")
                {
                    PointF textp = DrawConvert.ToPointF(text.Location);
                    textp = new PointF(textp.X * Squre, textp.Y * Squre);
                    Font f = new Font((text.FontFamily == null || text.FontFamily == "") ? "Arial" : text.FontFamily, (text.FontSize == 0) ? 8 : text.FontSize);
                    // A rotated label turns about its own anchor. Undoing the rotation and then
                    // the shift, in reverse order, gives the next label the component's transform
                    // again.
                    if (text.Roate != 0)
                    {
                        g.TranslateTransform(textp.X, textp.Y);
                        g.RotateTransform(text.Roate);
                        g.DrawString(text.Note, f, new SolidBrush(DrawConvert.ToColor(text.Color)), new System.Drawing.Point(0, 0));
                        g.RotateTransform(-text.Roate);
                        g.TranslateTransform(-textp.X, -textp.Y);
                    }
                    else
                        g.DrawString(text.Note, f, new SolidBrush(DrawConvert.ToColor(text.Color)), textp);
                }
            }

            //绘制样式
            if (State != DrawState.NORMAL)
            {
                // The selection box is drawn at the local origin, so it turns and scales with the
                // body.
                g.DrawRectangle(new Pen(new SolidBrush(State == DrawState.SELECTED ? Color.Green : Color.LightGreen), 1f), 0, 0, box.Width, box.Height);
            }

            foreach (DrawFoot df in DrawFoots)
            {
                // The pin dot has radius 5 in local units, which matches the 5 * scale pick
                // distance in HitFoot.
                RectangleF rect = new RectangleF(df.Location.X - 5, df.Location.Y - 5, 10, 10);
                // Pin numbers are shown 1-based; Index itself is 0-based.
                if (IsDrawFootNo)
                    g.DrawString((df.Index + 1) + "", new Font("Arial", 8), new SolidBrush(Color.Green), df.Location);
                if (df.IsActive || State == DrawState.SELECTED)
                    g.FillEllipse(new SolidBrush(Color.Red), rect);
            }
            g.Restore(gs);
        }

        /// <summary>
        /// The box the component covers on the canvas; a quarter turn swaps width and height about
        /// the same centre.
        /// </summary>
        public RectangleF Bounds
        {
            get
            {
                SizeF size = DrawConvert.ToSizeF(Size, Squre);
                float w = size.Width * CurScale, h = size.Height * CurScale;
                if (Direct == CmptDirect.UP || Direct == CmptDirect.DOWN)
                    return new RectangleF(offsetX + (w - h) / 2, offsetY + (h - w) / 2, h, w);
                return new RectangleF(offsetX, offsetY, w, h);
            }
        }

        public override bool HitTest(System.Drawing.PointF p)
        {
            return Bounds.Contains(p);
        }

        public override bool HitTest(Rectangle rect)
        {
            return Bounds.IntersectsWith(rect);
        }

        /// <summary>
        /// Canvas position of a pin: placed for the unrotated symbol at screen scale, then turned
        /// about the centre of the unrotated box.
        /// </summary>
        public PointF GetFootPoint(DrawFoot drawFoot)
        {
            float scale = CurScale;
            SizeF size = DrawConvert.ToSizeF(Size, Squre);
            PointF p1 = new PointF(OffsetX + drawFoot.Location.X * scale, OffsetY + drawFoot.Location.Y * scale);
            if (Direct != CmptDirect.LEFT)
                p1 = DrawConvert.PointRotate(p1, new PointF(OffsetX + size.Width * scale / 2, OffsetY + size.Height * scale / 2), 90 * (int)Direct);
            return p1;
        }

        /// <summary>
        /// Returns the first pin in list order within 5 * scale screen pixels of p, or null if
        /// there is none.
        /// </summary>
        public override DrawFoot HitFoot(System.Drawing.PointF p)
        {
            foreach (DrawFoot drawFoot in DrawFoots)
            {
                if (DrawUtil.Distance(p, GetFootPoint(drawFoot)) <= 5 * CurScale)
                    return drawFoot;
            }
            return null;
        }

        /// <summary>
        /// Builds DrawFoots from Foots in list order, converting grid units to pixels by Squre.
        /// Each call starts a new list, so calling it again does not duplicate the pins.
        /// </summary>
        public void InitFoot()
        {
            drawFoots = new List<DrawFoot>();
            int index = 0;
            foreach (string foot in foots)
            {
                DrawFoot df = new DrawFoot();
                df.Location = DrawConvert.ToPointF(foot, Squre);
                df.Index = index;
                df.Parent = this;
                DrawFoots.Add(df);
                index++;
            }
        }

        /// <summary>
        /// Rescales the offset about anchor p. For example, offset 100, p 40, old 1 and new 2 give
        /// (100 - 40) / 1 * 2 + 40 = 160.
        /// </summary>
        public override void Scale(float oldScale, float newscale, PointF p)
        {
            OffsetX = (OffsetX - p.X) / oldScale * newscale + p.X;
            OffsetY = (OffsetY - p.Y) / oldScale * newscale + p.Y;
            scale = newscale;
        }

        public override void Move(float ofx, float ofy)
        {
            OffsetX = OffsetX + ofx;
            OffsetY = OffsetY + ofy;
        }

        public override void Roate(int angle)
        {
            // Integer division drops partial turns, so 135 counts as one quarter turn.
            int direct = angle / 90;
            Direct = (CmptDirect)((((int)this.direct + direct) % 4 + 4) % 4);
        }

        public override void Roate(CmptDirect direct)
        {
            Direct = direct;
        }

        /// <summary>
        /// The symbol alone on a white bitmap at the given zoom.
        /// </summary>
        public override Bitmap GetPreview(float scale)
        {
            SizeF size = DrawConvert.ToSizeF(Size, Squre);
            Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width * scale)), Math.Max(1, (int)Math.Ceiling(size.Height * scale)));
            float ox = offsetX, oy = offsetY, os = this.scale;
            CmptDirect od = direct;
            DrawState st = State;
            offsetX = offsetY = 0;
            this.scale = scale;
            direct = CmptDirect.LEFT;
            State = DrawState.NORMAL;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Draw(g);
            }
            offsetX = ox; offsetY = oy; this.scale = os; direct = od; State = st;
            return bmp;
        }

        /// <summary>
        /// A copy with its own shapes, pins (same node numbers) and a new Key.
        /// </summary>
        public override DrawObj Clone()
        {
            DrawCmpt c = (DrawCmpt)MemberwiseClone();
            c.Key = Guid.NewGuid().ToString("N");
            c.State = DrawState.NORMAL;
            c.lines = JsonConvert.DeserializeObject<List<Line>>(JsonConvert.SerializeObject(lines));
            c.texts = JsonConvert.DeserializeObject<List<Text>>(JsonConvert.SerializeObject(texts));
            c.InitFoot();
            for (int i = 0; i < c.drawFoots.Count && i < drawFoots.Count; i++)
            {
                c.drawFoots[i].NodeIndex = drawFoots[i].NodeIndex;
                c.drawFoots[i].LogicIndex = drawFoots[i].LogicIndex;
            }
            return c;
        }

        #endregion
    }


}

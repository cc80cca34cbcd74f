/*
 * Renders a composite symbol built from lists of primitive shapes (lines, circles, rectangles,
 * arcs, polygons, images, texts) whose coordinates are in grid units multiplied by Squre. Draw
 * moves the Graphics to OffsetX/OffsetY, turns it by a quarter-turn multiple chosen by Direct,
 * scales it by scale, and then paints each shape list in a fixed order, followed by the selection
 * border and connection feet. The Foots strings become DrawFoot points only when InitFoot is
 * called, and HitFoot then matches the mouse against those points with the same offset, scale and
 * rotation. The hit tests, Scale, Move and Resize all work on the offset and the scale factor,
 * which starts at zero and is set from Zoom on the first Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elnoren.Draw;
using System.ComponentModel;
using Ebox.Tool;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace eboxdraw.component
{
    [Serializable]
    public class DrawCmpt : DrawObj
    {

        //图元基础size
        public int Squre = 20;

        List<Elnoren.Draw.Line> lines = new List<Elnoren.Draw.Line>();

        [Browsable(false)]
        public List<Elnoren.Draw.Line> Lines
        {
            get { return lines; }
            set { lines = value; }
        }
        List<Elnoren.Draw.Circle> circles = new List<Elnoren.Draw.Circle>();


        [Browsable(false)]
        public List<Elnoren.Draw.Circle> Circles
        {
            get { return circles; }
            set { circles = value; }
        }

        List<Elnoren.Draw.Rect> rects = new List<Rect>();
        [Browsable(false)]
        public List<Elnoren.Draw.Rect> Rects
        {
            get { return rects; }
            set { rects = value; }
        }

        List<Elnoren.Draw.Polygon> polygons = new List<Polygon>();
        [Browsable(false)]
        public List<Elnoren.Draw.Polygon> Polygons
        {
            get { return polygons; }
            set { polygons = value; }
        }

        private List<Elnoren.Draw.Arc> arcs = new List<Elnoren.Draw.Arc>();
        [Browsable(false)]
        public List<Elnoren.Draw.Arc> Arcs
        {
            get { return arcs; }
            set { arcs = value; }
        }

        /// <summary>
        /// Text forms of the connection points; InitFoot turns them into DrawFoots.
        /// </summary>
        List<string> foots = new List<string>();

        [Browsable(false)]
        public List<string> Foots
        {
            get { return foots; }
            set { foots = value; }
        }

        List<Elnoren.Draw.Image> images = new List<Elnoren.Draw.Image>();

        [Browsable(false)]
        public List<Elnoren.Draw.Image> Images
        {
            get { return images; }
            set { images = value; }
        }

        List<Elnoren.Draw.Text> texts = new List<Elnoren.Draw.Text>();

        [Browsable(false)]
        public List<Elnoren.Draw.Text> Texts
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

        /// <summary>
        /// Zero until the first Draw sets it to Zoom. Resize multiplies it, so a zero value stays
        /// zero until that Draw.
        /// </summary>
        private float scale;

        private string size;

        /// <summary>
        /// Turn of the drawn symbol in quarter steps, applied in Draw and HitFoot.
        /// </summary>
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

        /// <summary>
        /// Has no setter and is filled only by InitFoot.
        /// </summary>
        List<DrawFoot> drawFoots = new List<DrawFoot>();

        [Browsable(false)]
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


        #region 基实现类

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "cmpt"; }
        }

        public override void Draw(System.Drawing.Graphics g)
        {
            // Lazy start value for scale, so a component that has never been resized draws at the
            // current Zoom.
            if (scale == 0)
            {
                scale = 1f * Zoom;
            }
            PointF p = DrawConvert.ToPoint(Location);
            // GDI+ prepends each transform, so drawing points are scaled first, then rotated, and
            // then moved. For UP, (x,y) goes to (s(H-y), s·x), which is why the extra shift of H·s
            // is needed; without it the shapes would land at negative x. RIGHT gives (s(W-x),
            // s(H-y)) and DOWN gives (s·y, s(W-x)).
            g.TranslateTransform(OffsetX, OffsetY);
            if (Direct == CmptDirect.UP)
            {
                g.TranslateTransform(DrawConvert.ToSizeF(size, Squre).Height * scale, 0);
                g.RotateTransform(90);
            }
            else if (Direct == CmptDirect.RIGHT)
            {
                g.TranslateTransform(DrawConvert.ToSizeF(size, Squre).Width * scale, DrawConvert.ToSizeF(size, Squre).Height * scale);
                g.RotateTransform(180);
            }
            else if (Direct == CmptDirect.DOWN)
            {
                g.TranslateTransform(0, DrawConvert.ToSizeF(size, Squre).Width * scale);
                g.RotateTransform(270);
            }
            // Called last, so it acts first: every coordinate below is in unscaled pixels, and the
            // shape sizes are multiplied only by Squre.
            g.ScaleTransform(scale, scale);
           
            // Each image is read from the ExtCmpt folder under the startup path on every Draw and
            // disposed by the using block. Empty URLs and missing files are skipped without an
            // error.
            foreach (Elnoren.Draw.Image eimg in Images)
            {
                if (eimg.Url != null && eimg.Url != "")
                {
                    if (File.Exists(Application.StartupPath + "\\ExtCmpt\\" + eimg.Url))
                    {
                        PointF imgpoint = DrawConvert.ToPointF(eimg.Location);
                        using (System.Drawing.Image img = System.Drawing.Image.FromFile(Application.StartupPath + "\\ExtCmpt\\" + eimg.Url))
                            g.DrawImage(img, new RectangleF(imgpoint.X * Squre, imgpoint.Y * Squre, eimg.Width * Squre, eimg.Height * Squre));
                    }
                }
            }

            foreach (Elnoren.Draw.Line line in Lines)
            {
                // A new pen per line, with round caps and joins so that the ends and corners of
                // polylines look smooth.
                Pen myPen2 = new Pen(DrawConvert.ToColor(line.StrokeColor), line.Stroke);
                myPen2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                // 设置线条在终点的样式
                myPen2.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                // 设置在两条线条交汇处绘制平滑连接的曲线
                myPen2.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                g.DrawLines(myPen2, DrawConvert.ToPointFArray(line.Points, Squre));
            }
            foreach (Elnoren.Draw.Circle circle in Circles)
            {
                PointF cp = DrawConvert.ToPointF(circle.Location, Squre);
                SizeF cs = new SizeF(circle.Width * Squre, circle.Height * Squre);
                // The fill is painted before the outline so the stroke stays visible on top.
                if (circle.Fill)
                {
                    g.FillEllipse(new SolidBrush(DrawConvert.ToColor(circle.FillColor)), cp.X, cp.Y, cs.Width, cs.Height);
                }
                g.DrawEllipse(new Pen(DrawConvert.ToColor(circle.StrokeColor), circle.Stroke), new RectangleF(cp, cs));
            }
            foreach (Elnoren.Draw.Rect rect in Rects)
            {
                PointF rp = DrawConvert.ToPointF(rect.Location, Squre);
                SizeF rs = new SizeF(rect.Width * Squre, rect.Height * Squre);
                if (rect.Fill)
                {
                    g.FillRectangle(new SolidBrush(DrawConvert.ToColor(rect.FillColor)), rp.X, rp.Y, rs.Width, rs.Height);
                }
                g.DrawRectangle(new Pen(DrawConvert.ToColor(rect.StrokeColor), rect.Stroke), rp.X, rp.Y, rs.Width, rs.Height);
            }

            // Reads the backing field directly; it is the same list that Arcs exposes.
            foreach (Elnoren.Draw.Arc arc in arcs)
            {
                PointF rp = DrawConvert.ToPointF(arc.Location, Squre);
                SizeF rs = new SizeF(arc.Width * Squre, arc.Height * Squre);
                g.DrawArc(new Pen(DrawConvert.ToColor(arc.StrokeColor), arc.Stroke), rp.X, rp.Y, rs.Width, rs.Height, (float)arc.startAngle, arc.sweepAngle);
            }
            foreach (Elnoren.Draw.Polygon polygon in Polygons)
            {
                PointF[] points = DrawConvert.ToPointFArray(polygon.Points, Squre);
                if (polygon.Fill)
                {
                    g.FillPolygon(new SolidBrush(DrawConvert.ToColor(polygon.FillColor)), points);
                }
                g.DrawPolygon(new Pen(DrawConvert.ToColor(polygon.StrokeColor), polygon.Stroke), points);
            }

            foreach (Elnoren.Draw.Text text in Texts)
            {
                if (text.Note != null && text.Note != "")
                {
                    PointF textp = DrawConvert.ToPointF(text.Location);
                    textp = new PointF(textp.X * Squre, textp.Y * Squre);
                    // Falls back to Arial at size 8 when no family or size is given.
                    Font f = new Font((text.FontFamily == null || text.FontFamily == "") ? "Arial" : text.FontFamily, (text.FontSize == 0) ? 8 : text.FontSize);
                    // Turns the text about its own anchor. The rotate and translate are then
                    // undone in reverse order, so the next text and the following foot drawing
                    // keep the component's transform.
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
            if (Selected)
            {
                // The border is drawn at the local origin with the Size extent, so it follows
                // Direct and scale like the shapes do.
                PointF p1 = DrawConvert.ToPointF(Location);
                SizeF size = DrawConvert.ToSizeF(Size, Squre);
                g.DrawRectangle(new Pen(new SolidBrush(Color.Green), 1f), 0, 0, size.Width, size.Height);
            }

            // Each foot is labelled with its one-based number. A 10×10 dot centred on the foot
            // marks it in red when it is active or the component is selected. Its radius of 5
            // unscaled pixels matches the HitFoot tolerance of 5·scale.
            foreach (DrawFoot df in DrawFoots)
            {
                RectangleF rect = new RectangleF(df.Location.X - 5, df.Location.Y - 5, 10, 10);
                g.DrawString((df.Index + 1) + "", new Font("Arial", 8), new SolidBrush(Color.Green), df.Location);
                if (df.IsActive || Selected)
                    g.FillEllipse(new SolidBrush(Color.Red), rect);
            }
            // Clears the whole transform, including any transform the caller set before calling
            // Draw.
            g.ResetTransform();
        }


        /// <summary>
        /// Tests an axis-aligned box from the offset with the Size extent times scale, built from
        /// Size as given without Direct. With a 40×20 size, scale 1.5 and offset (100,50), the box
        /// spans x 100–160 and y 50–80. Before the first Draw, scale is 0, so the box is empty and
        /// the test returns false.
        /// </summary>
        public override bool HitTest(System.Drawing.PointF p)
        {
            SizeF size = DrawConvert.ToSizeF(Size, Squre);
            RectangleF rect = new RectangleF(new PointF(offsetX, offsetY), new SizeF(size.Width * scale, size.Height * scale));
            return rect.Contains(p);
        }

        /// <summary>
        /// Handles are checked first, and only when the component is selected, returning
        /// 1..HandleCount. The body returns 0 and a miss returns -1.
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
        /// Returns true only when the component's box lies wholly inside the given rectangle,
        /// because it uses Contains rather than an overlap test.
        /// </summary>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            SizeF size = DrawConvert.ToSizeF(Size, Squre);
            RectangleF rect = new RectangleF(new PointF(offsetX, offsetY), new SizeF(size.Width * scale, size.Height * scale));
            return rectangle.Contains(rect);
        }

        /// <summary>
        /// Sizes the box with Zoom, whereas HitTest and IntersectsWith use the component's own
        /// scale.
        /// </summary>
        protected override bool PointInObject(System.Drawing.PointF point)
        {
            SizeF size = DrawConvert.ToSizeF(Size, Squre);
            RectangleF rect = new RectangleF(new PointF(OffsetX, OffsetY), new SizeF(size.Width * Zoom, size.Height * Zoom));
            return rect.Contains(point);
        }

        /// <summary>
        /// A foot position is scaled and offset, then turned about the centre of the unrotated box
        /// by the angle that matches Direct. It counts as hit within 5·scale pixels. The first
        /// matching foot in list order is returned, and null means no foot was hit.
        /// </summary>
        public override DrawFoot HitFoot(System.Drawing.PointF p)
        {
            SizeF size = DrawConvert.ToSizeF(Size, Squre);
            foreach (DrawFoot drawFoot in DrawFoots)
            {
                PointF p1 = new PointF(OffsetX + drawFoot.Location.X * scale, OffsetY + drawFoot.Location.Y * scale);

                if (Direct == CmptDirect.UP)
                    p1 = DrawConvert.PointRotate(p1, new PointF(OffsetX + size.Width * scale / 2, OffsetY + size.Height * scale / 2), 90);
                else if (Direct == CmptDirect.RIGHT)
                    p1 = DrawConvert.PointRotate(p1, new PointF(OffsetX + size.Width * scale / 2, OffsetY + size.Height * scale / 2), 180);
                else if (Direct == CmptDirect.DOWN)
                    p1 = DrawConvert.PointRotate(p1, new PointF(OffsetX + size.Width * scale / 2, OffsetY + size.Height * scale / 2), 270);
                if (DrawUtil.Distance(p, p1) <= 5 * scale)
                    return drawFoot;
            }
            return null;
        }

        /// <summary>
        /// Appends to DrawFoots without clearing it, so each further call adds another copy of
        /// every foot. Indexes start at 0 in Foots order.
        /// </summary>
        public void InitFoot()
        {
            int index = 0;
            foreach (string foot in foots)
            {
                DrawFoot df = new DrawFoot();
                df.Location = DrawConvert.ToPointF(foot, Squre);
                df.Index = index;
                DrawFoots.Add(df);
                index++;
            }
        }

        /// <summary>
        /// Scales the offset about the point p. With an offset of 100, p.X of 20, an old width of 1
        /// and a new width of 2, the result is (100-20)/1·2+20 = 180. A zero old scale makes the
        /// float division give infinity or NaN.
        /// </summary>
        public void Scale(System.Drawing.SizeF oldScale, System.Drawing.SizeF newscale, PointF p)
        {
            OffsetX = (OffsetX - p.X) / oldScale.Width * newscale.Width + p.X;
            OffsetY = (OffsetY - p.Y) / oldScale.Height * newscale.Height + p.Y;
        }

        /// <summary>
        /// Shifts only the offset; the shape coordinates stay in local units.
        /// </summary>
        public override void Move(float ofx, float ofy)
        {
            OffsetX = OffsetX + ofx;
            OffsetY = OffsetY + ofy;
        }

        /// <summary>
        /// Integer division truncates the angle, so 135 gives one quarter turn and 45 gives none.
        /// The result wraps modulo 4: a direction value of 3 plus 2 steps becomes 1.
        /// </summary>
        public override void Roate(int angle)
        {
            int direct = angle / 90;
            Direct = (CmptDirect)(((int)this.direct + direct) % 4);
        }

        /// <summary>
        /// Sets the direction directly, with no relation to the current direction.
        /// </summary>
        public override void Roate(CmptDirect direct)
        {
            Direct = direct;
        }

        /// <summary>
        /// The offset moves about p by both axis ratios, but the scale factor follows the width
        /// ratio only. With scale 1.5, an old width of 1 and a new width of 2, the scale becomes 3.
        /// </summary>
        public override void Resize(SizeF newscale, SizeF oldscale, System.Drawing.Point p)
        {
            Scale(oldscale, newscale, p);
            scale = scale * newscale.Width / oldscale.Width;
        }

        #endregion
    }


}

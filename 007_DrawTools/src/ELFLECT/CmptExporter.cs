using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Ebox.Tool;
using eboxdraw.component;
using Elnoren.Json;
using Newtonsoft.Json;

namespace ELFLECT
{
    /// <summary>
    /// Writes the drawing as component JSON: every coordinate in grid units (20 pixels at zoom 1)
    /// relative to the top-left grid point of the drawing, pins in number order, at most 16.
    /// </summary>
    public class CmptExporter
    {
        public static readonly SizeF GridScale = new SizeF(20, 20);

        public static JsonCmpt Build(IEnumerable<DrawObj> objs, CmptInfo info)
        {
            List<DrawObj> list = objs.ToList();
            // First pass at origin 0 finds the extent; the second one writes relative to it.
            DrawUtil.xMin = 0;
            DrawUtil.yMin = 0;
            RectangleF ext = Extent(Collect(list));
            float x0 = (float)Math.Floor(ext.Left), y0 = (float)Math.Floor(ext.Top);
            DrawUtil.xMin = x0 * GridScale.Width * DrawObj.Zoom;
            DrawUtil.yMin = y0 * GridScale.Height * DrawObj.Zoom;
            JsonCmpt jc = Collect(list);
            jc.size = Math.Ceiling(ext.Right - x0) + "," + Math.Ceiling(ext.Bottom - y0);
            jc.name = info.Name;
            jc.type = info.Type;
            jc.group = info.Group;
            jc.value = info.Value;
            jc.unit = info.Unit;
            return jc;
        }

        public static string ToJson(JsonCmpt jc)
        {
            return JsonConvert.SerializeObject(jc, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        static JsonCmpt Collect(List<DrawObj> list)
        {
            JsonCmpt jc = new JsonCmpt();
            SizeF s = GridScale;
            foreach (DrawObj o in list)
            {
                if (o is DrawFooter) continue;
                if (o is DrawCmpt)
                {
                    AddCmpt(jc, (DrawCmpt)o);
                    continue;
                }
                Add(jc, o.GetJsonStr(s));
                // Shapes that keep some of their strokes apart hand them out separately.
                if (o is DrawGND)
                {
                    Add(jc, ((DrawGND)o).GetSecondJsonStr(s));
                    Add(jc, ((DrawGND)o).GetTriJsonStr(s));
                }
                else if (o is DrawDiode) Add(jc, ((DrawDiode)o).GetRightJsonStr(s));
                else if (o is DrawCapacitor) Add(jc, ((DrawCapacitor)o).GetRightJsonStr(s));
                else if (o is DrawLED) Add(jc, ((DrawLED)o).GetRightJsonStr(s));
                else if (o is DrawInductor) Add(jc, ((DrawInductor)o).GetLineStr(s));
                else if (o is DrawPMOS) Add(jc, ((DrawPMOS)o).GetCirclesJsonStr(s));
                // A symbol's caption box becomes a text when it has text.
                JsonRect tr = o.GetTextRectJsonStr(s) as JsonRect;
                string note = o.GetType().GetProperty("Text")?.GetValue(o) as string;
                if (tr != null && !string.IsNullOrEmpty(note))
                    jc.texts.Add(new Elnoren.Draw.Text { Location = tr.location, Note = note, FontSize = o.fSize, Color = "#0000FF", FontFamily = "Arial" });
            }
            JsonFoot jf = new JsonFoot();
            foreach (DrawFooter f in list.OfType<DrawFooter>())
                if (f.Index >= 1 && f.Index <= jf.foots.Length)
                    jf.foots[f.Index - 1] = (string)f.GetJsonStr(s);
            // Empty slots are dropped, so the pins keep their order without gaps.
            jc.foots.AddRange(jf.foots.Where(f => f != null));
            return jc;
        }

        static void Add(JsonCmpt jc, object rec)
        {
            if (rec is JsonLine) jc.lines.Add((JsonLine)rec);
            else if (rec is JsonRect) jc.rects.Add((JsonRect)rec);
            else if (rec is JsonArc) jc.arcs.Add((JsonArc)rec);
            else if (rec is JsonCircle) jc.circles.Add((JsonCircle)rec);
            else if (rec is Elnoren.Draw.Polygon) jc.polygons.Add((Elnoren.Draw.Polygon)rec);
            else if (rec is JsonImage) jc.images.Add((JsonImage)rec);
            else if (rec is Elnoren.Draw.Text) jc.texts.Add((Elnoren.Draw.Text)rec);
            else if (rec is IEnumerable && !(rec is string))
                foreach (object r in (IEnumerable)rec) Add(jc, r);
        }

        /// <summary>
        /// A component opened from a file keeps its records, moved by its place on the canvas.
        /// </summary>
        static void AddCmpt(JsonCmpt jc, DrawCmpt c)
        {
            float dx = (c.OffsetX - DrawUtil.xMin) / GridScale.Width / DrawObj.Zoom;
            float dy = (c.OffsetY - DrawUtil.yMin) / GridScale.Height / DrawObj.Zoom;
            Func<string, string> sh = p => Shift(p, dx, dy);
            foreach (var l in c.Lines)
                jc.lines.Add(new JsonLine { points = l.Points.Select(sh).ToArray(), stroke = l.Stroke, strokeColor = l.StrokeColor });
            foreach (var r in c.Rects)
                jc.rects.Add(new JsonRect { location = sh(r.Location), width = r.Width, height = r.Height, stroke = r.Stroke, strokeColor = r.StrokeColor, fill = r.Fill, fillColor = r.FillColor });
            foreach (var a in c.Arcs)
                jc.arcs.Add(new JsonArc { location = sh(a.Location), width = a.Width, height = a.Height, startAngle = (float)a.startAngle, sweepAngle = a.sweepAngle, stroke = a.Stroke, strokeColor = a.StrokeColor });
            foreach (var ci in c.Circles)
                jc.circles.Add(new JsonCircle { location = sh(ci.Location), width = ci.Width, height = ci.Height, stroke = ci.Stroke, strokeColor = ci.StrokeColor, fill = ci.Fill, fillColor = ci.FillColor });
            foreach (var p in c.Polygons)
                jc.polygons.Add(new Elnoren.Draw.Polygon { Points = p.Points.Select(sh).ToArray(), Stroke = p.Stroke, StrokeColor = p.StrokeColor, Fill = p.Fill, FillColor = p.FillColor });
            foreach (var i in c.Images)
                jc.images.Add(new JsonImage { Url = i.Url, Location = sh(i.Location), Width = i.Width, Height = i.Height });
            foreach (var t in c.Texts)
                jc.texts.Add(new Elnoren.Draw.Text { Location = sh(t.Location), Note = t.Note, FontFamily = t.FontFamily, FontSize = t.FontSize, Color = t.Color, Roate = t.Roate });
            foreach (string f in c.Foots)
                jc.foots.Add(sh(f));
        }

        static string Shift(string xy, float dx, float dy)
        {
            PointF p = DrawConvert.ToPointF(xy);
            return (p.X + dx) + "," + (p.Y + dy);
        }

        /// <summary>
        /// Bounds of every point, box and text anchor of the records, in grid units.
        /// </summary>
        static RectangleF Extent(JsonCmpt jc)
        {
            List<PointF> ps = new List<PointF>();
            Action<string, float, float> box = (loc, w, h) =>
            {
                if (loc == null) return;
                PointF p = DrawConvert.ToPointF(loc);
                ps.Add(p);
                ps.Add(new PointF(p.X + w, p.Y + h));
            };
            foreach (var l in jc.lines) foreach (string p in l.points) box(p, 0, 0);
            foreach (var p in jc.polygons) foreach (string q in p.Points) box(q, 0, 0);
            foreach (var r in jc.rects) box(r.location, r.width, r.height);
            foreach (var a in jc.arcs) box(a.location, a.width, a.height);
            foreach (var c in jc.circles) box(c.location, c.width, c.height);
            foreach (var i in jc.images) box(i.Location, i.Width, i.Height);
            foreach (var t in jc.texts) box(t.Location, 0, 0);
            foreach (string f in jc.foots) box(f, 0, 0);
            if (ps.Count == 0) return RectangleF.Empty;
            float x1 = ps.Min(p => p.X), y1 = ps.Min(p => p.Y);
            return new RectangleF(x1, y1, ps.Max(p => p.X) - x1, ps.Max(p => p.Y) - y1);
        }
    }
}

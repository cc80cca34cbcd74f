extern alias makecmpt;

using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using eboxdraw.component;
using Xunit;

namespace ebox.tests.makecmpt
{
    /// <summary>
    /// What MakeCmpt saves is read by the client's component loader (004 eboxdraw), which holds
    /// its own eboxdraw.component types; the editor's are reached through the makecmpt alias.
    /// </summary>
    public class MakeCmptLoadTests
    {
        [Fact]
        public void SavedSymbolLoadsInTheClientsCmptFactoryWithShapesAndPins()
        {
            string path = Path.Combine(Path.GetTempPath(), "mk-" + Guid.NewGuid().ToString("N") + ".json");
            using (var ed = new Editor())
            {
                ed.Form.Info.Name = "电阻";
                ed.Form.Info.Type = "resistor";
                ed.Tool("Resistor");
                ed.Click(100, 100);
                ed.Tool("Rectangle");
                ed.Drag(100, 140, 140, 160);
                ed.Tool("Ellipse");
                ed.Drag(200, 150, 210, 150);
                ed.Tool("Footer");
                ed.Click(100, 100);
                ed.Click(140, 100);
                ed.Save(path);
            }

            DrawDevice dev = CmptFactory.CreateCmptByJson(File.ReadAllText(path));
            Assert.Equal("resistor", dev.Type);
            Assert.Equal("电阻", dev.Name);
            Assert.Equal("6,4", dev.Size);
            Assert.Equal(10, dev.Lines[0].Points.Length);
            Assert.Equal("0,1", dev.Lines[0].Points[0]);
            Assert.Single(dev.Rects);
            Assert.Equal(2f, dev.Rects[0].Width);
            Assert.Single(dev.Circles);
            // The pins come in their numbers' order, 20 pixels a grid unit.
            Assert.Equal(new[] { "0,1", "2,1" }, dev.Foots);
            Assert.Equal(new[] { new PointF(0, 20), new PointF(40, 20) }, dev.DrawFoots.Select(f => f.Location));
            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
                dev.Draw(g);
        }

        [Fact]
        public void SavedBezierLoadsAsLinesAlongItsCurve()
        {
            string path = Path.Combine(Path.GetTempPath(), "mk-" + Guid.NewGuid().ToString("N") + ".json");
            using (var ed = new Editor())
            {
                ed.Tool("Bezier");
                ed.Drag(100, 100, 180, 100);
                Assert.True(ed.Ink() > 0);
                ed.Save(path);
            }
            // From (100,100) to (180,100), its control points 40 px above each end: in grid units
            // from the drawing's corner (5,3) it runs from 0,2 to 4,2 and rises to 2,0.5 midway.
            string[] points = CmptFactory.CreateCmptByJson(File.ReadAllText(path)).Lines.Single().Points;
            Assert.True(points.Length > 3);
            Assert.Equal("0,2", points.First());
            Assert.Equal("4,2", points.Last());
            Assert.InRange(points.Min(p => float.Parse(p.Split(',')[1], CultureInfo.InvariantCulture)), 0.49f, 0.55f);
        }
    }
}

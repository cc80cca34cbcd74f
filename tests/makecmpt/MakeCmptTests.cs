extern alias makecmpt;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using makecmpt::DrawTools;
using makecmpt::eboxdraw.component;
using makecmpt::ELFLECT;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ebox.tests.makecmpt
{
    /// <summary>
    /// The symbol editor MakeCmpt.exe as the user drives it (needs DISPLAY): tools are picked in
    /// its ToolBox and the mouse goes to its DrawArea.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        public readonly MainForm Form = new MainForm();

        public Editor()
        {
            Form.Show();
            Application.DoEvents();
            Form.NewDrawing();
        }

        public DrawArea Area
        {
            get { return Form.DrawArea; }
        }

        /// <summary>
        /// Clicks the tool's button, radioButton_&lt;name&gt; in any case.
        /// </summary>
        public void Tool(string name)
        {
            var panel = Form.ToolBox.Controls[0];
            panel.Controls.OfType<RadioButton>()
                .Single(b => string.Equals(b.Name, "radioButton_" + name, StringComparison.OrdinalIgnoreCase)).PerformClick();
            Assert.Equal(name, Area.ActiveTool.ToString());
        }

        void Send(string what, int x, int y, MouseButtons b)
        {
            typeof(DrawArea).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Area, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
        }

        public void Drag(int x1, int y1, int x2, int y2)
        {
            Send("MouseMove", x1, y1, MouseButtons.None);
            Send("MouseDown", x1, y1, MouseButtons.Left);
            Send("MouseMove", (x1 + x2) / 2, (y1 + y2) / 2, MouseButtons.Left);
            Send("MouseMove", x2, y2, MouseButtons.Left);
            Send("MouseUp", x2, y2, MouseButtons.Left);
        }

        public void Move(int x, int y)
        {
            Send("MouseMove", x, y, MouseButtons.None);
        }

        public void Click(int x, int y, MouseButtons b = MouseButtons.Left)
        {
            Send("MouseMove", x, y, MouseButtons.None);
            Send("MouseDown", x, y, b);
            Send("MouseUp", x, y, b);
        }

        /// <summary>
        /// Non-white pixels of the painted canvas, grid left out.
        /// </summary>
        public int Ink()
        {
            using (var bmp = new System.Drawing.Bitmap(Area.Width, Area.Height))
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                {
                    g.Clear(System.Drawing.Color.White);
                    Area.GraphicsList.Draw(g);
                }
                int n = 0;
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        if (bmp.GetPixel(x, y).ToArgb() != System.Drawing.Color.White.ToArgb()) n++;
                return n;
            }
        }

        public void Key(Keys k)
        {
            typeof(DrawArea).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Area, new object[] { new Message(), k });
        }

        public JObject Save(string path)
        {
            Form.SaveFile(path);
            return JObject.Parse(File.ReadAllText(path));
        }

        public void Dispose()
        {
            Form.ToolBox.Close();
            Form.Close();
            Form.Dispose();
        }
    }

    public class MakeCmptTests
    {
        [Fact]
        public void EachToolboxToolDrawsItsShapeWithTheMouse()
        {
            using (var ed = new Editor())
            {
                var tools = new[] {
                    ("Rectangle", "DrawRec"), ("Line", "DrawLine"), ("Ellipse", "DrawEllipse"), ("Tri", "DrawEquilateralTri"),
                    ("Text", "DrawText"), ("Footer", "DrawFooter"), ("Bezier", "DrawBezier"), ("Resistor", "DrawResistor"),
                    ("Capacitor", "DrawCapacitor"), ("Diode", "DrawDiode"), ("LED", "DrawLED"), ("GND", "DrawGND"),
                    ("Direct", "DrawDirect"), ("Inductor", "DrawInductor"), ("NPN", "DrawNPN"), ("PNP", "DrawPNP"),
                    ("Power", "DrawPower") };
                int x = 60;
                foreach (var (tool, type) in tools)
                {
                    ed.Area.GraphicsList.Clear();
                    ed.Tool(tool);
                    ed.Drag(x, 200, x + 40, 240);
                    Assert.Equal(tool + " " + type, tool + " " + ed.Area.GraphicsList[0]?.GetType().Name);
                    Assert.Equal(1, ed.Area.GraphicsList.Count);
                    Assert.True(ed.Ink() > 0, tool + " paints nothing");
                }

                // The pencil draws a wire with a corner per click; a right click ends it.
                ed.Area.GraphicsList.Clear();
                ed.Tool("Pencil");
                ed.Click(100, 100);
                ed.Click(200, 100);
                ed.Click(200, 200);
                ed.Click(200, 200, MouseButtons.Right);
                Assert.Equal("DrawPencil", ed.Area.GraphicsList[0].GetType().Name);
                Assert.True(ed.Area.GraphicsList[0].isComplete);

                // The rectangle's corner follows the pointer to the grid point.
                ed.Area.GraphicsList.Clear();
                ed.Tool("Rectangle");
                ed.Drag(100, 100, 203, 158);
                var r = ((DrawRec)ed.Area.GraphicsList[0]).Rect;
                Assert.Equal(new System.Drawing.RectangleF(100, 100, 100, 60), r);
            }
        }

        [Fact]
        public void PinsArePlacedAndNumberedAtMostSixteen()
        {
            using (var ed = new Editor())
            {
                ed.Tool("Footer");
                for (int i = 0; i < 16; i++)
                    ed.Click(40 + 20 * i, 300);
                // The seventeenth pin is refused with a message box, closed here as the user would.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f != ed.Form && f != ed.Form.ToolBox) f.Close();
                };
                timer.Start();
                ed.Click(40, 340);
                timer.Stop();

                var pins = ed.Area.GraphicsList.Items.OfType<DrawFooter>().ToList();
                Assert.Equal(16, pins.Count);
                Assert.Equal(Enumerable.Range(1, 16), pins.Select(p => p.Index).OrderBy(i => i));
                Assert.Equal(16, ed.Area.FootList.Count);

                // Deleting pin 3 renumbers the rest 1..15 in placing order.
                ed.Area.GraphicsList.UnselectAll();
                pins[13].Selected = true;
                Assert.Equal(3, pins[13].Index);
                typeof(DrawArea).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ed.Area, new object[] { new Message(), Keys.Delete });
                ed.Move(500, 500);
                Assert.Equal(Enumerable.Range(1, 15), ed.Area.FootList.Select(p => p.Index));
                JObject json = ed.Save(Path.GetTempFileName());
                Assert.Equal(15, json["foots"].Count());
                Assert.Equal("0,0", (string)json["foots"][0]);
                Assert.Equal("3,0", (string)json["foots"][2]);
            }
        }

        [Fact]
        public void PointerSelectsMovesAndResizes()
        {
            using (var ed = new Editor())
            {
                ed.Tool("Rectangle");
                ed.Drag(100, 100, 200, 160);
                ed.Tool("Line");
                ed.Drag(300, 100, 400, 100);
                ed.Tool("Pointer");
                var rect = (DrawRec)ed.Area.GraphicsList[1];
                var line = (DrawLine)ed.Area.GraphicsList[0];

                // A click on empty canvas clears the selection; a rubber band selects both.
                ed.Click(600, 400);
                Assert.Equal(0, ed.Area.GraphicsList.SelectionCount);
                ed.Drag(80, 80, 420, 180);
                Assert.Equal(2, ed.Area.GraphicsList.SelectionCount);

                // Pressing on the rectangle's body selects it alone and drags it.
                ed.Click(600, 400);
                ed.Drag(150, 130, 190, 150);
                Assert.True(rect.Selected);
                Assert.False(line.Selected);
                Assert.Equal(new System.Drawing.RectangleF(140, 120, 100, 60), rect.Rect);

                // Its bottom-right handle resizes it.
                ed.Drag(240, 180, 300, 220);
                Assert.Equal(new System.Drawing.RectangleF(140, 120, 160, 100), rect.Rect);
                Assert.Equal(new System.Drawing.PointF(300, 100), line._startPoint);
            }
        }

        [Fact]
        public void SymbolIsSavedAsJsonRelativeToItsCornerAndReopens()
        {
            string path = Path.Combine(Path.GetTempPath(), "mk-" + Guid.NewGuid().ToString("N") + ".json");
            using (var ed = new Editor())
            {
                ed.Form.Info.Name = "电阻";
                ed.Form.Info.Type = "resistor";
                ed.Tool("Rectangle");
                ed.Drag(100, 100, 200, 140);
                ed.Tool("Line");
                ed.Drag(60, 120, 100, 120);
                ed.Tool("Ellipse");
                ed.Drag(260, 120, 280, 120);
                ed.Tool("Footer");
                ed.Click(60, 120);
                ed.Click(280, 120);

                JObject json = ed.Save(path);
                Assert.Equal("resistor", (string)json["type"]);
                Assert.Equal("11,2", (string)json["size"]);
                Assert.Equal("2,0", (string)json["rects"][0]["location"]);
                Assert.Equal(5f, (float)json["rects"][0]["width"]);
                Assert.Equal(new[] { "0,1", "2,1" }, json["lines"][0]["points"].Select(t => (string)t));
                Assert.Equal("9,0", (string)json["circles"][0]["location"]);
                Assert.Equal(new[] { "0,1", "11,1" }, json["foots"].Select(t => (string)t));
            }
            using (var ed = new Editor())
            {
                ed.Form.OpenFile(path);
                var cmpt = (DrawCmpt)ed.Area.GraphicsList[0];
                Assert.Equal(2, cmpt.DrawFoots.Count);
                Assert.Equal("电阻", ed.Form.Info.Name);
                Assert.True(ed.Ink() > 0);
                // Saved again unchanged, it gives the same file.
                string again = path + ".2.json";
                ed.Save(again);
                Assert.Equal(File.ReadAllText(path), File.ReadAllText(again));
            }
        }

        [Fact]
        public void OpenedSymbolTurnsThroughFourDirectionsInsideItsBox()
        {
            string path = Path.Combine(Path.GetTempPath(), "mk-" + Guid.NewGuid().ToString("N") + ".json");
            using (var ed = new Editor())
            {
                ed.Tool("Rectangle");
                ed.Drag(100, 100, 200, 140);
                ed.Save(path);
            }
            using (var ed = new Editor())
            {
                ed.Form.OpenFile(path);
                var cmpt = (DrawCmpt)ed.Area.GraphicsList[0];
                // Ctrl+D turns it a quarter at a time; the 5 by 2 body stays at its corner (40,40),
                // standing 2 by 5 when upright.
                foreach (var (dir, w, h) in new[] { (CmptDirect.UP, 40, 100), (CmptDirect.RIGHT, 100, 40), (CmptDirect.DOWN, 40, 100), (CmptDirect.LEFT, 100, 40) })
                {
                    cmpt.Selected = true;
                    ed.Key(Keys.Control | Keys.D);
                    Assert.Equal(dir, cmpt.Direct);
                    using (var bmp = new System.Drawing.Bitmap(200, 200))
                    {
                        using (var g = System.Drawing.Graphics.FromImage(bmp))
                        {
                            g.Clear(System.Drawing.Color.White);
                            cmpt.Draw(g);
                        }
                        var ink = (from x in Enumerable.Range(0, 200) from y in Enumerable.Range(0, 200)
                                   where bmp.GetPixel(x, y).ToArgb() != System.Drawing.Color.White.ToArgb() select (x, y)).ToList();
                        Assert.InRange(ink.Min(p => p.x), 38, 42);
                        Assert.InRange(ink.Min(p => p.y), 38, 42);
                        Assert.InRange(ink.Max(p => p.x), 38 + w, 42 + w);
                        Assert.InRange(ink.Max(p => p.y), 38 + h, 42 + h);
                    }
                }
            }
        }

        [Fact]
        public void InductorTurnedHalfWayKeepsItsArcsOnItsLeads()
        {
            using (var ed = new Editor())
            {
                ed.Tool("Inductor");
                ed.Click(100, 200);
                for (int i = 0; i < 2; i++)
                {
                    ed.Area.GraphicsList[0].Selected = true;
                    ed.Key(Keys.Control | Keys.D);
                    Assert.True(ed.Ink() > 0);
                }
                JObject json = ed.Save(Path.GetTempFileName());
                Func<JToken, float> y = p => float.Parse(((string)p).Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
                float lead = y(json["lines"][0]["points"][0]);
                Assert.Equal(4, json["arcs"].Count());
                foreach (JToken a in json["arcs"])
                    Assert.Equal(lead, y(a["location"]) + (float)a["height"] / 2, 3);
            }
        }

        [Fact]
        public void DiodeCaptionIsSavedAtTheSamePlaceWhenZoomed()
        {
            // The caption's place from the diode's lead, in grid units, as saved at zoom 1 or 1.2.
            Func<bool, (float, float)> caption = zoomed =>
            {
                using (var ed = new Editor())
                {
                    ed.Tool("Diode");
                    ed.Click(100, 200);
                    DrawObj d = ed.Area.GraphicsList[0];
                    d.GetType().GetProperty("Text").SetValue(d, "D1");
                    MethodInfo wheel = typeof(DrawArea).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (zoomed) wheel.Invoke(ed.Area, new object[] { new MouseEventArgs(MouseButtons.None, 0, 100, 200, 120) });
                    try
                    {
                        JObject json = ed.Save(Path.GetTempFileName());
                        Func<JToken, float[]> xy = p => ((string)p).Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                        float[] lead = xy(json["lines"][0]["points"][0]), text = xy(json["texts"].Single()["Location"]);
                        return ((float)Math.Round(text[0] - lead[0], 3), (float)Math.Round(text[1] - lead[1], 3));
                    }
                    finally
                    {
                        if (zoomed) wheel.Invoke(ed.Area, new object[] { new MouseEventArgs(MouseButtons.None, 0, 100, 200, -120) });
                    }
                }
            };
            Assert.Equal(caption(false), caption(true));
        }
    }
}

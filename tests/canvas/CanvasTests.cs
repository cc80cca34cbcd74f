using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eboxcore.model;
using eboxcore.route;
using eboxdraw.component;
using eboxdraw.tool;
using Xunit;

namespace ebox.tests.canvas
{
    /// <summary>
    /// The circuit canvas (004 DrawCanvas) in a shown form (needs DISPLAY), driven through its
    /// mouse and key handlers; components come from the shipped library through CmptFactory and
    /// wires are routed by the real LogicLineManager.
    /// </summary>
    public sealed class CanvasTests : IDisposable
    {
        private readonly Form form = new Form { Width = 900, Height = 700 };
        private readonly DrawCanvas canvas = new DrawCanvas { Dock = DockStyle.Fill };
        private readonly List<string> events = new List<string>();

        public CanvasTests()
        {
            Environment.CurrentDirectory = TestEnv.Dir;
            DM.LibaryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libary") + Path.DirectorySeparatorChar;
            DM.UserPath = Path.Combine(TestEnv.Dir, "user") + Path.DirectorySeparatorChar;
            DM.User = new EboxUser { UserAccount = "canvas" };
            HotKeyUtil.KeyList = HotKeyUtil.DefaultKeys();
            AtlasFactory.Instance.Init();
            LogicLineManager.Instance.Reset();
            form.Controls.Add(canvas);
            form.Show();
            canvas.Reset();
            // As MainForm does: a placed switch is set up, a removed one released.
            canvas.AddCmptHandler += c =>
            {
                events.Add("add " + c.Type);
                if (c is DrawDoubleSwitch) Assert.True(((DrawDoubleSwitch)c).OnAddToCanvas());
            };
            canvas.CancelAddCmptHandler += c => events.Add("cancel " + c.Type);
            canvas.RemoveDrawCmptHandler += c =>
            {
                events.Add("remove " + c.Type);
                if (c is DrawSingleSwitch) ((DrawSingleSwitch)c).OnRemoveToCanvas();
                if (c is DrawDoubleSwitch) ((DrawDoubleSwitch)c).OnRemoveToCanvas();
            };
            canvas.RemoveDrawLineHandler += l => events.Add("unwire");
            // As MainForm does: a click on a switch toggles it.
            canvas.CanvasDrawCmptClickHandler += (d, e) =>
            {
                if (d is DrawSingleSwitch) ((DrawSingleSwitch)d).Toggle();
                else if (d is DrawDoubleSwitch) ((DrawDoubleSwitch)d).Toggle();
            };
        }

        public void Dispose()
        {
            canvas.Reset();
            LogicLineManager.Instance.Reset();
            form.Dispose();
        }

        private void Mouse(string method, MouseButtons b, PointF p, int delta = 0)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas, new object[] { new MouseEventArgs(b, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), delta) });
        }

        private void Drag(PointF from, PointF to)
        {
            Mouse("OnMouseMove", MouseButtons.None, from);
            Mouse("OnMouseDown", MouseButtons.Left, from);
            Mouse("OnMouseMove", MouseButtons.Left, to);
            Mouse("OnMouseUp", MouseButtons.Left, to);
        }

        private void Click(PointF p)
        {
            Mouse("OnMouseDown", MouseButtons.Left, p);
            Mouse("OnMouseUp", MouseButtons.Left, p);
        }

        private bool Key(Keys k)
        {
            Message m = new Message();
            return (bool)typeof(DrawCanvas).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas, new object[] { m, k });
        }

        private static PointF Centre(DrawCmpt c)
        {
            RectangleF b = c.Bounds;
            return new PointF(b.X + b.Width / 2, b.Y + b.Height / 2);
        }

        private static PointF Pin(DrawCmpt c, int i)
        {
            return c.GetFootPoint(c.DrawFoots[i]);
        }

        /// <summary>
        /// Places a library component of module pos through add mode, its pins on sub-nodes pins.
        /// </summary>
        private DrawDevice Place(string file, int pos, int[] pins, PointF at)
        {
            DrawDevice d = CmptFactory.CreateCmptByFile(file);
            d.AllotCmptFoot(pos, pins);
            canvas.SetAddCmpting(d, null);
            Mouse("OnMouseMove", MouseButtons.None, at);
            Mouse("OnMouseDown", MouseButtons.Left, at);
            Mouse("OnMouseUp", MouseButtons.Left, at);
            return d;
        }

        [Fact]
        public void AddModePlacesComponentUnderTheMouseAndRightClickCancels()
        {
            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            Assert.Equal(new[] { "add resistor" }, events);
            Assert.Same(r, canvas.CmptList.Single());
            Assert.Equal(new PointF(200, 150), Centre(r));
            Assert.Equal(2, r.DrawFoots.Count);
            Assert.All(r.DrawFoots, f => Assert.Same(r, f.Parent));

            DrawDevice c = CmptFactory.CreateCmptByFile("capacitor.json");
            canvas.SetAddCmpting(c, null);
            Mouse("OnMouseMove", MouseButtons.None, new PointF(400, 300));
            Mouse("OnMouseUp", MouseButtons.Right, new PointF(400, 300));
            Assert.Equal("cancel cap", events.Last());
            Assert.Single(canvas.CmptList);
        }

        [Fact]
        public void DragMovesHotKeysRotateMoveAndDelete()
        {
            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            Drag(new PointF(200, 150), new PointF(260, 190));
            Assert.Equal(new PointF(260, 190), Centre(r));

            // Ctrl+D turns the selected part a quarter turn about its centre: the pins 80 px apart
            // on a row now stand on a column.
            Assert.True(Key(Keys.Control | Keys.D));
            Assert.Equal(CmptDirect.UP, r.Direct);
            Assert.Equal(Pin(r, 0).X, Pin(r, 1).X, 3);
            Assert.Equal(80, Math.Abs(Pin(r, 0).Y - Pin(r, 1).Y), 3);
            Assert.True(Key(Keys.Left));
            Assert.Equal(255, Centre(r).X, 3);

            Assert.True(Key(Keys.Delete));
            Assert.Empty(canvas.CmptList);
            Assert.Equal("remove resistor", events.Last());
        }

        [Fact]
        public void UserHotKeyFileDrivesTheCanvas()
        {
            List<ShortKey> keys = HotKeyUtil.DefaultKeys();
            keys.Single(k => k.Id == 109).Key = Keys.R;
            HotKeyUtil.SaveUserHotKey(keys, "canvas");
            HotKeyUtil.KeyList = HotKeyUtil.GetKeysFromFile("canvas");

            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            Click(new PointF(200, 150));
            Assert.False(Key(Keys.Control | Keys.D));
            Assert.True(Key(Keys.Control | Keys.R));
            Assert.Equal(CmptDirect.UP, r.Direct);
        }

        [Fact]
        public void WireBetweenTwoDevicePinsIsRoutedAndDeleteReleasesIt()
        {
            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            DrawDevice c = Place("capacitor.json", 2, new[] { 1, 2 }, new PointF(400, 150));
            Drag(Pin(r, 1), Pin(c, 0));

            DrawLine line = canvas.LineList.Single();
            Assert.Same(r.DrawFoots[1], line.StartFoot);
            Assert.Same(c.DrawFoots[0], line.EndFoot);
            Assert.Contains(line, c.DrawFoots[0].Lines);
            Assert.Contains(line.LogicLineVss.Line, LogicLineManager.Instance.AllocatedLogicLines);

            // The wire follows its pins.
            Drag(Centre(c), new PointF(400, 300));
            Assert.Equal(Pin(c, 0), line.Points.Last());

            Assert.True(Key(Keys.Delete));
            Assert.Empty(canvas.LineList);
            Assert.Empty(LogicLineManager.Instance.AllocatedLogicLines);
            Assert.Equal(new[] { "remove cap", "unwire" }, events.Skip(2).OrderBy(s => s));
        }

        [Fact]
        public void WireThatWouldShortTwoRailsIsRefused()
        {
            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            DrawVcc vcc = new DrawVcc();
            DrawGnd gnd = new DrawGnd();
            canvas.SetAddCmpting(vcc, null);
            Click(new PointF(100, 60));
            canvas.SetAddCmpting(gnd, null);
            Click(new PointF(100, 260));

            Drag(Pin(vcc, 0), Pin(r, 0));
            Assert.Single(canvas.LineList);
            Drag(Pin(gnd, 0), Pin(r, 0));
            Assert.Single(canvas.LineList);
            // Two pins of one part are not a wire to itself.
            Drag(Pin(r, 0), Pin(r, 0));
            Assert.Single(canvas.LineList);
        }

        [Fact]
        public void ClickTogglesSingleAndDoubleSwitches()
        {
            DrawDevice s = Place("singleswitch.json", 3, new[] { 1, 2 }, new PointF(200, 150));
            DrawSingleSwitch single = Assert.IsType<DrawSingleSwitch>(s);
            Click(Centre(single));
            Assert.Equal(DrawSingleSwitchState.Connect, single.State);
            Assert.Equal(new[] { "2,1.5", "5,1.5" }, single.Lines[2].Points);
            Assert.Contains(single.LogicLineVss.Line, LogicLineManager.Instance.AllocatedLogicLines);
            Click(Centre(single));
            Assert.Equal(DrawSingleSwitchState.DisConnect, single.State);
            Assert.Null(single.LogicLineVss);
            Assert.Empty(LogicLineManager.Instance.AllocatedLogicLines);

            DrawDevice d = Place("doubleswitch.json", 4, new[] { 1, 2, 3 }, new PointF(400, 150));
            DrawDoubleSwitch dbl = Assert.IsType<DrawDoubleSwitch>(d);
            Assert.Equal(DrawDoubleSwitchState.Up, dbl.State);
            Assert.Same(dbl.DrawFoots[1], dbl.LogicLineVss.EndFoot);
            Click(Centre(dbl));
            Assert.Equal(DrawDoubleSwitchState.Down, dbl.State);
            Assert.Same(dbl.DrawFoots[2], dbl.LogicLineVss.EndFoot);
            Assert.Single(LogicLineManager.Instance.AllocatedLogicLines);
            Assert.True(Key(Keys.Delete));
            Assert.Equal(DrawDoubleSwitchState.Default, dbl.State);
            Assert.Equal(new[] { "2,2", "5,2" }, dbl.Lines[2].Points);
            Assert.Empty(LogicLineManager.Instance.AllocatedLogicLines);
        }

        [Fact]
        public void ClosedSwitchDeletedIsDrawnOpen()
        {
            DrawSingleSwitch single = Assert.IsType<DrawSingleSwitch>(Place("singleswitch.json", 3, new[] { 1, 2 }, new PointF(200, 150)));
            Click(Centre(single));
            Assert.True(Key(Keys.Delete));
            Assert.Equal(DrawSingleSwitchState.DisConnect, single.State);
            Assert.Equal(new[] { "2,1.5", "5,0" }, single.Lines[2].Points);
        }

        [Fact]
        public void ToBitmapDrawsComponentsAndWiresOnlyWhenAsked()
        {
            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            DrawDevice c = Place("capacitor.json", 2, new[] { 1, 2 }, new PointF(400, 350));
            Drag(Pin(r, 1), Pin(c, 0));
            PointF corner = canvas.LineList.Single().Points[1];
            PointF mid = new PointF(corner.X, (corner.Y + canvas.LineList.Single().Points[2].Y) / 2);

            using (Bitmap with = canvas.ToBitmap(true))
            using (Bitmap without = canvas.ToBitmap(false))
            {
                Assert.Equal(canvas.Size, with.Size);
                // The resistor body's top edge, and the wire's vertical run.
                Assert.NotEqual(Color.White.ToArgb(), with.GetPixel(200, (int)r.Bounds.Y + 12).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), with.GetPixel((int)mid.X, (int)mid.Y).ToArgb());
                Assert.Equal(Color.White.ToArgb(), without.GetPixel((int)mid.X, (int)mid.Y).ToArgb());
            }
        }

        [Fact]
        public void WheelZoomsAboutThePointerWithinItsBounds()
        {
            DrawDevice r = Place("resistor.json", 1, new[] { 1, 2 }, new PointF(200, 150));
            Mouse("OnMouseWheel", MouseButtons.None, new PointF(100, 100), 120);
            Assert.Equal(1.2f, DrawCanvas.ScaleFactor, 3);
            Assert.Equal(new PointF(220, 160), Centre(r));
            Assert.Equal(96f, r.Bounds.Width, 3);

            for (int i = 0; i < 30; i++)
                Mouse("OnMouseWheel", MouseButtons.None, new PointF(100, 100), 120);
            Assert.Equal(5f, DrawCanvas.ScaleFactor, 3);
            for (int i = 0; i < 40; i++)
                Mouse("OnMouseWheel", MouseButtons.None, new PointF(100, 100), -120);
            Assert.Equal(0.4f, DrawCanvas.ScaleFactor, 3);

            // As SaveProjectForm does: back to 1 to read the positions against the grid's, then
            // back again.
            float scale = DrawCanvas.ScaleFactor;
            canvas.ScaleCanvas(1 - scale, new Point(0, 0));
            Assert.InRange(r.OffsetX - canvas.DrawGridLines.OffsetX, 159.9f, 160.1f);
            Assert.InRange(r.OffsetY - canvas.DrawGridLines.OffsetY, 129.9f, 130.1f);
            canvas.ScaleCanvas(scale - DrawCanvas.ScaleFactor, new Point(0, 0));
            Assert.Equal(0.4f, DrawCanvas.ScaleFactor, 3);
        }
    }
}

using alrera.protocol;
using alrera.usercontrol;
using ebox.tests.usb;
using ebox.tests.visa;
using eboxcore.model;
using eboxcore.route;
using eboxdraw.component;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.accordion
{
    /// <summary>
    /// The module accordion beside the canvas in a shown form (needs DISPLAY), joined as
    /// MainForm.BuildLeftAccordion/BuildDrawCanvas join them: a click on an item puts its
    /// component in add mode unless it is placed, a placed component disables its item.
    /// </summary>
    public sealed class AccordionWindow : IDisposable
    {
        public readonly Form Form = new Form { Width = 1000, Height = 700 };
        public readonly MenuAccordion Acd = new MenuAccordion { Dock = DockStyle.Left, Width = 260 };
        public readonly DrawCanvas Canvas = new DrawCanvas { Dock = DockStyle.Fill };
        public readonly Dictionary<DrawCmpt, AcdItem> Map = new Dictionary<DrawCmpt, AcdItem>();
        public readonly List<string> Unidentified = new List<string>();

        public AccordionWindow()
        {
            _ = TestEnv.Dir;
            DM.LibaryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libary") + Path.DirectorySeparatorChar;
            AtlasFactory.Instance.Init();
            LogicLineManager.Instance.Reset();
            Form.Controls.Add(Canvas);
            Form.Controls.Add(Acd);
            Acd.AcdItemClick += (item, e) =>
            {
                if (!item.Enabled) return;
                DrawCmpt cmpt = Acd.ToDrawCmpt(item);
                if (!Map.ContainsKey(cmpt))
                    Canvas.SetAddCmpting(cmpt, item.Icon);
            };
            Acd.UnidentifiedModule += (pos, id) => Unidentified.Add(pos + ":" + id);
            Canvas.AddCmptHandler += cmpt =>
            {
                if (cmpt is DrawVss) return;
                AcdItem acd = Acd.GetAcditem(cmpt);
                if (acd != null)
                {
                    Map.Add(cmpt, acd);
                    acd.Enabled = false;
                }
            };
            Form.Show();
        }

        public static void Mouse(Control c, string method, Point p)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        /// <summary>Clicks the item's row, then the canvas at p.</summary>
        public void Place(AcdItem item, Point p)
        {
            Acd.Refresh();
            Rectangle r = item.Bounds;
            Mouse(Acd, "OnMouseClick", new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            Mouse(Canvas, "OnMouseMove", p);
            Mouse(Canvas, "OnMouseDown", p);
            Mouse(Canvas, "OnMouseUp", p);
        }

        public AcdItem Group(string text)
        {
            return Acd.Groups.Single(g => g.Text == text);
        }

        public void Dispose()
        {
            Canvas.Reset();
            LogicLineManager.Instance.Reset();
            Form.Dispose();
        }
    }

    public class AccordionModuleTests : IClassFixture<EboxStandIn>, IDisposable
    {
        private readonly AccordionWindow w = new AccordionWindow();

        public void Dispose()
        {
            w.Dispose();
        }

        /// <summary>The scan as MainForm.ScanId sends it: 410, then 400 stop, the reply's records to RefreshModule.</summary>
        private void Scan()
        {
            bool done = false;
            TCPMessage scan = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 410, ByteCmdManager.Instance.CmdScan);
            scan.Response += resp =>
            {
                Assert.NotNull(resp);
                TCPMessage stop = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, ByteCmdManager.Instance.CmdStopScan);
                stop.Response += r => done = true;
                MessageContext.Instance.Send(stop);
                w.Acd.RefreshModule(resp.Data);
            };
            MessageContext.Instance.Send(scan);
            for (int i = 0; i < 750 && !done; i++) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done, "no scan reply");
            Application.DoEvents();
        }

        [Fact]
        public void ScanListsTheSeedModulesWithTheirComponentsAndReportsUnknownIds()
        {
            Scan();
            Assert.Equal(new[] { "设备", "电源", "默认输入输出", "1. 阻容模块", "2. 开关模块", "仪器" }, w.Acd.Groups.Select(g => g.Text));
            Assert.Equal(new[] { "R1 1kΩ", "C1 100nF" }, w.Group("1. 阻容模块").Items.Select(i => i.Text));
            Assert.Equal(new[] { "S1", "S2" }, w.Group("2. 开关模块").Items.Select(i => i.Text));
            // The five other modules of the stand-in are in no sys.db row.
            Assert.Equal(EboxStandIn.Ids.Skip(2).Select((id, i) => (i + 3) + ":" + id), w.Unidentified);

            // The switches are built as their own classes, pins on their module's sub-nodes 3,4,5.
            DrawCmpt s2 = w.Acd.ToDrawCmpt(w.Group("2. 开关模块").Items[1]);
            Assert.IsType<DrawDoubleSwitch>(s2);
            Assert.Equal(new[] { 16 + 3, 16 + 4, 16 + 5 }, s2.DrawFoots.Select(f => f.LogicIndex));
        }

        [Fact]
        public void AnItemGivesOneComponentThatTheCanvasPlacesAndWires()
        {
            Scan();
            AcdItem r1 = w.Group("1. 阻容模块").Items[0], c1 = w.Group("1. 阻容模块").Items[1];
            w.Place(r1, new Point(200, 150));
            DrawDevice r = Assert.IsType<DrawDevice>(w.Canvas.CmptList.Single());
            Assert.Same(r, w.Acd.ToDrawCmpt(r1));
            Assert.Same(r1, w.Acd.GetAcditem(r));
            Assert.False(r1.Enabled);
            CmptMt mt = Assert.IsType<CmptMt>(r.Tag);
            Assert.Equal(1, mt.Info.Pos);
            Assert.Equal("R1", r.Name);
            Assert.Equal(new[] { 1, 2 }, r.DrawFoots.Select(f => f.LogicIndex));

            // A second click on the placed item places nothing.
            w.Place(r1, new Point(400, 150));
            Assert.Single(w.Canvas.CmptList);

            w.Place(c1, new Point(200, 300));
            DrawCmpt c = w.Canvas.CmptList.Last();
            Assert.Same(w.Acd.ToDrawCmpt(c1), c);
            Assert.NotNull(w.Canvas.AddLine(r.DrawFoots[1], c.DrawFoots[0]));

            // A rescan keeps the module at its place, so the placed component stays its item's.
            Scan();
            Assert.Same(r, w.Acd.ToDrawCmpt(w.Group("1. 阻容模块").Items[0]));

            // Rails are placed any number of times: each click gives a new one.
            AcdItem vcc = w.Group("电源").Items[0];
            w.Place(vcc, new Point(500, 100));
            w.Place(vcc, new Point(600, 100));
            Assert.Equal(2, w.Canvas.CmptList.OfType<DrawVcc>().Distinct().Count());

            w.Acd.Reset();
            Assert.DoesNotContain(w.Acd.Groups, g => g.Data is CmptInfo);
            Assert.Null(w.Acd.GetAcditem(r));
        }
    }

    public class AccordionInstrumentTests : IClassFixture<ScpiStandIn>, IDisposable
    {
        private readonly AccordionWindow w = new AccordionWindow();

        public void Dispose()
        {
            w.Dispose();
        }

        [Fact]
        public void FoundInstrumentsBecomeItemsOfTheirSymbols()
        {
            // As MainForm.SearchInstrument: api 500, Model_Type_Company_Address_IDN records.
            List<Instrument> list = VisaTests.Call(500, Encoding.UTF8.GetBytes("InstrumentSearch")).DataToString
                .Split(';').Select(r => r.Split('_')).Where(a => a.Length == 5)
                .Select(a => new Instrument(a[0], a[1], a[2], a[3], a[4])).ToList();
            w.Acd.AddInstrument(list);
            w.Acd.AddInstrument(list);
            List<AcdItem> items = w.Group("仪器").Items;
            Assert.Equal(list.Count, items.Count);
            for (int i = 0; i < list.Count; i++)
            {
                DrawInstrument d = Assert.IsAssignableFrom<DrawInstrument>(w.Acd.ToDrawCmpt(items[i]));
                Assert.Same(list[i], d.Instrument);
                Assert.IsType(list[i].Type == "DS" ? typeof(DrawDs) : typeof(DrawDg), d);
            }

            // A placed scope disables its item; its pins are the box's output terminals.
            AcdItem ds = items.First(i => (i.Data as Instrument).Type == "DS");
            w.Place(ds, new Point(300, 200));
            DrawInstrument scope = (DrawInstrument)w.Canvas.CmptList.Single();
            Assert.Equal(new[] { 1033, 1034, 1035, 1036 }, scope.DrawFoots.Select(f => f.LogicIndex));
            Assert.False(ds.Enabled);

            w.Acd.ResetInstrument(new List<Instrument>());
            Assert.Empty(w.Group("仪器").Items);
        }
    }
}

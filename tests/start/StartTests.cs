using alrera.usercontrol;
using alrera.userui;
using ebox.tests.accordion;
using ebox.tests.formsproject;
using ebox.tests.usb;
using ebox.tests.visa;
using eboxcore.model;
using eboxcore.route;
using eboxcore.util;
using eboxdraw.component;
using eboxusb;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.start
{
    /// <summary>
    /// The main window of the start tests: started by the first test, kept for the next ones, closed at
    /// the end, when the closed form's handlers leave DM's events as they were. (Every MainForm leaves
    /// a local context behind; with many of them Mono's test domain no longer unloads.)
    /// </summary>
    public sealed class Client : IDisposable
    {
        private static readonly FieldInfo[] Handlers = typeof(DM).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)).ToArray();
        private readonly object[] saved = Handlers.Select(f => f.GetValue(null)).ToArray();
        public MainForm Form;
        /// <summary>A free port for the HTTP screen server (WebDrivePort is read as an Int16).</summary>
        public static readonly int WebPort = Enumerable.Range(20000 + new Random().Next(10000), 2000).First(p =>
        {
            try { var l = new TcpListener(IPAddress.Loopback, p); l.Start(); l.Stop(); return true; }
            catch (SocketException) { return false; }
        });

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
            {
                DM.Project = null;
                Form.Close();
                Application.DoEvents();
            }
            for (int i = 0; i < Handlers.Length; i++) Handlers[i].SetValue(null, saved[i]);
            DM.Project = null;
            Form = null;
        }
    }

    /// <summary>
    /// The client as Program.Main starts it: Program.Setup on the test folder laid out as the program
    /// folder, then MainForm, in local mode with the E-Box and SCPI stand-ins running (needs DISPLAY).
    /// Each test drives it through its menus, tool buttons, accordion and canvas.
    /// </summary>
    public class StartTests : IClassFixture<EboxStandIn>, IClassFixture<ScpiStandIn>, IClassFixture<Client>, IDisposable
    {
        private readonly EboxStandIn box;
        private readonly Client client;
        private readonly List<string> boxes = new List<string>();
        private MainForm form;
        private MenuAccordion acd;
        private DrawCanvas canvas;

        public StartTests(EboxStandIn box, Client client)
        {
            this.box = box;
            this.client = client;
            // The test folder becomes the program folder: its data folders and log4net.config beside config.ini.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                string rel = file.Substring(bin.Length + 1), to = Path.Combine(TestEnv.Dir, rel);
                if (rel.Contains(Path.DirectorySeparatorChar) || rel == "log4net.config")
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(to));
                    if (!File.Exists(to)) File.Copy(file, to);
                }
            }
            Environment.CurrentDirectory = TestEnv.Dir;
        }

        public void Dispose()
        {
            if (form != null && form.IsDisposed) client.Dispose();
            DM.Project = null;
            // A null project leaves the monitor tool as the last one set it (MainForm's PickProjectEvent).
            if (form != null && !form.IsDisposed) Tool("监测点").Enabled = false;
            Assert.Empty(boxes);
        }

        /// <summary>
        /// Program.Main's steps, without Application.Run: setup, then the main window shown, here with
        /// isOpenwWebServer=1; a window left by the test before is reset with its "重置" tool instead.
        /// </summary>
        private void Start()
        {
            if (client.Form?.IsDisposed == true) client.Dispose();
            if (client.Form == null)
            {
                string open = ConfigUtil.GetValue("Static", "isOpenwWebServer"), port = ConfigUtil.GetValue("Static", "WebDrivePort");
                ConfigUtil.Save("Static", "isOpenwWebServer", "1");
                ConfigUtil.Save("Static", "WebDrivePort", Client.WebPort.ToString());
                try
                {
                    MethodInfo setup = typeof(MainForm).Assembly.GetType("alrera.Program").GetMethod("Setup", BindingFlags.Static | BindingFlags.NonPublic);
                    Assert.True((bool)setup.Invoke(null, null));
                    client.Form = new MainForm { Size = new Size(1200, 1000) };
                    client.Form.Show();
                    Pump(() => false, 300);
                }
                finally
                {
                    ConfigUtil.Save("Static", "isOpenwWebServer", open);
                    ConfigUtil.Save("Static", "WebDrivePort", port);
                }
            }
            form = client.Form;
            acd = All(form).OfType<MenuAccordion>().Single();
            canvas = All(form).OfType<DrawCanvas>().Single();
            ToolStripItem reset = Tool("重置");
            Click(reset, Reply(DialogResult.OK));
            Pump(() => reset.Enabled);
        }

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static void Pump(Func<bool> until, int ms = 10000)
        {
            for (int i = 0; i < ms / 20 && !until(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act on the UI thread; a modal box or dialog it opens is handed to answer from inside its
        /// own loop. Without answer, a box is noted (the test fails in Dispose) and closed, never left to hang.
        /// </summary>
        private void Answer(Action act, Action<Form> answer)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Modal && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                if (answer != null) answer(dialog);
                else
                {
                    boxes.Add(dialog.Text + ": " + string.Join(" ", All(dialog).Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
        }

        private static Action<Form> Reply(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        private ToolStripItem Tool(string text)
        {
            return ToolStrip("toolStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        private ToolStrip ToolStrip(string name)
        {
            return (ToolStrip)form.Controls.Find(name, true).Single();
        }

        /// <summary>An entry of the "系统" menu.</summary>
        private ToolStripItem Menu(string text)
        {
            var system = (ToolStripMenuItem)ToolStrip("menuStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "系统");
            return system.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        private ToolStripItem Label(string strip, string name)
        {
            return ToolStrip(strip).Items[name];
        }

        private void Click(ToolStripItem item, Action<Form> answer = null)
        {
            Answer(item.PerformClick, answer);
            Application.DoEvents();
        }

        private AcdItem Item(string group, string text)
        {
            return acd.Groups.Single(g => g.Text == group).Items.Single(i => i.Text == text);
        }

        private void Scan()
        {
            ToolStripItem scan = Tool("扫描模块");
            Click(scan);
            Pump(() => scan.Enabled && acd.Groups.Any(g => g.Text == "1. 阻容模块"));
            Assert.True(scan.Enabled);
        }

        /// <summary>A click on the item's row, then on the canvas at p.</summary>
        private DrawCmpt Place(AcdItem item, Point p)
        {
            acd.Refresh();
            Rectangle r = item.Bounds;
            AccordionWindow.Mouse(acd, "OnMouseClick", new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            AccordionWindow.Mouse(canvas, "OnMouseMove", p);
            AccordionWindow.Mouse(canvas, "OnMouseDown", p);
            AccordionWindow.Mouse(canvas, "OnMouseUp", p);
            Application.DoEvents();
            return canvas.CmptList.Last();
        }

        private static Point At(PointF p)
        {
            return Point.Round(p);
        }

        /// <summary>R1 and C1 placed from the scanned RC module, R1's pin 2 wired to C1's pin 1 by dragging.</summary>
        private DrawLine PlaceRc()
        {
            Scan();
            DrawCmpt r = Place(Item("1. 阻容模块", "R1 1kΩ"), new Point(200, 150));
            DrawCmpt c = Place(Item("1. 阻容模块", "C1 100nF"), new Point(400, 300));
            Point from = At(r.GetFootPoint(r.DrawFoots[1])), to = At(c.GetFootPoint(c.DrawFoots[0]));
            AccordionWindow.Mouse(canvas, "OnMouseMove", from);
            AccordionWindow.Mouse(canvas, "OnMouseDown", from);
            AccordionWindow.Mouse(canvas, "OnMouseMove", to);
            AccordionWindow.Mouse(canvas, "OnMouseUp", to);
            return canvas.LineList.Single();
        }

        [Fact]
        public void OpensWithMenusToolsAccordionAndCanvas()
        {
            Start();
            Assert.Equal("ELF-BOX2客户端(学生·本地)", form.Text);
            MenuStrip menu = (MenuStrip)ToolStrip("menuStrip");
            Assert.Equal(new[] { "易星标技术", "系统", "工具", "帮助" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { "选择实验", "我的实验", "用户信息", "", "退出" },
                ((ToolStripMenuItem)menu.Items[1]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            // eboxSourceMode=True: "找仪器" stands, "采集卡" is left out; "监测点" waits for a project's template.
            List<ToolStripItem> tools = ToolStrip("toolStrip").Items.Cast<ToolStripItem>().Where(i => i.Image != null).ToList();
            Assert.Equal(new[] { "扫描模块", "重置", "下发", "找仪器", "实验模板", "监测点", "保存实验", "指导书", "原理图", "摄像头" }, tools.Select(i => i.Text));
            Assert.False(Tool("监测点").Enabled);
            Assert.False(Label("toolStrip", "tsbLabelWarn").Available);
            Assert.Equal(new[] { "设备", "电源", "默认输入输出", "仪器" }, acd.Groups.Select(g => g.Text));
            Assert.True(acd.Visible && canvas.Visible && canvas.Width > acd.Width);
            Assert.Empty(canvas.CmptList);
        }

        [Fact]
        public void ScanFillsTheAccordionFromTheBox()
        {
            Start();
            Scan();
            Assert.Equal(new[] { "设备", "电源", "默认输入输出", "1. 阻容模块", "2. 开关模块", "仪器" }, acd.Groups.Select(g => g.Text));
            Assert.Equal(new[] { "R1 1kΩ", "C1 100nF" }, acd.Groups[3].Items.Select(i => i.Text));
            Assert.Equal(new[] { "S1", "S2" }, acd.Groups[4].Items.Select(i => i.Text));
            // The stand-in's five modules of no sys.db row are reported in the status bar.
            Pump(() => Label("statusStrip", "tsbLabelInfo").ToolTipText.StartsWith("未识别的模块(7,"), 15000);
            Assert.Equal("未识别的模块(7," + EboxStandIn.Ids[6] + ")。", Label("statusStrip", "tsbLabelInfo").ToolTipText);
        }

        [Fact]
        public void PlacedModuleIsWiredPinToPin()
        {
            Start();
            DrawLine line = PlaceRc();
            DrawCmpt r = canvas.CmptList[0], c = canvas.CmptList[1];
            Assert.Equal(new[] { "R1", "C1" }, canvas.CmptList.Select(x => x.Name));
            Assert.Same(r.DrawFoots[1], line.StartFoot);
            Assert.Same(c.DrawFoots[0], line.EndFoot);
            Assert.Contains(line.LogicLineVss.Line, LogicLineManager.Instance.AllocatedLogicLines);
            // The placed items are greyed, and the change waits to be sent.
            Assert.False(Item("1. 阻容模块", "R1 1kΩ").Enabled);
            Assert.True(Label("toolStrip", "tsbLabelWarn").Available);
        }

        [Fact]
        public void SendDeliversTheCircuitToTheBoxAndClearsTheWarning()
        {
            Start();
            PlaceRc();
            byte[] image = ByteCmdManager.Instance.GenerateCmd();
            string relays = USBContext.hid.ByteToHexString(image.Skip(3).Take(image.Length - 4).ToArray());
            Assert.NotEqual(new string('0', relays.Length), relays);
            int resets = (int)box.State(s => true)["resets"];
            ToolStripItem send = Tool("下发");
            Click(send);
            Pump(() => send.Enabled && !Label("toolStrip", "tsbLabelWarn").Available);
            Assert.False(Label("toolStrip", "tsbLabelWarn").Available);
            box.State(s => (int)s["resets"] == resets + 1 && (string)s["relays"] == relays && (int?)s["sourceMode"] == 1);
        }

        [Fact]
        public void ResetClearsCanvasAccordionAndBox()
        {
            Start();
            PlaceRc();
            int resets = (int)box.State(s => true)["resets"];
            ToolStripItem reset = Tool("重置");
            // Cancelled, nothing changes.
            Click(reset, Reply(DialogResult.Cancel));
            Assert.Equal(2, canvas.CmptList.Count);
            Click(reset, Reply(DialogResult.OK));
            Pump(() => reset.Enabled);
            Assert.Empty(canvas.CmptList);
            Assert.Empty(canvas.LineList);
            Assert.Empty(LogicLineManager.Instance.AllocatedLogicLines);
            Assert.Equal(new[] { "设备", "电源", "默认输入输出", "仪器" }, acd.Groups.Select(g => g.Text));
            Assert.False(Label("toolStrip", "tsbLabelWarn").Available);
            box.State(s => (int)s["resets"] == resets + 1 && (string)s["relays"] == new string('0', ((string)s["relays"]).Length));
        }

        [Fact]
        public void StatusMessageShowsAndClears()
        {
            Start();
            ToolStripItem info = Label("statusStrip", "tsbLabelInfo");
            string text = new string('信', 40);
            DM.PubMessage(text, MessageState.WARN);
            Assert.Equal(text.Substring(0, 30) + "...", info.Text);
            Assert.Equal(Color.Brown, info.ForeColor);
            Assert.NotNull(info.Image);
            // The history, opened for the first time after it, lists it.
            info.PerformClick();
            ListView history = (ListView)Application.OpenForms.OfType<MessageViewForm>().Single().Controls.Find("listView", true).Single();
            Assert.Equal(text, history.Items[0].SubItems[2].Text);
            info.PerformClick();
            // Five seconds with no message clear it.
            Pump(() => info.Text == "暂无消息", 8000);
            Assert.Equal("暂无消息", info.Text);
            Assert.Null(info.Image);
        }

        [Fact]
        public void WebServerReturnsTheCanvasAsJpeg()
        {
            Start();
            PlaceRc();
            Task<byte[]> get = Task.Run(() =>
            {
                using (var tcp = new TcpClient("127.0.0.1", Client.WebPort))
                using (var all = new MemoryStream())
                {
                    byte[] req = System.Text.Encoding.ASCII.GetBytes("GET /getEBoxScreen HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                    tcp.GetStream().Write(req, 0, req.Length);
                    tcp.GetStream().CopyTo(all);
                    return all.ToArray();
                }
            });
            Pump(() => get.IsCompleted, 15000);
            string reply = System.Text.Encoding.ASCII.GetString(get.Result);
            Assert.StartsWith("HTTP/1.1 200 OK", reply);
            byte[] jpeg = get.Result.Skip(reply.IndexOf("\r\n\r\n") + 4).ToArray();
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            using (Image img = Image.FromStream(new MemoryStream(jpeg)))
                Assert.True(img.Width > 0 && img.Height > 0);
        }

        [Fact]
        public void SavedExperimentReopensWithItsCircuit()
        {
            string db = Path.Combine(TestEnv.Dir, "sys.db");
            FormsProjectTests.Seed(db);
            try
            {
                Start();
                PlaceRc();
                Click(Menu("选择实验"), dialog =>
                {
                    ListView list = FormsProjectTests.Find<ListView>(dialog, "listView");
                    list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "RC低通滤波器").Selected = true;
                    FormsProjectTests.Find<TextBox>(dialog, "textName").Text = "我的RC";
                    FormsProjectTests.Find<Button>(dialog, "buttonOk").PerformClick();
                });
                Assert.Equal("当前实验：RC低通滤波器·我的RC", Label("statusStrip", "tsbLabelPro").Text);
                Click(Tool("保存实验"), dialog => FormsProjectTests.Find<Button>(dialog, "saveButton").PerformClick());

                // The canvas reset, and no experiment open: it is opened from "我的实验" after a scan.
                DM.Project = null;
                Start();
                Assert.Empty(canvas.CmptList);
                Scan();
                Click(Menu("我的实验"));
                UserProjectForm mine = form.OwnedForms.OfType<UserProjectForm>().Single();
                ListView rows = FormsProjectTests.Find<ListView>(mine, "listView");
                rows.Items.Cast<ListViewItem>().Single(i => i.Text == "我的RC").Selected = true;
                FormsProjectTests.Find<Button>(mine, "buttonOpen").PerformClick();
                Application.DoEvents();
                Assert.True(mine.IsDisposed);
                Assert.Equal("我的RC", DM.Project.DefName);
                Assert.True(Tool("监测点").Enabled);
                Assert.Equal(new[] { "R1", "C1" }, canvas.CmptList.Select(x => x.Name));
                DrawLine line = canvas.LineList.Single();
                Assert.Same(canvas.CmptList[0].DrawFoots[1], line.StartFoot);
                Assert.Same(canvas.CmptList[1].DrawFoots[0], line.EndFoot);
                Assert.True(Label("toolStrip", "tsbLabelWarn").Available);
            }
            finally
            {
                DM.Project = null;
                if (File.Exists(db + ".bak")) File.Copy(db + ".bak", db, true);
            }
        }

        [Fact]
        public void MonitorPointsOfThePickedProjectAreMeasuredAndStored()
        {
            string db = Path.Combine(TestEnv.Dir, "sys.db");
            FormsProjectTests.Seed(db);
            try
            {
                Start();
                Assert.False(Tool("监测点").Enabled);
                Click(Menu("选择实验"), dialog =>
                {
                    FormsProjectTests.Find<ListView>(dialog, "listView").Items[0].Selected = true;
                    FormsProjectTests.Find<TextBox>(dialog, "textName").Text = "监测";
                    FormsProjectTests.Find<Button>(dialog, "buttonOk").PerformClick();
                });
                // The generator's output turned on at the instrument (the stand-in's AFG1022, which feeds CH1).
                using (var afg = new TcpClient("127.0.0.1", 5610))
                using (var scpi = new StreamWriter(afg.GetStream()))
                    scpi.Write("OUTPut1:STATe ON\n");
                Click(Tool("监测点"));
                SaveMonitorForm monitor = form.OwnedForms.OfType<SaveMonitorForm>().Single();
                Label msg = FormsProjectTests.Find<Label>(monitor, "labelMsg");
                ListView rows = FormsProjectTests.Find<ListView>(monitor, "listView");
                FormsProjectTests.Find<Button>(monitor, "buttonUpload").PerformClick();
                Assert.Equal("请先测量！", msg.Text);
                FormsProjectTests.Find<Button>(monitor, "buttonMeasure").PerformClick();
                Pump(() => msg.Text == "测量完成", 20000);
                Assert.Equal(new[] { "1000", "1", "1" }, rows.Items.Cast<ListViewItem>().Where((r, i) => i != 2).Select(r => r.SubItems[1].Text));
                Assert.InRange(double.Parse(rows.Items[2].SubItems[1].Text), 990, 1010);
                FormsProjectTests.Find<Button>(monitor, "buttonUpload").PerformClick();
                ProjectInfo prod = DBUtil.Instance().GetProd(DM.Project.RecordId);
                Assert.Equal(1, prod.Completed);
                Assert.Equal(new[] { "1000", "1" }, JsonUtil.toObj<List<MonitorItemval>>(prod.Content).Take(2).Select(v => v.Val));
                monitor.Close();
            }
            finally
            {
                DM.Project = null;
                if (File.Exists(db + ".bak")) File.Copy(db + ".bak", db, true);
            }
        }

        [Fact]
        public void ExitAsksWhileAnExperimentIsOpen()
        {
            Start();
            DM.Project = new ProjectInfo { Id = "1", ProName = "RC低通滤波器", DefName = "退出" };
            string asked = null;
            Answer(form.Close, dialog =>
            {
                asked = dialog.Text;
                dialog.DialogResult = DialogResult.No;
            });
            Assert.Equal("确认信息", asked);
            // Answered no, the window stays (yes closes it, as the class's end does without an experiment).
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);
        }

        [Fact]
        public void FoundInstrumentOpensItsConsoleOnce()
        {
            Start();
            ToolStripItem find = Tool("找仪器");
            Click(find);
            List<AcdItem> items = acd.Groups.Single(g => g.Text == "仪器").Items;
            Pump(() => find.Enabled && items.Count == 10);
            Assert.Equal(10, items.Count);
            Assert.Contains("DS1104Z", ((Instrument)items[0].Data).Desc);

            AcdItem dg = items.Single(i => ((Instrument)i.Data).Address.Contains("DG4E000004"));
            DrawCmpt placed = Place(dg, new Point(400, 300));
            Assert.IsType<DrawDg>(placed);
            RectangleF b = placed.Bounds;
            Point centre = At(new PointF(b.X + b.Width / 2, b.Y + b.Height / 2));
            List<string> messages = new List<string>();
            PubMessageHandler log = (msg, state) => { lock (messages) messages.Add(msg); };
            DM.PubMessageEvent += log;
            try
            {
                AccordionWindow.Mouse(canvas, "OnMouseDoubleClick", centre);
                Pump(() => false, 500);
                AccordionWindow.Mouse(canvas, "OnMouseDoubleClick", centre);
                Pump(() => false, 500);
                Form console = Application.OpenForms.Cast<Form>().Single(f => f.Name == "RigolDG4000");
                Assert.Same(form, console.Owner);
                lock (messages) Assert.Contains(messages, m => m.EndsWith("已经打开!!!"));
            }
            finally
            {
                DM.PubMessageEvent -= log;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Name == "RigolDG4000").ToList()) f.Close();
                Pump(() => false, 300);
            }
        }
    }
}

using alrera.model;
using alrera.toolui;
using alrera.usercontrol;
using alrera.userui;
using ebox.tests.accordion;
using ebox.tests.formsapp;
using ebox.tests.usb;
using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using eboxdraw.tool;
using Newtonsoft.Json.Linq;
using seldeto.userui;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.formsproject
{
    /// <summary>
    /// The experiment, template and component dialogs of the main window on the accordion and
    /// canvas of AccordionWindow (needs DISPLAY). The seed modules are listed from their scan
    /// records (RefreshModule), as MainForm.ScanId hands them on.
    /// </summary>
    public class FormsProjectTests : IDisposable
    {
        internal const long RcModule = -4107282860161826559, SwitchModule = -7061644215716871679;
        private readonly AccordionWindow w = new AccordionWindow();
        private readonly string db = Path.Combine(TestEnv.Dir, "sys.db");

        public FormsProjectTests()
        {
            string dir = TestEnv.Dir + Path.DirectorySeparatorChar;
            DM.User = new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.LoginState = LoginState.OFFLINE;
            DM.UserPath = dir + "user" + Path.DirectorySeparatorChar;
            DM.TempPath = dir;
            Seed(db);
            if (Directory.Exists(DM.UserPath + "tester")) Directory.Delete(DM.UserPath + "tester", true);
            // MainForm's RemoveDrawCmptHandler: the item of a removed component is enabled again.
            w.Canvas.RemoveDrawCmptHandler += cmpt =>
            {
                if (!w.Map.ContainsKey(cmpt)) return;
                w.Map[cmpt].Enabled = true;
                w.Map.Remove(cmpt);
            };
        }

        public void Dispose()
        {
            w.Dispose();
            DM.Project = null;
            if (File.Exists(db + ".bak")) File.Copy(db + ".bak", db, true);
        }

        /// <summary>
        /// The test starts on the seed data: sys.db is made anew from sys.sql; the one other tests
        /// left is put back afterwards (Dispose).
        /// </summary>
        internal static void Seed(string db)
        {
            if (File.Exists(db)) File.Copy(db, db + ".bak", true);
            File.Delete(db);
        }

        internal static byte[] Records(params long[] ids)
        {
            return ids.SelectMany((id, i) => BitConverter.GetBytes(id).Concat(new[] { (byte)(i + 1) })).ToArray();
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private AcdItem Item(string group, string text)
        {
            return w.Acd.Groups.Single(g => g.Text == group).Items.Single(i => i.Text == text);
        }

        /// <summary>R1 and C1 of the RC module on the canvas, R1's pin 2 wired to C1's pin 1.</summary>
        private DrawLine PlaceRc(out DrawCmpt r, out DrawCmpt c)
        {
            w.Acd.RefreshModule(Records(RcModule, SwitchModule));
            w.Place(Item("1. 阻容模块", "R1 1kΩ"), new Point(200, 150));
            w.Place(Item("1. 阻容模块", "C1 100nF"), new Point(200, 300));
            r = w.Canvas.CmptList[0];
            c = w.Canvas.CmptList[1];
            return Assert.IsType<DrawLine>(w.Canvas.AddLine(r.DrawFoots[1], c.DrawFoots[0]));
        }

        [Fact]
        public void PickedProjectIsNamedStoredAndCurrent()
        {
            DM.Project = null;
            ProjectInfo raised = null;
            PickProjectHandler onPick = p => raised = p;
            DM.PickProjectEvent += onPick;
            var menu = new ToolStripMenuItem("选择实验");
            try
            {
                using (var form = new PickProjectForm(menu))
                {
                    form.Show();
                    Assert.False(menu.Enabled);
                    ListView list = Find<ListView>(form, "listView");
                    Assert.Equal(DBUtil.Instance().GetProjectInfos(null).Select(p => p.ProName), list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    // The seed project, its theory picture and guide book in the program's theory folder.
                    ProjectInfo seed = (ProjectInfo)list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "RC低通滤波器").Tag;
                    string theory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "theory");
                    Assert.True(File.Exists(Path.Combine(theory, seed.TheoryImg)) && File.Exists(Path.Combine(theory, seed.GuideBook)));
                    list.Items[0].Selected = true;
                    Button ok = Find<Button>(form, "buttonOk");
                    ok.PerformClick();
                    Assert.Equal("请输入实验名称！", Find<Label>(form, "labelMsg").Text);
                    Assert.Null(DM.Project);

                    Find<TextBox>(form, "textName").Text = "第一次实验";
                    ok.PerformClick();
                }
                Assert.True(menu.Enabled);
                Assert.Same(DM.Project, raised);
                ProjectInfo prod = DBUtil.Instance().GetProd(DM.Project.RecordId);
                Assert.Equal("第一次实验", prod.DefName);
                Assert.Equal(DM.Project.Id, prod.Id);
                Assert.Equal("7", prod.CreateBy);
            }
            finally
            {
                DM.PickProjectEvent -= onPick;
            }
        }

        [Fact]
        public void SavedTemplateIsListedAndPutBackWithItsWires()
        {
            DM.Project = new ProjectInfo { Id = "1", ProName = "RC低通滤波器" };
            DrawCmpt r, c;
            PlaceRc(out r, out c);
            r.Roate(90);
            PointF rAt = new PointF(r.OffsetX, r.OffsetY), cAt = new PointF(c.OffsetX, c.OffsetY);
            using (var form = new SaveUserTemplateForm(w.Canvas))
            {
                form.Show();
                Find<TextBox>(form, "textName").Text = "RC模板";
                Find<Button>(form, "buttonSave").PerformClick();
                Assert.True(form.IsDisposed);
            }
            Assert.Single(Directory.GetFiles(PickTemplateForm.UserTemplatePath("1"), "*.tpl"));

            w.Canvas.RemoveCmpt(r);
            r.Roate(CmptDirect.LEFT);
            w.Canvas.MoveCanvas(40, 40);
            var tool = new ToolStripButton("实验模板");
            using (var form = new PickTemplateForm(tool, w.Acd, w.Canvas))
            {
                form.Show();
                ListView list = Find<ListView>(form, "listView");
                Assert.Equal("RC模板", list.Items.Cast<ListViewItem>().Single().Text);
                list.Items[0].Selected = true;
                Find<Button>(form, "buttonOk").PerformClick();
            }
            Assert.True(tool.Enabled);
            Assert.Equal(new[] { r, c }, w.Canvas.CmptList);
            Assert.Equal(rAt, new PointF(r.OffsetX, r.OffsetY));
            Assert.Equal(cAt, new PointF(c.OffsetX, c.OffsetY));
            Assert.Equal(CmptDirect.UP, r.Direct);
            DrawLine line = w.Canvas.LineList.Single();
            Assert.Same(r.DrawFoots[1], line.StartFoot);
            Assert.Same(c.DrawFoots[0], line.EndFoot);
            Assert.NotNull(line.LogicLineVss);
        }

        [Fact]
        public void ExperimentIsSavedAsTplInLocalMode()
        {
            DM.Project = new ProjectInfo { Id = "1", ProName = "RC低通滤波器", DefName = "保存", CreateBy = "7" };
            DBUtil.Instance().SaveProd(DM.Project);
            DrawCmpt r, c;
            PlaceRc(out r, out c);
            var button = new ToolStripButton("保存实验");
            var form = new SaveProjectForm(w.Canvas, button);
            form.Show();
            Assert.False(button.Enabled);
            Find<Button>(form, "saveButton").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.True(button.Enabled);

            UserTemplate ut = JsonUtil.BinaryToObj<UserTemplate>(Path.Combine(DM.UserPath, "projectrecord", DM.Project.RecordId + ".tpl"));
            Assert.Equal("1", ut.ProjectId);
            Assert.True(ut.SaveLine);
            TemplateModule m = ut.Template.Modules.Single();
            Assert.Equal(1, m.Pos);
            Assert.Equal("阻容模块", m.Name);
            Assert.Equal(new[] { "R1", "C1" }, m.CmptList.Select(t => t.Name));
            Assert.Equal(new[] { "1", "2" }, m.CmptList.Select(t => t.ItemId));
            TemplateLine l = ut.Template.Lines.Single();
            Assert.Equal(new object[] { r.Key, 1, c.Key, 0 }, new object[] { l.StartKey, l.StartIndex, l.EndKey, l.EndIndex });
        }

        [Fact]
        public void TemplateOfModulesNotScannedPlacesNothingAndNamesThem()
        {
            DM.Project = new ProjectInfo { Id = "1", ProName = "RC低通滤波器" };
            DrawCmpt r, c;
            PlaceRc(out r, out c);
            using (var form = new SaveUserTemplateForm(w.Canvas))
            {
                form.Show();
                Find<TextBox>(form, "textName").Text = "RC";
                Find<Button>(form, "buttonSave").PerformClick();
            }
            Template t = JsonUtil.BinaryToObj<UserTemplate>(Directory.GetFiles(PickTemplateForm.UserTemplatePath("1"), "*.tpl").Single()).Template;
            w.Acd.RefreshModule(Records(SwitchModule));
            List<string> missing = PickTemplateForm.PutOnCanvas(t, w.Acd, w.Canvas);
            Assert.Equal(new[] { "阻容模块 R1", "阻容模块 C1" }, missing);
            Assert.Empty(w.Canvas.CmptList);
            Assert.Empty(w.Canvas.LineList);
        }

        [Fact]
        public void ComponentDetailsNameItsModuleAndPins()
        {
            DrawCmpt r, c;
            PlaceRc(out r, out c);
            using (var form = new CmptDetailForm(r))
            {
                form.Show();
                string text = Find<Label>(form, "labelInfo").Text;
                Assert.Contains("名称：R1", text);
                Assert.Contains("参数：1kΩ", text);
                Assert.Contains("器件：电阻", text);
                Assert.Contains("模块：阻容模块（位置1）", text);
                Assert.Contains("引脚：" + string.Join("，", r.DrawFoots.Select(f => f.Index + "→" + f.NodeIndex)), text);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox").Image);
            }
        }

        [Fact]
        public void ReplacedResistorTakesThePlaceAndWiresOfTheOldOne()
        {
            DBUtil.Instance().AddCmptModule(new List<CmptModule> { new CmptModule { Id = 50, ModuleType = 2, ModuleName = "电阻模块" } });
            DBUtil.Instance().AddCmptMt(new List<CmptMt> { new CmptMt { Id = 50, ItemId = 1, ModuleId = 50, DisplayName = "R9", Proval = "2k", Unit = "Ω", Foots = "1,2" } });
            DBUtil.Instance().AddCmptMid(new List<CmptMid> { new CmptMid { Id = 50, ModuleId = 50, OrgId = 1, HardwareId = "5000" } });
            DrawCmpt r, c;
            PlaceRc(out r, out c);
            w.Acd.RefreshModule(Records(RcModule, SwitchModule, 5000));
            PointF at = new PointF(r.OffsetX, r.OffsetY);
            using (var form = new CmptReplaceForm(w.Canvas, r, w.Acd))
            {
                form.Show();
                ListBox list = Find<ListBox>(form, "listBox");
                Assert.Equal(new[] { "3. R9 2kΩ" }, list.Items.Cast<object>().Select(o => o.ToString()));
                list.SelectedIndex = 0;
                Find<Button>(form, "buttonOk").PerformClick();
            }
            DrawCmpt r9 = w.Canvas.CmptList.Single(x => x != c);
            Assert.Equal("R9", r9.Name);
            Assert.Same(w.Acd.ToDrawCmpt(Item("3. 电阻模块", "R9 2kΩ")), r9);
            Assert.Equal(at, new PointF(r9.OffsetX, r9.OffsetY));
            DrawLine line = w.Canvas.LineList.Single();
            Assert.Same(r9.DrawFoots[1], line.StartFoot);
            Assert.Same(c.DrawFoots[0], line.EndFoot);
            Assert.Empty(r.DrawFoots.SelectMany(f => f.Lines));
        }

        [Fact]
        public void HotKeyIsSavedAndReloadedAndADuplicateRefused()
        {
            HotKeyUtil.KeyList = HotKeyUtil.DefaultKeys();
            using (var form = new HotKeySetForm())
            {
                form.Show();
                TextBox left = Box(form, "器件左移"), right = Box(form, "器件右移");
                Press(left, Keys.A);
                Assert.Equal("A", left.Text);
                Press(right, Keys.Delete);
                Assert.Equal("Right", right.Text);
                Assert.Equal("快捷键已存在！", form.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
            HotKeyUtil.KeyList = null;
            Assert.Equal(Keys.A, HotKeyUtil.KeyList.Single(k => k.Id == 100).Key);
            Assert.Equal(Keys.Right, HotKeyUtil.KeyList.Single(k => k.Id == 101).Key);
            HotKeyUtil.SaveUserHotKey(HotKeyUtil.DefaultKeys(), "tester");
            HotKeyUtil.KeyList = null;
        }

        private static TextBox Box(Form form, string title)
        {
            Panel panel = Find<Panel>(form, "panel1");
            Label label = panel.Controls.OfType<Label>().Single(l => l.Text == title);
            return panel.Controls.OfType<TextBox>().Single(t => t.Top == label.Top);
        }

        private static void Press(TextBox box, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(key) });
        }
    }

    /// <summary>
    /// The tool windows that talk to the web stand-in: the library update and the module id entry
    /// (with the E-Box stand-in for the scan).
    /// </summary>
    public class FormsProjectWebTests : IClassFixture<WebStandIn>, IClassFixture<EboxStandIn>, IDisposable
    {
        private readonly WebStandIn web;
        private readonly string db = Path.Combine(TestEnv.Dir, "sys.db");
        private readonly string libary = DM.LibaryPath;

        public FormsProjectWebTests(WebStandIn web)
        {
            this.web = web;
            DM.TempPath = TestEnv.Dir + Path.DirectorySeparatorChar;
            FormsProjectTests.Seed(db);
        }

        public void Dispose()
        {
            DM.LibaryPath = libary;
            if (File.Exists(db + ".bak")) File.Copy(db + ".bak", db, true);
        }

        [Fact]
        public void LibaryIsReplacedByTheDownloadedZip()
        {
            string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libary");
            web.Write("libary/resistor.json", File.ReadAllText(Path.Combine(bin, "resistor.json")));
            web.Write("libary/lab_module.json", "[{\"Id\":7,\"ModuleType\":1,\"ModuleName\":\"电阻网络\",\"CreateDate\":\"2026-12-15\"}]");
            web.Write("libary/lab_item.json", "[{\"Id\":3,\"ItemType\":1,\"ItemName\":\"电阻\",\"ItemFoot\":\"1,2\",\"ItemFile\":\"resistor.json\"}]");
            web.Write("libary/lab_mt.json", "[{\"Id\":9,\"ItemId\":3,\"ModuleId\":7,\"DisplayName\":\"R5\",\"Proval\":\"10k\",\"Unit\":\"Ω\",\"Foots\":\"1,2\"}]");
            web.Write("libary/lab_mid.json", "[{\"Id\":40,\"ModuleId\":7,\"OrgId\":1,\"HardwareId\":\"123456\"}]");
            DM.LibaryPath = Path.Combine(TestEnv.Dir, "libary-up") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(DM.LibaryPath);
            File.WriteAllText(DM.LibaryPath + "old.json", "{}");
            using (var form = new UpLibaryForm())
            {
                form.Show();
                FormsProjectTests.Find<Button>(form, "button1").PerformClick();
                Label label = FormsProjectTests.Find<Label>(form, "label1");
                Assert.True(WebStandIn.Pump(() => label.Text.StartsWith("更新")));
                Assert.Equal("更新成功！", label.Text);
                // the download is deleted after the worker's last step, so the form stays open until then
                Assert.True(WebStandIn.Pump(() => Directory.GetFiles(DM.TempPath, "*.zip").Length == 0));
            }
            Assert.False(File.Exists(DM.LibaryPath + "old.json"));
            Assert.True(File.Exists(DM.LibaryPath + "resistor.json"));
            Assert.Equal(new[] { "电阻网络" }, DBUtil.Instance().GetCmptModules().Select(m => m.ModuleName));
            CmptInfo info = DBUtil.Instance().GetCmptInfo("123456");
            Assert.Equal("R5", info.Mts.Single().DisplayName);
            Assert.Equal("resistor.json", info.Mts.Single().Item.ItemFile);
        }

        [Fact]
        public void LibaryFileUpdateKeepsTheChosenZip()
        {
            string src = Path.Combine(TestEnv.Dir, "libary-src");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "lab_module.json"), "[{\"Id\":8,\"ModuleType\":1,\"ModuleName\":\"电容网络\"}]");
            string zip = Path.Combine(Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "chosen")).FullName, "my-libary.zip");
            File.Delete(zip);
            IOUtil.ForZipFile(src, zip);
            DM.LibaryPath = Path.Combine(TestEnv.Dir, "libary-file") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(DM.LibaryPath);
            using (var form = new UpLibaryForm())
            using (var timer = new Timer { Interval = 300 })
            {
                form.Show();
                // Mono's open dialog: the file name box (it holds the designer's "openFileDialog") takes the path, then Open
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "openFileDialog").Text = zip;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                };
                timer.Start();
                FormsProjectTests.Find<Button>(form, "button2").PerformClick();
                Label label = FormsProjectTests.Find<Label>(form, "label1");
                Assert.True(WebStandIn.Pump(() => label.Text.StartsWith("更新")));
                Assert.Equal("更新成功！", label.Text);
            }
            Assert.True(File.Exists(zip));
            Assert.Equal(new[] { "电容网络" }, DBUtil.Instance().GetCmptModules().Select(m => m.ModuleName));
        }

        [Fact]
        public void ExperimentIsUploadedOutsideLocalMode()
        {
            DM.User = new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.LoginState = LoginState.STANDALONE;
            DM.Project = new ProjectInfo { Id = "1", ProName = "RC低通滤波器", DefName = "上传", CreateBy = "7" };
            DBUtil.Instance().SaveProd(DM.Project);
            try
            {
                using (var host = new Form())
                {
                    var canvas = new DrawCanvas { Dock = DockStyle.Fill };
                    host.Controls.Add(canvas);
                    host.Show();
                    var form = new SaveProjectForm(canvas, null);
                    form.Show();
                    FormsProjectTests.Find<Button>(form, "saveButton").PerformClick();
                    Assert.True(form.IsDisposed);
                }
                UserTemplate ut = JsonUtil.BinaryToObj<UserTemplate>(Path.Combine(web.Data, "uploads", DM.Project.RecordId + ".tpl"));
                Assert.Equal("1", ut.ProjectId);
                Assert.Empty(Directory.GetFiles(DM.TempPath, "*.tpl"));
            }
            finally
            {
                DM.LoginState = LoginState.OFFLINE;
                DM.Project = null;
            }
        }

        [Fact]
        public void ScannedModuleIdsAreEnteredAndStored()
        {
            using (var form = new IdImportForm())
            {
                form.Show();
                TreeView tree = FormsProjectTests.Find<TreeView>(form, "treeView");
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "阻容模块");
                FormsProjectTests.Find<Button>(form, "button3").PerformClick();
                ListBox list = FormsProjectTests.Find<ListBox>(form, "listBox");
                Assert.True(WebStandIn.Pump(() => list.Items.Count == EboxStandIn.Ids.Length));
                Assert.Equal(EboxStandIn.Ids.Select(id => id.ToString()), list.Items.Cast<string>());
                Assert.Equal("阻容模块(7)", tree.SelectedNode.Text);

                FormsProjectTests.Find<Button>(form, "button2").PerformClick();
                var status = form.Controls.OfType<StatusStrip>().Single().Items[0];
                Assert.True(WebStandIn.Pump(() => status.Text == "已全部成功上传！"));
                Assert.Empty(list.Items);
            }
            JArray ids = JArray.Parse(File.ReadAllText(Path.Combine(web.Data, "ids.json")));
            Assert.Equal(EboxStandIn.Ids.Select(id => id.ToString()), ids.Select(i => (string)i["hardwareId"]));
            Assert.All(ids, i => Assert.Equal(new[] { 1, 1 }, new[] { (int)i["moduleId"], (int)i["orgId"] }));
        }
    }
}

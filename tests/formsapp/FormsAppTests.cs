using alrera.userui;
using eboxcore.model;
using eboxcore.util;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ebox.tests.formsapp
{
    /// <summary>
    /// The settings, version, update, project and message dialogs as MainForm opens them, against
    /// the web stand-in (needs DISPLAY).
    /// </summary>
    public class FormsAppTests : IClassFixture<WebStandIn>
    {
        private readonly WebStandIn web;

        public FormsAppTests(WebStandIn web)
        {
            this.web = web;
            string dir = TestEnv.Dir + Path.DirectorySeparatorChar;
            DM.User = new EboxUser { Id = "7", UserName = "tester", UserAccount = "tester" };
            DM.TempPath = dir;
            DM.TheoryPath = dir + "theory" + Path.DirectorySeparatorChar;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MessageShowsInHistoryAndPopUp()
        {
            using (var view = new MessageViewForm(new Point(900, 700)))
            {
                view.Show();
                Task.Run(() => DM.PubMessage("模块扫描完成", MessageState.WARN)).Wait();
                ListView list = Find<ListView>(view, "listView");
                Assert.True(WebStandIn.Pump(() => list.Items.Count == 1));
                Assert.Equal("模块扫描完成", list.Items[0].SubItems[2].Text);
                Assert.Equal(new Point(900 - view.Width, 700 - view.Height), view.Location);

                // Closed by the user it only hides, so MainForm's toggle can show it again.
                view.Tag = 1;
                view.Close();
                Assert.False(view.IsDisposed || view.Visible);
                Assert.Null(view.Tag);
            }
            MessageForm.Show(LoadMode.Error, "账号被其他人登录!");
            Form pop = Application.OpenForms.OfType<MessageForm>().Single();
            Assert.True(pop.Visible);
            Assert.Equal("账号被其他人登录!", Find<Label>(pop, "labelMsg").Text);
            Find<Button>(pop, "buttonOk").PerformClick();
            Assert.Empty(Application.OpenForms.OfType<MessageForm>());
        }

        [Fact]
        public void SettingChangedInAppConfigFormIsInConfigIni()
        {
            using (var form = new AppConfigForm())
            {
                form.Show();
                DataGridView grid = Find<DataGridView>(form, "grid");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => "orgId".Equals(r.Cells[1].Value));
                Assert.True(grid.Rows.Cast<DataGridViewRow>().Single(r => "version".Equals(r.Cells[1].Value)).ReadOnly);
                row.Cells[2].Value = "5";
                Find<Button>(form, "buttonSave").PerformClick();
                Assert.Equal("5", ConfigUtil.GetValue("Static", "orgId"));
                Assert.Contains("orgId=5", File.ReadAllLines(Path.Combine(TestEnv.Dir, "config.ini")));
                Assert.Equal("已保存1项设置，重启客户端后生效。", Find<Label>(form, "labelInfo").Text);
                ConfigUtil.Save("Static", "orgId", "1");
            }
        }

        [Fact]
        public void WebsiteOpensInTheOsOpener()
        {
            // xdg-open with no desktop hands the address to $BROWSER, here a script that records it.
            string script = Path.Combine(TestEnv.Dir, "browser.sh"), log = Path.Combine(TestEnv.Dir, "browser.log");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" '" + log + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", script);
            using (var form = new GoWebForm())
            {
                form.Show();
                Find<ListView>(form, "listView").Items[0].Selected = true;
                Find<Button>(form, "buttonOpen").PerformClick();
                Assert.True(WebStandIn.Pump(() => File.Exists(log)));
                Assert.Equal(ConfigUtil.GetValue("Static", "officalWebSite"), File.ReadAllText(log).Trim());
            }
        }

        [Fact]
        public void UpgradeStartsOnlyWhenTheServerVersionIsNewer()
        {
            string current = ConfigUtil.GetValue("Static", "version");
            web.Write("client/files/alrera-update.txt", "new build");
            web.Write("client/files/imgs/new.txt", "new image");
            try
            {
                web.Write("client/version.txt", current);
                using (var form = new ClientUpgradeForm())
                {
                    form.Show();
                    Label info = Find<Label>(form, "labelInfo");
                    Assert.True(WebStandIn.Pump(() => info.Text.StartsWith("已是最新版本")));
                    Assert.False(Find<Button>(form, "buttonUpgrade").Enabled);
                }
                Assert.False(File.Exists(Path.Combine(TestEnv.Dir, "alrera-update.txt")));

                web.Write("client/version.txt", "EB-CV9.0.0");
                using (var form = new ClientUpgradeForm())
                {
                    form.Show();
                    Button upgrade = Find<Button>(form, "buttonUpgrade");
                    Assert.True(WebStandIn.Pump(() => upgrade.Enabled));
                    upgrade.PerformClick();
                    Label info = Find<Label>(form, "labelInfo");
                    Assert.True(WebStandIn.Pump(() => info.Text.StartsWith("升级完成")));
                }
                Assert.Equal("new build", File.ReadAllText(Path.Combine(TestEnv.Dir, "alrera-update.txt")));
                Assert.Equal("new image", File.ReadAllText(Path.Combine(TestEnv.Dir, "imgs", "new.txt")));
                Assert.Equal("EB-CV9.0.0", ConfigUtil.GetValue("Static", "version"));
            }
            finally
            {
                ConfigUtil.Save("Static", "version", current);
                File.Delete(Path.Combine(TestEnv.Dir, "alrera-update.txt"));
                File.Delete(Path.Combine(TestEnv.Dir, "imgs", "new.txt"));
                Directory.Delete(Path.Combine(web.Data, "client", "files"), true);
            }
        }

        [Fact]
        public void ProjectsAreUpdatedFromTheStandInsZip()
        {
            DBUtil.Instance().SavePros(new System.Collections.Generic.List<ProjectInfo> { new ProjectInfo { Id = "99", ProName = "旧实验", ProCode = "OLD" } });
            Directory.CreateDirectory(DM.TheoryPath);
            File.WriteAllText(DM.TheoryPath + "old.pdf", "old");
            web.Write("project/lab_pro.json",
                "[{\"Id\":\"1\",\"ProCode\":\"P1\",\"ProName\":\"共射放大电路\",\"ProType\":\"0\",\"GuideBook\":\"p1.pdf\",\"TheoryImg\":\"p1.png\"}," +
                "{\"Id\":\"2\",\"ProCode\":\"P2\",\"ProName\":\"RC滤波\",\"ProType\":\"1\"}]");
            web.Write("project/p1.pdf", "guide");
            using (var form = new UpProjectForm())
            {
                form.Show();
                Find<Button>(form, "button1").PerformClick();
                Label label = Find<Label>(form, "label1");
                Assert.True(WebStandIn.Pump(() => label.Text.StartsWith("更新")));
                Assert.Equal("更新成功！共2个实验项目", label.Text);
                // the download is deleted after the worker's last step, so the form stays open until then
                Assert.True(WebStandIn.Pump(() => Directory.GetFiles(TestEnv.Dir, "*.zip").Length == 0));
            }
            var pros = DBUtil.Instance().GetProjectInfos(null);
            Assert.Equal(new[] { "共射放大电路", "RC滤波" }, pros.Select(p => p.ProName));
            Assert.Equal("p1.pdf", pros[0].GuideBook);
            Assert.Equal("guide", File.ReadAllText(DM.TheoryPath + "p1.pdf"));
            Assert.False(File.Exists(DM.TheoryPath + "old.pdf"));
        }
    }
}

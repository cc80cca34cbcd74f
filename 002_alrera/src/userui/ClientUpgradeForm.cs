using eboxcore.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 在线升级：比较本客户端与服务器的版本，服务器较新时可升级（updateUtil下载update_c.xml及其列出的文件）
    /// </summary>
    public class ClientUpgradeForm : Form
    {
        private string serverVersion;

        public ClientUpgradeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Compares "EB-CVa.b.c" versions segment by segment, as the start-up check in MainForm
        /// does; versions of different lengths are not comparable.
        /// </summary>
        private static bool IsNewer(string curr, string server)
        {
            string[] a = curr.Replace("EB-CV", "").Split('.');
            string[] b = server.Replace("EB-CV", "").Split('.');
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                int x = int.Parse(a[i]), y = int.Parse(b[i]);
                if (x != y) return x < y;
            }
            return false;
        }

        private void ClientUpgradeForm_Load(object sender, EventArgs e)
        {
            string curr = ConfigUtil.GetValue("Static", "version");
            labelVersion.Text = "当前版本：" + curr;
            labelInfo.Text = "正在检查服务器版本...";
            Task.Factory.StartNew(() =>
            {
                string text;
                bool newer = false;
                try
                {
                    serverVersion = CheckVersionForm.GetServerVersion();
                    newer = IsNewer(curr, serverVersion);
                    text = newer ? "发现新版本：" + serverVersion : "已是最新版本（服务器版本：" + serverVersion + "）";
                }
                catch (Exception ex)
                {
                    text = "检查版本失败！" + ex.Message;
                }
                BeginInvoke(new Action(() =>
                {
                    labelInfo.Text = text;
                    buttonUpgrade.Enabled = newer;
                }));
            });
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            buttonUpgrade.Enabled = false;
            progressBar.Visible = true;
            labelInfo.Text = "正在升级到" + serverVersion + "...";
            string url = ConfigUtil.GetValue("Config", "upClient").Split(new string[] { ",$" }, StringSplitOptions.None)[1] + "?fileName=";
            Task.Factory.StartNew(() =>
            {
                bool ok = new updateUtil(url, "update_c.xml", updateUtil.updateType.WinForm, serverVersion).updater_Stat();
                BeginInvoke(new Action(() =>
                {
                    progressBar.Visible = false;
                    labelInfo.Text = ok ? "升级完成，重启客户端后生效。" : "升级失败！";
                    if (ok) labelVersion.Text = "当前版本：" + serverVersion;
                    else buttonUpgrade.Enabled = true;
                }));
            });
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelVersion = new Label();
            this.labelInfo = new Label();
            this.buttonUpgrade = new Button();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new Point(20, 20);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(320, 20);
            this.labelVersion.TabIndex = 0;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new Point(20, 50);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(320, 40);
            this.labelInfo.TabIndex = 1;
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.Enabled = false;
            this.buttonUpgrade.Location = new Point(130, 100);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new Size(100, 30);
            this.buttonUpgrade.TabIndex = 2;
            this.buttonUpgrade.Text = "升级";
            this.buttonUpgrade.UseVisualStyleBackColor = true;
            this.buttonUpgrade.Click += new EventHandler(this.buttonUpgrade_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(0, 143);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(360, 12);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 3;
            this.progressBar.Visible = false;
            // 
            // ClientUpgradeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 155);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonUpgrade);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelVersion);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientUpgradeForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "在线升级";
            this.Load += new EventHandler(this.ClientUpgradeForm_Load);
            this.ResumeLayout(false);
        }

        private Label labelVersion;
        private Label labelInfo;
        private Button buttonUpgrade;
        private ProgressBar progressBar;
    }
}

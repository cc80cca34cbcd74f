using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 版本信息：本客户端的版本（[Static]version）和服务器上的最新版本（[Config]clientVersion）
    /// </summary>
    public class CheckVersionForm : Form
    {
        public CheckVersionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 向服务器查询最新版本号，失败时抛出异常
        /// </summary>
        internal static string GetServerVersion()
        {
            string json = HttpUtil.Post(ConfigUtil.GetValue("clientVersion", true), new Dictionary<string, string>());
            R r = JsonUtil.toObj<R>(json);
            if (r.Code != 200) throw new Exception(r.Msg);
            return r.Msg;
        }

        private void CheckVersionForm_Load(object sender, EventArgs e)
        {
            labelClient.Text = "客户端版本：" + ConfigUtil.GetValue("Static", "version");
            labelServer.Text = "服务器版本：正在查询...";
            Task.Factory.StartNew(() =>
            {
                string text;
                try
                {
                    text = "服务器版本：" + GetServerVersion();
                }
                catch (Exception ex)
                {
                    text = "服务器版本：查询失败（" + ex.Message + "）";
                }
                if (!IsDisposed) BeginInvoke(new Action(() => labelServer.Text = text));
            });
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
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
            this.labelClient = new Label();
            this.labelServer = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // labelClient
            // 
            this.labelClient.Location = new Point(20, 20);
            this.labelClient.Name = "labelClient";
            this.labelClient.Size = new Size(320, 20);
            this.labelClient.TabIndex = 0;
            // 
            // labelServer
            // 
            this.labelServer.Location = new Point(20, 50);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new Size(320, 40);
            this.labelServer.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(138, 100);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(84, 28);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // CheckVersionForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 140);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.labelClient);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckVersionForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "版本信息";
            this.Load += new EventHandler(this.CheckVersionForm_Load);
            this.ResumeLayout(false);
        }

        private Label labelClient;
        private Label labelServer;
        private Button buttonOk;
    }
}

using alrera.protocol;
using eboxcore.model;
using eboxcore.route;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// E-Box下发：显示当前E-Box，打开时即向它发送重置命令和当前画布的线路（api 400），
    /// 使E-Box与画布一致；失败时可重新下发
    /// </summary>
    public class EboxIssueForm : Form
    {
        public EboxIssueForm()
        {
            InitializeComponent();
        }

        private void EboxIssueForm_Shown(object sender, EventArgs e)
        {
            if (DM.Ebox == null)
            {
                labelBox.Text = "未选择E-Box";
                Info("请先选择Box设备！", Color.Red);
                return;
            }
            labelBox.Text = "E-Box：" + DM.Ebox.Id;
            Issue();
        }

        private void Issue()
        {
            buttonIssue.Enabled = false;
            Info("正在重置E-Box并下发线路...", Color.Black);
            byte[] cmds = ArrayUtil.Merge(ByteCmdManager.Instance.GetResetCmd(), ByteCmdManager.Instance.GenerateCmd());
            TCPMessage req400 = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, cmds);
            req400.Response = new Action<TCPMessage>(delegate (TCPMessage resp)
            {
                if (IsDisposed) return;
                BeginInvoke(new Action(() =>
                {
                    if (resp != null)
                    {
                        DM.SendState = false;
                        Info("下发成功！", Color.Black);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        Info("下发失败，请检查E-Box后重新下发！", Color.Red);
                        buttonIssue.Enabled = true;
                    }
                }));
            });
            MessageContext.Instance.Send(req400);
        }

        private void Info(string msg, Color color)
        {
            labelInfo.ForeColor = color;
            labelInfo.Text = msg;
        }

        private void buttonIssue_Click(object sender, EventArgs e)
        {
            Issue();
        }

        private void buttonClose_Click(object sender, EventArgs e)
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
            this.labelBox = new Label();
            this.labelInfo = new Label();
            this.buttonIssue = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // labelBox
            // 
            this.labelBox.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.labelBox.Location = new Point(20, 20);
            this.labelBox.Name = "labelBox";
            this.labelBox.Size = new Size(320, 24);
            this.labelBox.TabIndex = 0;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new Point(20, 54);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(320, 36);
            this.labelInfo.TabIndex = 1;
            // 
            // buttonIssue
            // 
            this.buttonIssue.Enabled = false;
            this.buttonIssue.Location = new Point(170, 100);
            this.buttonIssue.Name = "buttonIssue";
            this.buttonIssue.Size = new Size(84, 28);
            this.buttonIssue.TabIndex = 2;
            this.buttonIssue.Text = "重新下发";
            this.buttonIssue.UseVisualStyleBackColor = true;
            this.buttonIssue.Click += new EventHandler(this.buttonIssue_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(260, 100);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(80, 28);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // EboxIssueForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 140);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonIssue);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EboxIssueForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "E-Box下发";
            this.Shown += new EventHandler(this.EboxIssueForm_Shown);
            this.ResumeLayout(false);
        }

        private Label labelBox;
        private Label labelInfo;
        private Button buttonIssue;
        private Button buttonClose;
    }
}

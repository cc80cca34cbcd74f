using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 弹出消息（DM.PubPopMessage）：屏幕右下角的小窗口，点“确定”关闭
    /// </summary>
    public class MessageForm : Form
    {
        /// <summary>
        /// 显示一条弹出消息，不阻塞调用者
        /// </summary>
        public static void Show(LoadMode mode, string msg)
        {
            new MessageForm(mode, msg).Show();
        }

        public MessageForm(LoadMode mode, string msg)
        {
            InitializeComponent();
            Text = mode == LoadMode.Warning ? "警告" : (mode == LoadMode.Error ? "错误" : "提示");
            labelMsg.ForeColor = mode == LoadMode.Warning ? Color.Brown : (mode == LoadMode.Error ? Color.Red : Color.Black);
            labelMsg.Text = msg;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 8, area.Bottom - Height - 8);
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
            this.labelMsg = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // labelMsg
            // 
            this.labelMsg.Location = new Point(12, 12);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new Size(296, 80);
            this.labelMsg.TabIndex = 0;
            this.labelMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(118, 100);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(84, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // MessageForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 140);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelMsg);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private Label labelMsg;
        private Button buttonOk;
    }
}

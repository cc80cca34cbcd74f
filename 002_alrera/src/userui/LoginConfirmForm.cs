using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 账号在别处登录的确认框：“继续使用”返回OK并保留会话，“退出”或关闭窗口则MainForm关闭
    /// </summary>
    public class LoginConfirmForm : Form
    {
        /// <summary>
        /// True while a confirmation is being handled, so repeated notifications open one dialog.
        /// </summary>
        public static bool isHandlering = false;

        public LoginConfirmForm()
        {
            InitializeComponent();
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
            this.buttonExit = new Button();
            this.SuspendLayout();
            // 
            // labelMsg
            // 
            this.labelMsg.Location = new Point(12, 12);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new Size(296, 70);
            this.labelMsg.TabIndex = 0;
            this.labelMsg.Text = "您的账号已在其他地方登录！\r\n继续使用本客户端，还是退出？";
            this.labelMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(62, 92);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(84, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "继续使用";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = DialogResult.Cancel;
            this.buttonExit.Location = new Point(174, 92);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(84, 28);
            this.buttonExit.TabIndex = 2;
            this.buttonExit.Text = "退出";
            this.buttonExit.UseVisualStyleBackColor = true;
            // 
            // LoginConfirmForm
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonExit;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 132);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelMsg);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginConfirmForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登录提醒";
            this.ResumeLayout(false);
        }

        private Label labelMsg;
        private Button buttonOk;
        private Button buttonExit;
    }
}

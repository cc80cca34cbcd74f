using eboxcore.model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 用户信息：the signed-in user (DM.User), the login mode and the box.
    /// </summary>
    public class UserInfoForm : Form
    {
        private readonly ToolStripMenuItem control;

        public UserInfoForm(ToolStripMenuItem control)
        {
            this.control = control;
            if (control != null) control.Enabled = false;
            InitializeComponent();
            labelInfo.Text = string.Format("账号：{0}\n姓名：{1}\n编号：{2}\n登录方式：{3}\nE-Box：{4}",
                DM.User.UserAccount, DM.User.UserName, DM.User.Id, DM.LoginState, DM.Ebox == null ? "未选择" : DM.Ebox.Id);
        }

        private void UserInfoForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (control != null) control.Enabled = true;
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
            this.labelInfo = new Label();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = DockStyle.Fill;
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new Padding(20);
            this.labelInfo.TabIndex = 0;
            // 
            // UserInfoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 150);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfoForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户信息";
            this.FormClosed += new FormClosedEventHandler(this.UserInfoForm_FormClosed);
            this.ResumeLayout(false);
        }

        private Label labelInfo;
    }
}

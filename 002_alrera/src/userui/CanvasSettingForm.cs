using eboxdraw.component;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 画布设置：the option the drawing code reads, DrawObj.IsDrawFootNo (pin numbers drawn on the
    /// components).
    /// </summary>
    public class CanvasSettingForm : Form
    {
        public CanvasSettingForm()
        {
            InitializeComponent();
            checkFootNo.Checked = DrawObj.IsDrawFootNo;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DrawObj.IsDrawFootNo = checkFootNo.Checked;
            if (Owner != null) Owner.Refresh();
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
            this.checkFootNo = new CheckBox();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // checkFootNo
            // 
            this.checkFootNo.AutoSize = true;
            this.checkFootNo.Location = new Point(20, 20);
            this.checkFootNo.Name = "checkFootNo";
            this.checkFootNo.TabIndex = 0;
            this.checkFootNo.Text = "显示器件引脚编号";
            this.checkFootNo.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(137, 56);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 26);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // CanvasSettingForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(224, 94);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkFootNo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CanvasSettingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "画布设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CheckBox checkFootNo;
        private Button buttonOk;
    }
}

using eboxcore.model;
using eboxdraw.component;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 器件详情：a canvas component's name, value, module and position on the box, its pins and
    /// the box nodes they reach, with its symbol and the item's theory picture (DM.LibaryPath) if any.
    /// </summary>
    public class CmptDetailForm : Form
    {
        public CmptDetailForm(DrawCmpt cmpt)
        {
            InitializeComponent();
            Text = "器件详情 - " + cmpt.Name;
            CmptMt mt = cmpt.Tag as CmptMt;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("名称：" + cmpt.Name);
            sb.AppendLine("参数：" + cmpt.Value + cmpt.Unit);
            if (mt != null)
            {
                sb.AppendLine("器件：" + mt.Item.ItemName);
                if (mt.Info != null)
                    sb.AppendLine(string.Format("模块：{0}（位置{1}）", mt.Info.Module.ModuleName, mt.Info.Pos));
            }
            sb.AppendLine("引脚：" + string.Join("，", cmpt.DrawFoots.Select(f => f.Index + "→" + f.NodeIndex)));
            labelInfo.Text = sb.ToString();
            Image image = cmpt.GetPreview(1f);
            if (mt != null && !string.IsNullOrEmpty(mt.Item.TheoryImg) && File.Exists(Path.Combine(DM.LibaryPath, mt.Item.TheoryImg)))
            {
                using (Image file = Image.FromFile(Path.Combine(DM.LibaryPath, mt.Item.TheoryImg)))
                    image = new Bitmap(file);
            }
            pictureBox.Image = image;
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
            this.pictureBox = new PictureBox();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(236, 150);
            this.labelInfo.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.White;
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox.Location = new Point(254, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(150, 150);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            // 
            // CmptDetailForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(416, 174);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CmptDetailForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "器件详情";
            this.ResumeLayout(false);
        }

        private Label labelInfo;
        private PictureBox pictureBox;
    }
}

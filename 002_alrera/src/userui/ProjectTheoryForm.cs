using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 原理图：the current project's theory picture, scrollable at its own size.
    /// </summary>
    public class ProjectTheoryForm : Form
    {
        public ProjectTheoryForm(Image image)
        {
            InitializeComponent();
            pictureBox.Image = image;
            pictureBox.Size = image.Size;
        }

        private void ProjectTheoryForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The image holds its file open (Image.FromFile) until it is disposed.
            pictureBox.Image?.Dispose();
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
            this.panel = new Panel();
            this.pictureBox = new PictureBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.BackColor = Color.White;
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Name = "panel";
            this.panel.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // ProjectTheoryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 560);
            this.Controls.Add(this.panel);
            this.Name = "ProjectTheoryForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "原理图";
            this.FormClosed += new FormClosedEventHandler(this.ProjectTheoryForm_FormClosed);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panel;
        private PictureBox pictureBox;
    }
}

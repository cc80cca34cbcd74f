using alrera.model;
using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using seldeto.userui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 保存模板：the canvas, wires included, as a named template of the current project in the
    /// user's folder (PickTemplateForm.UserTemplatePath), where PickTemplateForm lists it.
    /// </summary>
    public class SaveUserTemplateForm : Form
    {
        private readonly DrawCanvas canvas;

        public SaveUserTemplateForm(DrawCanvas canvas)
        {
            this.canvas = canvas;
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = textName.Text.Trim();
            if (name.Length == 0)
            {
                labelMsg.Text = "请输入模板名称！";
                return;
            }
            try
            {
                UserTemplate ut = new UserTemplate
                {
                    Id = Guid.NewGuid().ToString("N"),
                    ProjectId = DM.Project.Id,
                    DateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    TemplateName = name,
                    SaveLine = true,
                    CanvasSnap = canvas.ToBitmap(true),
                    Template = SaveProjectForm.DetectedCanvasData(canvas, true)
                };
                JsonUtil.SaveBinary(ut, Path.Combine(PickTemplateForm.UserTemplatePath(DM.Project.Id), ut.Id + ".tpl"));
                DM.PubMessage("模板已保存！", MessageState.Ok);
                Close();
            }
            catch (Exception ex)
            {
                labelMsg.Text = "模板保存失败！";
                DM.PubMessage("模板保存失败！" + ex.Message, MessageState.Error);
            }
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
            this.label1 = new Label();
            this.textName = new TextBox();
            this.buttonSave = new Button();
            this.labelMsg = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "模板名称：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textName
            // 
            this.textName.Location = new Point(88, 20);
            this.textName.Name = "textName";
            this.textName.Size = new Size(200, 21);
            this.textName.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(213, 56);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 26);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // labelMsg
            // 
            this.labelMsg.ForeColor = Color.Red;
            this.labelMsg.Location = new Point(12, 60);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new Size(190, 21);
            this.labelMsg.TabIndex = 3;
            // 
            // SaveUserTemplateForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(304, 94);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveUserTemplateForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "保存模板";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox textName;
        private Button buttonSave;
        private Label labelMsg;
    }
}

using eboxcore.model;
using eboxcore.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 选择实验：the projects of sys.db (DBUtil.GetProjectInfos); the picked one, named by the user,
    /// is stored as an experiment record (SaveProd gives its RecordId) and becomes DM.Project, which
    /// raises PickProjectEvent.
    /// </summary>
    public class PickProjectForm : Form
    {
        private readonly ToolStripMenuItem control;

        public PickProjectForm(ToolStripMenuItem control)
        {
            this.control = control;
            if (control != null) control.Enabled = false;
            InitializeComponent();
        }

        private void PickProjectForm_Load(object sender, EventArgs e)
        {
            foreach (ProjectInfo pro in DBUtil.Instance().GetProjectInfos(null))
            {
                ListViewItem row = new ListViewItem(new[] { pro.ProCode, pro.ProName });
                row.Tag = pro;
                listView.Items.Add(row);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                labelMsg.Text = "请选择实验项目！";
                return;
            }
            if (textName.Text.Trim().Length == 0)
            {
                labelMsg.Text = "请输入实验名称！";
                return;
            }
            ProjectInfo pro = listView.SelectedItems[0].Tag as ProjectInfo;
            pro.DefName = textName.Text.Trim();
            pro.CreateBy = DM.User.Id;
            pro.Content = "";
            pro.Completed = 0;
            pro.MonitorTemplate = DBUtil.Instance().GetMonitorTemplate(pro.Id);
            DBUtil.Instance().SaveProd(pro);
            DM.Project = pro;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void PickProjectForm_FormClosed(object sender, FormClosedEventArgs e)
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
            this.listView = new ListView();
            this.label1 = new Label();
            this.textName = new TextBox();
            this.buttonOk = new Button();
            this.labelMsg = new Label();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("编号", 100);
            this.listView.Columns.Add("实验项目", 290);
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(12, 12);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(420, 240);
            this.listView.TabIndex = 0;
            this.listView.View = View.Details;
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 262);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "实验名称：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textName
            // 
            this.textName.Location = new Point(88, 262);
            this.textName.Name = "textName";
            this.textName.Size = new Size(344, 21);
            this.textName.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(357, 294);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 26);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "开始实验";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // labelMsg
            // 
            this.labelMsg.ForeColor = Color.Red;
            this.labelMsg.Location = new Point(12, 298);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new Size(330, 21);
            this.labelMsg.TabIndex = 4;
            // 
            // PickProjectForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 332);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PickProjectForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择实验";
            this.FormClosed += new FormClosedEventHandler(this.PickProjectForm_FormClosed);
            this.Load += new EventHandler(this.PickProjectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ListView listView;
        private Label label1;
        private TextBox textName;
        private Button buttonOk;
        private Label labelMsg;
    }
}

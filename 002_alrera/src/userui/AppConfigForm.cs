using eboxcore.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 系统设置：config.ini中的每个设置（节、键、值），修改后用ConfigUtil保存。
    /// 版本号由升级写入，这里只读
    /// </summary>
    public class AppConfigForm : Form
    {
        public AppConfigForm()
        {
            InitializeComponent();
        }

        private void AppConfigForm_Load(object sender, EventArgs e)
        {
            string path = Path.Combine(Environment.CurrentDirectory, "config.ini");
            if (!File.Exists(path)) return;
            string section = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (section != null && !line.StartsWith(";") && line.IndexOf('=') > 0)
                {
                    string key = line.Substring(0, line.IndexOf('=')).Trim();
                    int row = grid.Rows.Add(section, key, ConfigUtil.GetValue(section, key));
                    // The value that was read stays in Tag, so only changed rows are saved.
                    grid.Rows[row].Tag = grid.Rows[row].Cells[2].Value;
                    if (section == "Static" && key == "version") grid.Rows[row].ReadOnly = true;
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            int count = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                string val = Convert.ToString(row.Cells[2].Value);
                if (val == Convert.ToString(row.Tag)) continue;
                if (!ConfigUtil.Save(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value), val))
                {
                    labelInfo.ForeColor = Color.Red;
                    labelInfo.Text = "保存失败：" + row.Cells[1].Value;
                    return;
                }
                row.Tag = val;
                count++;
            }
            labelInfo.ForeColor = Color.Black;
            labelInfo.Text = count > 0 ? string.Format("已保存{0}项设置，重启客户端后生效。", count) : "没有修改。";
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
            this.grid = new DataGridView();
            this.columnSection = new DataGridViewTextBoxColumn();
            this.columnKey = new DataGridViewTextBoxColumn();
            this.columnValue = new DataGridViewTextBoxColumn();
            this.buttonSave = new Button();
            this.buttonClose = new Button();
            this.labelInfo = new Label();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.columnSection, this.columnKey, this.columnValue });
            this.grid.Location = new Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new Size(560, 300);
            this.grid.TabIndex = 0;
            this.columnSection.HeaderText = "节";
            this.columnSection.ReadOnly = true;
            this.columnSection.Width = 70;
            this.columnKey.HeaderText = "设置项";
            this.columnKey.ReadOnly = true;
            this.columnKey.Width = 130;
            this.columnValue.HeaderText = "值";
            this.columnValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonSave.Location = new Point(406, 322);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(80, 28);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Location = new Point(492, 322);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(80, 28);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelInfo.Location = new Point(12, 328);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(380, 18);
            this.labelInfo.TabIndex = 3;
            // 
            // AppConfigForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 361);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.grid);
            this.MinimizeBox = false;
            this.Name = "AppConfigForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new EventHandler(this.AppConfigForm_Load);
            ((ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView grid;
        private DataGridViewTextBoxColumn columnSection;
        private DataGridViewTextBoxColumn columnKey;
        private DataGridViewTextBoxColumn columnValue;
        private Button buttonSave;
        private Button buttonClose;
        private Label labelInfo;
    }
}

using eboxcore.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 网站：官网（[Static]officalWebSite）和[Config]下的各个地址（“名称,$网址”），双击或“打开”用系统浏览器打开
    /// </summary>
    public class GoWebForm : Form
    {
        public GoWebForm()
        {
            InitializeComponent();
        }

        private void GoWebForm_Load(object sender, EventArgs e)
        {
            string site = ConfigUtil.GetValue("Static", "officalWebSite");
            if (!string.IsNullOrEmpty(site)) listView.Items.Add(new ListViewItem(new string[] { "官方网站", site }));
            foreach (string key in ConfigUtil.GetKeys())
            {
                string[] parts = ConfigUtil.GetValue(key, false).Split(new string[] { ",$" }, StringSplitOptions.None);
                if (parts.Length == 2) listView.Items.Add(new ListViewItem(new string[] { parts[0], parts[1] }));
            }
        }

        private void Open(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            string url = listView.SelectedItems[0].SubItems[1].Text;
            try
            {
                ProcessUtil.Open(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "无法打开浏览器：" + ex.Message, "提示信息");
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
            this.listView = new ListView();
            this.columnName = new ColumnHeader();
            this.columnUrl = new ColumnHeader();
            this.buttonOpen = new Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.Columns.AddRange(new ColumnHeader[] { this.columnName, this.columnUrl });
            this.listView.FullRowSelect = true;
            this.listView.Location = new Point(12, 12);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(460, 200);
            this.listView.TabIndex = 0;
            this.listView.View = View.Details;
            this.listView.DoubleClick += new EventHandler(this.Open);
            this.columnName.Text = "名称";
            this.columnName.Width = 110;
            this.columnUrl.Text = "网址";
            this.columnUrl.Width = 330;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOpen.Location = new Point(392, 220);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new Size(80, 28);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "打开";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new EventHandler(this.Open);
            // 
            // GoWebForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 258);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.listView);
            this.MinimizeBox = false;
            this.Name = "GoWebForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "网站";
            this.Load += new EventHandler(this.GoWebForm_Load);
            this.ResumeLayout(false);
        }

        private ListView listView;
        private ColumnHeader columnName;
        private ColumnHeader columnUrl;
        private Button buttonOpen;
    }
}

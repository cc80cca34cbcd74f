using alrera.model;
using alrera.usercontrol;
using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 我的实验：the user's experiment records (DBUtil.GetProds, ten a page, GetProdsCnt). Opening
    /// one makes it the current project (DM.Project, with its project's theory, guide book and
    /// templates) and puts its saved circuit (UserPath/projectrecord/&lt;RecordId&gt;.tpl, written by
    /// SaveProjectForm) back on the canvas; delete removes the record and its circuit.
    /// </summary>
    public class UserProjectForm : Form
    {
        private const int Rows = 10;
        private readonly MainForm mainForm;
        private readonly MenuAccordion acdMenu;
        private readonly DrawCanvas canvas;
        private int page = 1;

        public UserProjectForm(MainForm mainForm, MenuAccordion acdMenu, DrawCanvas canvas)
        {
            this.mainForm = mainForm;
            this.acdMenu = acdMenu;
            this.canvas = canvas;
            InitializeComponent();
        }

        private int Pages
        {
            get { return Math.Max(1, (DBUtil.Instance().GetProdsCnt(DM.User.Id) + Rows - 1) / Rows); }
        }

        private void LoadPage()
        {
            page = Math.Max(1, Math.Min(page, Pages));
            listView.Items.Clear();
            foreach (ProjectInfo prod in DBUtil.Instance().GetProds(DM.User.Id, page, Rows))
            {
                long date;
                string created = long.TryParse(prod.CreateDate, out date) ? DateUtil.ConvertLongToDateTime(date).ToString("yyyy-MM-dd HH:mm") : prod.CreateDate;
                ListViewItem row = new ListViewItem(new[] { prod.DefName, prod.ProName, created, prod.Completed == 1 ? "是" : "否" });
                row.Tag = prod;
                listView.Items.Add(row);
            }
            labelPage.Text = string.Format("{0}/{1}", page, Pages);
        }

        private ProjectInfo Selected
        {
            get { return listView.SelectedItems.Count == 0 ? null : listView.SelectedItems[0].Tag as ProjectInfo; }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            ProjectInfo prod = Selected;
            if (prod == null) return;
            ProjectInfo pro = DBUtil.Instance().GetProjectInfos(null).FirstOrDefault(p => p.Id == prod.Id);
            if (pro != null)
            {
                prod.ProCode = pro.ProCode;
                prod.ProType = pro.ProType;
                prod.TheoryImg = pro.TheoryImg;
                prod.GuideBook = pro.GuideBook;
                prod.ProTemplate = pro.ProTemplate;
                prod.MonitorTemplate = DBUtil.Instance().GetMonitorTemplate(pro.Id);
            }
            string file = Path.Combine(DM.UserPath, "projectrecord", prod.RecordId + ".tpl");
            if (File.Exists(file))
            {
                UserTemplate ut = JsonUtil.BinaryToObj<UserTemplate>(file);
                var missing = PickTemplateForm.PutOnCanvas(ut.Template, acdMenu, canvas);
                if (missing.Count > 0)
                    DM.PubMessage("实验中的器件未找到（请先扫描模块）：" + string.Join("，", missing), MessageState.WARN);
                DM.SendState = true;
            }
            DM.Project = prod;
            Close();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            ProjectInfo prod = Selected;
            if (prod == null) return;
            if (MessageBox.Show(mainForm, "确定删除实验“" + prod.DefName + "”吗？", "确认信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DBUtil.Instance().DelProd(prod.RecordId);
            File.Delete(Path.Combine(DM.UserPath, "projectrecord", prod.RecordId + ".tpl"));
            LoadPage();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            page--;
            LoadPage();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            page++;
            LoadPage();
        }

        private void UserProjectForm_Load(object sender, EventArgs e)
        {
            LoadPage();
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
            this.buttonPrev = new Button();
            this.labelPage = new Label();
            this.buttonNext = new Button();
            this.buttonDelete = new Button();
            this.buttonOpen = new Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("实验名称", 180);
            this.listView.Columns.Add("实验项目", 150);
            this.listView.Columns.Add("创建时间", 120);
            this.listView.Columns.Add("完成", 50);
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(12, 12);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(520, 260);
            this.listView.TabIndex = 0;
            this.listView.View = View.Details;
            this.listView.DoubleClick += new EventHandler(this.buttonOpen_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Location = new Point(12, 282);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new Size(60, 26);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.Text = "上一页";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new EventHandler(this.buttonPrev_Click);
            // 
            // labelPage
            // 
            this.labelPage.Location = new Point(78, 282);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new Size(60, 26);
            this.labelPage.TabIndex = 2;
            this.labelPage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new Point(144, 282);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(60, 26);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = "下一页";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new Point(376, 282);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(75, 26);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "删除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new Point(457, 282);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new Size(75, 26);
            this.buttonOpen.TabIndex = 5;
            this.buttonOpen.Text = "打开";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
            // 
            // UserProjectForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 320);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.listView);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserProjectForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "我的实验";
            this.Load += new EventHandler(this.UserProjectForm_Load);
            this.ResumeLayout(false);
        }

        private ListView listView;
        private Button buttonPrev;
        private Label labelPage;
        private Button buttonNext;
        private Button buttonDelete;
        private Button buttonOpen;
    }
}

using alrera.model;
using alrera.usercontrol;
using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 实验模板：the current project's own templates (ProjectInfo.ProTemplate, a JSON list of
    /// ProUserTemplate whose TemplateFile is a .tpl in DM.TheoryPath) and the ones the user saved
    /// for it (SaveUserTemplateForm, UserPath/account/template/projectId/*.tpl). Picking one puts its
    /// components, taken from the accordion, and its wires on the canvas.
    /// </summary>
    public class PickTemplateForm : Form
    {
        private readonly ToolStripItem control;
        private readonly MenuAccordion acdMenu;
        private readonly DrawCanvas canvas;

        public PickTemplateForm(ToolStripItem control, MenuAccordion acdMenu, DrawCanvas canvas)
        {
            this.control = control;
            this.acdMenu = acdMenu;
            this.canvas = canvas;
            if (control != null) control.Enabled = false;
            InitializeComponent();
        }

        /// <summary>
        /// The folder of the user's templates of a project.
        /// </summary>
        public static string UserTemplatePath(string projectId)
        {
            return Path.Combine(DM.UserPath, DM.User.UserAccount, "template", projectId);
        }

        /// <summary>
        /// The project's templates, then the user's (newest first).
        /// </summary>
        public static List<ProUserTemplate> GetTemplates(ProjectInfo project)
        {
            List<ProUserTemplate> list = new List<ProUserTemplate>();
            if (!string.IsNullOrEmpty(project.ProTemplate))
            {
                foreach (ProUserTemplate t in JsonUtil.toObj<List<ProUserTemplate>>(project.ProTemplate))
                {
                    t.TemplateFile = Path.Combine(DM.TheoryPath, t.TemplateFile);
                    list.Add(t);
                }
            }
            string dir = UserTemplatePath(project.Id);
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*.tpl").OrderByDescending(f => File.GetLastWriteTime(f)))
                {
                    UserTemplate ut = JsonUtil.BinaryToObj<UserTemplate>(file);
                    list.Add(new ProUserTemplate { TemplateName = ut.TemplateName, TemplateFile = file, CreateDate = DateUtil.ConvertDateTimeToLong(File.GetLastWriteTime(file)) });
                }
            }
            return list;
        }

        /// <summary>
        /// Empties the canvas (through RemoveCmpt, so the accordion items come back), then places
        /// the template's components at zoom 1 and joins its wires. A component is the accordion's
        /// own: a module's by position, module and name, a rail or instrument by its class and name.
        /// Returns the names of the components that the accordion does not hold.
        /// </summary>
        public static List<string> PutOnCanvas(Template template, MenuAccordion acd, DrawCanvas canvas)
        {
            foreach (DrawCmpt c in canvas.CmptList.ToArray())
                canvas.RemoveCmpt(c);
            canvas.ScaleCanvas(1 - DrawCanvas.ScaleFactor, new Point(0, 0));
            canvas.DrawGridLines.OffsetX = template.OffsetX;
            canvas.DrawGridLines.OffsetY = template.OffsetY;
            List<string> missing = new List<string>();
            Dictionary<string, DrawCmpt> placed = new Dictionary<string, DrawCmpt>();
            foreach (TemplateModule m in template.Modules)
            {
                foreach (TemplateCmpt tc in m.CmptList.OrderBy(c => c.Index))
                {
                    DrawCmpt cmpt = FindCmpt(acd, m, tc);
                    if (cmpt == null || canvas.CmptList.Contains(cmpt))
                    {
                        missing.Add(m.Name + " " + tc.Name);
                        continue;
                    }
                    string[] xy = tc.Location.Split(',');
                    cmpt.OffsetX = Convert.ToSingle(xy[0]);
                    cmpt.OffsetY = Convert.ToSingle(xy[1]);
                    cmpt.Roate(tc.Direct);
                    cmpt.Index = tc.Index;
                    canvas.AddCmpt(cmpt);
                    placed[tc.Key] = cmpt;
                }
            }
            foreach (TemplateLine tl in template.Lines)
            {
                if (!placed.ContainsKey(tl.StartKey) || !placed.ContainsKey(tl.EndKey)) continue;
                DrawFoot f1 = placed[tl.StartKey].DrawFoots.FirstOrDefault(f => f.Index == tl.StartIndex);
                DrawFoot f2 = placed[tl.EndKey].DrawFoots.FirstOrDefault(f => f.Index == tl.EndIndex);
                DrawLine line = f1 == null || f2 == null ? null : canvas.AddLine(f1, f2);
                if (line != null) line.Color = Color.FromArgb(tl.Color);
            }
            canvas.Invalidate();
            return missing;
        }

        private static DrawCmpt FindCmpt(MenuAccordion acd, TemplateModule m, TemplateCmpt tc)
        {
            foreach (AcdItem group in acd.Groups)
            {
                CmptInfo info = group.Data as CmptInfo;
                if (m.Pos >= 0 && (info == null || info.Pos != m.Pos || info.Module.Id + "" != m.ModuleId)) continue;
                if (m.Pos < 0 && info != null) continue;
                foreach (AcdItem item in group.Items)
                {
                    if (m.Pos >= 0)
                    {
                        if ((item.Data as CmptMt)?.DisplayName == tc.Name) return acd.ToDrawCmpt(item);
                        continue;
                    }
                    DrawCmpt c = acd.ToDrawCmpt(item);
                    if (c != null && c.GetType().Name == tc.TypeName && (c is DrawVss || c.Name == tc.Name)) return c;
                }
            }
            return null;
        }

        private void PickTemplateForm_Load(object sender, EventArgs e)
        {
            Text = "实验模板 - " + DM.Project.ProName;
            foreach (ProUserTemplate t in GetTemplates(DM.Project))
            {
                ListViewItem row = new ListViewItem(new[] { t.TemplateName, t.Id == null ? "我的模板" : "实验模板",
                    t.CreateDate == null ? "" : DateUtil.ConvertLongToDateTime(t.CreateDate.Value).ToString("yyyy-MM-dd HH:mm") });
                row.Tag = t;
                listView.Items.Add(row);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            ProUserTemplate t = listView.SelectedItems[0].Tag as ProUserTemplate;
            try
            {
                UserTemplate ut = JsonUtil.BinaryToObj<UserTemplate>(t.TemplateFile);
                if (ut == null) throw new FileNotFoundException(t.TemplateFile);
                List<string> missing = PutOnCanvas(ut.Template, acdMenu, canvas);
                if (missing.Count > 0)
                    DM.PubMessage("模板中的器件未找到（请先扫描模块）：" + string.Join("，", missing), MessageState.WARN);
                else
                    DM.PubMessage("已载入模板：" + t.TemplateName, MessageState.NORMAL);
                DM.SendState = true;
                Close();
            }
            catch (Exception ex)
            {
                DM.PubMessage("模板载入失败！" + ex.Message, MessageState.ERROR);
            }
        }

        private void PickTemplateForm_FormClosed(object sender, FormClosedEventArgs e)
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
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("模板名称", 200);
            this.listView.Columns.Add("来源", 80);
            this.listView.Columns.Add("保存时间", 120);
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(12, 12);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(420, 260);
            this.listView.TabIndex = 0;
            this.listView.View = View.Details;
            this.listView.DoubleClick += new EventHandler(this.buttonOk_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(357, 282);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 26);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "载入";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // PickTemplateForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 320);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listView);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PickTemplateForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "实验模板";
            this.FormClosed += new FormClosedEventHandler(this.PickTemplateForm_FormClosed);
            this.Load += new EventHandler(this.PickTemplateForm_Load);
            this.ResumeLayout(false);
        }

        private ListView listView;
        private Button buttonOk;
    }
}

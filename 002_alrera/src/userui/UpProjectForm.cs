using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 更新实验项目：从服务器（[Config]upProject）下载或选择本地的zip，解压到理论文件夹（DM.TheoryPath：
    /// 原理图、指导书），其中每个 *_pro.json（ProjectInfo列表）写入sys.db的项目表，原有项目被替换
    /// </summary>
    public class UpProjectForm : Form
    {
        public UpProjectForm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string locaPath = DM.TempPath + Guid.NewGuid().ToString("N") + ".zip";
            label1.Visible = true;
            Info("正在下载文件... ");
            progressBar1.Visible = true;
            button1.Enabled = button2.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                if (!HttpUtil.Download(ConfigUtil.GetValue("upProject", true) + "?orgId=" + ConfigUtil.GetValue("Static", "orgId"), locaPath))
                {
                    Error("文件下载失败！");
                    return;
                }
                upgrade(locaPath);
                File.Delete(locaPath);
            });
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                label1.Visible = true;
                progressBar1.Visible = true;
                button1.Enabled = button2.Enabled = false;
                string file = openFileDialog.FileName;
                Task.Factory.StartNew(() => upgrade(file));
            }
        }

        /// <summary>
        /// Runs on a worker task: the theory folder and the project table are cleared, then filled
        /// from the zip.
        /// </summary>
        private void upgrade(string zipFile)
        {
            try
            {
                Info("正在删除原文件...");
                Directory.CreateDirectory(DM.TheoryPath);
                IOUtil.DelectDir(DM.TheoryPath);
                Info("正在解压文件...");
                IOUtil.ForUnZipFile(zipFile, DM.TheoryPath);
                Info("正在解析文件...");
                List<ProjectInfo> pros = new List<ProjectInfo>();
                foreach (string file in Directory.GetFiles(DM.TheoryPath, "*_pro.json"))
                {
                    pros.AddRange(JsonUtil.toObj<List<ProjectInfo>>(File.ReadAllText(file)));
                }
                DBUtil.Instance().ClearPro();
                DBUtil.Instance().SavePros(pros);
                Info(string.Format("更新成功！共{0}个实验项目", pros.Count));
            }
            catch (Exception ex)
            {
                Error("更新失败！" + ex.Message);
            }
            finally
            {
                this.Invoke(new Action(() =>
                {
                    progressBar1.Visible = false;
                    button1.Enabled = button2.Enabled = true;
                }));
            }
        }

        private void Info(string msg)
        {
            this.Invoke(new Action(() =>
            {
                label1.ForeColor = Color.Black;
                label1.Text = msg;
            }));
        }

        private void Error(string msg)
        {
            this.Invoke(new Action(() =>
            {
                label1.ForeColor = Color.Red;
                label1.Text = msg;
                progressBar1.Visible = false;
                button1.Enabled = button2.Enabled = true;
            }));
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
            this.button1 = new Button();
            this.button2 = new Button();
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.openFileDialog = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(101, 31);
            this.button1.Name = "button1";
            this.button1.Size = new Size(149, 46);
            this.button1.TabIndex = 1;
            this.button1.Text = "自动更新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(101, 83);
            this.button2.Name = "button2";
            this.button2.Size = new Size(149, 46);
            this.button2.TabIndex = 2;
            this.button2.Text = "使用文件更新";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 145);
            this.label1.Name = "label1";
            this.label1.Size = new Size(326, 23);
            this.label1.TabIndex = 3;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(0, 185);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(350, 12);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "压缩文件|*.zip";
            this.openFileDialog.Title = "选择实验项目文件";
            // 
            // UpProjectForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 197);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpProjectForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "更新实验项目";
            this.ResumeLayout(false);
        }

        private Button button1;
        private Button button2;
        private Label label1;
        private ProgressBar progressBar1;
        private OpenFileDialog openFileDialog;
    }
}

/*
 * Replaces the local component library from a zip, either downloaded from a configured URL or
 * chosen by the user. Both paths download or copy into a uniquely named zip under DM.TempPath,
 * disable both buttons, and run upgrade on a background task. upgrade deletes DM.LibaryPath and
 * clears the component tables, unzips the archive, and loads each module, mid, mt and item JSON
 * file into the database. It then re-enables the UI and deletes the temp zip. Info and Error post
 * status text to label1 through Invoke so the background task can call them.
 */
using eboxcore.model;
using eboxcore.route;
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera.toolui
{
    public class UpLibaryForm : Form
    {
        public UpLibaryForm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A GUID with hyphens removed gives a unique file name, so each run gets its own temp
            // zip.
            string locaPath = DM.TempPath + Guid.NewGuid().ToString().Replace("-", "") + ".zip";

            label1.Visible = true;
            Info("正在下载文件... ");
            progressBar1.Visible = true;
            button1.Enabled = false;
            button2.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                // The URL is the part after the first ",$" in the upLibary config value, with
                // orgId appended as a query. If Download returns false, the buttons are re-enabled
                // and upgrade is not run.
                if (!HttpUtil.Download(ConfigUtil.GetValue("upLibary", false).Split(new string[] { ",$" }, StringSplitOptions.None)[1] + "?orgId=" + ConfigUtil.GetValue("Static", "orgId"), locaPath))
                {
                    Error("文件下载失败！");
                    this.Invoke(new Action(() =>
                    {
                        button1.Enabled = true;
                        button2.Enabled = true;
                    }));
                    return;
                }
                upgrade(locaPath);
            });
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                label1.ForeColor = Color.Black;
                label1.Visible = true;
                progressBar1.Visible = true;
                string locaPath = DM.TempPath + Guid.NewGuid().ToString().Replace("-", "") + ".zip";
                try
                {
                    // If the copy fails, only the error is shown; the buttons have not been
                    // disabled yet, so they stay usable.
                    File.Copy(openFileDialog.FileName, locaPath);
                }
                catch (Exception ex)
                {
                    Error("更新失败！" + ex.Message);
                    return;
                }
                button1.Enabled = false;
                button2.Enabled = false;
                Task.Factory.StartNew(() =>
                {
                    // upgrade deletes the zip it is given, so a temp copy of the chosen file is
                    // passed and the user's file is kept.
                    upgrade(locaPath);
                });
            }
        }

        private void upgrade(string zipFile)
        {
            try
            {
                Info("正在删除原文件...");
                // Existing files and tables are removed before anything new is unpacked, so an
                // exception later in the try leaves only what was loaded before it, and Error
                // reports it.
                IOUtil.DelectDir(DM.LibaryPath);
                DBUtil.Instance().ClearCmpts();
                Info("正在解压文件...");
                IOUtil.ForUnZipFile(zipFile, DM.LibaryPath);
                Info("正在解析文件...");
                // Only top-level files are read. Names ending in one of the four suffixes are
                // loaded into the matching table, and all other files are ignored.
                string[] files = Directory.GetFiles(DM.LibaryPath);
                foreach (string file in files)
                {
                    if (file.EndsWith("_module.json"))
                    {
                        DBUtil.Instance().AddCmptModule(JsonUtil.toObj<List<CmptModule>>(File.ReadAllText(file)));
                    }
                    else if (file.EndsWith("_mid.json"))
                    {
                        DBUtil.Instance().AddCmptMid(JsonUtil.toObj<List<CmptMid>>(File.ReadAllText(file)));
                    }
                    else if (file.EndsWith("_mt.json"))
                    {
                        DBUtil.Instance().AddCmptMt(JsonUtil.toObj<List<CmptMt>>(File.ReadAllText(file)));
                    }
                    else if (file.EndsWith("_item.json"))
                    {
                        DBUtil.Instance().AddCmptItem(JsonUtil.toObj<List<CmptItem>>(File.ReadAllText(file)));
                    }
                }
                Info("更新成功！");
            }
            catch (Exception ex)
            {
                Error("更新失败！" + ex.Message);
            }
            finally
            {
                // The finally block runs on success and on failure, resetting the UI and then
                // deleting the temp zip passed in.
                this.Invoke(new Action(() =>
                {
                    progressBar1.Visible = false;
                    button1.Enabled = true;
                    button2.Enabled = true;
                }));
                File.Delete(zipFile);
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

        /// <summary>
        /// Unlike Info, Error also hides the progress bar, because it ends the operation.
        /// </summary>
        private void Error(string msg)
        {
            this.Invoke(new Action(() =>
            {
                label1.ForeColor = Color.Red;
                label1.Text = msg;
                progressBar1.Visible = false;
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
            this.openFileDialog.FileName = "openFileDialog";
            this.openFileDialog.Filter = "压缩文件|*.zip";
            this.openFileDialog.Title = "选择器件库文件";
            // 
            // UpLibaryForm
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
            this.Name = "UpLibaryForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "更新器件库";
            this.ResumeLayout(false);
        }

        private Button button1;
        private Button button2;
        private Label label1;
        private ProgressBar progressBar1;
        private OpenFileDialog openFileDialog;
    }
}

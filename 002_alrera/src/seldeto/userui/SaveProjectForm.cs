/*
 * Shows a dialog that previews the current drawing canvas and saves it as a user experiment
 * record. On load one tab gets a component panel built from the canvas component list and the
 * other gets a zoomable bitmap snapshot; the checkbox decides whether wires appear in the snapshot
 * and are written to the record. Clicking save fills a UserTemplate from DM's user and project,
 * converts the canvas into a Template of modules and lines, then writes a local file when offline
 * or uploads it otherwise. The toolbar button passed in is disabled from construction until the
 * form closes.
 */
using alrera.model;
using alrera.usercontrol;
using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace seldeto.userui
{
    /// <summary>
    /// 保存实验数据
    /// </summary>
    public class SaveProjectForm : Form
    {
        private UserTemplate userTemplate;
        private DrawCanvas canvas;
        private EboxAspect ebox;
        /// <summary>
        /// Snapshot shown in the picture tab; it is also the image stored in the record, so it
        /// follows the checkbox state at save time.
        /// </summary>
        private Bitmap canvasSnap;
        private PictureBox pb;
        private ToolStripButton control;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private CheckBox checkBox1;
        private Button saveButton;
        private IContainer components = null;
        /// <summary>
        /// control may be null; when given, it stays disabled until SaveProjectForm_FormClosed
        /// enables it again.
        /// </summary>
        public SaveProjectForm(DrawCanvas canvas,ToolStripButton control)
        {
            this.canvas = canvas;
            this.control=control;
            if(control!=null) { control.Enabled = false; }
            InitializeComponent();

        }

        private void SaveProjectForm_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before the focused child control, which the Ctrl copy
            // handler below depends on.
            KeyPreview=true;
            //创建UserTemplate对象
            userTemplate = new alrera.model.UserTemplate();
            //创建电路元器件面板
            ebox = new EboxAspect();
            // The panel gets the canvas's own component list, not a copy.
            ebox.CmptList = canvas.CmptList;
            ebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Controls.Add(ebox);

            //创建电路快照
            canvasSnap = this.canvas.ToBitmap(checkBox1.Checked);
            //创建PictureBox组件
            pb = new PictureBox();
            // Tag holds the current zoom factor for pictureBox_mousewheel, starting at 1.
            pb.Tag = 1;
            pb.BackgroundImageLayout = ImageLayout.Stretch;//设置缩放
            this.tabPage2.MouseWheel += pictureBox_mousewheel;
            // Fires on any key down while Control is held, Ctrl itself included, and copies the
            // currently shown image to the clipboard.
            this.KeyDown += (object s,KeyEventArgs eg) => {
                if ( (Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    System.Windows.Forms.Clipboard.SetDataObject(pb.BackgroundImage, true);
                }
            };
            pb.BorderStyle = BorderStyle.FixedSingle;//设置边框
            pb.BackgroundImage = canvasSnap;
            pb.Size = canvasSnap.Size;
            this.tabPage2.Controls.Add(pb);

        }


        /// <summary>
        /// 鼠标滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_mousewheel(object sender, MouseEventArgs e)
        {
            Image img = this.pb.BackgroundImage;
            if (img == null) return;
            // Tag starts as an int and later holds a double, so it is read back through its string
            // form.
            double scaleCache = Convert.ToDouble(pb.Tag.ToString());
            if (e.Delta > 0)
                scaleCache += 0.1;
            else
            {
                scaleCache -= 0.1;
            }

            // Each wheel notch moves the factor by 0.1, kept between 0.2 and 5; an image of
            // 600x400 at factor 1 becomes 660x440 after one notch up.
            if (scaleCache > 5) scaleCache = 5;
            if (scaleCache < 0.2) scaleCache = 0.2;
            pb.Tag = scaleCache;
            // Only the control size changes; the stretched background image fills it, and tabPage2
            // scrolls when it grows past the page.
            pb.Size = new Size((int)(img.Width * scaleCache),(int)(img.Height * scaleCache));

        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Blocks repeated clicks while saving; LocalSave and RemoteSave enable it again in
            // their finally blocks.
            this.saveButton.Enabled = false;
            //设置实验记录Id
            userTemplate.Id = DM.User.Id;
            userTemplate.ProjectId = DM.Project.Id;
            userTemplate.DateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            userTemplate.TemplateName = DM.Project.Id;
            userTemplate.SaveLine = checkBox1.Checked;
            //设置画布快照
            userTemplate.CanvasSnap = this.canvasSnap;
            //设置Template
            userTemplate.Template = DetectedCanvasData(canvas, userTemplate.SaveLine);
            // Any login state other than Offline uploads to the server.
            if (DM.LoginState != LoginState.Offline)
            {
                //保存到服务器
                this.RemoteSave(userTemplate);
            }
            else
            {
                this.LocalSave(userTemplate);
            }
        }

        /// <summary>
        /// 获取画布的数据
        /// </summary>
        /// <returns></returns>
        internal static alrera.model.Template DetectedCanvasData(DrawCanvas canvas, bool saveLine)
        {
            float scale = DrawCanvas.ScaleFactor;
            
            // The argument is 1 minus the current factor, e.g. -0.5 when the factor is 1.5; the
            // call at the end passes the saved factor minus the factor at that time, so positions
            // and grid offsets are read between the two calls.
            canvas.ScaleCanvas(1-scale,new Point(0,0));
            //复制一个当前实验的所有模块信息和导线信息
            List<DrawCmpt> cmptList = canvas.CmptList;
            Dictionary<int, TemplateModule> moduleList = new Dictionary<int, TemplateModule>();
            var mt = null as CmptMt;
            var m = null as CmptModule;
            // Iterates over an array copy of the list; components that are not devices, VSS or
            // instruments are skipped.
            foreach (DrawCmpt dt in cmptList.ToArray())
            {
                if (dt is DrawDevice)
                {
                    // Device components are grouped by their module position, one TemplateModule
                    // per distinct Pos, each with a new 32-digit GUID.
                    mt = (dt as DrawDevice).Tag as CmptMt;
                    m = mt.Info.Module;
                    if (!moduleList.ContainsKey(mt.Info.Pos))
                    {
                        moduleList.Add(mt.Info.Pos, new alrera.model.TemplateModule(System.Guid.NewGuid().ToString("N"), m.Id + "", m.ModuleName, mt.Info.Pos, m.CreateDate));
                    }
                    // Component offsets are stored as one "X,Y" string.
                    moduleList[mt.Info.Pos].CmptList.Add(new TemplateCmpt(dt.Key, mt.Item.Id + "", dt.GetType().Name, null, dt.Name, dt.Direct, dt.OffsetX + "," + dt.OffsetY,dt.Index));
                }
                else if(dt is DrawVss)
                {
                    // All VSS components share one module under the fixed key -1, with no creation
                    // date.
                    if (!moduleList.ContainsKey(-1))
                    {
                        moduleList.Add(-1, new alrera.model.TemplateModule(System.Guid.NewGuid().ToString("N"), "-1", "VSS", -1, null));
                    }
                    moduleList[-1].CmptList.Add(new TemplateCmpt(dt.Key, "-1", dt.GetType().Name, null, dt.Name, dt.Direct, dt.OffsetX + "," + dt.OffsetY,dt.Index));
                }
                else if (dt is DrawInstrument)
                {
                    // Instruments share one module under the fixed key -2.
                    if (!moduleList.ContainsKey(-2))
                    {
                        moduleList.Add(-2, new alrera.model.TemplateModule(System.Guid.NewGuid().ToString("N"), "-2", "Instrument", -2, null));
                    }
                    moduleList[-2].CmptList.Add(new TemplateCmpt(dt.Key, "-2", dt.GetType().Name, null, dt.Name, dt.Direct, dt.OffsetX + "," + dt.OffsetY,dt.Index));
                }
            }
            List<TemplateLine> lines = new List<TemplateLine>();
            // Lines are only stored when saveLine is true; otherwise the template has an empty
            // line list.
            if (saveLine)
            {
                List<DrawLine> linelist = canvas.LineList;
                foreach (DrawLine dt in linelist.ToArray())
                {
                    lines.Add(alrera.model.TemplateConvert.DrawLineToTemplateLine(dt));
                }
            }
            //保存画布偏移
            float offsetX = canvas.DrawGridLines.OffsetX;
            float offsetY = canvas.DrawGridLines.OffsetY;
            //保存之后还原画布比例
            canvas.ScaleCanvas(scale-DrawCanvas.ScaleFactor, new Point(0, 0));
            // Module order follows the dictionary's value order.
            Template ret = new Template(new List<TemplateModule>(moduleList.Values),lines);
            //设置偏移
            ret.OffsetX = offsetX;
            ret.OffsetY = offsetY;
            return ret;
        }

        private void LocalSave(UserTemplate userTemplate)
        {
           

            try
            {
                // The record file is named by the project RecordId, so saving the same record
                // again writes to the same path.
                JsonUtil.SaveBinary(userTemplate, Path.Combine(DM.UserPath, "projectrecord", DM.Project.RecordId + ".tpl"));
                DM.PubMessage("实验已保存！", MessageState.Ok);
                // Closes only on success; on failure the form stays open for another try.
                this.Close();
            }
            catch (Exception c)
            {
                MessageBox.Show( "实验保存失败！", "提示信息");
                DM.PubMessage("实验保存失败！" + c.Message, MessageState.Error);
            }
            finally
            {
                this.saveButton.Enabled = true;
            }
        }

        
        

        /// <summary>
        /// 保存到服务器
        /// </summary>
        private void RemoteSave(UserTemplate userTemplate)
        {
           

            // A unique temporary file name, so uploads do not share a file.
            string localPath = Path.Combine(DM.TempPath, Guid.NewGuid().ToString("N") + ".tpl");
            try
            {
                //先保存为本地文件
                JsonUtil.SaveBinary(userTemplate,  localPath);
                

                // The record id travels as a query string appended to the configured upload
                // address.
                string arg1 = "?recordId=" + DM.Project.RecordId;
                //上传文件
                string jsonstr = HttpUtil.UploadFile(ConfigUtil.GetValue("submitProjectData", true) + arg1, localPath);
                R res = JsonUtil.toObj<R>(jsonstr);
                // Any response code other than 200 is raised as an exception carrying the server
                // message, so it reaches the same error handling as a failed upload.
                if (res.Code == 200)
                {
                    DM.PubMessage("实验已保存！", MessageState.Ok);
                    this.Close();
                }
                else
                {
                    throw new Exception(res.Msg);
                }
            }
            catch (Exception c)
            {
                MessageBox.Show("实验保存失败！", "提示信息");
                DM.PubMessage("实验保存失败！" + c.Message, MessageState.Error);
            }
            finally
            {
                this.saveButton.Enabled = true;
                // Runs on success and failure alike; File.Delete does not throw when the file was
                // never written.
                File.Delete(localPath);//删除本地临时文件
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            //设置画布快照
            this.canvasSnap = this.canvas.ToBitmap(checkBox1.Checked);
            pb.BackgroundImage = canvasSnap;
            pb.Size = canvasSnap.Size;
        }

        private void SaveProjectForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Gives back the toolbar button disabled in the constructor.
            if (control != null) control.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: two tabs ("电路图" shown first, then "实物图"), a save button and a
        /// checkbox that starts checked, and wires the click, checkbox, load and close handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage2 = new TabPage();
            this.tabPage1 = new TabPage();
            this.saveButton = new Button();
            this.checkBox1 = new CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.saveButton);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(632, 419);
            this.panel1.TabIndex = 0;
            //
            // tabControl1
            //
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(1, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(630, 386);
            this.tabControl1.TabIndex = 0;
            //
            // tabPage2
            //
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(622, 360);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "电路图";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // tabPage1
            //
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(622, 360);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "实物图";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // saveButton
            //
            this.saveButton.Anchor = AnchorStyles.Bottom;
            this.saveButton.Location = new Point(285, 387);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 26);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "确认保存";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            //
            // checkBox1
            //
            this.checkBox1.Anchor = AnchorStyles.Bottom;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new Point(37, 393);
            this.checkBox1.Margin = new Padding(2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(204, 16);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "保存连线（模块的位置不能改变）";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            //
            // SaveProjectForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 419);
            this.Controls.Add(this.panel1);
            this.Name = "SaveProjectForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "保存实验";
            this.FormClosed += new FormClosedEventHandler(this.SaveProjectForm_FormClosed);
            this.Load += new EventHandler(this.SaveProjectForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Collects hardware IDs reported by the connected device, files them under a chosen component
 * module, and uploads them to a server. On load, modules from the local database are split into
 * two tree roots by ModuleType, and maps gets one empty ID list per module. Scanning sends a scan
 * request, stops the scan once a reply arrives, and decodes the reply into 9-byte records. Each ID
 * not already held by any module is added to the selected module's list. UpdateUI refreshes the
 * tree counts and list box after each change. Upload flattens all lists into CmptMid records,
 * posts them as JSON on a background task, and clears the lists on success.
 */
using eboxcore.model;
using eboxcore.route;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera.toolui
{
    public class IdImportForm : Form
    {
        /// <summary>
        /// Read once on load from the Static config section and stamped on every uploaded record.
        /// </summary>
        int orgId;
        List<CmptModule> moduleList;
        /// <summary>
        /// The working store of IDs, keyed by the module objects in moduleList. Lists are emptied
        /// but entries are never removed, so maps[module] stays valid for every tree node.
        /// </summary>
        Dictionary<CmptModule, List<string>> maps = new Dictionary<CmptModule, List<string>>();
        /// <summary>
        /// Null until a module node is selected; scanning does nothing until then.
        /// </summary>
        CmptModule selectedModule;
        public IdImportForm()
        {
            InitializeComponent();
        }

        private void IdImportForm_Load(object sender, EventArgs e)
        {
            orgId = Convert.ToInt32(ConfigUtil.GetValue("Static", "orgId"));
            moduleList = DBUtil.Instance().GetCmptModules();
            TreeNode tn = new TreeNode("集成模块");
            // Root tags are strings: UpdateUI appends counts to them, and AfterSelect uses the
            // string type to tell roots apart from module nodes.
            tn.Tag = "集成模块";
            TreeNode tn2 = new TreeNode("分立模块");
            tn2.Tag = "分立模块";
            foreach (CmptModule md in moduleList)
            {
                TreeNode node = new TreeNode(md.ModuleName);
                // ModuleType 1 goes under the first root; every other value goes under the second.
                if (md.ModuleType == 1)
                {
                    tn.Nodes.Add(node);
                }
                else
                {
                    tn2.Nodes.Add(node);
                }
                node.Tag = md;
                maps.Add(md, new List<string>());
            }
            treeView.Nodes.Add(tn);
            treeView.Nodes.Add(tn2);
            treeView.ExpandAll();
        }

        //设备，id上传过来的帧多了一个字节的帧序号（object[]）
        //获取合格的ID
        public byte[] CheckGetValidIDData(byte[] data)
        {
            List<byte> newData = new List<byte>();
            // The first byte and the last byte are removed, then the rest is read as 9-byte
            // records and any remainder shorter than 9 is dropped. Example: 20 bytes become 18,
            // giving two records. Each record is kept only if byte 0 is 1 and bytes 5 and 6 are 0,
            // so the result is 0, 9 or 18 bytes. Empty input returns empty.
            data = data.ToList().Skip(1).ToArray();
            data = data.Take(data.Length-1).ToArray();
            while (data.Length >= 9)
            {
                // Take(9).Skip(0) is just the first nine bytes.
                byte[] csub = data.Take(9).Skip(0).ToArray();
                if (csub[0] == (byte)1 && csub[5] == (byte)0 && csub[6] == (byte)0)
                {
                    //获得ID合格的条件
                    newData.AddRange(csub);//添加合格的数据
                }
                //其他的直接丢弃
                data = data.Skip(9).ToArray();
            }

            //全部转换完毕，返回合格的数据
            return newData.ToArray();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (selectedModule == null) return;
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 410, ByteCmdManager.Instance.CmdScan, true);
            // A null response means no reply arrived; the handler then does nothing and reports
            // nothing.
            req.Response += (resp) =>
            {
                if (resp != null)
                {
                    // The stop-scan request is sent as soon as the scan reply arrives, before
                    // decoding. Only a missing reply to it is reported.
                    TCPMessage send = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, ByteCmdManager.Instance.CmdStopScan, true);
                    send.Response += (resp2) =>
                    {
                        if (resp2 == null)
                        {
                            DM.PubMessage("停止扫描失败！", MessageState.Warning);
                        }
                    };
                    protocol.MessageContext.Instance.Send(send);

                    byte[] data = resp.Data;
                    // Only in Admin_Debug is the frame trimmed and filtered. In other login states
                    // resp.Data is read directly as 9-byte records.
                    if (DM.LoginState == LoginState.Admin_Debug)
                    {//调试模式
                        data = this.CheckGetValidIDData(data);
                    }

                    List<string> ids = maps[selectedModule];
                    StringBuilder sb = new StringBuilder();

                    // The bound Length-8 keeps i+8 inside the array. For example, 18 bytes give i
                    // = 0 and 9; 17 bytes give only i = 0; fewer than 9 bytes give no iterations.
                    for (int i = 0; i < data.Length-8; i += 9)
                    {
                        // The first 8 bytes of a record are read as an Int64 in BitConverter's
                        // machine byte order; its decimal string is what gets stored and compared.
                        long id = BitConverter.ToInt64(data, i);//遍历每一个长度为9个byte的数据
                        int autoId = Convert.ToInt32(data[i + 8]) - 1;
                        // Uniqueness is checked across all modules, so an ID already filed under
                        // another module, or repeated in the same reply, goes to the duplicate
                        // list instead.
                        if (!ContainsId(id.ToString()))
                        {
                            ids.Add(id.ToString());
                        }
                        else
                        {
                            sb.Append(id.ToString() + ",");
                        }
                    }
                    UpdateUI();
                    // The status text is written only when duplicates were found.
                    this.Invoke(new Action(() =>
                    {
                        if (sb.Length > 0) tsbLabel.Text = "已经存在的ID：" + sb.ToString();
                    }));
                }
            };
            protocol.MessageContext.Instance.Send(req);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Clear();
            UpdateUI();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Every module's IDs are flattened into one list, each record tagged with the module
            // Id and orgId.
            List<CmptMid> cmptids = new List<CmptMid>();
            foreach (CmptModule cmptmodule in moduleList)
            {
                if (maps[cmptmodule].Count > 0)
                {
                    foreach (string id in maps[cmptmodule])
                    {
                        CmptMid cmptid = new CmptMid();
                        cmptid.HardwareId = id;
                        cmptid.OrgId = orgId;
                        cmptid.ModuleId = cmptmodule.Id;
                        cmptids.Add(cmptid);
                    }
                }
            }
            // The count can be zero; the post is still sent.
            tsbLabel.Text = string.Format("本次共上传{0}条ID信息,正在上传...", cmptids.Count);

            button2.Enabled = false;
            // The JSON is built on the UI thread before the task starts, so the task never reads
            // maps.
            string json = JsonUtil.toJson(cmptids, true);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Dictionary<string, string> kvs = new Dictionary<string, string>();
                    kvs.Add("json", json);
                    // The URL is the part after the first ",$" in the importId config value. If
                    // the separator is missing, the index throws and the catch reports an upload
                    // failure.
                    string json2 = HttpUtil.Post(ConfigUtil.GetValue("importId", false).Split(new string[] { ",$" }, StringSplitOptions.None)[1], kvs);
                    R r = JsonUtil.toObj<R>(json2);
                    // Code 200 counts as success. A Msg of "1" means no duplicates were reported;
                    // any other Msg shows the duplicate notice.
                    if (r.Code == 200)
                    {
                        this.Invoke(new Action(() =>
                        {
                            // The clear handler is reused with null arguments to empty every list
                            // after a successful upload.
                            button1_Click(null, null);
                            if (!r.Msg.Equals("1"))
                            {
                                MessageBox.Show("已成功上传，但发现重复的ID！", "提示信息");
                                tsbLabel.Text = "";
                            }
                            else tsbLabel.Text = "已全部成功上传！";
                        }));
                    }
                    else
                    {
                        MessageBox.Show(r.Msg, "提示信息");
                    }
                }
                catch
                {
                    MessageBox.Show("上传失败！", "提示信息");
                    tsbLabel.Text = "上传失败！";
                }
                finally
                {
                    // The upload button is re-enabled on the UI thread whether the upload
                    // succeeded or failed.
                    this.Invoke(new Action(() =>
                    {
                        button2.Enabled = true;
                    }));
                }
            });
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Clicking a root node (string Tag) leaves the current selection and list unchanged.
            if (e.Node.Tag is CmptModule)
            {
                selectedModule = e.Node.Tag as CmptModule;
                listBox.Items.Clear();
                listBox.Items.AddRange(maps[selectedModule].ToArray());
            }
        }

        private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, e.Node.Bounds);
            // Custom painting applies only when the state equals Selected exactly. A state that
            // combines Selected with other flags, such as Focused, falls to default drawing.
            if (e.State == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.CornflowerBlue, new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top, e.Node.Bounds.Width, e.Node.Bounds.Height));
                // The text is drawn 1 pixel right of the node bounds, in a rectangle widened by
                // 10.
                RectangleF rect = new RectangleF(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width + 10, e.Bounds.Height);
                e.Graphics.DrawString(e.Node.Text, treeView.Font, Brushes.White, rect);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void UpdateUI()
        {
            // Everything runs through Invoke, so the method can be called both from button
            // handlers and from the scan response handler.
            this.Invoke(new Action(() =>
            {
                foreach (TreeNode n in treeView.Nodes)
                {
                    // Counts roll up to the root. Modules holding 3 and 2 IDs show "(3)" and "(2)"
                    // and their root shows "(5)"; a zero count restores the plain name.
                    int n1 = 0;
                    // A root with no module nodes keeps whatever text it has.
                    if (n.Nodes.Count > 0)
                    {
                        foreach (TreeNode n2 in n.Nodes)
                        {
                            int cnt = maps[n2.Tag as CmptModule].Count;
                            if (cnt > 0)
                            {
                                n2.Text = string.Format((n2.Tag as CmptModule).ModuleName + "({0})", cnt);
                            }
                            else
                            {
                                n2.Text = (n2.Tag as CmptModule).ModuleName;
                            }
                            n1 += cnt;
                        }
                        if (n1 > 0)
                        {
                            n.Text = string.Format(n.Tag.ToString() + "({0})", n1);
                        }
                        else
                        {
                            n.Text = n.Tag.ToString();
                        }
                    }
                }
                treeView.Update();
                listBox.Items.Clear();
                // The list box is refilled from the selected module so it reflects the IDs just
                // added or cleared.
                if (selectedModule != null) listBox.Items.AddRange(maps[selectedModule].ToArray());
            }));

        }

        private void Clear()
        {
            listBox.Items.Clear();
            // Lists are emptied but their keys kept, so later maps lookups still find every
            // module.
            foreach (CmptModule md in maps.Keys)
            {
                maps[md].Clear();
            }
        }

        /// <summary>
        /// A linear scan of every module's list, making an ID unique across all modules rather than
        /// per module.
        /// </summary>
        private bool ContainsId(string id)
        {
            foreach (List<string> ls in maps.Values)
            {
                if (ls.Contains(id)) return true;
            }
            return false;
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
            this.statusStrip1 = new StatusStrip();
            this.tsbLabel = new ToolStripStatusLabel();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.panel2 = new Panel();
            this.listBox = new ListBox();
            this.panel1 = new Panel();
            this.treeView = new TreeView();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbLabel});
            this.statusStrip1.Location = new Point(0, 466);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(602, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsbLabel
            // 
            this.tsbLabel.Name = "tsbLabel";
            this.tsbLabel.Size = new Size(0, 17);
            // 
            // button3
            // 
            this.button3.Location = new Point(514, 211);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 33);
            this.button3.TabIndex = 10;
            this.button3.Text = "扫描";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(514, 308);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 33);
            this.button2.TabIndex = 9;
            this.button2.Text = "上传";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(514, 260);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 33);
            this.button1.TabIndex = 8;
            this.button1.Text = "清空";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listBox);
            this.panel2.Location = new Point(250, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(242, 460);
            this.panel2.TabIndex = 7;
            // 
            // listBox
            // 
            this.listBox.Dock = DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 12;
            this.listBox.Location = new Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new Size(242, 460);
            this.listBox.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(242, 460);
            this.panel1.TabIndex = 6;
            // 
            // treeView
            // 
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeView.HideSelection = false;
            this.treeView.Location = new Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Size = new Size(242, 460);
            this.treeView.TabIndex = 0;
            this.treeView.DrawNode += new DrawTreeNodeEventHandler(this.treeView_DrawNode);
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // IdImportForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(602, 488);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IdImportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ID录入工具";
            this.Load += new EventHandler(this.IdImportForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private StatusStrip statusStrip1;
        private Button button3;
        private Button button2;
        private Button button1;
        private Panel panel2;
        private ListBox listBox;
        private Panel panel1;
        private TreeView treeView;
        private ToolStripStatusLabel tsbLabel;
    }
}

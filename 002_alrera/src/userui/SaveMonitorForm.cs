using alrera.protocol;
using eboxcore.model;
using eboxcore.util;
using eboxdraw.component;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 监测点：the monitor points of the current project's template, one group at a time. "测量"
    /// asks the instruments for the group's items (api 501: MsgPack list of ItemId/Cmd/Param/Unit,
    /// the reply a BinaryFormatter List&lt;MonitorMessage&gt;); "上传" turns the readings into
    /// values (DataUpload) and stores them as the experiment record's content (DBUtil.UpdateProd).
    /// </summary>
    public class SaveMonitorForm : Form
    {
        private readonly MonitorTemplate template;
        private readonly DrawCanvas canvas;
        private readonly ToolStripItem control;
        private List<MonitorMessage> messages;

        public SaveMonitorForm(MonitorTemplate template, DrawCanvas canvas, ToolStripItem control)
        {
            this.template = template;
            this.canvas = canvas;
            this.control = control;
            if (control != null) control.Enabled = false;
            InitializeComponent();
            foreach (MonitorGroup g in template.Groups ?? new List<MonitorGroup>())
                comboGroup.Items.Add(new GroupChoice { Group = g });
            if (comboGroup.Items.Count > 0) comboGroup.SelectedIndex = 0;
        }

        private class GroupChoice
        {
            public MonitorGroup Group;
            public override string ToString() { return Group.Name; }
        }

        private MonitorGroup Group
        {
            get { return (comboGroup.SelectedItem as GroupChoice)?.Group; }
        }

        private void comboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            messages = null;
            listView.Items.Clear();
            foreach (MonitorItem item in Group.Items ?? new List<MonitorItem>())
                listView.Items.Add(new ListViewItem(new[] { item.Name, "", item.Unit }));
        }

        private void buttonMeasure_Click(object sender, EventArgs e)
        {
            if (Group == null || DM.Ebox == null) return;
            List<MonitorItem> items = Group.Items ?? new List<MonitorItem>();
            List<Dictionary<string, byte[]>> req = items.Select(i => new Dictionary<string, byte[]>
            {
                { "ItemId", Encoding.UTF8.GetBytes(i.Id ?? "") },
                { "Cmd", Encoding.UTF8.GetBytes(i.Cmd ?? "") },
                { "Param", Encoding.UTF8.GetBytes(i.Param ?? "") },
                { "Unit", Encoding.UTF8.GetBytes(i.Unit ?? "") }
            }).ToList();
            buttonMeasure.Enabled = false;
            labelMsg.Text = "正在测量...";
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 501, MsgPackUtils.Serialize(req));
            msg.Response += resp => BeginInvoke(new Action(() =>
            {
                buttonMeasure.Enabled = true;
                if (resp == null || resp.Data == null || resp.Data.Length == 0)
                {
                    labelMsg.Text = "测量失败！";
                    return;
                }
                messages = JsonUtil.BinaryToObj<List<MonitorMessage>>(resp.Data);
                for (int i = 0; i < messages.Count && i < items.Count; i++)
                {
                    messages[i].Item = items.FirstOrDefault(it => it.Id == messages[i].ItemId) ?? items[i];
                    bool image = messages[i].Item.DataFormat == DataFormat.Image;
                    listView.Items[i].SubItems[1].Text = messages[i].Data == null || messages[i].Data.Length == 0 ? "--" :
                        image ? "[图片]" : Encoding.UTF8.GetString(messages[i].Data);
                }
                labelMsg.Text = "测量完成";
            }));
            MessageContext.Instance.Send(msg);
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            if (messages == null)
            {
                labelMsg.Text = "请先测量！";
                return;
            }
            try
            {
                DataUpload upload = new DataUpload(Group, messages);
                DM.Project.Content = JsonUtil.toJson(upload.MonitorItemvals);
                DM.Project.Completed = 1;
                if (!DBUtil.Instance().UpdateProd(DM.Project)) throw new Exception("实验记录不存在");
                labelMsg.Text = "已保存";
                DM.PubMessage("监测数据已保存！", MessageState.Ok);
            }
            catch (Exception ex)
            {
                labelMsg.Text = "保存失败！";
                DM.PubMessage("监测数据保存失败！" + ex.Message, MessageState.Error);
            }
        }

        private void SaveMonitorForm_FormClosed(object sender, FormClosedEventArgs e)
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
            this.comboGroup = new ComboBox();
            this.listView = new ListView();
            this.buttonMeasure = new Button();
            this.buttonUpload = new Button();
            this.labelMsg = new Label();
            this.SuspendLayout();
            // 
            // comboGroup
            // 
            this.comboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboGroup.Location = new Point(12, 12);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new Size(296, 20);
            this.comboGroup.TabIndex = 0;
            this.comboGroup.SelectedIndexChanged += new EventHandler(this.comboGroup_SelectedIndexChanged);
            // 
            // listView
            // 
            this.listView.Columns.Add("监测项", 140);
            this.listView.Columns.Add("测量值", 100);
            this.listView.Columns.Add("单位", 50);
            this.listView.FullRowSelect = true;
            this.listView.Location = new Point(12, 40);
            this.listView.Name = "listView";
            this.listView.Size = new Size(296, 240);
            this.listView.TabIndex = 1;
            this.listView.View = View.Details;
            // 
            // buttonMeasure
            // 
            this.buttonMeasure.Location = new Point(152, 290);
            this.buttonMeasure.Name = "buttonMeasure";
            this.buttonMeasure.Size = new Size(75, 26);
            this.buttonMeasure.TabIndex = 2;
            this.buttonMeasure.Text = "测量";
            this.buttonMeasure.UseVisualStyleBackColor = true;
            this.buttonMeasure.Click += new EventHandler(this.buttonMeasure_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Location = new Point(233, 290);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new Size(75, 26);
            this.buttonUpload.TabIndex = 3;
            this.buttonUpload.Text = "上传";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new EventHandler(this.buttonUpload_Click);
            // 
            // labelMsg
            // 
            this.labelMsg.Location = new Point(12, 294);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new Size(134, 21);
            this.labelMsg.TabIndex = 4;
            // 
            // SaveMonitorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 328);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.buttonMeasure);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.comboGroup);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SaveMonitorForm";
            this.Text = "监测点";
            this.FormClosed += new FormClosedEventHandler(this.SaveMonitorForm_FormClosed);
            this.ResumeLayout(false);
        }

        private ComboBox comboGroup;
        private ListView listView;
        private Button buttonMeasure;
        private Button buttonUpload;
        private Label labelMsg;
    }
}

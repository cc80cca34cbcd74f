using eboxcore.model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 状态消息历史（DM.PubMessageEvent），显示在状态栏右端的上方。
    /// 由MainForm创建一次，点击状态栏消息时显示或隐藏
    /// </summary>
    public class MessageViewForm : Form
    {
        /// <summary>
        /// 最多保留的消息条数
        /// </summary>
        private const int MaxCount = 200;

        /// <summary>
        /// 本次会话的消息，最新的在前；Program启动时开始记录，窗口创建时全部列出
        /// </summary>
        private static readonly List<Tuple<string, string, MessageState>> history = new List<Tuple<string, string, MessageState>>();

        /// <summary>
        /// Program启动时调用，此后的消息都记入history
        /// </summary>
        public static void Listen()
        {
            DM.PubMessageEvent -= Record;
            DM.PubMessageEvent += Record;
        }

        private static void Record(string msg, MessageState state)
        {
            lock (history)
            {
                history.Insert(0, Tuple.Create(DateTime.Now.ToString("HH:mm:ss"), msg, state));
                if (history.Count > MaxCount) history.RemoveAt(MaxCount);
            }
        }

        private static ListViewItem NewItem(string time, string msg, MessageState state)
        {
            ListViewItem item = new ListViewItem(new string[] {
                time,
                state == MessageState.NORMAL ? "信息" : (state == MessageState.WARN ? "警告" : "错误"),
                msg });
            item.ForeColor = state == MessageState.NORMAL ? Color.Black : (state == MessageState.WARN ? Color.Brown : Color.Red);
            return item;
        }

        /// <param name="point">状态栏右端的屏幕坐标，窗口的右下角放在这里</param>
        public MessageViewForm(Point point)
        {
            InitializeComponent();
            // The handle is made on the creating (UI) thread, so messages published from worker
            // threads can be marshalled to it.
            var handle = Handle;
            SetPos(point);
            lock (history)
            {
                history.ForEach(m => listView.Items.Add(NewItem(m.Item1, m.Item2, m.Item3)));
                DM.PubMessageEvent += OnPubMessage;
            }
        }

        public void SetPos(Point point)
        {
            Location = new Point(Math.Max(0, point.X - Width), Math.Max(0, point.Y - Height));
        }

        private void OnPubMessage(string msg, MessageState state)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => OnPubMessage(msg, state)));
                return;
            }
            listView.Items.Insert(0, NewItem(DateTime.Now.ToString("HH:mm:ss"), msg, state));
            while (listView.Items.Count > MaxCount) listView.Items.RemoveAt(MaxCount);
        }

        /// <summary>
        /// Closing by the user only hides the window, so MainForm can show it again; its Tag
        /// (shown marker) is cleared as MainForm's toggle expects.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                Tag = null;
            }
            base.OnFormClosing(e);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            DM.PubMessageEvent -= OnPubMessage;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView = new ListView();
            this.columnTime = new ColumnHeader();
            this.columnState = new ColumnHeader();
            this.columnMsg = new ColumnHeader();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new ColumnHeader[] { this.columnTime, this.columnState, this.columnMsg });
            this.listView.Dock = DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView.Name = "listView";
            this.listView.TabIndex = 0;
            this.listView.View = View.Details;
            this.columnTime.Text = "时间";
            this.columnTime.Width = 70;
            this.columnState.Text = "级别";
            this.columnState.Width = 50;
            this.columnMsg.Text = "消息";
            this.columnMsg.Width = 300;
            // 
            // MessageViewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 260);
            this.Controls.Add(this.listView);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "MessageViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "消息记录";
            this.ResumeLayout(false);
        }

        private ListView listView;
        private ColumnHeader columnTime;
        private ColumnHeader columnState;
        private ColumnHeader columnMsg;
    }
}

using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.userui
{
    /// <summary>
    /// 远程模式下BOX的摄像头画面：每500ms向服务器请求一帧（api 207，数据为BOX编号），打开期间其工具按钮不可用
    /// </summary>
    public class CameraForm : Form
    {
        /// <summary>
        /// 摄像头画面（服务器应答PNG/JPEG字节）
        /// </summary>
        public const short API_CAMERA = 207;

        private readonly ToolStripItem item;
        private bool waiting = false;

        public CameraForm(ToolStripItem item)
        {
            this.item = item;
            InitializeComponent();
            if (item != null) item.Enabled = false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (waiting) return;
            if (DM.Ebox == null)
            {
                labelState.Text = "未选择BOX！";
                return;
            }
            TCPMessage req = TCPMessage.ReqMessage(RequesetApi.ToSystem, API_CAMERA, DM.Ebox.Id);
            req.Response = new Action<TCPMessage>(resp =>
            {
                waiting = false;
                if (IsDisposed) return;
                try
                {
                    Image image = resp == null || resp.DataLength == 0 ? null : ImageUtil.BytesToImage(resp.Data);
                    BeginInvoke(new Action(() =>
                    {
                        if (image == null)
                        {
                            labelState.Text = "摄像头无画面";
                            return;
                        }
                        labelState.Text = "";
                        Image old = pictureBox.Image;
                        pictureBox.Image = image;
                        old?.Dispose();
                    }));
                }
                catch (Exception ex)
                {
                    LogUtil.Error(this, ex.Message);
                }
            });
            waiting = true;
            DM.MessageContext.Send(req);
        }

        private void CameraForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Stop();
            if (item != null) item.Enabled = true;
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
            this.components = new Container();
            this.pictureBox = new PictureBox();
            this.labelState = new Label();
            this.timer = new Timer(this.components);
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.Black;
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // labelState
            // 
            this.labelState.Dock = DockStyle.Bottom;
            this.labelState.Name = "labelState";
            this.labelState.Size = new Size(640, 20);
            this.labelState.TabIndex = 1;
            this.labelState.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // CameraForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 500);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelState);
            this.Name = "CameraForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BOX摄像头";
            this.FormClosed += new FormClosedEventHandler(this.CameraForm_FormClosed);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private PictureBox pictureBox;
        private Label labelState;
        private Timer timer;
    }
}

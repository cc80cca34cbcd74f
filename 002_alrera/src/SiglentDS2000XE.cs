using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using alrera.protocol;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;

namespace alrera
{
    /// <summary>
    /// Siglent SDS2000X-E 示波器控制台: the scope's live screen and its front-panel keys. The capture
    /// loop (UserTask) reads SIGLENT scopes as screen images (DS_SCREEN, api 515) while refresh is on
    /// and hands them to DM.ReceiveDSImageDataEvent; the keys go out as DS_SET_KEYPANEL.
    /// </summary>
    public partial class SiglentDS2000XE : Form
    {
        private string session;
        private string describe;

        private string factory = "Siglent";

        private Image DisDSimage = null;

        /// <summary>
        /// True while the pointer is over the knob; the wheel and click act only then.
        /// </summary>
        private bool EnterLeaveStatusEnable = false;

        public SiglentDS2000XE(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
        }

        private void SiglentDS_Load(object sender, EventArgs e)
        {
            CommonlbKnob1.MouseWheel += CommonKnobMouseWheelChange;
            DM.ReceiveDSImageDataEvent += new ReceiveDSImageDataHandler(ReceiveImageDate);
            // Refresh on: the capture loop reads the screen every Time ticks
            SetDSImageRefreshCmd("1", "5");
            ManualGetDSImage();
        }

        private void SiglentDS_FormClosed(object sender, FormClosedEventArgs e)
        {
            SetDSImageRefreshCmd("0", "10");
            DM.ReceiveDSImageDataEvent -= new ReceiveDSImageDataHandler(ReceiveImageDate);
        }

        #region SiglentDS命令对象
        private byte[] GetCmdObject(string cmd)
        {
            Dictionary<string, List<string>> cmdObject = new Dictionary<string, List<string>>();
            cmdObject.Add("Factory", new List<string>() { factory });
            cmdObject.Add("Address", new List<string>() { session });
            cmdObject.Add("Describe", new List<string>() { describe });
            cmdObject.Add("CmdList", cmd.Split(';').ToList());
            return MsgPackUtils.Serialize(cmdObject);
        }
        #endregion

        #region SiglentDS控制台-显示区刷新
        //刷新状态和时间
        private int SetDSImageRefreshCmd(string state, string time)
        {
            if (DM.Ebox == null) return 0;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            string cmd = "Refresh," + state + ";Time," + time;
            TCPMessage request = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)510, GetCmdObject(cmd), true);
            request.Response = (TCPMessage resp) =>
            {
            };
            MessageContext.Instance.Send(request);
            return 0;
        }

        /// <summary>
        /// 响应图像: the capture loop's frame, a MessagePack map with WaveCmd and ImageData.
        /// </summary>
        private void ReceiveImageDate(IMessage message)
        {
            try
            {
                TCPMessage resp = message as TCPMessage;
                Dictionary<string, byte[]> RespData = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(resp.Data);
                if (RespData.Keys.Contains("ImageData") && RespData["ImageData"] != null && RespData["ImageData"].Length > 200)
                {
                    ShowImage(RespData["ImageData"]);
                }
            }
            catch
            {
            }
        }

        private void ShowImage(byte[] imageData)
        {
            if (IsDisposed) return;
            this.Invoke(new Action(() =>
            {
                MemoryStream stream = new MemoryStream(imageData);
                using (Image decoded = Image.FromStream(stream)) DisDSimage = new Bitmap(decoded);
                pictureBox1.BackgroundImage = DisDSimage;
                stream.Dispose();
            }));
            RefreshStatusText("刷新时间:  " + DateTime.Now.ToLocalTime().ToString());
        }

        /// <summary>
        /// 手动刷新: one screen read (api 513, the image in Data).
        /// </summary>
        private void ManualGetDSImage()
        {
            if (!InstrumentCovert.CheckEboxVaild()) { return; }
            var req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)513, GetCmdObject("DS_SCREEN"), true);
            req.Response += (TCPMessage resp) =>
            {
                if (resp != null && resp.Data != null && resp.Data.Length > 200)
                {
                    ShowImage(resp.Data);
                }
            };
            MessageContext.Instance.Send(req);
        }
        #endregion

        #region DS面板按键
        /// <summary>
        /// 面板按键: "DS_SET_KEYPANEL,KB_xxx,1" (api 511), then the screen is read again.
        /// </summary>
        private int SetPanelDSProperty(string key)
        {
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)511, GetCmdObject("DS_SET_KEYPANEL," + key + ",1"), true);
            MessageContext.Instance.Send(req);
            return 0;
        }

        /// <summary>
        /// Every key button carries its key code in Tag.
        /// </summary>
        private void KeylbButton_Click(object sender, EventArgs e)
        {
            string key = (sender as Control).Tag as string;
            RefreshStatusText(key + " ...");
            SetPanelDSProperty(key);
            ManualGetDSImage();
        }

        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if (EnterLeaveStatusEnable)
            {
                SetPanelDSProperty(args.Delta > 0 ? "KB_KNOB_LEFT" : "KB_KNOB_RIGHT");
                ManualGetDSImage();
            }
        }

        private void CommonlbKnob1_MouseEnter(object sender, EventArgs e)
        {
            EnterLeaveStatusEnable = true;
        }

        private void CommonlbKnob1_MouseLeave(object sender, EventArgs e)
        {
            EnterLeaveStatusEnable = false;
        }

        private void CommonlbKnob1_MouseClick(object sender, MouseEventArgs e)
        {
            if (EnterLeaveStatusEnable)
            {
                SetPanelDSProperty("KB_KNOB_DOWN");
                ManualGetDSImage();
            }
        }
        #endregion

        private void RefreshStatusText(string doc)
        {
            if (IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { toolStripStatusLabel1.Text = doc; }));
            }
            else
            {
                toolStripStatusLabel1.Text = doc;
            }
        }
    }
}

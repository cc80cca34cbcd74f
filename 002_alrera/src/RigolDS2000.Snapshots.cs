/*
 * Two per-channel measurement-snapshot buttons, each checking the device link and rate-limiting
 * clicks. Each then tells the oscilloscope to show that channel's measurement snapshot, asks the
 * user for a JPEG path and requests a screen capture over TCP. The capture arrives in a response
 * callback that restores the UI on the form's thread, watermarks the image with the user name and
 * local time, and saves it. Both handlers share SetDSProperty, the touch-screen enable and disable
 * helpers and a per-channel timestamp field, and Dispose releases the designer components.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace alrera
{
    public partial class RigolDS2000 : System.Windows.Forms.Form
    {
        /// <summary>
        /// CH1测量值快照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSMeas1Screen_Click(object sender, EventArgs e)
        {
            if (eboxcore.util.InstrumentCovert.CheckEboxVaild() == false)
            {
                RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                return;
            }
            // While the field is 0, a click only sets it to 1 and returns with no snapshot. Later,
            // a click less than 1000 timestamp units after the last accepted one is dropped: with
            // a last value of 5000, a click at 5600 is ignored and one at 6200 proceeds.
            if (Meas1SnapShotTimeStamp == 0) { Meas1SnapShotTimeStamp = 1; return; }
            else if (eboxcore.util.InstrumentCovert.GetTimestamp() - Meas1SnapShotTimeStamp < 1000)
            {
                return;
            }
            // The stamp is taken before the dialog opens, so a cancelled save still starts the
            // throttle window.
            Meas1SnapShotTimeStamp = eboxcore.util.InstrumentCovert.GetTimestamp();

            // The previous snapshot is cleared and the channel switched on before the new snapshot
            // is requested, so the scope shows this channel's measurements when the screen is
            // captured.
            SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
            SetDSProperty("DS_CHAN", "CH1,ON");//display the channel1 
            SetDSProperty("DS_MEAS_SNAPSHOT", "CH1");//测量快照

            // The button and touch screen stay disabled until the response callback or the cancel
            // branch re-enables them, which keeps a second capture from overlapping.
            DSMeas1Screen.Enabled = false;
            DisEnableDSTouchScreen();

            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Filter = "Jpg 图片|*.jpg";
            savedialog.FilterIndex = 0;
            savedialog.RestoreDirectory = true;
            savedialog.CheckPathExists = true;
            // The default name is "DS" plus 14 digits of local time, from year down to second.
            savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (savedialog.ShowDialog() == DialogResult.OK)
            {
                Image img = null;
                string cmd = "DS_SCREEN";
                // Message code 513 carries the DS_SCREEN command to the current device id.
                eboxsocket.tcp.TCPMessage tmp = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), (short)513, GetCmdObject(cmd), true); //513

                // The handler is attached before Send so that the reply has somewhere to go.
                tmp.Response += (resp) =>
                {
                    // Invoke runs the UI restore on the form's thread. It runs for every response,
                    // including a null one, before any image work.
                    this.Invoke(new Action(() =>
                    {
                        DSMeas1Screen.Enabled = true;
                        EnableDSTouchScreen();
                        SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    }));
                    // A null response only restores the UI and posts no status message.
                    if (resp != null)
                    {
                        if (resp.Data.Length > 0)
                        {
                            byte[] data = resp.Data;
                            MemoryStream ms = new MemoryStream(data); //byte转化为mem流
                            img = Image.FromStream(ms);
                            // The watermark text is the user name plus the local time at save, not
                            // at capture.
                            img = eboxcore.util.ImageUtil.AddWaterMark(img, eboxcore.model.DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                            // The file goes to the path chosen in the dialog and is always written
                            // as JPEG, whatever extension was typed.
                            img.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                            RefreshStatusTextAndPubMssage("CH1测量快照，保存成功!");

                        }
                        else
                        {
                            RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                        }
                    }
                };
                protocol.MessageContext.Instance.Send(tmp);
            }
            else
            {
                // Cancelling restores the same state the response callback would, so the controls
                // are not left disabled.
                DSMeas1Screen.Enabled = true;
                EnableDSTouchScreen();
                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
            }
        }
        /// <summary>
        /// CH2测量值快照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSMeas2Screen_Click(object sender, EventArgs e)
        {
            // Same flow as CH1 but with CH2's own timestamp field, button and status texts, so the
            // two channels throttle independently.
            if (eboxcore.util.InstrumentCovert.CheckEboxVaild() == false)
            {
                RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                return;
            }
            // As for CH1, a click made while the field is still 0 only arms it.
            if (Meas2SnapShotTimeStamp == 0) { Meas2SnapShotTimeStamp = 1; return; }
            else if (eboxcore.util.InstrumentCovert.GetTimestamp() - Meas2SnapShotTimeStamp < 1000)
            {
                return;
            }
            Meas2SnapShotTimeStamp = eboxcore.util.InstrumentCovert.GetTimestamp();

            SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
            SetDSProperty("DS_CHAN", "CH2,ON");//display the channel2
            SetDSProperty("DS_MEAS_SNAPSHOT", "CH2");//测量快照

            DSMeas2Screen.Enabled = false;
            DisEnableDSTouchScreen();

            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Filter = "Jpg 图片|*.jpg";
            savedialog.FilterIndex = 0;
            savedialog.RestoreDirectory = true;
            savedialog.CheckPathExists = true;
            savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (savedialog.ShowDialog() == DialogResult.OK)
            {
                Image img = null;
                string cmd = "DS_SCREEN";
                eboxsocket.tcp.TCPMessage tmp = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), (short)513, GetCmdObject(cmd), true); //513

                tmp.Response += (resp) =>
                {
                    this.Invoke(new Action(() =>
                    {
                        DSMeas2Screen.Enabled = true;
                        EnableDSTouchScreen();
                        SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    }));

                    if (resp != null)
                    {
                        if (resp.Data.Length > 0)
                        {
                            byte[] data = resp.Data;
                            MemoryStream ms = new MemoryStream(data); //byte转化为mem流
                            img = Image.FromStream(ms);
                            img = eboxcore.util.ImageUtil.AddWaterMark(img, eboxcore.model.DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                            img.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                            RefreshStatusTextAndPubMssage("CH2测量快照，保存成功!");
                        }
                        else
                        {
                            RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                        }
                    }
                };
                protocol.MessageContext.Instance.Send(tmp);
            }
            else
            {
                DSMeas2Screen.Enabled = true;
                EnableDSTouchScreen();
                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer path, and
            // is skipped when the designer created none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

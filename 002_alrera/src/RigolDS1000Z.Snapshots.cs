/*
 * Handles two form buttons that each capture an oscilloscope measurement snapshot for one channel
 * (CH1 or CH2) and save the instrument's screen as a watermarked JPEG. Each handler checks the
 * ebox, throttles repeat clicks using its own stored timestamp, and sends the measurement-snapshot
 * settings through SetDSProperty. It then disables its button and the touch screen and asks the
 * user for a file path. A DS_SCREEN request goes out through MessageContext. Its response handler
 * re-enables the controls on the UI thread and writes the returned image bytes to the chosen file.
 */
using System ;
using System.Drawing ;
using System.Windows.Forms ;
using System.IO ;
using Microsoft.Win32 ;

using eboxcore;
using eboxcore.util;
using eboxcore.model;
using eboxsocket;
using eboxsocket.tcp;
using System.Drawing.Imaging;

using alrera.protocol;

using System.Net.Sockets;

using System.Security.Cryptography;
using eboxusb;


namespace alrera
{
    public partial class RigolDS1000Z : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes a CH1 measurement snapshot and saves the screen image; DSMeas2Screen_Click repeats
        /// these steps for CH2 with its own timestamp field and button.
        /// </summary>
        private void DSMeas1Screen_Click(object sender, System.EventArgs e)
        {
            // With no valid ebox, a failure status is reported and nothing is sent to the
            // instrument.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                return;
            }

            // A zero timestamp makes the click only store 1 and return, so no snapshot is taken on
            // that click; later clicks go through the throttle below.
            if (this.Meas1SnapShotTimeStamp == 0)
            {
                this.Meas1SnapShotTimeStamp = 1;
            }
            else
            {
                // Clicks that come within 1000 of the stored timestamp are dropped, e.g. stored
                // 5000 and now 5600 gives 600, so the click is ignored.
                if ((eboxcore.util.InstrumentCovert.GetTimestamp() - this.Meas1SnapShotTimeStamp) < 1000)
                    return;

                this.Meas1SnapShotTimeStamp = InstrumentCovert.GetTimestamp();

                // Clears any earlier snapshot first, then makes sure CH1 is on before the snapshot
                // is requested on it.
                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                SetDSProperty("DS_CHAN", "CH1,ON");
                SetDSProperty("DS_MEAS_SNAPSHOT", "CH1");

                // The button and touch screen stay disabled until the response arrives or the
                // dialog is cancelled, so a second request can't overlap this one.
                this.DSMeas1Screen.Enabled = false;

                this.DisEnableDSTouchScreen();

                //保存图片
                SaveFileDialog savedialog = new SaveFileDialog();
                savedialog.Filter = "Jpg 图片|*.jpg";
                savedialog.FilterIndex = 0;
                savedialog.RestoreDirectory = true;
                savedialog.CheckPathExists = true;
                // Default name is "DS" plus the current time to the second, e.g. DS20240101093005.
                savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");

                if (savedialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Drawing.Image bitmap = null;

                    string dsmessage = "DS_SCREEN";

                    // The request carries the ebox id and the DS_SCREEN command object; the final
                    // true and the 513 are passed through as they stand.
                    TCPMessage tcpmessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id),
                        513, GetCmdObject(dsmessage), true);

                    // The handler is attached before Send so the response is never missed.
                    tcpmessage.Response += new Action<TCPMessage>((resp) =>
                    {
                        // Control changes go through Invoke because the callback may not run on
                        // the UI thread; the snapshot is cleared here whether or not the image
                        // arrives.
                        this.Invoke(new Action(() =>
                        {
                            this.DSMeas1Screen.Enabled = true;
                            this.EnableDSTouchScreen();
                            SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                        }));

                        // A null response restores the controls but reports no status.
                        if (resp != null)
                        {
                            int len = resp.Data.Length;

                            // Empty data counts as a failed save.
                            if (len != 0)
                            {
                                byte[] bytes = resp.Data;

                                MemoryStream memstream = new MemoryStream(bytes);

                                // The bytes are decoded as whatever image format they hold, then
                                // re-saved as JPEG.
                                bitmap = Image.FromStream(memstream);

                                // The watermark text is the logged-in user's name, a space, and
                                // the local date and time.
                                bitmap = ImageUtil.AddWaterMark(bitmap, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());

                                // Writes to the path picked in the dialog, replacing any existing
                                // file there.
                                bitmap.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                                RefreshStatusTextAndPubMssage("CH1测量快照，保存成功!");
                            }
                            else
                            {
                                RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                            }
                        }
                    });
                    MessageContext.Instance.Send(tcpmessage);
                }
                else
                {
                    // A cancelled dialog undoes the disabling and clears the snapshot, since no
                    // request is sent.
                    this.DSMeas1Screen.Enabled = true;
                    this.EnableDSTouchScreen();
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                }
            }
        }

        /// <summary>
        /// Same flow as DSMeas1Screen_Click, but it uses CH2, Meas2SnapShotTimeStamp and the
        /// DSMeas2Screen button.
        /// </summary>
        private void DSMeas2Screen_Click(object sender, System.EventArgs e)
        {
            if (!InstrumentCovert.CheckEboxVaild())
            {
                RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                return;
            }

            // As with CH1, a zero timestamp only arms the throttle with 1 and takes no snapshot.
            if (this.Meas2SnapShotTimeStamp == 0)
            {
                this.Meas2SnapShotTimeStamp = 1;
            }
            else
            {
                if ((eboxcore.util.InstrumentCovert.GetTimestamp() - this.Meas2SnapShotTimeStamp) < 1000)
                    return;

                this.Meas2SnapShotTimeStamp = InstrumentCovert.GetTimestamp();

                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                SetDSProperty("DS_CHAN", "CH2,ON");
                SetDSProperty("DS_MEAS_SNAPSHOT", "CH2");

                this.DSMeas2Screen.Enabled = false;

                this.DisEnableDSTouchScreen();

                //保存图片
                SaveFileDialog savedialog = new SaveFileDialog();
                savedialog.Filter = "Jpg 图片|*.jpg";
                savedialog.FilterIndex = 0;
                savedialog.RestoreDirectory = true;
                savedialog.CheckPathExists = true;
                savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");

                if (savedialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Drawing.Image bitmap = null;

                    string dsmessage = "DS_SCREEN";

                    TCPMessage tcpmessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id),
                            513, GetCmdObject(dsmessage), true);

                    // Restores the CH2 button on the UI thread, then saves the image if data came
                    // back.
                    tcpmessage.Response += new Action<TCPMessage>((resp) =>
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.DSMeas2Screen.Enabled = true;
                            this.EnableDSTouchScreen();
                            SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                        }));

                        if (resp != null)
                        {
                            int len = resp.Data.Length;

                            if (len != 0)
                            {
                                byte[] bytes = resp.Data;

                                MemoryStream memstream = new MemoryStream(bytes);

                                bitmap = Image.FromStream(memstream);

                                bitmap = ImageUtil.AddWaterMark(bitmap, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());

                                bitmap.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                                RefreshStatusTextAndPubMssage("CH2测量快照，保存成功!");
                            }
                            else
                            {
                                RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                            }
                        }
                    });
                    MessageContext.Instance.Send(tcpmessage);
                }
                else
                {
                    // Cancelling leaves the instrument with its snapshot cleared and the controls
                    // enabled.
                    this.DSMeas2Screen.Enabled = true;
                    this.EnableDSTouchScreen();
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called from Dispose(), not from a
            // finalizer.
            if (disposing)
            {
             
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form call releases the window handle and child controls.
            base.Dispose(disposing);
        }
    }
}

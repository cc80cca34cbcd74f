/*
 * Part of the oscilloscope form. It rebuilds the vertical-axis labels from a scale string,
 * switches between the YT and XY displays, exports the wave buffer to CSV, and saves JPEG
 * screenshots fetched from the remote device over TCP. Each click handler keeps its own timestamp
 * field for debouncing. A handler's first click only sets that field to 1 and does nothing else;
 * later clicks act only when InstrumentCovert.GetTimestamp() is at least 1000 past the stored
 * value. Handlers that start a long operation disable the touch screen and their own button, then
 * re-enable them on every exit path, including the asynchronous response callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;

using eboxdraw;
using eboxcore.util;
using eboxsocket.tcp;
using alrera.protocol;
using eboxcore.model;

namespace alrera
{
    public partial class TekMSO2000 : Form
    {
        #region "<==== Digital_Multimeter_Module Module =====>"        

        /// <summary>
        /// Builds eleven axis labels from a combined value-and-unit string. The labels run from +5
        /// to -5 times the scale, so a value of 2 gives 10, 8, … 0, … -10 before unit conversion.
        /// An empty string, or a string that yields no value or no unit, leaves the screen
        /// untouched.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText)
        {
            string YcomboBoxStr = YcomboBoxText;
            if (YcomboBoxStr == "") return;
            string currenty_value = InstrumentCovert.GetValueSplitAmplValueUnit(YcomboBoxStr);
            string currenty_unit = InstrumentCovert.GetUnitSplitAmplValueUnit(YcomboBoxStr);
            if (currenty_value != "" && currenty_unit != "")
            {
                double currenty_valueD = Convert.ToDouble(currenty_value);
                string Vmaxunit = currenty_unit;
                List<string> labelylist = new List<string>();
                for (int i = 0; i <= 10; i++)
                {
                    double dvalue = 0;
                    string unit = "";
                    // i=0 produces the top label (+5 divisions) and i=10 the bottom (-5).
                    // HorVerUnitChange may rescale the number and return a different unit, so each
                    // label can carry its own unit.
                    InstrumentCovert.HorVerUnitChange((5 - i) * currenty_valueD, Vmaxunit, out dvalue, out unit);
                    labelylist.Add(dvalue.ToString() + unit);
                }
                // The clear property is set before any label is pushed, then each label goes
                // through the m_SySscaleY setter in top-to-bottom order. The graph is redrawn only
                // once, after all eleven are set.
                DSTouchScreen.m_SySscaleY_Clear = "";
                for (int i = 0; i < labelylist.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = labelylist[i];
                }
                DSTouchScreen.f_Graph_Refresh();
            }
        }
        #endregion



        #region "<==== Form Events =====>"

        /// <summary>
        /// The button text names the mode the button will switch to. "YT" is tested before "XY", so
        /// text containing both is treated as a request for YT.
        /// </summary>
        private void ModeNameButton_Click(object sender, EventArgs e)
        {
            if (XYTimeStamp == 0)
            {
                XYTimeStamp = 1;
            }
            else
            {
                // A click that arrives within 1000 of the previous accepted click is dropped and
                // does not update the timestamp.
                if (InstrumentCovert.GetTimestamp() - XYTimeStamp < 1000)
                {
                    return;
                }
                else
                {
                    XYTimeStamp = InstrumentCovert.GetTimestamp();
                    // The touch screen is disabled across the swap of visible screens and tab
                    // selection, then re-enabled at the end.
                    DisEnableDSTouchScreen();
                    if (ModeNameButton.Text.Contains("YT"))
                    {
                        DisplayXYMode = false;
                        ModeNameButton.Text = "XY模式";
                        DSXYScreen.Visible = false;
                        DSTouchScreen.Visible = true;
                        // Tab 0 is selected for YT mode and tab 3 for XY mode.
                        Measure_Channel_tabControl.SelectedIndex = 0;
                    }
                    else if (ModeNameButton.Text.Contains("XY"))
                    {
                        // Cursors are turned off before XY mode is shown; the YT branch does not
                        // reopen them.
                        CloseCursorFunction();
                        DisplayXYMode = true;
                        ModeNameButton.Text = "YT模式";
                        DSXYScreen.Visible = true;
                        DSTouchScreen.Visible = false;
                        Measure_Channel_tabControl.SelectedIndex = 3;                        
                    }
                    EnableDSTouchScreen();
                }
            }
        }
        #endregion

        #region "<==== Public Method =====>"

        /// <summary>
        /// Converts the wave buffer into a table with one row per sample, up to MDataLenth rows.
        /// Each row holds an auto-numbered X column (1, 2, 3, …) and one integer column per channel
        /// plus Math and FFT.
        /// </summary>
        private void AddRowsToDataTable(DSWaveByteDataObj wavedata, out DataTable dt)
        {
            dt = new DataTable("NewDataTable");
            DataColumn autIdcolum = dt.Columns.Add("X", System.Type.GetType("System.Int32"));
            autIdcolum.AutoIncrement = true;
            autIdcolum.AutoIncrementSeed = 1;
            autIdcolum.AutoIncrementStep = 1;
            autIdcolum.AllowDBNull = false;
            dt.Columns.Add(new DataColumn("CH1", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH2", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH3", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH4", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("Math", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("FFT", System.Type.GetType("System.Int32")));
            DataRow NewRow;
            // A channel array shorter than MDataLenth leaves DBNull in its cells for the remaining
            // rows. If MDataLenth is 0, the table has its columns but no rows.
            for (int i = 0; i < wavedata.MDataLenth; i++)
            {
                NewRow = dt.NewRow();
                if (i < wavedata.MCH1ScreenData.Length)
                    NewRow["CH1"] = wavedata.MCH1ScreenData[i];
                if (i < wavedata.MCH2ScreenData.Length)
                    NewRow["CH2"] = wavedata.MCH2ScreenData[i];
                if (i < wavedata.MCH3ScreenData.Length)
                    NewRow["CH3"] = wavedata.MCH3ScreenData[i];
                if (i < wavedata.MCH4ScreenData.Length)
                    NewRow["CH4"] = wavedata.MCH4ScreenData[i];
                if (i < wavedata.MMATHScreenData.Length)
                    NewRow["Math"] = wavedata.MMATHScreenData[i];
                if (i < wavedata.MFFTScreenData.Length)
                    NewRow["FFT"] = wavedata.MFFTScreenData[i];
                dt.Rows.Add(NewRow);
            }
        }

        /// <summary>
        /// Clears MUpdataRun for the whole export and sets it back to true on every exit: cancel,
        /// empty path, success and failure.
        /// </summary>
        private void DataCSVExportButton_Click(object sender, EventArgs e)
        {
            DSWaveData.MUpdataRun = false;
            DisEnableDSTouchScreen();
            DataTable dt;
            // The table is built from the buffer before the folder is chosen, so a cancelled
            // dialog simply discards it.
            AddRowsToDataTable(DSWaveData, out dt);
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.Description = "请选择文件路径";
            DialogResult path = folder.ShowDialog();
            if (path == DialogResult.Cancel)
            {
                DSWaveData.MUpdataRun = true;
                EnableDSTouchScreen();
                return;
            }
            string savepath = folder.SelectedPath.Trim();

            // A blank or whitespace-only selection skips the export without any status message.
            if (savepath != "")
            {
                try
                {
                    // The file name is a fixed prefix plus a local timestamp such as
                    // 2024-01-31-142530. An exception from ExportCsvData is caught and shown in
                    // the status text, not rethrown.
                    csvWaveData.ExportCsvData(dt, savepath, "示波器波形数据" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd-HHmmss"));
                    RefreshStatusTextAndPubMssage("数据导出成功!");
                }
                catch (Exception ex)
                {
                    RefreshStatusTextAndPubMssage("数据导出失败!" + ex.Message);
                }
            }
            DSWaveData.MUpdataRun = true;
            EnableDSTouchScreen();
        }

        /// <summary>
        /// Saves the device's current screen as a watermarked JPEG at a user-chosen path. The image
        /// arrives asynchronously in a TCP response.
        /// </summary>
        private void DSScreen_Click(object sender, EventArgs e)
        {
            if (DSScreenTimeStamp == 0)
            {
                DSScreenTimeStamp = 1;
            }
            else
            {
                if (InstrumentCovert.GetTimestamp() - DSScreenTimeStamp < 1000)
                {
                    return;
                }
                else
                {
                    DSScreenTimeStamp = InstrumentCovert.GetTimestamp();
                    // Validity is checked only after the debounce, so an invalid click still moves
                    // the timestamp forward.
                    if (InstrumentCovert.CheckEboxVaild() == false)
                    {
                        RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                        return;
                    }
                    DSScreen.Enabled = false;
                    DisEnableDSTouchScreen();
                    SaveFileDialog savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg";
                    savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true;
                    savedialog.CheckPathExists = true;
                    // The default file name is "DS" plus a timestamp down to seconds; the filter
                    // is JPG only.
                    savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        Image _image = null;
                        string commandstr = "DS_SCREEN";
                        // Validity is checked a second time because the save dialog can stay open
                        // a long time. If the check fails, the controls are restored and no
                        // request is sent.
                        if (InstrumentCovert.CheckEboxVaild() == false)
                        {
                            this.Invoke(new Action(() =>
                            {
                                DSScreen.Enabled = true;
                                EnableDSTouchScreen();
                            }));
                            return;
                        }
                        // Request type 513 carries the DS_SCREEN command object for the current
                        // device id. The final true argument is passed on as given.
                        TCPMessage send = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)513, GetCmdObject(commandstr), true);
                        // The callback may run off the UI thread, so controls are re-enabled
                        // through Invoke. This happens before the payload is examined, so the UI
                        // recovers whether decoding succeeds or fails.
                        send.Response += (resp) =>
                        {
                            this.Invoke(new Action(() =>
                            {
                                DSScreen.Enabled = true;
                                EnableDSTouchScreen();
                            }));

                            // A null response restores the controls but reports nothing. An empty
                            // payload reports failure.
                            if (resp != null)
                            {
                                if (resp.Data.Length > 0)
                                {
                                    byte[] binarydata = resp.Data;
                                    MemoryStream ms = new MemoryStream(binarydata);
                                    // The bytes are decoded as an image, watermarked with the user
                                    // name and local time, and written to the path chosen in the
                                    // dialog, which the lambda captured.
                                    _image = Image.FromStream(ms);
                                    _image = ImageUtil.AddWaterMark(_image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                    _image.Save(savedialog.FileName, ImageFormat.Jpeg);
                                    RefreshStatusTextAndPubMssage("示波器截图，保存成功!");
                                }
                                else
                                {
                                    RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                                }
                            }
                        };
                        MessageContext.Instance.Send(send);
                    }
                    else
                    {
                        // Cancelling the dialog restores the controls without sending anything.
                        DSScreen.Enabled = true;
                        EnableDSTouchScreen();
                    }
                }
            }
        }

        /// <summary>
        /// Captures a CH1 measurement snapshot. It clears any earlier snapshot, switches CH1 on,
        /// asks the device to display the snapshot, then saves the screen the same way as
        /// DSScreen_Click.
        /// </summary>
        private void DSMeas1Screen_Click(object sender, EventArgs e)
        {
            // Validity is checked before the debounce here, so a click rejected for an invalid
            // device does not update Meas1SnapShotTimeStamp. This handler makes no second check
            // after the dialog.
            if (InstrumentCovert.CheckEboxVaild() == false)
            {
                RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                return;
            }
            if (Meas1SnapShotTimeStamp == 0)
            {
                Meas1SnapShotTimeStamp = 1;
            }
            else
            {
                if (InstrumentCovert.GetTimestamp() - Meas1SnapShotTimeStamp < 1000)
                {
                    return;
                }
                else
                {
                    Meas1SnapShotTimeStamp = InstrumentCovert.GetTimestamp();
                    // These three commands are sent in order before the dialog opens, so the
                    // snapshot is on the device screen when DS_SCREEN is requested.
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    SetDSProperty("DS_CHAN", "CH1,ON");
                    SetDSProperty("DS_MEAS_SNAPSHOT");

                    DSMeas1Screen.Enabled = false;
                    DisEnableDSTouchScreen();
                    SaveFileDialog savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg";
                    savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true;
                    savedialog.CheckPathExists = true;
                    savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        Image _image = null;
                        string commandstr = "DS_SCREEN";

                        TCPMessage send = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)513, GetCmdObject(commandstr), true);
                        send.Response += (resp) =>
                        {
                            this.Invoke(new Action(() =>
                            {
                                DSMeas1Screen.Enabled = true;
                                EnableDSTouchScreen();
                                // The snapshot is cleared on the UI thread as soon as any response
                                // arrives, so the device display returns to normal whether or not
                                // the save succeeds.
                                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                            }));

                            if (resp != null)
                            {
                                if (resp.Data.Length > 0)
                                {
                                    byte[] binarydata = resp.Data;
                                    MemoryStream ms = new MemoryStream(binarydata);
                                    _image = Image.FromStream(ms);
                                    _image = ImageUtil.AddWaterMark(_image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                    _image.Save(savedialog.FileName, ImageFormat.Jpeg);
                                    RefreshStatusTextAndPubMssage("CH1测量快照，保存成功!");
                                }
                                else
                                {
                                    RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                                }
                            }
                        };
                        MessageContext.Instance.Send(send);
                    }
                    else
                    {
                        DSMeas1Screen.Enabled = true;
                        EnableDSTouchScreen();
                        // On cancel the snapshot is still cleared, so no snapshot stays on the
                        // device after the dialog is dismissed.
                        SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    }
                }
            }
        }
        /// <summary>
        /// Same sequence as the CH1 handler, with CH2 switched on and its own timestamp field,
        /// button and status texts.
        /// </summary>
        private void DSMeas2Screen_Click(object sender, EventArgs e)
        {
            if (InstrumentCovert.CheckEboxVaild() == false)
            {
                RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                return;
            }
            if (Meas2SnapShotTimeStamp == 0)
            {
                Meas2SnapShotTimeStamp = 1;
            }
            else
            {
                if (InstrumentCovert.GetTimestamp() - Meas2SnapShotTimeStamp < 1000)
                {
                    return;
                }
                else
                {
                    Meas2SnapShotTimeStamp = InstrumentCovert.GetTimestamp();
                    // Clearing first removes any snapshot left by either measurement handler
                    // before CH2 is enabled and a new snapshot is requested.
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    SetDSProperty("DS_CHAN", "CH2,ON");
                    SetDSProperty("DS_MEAS_SNAPSHOT");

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
                        Image _image = null;
                        string commandstr = "DS_SCREEN";
	
                        TCPMessage send = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)513, GetCmdObject(commandstr), true);
                        send.Response += (resp) =>
                        {
                            this.Invoke(new Action(() =>
                            {
                                DSMeas2Screen.Enabled = true;
                                EnableDSTouchScreen();
                                // Mirrors the CH1 callback: the button and touch screen are
                                // restored and the snapshot cleared before the image is decoded.
                                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                            }));

                            if (resp != null)
                            {
                                if (resp.Data.Length > 0)
                                {
                                    byte[] binarydata = resp.Data;
                                    MemoryStream ms = new MemoryStream(binarydata);
                                    _image = Image.FromStream(ms);
                                    _image = ImageUtil.AddWaterMark(_image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                    _image.Save(savedialog.FileName, ImageFormat.Jpeg);
                                    RefreshStatusTextAndPubMssage("CH2测量快照，保存成功!");
                                }
                                else
                                {
                                    RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                                }
                            }
                        };
                        MessageContext.Instance.Send(send);
                    }
                    else
                    {
                        DSMeas2Screen.Enabled = true;
                        EnableDSTouchScreen();
                        // A cancelled dialog restores the button and touch screen and removes the
                        // CH2 snapshot from the device screen.
                        SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    }
                }
            }
        }



        #endregion

        /// <summary>
        /// Standard form disposal. The designer's component container is disposed only when called
        /// from Dispose(true), then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

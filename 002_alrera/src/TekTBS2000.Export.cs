/*
 * Drives the oscilloscope page of this form: it rebuilds the vertical scale labels when the
 * sensitivity changes, switches between the YT and XY screens, exports the current waveform
 * buffers to CSV, and saves device screenshots and per-channel measurement snapshots as
 * watermarked JPEGs. Each click handler keeps its own timestamp field as a guard against rapid
 * repeats. The handlers bracket their work with DisEnableDSTouchScreen and EnableDSTouchScreen.
 * The CSV export also pauses the live redraw through DSWaveData.MUpdataRun and turns it back on
 * afterwards. Screenshots are requested asynchronously over TCP, and the UI is re-enabled from
 * inside the response callback.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Drawing.Imaging;

using eboxcore.util;
using eboxcore.model;
using eboxsocket.tcp;
using alrera.protocol;

namespace alrera
{
    public partial class TekTBS2000 : Form
    {
        #region 数字示波器，一般性功能方法   
        /// <summary>
        /// 数字示波器垂直灵敏度发生变化时触发事件
        /// 1.获取当前oldvalue
        /// 2.按照一个格子变化进行数据刻度存储更新
        /// </summary>
        /// <param name="YcomboBoxText">新的垂直灵敏度</param>
        private void VerScaleChanged(string YcomboBoxText)
        {
            string NewDSVerScaleSensValue = YcomboBoxText;
            // An empty selection means there is no sensitivity to apply, so the labels and graph
            // are left as they are.
            if (NewDSVerScaleSensValue == "")
                return;

            //获取 最新的value 和 unit 将其整合后 再存储 灵敏度区
            string valueunit = InstrumentCovert.GetValueSplitAmplValueUnit(NewDSVerScaleSensValue);
            string unit = InstrumentCovert.GetUnitSplitAmplValueUnit(NewDSVerScaleSensValue);
            // Both the number and the unit must split out of the text; otherwise the scale is not
            // rebuilt.
            if (valueunit != "" && unit != "")
            {
                double value_SweepTime = Convert.ToDouble(valueunit);//获取扫描时间数
                string unit_SweepTime = unit;//计算单位
                List<string> SysscaleY = new List<string>(); SysscaleY.Clear();//垂直刻度
                // Builds 11 labels for the 10 vertical divisions, from +5 divisions at the top to
                // −5 at the bottom. For example, a sensitivity of 2 with unit V gives (5−k)×2 =
                // 10, 8, …, 0, …, −10 before HorVerUnitChange normalises each value and unit.
                for (int k = 0; k <= 10; k++)
                {
                    double valueperCell = 0;
                    string unitperCell = "";
                    InstrumentCovert.HorVerUnitChange((5 - k) * value_SweepTime, unit_SweepTime, out valueperCell, out unitperCell);
                    SysscaleY.Add(valueperCell.ToString() + unitperCell);
                }
                // The screen's label list is reset before the new labels are handed over.
                DSTouchScreen.m_SySscaleY_Clear = "";
                // The labels are passed one per assignment, in order from the top line (k=0) to
                // the bottom line (k=10).
                for (int i = 0; i < SysscaleY.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = SysscaleY[i];
                }
                DSTouchScreen.f_Graph_Refresh();
            }
        }
        #endregion

        #region 数字示波器，界面响应事件（按钮、文本框、菜单等）
        /// <summary>
        /// YT模式称为 YT 模式，在此模式下垂直轴表示电压，水平轴表示时间。
        /// XY模式 称为 RPX:RPY，显示中包含 RefA 和 RefB。XY 显示比较来自两个波形记录的电压点。
        /// 一个波形记录为相对于 X 轴的值绘制点，另一个为相对于 Y 轴的值绘制点。每个波形记录的第一个点一起绘制。
        /// 随后各点用与 YT 格式相似的方法比较。XY 显示格式使您可以直观地比较两个波形记录的垂直值。
        /// 例如，如果在实际显示屏上显示调谐滤波器，则可能已绘制了相对于滤波器频率上
        /// 的噪声而言的增益图。在此情况下，频率为 Y 轴，而噪声为 X 轴。
        /// 在对 XY 格式进行采集时，示波器将以交错方式从两条记录采集波形数据
        /// </summary>
        private void ModeNameButton_Click(object sender, EventArgs e)
        {
            // The first click only arms the guard by setting the stamp to 1 and does not toggle
            // anything. Later clicks compare against the last accepted click.
            if (XYTimeStamp == 0)//第一次在本对话框上操作
            {
                XYTimeStamp = 1;
            }
            else//第二次在本对话框上操作
            {
                Int64 timespan = InstrumentCovert.GetTimestamp() - XYTimeStamp;
                // Clicks arriving less than 1000 ms after the last accepted one are ignored. This
                // stops a double click from toggling the mode twice.
                if (timespan < 1000)//两次操作时间间隔1000毫秒
                {
                    return;
                }
                else//允许操作
                {
                    XYTimeStamp = InstrumentCovert.GetTimestamp();//记录操作时间戳
                    DisEnableDSTouchScreen();
                    // The button text names the mode that a click switches to. So text containing
                    // "YT" means the XY screen is showing and this branch returns to the
                    // time-domain screen.
                    if (ModeNameButton.Text.Contains("YT"))
                    {
                        DisplayXYMode = false;
                        ModeNameButton.Text = "XY模式";
                        DSXYScreen.Visible = false;
                        DSTouchScreen.Visible = true;
                        Measure_Channel_tabControl.SelectedIndex = 0;//选中'测量'页面
                    }
                    else if (ModeNameButton.Text.Contains("XY"))
                    {
                        // Cursors are closed before entering XY mode, and the fourth tab (index 3)
                        // is selected to go with the XY screen.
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

        /// <summary>
        /// Flattens the waveform buffers into a table with one row per sample index up to
        /// MDataLenth. X auto-numbers from 1. A channel whose array is shorter leaves DBNull in the
        /// later rows. For example, MDataLenth 4 with a 2-point CH1 gives CH1 values in rows 1–2
        /// and nulls in rows 3–4.
        /// </summary>
        private void AddRowsToDataTable(DSWaveByteDataObj wavedata, out DataTable dt)
        {
            dt = new DataTable("NewDataTable");  
            DataColumn dtColumn = dt.Columns.Add("X", System.Type.GetType("System.Int32"));  
            // Because X auto-increments, rows are numbered in insertion order and no value is set
            // for X in the loop.
            dtColumn.AutoIncrement = true;  
            dtColumn.AutoIncrementSeed = 1;  
            dtColumn. AutoIncrementStep = 1;  
            dtColumn. AllowDBNull = false;  
            dt.Columns.Add(new DataColumn("CH1", System.Type.GetType("System.Int32")));  
            dt.Columns.Add(new DataColumn("CH2", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH3", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH4", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("Math", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("FFT", System.Type.GetType("System.Int32")));

            DataRow dr;
            for (int i = 0; i < wavedata.MDataLenth; i++)
            {
                dr = dt.NewRow();
                if(i < wavedata.MCH1ScreenData.Length) 
                    dr["CH1"] = wavedata.MCH1ScreenData[i];
                if (i < wavedata.MCH2ScreenData.Length)
                    dr["CH2"] = wavedata.MCH2ScreenData[i];
                if (i < wavedata.MCH3ScreenData.Length)
                    dr["CH3"] = wavedata.MCH3ScreenData[i];
                if (i < wavedata.MCH4ScreenData.Length)
                    dr["CH4"] = wavedata.MCH4ScreenData[i];
                if (i < wavedata.MMATHScreenData.Length)
                    dr["Math"] = wavedata.MMATHScreenData[i];
                if (i < wavedata.MFFTScreenData.Length)
                    dr["FFT"] = wavedata.MFFTScreenData[i];
                dt.Rows.Add(dr);
            }
        }   
          
        private void DataCSVExportButton_Click(object sender, EventArgs e)
        {
            // Live updates are paused before the buffers are copied, so the table comes from one
            // consistent frame. Every exit path below sets MUpdataRun back to true.
            DSWaveData.MUpdataRun = false;//停止更新图
            DisEnableDSTouchScreen();

            DataTable dt;
            // The table is built before the folder dialog and outside the try block, so an
            // exception here is not reported through the status text.
            AddRowsToDataTable(DSWaveData, out dt);
            FolderBrowserDialog filedlg = new FolderBrowserDialog();
            filedlg.Description = "请选择文件路径";
            DialogResult result = filedlg.ShowDialog();
            // On cancel, updating and the touch screen are restored before returning, because the
            // normal restore at the end is skipped.
            if (result == DialogResult.Cancel)
            {
                DSWaveData.MUpdataRun = true;//重新更新图
                EnableDSTouchScreen();
                return;
            }
            string foldPath = filedlg.SelectedPath.Trim();
            // A blank or whitespace-only path skips the export but still falls through to the
            // restore steps.
            if (foldPath != "")
            {
                try
                {
                    // The file name carries a local timestamp to the second, so exports made in
                    // different seconds get different names.
                    csvWaveData.ExportCsvData(dt, foldPath, "示波器波形数据" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd-HHmmss"));
                    RefreshStatusTextAndPubMssage("数据导出成功!");
                }
                catch (Exception ex)
                {
                    RefreshStatusTextAndPubMssage("数据导出失败!" + ex.Message);
                }
            }
            DSWaveData.MUpdataRun = true;//重新更新图
            EnableDSTouchScreen();
        }

        private void DSScreen_Click(object sender, EventArgs e)
        {
            // Same repeat guard as the mode button, with its own timestamp, so the first click
            // here only arms it.
            if (DSScreenTimeStamp == 0)//第一次在本对话框上操作
            {
                DSScreenTimeStamp = 1;
            }
            else//第二次在本对话框上操作
            {
                Int64 timespan = InstrumentCovert.GetTimestamp() - DSScreenTimeStamp;
                if (timespan < 1000)//两次操作时间间隔1000毫秒
                {
                    return;
                }
                else//允许操作
                {
                    //1 添加时间戳
                    DSScreenTimeStamp = InstrumentCovert.GetTimestamp();

                    //2 检查CheckDSVaild
                    if (!InstrumentCovert.CheckEboxVaild())
                    {
                        RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                        return;
                    }
                    //3  获得截图，并且保存
                    DSScreen.Enabled = false;
                    DisEnableDSTouchScreen();
                    // The default file name is DS plus the local time to the second.
                    SaveFileDialog savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg"; savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true; savedialog.CheckPathExists = true;
                    savedialog.FileName = @"DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        Image img = null; String cmd = "DS_SCREEN";
                        //首先检查一下
                        if (!InstrumentCovert.CheckEboxVaild())
                        {
                            this.Invoke(new Action(() => { DSScreen.Enabled = true; EnableDSTouchScreen(); }));
                            return;
                        }
                        // Sends request code 513 carrying the DS_SCREEN command. The image bytes
                        // come back later in the Response callback, not from Send.
                        TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 513, GetCmdObject(cmd), true);
                        msg.Response += (TCPMessage resp) =>
                        {
                            // The callback may run off the UI thread, so control changes are
                            // marshalled through Invoke. They run first, so the UI comes back even
                            // if decoding or saving fails.
                            this.Invoke(new Action(() => { DSScreen.Enabled = true; EnableDSTouchScreen(); }));
                            // A null response re-enables the UI but shows no status message. An
                            // empty payload is reported as a failure.
                            if (resp != null)
                            {
                                if (resp.Data.Length != 0)
                                {
                                    byte[] imgByte = resp.Data;
                                    MemoryStream ms = new MemoryStream(imgByte);
                                    img = Image.FromStream(ms);
                                    // The saved image is a new bitmap stamped with the current
                                    // user name and the local time of receipt. The file is written
                                    // as JPEG to the path chosen in the dialog.
                                    img = ImageUtil.AddWaterMark(img, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                    img.Save(savedialog.FileName, ImageFormat.Jpeg);
                                    RefreshStatusTextAndPubMssage("示波器截图，保存成功!");
                                }
                                else
                                {
                                    RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                                }
                            }
                        };
                        MessageContext.Instance.Send(msg);
                    }
                    else
                    {
                        DSScreen.Enabled = true;
                        EnableDSTouchScreen();
                    }
                }
            }
        }

        private void DSMeas1Screen_Click(object sender, EventArgs e)
        {
            // Validity is checked before the repeat guard, so a failed check does not update
            // Meas1SnapShotTimeStamp.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                return;
            }
            if (Meas1SnapShotTimeStamp == 0)//第一次在本对话框上操作
            {
                Meas1SnapShotTimeStamp = 1;
            }
            else//第二次在本对话框上操作
            {
                Int64 timespan = InstrumentCovert.GetTimestamp() - Meas1SnapShotTimeStamp;
                if (timespan < 1000)//两次操作时间间隔1000毫秒
                {
                    return;
                }
                else//允许操作
                {
                    Meas1SnapShotTimeStamp = InstrumentCovert.GetTimestamp();   // 添加时间戳

                    // Clears any previous snapshot, switches CH1 on, then requests a measurement
                    // snapshot. The DS_SCREEN capture below then shows that snapshot. This happens
                    // before the dialog, so the snapshot is already on the device while the user
                    // picks a path.
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    SetDSProperty("DS_CHAN", "CH1,ON");
                    SetDSProperty("DS_MEAS_SNAPSHOT");

                    DSMeas1Screen.Enabled = false;
                    DisEnableDSTouchScreen();
                    SaveFileDialog savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg"; savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true; savedialog.CheckPathExists = true;
                    savedialog.FileName = @"DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        Image img = null; String cmd = "DS_SCREEN";
                        TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 513, GetCmdObject(cmd), true);
                        msg.Response += (TCPMessage resp) =>
                        {
                            // Besides restoring the UI, the snapshot is cleared again from the
                            // callback. This leaves the device screen without the overlay once the
                            // image has been captured.
                            this.Invoke(new Action(() => { DSMeas1Screen.Enabled = true; EnableDSTouchScreen(); SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT"); }));
                            if (resp != null)
                            {
                                if (resp.Data.Length != 0)
                                {
                                    byte[] imgByte = resp.Data;
                                    MemoryStream ms = new MemoryStream(imgByte);
                                    img = Image.FromStream(ms);
                                    img = ImageUtil.AddWaterMark(img, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                    img.Save(savedialog.FileName, ImageFormat.Jpeg);
                                    RefreshStatusTextAndPubMssage("CH1测量快照，保存成功!");
                                }
                                else
                                {
                                    RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                                }
                            }
                        };
                        // Send returns at once, so the button stays disabled until the response
                        // arrives.
                        MessageContext.Instance.Send(msg);
                    }
                    else
                    {
                        // On cancel, the snapshot started above is cleared here, since no response
                        // callback will do it.
                        DSMeas1Screen.Enabled = true;
                        EnableDSTouchScreen();
                        SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    }
                }
            }
        }

        private void DSMeas2Screen_Click(object sender, EventArgs e)
        {
            // Same flow as the CH1 snapshot, but it switches CH2 on and uses its own timestamp
            // field, so the two buttons are guarded separately.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                return;
            }
            if (Meas2SnapShotTimeStamp == 0)//第一次在本对话框上操作
            {
                Meas2SnapShotTimeStamp = 1;
            }
            else//第二次在本对话框上操作
            {
                Int64 timespan = InstrumentCovert.GetTimestamp() - Meas2SnapShotTimeStamp;
                if (timespan < 1000)//两次操作时间间隔1000毫秒
                {
                    return;
                }
                else//允许操作
                {
                    Meas2SnapShotTimeStamp = InstrumentCovert.GetTimestamp();//添加时间戳

                    // The clear, enable and snapshot order matters. Clearing first keeps an older
                    // snapshot from showing in the capture.
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    SetDSProperty("DS_CHAN", "CH2,ON");
                    SetDSProperty("DS_MEAS_SNAPSHOT");
                    DSMeas2Screen.Enabled = false;
                    DisEnableDSTouchScreen();
                    SaveFileDialog savedialog = new SaveFileDialog();
                    savedialog.Filter = "Jpg 图片|*.jpg"; savedialog.FilterIndex = 0;
                    savedialog.RestoreDirectory = true; savedialog.CheckPathExists = true;
                    savedialog.FileName = @"DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        Image img = null; String cmd = "DS_SCREEN";
                        TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 513, GetCmdObject(cmd), true);
                        msg.Response += (TCPMessage resp) =>
                        {
                            // Restores the UI and clears the CH2 snapshot on the UI thread before
                            // the image bytes are handled.
                            this.Invoke(new Action(() => { DSMeas2Screen.Enabled = true; EnableDSTouchScreen(); SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT"); }));
                            if (resp != null)
                            {
                                if (resp.Data.Length != 0)
                                {
                                    byte[] imgByte = resp.Data;
                                    MemoryStream ms = new MemoryStream(imgByte);
                                    img = Image.FromStream(ms);
                                    img = ImageUtil.AddWaterMark(img, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                    img.Save(savedialog.FileName, ImageFormat.Jpeg);
                                    RefreshStatusTextAndPubMssage("CH2测量快照，保存成功!");
                                }
                                else
                                {
                                    RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                                }
                            }
                        };
                        MessageContext.Instance.Send(msg);
                    }
                    else
                    {
                        // The cancel path undoes the disabled controls and the pending snapshot
                        // without contacting the device for an image.
                        DSMeas2Screen.Enabled = true;
                        EnableDSTouchScreen();
                        SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                    }
                }
            }
        }
        #endregion

        #region 数字示波器，设备元件的定
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalisation. The base Form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Drives the oscilloscope form's own behaviour: a custom maximize toggle, redrawing axis labels
 * from scale and offset text, switching between the YT and XY displays, exporting waveform samples
 * to CSV, and saving screenshots and measurement snapshots returned by the remote box over TCP.
 * The click handlers share a debounce pattern: a per-button timestamp field that starts at 0, is
 * set to 1 by the first click, and then blocks repeats within 1000 GetTimestamp units. Each action
 * that opens a dialog or waits for a reply first calls DisEnableDSTouchScreen and later calls
 * EnableDSTouchScreen on its exit path. Axis labels reach DSTouchScreen by assigning its _Clear
 * member, assigning each label to the scale member in order, and then calling f_Graph_Refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eboxsocket.tcp;
using eboxcore.model;
using eboxcore.util;
using alrera.protocol;
using System.Drawing.Imaging;
using System.IO.Ports;
using eboxusb;

namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        #region 重写窗口消息处理

        #region 消息窗口最大化/最小化/还原
        /// <summary>
        /// Takes over the window's Maximize command so it swaps between the minimum-size and
        /// maximum-size layouts instead of the standard maximize. The Restore, Minimize and Close
        /// checks have empty bodies, so those commands fall through to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of a WM_SYSCOMMAND wParam are used internally by Windows, so
                // they are masked off before comparing with SC_MAXIMIZE.
                if ((m.WParam.ToInt64() & 0xFFF0) == SC_MAXIMIZE)//Maximize:放大
                {
                    // StateMaxMin true means the large layout is showing, so this Maximize press
                    // shrinks every panel and group box to its MinimumSize.
                    if(StateMaxMin)
                    {
                        StateMaxMin=false;
                        DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MinimumSize.Width, DSTouchScreen_Panel.MinimumSize.Height);
                        Menu_GroupBox.Size = new Size(Menu_GroupBox.MinimumSize.Width, Menu_GroupBox.MinimumSize.Height);
                        Ver_GroupBox.Size = new Size(Ver_GroupBox.MinimumSize.Width, Ver_GroupBox.MinimumSize.Height);
                        Hor_GroupBox.Size = new Size(Hor_GroupBox.MinimumSize.Width, Hor_GroupBox.MinimumSize.Height);
                        Trig_GroupBox.Size = new Size(Trig_GroupBox.MinimumSize.Width, Trig_GroupBox.MinimumSize.Height);
                        MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MinimumSize.Width, MeasDisplay_GroupBox.MinimumSize.Height);
                        int WorkingAreaWidth = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
                        int WorkingAreaHeight = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
                        // Left is computed from this.Width before the form is resized on the next
                        // lines. Top is one fortieth of the current height, so a height of 800
                        // gives 20.
                        this.Left = WorkingAreaWidth - this.Width;
                        this.Top = this.Height / 40;
                        this.Size = new Size(this.MinimumSize.Width,this.MinimumSize.Height);
                       
                    }
                    else
                    {
                        StateMaxMin = true; 
                        DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MaximumSize.Width, DSTouchScreen_Panel.MaximumSize.Height);
                        Menu_GroupBox.Size = new Size(Menu_GroupBox.MaximumSize.Width, Menu_GroupBox.MaximumSize.Height);
                        Ver_GroupBox.Size = new Size(Ver_GroupBox.MaximumSize.Width, Ver_GroupBox.MaximumSize.Height);
                        Hor_GroupBox.Size = new Size(Hor_GroupBox.MaximumSize.Width, Hor_GroupBox.MaximumSize.Height);
                        Trig_GroupBox.Size = new Size(Trig_GroupBox.MaximumSize.Width, Trig_GroupBox.MaximumSize.Height);
                        MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MaximumSize.Width, MeasDisplay_GroupBox.MaximumSize.Height);
                        int WorkingAreaWidth = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
                        int WorkingAreaHeight = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
                        // Aligns the form's right edge with the working area's right edge. For
                        // example, a working width of 1920 and a MaximumSize width of 1600 give
                        // Left = 320.
                        this.Left = WorkingAreaWidth - this.MaximumSize.Width;
                        this.Top = this.Height / 40;
                        this.Size = new Size(this.MaximumSize.Width, this.MaximumSize.Height);
                  }
                    // Returning here skips base.WndProc, so Windows never performs its own
                    // maximize and the form keeps the size set above.
                    return;
                }
           //Restore :还原
                if (m.WParam.ToInt64() == SC_RESTORE)
                {
                }
            //Minimize:最小化
                if (m.WParam.ToInt64() == SC_MINIMIZE)
                {
                }
            //Close:关闭
                if (m.WParam.ToInt64() == SC_CLOSE)
                {
                }
            }
            // Every other message, and every system command except Maximize, gets default
            // handling.
            base.WndProc(ref m);
        }

        #endregion

        #endregion

        #region 共用处理方法
        #region 水平控件框丢失焦点变更
        /// <summary>
        /// Rebuilds the 15 horizontal axis labels from the time/div text (XcomboBoxText) and the
        /// delay text (XlableTextBox). If either input is empty, or parsing gives no value or no
        /// unit, the graph is left unchanged.
        /// </summary>
        private void HorScaleChanged(string XcomboBoxText, string XlableTextBox)
        {
            string Horcout = XcomboBoxText;
            string HorcoutLable = XlableTextBox;
            if (HorcoutLable == "" || Horcout == "") return;
            string HorStrvalue = InstrumentCovert.GetValueSplitTimeValueUnit(Horcout);
            string HorlableStrvalue = InstrumentCovert.GetValueSplitTimeValueUnit(HorcoutLable);

            string HorStrUnit = InstrumentCovert.GetUnitSplitTimeValueUnit(Horcout);
            if (HorStrvalue != "" && HorlableStrvalue != "" && HorStrUnit != "")//计算
            {
                double HorVerStepValue = Convert.ToDouble(HorStrvalue);
                double HorlableText =  Convert.ToDouble(HorlableStrvalue);
                string HorUnit = HorStrUnit;

                List<string> HorscaleXDic = new List<string>();//水平标尺
                // Label i is (8 - i) * step - delay, for i from 0 to 14. With step 1 and delay 0
                // this runs 8, 7, ... -6. With delay 2 the same labels shift to 6 ... -8.
                for (int i = 0; i <= 14; i++)
                {
                    double HorScaleX = 0.0;
                    string HorScaleXUnit = "";
                    //8 * step - 延时
                    InstrumentCovert.HorVerUnitChange((8 -i) * HorVerStepValue - HorlableText, HorUnit, out HorScaleX, out HorScaleXUnit);// step value 
                    // HorVerUnitChange returns a value and unit for each raw number. The "0.##"
                    // format keeps at most two decimals, so 1.234 becomes "1.23".
                    HorscaleXDic.Add((HorScaleX.ToString("0.##")) + (HorScaleXUnit));
                }
                // The _Clear member is assigned before the labels are handed over one at a time in
                // order from i = 0. Only after that does f_Graph_Refresh redraw.
                this.DSTouchScreen.m_SySscaleX_Clear = "";
                for (int j = 0; j < HorscaleXDic.Count; j++)
                {
                    this.DSTouchScreen.m_SySscaleX = HorscaleXDic[j];
                }
                this.DSTouchScreen.f_Graph_Refresh();
            }
        }
        #endregion

        #region 垂直控件框丢失焦点变更
        /// <summary>
        /// Rebuilds the 11 vertical axis labels. The parameters are swapped relative to their local
        /// names: YcomboBoxText is the volts/div scale and YlableTextBox is the offset. All four
        /// parsed parts must be non-empty before anything is drawn.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText, string YlableTextBox)
        {
            string Vercout = YlableTextBox;
            string VercoutLable = YcomboBoxText;
            if (Vercout == "" || VercoutLable == "") return;
            string VerStrvalue = InstrumentCovert.GetValueSplitAmplValueUnit(VercoutLable);//垂直刻度
            string VerlableStrvalue = InstrumentCovert.GetValueSplitAmplValueUnit(Vercout);//垂直偏移
            string VerStrUnit = InstrumentCovert.GetUnitSplitAmplValueUnit(VercoutLable);
            string VerlableStrUnit=InstrumentCovert.GetUnitSplitAmplValueUnit(Vercout);
            if (VerStrvalue != "" && VerlableStrvalue != "" && VerStrUnit != "" && VerlableStrUnit != "")//计算

            {
                double VerVerStepValue = Convert.ToDouble(VerStrvalue);
                double VerlableText = Convert.ToDouble(VerlableStrvalue);
                string VerUnit = VerStrUnit;
                string VerlableUnit = VerlableStrUnit;

                List<string> HorscaleYDic = new List<string>();//垂直标尺
                // Label i is (5 - i) * step, for i from 0 to 10, so a step of 2 gives 10, 8, ... 0
                // ... -10. The offset is never added to the value.
                for (int i = 0; i <= 10; i++)
                {
                    double HorScaleY = 0.0;
                    string HorScaleYUnit = "";
                    //5 * step
                    InstrumentCovert.HorVerUnitChange((5 -i) * VerVerStepValue, VerUnit, out HorScaleY, out HorScaleYUnit);//step value
                    // Each label, together with the offset value and unit, goes to
                    // ChangeToSameUnit. Its outputs overwrite the label's value and unit before
                    // formatting.
                    InstrumentCovert.ChangeToSameUnit(HorScaleY, HorScaleYUnit, VerlableText, VerlableUnit, out HorScaleY, out HorScaleYUnit);
                    HorscaleYDic.Add((HorScaleY.ToString("0.##")) + (HorScaleYUnit));
                }
                this.DSTouchScreen.m_SySscaleY_Clear = "";
                for (int j = 0; j < HorscaleYDic.Count; j++)
                {
                    this.DSTouchScreen.m_SySscaleY = HorscaleYDic[j];
                }
                this.DSTouchScreen.f_Graph_Refresh();
            }
        }

        /// <summary>
        /// Offset-free variant: builds the same eleven (5 - i) * step labels from the scale text
        /// alone.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText)
        {


             string cout = YcomboBoxText;
             if (cout == "") return;
            string strvalue=InstrumentCovert.GetValueSplitAmplValueUnit(cout);
            
            string strUnit = InstrumentCovert.GetUnitSplitAmplValueUnit(cout);
            if (strvalue != ""  && strUnit != "")//计算
            {

                double VerStepValue = Convert.ToDouble(strvalue);
                string Unit = strUnit;

                List<string> HorscaleYDic = new List<string>();//垂直标尺
                for (int i = 0; i <= 10; i++)
                {
                    double HorScaleY = 0.0;
                    string HorScaleYUnit = "";
                    //5 * step
                    InstrumentCovert.HorVerUnitChange((5 - i) * VerStepValue, Unit, out HorScaleY, out HorScaleYUnit);//step value
                    // Uses plain ToString() rather than "0.##", so these labels are not rounded to
                    // two decimals.
                    HorscaleYDic.Add(HorScaleY.ToString() + (HorScaleYUnit));
                }

                this.DSTouchScreen.m_SySscaleY_Clear="";
                for (int j = 0; j < HorscaleYDic.Count; j++)
                {
                    this.DSTouchScreen.m_SySscaleY = HorscaleYDic[j];
                }
                this.DSTouchScreen.f_Graph_Refresh();
            }
        }
        #endregion

        #region 切换YT/XY模式
        /// <summary>
        /// Toggles between the YT waveform view and the XY view. The very first click only moves
        /// XYTimeStamp from 0 to 1 and switches nothing. Later clicks are accepted only when at
        /// least 1000 GetTimestamp units have passed since the last accepted one.
        /// </summary>
        private void ModeNameButton_Click(object sender, EventArgs e)
        {
            if (XYTimeStamp == 0)
            {
                XYTimeStamp = 1;
            }
            else
            {
                if ((InstrumentCovert.GetTimestamp() - XYTimeStamp) < 1000) { return; }
                XYTimeStamp = InstrumentCovert.GetTimestamp();

                DisEnableDSTouchScreen();
                // The button text names the mode the click switches to, so text containing "YT"
                // means the XY view is showing. After the switch, the text is set to the opposite
                // mode.
                if (ModeNameButton.Text.Contains("YT"))
                {
                    DisplayXYMode = false;
                    ModeNameButton.Text = "XY模式";
                    DSXYScreen.Visible = false;
                    DSTouchScreen.Visible = true;
                    Measure_Channel_tabControl.SelectedIndex = 0;
                }
                else if (ModeNameButton.Text.Contains("XY"))
                {
                    // Cursors are closed before the XY view is shown. Tab 6 is selected for XY and
                    // tab 0 for YT.
                    CloseCursorFunction();
                    DisplayXYMode = true;
                    ModeNameButton.Text = "YT模式";
                    DSXYScreen.Visible = true;
                    DSTouchScreen.Visible = false;
                    Measure_Channel_tabControl.SelectedIndex = 6;
                }
                EnableDSTouchScreen();
            }
        }
        #endregion

        #region 测量数据 CSV导出
        /// <summary>
        /// Copies the waveform into a table with one row per index below MDataLenth. X
        /// auto-increments from 1, and every other column is Int32.
        /// </summary>
        private void AddRowsToDataTable(DSWaveByteDataObj wavedata, out DataTable dt)
        {
            dt = new DataTable("NewDataTable");
            DataColumn dc = dt.Columns.Add("X", System.Type.GetType("System.Int32"));
            dc.AutoIncrement = true;
            dc.AutoIncrementSeed = 1;
            dc.AutoIncrementStep = 1;
            dc.AllowDBNull = false;
            dt.Columns.Add(new DataColumn("CH1", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH2", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH3", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("CH4", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("Math", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("FFT", System.Type.GetType("System.Int32")));
            
            DataRow dr;
            // A channel array shorter than MDataLenth leaves its cell as DBNull for the remaining
            // rows. For example, with MDataLenth 1000 and 500 CH3 samples, rows 501 to 1000 have
            // an empty CH3 cell.
            for (int c = 0; c < wavedata.MDataLenth; c++)
            {
                dr = dt.NewRow();
                if (c < wavedata.MCH1ScreenData.Length) dr["CH1"] = wavedata.MCH1ScreenData[c];
                if (c < wavedata.MCH2ScreenData.Length) dr["CH2"] = wavedata.MCH2ScreenData[c];
                if (c < wavedata.MCH3ScreenData.Length) dr["CH3"] = wavedata.MCH3ScreenData[c];
                if (c < wavedata.MCH4ScreenData.Length) dr["CH4"] = wavedata.MCH4ScreenData[c];
                if (c < wavedata.MMATHScreenData.Length) dr["Math"] = wavedata.MMATHScreenData[c];
                if (c < wavedata.MFFTScreenData.Length) dr["FFT"] = wavedata.MFFTScreenData[c];
                dt.Rows.Add(dr);
            }

        }

        /// <summary>
        /// Exports the current waveform samples as a CSV file into a folder the user picks.
        /// </summary>
        private void DataCSVExportButton_Click(object sender, EventArgs e)
        {
            // MUpdataRun is set false and the screen disabled before the table is built. Both are
            // restored on cancel, when the trimmed path is empty, and after the export attempt.
            DSWaveData.MUpdataRun = false;
            DisEnableDSTouchScreen();//control
            DataTable dt;//转换输出
            AddRowsToDataTable(DSWaveData, out dt);

            FolderBrowserDialog cho = new FolderBrowserDialog();
            cho.Description = "请选择文件路径";
            DialogResult result = cho.ShowDialog();
            // Any dialog result other than Cancel goes to the else branch.
            if (result == DialogResult.Cancel)
            {
                DSWaveData.MUpdataRun = true;
                EnableDSTouchScreen();
                return;//未选择目录
            }
            else
            {
                string strPath = cho.SelectedPath.Trim();
                // A path that is empty after trimming skips the export with no status message.
                if (strPath != "")
                {
                    try
                    {
                        // The file name is the fixed Chinese prefix plus local time formatted as
                        // yyyy-MM-dd-HHmmss. Any exception from ExportCsvData is shown in the
                        // status text instead of being thrown.
                        csvWaveData.ExportCsvData(dt, strPath, "示波器波形数据" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd-HHmmss"));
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
        }

        #endregion

        #region 截屏保存
        /// <summary>
        /// Saves the instrument's screen as a watermarked JPEG. It uses the same 0, then 1, then
        /// 1000-unit debounce as the mode button.
        /// </summary>
        private void DSScreen_Click(object sender, EventArgs e)
        {
            if (DSScreenTimeStamp == 0)
            {
                DSScreenTimeStamp = 1;
            }
            else
            {
                if ((InstrumentCovert.GetTimestamp() - DSScreenTimeStamp) < 1000) { return; }
                DSScreenTimeStamp = InstrumentCovert.GetTimestamp();
                // The box's validity is checked before the dialog opens and again after it closes.
                // The second check re-enables the controls before returning, because they are
                // disabled in between.
                if (InstrumentCovert.CheckEboxVaild() == false)
                {
                    RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                    return;
                }
                DSScreen.Enabled = false;
                DisEnableDSTouchScreen();//control
                SaveFileDialog savedialog = new SaveFileDialog();
                savedialog.Filter = "Jpg 图片|*.jpg";//保存文件类型
                savedialog.FilterIndex = 0;  //设置默认扩展名是第几个项 
                savedialog.RestoreDirectory = true;
                savedialog.CheckPathExists = true;//检查路径是否存在
                savedialog.FileName = "DS" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                if (savedialog.ShowDialog() == DialogResult.OK)
                {
                    Image image = null;
                    string value = "DS_SCREEN";
                    if (InstrumentCovert.CheckEboxVaild() == false)
                    {
                        this.Invoke(new Action(() =>
                        {
                            DSScreen.Enabled = true;
                            EnableDSTouchScreen();
                        }));
                        return;
                    }
                    // Request type 513 carries GetCmdObject("DS_SCREEN") for the box whose Id is
                    // DM.Ebox.Id. The reply is handled in the Response callback registered below,
                    // before Send is called.
                    TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 513,
                         GetCmdObject(value), true);

                    message.Response += (TCPMessage resp) =>
                    {
                        // Controls are re-enabled through Invoke before the payload is examined,
                        // so they come back whether the reply has data or not. A null reply
                        // produces no status message.
                        this.Invoke(new Action(() =>
                        {
                            DSScreen.Enabled = true;
                            EnableDSTouchScreen();
                        }));
                        if (resp != null)
                        {
                            if (resp.Data.Length != 0)
                            {
                                byte[] array = resp.Data;
                                MemoryStream ms = new MemoryStream(array);
                                // The reply bytes are decoded as an image and stamped with the
                                // user name and local time. The result is saved as JPEG to the
                                // path chosen in the dialog.
                                image = Image.FromStream(ms);
                                image = ImageUtil.AddWaterMark(image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString()); 
                                image.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                RefreshStatusTextAndPubMssage("示波器截图，保存成功!");
                            }
                            else
                                RefreshStatusTextAndPubMssage("示波器截图，保存失败!");
                        }
                    };
                    MessageContext.Instance.Send(message);
                }
                else
                {
                    // Cancelling the dialog sends no request and only re-enables the controls.
                    DSScreen.Enabled = true;
                    EnableDSTouchScreen();
                }
            }
        }
        /// <summary>
        /// Saves a CH1 measurement snapshot as a watermarked JPEG. The validity check comes before
        /// the debounce here, so an invalid box reports failure on every click, and there is no
        /// second check after the dialog.
        /// </summary>
        private void DSMeas1Screen_Click(object sender, EventArgs e)
        {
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
                if ((InstrumentCovert.GetTimestamp() - Meas1SnapShotTimeStamp) < 1000) { return; }
                // Three property sets go out before the save dialog opens, in this order: clear
                // any snapshot, switch CH1 on, and request the CH1 snapshot.
                Meas1SnapShotTimeStamp = InstrumentCovert.GetTimestamp();

                //1，清除快照数据
                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT,CH1");
                //2，测量通道是否开启
                SetDSProperty("DS_CHAN", "CH1,ON");
                //3，获取快照数据
                SetDSProperty("DS_MEAS_SNAPSHOT", "CH1");
                DSMeas1Screen.Enabled = false;
                DisEnableDSTouchScreen();//control
                SaveFileDialog savedialog = new SaveFileDialog();
                savedialog.Filter = "Jpg 图片|*.jpg";//保存文件类型
                savedialog.FilterIndex = 0;  //设置默认扩展名是第几个项 
                savedialog.RestoreDirectory = true;
                savedialog.CheckPathExists = true;//检查路径是否存在
                savedialog.FileName = "DS" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                if (savedialog.ShowDialog() == DialogResult.OK)
                {
                    Image image = null;
                    string value = "DS_SCREEN";
                    // The image itself is fetched with the same DS_SCREEN request used by
                    // DSScreen_Click.
                    TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 513,
                         GetCmdObject(value), true);

                    message.Response += (TCPMessage resp) =>
                    {
                        // After a reply, the snapshot is cleared with the channel inside the
                        // single argument. The cancel path below clears it with no channel.
                        this.Invoke(new Action(() =>
                        {
                            DSMeas1Screen.Enabled = true;
                            EnableDSTouchScreen();
                            //1，清除快照数据
                            SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT,CH1");
                        }));
                        if (resp != null)
                        {
                            if (resp.Data.Length != 0)
                            {
                                byte[] array = resp.Data;
                                MemoryStream ms = new MemoryStream(array);
                                image = Image.FromStream(ms);
                                image = ImageUtil.AddWaterMark(image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                image.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                RefreshStatusTextAndPubMssage("CH1测量快照，保存成功!");
                            }
                            else
                                RefreshStatusTextAndPubMssage("CH1测量快照，保存失败!");
                        }
                    };
                    MessageContext.Instance.Send(message);
                }
                else
                {
                    // When the dialog is cancelled, no screen request is sent, but the snapshot
                    // commands above have already gone out.
                    DSMeas1Screen.Enabled = true;
                    EnableDSTouchScreen();
                    //1，清除快照数据
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                }
            }
        }
        /// <summary>
        /// CH2 counterpart of DSMeas1Screen_Click, with the same order: clear, switch CH2 on,
        /// request the snapshot, then fetch the screen. Here every clear uses the channel-less
        /// "DS_MEAS_CLEAR_SNAPSHOT".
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
                if ((InstrumentCovert.GetTimestamp() - Meas2SnapShotTimeStamp) < 1000) { return; }
                Meas2SnapShotTimeStamp = InstrumentCovert.GetTimestamp();

                //1，清除快照数据
                SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                //2，测量通道是否开启
                SetDSProperty("DS_CHAN", "CH2,ON");
                //3，获取快照数据
                SetDSProperty("DS_MEAS_SNAPSHOT", "CH2");
                DSMeas2Screen.Enabled = false;
                DisEnableDSTouchScreen();//control
                SaveFileDialog savedialog = new SaveFileDialog();
                savedialog.Filter = "Jpg 图片|*.jpg";//保存文件类型
                savedialog.FilterIndex = 0;  //设置默认扩展名是第几个项 
                savedialog.RestoreDirectory = true;
                savedialog.CheckPathExists = true;//检查路径是否存在
                savedialog.FileName = "DS" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                if (savedialog.ShowDialog() == DialogResult.OK)
                {
                    Image image = null;
                    string value = "DS_SCREEN";
                    TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 513,
                         GetCmdObject(value), true);

                    message.Response += (TCPMessage resp) =>
                    {
                        // Re-enables the button and touch screen, and clears the snapshot, on the
                        // form's thread through Invoke as soon as any reply arrives.
                        this.Invoke(new Action(() =>
                        {
                            DSMeas2Screen.Enabled = true;
                            EnableDSTouchScreen();
                            //1，清除快照数据
                            SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                        }));
                        if (resp != null)
                        {
                            if (resp.Data.Length != 0)
                            {
                                // The image is decoded from the reply bytes, watermarked and saved
                                // as JPEG, as for CH1.
                                byte[] array = resp.Data;
                                MemoryStream ms = new MemoryStream(array);
                                image = Image.FromStream(ms);
                                image = ImageUtil.AddWaterMark(image, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                                image.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                RefreshStatusTextAndPubMssage("CH2测量快照，保存成功!");
                            }
                            else
                                RefreshStatusTextAndPubMssage("CH2测量快照，保存失败!");
                        }
                    };
                    MessageContext.Instance.Send(message);
                }
                else
                {
                    // On cancel, the controls come back and the snapshot is cleared without
                    // sending a screen request.
                    DSMeas2Screen.Enabled = true;
                    EnableDSTouchScreen();
                    //1，清除快照数据
                    SetDSProperty("DS_MEAS_CLEAR_SNAPSHOT");
                }
            }
        }
        #endregion
            
        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true. Base
        /// Form cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

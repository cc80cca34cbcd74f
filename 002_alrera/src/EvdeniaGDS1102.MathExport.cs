/*
 * Handles the oscilloscope window's math and FFT side panel, the vertical scale labels on the
 * touch screen, XY/YT display switching, the CSV export of screen wave data and saving a screen
 * capture. Every state box is routed through MathStatueChange, which sets the other boxes to 关闭
 * before running the changed box's own handler. Scale and offset values live in the shared
 * MathFFTLa properties, which the parameter boxes and offset buttons update. CSV export clears
 * DSWaveData.MUpdataRun while it reads the data and sets it again afterwards. The screen capture
 * is a TCP request whose response callback saves the image and re-enables the capture button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using eboxcore;
using eboxcore.util;
using alrera.protocol;
using eboxsocket.tcp;
using eboxcore.model; 

namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    { 
        //垂直刻度单位转换函数
        private void VerScaleChanged(String YcomboBoxText)
        {
            // An empty scale text leaves the labels as they are.
            if (YcomboBoxText == "")
                return;
            //幅值数值
            String VstrFstAmpltude = InstrumentCovert.GetValueSplitAmplValueUnit(YcomboBoxText);
            //单位
            String VstrUtils = InstrumentCovert.GetUnitSplitAmplValueUnit(YcomboBoxText);
            // The value and unit are only used when both were split from the text, so a text with
            // no unit changes nothing.
            if (VstrFstAmpltude != "" && VstrUtils != "")
            {
                //V幅值
                double VVFstAmplitude = System.Convert.ToDouble(VstrFstAmpltude);
                //单位
                string VstrVUtils = VstrUtils;

                #region --未做精度转换垂直界面刻度计算：刻度间距*(坐标数量-格数)+刻度值＝格式化后的刻度值
                // The eleven labels run from the top grid line to the bottom, (5 - V) times the
                // per-division value; with a value of 2 they are 10, 8, 6, 4, 2, 0, -2 and so on
                // down to -10, each passed with its unit through HorVerUnitChange before being
                // joined back into text.
                List<string> lstVUtil = new List<string>();
                for (int V = 0; V <= 10; V++)
                {
                    double m_dtemp = 0;
                    String VVtempUnit = "";
                    InstrumentCovert.HorVerUnitChange((5 - V) * VVFstAmplitude, VstrVUtils, out m_dtemp, out VVtempUnit);
                    lstVUtil.Add(m_dtemp + VVtempUnit);
                }
                //修改对应的值
                DSTouchScreen.m_SySscaleY_Clear = "";
                for (int Y = 0; Y < lstVUtil.Count; Y++)
                {
                    DSTouchScreen.m_SySscaleY = lstVUtil[Y];
                }
                // The graph is redrawn once, after all eleven labels have been assigned.
                DSTouchScreen.f_Graph_Refresh();
                #endregion
            }
        }

        private void MathButton_Click(object sender, EventArgs e)
        {
            // Tab 5 is the math tab.
            Measure_Channel_tabControl.SelectedIndex = 5;
        }

        private void FFTButton_Click(object sender, EventArgs e)
        {
            // Tab 4 is the FFT tab.
            Measure_Channel_tabControl.SelectedIndex = 4;
        }
        //XY/YT模式切换
        private void ModeNameButton_Click(object sender, EventArgs e)
        {
            // The button's text names the mode a click switches to: "YT" switches to YT mode, and
            // the button then offers "XY模式".
            if (ModeNameButton.Text.Contains("YT"))
            {
                // In YT mode the time-domain screen replaces the XY screen and math and FFT become
                // available again, with the first tab selected.
                DisplayXYMode = false;
                ModeNameButton.Text = "XY模式";
                this.DSXYScreen.Visible = false;
                this.DSTouchScreen.Visible = true;
                this.FFTButton.Enabled = true;
                this.MathButton.Enabled = true;
                Measure_Channel_tabControl.SelectedIndex = 0;
            }
            else if (ModeNameButton.Text.Contains("XY"))
            {
                // In XY mode the XY screen is shown, math and FFT are disabled and tab 6 is
                // selected.
                DisplayXYMode = true;
                ModeNameButton.Text = "YT模式";
                this.DSXYScreen.Visible = true;
                this.DSTouchScreen.Visible = false;
                this.FFTButton.Enabled = false;
                this.MathButton.Enabled = false;
                Measure_Channel_tabControl.SelectedIndex = 6;
            }
        }

        private void MathADD_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opening the function shows the shared FFTGroupBox, titled MATH with the ADD scale
            // text, and enables the ADD source, scale, invert and offset controls.
            if (MathADD_State_comboBox.Text.Contains("打开"))
            {
                FFTGroupBox.Visible = true;//酸甜苦辣要执行打开指令后才显示
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MADD_Scale.GetText();
                MathADD_Invert_comboBox.Enabled = true;
                MathADD_Offset_Lable.Enabled = true;
                MathADD_Scale_comboBox.Enabled = true;
                MathADD_SourceB_comboBox.Enabled = true;
                MathADD_SourceA_comboBox.Enabled = true;
                this.MathADD_Offset_Up_Button.Enabled = true;
                this.MathADD_Offset_Down_Button.Enabled = true;
                this.MathADD_Offset_Zero_Button.Enabled = true;
            }
            else if (MathADD_State_comboBox.Text.Contains("关闭"))
            {
                // Closing hides the shared FFTGroupBox whichever function last filled it, and
                // disables the ADD controls.
                FFTGroupBox.Visible = false;
                MathADD_Invert_comboBox.Enabled = false;
                MathADD_Offset_Lable.Enabled = false;
                MathADD_Scale_comboBox.Enabled = false;
                MathADD_SourceB_comboBox.Enabled = false;
                MathADD_SourceA_comboBox.Enabled = false;
                this.MathADD_Offset_Up_Button.Enabled = false;
                this.MathADD_Offset_Down_Button.Enabled = false;
                this.MathADD_Offset_Zero_Button.Enabled = false;
            }
        }

        private void MathSUB_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as ADD, using the SUB scale and SUB controls.
            if (MathSUB_State_comboBox.Text.Contains("打开"))
            {//酸甜苦辣要执行打开指令后才显示
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MSUB_Scale.GetText();
                MathSUB_Invert_comboBox.Enabled = true;
                MathSUB_Offset_Lable.Enabled = true;
                MathSUB_Scale_comboBox.Enabled = true;
                MathSUB_SourceB_comboBox.Enabled = true;
                MathSUB_SourceA_comboBox.Enabled = true;
                this.MathSUB_Offset_Up_Button.Enabled = true;
                this.MathSUB_Offset_Down_Button.Enabled = true;
                this.MathSUB_Offset_Zero_Button.Enabled = true;
            }
            else if (MathSUB_State_comboBox.Text.Contains("关闭"))
            {
                // Hides the shared group box and disables the SUB controls.
                FFTGroupBox.Visible = false;
                MathSUB_Invert_comboBox.Enabled = false;
                MathSUB_Offset_Lable.Enabled = false;
                MathSUB_Scale_comboBox.Enabled = false;
                MathSUB_SourceB_comboBox.Enabled = false;
                MathSUB_SourceA_comboBox.Enabled = false;
                this.MathSUB_Offset_Up_Button.Enabled = false;
                this.MathSUB_Offset_Down_Button.Enabled = false;
                this.MathSUB_Offset_Zero_Button.Enabled = false;
            }
        }

        private void MathDIV_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as ADD, using the DIV scale and DIV controls.
            if (MathDIV_State_comboBox.Text.Contains("打开"))
            {//酸甜苦辣要执行打开指令后才显示
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MDIV_Scale.GetText();
                MathDIV_Invert_comboBox.Enabled = true;
                MathDIV_Offset_Lable.Enabled = true;
                MathDIV_Scale_comboBox.Enabled = true;
                MathDIV_SourceB_comboBox.Enabled = true;
                MathDIV_SourceA_comboBox.Enabled = true;
                this.MathDIV_Offset_Up_Button.Enabled = true;
                this.MathDIV_Offset_Down_Button.Enabled = true;
                this.MathDIV_Offset_Zero_Button.Enabled = true;
            }
            else if (MathDIV_State_comboBox.Text.Contains("关闭"))
            {
                // Hides the shared group box and disables the DIV controls.
                FFTGroupBox.Visible = false;
                MathDIV_Invert_comboBox.Enabled = false;
                MathDIV_Offset_Lable.Enabled = false;
                MathDIV_Scale_comboBox.Enabled = false;
                MathDIV_SourceB_comboBox.Enabled = false;
                MathDIV_SourceA_comboBox.Enabled = false;
                this.MathDIV_Offset_Up_Button.Enabled = false;
                this.MathDIV_Offset_Down_Button.Enabled = false;
                this.MathDIV_Offset_Zero_Button.Enabled = false;
            }
        }

        private void MathMULT_State_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as ADD, using the MULT scale and MULT controls.
            if (MathMULT_State_comboBox.Text.Contains("打开"))
            {//酸甜苦辣要执行打开指令后才显示
                FFTGroupBox.Visible = true;
                FFT_MATH_Label.Text = "MATH";
                FFT_MATH_ParaLabel.Text = MathFFTLa.MMULT_Scale.GetText();
                MathMULT_Invert_comboBox.Enabled = true;
                MathMULT_Offset_Lable.Enabled = true;
                MathMULT_Scale_comboBox.Enabled = true;
                MathMULT_SourceB_comboBox.Enabled = true;
                MathMULT_SourceA_comboBox.Enabled = true;
                this.MathMULT_Offset_Up_Button.Enabled = true;
                this.MathMULT_Offset_Down_Button.Enabled = true;
                this.MathMULT_Offset_Zero_Button.Enabled = true;
            }
            else if (MathMULT_State_comboBox.Text.Contains("关闭"))
            {
                // Hides the shared group box and disables the MULT controls.
                FFTGroupBox.Visible = false;
                MathMULT_Invert_comboBox.Enabled = false;
                MathMULT_Offset_Lable.Enabled = false;
                MathMULT_Scale_comboBox.Enabled = false;
                MathMULT_SourceB_comboBox.Enabled = false;
                MathMULT_SourceA_comboBox.Enabled = false;
                this.MathMULT_Offset_Up_Button.Enabled = false;
                this.MathMULT_Offset_Down_Button.Enabled = false;
                this.MathMULT_Offset_Zero_Button.Enabled = false;
            }
        }

        private void FFTStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FFTStateComboBox.Text.Contains("打开"))
            {//酸甜苦辣要执行打开指令后才显示
                // Invoke runs the updates on the form's UI thread, and it runs them at once when
                // the caller is already on that thread.
                this.Invoke(new Action(() =>
                {
                    FFTGroupBox.Visible = true;
                    FFT_MATH_Label.Text = "FFT";
                    FFT_MATH_ParaLabel.Text = MathFFTLa.MFFT_Scale.GetText();
                    FFTSourceComboBox.Enabled = true;
                    // The anti-alias, vertical scale and display boxes stay disabled even when FFT
                    // is open; only source, window function, scale and offset can be changed.
                    FFTAALiasComboBox.Enabled = false;
                    FFTFormFuncComboBox.Enabled = true;
                    FFTVSCaleComboBox.Enabled = false;
                    FFTDisplayComboBox.Enabled = false;
                    FFTSCaleComboBox.Enabled = true;
                    FFTOffsetLabel.Enabled = true;
                    FFTOffsetUpButton.Enabled = true;
                    FFTOffsetDownButton.Enabled = true;
                    this.FFTOffsetZeroButton.Enabled = true;
                })); 
            }
            else if (FFTStateComboBox.Text.Contains("关闭"))
            {
                // Closing disables every FFT control, including those already left disabled on
                // open.
                this.Invoke(new Action(() =>
                { 
                    FFTGroupBox.Visible = false;
                    FFTSourceComboBox.Enabled = false;
                    FFTAALiasComboBox.Enabled = false;
                    FFTFormFuncComboBox.Enabled = false;
                    FFTVSCaleComboBox.Enabled = false;
                    FFTDisplayComboBox.Enabled = false;
                    FFTSCaleComboBox.Enabled = false;
                    FFTOffsetLabel.Enabled = false;
                    FFTOffsetUpButton.Enabled = false;
                    FFTOffsetDownButton.Enabled = false;
                    this.FFTOffsetZeroButton.Enabled = false; 
                }));
            }
        }

        /// <summary>
        /// The FFT and the four arithmetic state boxes (UI_MathStateComboBox): one function is on at
        /// a time, the box's own handler sets its controls, and the wave refresh (611) carries the
        /// math/FFT state.
        /// </summary>
        private void MathStatueChange(object sender, EventArgs args)
        {
            ComboBox change = (ComboBox)sender;
            // Only an open state forces the other four boxes to 关闭; a box set to 关闭 leaves the
            // others as they are.
            if (change.Text.Contains("打开"))
            {
                foreach (ComboBox other in UI_MathStateComboBox)
                    if (other != change) other.Text = "关闭";
            }
            // The position in UI_MathStateComboBox selects the handler: 0 FFT, 1 ADD, 2 SUB, 3
            // MULT, 4 DIV. The changed box's handler runs after the others have been set to 关闭, so
            // its settings on the shared FFTGroupBox and labels are the last ones applied.
            switch (Array.IndexOf(UI_MathStateComboBox, change))
            {
                case 0: FFTStateComboBox_SelectedIndexChanged(sender, args); break;
                case 1: MathADD_State_comboBox_SelectedIndexChanged(sender, args); break;
                case 2: MathSUB_State_comboBox_SelectedIndexChanged(sender, args); break;
                case 3: MathMULT_State_comboBox_SelectedIndexChanged(sender, args); break;
                case 4: MathDIV_State_comboBox_SelectedIndexChanged(sender, args); break;
            }
            // The display parameters are only sent when EventStatusEnable is 1.
            if (EventStatusEnable == 1) SetBeginDSWaveDisplayPara("0", "0", "0");
        }

        /// <summary>
        /// The FFT parameter boxes (UI_MathFFTComboBox): the FFT scale sets the offset range, ±40
        /// divisions in steps of a tenth.
        /// </summary>
        private void MathFFTParaChange(object sender, EventArgs args)
        {
            // Only the FFT scale box changes anything here; other senders are ignored.
            if (sender == FFTSCaleComboBox)
            {
                // The "dB" suffix is removed before parsing, so a text with any other non-numeric
                // part makes Convert throw.
                double n = Convert.ToDouble(FFTSCaleComboBox.Text.Replace("dB", ""));
                MathFFTLa.MFFT_Scale.Value = n;
                // The range follows the scale; for "10dB", n is 10, so the offset runs from -400
                // to 400 in steps of 1.
                MathFFTLa.MFFT_Offset.Min = n * -40.00;
                MathFFTLa.MFFT_Offset.Max = n * 40.00;
                MathFFTLa.MFFT_Offset.Step = n * 0.1;
                FFT_MATH_ParaLabel.Text = MathFFTLa.MFFT_Scale.GetText();
            }
        }

        /// <summary>
        /// The arithmetic parameter boxes (UI_MathCALComboBox, 4 to 7 are the scales of ADD, SUB, MULT
        /// and DIV): a scale such as "500mV" is kept in volts (or U) and shown over the screen.
        /// </summary>
        private void MathCalParaChange(object sender, EventArgs args)
        {
            // IndexOf returns -1 for a sender not in the array, which the range check rejects
            // along with the source and invert boxes at 0 to 3.
            int i = Array.IndexOf(UI_MathCALComboBox, sender);
            if (i < 4 || i > 7) return;
            // Index 4 selects ADD, 5 SUB, 6 MULT and 7 DIV, matching the box order.
            RigolDSMathProperty scale = new[] { MathFFTLa.MADD_Scale, MathFFTLa.MSUB_Scale, MathFFTLa.MMULT_Scale, MathFFTLa.MDIV_Scale }[i - 4];
            string text = UI_MathCALComboBox[i].Text;
            // The unit is cut from the end, then an "m" prefix is removed and divides by 1000. For
            // "500mV" with unit "V", the number part is "500m", which becomes 500, then 0.5; "2V"
            // gives 2.
            scale.Value = Convert.ToDouble(text.Substring(0, text.Length - scale.Unit.Length).Replace("m", "")) / (text.Contains("m") ? 1000 : 1);
            // The label shows the text as chosen, not the converted value.
            FFT_MATH_ParaLabel.Text = text;
        }

        /// <summary>
        /// The offset buttons (UI_MathFFTCALButton: 0-2 FFT up/down/zero, then up 3-6, down 7-10 and
        /// zero 11-14 of ADD, SUB, MULT, DIV) move the offset by its step within its range.
        /// </summary>
        private void MathFFTCALButtonChange(object sender, EventArgs args)
        {
            int i = Array.IndexOf(UI_MathFFTCALButton, sender);
            // Indices 3 to 14 repeat ADD, SUB, MULT, DIV in groups of four, so (i - 3) % 4 picks
            // the function; for example i = 9 gives 6 % 4 = 2, MULT.
            RigolDSMathProperty offset = i < 3 ? MathFFTLa.MFFT_Offset
                : new[] { MathFFTLa.MADD_Offset, MathFFTLa.MSUB_Offset, MathFFTLa.MMULT_Offset, MathFFTLa.MDIV_Offset }[(i - 3) % 4];
            // The move is 0 for up, 1 for down and 2 for zero. For FFT it is the index itself; for
            // the others (i - 3) / 4 gives 0 for 3-6, 1 for 7-10 and 2 for 11-14, so i = 9 moves
            // MULT down.
            int move = i < 3 ? i : (i - 3) / 4;
            // Up adds one step and down subtracts one step from the current value; zero sets the
            // offset directly to 0.
            offset.SetValue(move == 2 ? 0 : offset.Value + (move == 0 ? offset.Step : -offset.Step));
        }

        private void OutPut_Para_Display_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the output tab reads the scales and offsets again for the math threshold.
            GetDS_Scale_Offset_ForMathThreshold();
        }
        #region 按键事件,显示面板切换   
        /// <summary>
        /// 数据添加到数据表
        /// </summary>
        /// <param name="wavedata"></param>
        /// <param name="dt"></param>
        private void AddRowsToDataTable(DSWaveIntDataObj wavedata, out DataTable dt)
        {
            // The table name is only a label; the columns are X, the four channels, Math and FFT,
            // all Int32.
            dt = new DataTable("NewDataTable");
            //第1个数据列,在列名中支持任意字符，但是,在查询已有列名的语句中，如果列名不是以下划线、字母或者数字开头，那么该列名需包含在中括号内
            DataColumn dc1 = dt.Columns.Add("X", System.Type.GetType("System.Int32"));

            //设置为自动增加，开始值为1，步长为1
            dc1.AutoIncrement = true;
            // X numbers the rows from 1 in steps of 1, so row n holds sample n - 1.
            dc1.AutoIncrementSeed = 1;
            dc1.AutoIncrementStep = 1;
            //设置不允许为空
            dc1.AllowDBNull = false;

            //第2个数据列
            dt.Columns.Add(new System.Data.DataColumn("CH1", System.Type.GetType("System.Int32")));
            //第3个数据列
            dt.Columns.Add(new System.Data.DataColumn("CH2", System.Type.GetType("System.Int32")));
            //第4个数据列
            dt.Columns.Add(new System.Data.DataColumn("CH3", System.Type.GetType("System.Int32")));
            //第5个数据列
            dt.Columns.Add(new System.Data.DataColumn("CH4", System.Type.GetType("System.Int32")));
            //第6个数据列
            dt.Columns.Add(new System.Data.DataColumn("Math", System.Type.GetType("System.Int32")));
            //第7个数据列
            dt.Columns.Add(new System.Data.DataColumn("FFT", System.Type.GetType("System.Int32")));

            // One row is made for every sample up to MDataLenth; a channel whose array is shorter
            // leaves its cell null in the later rows instead of throwing.
            DataRow dr;
            //给每一列赋值
            for (int i = 0; i < wavedata.MDataLenth; i++)
            {
                dr = dt.NewRow();
                if (i < wavedata.MCH1ScreenData.Length)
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

                //添加行
                dt.Rows.Add(dr);
            }
        }

        private void DataCSVExportButton_Click(object sender, EventArgs e)
        {
            // The update flag is cleared before the wave data is copied into the table and set
            // again at the end, whether the dialog was cancelled, the export failed or it
            // succeeded.
            DSWaveData.MUpdataRun = false;
            DataTable dt;
            AddRowsToDataTable(DSWaveData, out dt);
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择文件路径";
            DialogResult result1 = dialog.ShowDialog();
            // Cancelling only restores the update flag; nothing is written.
            if (result1 == DialogResult.Cancel) 
            {
               
            }
            else
            {
                string foldPath = dialog.SelectedPath.Trim();
                // A blank folder path is treated like cancelling.
                if (foldPath != "")
                {
                    
                    try
                    {
                        // The file name carries a local timestamp down to the second, so exports
                        // made in different seconds do not share a name.
                        csvWaveData.ExportCsvData(dt, foldPath, "示波器波形数据" + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd-HHmmss"));
                       
                        this.Invoke(new Action(() => { MessageBox.Show(this, "数据导出成功！", "信息提示"); }));
                    }
                    catch (Exception ex)
                    {
                        // Export errors are shown to the user with their message, and the method
                        // goes on to restore the update flag.
                        MessageBox.Show(this, "数据导出失败！" + ex.Message, "信息提示");
                    }
                       
                }
            }
            DSWaveData.MUpdataRun = true;
        }

        /// <summary>
        /// 截图并保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DSScreen_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the request has a response or is abandoned, so a
            // second capture cannot start while one is pending.
            DSScreen.Enabled = false;
            //获取图像并保存
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Filter =
        "Jpg 图片|*.jpg";
            savedialog.FilterIndex = 0;
            savedialog.RestoreDirectory = true;
            savedialog.CheckPathExists = true;
            // The default name is "DS" plus a timestamp to the second.
            savedialog.FileName = "DS" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (savedialog.ShowDialog() == DialogResult.OK)
            {

                Image img = null;

                string device = "DS_SCREEN";
                // With no valid ebox no request is sent, and the button is enabled again before
                // returning.
                if (!InstrumentCovert.CheckEboxVaild())
                {
                    this.Invoke(new Action(() =>
                    {
                        DSScreen.Enabled = true;
                    }));
                    return;
                }
                // Command 610 with the DS_SCREEN command object asks the ebox for the screen
                // image.
                TCPMessage reqMessage =
            TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)610, GetCmdObject(device), true);

                // The callback re-enables the button through Invoke before anything else, so the
                // button is restored even when the response is null or cannot be read.
                reqMessage.Response += new Action<TCPMessage>((resp) =>
                {
                    //设置为可用
                    this.Invoke(new Action(() =>
                    {
                        DSScreen.Enabled = true;
                    }));
                    if (null != resp)
                    {
                        try
                        {
                            // The response is a MessagePack map; its "SCREEN" entry holds the
                            // image bytes. A missing key or unreadable data ends in the catch.
                            var result = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(resp.Data);
                            byte[] imgbytes = result["SCREEN"];
                            // Empty image bytes save nothing and show no message.
                            if (imgbytes.Length != 0)
                            {
                                using (MemoryStream ms = new MemoryStream(imgbytes))
                                {
                                    // The image is saved inside the using block because
                                    // Image.FromStream needs its stream to stay open while the
                                    // image is in use.
                                    img = Image.FromStream(ms);

                                    img.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    this.Invoke(new Action(() => { MessageBox.Show(this, "图片保存成功！", "信息提示"); }));
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures are only written to the console; the user sees no message.
                            Console.WriteLine(ex.StackTrace);
                        }

                    }

                });

                // The request is sent after the callback is attached, so the response handler is
                // already in place when it is sent.
                MessageContext.Instance.Send(reqMessage);




            }
            else
            {
                // A cancelled save dialog re-enables the button without contacting the ebox.
                DSScreen.Enabled = true;
                return;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if there is one, when the form is
            // disposed explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

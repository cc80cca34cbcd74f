/*
 * Takes one frame of named byte arrays (a "WaveCmd" command plus trace data) and turns it into
 * plot points on the scope screens, and detaches from the data source when the form closes. The
 * command bytes are decoded as UTF-8, and the text it contains picks a branch: CHAN1, else CHAN2,
 * and then either the XY display or, when XY mode is off, MATH or FFT. Each branch stores the raw
 * bytes in DSWaveData and then, inside a synchronous Invoke on the UI thread, clamps them into the
 * DSPara display band. It then refills the shared x/y point lists and asks the screen control to
 * redraw. In XY mode, two stored traces chosen by the combo boxes are compressed and paired into
 * x1/y1 for DSXYScreen, so the CH1 lists are reused there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        #region 接收DSWaveData数据并展示DSTouchScreen*******************************************************
        /// <summary>
        /// Expected to be called once per received frame; a frame normally carries one command, so
        /// each call updates only one trace, while XY mode combines whatever traces earlier calls
        /// left in DSWaveData.
        /// </summary>
        private void DisplayReceiveWaveDate(Dictionary<string, byte[]> wave)
        {
            try
            {
                // A frame without "WaveCmd" throws KeyNotFoundException here, which the outer
                // catch swallows, so nothing is redrawn for that frame.
                string Cmd = System.Text.Encoding.GetEncoding("utf-8").GetString(wave["WaveCmd"]);
                if (Cmd.Contains("CHAN1"))
                {
                    // Both conditions must hold: the frame must carry CH1 bytes and the channel 1
                    // switch must be on; otherwise the else branch empties the CH1 lists so the
                    // trace disappears rather than freezing.
                    if (wave.Keys.Contains("WaveCH1Data") && CurrSwitchButtonStatue[0])
                    {
                        byte[] data = wave["WaveCH1Data"];
                        // Stored before the length check, so the XY branch can read it even when
                        // it is too short to draw; the array is shared by reference, so the
                        // clamping below also changes this stored copy.
                        DSWaveData.MCH1ScreenData = data;
                        var dataLen = DSWaveData.MCH1ScreenData.Length;
                        if (data != null)
                        {
                            this.Invoke(new Action(() => {
                                // Frames under 20 bytes leave x1/y1 holding the previous trace,
                                // because the lists are cleared only after this check.
                                if (dataLen < 20) return;
                                //波形截幅
                                for (int i = 0; i < data.Length; i++)
                                {
                                    // Values at or beyond either limit are pulled two steps
                                    // inside, e.g. with DisYMaxValue 220 a byte of 230 becomes 218
                                    // and with DisYMinValue 20 a byte of 15 becomes 22, so no
                                    // point sits on the border.
                                    if (data[i] >= DSPara.DisYMaxValue) data[i] = (Byte)(DSPara.DisYMaxValue - 2);
                                    if (data[i] <= DSPara.DisYMinValue) data[i] = (Byte)(DSPara.DisYMinValue + 2);
                                }
                                //显示数据
                                float lbcent = (((data[2] + data[3] + data[4]) - DSPara.DisYMinValue * 3) * 1.0f / 3.0f / (DSPara.DisYMaxValue - DSPara.DisYMinValue));
                                // lbcent is the mean of bytes 2 to 4, measured from the bottom
                                // limit as a fraction of the band; with limits 20 and 220 and
                                // three bytes of 170, (510 - 60) / 3 / 200 = 0.75, so the label
                                // position becomes 0.25, and higher samples give smaller
                                // positions.
                                this.DSTouchScreen.m_SySCH1LableDispPosition = 1 - lbcent;
                                this.DSTouchScreen.f_Left_Refresh();
                                x1.Clear();
                                y1.Clear();
                                // The first two and last two bytes are skipped and x restarts at
                                // 0; a 100-byte frame gives indices 2 to 97, which is 96 points
                                // with x from 0 to 95.
                                for (int i = 2; i < dataLen - 2; i++)
                                {
                                    x1.Add(i - 2);
                                    y1.Add(data[i]);
                                }
                                this.DSTouchScreen.f_Graph_Refresh();
                            }));
                        }
                    }
                    else
                    {
                        // Runs both when CH1 data is missing and when channel 1 is switched off;
                        // the label position is left as it was.
                        this.Invoke(new Action(() => {
                            x1.Clear();
                            y1.Clear();
                            this.DSTouchScreen.f_Graph_Refresh();
                        }));
                    }
                }
                else if (Cmd.Contains("CHAN2"))
                {
                    // Mirrors the CH1 branch with the channel 2 switch, DSWaveData.MCH2ScreenData
                    // and the x2/y2 lists.
                    if (wave.Keys.Contains("WaveCH2Data") && CurrSwitchButtonStatue[1])
                    {
                        byte[] data = wave["WaveCH2Data"];
                        DSWaveData.MCH2ScreenData = data;
                        var dataLen = DSWaveData.MCH2ScreenData.Length;
                        if (data != null)
                        {
                            this.Invoke(new Action(() => {
                                if (dataLen < 20) return;
                                //波形截幅
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (data[i] >= DSPara.DisYMaxValue) data[i] = (Byte)(DSPara.DisYMaxValue - 2);
                                    if (data[i] <= DSPara.DisYMinValue) data[i] = (Byte)(DSPara.DisYMinValue + 2);
                                }
                                //显示数据
                                float lbcent = (((data[2] + data[3] + data[4]) - DSPara.DisYMinValue * 3) * 1.0f / 3.0f / (DSPara.DisYMaxValue - DSPara.DisYMinValue));
                                DSTouchScreen.m_SySCH2LableDispPosition = 1 - lbcent;
                                DSTouchScreen.f_Left_Refresh();
                                x2.Clear();
                                y2.Clear();
                                for (int i = 2; i < dataLen - 2; i++)
                                {
                                    x2.Add(i - 2);
                                    y2.Add(data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                            }));

                        }
                    }
                    else
                    {
                        this.Invoke(new Action(() => {
                            x2.Clear();
                            y2.Clear();
                            this.DSTouchScreen.f_Graph_Refresh();
                        }));
                    }
                }
                
                // Checked for every command after the channel branches, so a CH1 or CH2 frame also
                // refreshes the XY plot; the MATH and FFT time plots below are reached only when
                // XY mode is off.
                if (this.DisplayXYMode)
                {
                    // In XY mode math bytes are only stored, not clamped or drawn on
                    // DSTouchScreen.
                    if (Cmd.Contains("MATH") && wave.Keys.Contains("WaveMathData"))
                        DSWaveData.MMATHScreenData = wave["WaveMathData"];
                    // Empty defaults remain when a combo box holds text other than CH1, CH2 or
                    // MATH.
                    byte[] xdata = new byte[0];
                    byte[] ydata = new byte[0];
                    byte[] xnewdata = new byte[0];
                    byte[] ynewdata = new byte[0];
                    int xdataLen = 0;
                    int ydataLen = 0;
                    // The combo boxes are read inside Invoke because their Text belongs to the UI
                    // thread; Invoke waits, so xdata and ydata are set before compressDataNormal
                    // runs.
                    this.Invoke(new Action(() => {
                        //X数据
                        if (this.XSourceComboBox.Text.ToUpper().Equals("CH1"))
                        {
                            // DSWaveData holds the last bytes stored by any earlier call, so the X
                            // and Y sources may come from different frames.
                            xdata = this.DSWaveData.MCH1ScreenData;
                            xdataLen = this.DSWaveData.MCH1ScreenData.Length;
                        }
                        else if (this.XSourceComboBox.Text.ToUpper().Equals("CH2"))
                        {
                            xdata = this.DSWaveData.MCH2ScreenData;
                            xdataLen = this.DSWaveData.MCH2ScreenData.Length;
                        }
                        else if (this.XSourceComboBox.Text.ToUpper().Equals("MATH"))
                        {
                            xdata = this.DSWaveData.MMATHScreenData;
                            xdataLen = this.DSWaveData.MMATHScreenData.Length;
                        }
                        //Y数据
                        if (this.YSourceComboBox.Text.ToUpper().Equals("CH1"))
                        {
                            ydata = this.DSWaveData.MCH1ScreenData;
                            ydataLen = this.DSWaveData.MCH1ScreenData.Length;
                        }
                        else if (this.YSourceComboBox.Text.ToUpper().Equals("CH2"))
                        {
                            ydata = this.DSWaveData.MCH2ScreenData;
                            ydataLen = this.DSWaveData.MCH2ScreenData.Length;
                        }
                        else if (this.YSourceComboBox.Text.ToUpper().Equals("MATH"))
                        {
                            ydata = this.DSWaveData.MMATHScreenData;
                            ydataLen = this.DSWaveData.MMATHScreenData.Length;
                        }
                    }));

                    // Both sources must compress successfully; the second call is skipped if the
                    // first fails, and then nothing is drawn.
                    if (compressDataNormal(xdata, out xnewdata) && compressDataNormal(ydata, out ynewdata))
                    {
                        // Skips the UI update once the form is disposed.
                        if (!this.IsDisposed)
                            this.Invoke(new Action(() => {
                            {
                                // The loop indexes ynewdata with xnewdata's length, so the Y data
                                // must be at least as long as the X data; a shorter one throws
                                // inside Invoke, which reaches the outer catch.
                                if (xnewdata.Length < 20) return;
                                //波形截幅
                                for (int i = 0; i < xnewdata.Length; i++)
                                {
                                    if (xnewdata[i] >= DSPara.DisYMaxValue) xnewdata[i] = (Byte)(DSPara.DisYMaxValue - 2);
                                    if (xnewdata[i] <= DSPara.DisYMinValue) xnewdata[i] = (Byte)(DSPara.DisYMinValue + 2);

                                    if (ynewdata[i] >= DSPara.DisYMaxValue) ynewdata[i] = (Byte)(DSPara.DisYMaxValue - 2);
                                    if (ynewdata[i] <= DSPara.DisYMinValue) ynewdata[i] = (Byte)(DSPara.DisYMinValue + 2);
                                }
                                //显示数据
                                x1.Clear();
                                y1.Clear();
                                for (int i = 0; i < xnewdata.Length; i++)
                                {
                                    // Here x is a sample value, not an index: the nth X byte pairs
                                    // with the nth Y byte, and no edge bytes are dropped, unlike
                                    // the time plots.
                                    x1.Add(xnewdata[i]);
                                    y1.Add(ynewdata[i]);
                                }
                                // Only the XY screen is redrawn; DSTouchScreen still shows what
                                // the CH1 lists held before they were overwritten.
                                this.DSXYScreen.f_Graph_Refresh();

                            }
                        }));
                    }
                }
                else if (Cmd.Contains("MATH"))
                {
                    // Reached only outside XY mode, for a command naming MATH but neither CH1 nor
                    // CH2.
                    if (wave.Keys.Contains("WaveMathData"))
                    {
                        byte[] data = wave["WaveMathData"];
                        DSWaveData.MMATHScreenData = data;
                        var dataLen = DSWaveData.MMATHScreenData.Length;
                        this.Invoke(new Action(() => {
                            if (dataLen < 20) return;
                            //波形截幅
                            for (int i = 0; i < data.Length; i++)
                            {
                                if (data[i] >= DSPara.DisYMaxValue) data[i] = (Byte)(DSPara.DisYMaxValue - 2);
                                if (data[i] <= DSPara.DisYMinValue) data[i] = (Byte)(DSPara.DisYMinValue + 2);
                            }
                            //显示数据
                            float lbcent = (((data[2] + data[3] + data[4]) - DSPara.DisYMinValue * 3) * 1.0f / 3.0f / (DSPara.DisYMaxValue - DSPara.DisYMinValue));
                            // Turns the math label on and the FFT label off; both math and FFT
                            // lists are cleared, so only the math trace remains.
                            this.DSTouchScreen.m_SySisDispMathLable = true;
                            this.DSTouchScreen.m_SySisDispFFTLable = false;
                            this.DSTouchScreen.m_SySMathLableDispPosition = 1 - lbcent;
                            math_x6.Clear();
                            math_y6.Clear();
                            fft_x7.Clear();
                            fft_y7.Clear();
                            for (int i = 2; i < dataLen - 2; i++)
                            {
                                math_x6.Add(i - 2);
                                math_y6.Add(data[i]);
                            }
                            this.DSTouchScreen.f_Graph_Refresh();
                            this.DSTouchScreen.f_Left_Refresh();
                        }));

                    }
                    else
                    {
                        // With no math bytes, the math lists are emptied but the math label stays
                        // shown; the FFT lists and label are left untouched.
                        this.Invoke(new Action(() => {
                            math_x6.Clear();
                            math_y6.Clear();
                            this.DSTouchScreen.m_SySisDispMathLable = true;
                            this.DSTouchScreen.f_Graph_Refresh();
                            this.DSTouchScreen.f_Left_Refresh();
                        }));
                    }
                }
                else if (Cmd.Contains("FFT"))
                {
                    // Same flow as MATH with the roles swapped: the FFT label is turned on, the
                    // math label off, and the points go to fft_x7/fft_y7.
                    if (wave.Keys.Contains("WaveFFTData"))
                    {
                        byte[] data = wave["WaveFFTData"];
                        DSWaveData.MFFTScreenData = data;
                        var dataLen = DSWaveData.MFFTScreenData.Length;
                        this.Invoke(new Action(() => {
                            if (dataLen < 20) return;
                            //波形截幅
                            for (int i = 0; i < data.Length; i++)
                            {
                                if (data[i] >= DSPara.DisYMaxValue) data[i] = (Byte)(DSPara.DisYMaxValue - 2);
                                if (data[i] <= DSPara.DisYMinValue) data[i] = (Byte)(DSPara.DisYMinValue + 2);
                            }
                            //显示数据
                            float lbcent = (((data[2] + data[3] + data[4]) - DSPara.DisYMinValue * 3) * 1.0f / 3.0f / (DSPara.DisYMaxValue - DSPara.DisYMinValue));
                            this.DSTouchScreen.m_SySisDispMathLable = false;
                            this.DSTouchScreen.m_SySisDispFFTLable = true;
                            this.DSTouchScreen.m_SySFFTTLableDispPosition = 1 - lbcent;
                            math_x6.Clear();
                            math_y6.Clear();
                            fft_x7.Clear();
                            fft_y7.Clear();
                            for (int i = 2; i < dataLen - 2; i++)
                            {
                                fft_x7.Add(i - 2);
                                fft_y7.Add(data[i]);
                            }
                            this.DSTouchScreen.f_Graph_Refresh();
                            this.DSTouchScreen.f_Left_Refresh();
                        }));
                    }
                    else
                    {
                        // With no FFT bytes, only the FFT lists are emptied and the FFT label
                        // stays on.
                        this.Invoke(new Action(() => {
                            fft_x7.Clear();
                            fft_y7.Clear();
                            this.DSTouchScreen.m_SySisDispFFTLable = true;
                            this.DSTouchScreen.f_Graph_Refresh();
                            this.DSTouchScreen.f_Left_Refresh();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Control.Invoke rethrows exceptions raised in its delegate, so errors from the
                // UI-thread blocks land here too and are only printed, leaving the screens as they
                // were.
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region 后台退出关闭停止读取*************************************
        /// <summary>
        /// Removing ReceiveWaveDate from the event stops DM from calling into this form after it
        /// has closed; SetEndDSWaveDisplayPara then runs once the handler is detached.
        /// </summary>
        private void RigolMSO5000E_FormClosed(object sender, FormClosedEventArgs e)
        {
            eboxcore.model.DM.ReceiveDSWaveDataEvent -= ReceiveWaveDate;
            SetEndDSWaveDisplayPara();
        }
        #endregion
    }
}

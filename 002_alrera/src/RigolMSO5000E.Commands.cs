/*
 * Drives a remote instrument's channel, time-base and trace display from this form by sending text
 * commands to a box over TCP and turning the replies into control states and trace setup.
 * GetCmdObject splits every command string on ';' and packs it with the factory, session and
 * describe fields into a MsgPack dictionary. Queries go out as CIL_remotecall with a Response
 * handler, settings as CIL_remotecallsa without one, and waveform streaming is switched with
 * CIL_setWave. Each reply is a list of ';'-separated fields; some lists go to AddDSReturnValues,
 * others are applied on the UI thread through Invoke, where channel-state replies set the channel
 * switches, fetch per-channel vertical settings and restart streaming. The lower helpers map
 * between instrument tokens and display strings for time base, probe ratio, impedance and vertical
 * scale, and derive an offset range from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Timers;
using eboxcore.util;
using eboxsocket.tcp;
using eboxcore.model;
using LBSoft.IndustrialCtrls.Buttons;


namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        /// <summary>
        /// Requests the horizontal scale and offset for source "1"; both replies go only to
        /// AddDSReturnValues, so nothing on screen is changed directly here.
        /// </summary>
        private void InitializeHorUsedState()
        {
            GetDSProperty("DS_HOR_GET_SCALe", "1");
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }

        /// <summary>
        /// Queries the on/off state of CH1 and CH2; each reply is applied by
        /// GetDSChanStateRefreshVerProperty, which sets the matching switch and, for a channel that
        /// is on, goes on to fetch its vertical settings.
        /// </summary>
        private void InitializeVerUsedState()
        {
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /// <summary>
        /// Goes through the channel-state handler, so its reply is parsed by the same positional
        /// ';'-field rules as the channel queries.
        /// </summary>
        private void InitializeMathState()
        {
            GetDSChanStateRefreshVerProperty("DS_MATH_GET_FUNC_STATE", "1");
        }

        /// <summary>
        /// Sets the start-up state of the form: a fixed enabled set for the menu buttons, the
        /// common knob hidden, the form pinned to the right edge, then the first state queries and
        /// a style snapshot.
        /// </summary>
        private void InitializeUserViewControls()
        {
            UtilityButton.Enabled = false;
            DisplayButton.Enabled = false;
            CursorButton.Enabled = true;
            StorageButton.Enabled = true;
            AcquireButton.Enabled = false;
            MeasureButton.Enabled = false;

            lCommonlbKnob.Visible = false;

            // Uses the working area of the screen that holds this form, so the form lines up with
            // that monitor's right edge; e.g. a working width of 1920 and a form width of 600 put
            // Left at 1320.
            int width_ = Screen.GetWorkingArea(this).Width;
            int height_ = Screen.GetWorkingArea(this).Height;
            this.Left = width_ - this.Width;
            // Top is a fraction of the form's own height, not the screen's: a form 800 pixels tall
            // sits 20 pixels down.
            this.Top = this.Height / 40;

            // Replies to these queries come back through Response handlers; SetSaveFirstStyle
            // reads only DSTouchScreen, so it does not depend on them.
            InitializeVerUsedState();
            InitializeHorUsedState();
            SetSaveFirstStyle();
        }

        /// <summary>
        /// Copies the current DSTouchScreen style into m_colors, m_istyle and m_fstyle, allocating
        /// new arrays on each call, so a later call replaces the earlier snapshot.
        /// </summary>
        private void SetSaveFirstStyle()
        {
            // Fixed slot layout that any reader of these arrays relies on: 0–1 title, 2–3
            // background low/high, 4–6 coordinate lines and text, 7 line color, 8 graph back, 9–12
            // control item and buttons, 13–14 direction, 15–17 the BigXY area.
            m_colors = new Color[18];
            // Slot 0 holds the title size and slot 1 the alpha that goes with the line color
            // stored in m_colors[7].
            m_istyle = new int[2];
            m_istyle[0] = DSTouchScreen.m_titleSize;
            m_fstyle = DSTouchScreen.m_titlePosition;
            m_colors[0] = DSTouchScreen.m_titleColor;
            m_colors[1] = DSTouchScreen.m_titleBorderColor;
            m_colors[2] = DSTouchScreen.m_backColorL;
            m_colors[3] = DSTouchScreen.m_backColorH;
            m_colors[4] = DSTouchScreen.m_coordinateLineColor;
            m_colors[5] = DSTouchScreen.m_coordinateStringColor;
            m_colors[6] = DSTouchScreen.m_coordinateStringTitleColor;
            m_istyle[1] = DSTouchScreen.m_iLineShowColorAlpha;
            m_colors[7] = DSTouchScreen.m_iLineShowColor;
            m_colors[8] = DSTouchScreen.m_GraphBackColor;
            m_colors[9] = DSTouchScreen.m_ControlItemBackColor;
            m_colors[10] = DSTouchScreen.m_ControlButtonBackColor;
            m_colors[11] = DSTouchScreen.m_ControlButtonForeColorL;
            m_colors[12] = DSTouchScreen.m_ControlButtonForeColorH;
            m_colors[13] = DSTouchScreen.m_DirectionBackColor;
            m_colors[14] = DSTouchScreen.m_DirectionForeColor;
            m_colors[15] = DSTouchScreen.m_BigXYBackColor;
            m_colors[16] = DSTouchScreen.m_BigXYButtonBackColor;
            m_colors[17] = DSTouchScreen.m_BigXYButtonForeColor;
        }
        /// <summary>
        /// Sends three setting commands one after another, each without a reply handler; if the box
        /// check fails, each call returns early without sending, and the return values are ignored
        /// here.
        /// </summary>
        private void DSTouchScreenInit()
        {
            SetDSProperty("DS_WAVE_SOUR", "1");

            SetDSProperty("DS_WAVE_MODE");

            SetDSProperty("DS_WAVE_FORM");
        }
        /// <summary>
        /// Resets the time-domain trace view: empties every point list, clears the drawn pixels,
        /// sets the axes and grid from para, then registers the traces with their colors.
        /// </summary>
        private void DSWaveDisplayInit(DSScreenPara para)
        {
            // All eleven x/y pairs are emptied first, so no trace starts with points from an
            // earlier setup.
            x1.Clear(); y1.Clear();
            x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear();
            x4.Clear(); y4.Clear();

            trig_x5.Clear(); trig_y5.Clear();
            math_x6.Clear(); math_y6.Clear();
            fft_x7.Clear(); fft_y7.Clear();

            ax_x8.Clear(); ax_y8.Clear();
            bx_x9.Clear(); bx_y9.Clear();
            ay_x10.Clear(); ay_y10.Clear();
            by_x11.Clear(); by_y11.Clear();


            DSTouchScreen.f_ClearAllPix();

            // X runs from 0 to para.DisDataLen, while the Y limits come from DSPara, not para;
            // e.g. a DisDataLen of 1000 gives an x axis of 0..1000.
            DSTouchScreen.f_setReXY(0, para.DisDataLen, DSPara.DisYMinValue, DSPara.DisYMaxValue);
            DSTouchScreen.m_SySlineNumX = para.DisLineNumX;
            DSTouchScreen.m_SySlineNumY = para.DisLineNumY;

            // CH1 goes in through f_LoadOnePix right after the clear, and every other trace is
            // appended after it with f_AddPix, all one pixel wide; the lists are passed by ref.
            DSTouchScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 1);
            DSTouchScreen.f_AddPix(ref x2, ref y2, Color.DeepSkyBlue, 1);
            DSTouchScreen.f_AddPix(ref trig_x5, ref trig_y5, Color.FromArgb(248, 128, 0), 1);
            DSTouchScreen.f_AddPix(ref math_x6, ref math_y6, Color.MediumPurple, 1);
            DSTouchScreen.f_AddPix(ref fft_x7, ref fft_y7, Color.MediumPurple, 1);


            // The four ax/bx/ay/by lists are registered in white, after the channel, trigger, math
            // and FFT traces.
            DSTouchScreen.f_AddPix(ref ax_x8, ref ax_y8, Color.White, 1);
            DSTouchScreen.f_AddPix(ref bx_x9, ref bx_y9, Color.White, 1);
            DSTouchScreen.f_AddPix(ref ay_x10, ref ay_y10, Color.White, 1);
            DSTouchScreen.f_AddPix(ref by_x11, ref by_y11, Color.White, 1);

            // x3/y3 and x4/y4 are cleared above but not registered here, and the CH3, CH4, math
            // and FFT labels start hidden; RefreshAllWaveDisplay later sets the math and FFT
            // labels.
            DSTouchScreen.m_SySisDispCH3Lable = false;
            DSTouchScreen.m_SySisDispCH4Lable = false;
            DSTouchScreen.m_SySisDispMathLable = false;
            DSTouchScreen.m_SySisDispFFTLable = false;
        }

        /// <summary>
        /// Sets up the XY view with a single trace held in x1/y1, a fixed 0..255 x range, an 8 by 8
        /// grid and a two-pixel line.
        /// </summary>
        private void DSXYDisplayInit()
        {
            // x1/y1 are the same lists the time view uses for CH1, so this also empties that
            // channel's data.
            x1.Clear();
            y1.Clear();

            DSXYScreen.f_ClearAllPix();
            DSXYScreen.f_setReXY(0, 255, DSPara.DisYMinValue, DSPara.DisYMaxValue);
            DSXYScreen.m_SySlineNumX = 8;
            DSXYScreen.m_SySlineNumY = 8;
            DSXYScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 2);

            // Every label is hidden, then the top, right and left panels are redrawn so the hidden
            // labels take effect; the graph area itself is not refreshed here.
            DSXYScreen.m_SySisDispCH1Lable = false;
            DSXYScreen.m_SySisDispCH2Lable = false;
            DSXYScreen.m_SySisDispCH3Lable = false;
            DSXYScreen.m_SySisDispCH4Lable = false;
            DSXYScreen.m_SySisDispMathLable = false;
            DSXYScreen.m_SySisDispFFTLable = false;
            DSXYScreen.m_SySisDispHorTrigLable = false;
            DSXYScreen.m_SySisDispVerTrigLable = false;
            DSXYScreen.f_Top_Refresh();
            DSXYScreen.f_Right_Refresh();
            DSXYScreen.f_Left_Refresh();
        }
        //******************读取数据方法类********************************
        private void DisplayClearWaveDate()
        {
            // Empties only the CH1–CH4 lists before redrawing; the trigger, math, FFT and
            // ax/bx/ay/by lists keep their points.
            x1.Clear(); y1.Clear();
            x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear();
            x4.Clear(); y4.Clear();
            DSTouchScreen.f_Graph_Refresh();
        }
        //*************读取DS数据**********************************************
        /// <summary>
        /// 读一次数据，采用查询模式
        /// </summary>
        private void GetDSProperty(string function)
        {
            // The whole string becomes the command; any ';' in it splits it into several CmdList
            // entries in GetCmdObject.
            string cmd = function;
            // When the box check fails nothing is sent and no reply will arrive, and the caller
            // gets no signal of this.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            // CIL_remotecall marks this as a query; the Response handler is attached before Send
            // is called.
            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_remotecall, GetCmdObject(cmd), true);
            tcp.Response += (resp) =>
            {
                // A null response is dropped silently; a non-null one is deserialized as a string
                // list and handed on from whatever thread raises Response, without Invoke.
                if (resp != null)
                {
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // applied by CheckDSReturnValueDataThread
                    AddDSReturnValues(list);
                }
            };
            protocol.MessageContext.Instance.Send(tcp);
        }
        //*************读取DS数据**********************************************
        /// <summary>
        /// 读一次数据，采用查询模式
        /// </summary>
        private void GetDSProperty(string function, string source)
        {
            // Joins function and source with a comma, e.g. ("DS_HOR_GET_SCALe", "1") becomes
            // "DS_HOR_GET_SCALe,1".
            string cmd = function + "," + source;
            GetDSProperty(cmd);
        }
        //*************读取DS数据**********************************************
        /// <summary>
        /// 读一次数据，采用查询模式
        /// </summary>
        private void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            // Builds "function,source", e.g. "DS_GET_CHAN,CH2"; unlike GetDSProperty, the reply is
            // parsed here instead of being handed to AddDSReturnValues.
            string cmd = function + "," + source;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_remotecall, GetCmdObject(cmd), true);
            tcp.Response += (resp) =>
            {
                if (resp != null)
                {
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // Parsing and control updates run on the UI thread through Invoke, since they
                    // change switch buttons and start the display refresh.
                    this.Invoke(new Action(() =>
                    {
                        for (int index = 0; index < list.Count(); index++)
                        {
                            // Each reply line is read by position: field 0 is checked for success,
                            // 1 selects the case, 2 names the channel and 3 holds the value; a
                            // line with fewer than four fields throws on the index.
                            string[] arryStr = list[index].Split(';');
                            if (arryStr[0].Contains("0"))//读出正确的回讯
                            {
                                // The error test ignores case because the value is upper-cased
                                // before the check.
                                if (!arryStr[3].ToUpper().Contains("ERROR"))
                                {
                                    switch (arryStr[1])
                                    {
                                        case "DS_GET_CHAN":
                                            string strChanState = "";
                                            string errorstrChanState = "";
                                            // The channel index comes from the source field: "CH2"
                                            // becomes 2, then index 1 into CurrSwitchButtonStatue
                                            // and UI_switchbutton.
                                            int chanIndex = Convert.ToInt16(arryStr[2].Replace("CH", "")) - 1;
                                            // MeasDataToCheckError returns a status and puts the
                                            // usable value in strChanState; a status other than
                                            // "MeasError" or "ok" leaves the switch as it was.
                                            errorstrChanState = InstrumentCovert.MeasDataToCheckError(arryStr[3], out strChanState);
                                            if (errorstrChanState == "MeasError")
                                            {
                                                CurrSwitchButtonStatue[chanIndex] = false;
                                                UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                            }
                                            if (errorstrChanState == "ok")
                                            {
                                                // Any value containing "1" counts as on; e.g. "1"
                                                // switches the channel on and "0" switches it off.
                                                if (strChanState.Contains("1"))
                                                {
                                                    CurrSwitchButtonStatue[chanIndex] = true;
                                                    UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                }
                                                else
                                                {
                                                    CurrSwitchButtonStatue[chanIndex] = false;
                                                    UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                }
                                                // Only a channel that is on gets its six vertical
                                                // settings queried.
                                                if (CurrSwitchButtonStatue[chanIndex])
                                                {
                                                    VerChangeToRefreshUIcontrol(chanIndex);
                                                }
                                                // Restarts the wave refresh with the new switch
                                                // states and with math, FFT and LA off; this runs
                                                // for every "ok" reply, whether the channel ended up
                                                // on or off.
                                                SetBeginDSWaveDisplayPara("0", "0", "0");
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }));
                }
            };
            protocol.MessageContext.Instance.Send(tcp);
        }
        //*************设定数据****************************************************
        /// <summary>
        /// 设置波形刷新
        /// </summary>
        private int SetDSWaveRefreshCmd(string address, string time, string state,
            string ch1State, string ch2State, string ch3State, string ch4State,
            string MathState, string FFTState, string LAState)
        {
            // iRead is never changed, so the method returns 0 when DM.Ebox is null or the command
            // was sent, and -1 when the box check fails.
            int iRead = 0;
            if (DM.Ebox == null) return iRead;
            // Builds nine ';'-separated name,value pairs, e.g.
            // "Refresh,1;Time,6;CHAN1,1;CHAN2,0;CHAN3,0;CHAN4,0;MATH,0;FFT,0;LA,0", which
            // GetCmdObject splits into nine CmdList entries.
            var cmd = "Refresh," + state + ";Time," + time + ";" +
                "CHAN1," + ch1State + ";CHAN2," + ch2State + ";CHAN3," + ch3State + ";CHAN4," + ch4State + ";" +
                "MATH," + MathState + ";" + "FFT," + FFTState + ";" + "LA," + LAState;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            // Sent as CIL_setWave with no Response handler, so the caller never learns whether the
            // instrument accepted it.
            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_setWave, GetCmdObject(cmd), true);
            protocol.MessageContext.Instance.Send(tcp);

            return iRead;
        }
        //*************设定数据****************************************************
        /// <summary>
        /// 设置一次数据
        /// </summary>
        private int SetDSProperty(string function)
        {
            // Sends the string as is under CIL_remotecallsa with no Response handler; 0 means it
            // was sent and -1 means the box check failed, not that the instrument accepted it.
            int iRead = 0;
            string cmd = function;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_remotecallsa, GetCmdObject(cmd), true);
            protocol.MessageContext.Instance.Send(tcp);

            return iRead;
        }
        //*************设定数据****************************************************
        /// <summary>
        /// 设置一次数据
        /// </summary>
        private int SetDSProperty(string function, string state)
        {
            int iRead = 0;
            // Two-part form "function,state", sent the same way as the one-argument overload.
            string cmd = function + "," + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_remotecallsa, GetCmdObject(cmd), true);
            protocol.MessageContext.Instance.Send(tcp);

            return iRead;
        }
        //*************设定数据****************************************************
        /// <summary>
        /// 设置一次数据
        /// </summary>
        private int SetDSProperty(string function, string source, string state)
        {
            int iRead = 0;
            // Three-part form "function,source,state", e.g. ("F", "CH1", "1") gives "F,CH1,1".
            string cmd = function + "," + source + "," + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_remotecallsa, GetCmdObject(cmd), true);
            protocol.MessageContext.Instance.Send(tcp);

            return iRead;
        }

        /// <summary>
        /// Builds every request payload: the command is split on ';', the pieces become CmdList
        /// next to the factory, session and describe fields, and the dictionary is serialized with
        /// MsgPack.
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {
            List<string> vecStr = new List<string>();
            vecStr.Clear();
            // Split keeps empty pieces, so a trailing ';' such as VerChangeToRefreshUIcontrol
            // produces adds an empty final entry, and a command with no ';' gives a single entry.
            string[] arryCmd = cmd.Split(';');
            for (int iCmd = 0; iCmd < arryCmd.Count(); iCmd++)
                vecStr.Add(arryCmd[iCmd]);

            // The session value goes under the key "Address"; factory, session and describe are
            // read from fields at the moment of the call.
            Dictionary<string, List<string>> dctcmd = new Dictionary<string, List<string>>() {
            { "Factory", new List<string>{ factory } },
            { "Address", new List<string>{ session } },
            { "Describe", new List<string>{ describe }},
           { "CmdList",vecStr }
           };
            return MsgPackUtils.Serialize(dctcmd);
        }

        /// <summary>
        /// Mouse-wheel handler for the first common knob; it acts only while EventStatusEnable is
        /// 1.
        /// </summary>
        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if (sender == UI_commonlbKnob[0] && EventStatusEnable == 1)
            {
                // Wheel up (positive Delta) lowers the value by 0.1 and wheel down raises it, one
                // step per event whatever the size of Delta.
                if ((args.Delta) > 0)
                {
                    CommonKnobsRollValue[0] -= ((float)0.1);
                }
                else
                {
                    CommonKnobsRollValue[0] += ((float)0.1);
                }
                // Clamped to -100..100; e.g. 99.95 plus 0.1 gives 100.05, which is set back to
                // 100.
                if (CommonKnobsRollValue[0] >= 100) CommonKnobsRollValue[0] = 100;
                if (CommonKnobsRollValue[0] <= -100) CommonKnobsRollValue[0] = -100;
                string strCommonKnob0Value = String.Format("{0:F2}", (double)CommonKnobsRollValue[0]);
            }
        }

        /// <summary>
        /// On the UI thread, clears the CH1–CH4 points, sets the math and FFT labels from their
        /// flags, then redraws the graph and left panel; la is not read.
        /// </summary>
        private void RefreshAllWaveDisplay(string math, string fft, string la)
        {
            // Invoke blocks until the UI thread has run the block, so the lists are empty before
            // SetBeginDSWaveDisplayPara sends its refresh command.
            this.Invoke(new Action(() =>
            {
                //重新繪畫波形
                x1.Clear(); y1.Clear();
                x2.Clear(); y2.Clear();
                x3.Clear(); y3.Clear();
                x4.Clear(); y4.Clear();

                // Any flag string containing "1" shows the label, e.g. "1" shows it and "0" hides
                // it.
                if (math.Contains("1"))
                {
                    DSTouchScreen.m_SySisDispMathLable = true;
                }
                else
                {
                    DSTouchScreen.m_SySisDispMathLable = false;
                }
                if (fft.Contains("1"))
                {
                    DSTouchScreen.m_SySisDispFFTLable = true;
                }
                else
                {
                    DSTouchScreen.m_SySisDispFFTLable = false;
                }
                DSTouchScreen.f_Graph_Refresh();
                DSTouchScreen.f_Left_Refresh();
            }));
        }

        /// <summary>
        /// Starts the wave refresh from the current CH1 and CH2 switch positions; CH3 and CH4 are
        /// always sent as "0".
        /// </summary>
        private void SetBeginDSWaveDisplayPara(string math, string fft, string la)
        {
            string strCH1SwButtonsStatue, strCH2SwButtonsStatue;
            strCH1SwButtonsStatue = "";
            strCH2SwButtonsStatue = "";
            if (UI_switchbutton[0].Checked) strCH1SwButtonsStatue = "1";
            else strCH1SwButtonsStatue = "0";
            if (UI_switchbutton[1].Checked) strCH2SwButtonsStatue = "1";
            else strCH2SwButtonsStatue = "0";

            // The display lists are emptied before the refresh command is sent.
            RefreshAllWaveDisplay(math, fft, la);
            // Sends state "1" with time "6"; SetEndDSWaveDisplayPara sends state "0" with time
            // "4".
            SetDSWaveRefreshCmd(session, "6", "1", strCH1SwButtonsStatue,
                                                   strCH2SwButtonsStatue,
                                                   "0", "0", math, fft, la);
        }
        /// <summary>
        /// Stops the wave refresh by sending state "0" with every channel, math, FFT and LA flag at
        /// "0"; the display lists are left as they are.
        /// </summary>
        private void SetEndDSWaveDisplayPara()
        {
            SetDSWaveRefreshCmd(session, "4", "0", "0", "0", "0", "0", "0", "0", "0");
        }

        /// <summary>
        /// Requests only the horizontal scale, not the offset, and the reply goes to
        /// AddDSReturnValues.
        /// </summary>
        private void AutoChangeHorTimeBase()
        {
            GetDSProperty("DS_HOR_GET_SCALe", "1");
        }

        /// <summary>
        /// Sends four independent state queries for CH1 and CH2; replies are handled as they
        /// arrive, and each "ok" reply restarts the wave refresh.
        /// </summary>
        private void AutoChangeVerChannel()
        {
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /// <summary>
        /// For the channel at the zero-based index, queries coupling, bandwidth, probe, invert,
        /// scale and offset in one request, with touch input off until the reply comes.
        /// </summary>
        private void VerChangeToRefreshUIcontrol(int index)
        {
            string functionStr = "";
            // The queries name the channel given by index. They are joined with ';' so
            // all six are sent in one request.
            functionStr = functionStr + "DS_VER_GET_COUP," + "CH" + (index + 1) + ";";
            functionStr = functionStr + "DS_VER_GET_BW," + "CH" + (index + 1) + ";";
            functionStr = functionStr + "DS_VER_GET_PROBe," + "CH" + (index + 1) + ";";
            functionStr = functionStr + "DS_VER_GET_INVert," + "CH" + (index + 1) + ";";
            functionStr = functionStr + "DS_VER_GET_SCALe," + "CH" + (index + 1) + ";";
            functionStr = functionStr + "DS_VER_GET_OFFSET," + "CH" + (index + 1) + ";";
            string cmd = functionStr;
            if (functionStr == "") return;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            // The touch screen is disabled before sending and re-enabled first thing in the
            // Response handler, even when resp is null.
            DisEnableDSTouchScreen();
            var tcp = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)HandlerCommand.CIL_remotecall, GetCmdObject(cmd), true);
            tcp.Response += (resp) =>
            {
                EnableDSTouchScreen();

                if (resp != null)
                {
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // The replies are handed to AddDSReturnValues, which applies the values; the
                    // loop below runs on the UI thread.
                    AddDSReturnValues(list);
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < list.Count(); i++)
                        {
                            string[] arryStr = list[i].Split(';');

                            if (arryStr[0].Contains("0"))
                            {
                                if (!arryStr[3].ToUpper().Contains("ERROR"))
                                {
                                    switch (arryStr[1])
                                    {
                                    }
                                }
                            }
                        }
                        // After the replies are processed, the wave refresh restarts with math,
                        // FFT and LA off; with a null response this step is skipped.
                        SetBeginDSWaveDisplayPara("0", "0", "0");
                    }));
                }
            };
            protocol.MessageContext.Instance.Send(tcp);

        }

        /// <summary>
        /// Maps between the two time-base tables from GetHorScaleTimeBase, HorValue and HorUnit,
        /// read as parallel arrays of equal length and order; fun picks the direction, and the
        /// return value is the matching index or -1.
        /// </summary>
        private int GetHorScaleForControlOrUI(int index, string cmdResult, string UIResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] HorValue = new string[0];
            string[] HorUnit = new string[0];

            GetHorScaleTimeBase(out HorValue, out HorUnit);

            // fun 0 looks up by position with no range check, so an index outside HorValue throws.
            if (fun == 0)
            {
                controlOrUIPara = HorValue[index];
                return index;
            }
            else if (fun == 1)
            {
                // fun 1 and 2 convert cmdResult and compare it with each HorValue as a double, so
                // strings written differently with the same value match; fun 1 returns the HorUnit
                // text and fun 2 the HorValue text.
                string UIResult0 = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out UIResult0) == "ok")
                {
                    for (int i = 0; i < HorValue.Count(); i++)
                    {
                        if (Convert.ToDouble(UIResult0) == Convert.ToDouble(HorValue[i]))
                        {
                            controlOrUIPara = HorUnit[i];
                            return i;
                        }
                    }
                }
            }
            if (fun == 2)
            {
                string UIResult0 = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out UIResult0) == "ok")
                {
                    for (int i = 0; i < HorValue.Count(); i++)
                    {
                        if (Convert.ToDouble(UIResult0) == Convert.ToDouble(HorValue[i]))
                        {
                            controlOrUIPara = HorValue[i];
                            return i;
                        }
                    }
                }
            }
            if (fun == 3)
            {

                string UIResult0 = "";
                // fun 3 and 4 search UIResult for a HorUnit substring and take the first match in
                // table order, so if one unit text contains another, the earlier entry wins; fun 3
                // returns the unit and fun 4 the value.
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out UIResult0) == "ok")
                {
                    for (int i = 0; i < HorUnit.Count(); i++)
                    {
                        if (UIResult0.Contains(HorUnit[i]))
                        {
                            controlOrUIPara = HorUnit[i];
                            return i;
                        }
                    }
                }
            }
            if (fun == 4)
            {
                string UIResult0 = "";
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out UIResult0) == "ok")
                {
                    for (int i = 0; i < HorUnit.Count(); i++)
                    {
                        if (UIResult0.Contains(HorUnit[i]))
                        {
                            controlOrUIPara = HorValue[i];
                            return i;
                        }
                    }
                }
            }
            // -1 when fun is outside 0..4 or no entry matches.
            return -1;
        }

        private int GetRatioForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // The two ratio tables are parallel, with 21 entries each: globalRatios holds plain
            // numbers and globalRatios1 the same numbers with an "X" suffix.
            controlOrUIPara = "";
            string[] globalRatios = { "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500",
                                "1000", "2000", "5000", "10000", "20000", "50000" };
            string[] globalRatios1 = { "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", "100X", "200X", "500X",
                                "1000X", "2000X", "5000X", "10000X", "20000X", "50000X" };
            // fun 0 returns the plain ratio at index; fun 1 turns a plain value into its "X" form,
            // e.g. "10" into "10X" at index 9; fun 2 does the reverse. Matching is exact, so
            // "10.0" or "10x" gives -1.
            if (fun == 0)
            {
                controlOrUIPara = globalRatios[index];
                return index;
            }
            else if (fun == 1)
            {
                for (int i = 0; i < globalRatios.Count(); i++)
                {
                    if (cmdResult == globalRatios[i])
                    {
                        controlOrUIPara = globalRatios1[i];
                        return i;
                    }
                }
            }
            else if (fun == 2)
            {
                for (int i = 0; i < globalRatios.Count(); i++)
                {
                    if (cmdResult == globalRatios1[i])
                    {
                        controlOrUIPara = globalRatios[i];
                        return i;
                    }
                }
            }
            return -1;
        }

        private void GetImpInputForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // Maps between the tokens "OMEG"/"FIFT" and the labels "1MΩ"/"50Ω"; fun 0 reads by
            // index and fun 1 matches by substring, so "FIFTy" yields "50Ω". Any other fun, or no
            // match, leaves "", and there is no return value to signal it.
            controlOrUIPara = "";
            string[] globalImp = { "OMEG", "FIFT" };
            string[] globalImp1 = { "1MΩ", "50Ω" };
            if (fun == 0)
            {
                controlOrUIPara = globalImp[index];
            }
            else if (fun == 1)
            {
                for (int i = 0; i < globalImp.Count(); i++)
                {
                    if (cmdResult.Contains(globalImp[i]))
                    {
                        controlOrUIPara = globalImp1[i];
                        break;
                    }
                }
            }
        }

        private int GetVerScaleForControlOrUI(string imp, string ratio, int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // The scale tables depend on impedance and probe ratio and are rebuilt by
            // ImpChangeRefreshScale on each call; verScaleGet and VerScaleBaseGet are read as
            // parallel arrays.
            controlOrUIPara = "";
            string[] verScaleGet = new string[0];
            string[] VerScaleBaseGet = new string[0];
            ImpChangeRefreshScale(imp, ratio, out verScaleGet, out VerScaleBaseGet);
            if (fun == 0)
            {
                controlOrUIPara = verScaleGet[index];
                return index;
            }
            else if (fun == 1)//1代表参数刻度转设备刻度
            {
                for (int i = 0; i < verScaleGet.Count(); i++)
                {
                    // cmdResult is parsed and reprinted, so "0.50" becomes "0.5" before the exact
                    // match against verScaleGet; both steps follow the current culture.
                    if (Convert.ToDouble(cmdResult).ToString().Equals(verScaleGet[i]))
                    {
                        controlOrUIPara = VerScaleBaseGet[i];
                        return i;
                    }
                }
            }
            else if (fun == 2)//2代表设备刻度转参数刻度
            {
                for (int i = 0; i < verScaleGet.Count(); i++)
                {
                    // Matched as is, with no parsing, so the text must equal a VerScaleBaseGet
                    // entry exactly.
                    if (cmdResult.Equals(VerScaleBaseGet[i]))
                    {
                        controlOrUIPara = verScaleGet[i];
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取到触发水平范围
        /// </summary>
        private void getTrigOffsetRange(string imp, string scale, string ratio, double offset,
                                        out double max, out double min, out double step)
        {
            // Turns scale and ratio into numbers, then derives a step of G times scale times ratio
            // and a range of 5/G = 25 steps either side, shifted by -offset; the outputs stay 0 if
            // either lookup fails.
            max = 0;
            min = 0;
            step = 0;
            double G = 0.2;
            string ConsolScale;
            // scale is mapped through GetVerScaleForControlOrUI with fun 2, giving the numeric
            // scale text and its index, which selects the case below.
            int iRead = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out ConsolScale, 2);
            if (iRead == -1) { Console.WriteLine("Error: get ConsolScale and indexScaleControl!"); return; }
            string ConsolRatio;
            // ratio must be in the "X" form, e.g. "10X", which fun 2 turns into "10".
            int iRead1 = GetRatioForControlOrUI(0, ratio, out ConsolRatio, 2);
            if (iRead1 == -1) { Console.WriteLine("Error: get ConsolRatio!"); return; }
            double ConsolScaleConvert = Convert.ToDouble(ConsolScale);
            double ConsolRatioConvert = Convert.ToDouble(ConsolRatio);
            // The 50Ω branch accepts indexes 0–9 and the 1MΩ branch 0–12; an index outside these
            // leaves step at 0, so max and min both become -offset.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                switch (iRead)
                {
                    case 0:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 1:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 2:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 3:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 4:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 5:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 6:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 7:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 8:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 9:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    default:
                        break;
                }
                // Example: scale 0.5 and ratio 10 give step 0.2·0.5·10 = 1; with offset 2, max =
                // 25·1 − 2 = 23 and min = −25·1 − 2 = −27.
                max = (5 / G) * step - offset;
                min = ((-5) / G) * step - offset;
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                switch (iRead)
                {
                    case 0:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 1:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 2:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 3:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 4:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 5:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 6:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 7:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 8:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 9:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 10:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 11:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    case 12:
                        step = G * ConsolScaleConvert * ConsolRatioConvert;
                        break;
                    default:
                        break;
                }
                max = (5 / G) * step - offset;
                min = ((-5) / G) * step - offset;
            }
        }

        /// <summary>
        /// 获取到输入阻抗的水平范围
        /// </summary>
        private void GetTrigOffsetRange(string imp, string scale, string ratio, double offset,
                                                        out double max, out double min, out double step)
        {
            // The outputs start at 0 and change only when imp is a known 50Ω or 1MΩ form and ratio
            // is one of the 21 "X" strings; every listed case passes its arguments unchanged to
            // getTrigOffsetRange, and any other pair returns zeros.
            max = 0;
            min = 0;
            step = 0;

            // Impedance accepts the token, the longer "FIFTy" form or the display label; ratio
            // matching is exact and case-sensitive, so "10x" falls through.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                switch (ratio)
                {
                    case "0.01X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.02X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.05X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "0.2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "10X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "20X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "50X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "100X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "200X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "500X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "1000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "2000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "5000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "10000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "20000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "50000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                switch (ratio)
                {
                    case "0.01X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.02X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.05X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "0.2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "0.5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "1X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "2X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "5X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "10X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "20X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "50X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "100X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "200X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "500X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "1000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "2000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "5000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "10000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "20000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;

                    case "50000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                }
            }
        }
    }
}

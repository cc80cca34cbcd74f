/*
 * Sends commands to an instrument over the ebox TCP link and mirrors its replies into this form's
 * scope controls and trace buffers. Every request puts a ';'-separated command string through
 * GetCmdObject, which packs it with the form's factory, session and describe values into a
 * MessagePack dictionary; MessageContext then sends it as message type 510 (stream refresh), 511
 * (set) or 512 (get). Get replies come back as a list of strings split on ';' into status, command
 * name, source and value, and are applied on the form's thread through Invoke, updating switch
 * buttons, combo boxes and TekMSO2Para. Start-up queries CH1 and CH2 state; a channel reported on
 * has its vertical settings fetched, and the trigger level knob's range is then recomputed from
 * scale, ratio and offset. SetBeginDSWaveDisplayPara reads the switch buttons to choose which
 * channels to stream, so it uses whatever channel state has arrived by then.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LBSoft.IndustrialCtrls.Buttons;
using System.Collections.Generic;
using eboxsocket.tcp;
using eboxcore.util;
using eboxcore.model;
using System.Linq;
using alrera.protocol;

namespace alrera
{
    public partial class TekMSO2000 : Form
    {
        /// <summary>
        /// Sends one channel-state request for CH1 and one for CH2; nothing here reads a reply, as
        /// each is handled by the callback that GetDSChanStateRefreshVerProperty installs.
        /// </summary>
        void InitializeVerUsedState()
        {
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /// <summary>
        /// Sets which menu buttons start enabled and hides the common knob. It docks the form near
        /// the top right of the working area, asks the instrument for channel and timebase state,
        /// and snapshots the screen style.
        /// </summary>
        void InitializeUserViewControls()
        {
            UtilityButton.Enabled = false;
            DisplayButton.Enabled = false;
            CursorButton.Enabled = true;
            StorageButton.Enabled = true;
            AcquireButton.Enabled = false;
            MeasureButton.Enabled = false;
            lCommonlbKnob.Visible = false;

            int with = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            int high = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            // Left is the working-area width minus the form width, so the form's right edge sits
            // on the working area's right edge; e.g. 1920 wide with a 600 form gives Left 1320.
            // Top is a fortieth of the form's own height, e.g. 400 gives 10.
            this.Left = with - Width;
            this.Top = Height / 40;

            // These calls only send requests; their replies arrive later through callbacks, so the
            // switches and combo boxes they touch can still change after this method returns.
            InitializeVerUsedState();
            InitializeHorUsedState();

            // The style snapshot is taken last, from whatever DSTouchScreen holds at this point.
            SetSaveFirstStyle();
        }



        #region===获取和设置初始化参数====================
        /// <summary>
        /// Asks for the record length and, on a usable reply, uses it as the CH1 wave data
        /// parameter, sets reduced resolution and then starts the wave stream.
        /// </summary>
        void DSTouchScreenInit()
        {
            string function = "DS_GET_WAVE_RECODE_LEN";
            // When the ebox check fails the method returns at once, so no message is built or sent
            // and no callback is registered; every request method in this file starts with the
            // same check.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }
            // Type 512 is the code used in this file for requests whose replies are parsed; the
            // set methods use 511 and the stream command uses 510.
            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(function), true);
            message.Response = (TCPMessage resp) =>
            {
                // A null response is dropped without any change to the UI.
                if (resp == null)
                {
                    return;
                }
                // The reply body is a MessagePack list of strings, one string per result line.
                var list1 = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                // WinForms controls must be touched from the thread that owns them, so the reply
                // is applied through Invoke on the form's thread.
                this.Invoke(new Action(() =>
                {
                    for (int index = 0; index < list1.Count(); ++index)
                    {
                        // Each line must carry at least four ';' fields: status, command name,
                        // source and value, so index 3 is the returned value.
                        string[] strColns = list1[index].Split(';');
                        // A line is used only when its status field contains "0" and its value
                        // does not contain "ERROR" in any letter case; any other line is skipped
                        // without notice.
                        if (strColns[0].Contains("0"))
                        {
                            if (!strColns[3].ToUpper().Contains("ERROR"))
                            {
                                switch (strColns[1])
                                {
                                    case "DS_GET_WAVE_RECODE_LEN":
                                        {
                                            string retStr = "";
                                            // MeasDataToCheckError returns a status string and
                                            // hands the extracted value out through retStr; only
                                            // retStr is used in this case.
                                            string retResultString = InstrumentCovert.MeasDataToCheckError(strColns[3], out retStr);
                                            var CH1_XYCmdlen = retStr;
                                            // Three sends go out in this order: CH1 data parameter
                                            // from the reply, the resolution mode, then the stream
                                            // start.
                                            SetDSProperty("DS_WAVE_DATA_PARA", "CH1", CH1_XYCmdlen);
                                            SetDSProperty("DS_SET_CONSOLE", "DATA:RESOLUTION REDUCED");
                                            // Math, FFT and LA are started off; CH1 and CH2 follow
                                            // the switch buttons at this moment.
                                            SetBeginDSWaveDisplayPara("0", "0", "0");
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }));
            };
            // Response is assigned before Send, so the handler is in place before any reply can be
            // delivered.
            MessageContext.Instance.Send(message);

        }

        /// <summary>
        /// Copies the screen's current style into fixed slots: m_istyle holds title size (0) and
        /// line alpha (1), m_fstyle holds the title position, and m_colors holds eighteen colours
        /// in slots 0–17. Any code reading these arrays must use the same slot order.
        /// </summary>
        void SetSaveFirstStyle()
        {
            // New arrays are made on each call, so a later call replaces the whole snapshot
            // instead of merging into it.
            m_colors = new Color[18];
            m_istyle = new int[2];

            m_istyle[0] = DSTouchScreen.m_titleSize;
            m_fstyle = DSTouchScreen.m_titlePosition;
            m_colors[0] = DSTouchScreen.m_titleColor;//标题文本颜色
            m_colors[1] = DSTouchScreen.m_titleBorderColor;
            m_colors[2] = DSTouchScreen.m_backColorL;
            m_colors[3] = DSTouchScreen.m_backColorH;
            m_colors[4] = DSTouchScreen.m_coordinateLineColor;
            m_colors[5] = DSTouchScreen.m_coordinateStringColor;
            m_colors[6] = DSTouchScreen.m_coordinateStringTitleColor;
            // Slot 1 of m_istyle is the alpha that goes with the line colour stored in m_colors
            // slot 7.
            m_istyle[1] = DSTouchScreen.m_iLineShowColorAlpha;
            m_colors[7] = DSTouchScreen.m_iLineShowColor;
            m_colors[8] = DSTouchScreen.m_GraphBackColor;
            m_colors[9] = DSTouchScreen.m_ControlItemBackColor;         // 控制字符背景色
            m_colors[10] = DSTouchScreen.m_ControlButtonBackColor;      // 控制按钮背景色
            m_colors[11] = DSTouchScreen.m_ControlButtonForeColorL;
            m_colors[12] = DSTouchScreen.m_ControlButtonForeColorH;
            m_colors[13] = DSTouchScreen.m_DirectionBackColor;          // 方向控件颜色
            m_colors[14] = DSTouchScreen.m_DirectionForeColor;
            m_colors[15] = DSTouchScreen.m_BigXYBackColor;              // XY面板背景色
            m_colors[16] = DSTouchScreen.m_BigXYButtonBackColor;        // XY面板按钮背景色
            m_colors[17] = DSTouchScreen.m_BigXYButtonForeColor;        // XY面板按钮字符颜色
        }

        /// <summary>
        /// 示波器数据显示初始化
        /// </summary>
        void DSWaveDisplayInit(DSScreenPara para)
        {
            // All eleven point-list pairs are emptied and the screen's points are cleared before
            // the axes and traces are set up again, so no points from an earlier layout are drawn.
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

            // The X axis is set from 0 to para.DisDataLen and the Y axis to the shared TekMSO2Para
            // display bounds; the grid line counts come from para.
            DSTouchScreen.f_setReXY(0, para.DisDataLen, TekMSO2Para.DisYMinValue, TekMSO2Para.DisYMaxValue);
            DSTouchScreen.m_SySlineNumX = para.DisLineNumX;
            DSTouchScreen.m_SySlineNumY = para.DisLineNumY;

            // The first trace (CH1, yellow) is registered with f_LoadOnePix, and each further pair
            // is added after it with f_AddPix, all with line width 1.
            DSTouchScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 1);
            DSTouchScreen.f_AddPix(ref x2, ref y2, Color.DeepSkyBlue, 1);

            // The trigger marker is drawn in orange, math and FFT in purple, and the four cursor
            // pairs in white.
            DSTouchScreen.f_AddPix(ref trig_x5, ref trig_y5, Color.FromArgb(248, 128, 0), 1);
            DSTouchScreen.f_AddPix(ref math_x6, ref math_y6, Color.MediumPurple, 1);
            DSTouchScreen.f_AddPix(ref fft_x7, ref fft_y7, Color.MediumPurple, 1);
            DSTouchScreen.f_AddPix(ref ax_x8, ref ax_y8, Color.White, 1);
            DSTouchScreen.f_AddPix(ref bx_x9, ref bx_y9, Color.White, 1);
            DSTouchScreen.f_AddPix(ref ay_x10, ref ay_y10, Color.White, 1);
            DSTouchScreen.f_AddPix(ref by_x11, ref by_y11, Color.White, 1);

            // CH3, CH4, math and FFT labels start hidden; RefreshAllWaveDisplay later shows or
            // hides the math and FFT labels from its flags.
            DSTouchScreen.m_SySisDispCH3Lable = false;
            DSTouchScreen.m_SySisDispCH4Lable = false;

            DSTouchScreen.m_SySisDispMathLable = false;
            DSTouchScreen.m_SySisDispFFTLable = false;
        }

        /// <summary>
        /// XY显示界面数据初始化
        /// </summary>
        void DSXYDisplayInit()
        {
            // The XY view uses only the x1/y1 pair, with X fixed at 0..255, an 8 by 8 grid and a
            // trace width of 2.
            x1.Clear(); y1.Clear();
            DSXYScreen.f_ClearAllPix();
            DSXYScreen.f_setReXY(0, 255, TekMSO2Para.DisYMinValue, TekMSO2Para.DisYMaxValue);
            DSXYScreen.m_SySlineNumX = 8;
            DSXYScreen.m_SySlineNumY = 8;

            DSXYScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 2);

            // Every channel, math, FFT and trigger label is hidden, so the XY plot shows only the
            // trace.
            DSXYScreen.m_SySisDispCH1Lable = false;
            DSXYScreen.m_SySisDispCH2Lable = false;
            DSXYScreen.m_SySisDispCH3Lable = false;
            DSXYScreen.m_SySisDispCH4Lable = false;

            DSXYScreen.m_SySisDispMathLable = false;
            DSXYScreen.m_SySisDispFFTLable = false;
            DSXYScreen.m_SySisDispHorTrigLable = false;
            DSXYScreen.m_SySisDispVerTrigLable = false;

            // The top, right and left panels are redrawn so the hidden labels take effect at once.
            DSXYScreen.f_Top_Refresh();
            DSXYScreen.f_Right_Refresh();
            DSXYScreen.f_Left_Refresh();
        }

        /// <summary>
        /// Empties only the four channel lists and redraws the graph; trigger, math, FFT and cursor
        /// lists keep their points.
        /// </summary>
        void DisplayClearWaveDate()
        {
            x1.Clear(); y1.Clear();
            x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear();
            x4.Clear(); y4.Clear();
            DSTouchScreen.f_Graph_Refresh();
        }
        #endregion

        #region===下发命令===========
        /// <summary>
        /// 函数功能：获取DSO键指令
        /// </summary>
        void GetDSProperty(string function)
        {
            // The string is sent as given and may carry several commands separated by ';', because
            // GetCmdObject splits on that character.
            string cmdbuf = function;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(cmdbuf), true);
            message.Response = (TCPMessage resp) =>
            {
                if (resp == null)
                {
                    return;
                }
                var list1 = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                this.Invoke(new Action(() =>
                {
                    // TekMSO2000ValueChanged receives the whole decoded list, including lines
                    // whose status or value report an error; filtering is left to it.
                    TekMSO2000ValueChanged(list1);
                }));
            };
            MessageContext.Instance.Send(message);

        }

        void GetDS_Scale_Offset_ForMathThreshold()
        {
            // Four get commands go in one message, two scales and two offsets; GetCmdObject turns
            // them into separate CmdList entries.
            string cmdbuf1 = "DS_VER_GET_SCALe,CH1;DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH1;DS_VER_GET_OFFSET,CH2;";
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(cmdbuf1), true);
            message.Response = (TCPMessage resp) =>
            {
                if (resp == null)
                {
                    return;
                }
            };
            MessageContext.Instance.Send(message);
        }

        /// <summary>
        /// Joins function and source with a comma, e.g. ("DS_HOR_GET_SCALe", "1") becomes
        /// "DS_HOR_GET_SCALe,1", and passes it to the single-argument overload.
        /// </summary>
        void GetDSProperty(string function, string source)
        {
            string cmdbuf = function + "," + source;
            GetDSProperty(cmdbuf);

        }

        /// <summary>
        /// Queries one channel's on/off state and applies the answer to that channel's switch; a
        /// channel found on then has its full vertical settings fetched.
        /// </summary>
        void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            // e.g. ("DS_GET_CHAN", "CH2") sends "DS_GET_CHAN,CH2".
            string cmdbuf = function + "," + source;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(cmdbuf), true);
            message.Response = (TCPMessage resp) =>
            {
                if (resp == null)
                {
                    return;
                }
                var list1 = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                this.Invoke(new Action(() =>
                {
                    for (int index = 0; index < list1.Count(); ++index)
                    {
                        string[] strColns = list1[index].Split(';');
                        if (strColns[0].Contains("0"))
                        {
                            if (!strColns[3].ToUpper().Contains("ERROR"))
                            {
                                switch (strColns[1])
                                {
                                    case "DS_GET_CHAN":
                                        {
                                            string retStr = "";
                                            string retResultString = "";
                                            // The control index comes from the reply's source
                                            // field: "CH2" becomes "2", then 1, which indexes both
                                            // CurrSwitchButtonStatue and UI_switchbutton. A source
                                            // with no number after "CH" makes the conversion
                                            // throw.
                                            int indexControl = Convert.ToInt16(strColns[2].Replace("CH", "")) - 1;
                                            retResultString = InstrumentCovert.MeasDataToCheckError(strColns[3], out retStr);
                                            // "MeasError" turns the channel off in the stored
                                            // state and on the switch; any status other than
                                            // "MeasError" or "ok" leaves both unchanged.
                                            if (retResultString == "MeasError")
                                            {
                                                CurrSwitchButtonStatue[indexControl] = false;
                                                UI_switchbutton[indexControl].Checked = CurrSwitchButtonStatue[indexControl];
                                            }
                                            if (retResultString == "ok")
                                            {
                                                // Any value containing the character "1" counts as
                                                // on, e.g. "1" or "10"; anything else counts as off.
                                                if (retStr.Contains("1"))
                                                {
                                                    CurrSwitchButtonStatue[indexControl] = true;
                                                    UI_switchbutton[indexControl].Checked = CurrSwitchButtonStatue[indexControl];
                                                }
                                                else
                                                {
                                                    CurrSwitchButtonStatue[indexControl] = false;
                                                    UI_switchbutton[indexControl].Checked = CurrSwitchButtonStatue[indexControl];
                                                }
                                                // Only a channel found on gets its vertical settings
                                                // fetched; an off channel's combo boxes keep their
                                                // earlier values.
                                                if (CurrSwitchButtonStatue[indexControl])
                                                {
                                                    VerChangeToRefreshUIcontrol(indexControl);
                                                }
                                            }

                                        }
                                        break;
                                }
                            }
                        }
                    }
                }));
            };
            MessageContext.Instance.Send(message);
        }

        /// <summary>
        /// 函数名称 SetDSWaveRefreshCmd 函数功能：下发示波器数据刷新
        /// 刷新数据项目：
        /// state--开始采集
        /// time--采集方式（单帧和连续）
        /// ch1State--CH1等开关量
        /// ch2State--CH2等开关量
        /// ch3State--CH3等开关量
        /// ch4State--CH4等开关量
        /// MathState--Math等开关量
        /// FFTState--FFT等开关量
        /// </summary>
        int SetDSWaveRefreshCmd(string time, string state, string ch1State, string ch2State,
            string ch3State, string ch4State, string MathState, string FFTState, string LAState)
        {
            int retsValue = 0;
            // Builds nine name,value pairs; e.g. SetBeginDSWaveDisplayPara with only CH1 on sends
            // "Refresh,1;Time,10;CHAN1,1;CHAN2,0;CHAN3,0;CHAN4,0;MATH,0;FFT,0;LA,0". GetCmdObject
            // then turns each pair into its own CmdList entry.
            string function = "Refresh," + state + ";" +
                              "Time," + time + ";" +
                              "CHAN1," + ch1State + ";" +
                              "CHAN2," + ch2State + ";" +
                              "CHAN3," + ch3State + ";" +
                              "CHAN4," + ch4State + ";" +
                              "MATH," + MathState + ";" +
                              "FFT," + FFTState + ";" +
                              "LA," + LAState;
            // Returns -1 when the ebox check fails; otherwise it returns 0 once the message is
            // handed to MessageContext, as no reply handler is attached.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            // Type 510 is used only by this stream refresh command in this file.
            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 510, GetCmdObject(function), true);

            MessageContext.Instance.Send(message);
            return retsValue;
        }
        int SetDSProperty(string function)
        {
            int retsValue = 0;
            // The string is sent unchanged; a value holding ';' would be split into separate
            // commands by GetCmdObject. Returns -1 on a failed ebox check, else 0, with no reply
            // handling.
            string cmdbuf = function;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            // Type 511 is shared by all three set overloads.
            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 511, GetCmdObject(cmdbuf), true);

            MessageContext.Instance.Send(message);
            return retsValue;
        }

        int SetDSProperty(string function, string state)
        {
            int retsValue = 0;
            // e.g. ("DS_SET_CONSOLE", "DATA:RESOLUTION REDUCED") sends
            // "DS_SET_CONSOLE,DATA:RESOLUTION REDUCED".
            string cmdbuf = function + "," + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 511, GetCmdObject(cmdbuf), true);

            MessageContext.Instance.Send(message);
            return retsValue;
        }

        int SetDSProperty(string function, string source, string state)
        {
            int retsValue = 0;
            // e.g. ("DS_WAVE_DATA_PARA", "CH1", "1000") sends "DS_WAVE_DATA_PARA,CH1,1000".
            string cmdbuf = function + "," + source + "," + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 511, GetCmdObject(cmdbuf), true);

            MessageContext.Instance.Send(message);
            return retsValue;
        }

        #endregion

        #region===下发命令 生成==================
        byte[] GetCmdObject(string cmd)
        {
            // Every request in this file passes through here, so the payload layout below is
            // shared by all of them.
            List<string> cmds = new List<string>();

            cmds.Clear();
            // Splits on ';' and keeps every piece in order, empty ones included; e.g. "A;B;" gives
            // "A", "B" and an empty last entry.
            string[] buf = cmd.Split(';');
            int bufNum = buf.Count();
            for (int i = 0; i < bufNum; ++i)
            {
                cmds.Add(buf[i]);
            }

            // The payload is a dictionary of four keys, each holding a list of strings; Factory,
            // Address and Describe come from the form fields factory, session and describe and go
            // out with every command list.
            Dictionary<string, List<string>> stuCommand = new Dictionary<string, List<string>>();
            stuCommand.Add("Factory", new List<string> { factory });
            stuCommand.Add("Address", new List<string> { session });
            stuCommand.Add("Describe", new List<string> { describe });
            stuCommand.Add("CmdList", cmds);
            // The MessagePack bytes become the message body; replies are decoded with the same
            // MsgPackUtils.
            return MsgPackUtils.Serialize(stuCommand);

        }

        #endregion

        /// <summary>
        /// Handles the wheel only for the first common knob and only while EventStatusEnable is 1;
        /// any other sender or state is ignored.
        /// </summary>
        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if (sender == UI_commonlbKnob[0] && EventStatusEnable == 1)
            {
                // A positive Delta (wheel forward) lowers the value by 0.1 and any other Delta
                // raises it by 0.1.
                if (args.Delta > 0) { CommonKnobsRollValue[0] -= 0.1f; }
                else { CommonKnobsRollValue[0] += 0.1f; }
                // The value is clamped after each step to the range -100 to 100; e.g. 99.95 plus
                // 0.1 gives 100.05, which is cut to 100.
                if (CommonKnobsRollValue[0] >= 100f) { CommonKnobsRollValue[0] = 100f; }
                if (CommonKnobsRollValue[0] <= -100f) { CommonKnobsRollValue[0] = -100f; }
                string strValue = string.Format("{0:F2}", (double)CommonKnobsRollValue[0]);
            }
        }

        /// <summary>
        /// Empties the four channel lists and sets the math and FFT labels from their flags before
        /// redrawing the graph and the left panel.
        /// </summary>
        void RefreshAllWaveDisplay(string math, string fft, string la)
        {
            // Invoke runs the body on the form's thread; when the caller is already on that
            // thread, as the reply handlers here are, the body runs straight away before Invoke
            // returns.
            this.Invoke(new Action(() =>
            {//刷新所有方式显示界面的数据为空
                x1.Clear(); y1.Clear();
                x2.Clear(); y2.Clear();
                x3.Clear(); y3.Clear();
                x4.Clear(); y4.Clear();

                // A flag containing "1" shows the label and any other text hides it; e.g. "0"
                // hides the math label.
                if (math.Contains("1")) DSTouchScreen.m_SySisDispMathLable = true;
                else DSTouchScreen.m_SySisDispMathLable = false;

                if (fft.Contains("1")) DSTouchScreen.m_SySisDispFFTLable = true;
                else DSTouchScreen.m_SySisDispFFTLable = false;

                DSTouchScreen.f_Graph_Refresh();
                DSTouchScreen.f_Left_Refresh();
            }));
        }

        /// <summary>
        /// Starts the wave stream: CH1 and CH2 are "1" or "0" from their switch buttons, CH3 and
        /// CH4 are always "0", and math, FFT and LA come from the arguments.
        /// </summary>
        void SetBeginDSWaveDisplayPara(string math, string fft, string la)
        {
            string strCh1 = "", strCh2 = "";
            if (UI_switchbutton[0].Checked) strCh1 = "1";
            else strCh1 = "0";
            if(UI_switchbutton[1].Checked) strCh2 = "1";
            else strCh2 = "0";

            // The display is emptied before the start command is sent, so points from the previous
            // stream are not mixed with the new one.
            RefreshAllWaveDisplay(math, fft, la);

            // State "1" starts the refresh and time is "10"; SetEndDSWaveDisplayPara uses state
            // "0" and time "20".
            SetDSWaveRefreshCmd("10", "1", strCh1, strCh2, "0", "0",
                math, fft, la);

        }

        void SetEndDSWaveDisplayPara()
        {
            // Stops the stream with every channel, math, FFT and LA flag set to "0".
            SetDSWaveRefreshCmd("20", "0", "0", "0", "0", "0", "0", "0", "0");
        }

        /// <summary>
        /// 根据示波器采样点自动匹配当前时基和触发位置
        /// </summary>
        void AutoChangeHorTimeBase()
        {
            //自动更新时基和改变UI界面
            GetDSProperty("DS_HOR_GET_SCALe", "1");
        }

        /// <summary>
        /// 垂直通道匹配，读取SR800本身存储的值，并更新控件值
        /// </summary>
        void AutoChangeVerChannel()
        {
            // Sends the same two channel-state requests as InitializeVerUsedState; each reply is
            // applied by its own callback.
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /// <summary>
        /// 垂直通道切换刷新UI控件
        /// </summary>
        void VerChangeToRefreshUIcontrol(int index)
        {
            // Builds seven get commands for channel index + 1, e.g. index 1 gives
            // "DS_GET_CHAN,CH2;DS_VER_GET_COUP,CH2;..." through "DS_VER_GET_OFFSET,CH2;", all in
            // one message.
            string cmdbuf = "";
            // index picks the channel to query and its place in the control arrays.
            cmdbuf += "DS_GET_CHAN,CH" + (index + 1) + ";";
            cmdbuf += "DS_VER_GET_COUP,CH" + (index + 1) + ";";
            cmdbuf += "DS_VER_GET_BW,CH" + (index + 1) + ";";
            cmdbuf += "DS_VER_GET_PROBe,CH" + (index + 1) + ";";
            cmdbuf += "DS_VER_GET_INVert,CH" + (index + 1) + ";";
            cmdbuf += "DS_VER_GET_SCALe,CH" + (index + 1) + ";";
            cmdbuf += "DS_VER_GET_OFFSET,CH" + (index + 1) + ";";
            string function = cmdbuf;
            if (cmdbuf == "")
                return;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }
            // The touch screen is disabled only after the ebox check passes, and is enabled again
            // at the top of the callback, before the null check, so a null reply also re-enables
            // it.
            DisEnableDSTouchScreen();
            TCPMessage message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(function), true);
            message.Response = (TCPMessage resp) =>
            {
                EnableDSTouchScreen();
                if (resp == null)
                {
                    return;
                }
                var list1 = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                this.Invoke(new Action(() =>
                {
                    // Each accepted line updates one setting; the controls are indexed by this
                    // method's index argument rather than by the reply's source field.
                    for (int line = 0; line < list1.Count(); ++line)
                    {
                        string[] strColns = list1[line].Split(';');
                        if (strColns[0].Contains("0"))
                        {
                            if (!strColns[3].ToUpper().Contains("ERROR"))
                            {
                                string retStr = "";
                                string retResultString = "";
                                switch (strColns[1])
                                {
                                    case "DS_GET_CHAN":
                                        {
                                            int indexControl = Convert.ToInt16(strColns[2].Replace("CH", "")) - 1;
                                            retResultString = InstrumentCovert.MeasDataToCheckError(strColns[3], out retStr);
                                            // On "MeasError" the switch is turned off and the
                                            // stream is not restarted.
                                            if (retResultString == "MeasError")
                                            {
                                                CurrSwitchButtonStatue[index] = false;
                                                UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                            }
                                            if (retResultString == "ok")
                                            {
                                                if (retStr.Contains("1"))
                                                {
                                                    CurrSwitchButtonStatue[index] = true;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                else
                                                {
                                                    CurrSwitchButtonStatue[index] = false;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                // the stream follows the channels the scope shows (as TekMSO2000InitValueChanged does)
                                                SetBeginDSWaveDisplayPara("0", "0", "0");

                                                break;
                                            }
                                        }
                                        break;
                                    case "DS_VER_GET_COUP":
                                        {
                                            // ChangeInputSelectControlMode runs for every accepted
                                            // coupling line, before the value is checked.
                                            ChangeInputSelectControlMode();
                                            retResultString = InstrumentCovert.MeasDataToCheckError(strColns[3], out retStr);
                                            if (retResultString == "MeasError")
                                            {

                                            }
                                            if (retResultString == "ok")
                                            {
                                                // Coupling text maps to combo indexes DC 0, AC 1 and
                                                // GND 2; any other text leaves the selection
                                                // unchanged.
                                                switch (retStr)
                                                {
                                                    case "AC":
                                                        {
                                                            UI_couplingComboBox[index].SelectedIndex = 1; //AC
                                                            break;
                                                        }
                                                    case "DC":
                                                        {
                                                            UI_couplingComboBox[index].SelectedIndex = 0; //DC
                                                            break;
                                                        }
                                                    case "GND":
                                                        {
                                                            UI_couplingComboBox[index].SelectedIndex = 2; //GND
                                                            break;
                                                        }
                                                }
                                                break;
                                            }

                                        }
                                        break;
                                    case "DS_VER_GET_BW":
                                        {
                                            retResultString = InstrumentCovert.MeasDataToCheckError(strColns[3], out retStr);
                                            if (retResultString == "MeasError")
                                            {

                                            }
                                            if (retResultString == "ok")
                                            {
                                                // "FULL" selects index 0 and "TWEN" index 1; any
                                                // other value leaves the selection unchanged.
                                                switch (retStr)
                                                {
                                                    case "FULL":
                                                        {
                                                            UI_bwLimitComboBox[index].SelectedIndex = 0;
                                                            break;
                                                        }
                                                    case "TWEN":
                                                        {
                                                            UI_bwLimitComboBox[index].SelectedIndex = 1;
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        }
                                        break;
                                    case "DS_VER_GET_PROBe":
                                        {
                                            retResultString = InstrumentCovert.MeasDataToCheckError(strColns[3], out retStr);
                                            if (retResultString == "MeasError")
                                            {
                                            }
                                            if (retResultString == "ok")
                                            {
                                                // "1X" selects index 1 and "10X" index 4; any other
                                                // probe ratio leaves the selection unchanged.
                                                switch (retStr)
                                                {
                                                    case "1X":
                                                        {
                                                            UI_ratioComboBox[index].SelectedIndex = 1; //1x
                                                            break;
                                                        }
                                                    case "10X":
                                                        {
                                                            UI_ratioComboBox[index].SelectedIndex = 4; //10x
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        }
                                        break;
                                    case "DS_VER_GET_INVert":
                                        {
                                            int retValues = 0;
                                            // The inversion value is read as an integer: 0 stores
                                            // "OFF" and any other number stores "ON" in
                                            // TekMSO2Para for CH1 or CH2, chosen by the source
                                            // field; other sources are ignored.
                                            retResultString = InstrumentCovert.MeasDataToCheckInt(strColns[3], out retValues);
                                            if (retResultString == "MeasError")
                                            {
                                            }
                                            if (retResultString == "ok")
                                            {
                                                if (retValues == 0)
                                                {
                                                    switch (strColns[2])
                                                    {
                                                        case "CH1":
                                                            TekMSO2Para.CH1INV = "OFF";
                                                            break;
                                                        case "CH2":
                                                            TekMSO2Para.CH2INV = "OFF";
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    switch (strColns[2])
                                                    {
                                                        case "CH1":
                                                            TekMSO2Para.CH1INV = "ON";
                                                            break;
                                                        case "CH2":
                                                            TekMSO2Para.CH2INV = "ON";
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_VER_GET_SCALe":
                                        {
                                            retResultString = InstrumentCovert.MeasDataToDoubleRetString(strColns[3], out retStr);
                                            if (retResultString == "MeasError")
                                            {
                                            }
                                            if (retResultString == "ok")
                                            {
                                                // The reply is multiplied by 1000 and compared for
                                                // exact equality with the thirteen steps below; e.g.
                                                // "0.5" gives 500 and selects index 7.
                                                double verValues = Convert.ToDouble(retStr) * 1000.0;

                                                // The steps run 2, 5, 10, 20, 50, 100, 200, 500,
                                                // 1000, 2000, 5000, 10000, 20000 at indexes 0–12, so
                                                // at most one index matches; a value off this ladder
                                                // leaves the selection unchanged.
                                                for (int verIndex = 0; verIndex < 13; verIndex++)
                                                {
                                                    switch (verIndex)
                                                    {
                                                        case 0:
                                                            {
                                                                if (verValues == 2) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 1:
                                                            {
                                                                if (verValues == 5) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                if (verValues == 10) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }

                                                        case 3:
                                                            {
                                                                if (verValues == 20) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 4:
                                                            {
                                                                if (verValues == 50) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 5:
                                                            {
                                                                if (verValues == 100) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 6:
                                                            {
                                                                if (verValues == 200) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 7:
                                                            {
                                                                if (verValues == 500) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 8:
                                                            {
                                                                if (verValues == 1000) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 9:
                                                            {
                                                                if (verValues == 2000) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 10:
                                                            {
                                                                if (verValues == 5000) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 11:
                                                            {
                                                                if (verValues == 10000) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }
                                                        case 12:
                                                            {
                                                                if (verValues == 20000) UI_verScaleComboBox[index].SelectedIndex = verIndex;
                                                                break;
                                                            }


                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_VER_GET_OFFSET":
                                        {

                                            // The offset text is copied to the channel's text box
                                            // exactly as returned.
                                            retResultString = InstrumentCovert.MeasDataToCheckString(strColns[3], out retStr);
                                            if (retResultString == "MeasError")
                                            {
                                            }
                                            if (retResultString == "ok")
                                            {
                                                UI_verOffsetTextBox[index].Text = retStr;
                                            }

                                            break;
                                        }
                                }
                                // For a channel that is on, the trigger controls are recomputed
                                // after every accepted line, so up to seven times for one reply.
                                if (CurrSwitchButtonStatue[index])
                                {
                                    VerScaleAndOffsetChangeRefreshTrigUIControls(index, index);
                                }
                            }
                        }
                    }
                }));
            };
            MessageContext.Instance.Send(message);
        }

        /// <summary>
        /// Converts between timebase command values and UI strings using the two parallel arrays
        /// from GetHorScaleTimeBase. fun 0 returns the command value at index; 1 and 2 parse
        /// cmdResult as a number and return the UI string or the command value; 3 and 4 search
        /// UIResult for a UI string and return that string or the command value. It returns the
        /// matched index, or -1 with an empty output.
        /// </summary>
        int GetHorScaleForControlOrUI(int index, string cmdResult, string UIResult, out string controlOrUIPara, int fun)
        {
            string cmdtag = "";
            controlOrUIPara = "";
            string[] tempindexValueForHorControl = new string[0];
            string[] tempindexStringForHorUI = new string[0];
            GetHorScaleTimeBase(out tempindexValueForHorControl, out tempindexStringForHorUI);
            if (fun == 0)
            {
                // For fun 0, index must lie inside the command-value array, or the lookup throws.
                controlOrUIPara = tempindexValueForHorControl[index];
                return index;
            }
            if (fun == 1)
            {
                string retString = "";
                cmdtag = InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out retString);
                if (cmdtag == "ok")
                {
                    for (int j = 0; j < tempindexValueForHorControl.Count(); j++)
                    {
                        // Both sides are compared as numbers, so "0.001" and "1E-3" match; the
                        // first equal entry wins.
                        if (Convert.ToDouble(retString) == Convert.ToDouble(tempindexValueForHorControl[j]))
                        {
                            controlOrUIPara = tempindexStringForHorUI[j];
                            return j;
                        }
                    }
                }
            }
            if (fun == 2)
            {
                string retString = "";
                cmdtag = InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out retString);
                if (cmdtag == "ok")
                {
                    for (int j = 0; j < tempindexValueForHorControl.Count(); j++)
                    {
                        if (Convert.ToDouble(retString) == Convert.ToDouble(tempindexValueForHorControl[j]))
                        {
                            controlOrUIPara = tempindexValueForHorControl[j];
                            return j;
                        }
                    }
                }
            }
            if (fun == 3)
            {
                string retString = "";
                cmdtag = InstrumentCovert.MeasDataToCheckError(UIResult, out retString);
                if (cmdtag == "ok")
                {
                    for (int chanVar = 0; chanVar < tempindexStringForHorUI.Count(); chanVar++)
                    {
                        // The first UI string contained in the reply wins, so array order decides
                        // when one label is part of another.
                        if (retString.Contains(tempindexStringForHorUI[chanVar]))
                        {
                            controlOrUIPara = tempindexStringForHorUI[chanVar];
                            return chanVar;
                        }
                    }
                }
            }
            if (fun == 4)
            {
                string retString = "";
                cmdtag = InstrumentCovert.MeasDataToCheckError(UIResult, out retString);
                if (cmdtag == "ok")
                {
                    for (int chanVar = 0; chanVar < tempindexStringForHorUI.Count(); chanVar++)
                    {
                        if (retString.Contains(tempindexStringForHorUI[chanVar]))
                        {
                            controlOrUIPara = tempindexValueForHorControl[chanVar];
                            return chanVar;
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 获取衰减比率参数指令或者索引
        /// </summary>
        int GetRatioForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // ControlRatio and UIRatio are parallel arrays: fun 0 returns the command ratio at
            // index, fun 1 maps a command ratio to its UI text, and fun 2 maps UI text back to the
            // command ratio. It returns the matched index, or -1 with an empty output.
            controlOrUIPara = "";
            if (fun == 0)
            {
                controlOrUIPara = ControlRatio[index];
                return index;
            }
            if (fun == 1)
            {
                // Matching is exact string equality; the loop bound is the length of ControlRatio
                // for both directions.
                for (int j = 0; j < ControlRatio.Count(); j++)
                {
                    if (cmdResult == ControlRatio[j])
                    {
                        controlOrUIPara = UIRatio[j];
                        return j;
                    }
                }
            }
            else if (fun == 2)
            {
                for (int j = 0; j < ControlRatio.Count(); j++)
                {
                    if (cmdResult == UIRatio[j])
                    {
                        controlOrUIPara = ControlRatio[j];
                        return j;
                    }
                }
            }
            return -1;
        }
       
        /// <summary>
        /// 获取阻抗输入类型
        /// </summary>
        void GetImpInputForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // Two input types are known, at index 0 and 1: fun 0 gives the command text for index,
            // and fun 1 gives the UI label for the first command text found in cmdResult, e.g. a
            // reply containing "FIFT" gives "50Ω". With no match, or any other fun, the output
            // stays empty.
            controlOrUIPara = "";
            string[] allParaCMD = new string[]
            {
                "OMEG",
                "FIFT",
            };
            string[] allParaChanUI = new string[]
            {
                 "1MΩ",
                 "50Ω",
            };
            if (fun == 0)
            {
                controlOrUIPara = allParaCMD[index];
            }
            if (fun == 1)
            {
                for (int j = 0; j < allParaCMD.Length; j++)
                {
                    if (cmdResult.Contains(allParaCMD[j]))
                    {
                        controlOrUIPara = allParaChanUI[j];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 获取垂直档位参数指令或者索引
        /// </summary>
        int GetVerScaleForControlOrUI(string imp, string ratio, int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // The scale tables come from ImpChangeRefreshScale and so depend on imp and ratio. fun
            // 0 returns chanScale at index; fun 1 maps a numeric reply to chanControl; fun 2 maps
            // a chanControl entry back to chanScale. It returns the matched index, or -1 with an
            // empty output.
            controlOrUIPara = "";
            string[] chanScale = new string[0];
            string[] chanControl = new string[0];
            ImpChangeRefreshScale(imp, ratio, out chanScale, out chanControl);
            if (fun == 0)
            {
                controlOrUIPara = chanScale[index];
                return index;
            }
            if (fun == 1)
            {
                for (int j = 0; j < chanScale.Count(); j++)
                {
                    // The reply is parsed and formatted again before matching, so "0.50" becomes
                    // "0.5"; both steps use the current culture.
                    if (Convert.ToDouble(cmdResult).ToString().Equals(chanScale[j]))
                    {
                        controlOrUIPara = chanControl[j];
                        return j;
                    }
                }
            }
            else if (fun == 2)
            {
                for (int j = 0; j < chanScale.Count(); j++)
                {
                    if (cmdResult.Equals(chanControl[j]))
                    {
                        controlOrUIPara = chanScale[j];
                        return j;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Computes the trigger level step and range for one channel from its scale and ratio
        /// texts. Both are first looked up through the fun 2 tables to get numbers; if either
        /// lookup fails it logs and returns with max, min and step all 0.
        /// </summary>
        void getTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            // With 0.2 here, the range below spans 5 / 0.2 = 25 steps on each side of zero.
            double indexValue = 0.2;
            string outScale = "";
            int retv = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out outScale, 2);
            if (retv == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }
            string outRatio = "";
            int retvR = GetRatioForControlOrUI(0, ratio, out outRatio, 2);
            if (retvR == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }
            // Both conversions parse the table entries, so those entries must be numeric text.
            double scaleDouble = Convert.ToDouble(outScale);
            double ratioDouble = Convert.ToDouble(outRatio);
            switch (retv)
            {
                case 0:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 1:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 2:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 3:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 4:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 5:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 6:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 7:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 8:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 9:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 10:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 11:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
                case 12:
                    {
                        step = indexValue * scaleDouble * ratioDouble;
                        break;
                    }
            }
            // The range is 25 steps each way, shifted by the offset; e.g. scale 0.5 and ratio 10
            // give step 0.2 × 0.5 × 10 = 1, then with offset 2 max is 25 − 2 = 23 and min is −25 −
            // 2 = −27.
            max = 5 * (1 / indexValue) * step - offset;
            min = -5 * (1 / indexValue) * step - offset;
        }

        /// <summary>
        /// Computes the range only for the listed ratio texts, "0.001X" through "1000X"; any other
        /// ratio leaves max, min and step at 0.
        /// </summary>
        void GetTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            switch (ratio)
            {
                case "0.001X":
                    getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                    break;
                case "0.002X":
                    getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                    break;
                case "0.005X":
                    getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                    break;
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
            }
        }

        /// <summary>
        /// 垂直灵敏度，垂直偏移变化时刷新垂直偏移产生框架，并改变触发电平范围
        /// </summary>
        void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx, int index)
        {
            // The body runs through Invoke on the form's thread and reads channel chx's scale,
            // input and ratio texts into the Curr arrays before computing the range.
            this.Invoke(new Action(() =>
            {
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
                // These starting values never reach the knob, because GetTrigOffsetRange sets its
                // out values to 0 first; an unknown ratio therefore gives 0, 0, 0.
                double max = 30, min = -30, step = 6;
                // CurrVerRollValue of channel chx serves as the offset, so the range shifts with
                // that channel's vertical position.
                GetTrigOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx],
                    CurrRatioComboBox[chx], CurrVerRollValue[chx], out max, out min, out step);

                chx = 0; // Triger Channel only for chx = 0
                // The computed range and step come from channel chx, but they are written to knob
                // 0, since chx is reset just above.
                UI_tirgLevellbKnob[chx].MaxValue = (float)max;
                UI_tirgLevellbKnob[chx].MinValue = (float)min;
                UI_tirgLevellbKnob[chx].StepValue = (float)step;
                // VerScaleChanged receives channel 0's scale and offset texts, whatever channel
                // was passed in.
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
            }));
        }
    }
}

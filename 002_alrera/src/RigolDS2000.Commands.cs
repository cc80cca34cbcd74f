/*
 * Drives an oscilloscope's front-panel form by sending text commands through an e-box connection
 * and applying the replies to the form's controls and drawing surfaces. Each command string is
 * split on ';' and packed with the form's factory, session and describe fields into a MessagePack
 * dictionary by GetCmdObject. The result is sent through MessageContext under code 512 for
 * queries, 511 for single settings and 510 for the wave refresh command. Query replies come back
 * in a callback and are marshalled onto the UI thread with Invoke. They then update the channel
 * switch buttons and math combo boxes, and can start further vertical queries and a wave refresh.
 * Separate helpers prepare the Y-T and X-Y screens' series lists and convert between instrument
 * values and display labels for timebase, probe ratio, input impedance, vertical scale and offset
 * range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eboxsocket;
using eboxsocket.tcp;
using eboxcore.model;
using alrera.protocol;
using eboxcore.util;

namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        #region Init_Method

        #region Init_DS_UI_Display
        //水平使用变化，刷新控件
        private void InitializeHorUsedState()
        {
            // Both queries go out with source "1", so the command texts become
            // "DS_HOR_GET_SCALe,1" and "DS_HOR_GET_OFFSET,1". Their replies are handled later by
            // ChannelSwitch_Gets_UI, not before this method returns.
            GetDSProperty("DS_HOR_GET_SCALe", "1");
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }

        //垂直使用变化，刷新控件CH1、CH2
        private void InitializeVerUsedState()
        {
            // Asks for the on/off state of CH1 and then CH2 in two separate requests. If a reply
            // reports a channel as on, that reply sets off a full vertical-settings query for that
            // channel.
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        //数学使用变化，刷新控件
        private void InitializeMathState()
        {
            // The reply to this query selects which math or FFT combo box shows as on. It also
            // sends the wave refresh command with matching math and FFT flags.
            GetDSChanStateRefreshVerProperty("DS_MATH_GET_FUNC_STATE", "1");
        }

        /// <summary>
        /// Only the Cursor and Storage buttons are left enabled here, and the shared knob label
        /// starts hidden.
        /// </summary>
        private void InitializeUserViewControls()
        {
            UtilityButton.Enabled = false;
            DisplayButton.Enabled = false;
            CursorButton.Enabled = true;
            StorageButton.Enabled = true;
            AcquireButton.Enabled = false;
            MeasureButton.Enabled = false;
            this.lCommonlbKnob.Visible = false;

            int screenWidth = Screen.GetWorkingArea(this).Width;
            int screenHeight = Screen.GetWorkingArea(this).Height;
            // Docks the form against the right edge of the working area. Top is Height/40 in
            // integer division, so a form 800 pixels tall sits 20 pixels down.
            this.Left = screenWidth - this.Width ;
            this.Top = this.Height/40;

            //控件刷新
            InitializeVerUsedState();
            InitializeMathState();
            InitializeHorUsedState();
            SetSaveFirstStyle();
        }

        //设置原示波器前面板和显示样式（视觉）
        private void SetSaveFirstStyle()
        {
            // Takes a snapshot of the touch screen's current title, colour and alpha settings.
            // m_colors needs exactly 18 slots because indices 0 to 17 are filled one-for-one, and
            // m_istyle holds the title size in slot 0 and the line alpha in slot 1.
            m_colors = new Color[18];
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
        /// Sends three setting commands with code 511 and no reply handler. Only the first carries
        /// a value, so its command text is "DS_WAVE_SOUR,1".
        /// </summary>
        private void DSTouchScreenInit()
        {
            SetDSProperty("DS_WAVE_SOUR", "1");
            SetDSProperty("DS_WAVE_MODE");
            SetDSProperty("DS_WAVE_FORM");
        }

        #endregion

        #region Init_Display_Method

        //对Y-T、模式显示界面进行初始化
        private void DSWaveDisplayInit(DSScreenPara para)
        {
            // Empties every series list before the axes are reset, so no old points are drawn
            // against the new X range of 0 to para.DisDataLen.
            x1.Clear(); y1.Clear(); x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear(); x4.Clear(); y4.Clear();
            trig_x5.Clear(); trig_y5.Clear();
            math_x6.Clear(); math_y6.Clear(); fft_x7.Clear(); fft_y7.Clear();
            ax_x8.Clear(); ax_y8.Clear(); bx_x9.Clear(); bx_y9.Clear();
            ay_x10.Clear(); ay_y10.Clear(); by_x11.Clear(); by_y11.Clear();
            DSTouchScreen.f_ClearAllPix();
            DSTouchScreen.f_setReXY(0, para.DisDataLen, RigolDS2Para.DisYMinValue, RigolDS2Para.DisYMaxValue);
            DSTouchScreen.m_SySlineNumX = para.DisLineNumX;
            DSTouchScreen.m_SySlineNumY = para.DisLineNumY;
            // CH1's pair goes through f_LoadOnePix first, and every later series goes through
            // f_AddPix. That call order is kept on purpose. CH1 is yellow, CH2 deep sky blue, the
            // trigger series orange, math and FFT purple, and the four cursor series white.
            DSTouchScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 1);
            DSTouchScreen.f_AddPix(ref x2, ref y2, Color.DeepSkyBlue, 1);
            DSTouchScreen.f_AddPix(ref trig_x5, ref trig_y5, Color.FromArgb(248, 128, 0), 1);
            DSTouchScreen.f_AddPix(ref math_x6, ref math_y6, Color.MediumPurple, 1);
            DSTouchScreen.f_AddPix(ref fft_x7, ref fft_y7, Color.MediumPurple, 1);
            DSTouchScreen.f_AddPix(ref ax_x8, ref ax_y8, Color.White, 1);
            DSTouchScreen.f_AddPix(ref bx_x9, ref bx_y9, Color.White, 1);
            DSTouchScreen.f_AddPix(ref ay_x10, ref ay_y10, Color.White, 1);
            DSTouchScreen.f_AddPix(ref by_x11, ref by_y11, Color.White, 1);
            // The CH3 and CH4 lists are cleared above but are not passed to the screen here, and
            // their labels are hidden. Math and FFT labels start hidden until a math-state reply
            // turns them on.
            DSTouchScreen.m_SySisDispCH3Lable = false;
            DSTouchScreen.m_SySisDispCH4Lable = false;
            DSTouchScreen.m_SySisDispMathLable = false;
            DSTouchScreen.m_SySisDispFFTLable = false;
        }

        //对X-Y模式显示界面进行初始化
        private void DSXYDisplayInit()
        {
            // The X-Y screen uses a fixed X range of 0 to 255 and an 8 by 8 grid. Only the CH1
            // pair is drawn, with line width 2.
            x1.Clear(); y1.Clear();
            DSXYScreen.f_ClearAllPix();
            DSXYScreen.f_setReXY(0, 255, RigolDS2Para.DisYMinValue, RigolDS2Para.DisYMaxValue);
            DSXYScreen.m_SySlineNumX = 8;
            DSXYScreen.m_SySlineNumY = 8;
            DSXYScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 2);
            DSXYScreen.m_SySisDispCH1Lable = false;
            DSXYScreen.m_SySisDispCH2Lable = false;
            DSXYScreen.m_SySisDispCH3Lable = false;
            DSXYScreen.m_SySisDispCH4Lable = false;
            DSXYScreen.m_SySisDispMathLable = false;
            DSXYScreen.m_SySisDispFFTLable = false;
            DSXYScreen.m_SySisDispHorTrigLable = false;
            DSXYScreen.m_SySisDispVerTrigLable = false;
            // All labels were just switched off, so the top, right and left areas are repainted to
            // drop any labels still on screen.
            DSXYScreen.f_Top_Refresh();
            DSXYScreen.f_Right_Refresh();
            DSXYScreen.f_Left_Refresh();
        }

        //清除数学和FFT显示波形
        private void ClearMathFFTDisplayWave()
        {
            // Clears only the math and FFT series and labels and repaints the left label area. The
            // channel waveforms on the graph are left as they are.
            math_x6.Clear(); math_y6.Clear(); fft_x7.Clear(); fft_y7.Clear();
            DSTouchScreen.m_SySisDispMathLable = false;
            DSTouchScreen.m_SySisDispFFTLable = false;
            DSTouchScreen.f_Left_Refresh();
        }

        //当设置了水平偏移变化时，显示界面上的波形需要隐藏
        private void DisplayClearWaveDate()
        {
            // Clears the CH1 to CH4 point lists and repaints the graph area only. The trigger,
            // math, FFT and cursor series stay.
            x1.Clear(); y1.Clear(); x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear(); x4.Clear(); y4.Clear();
            DSTouchScreen.f_Graph_Refresh();
        }

        #endregion

        #region Query_CMD_Method

        /// <summary>
        /// Generic query under code 512. The reply's Data is read as a list of strings and handed
        /// to ChannelSwitch_Gets_UI on the UI thread. A null reply is ignored. If CheckEboxVaild
        /// fails, nothing is sent and no callback is registered.
        /// </summary>
        private void GetDSProperty(string function)
        {
            string _function = function;
            if (!InstrumentCovert.CheckEboxVaild()) return;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 512, GetCmdObject(_function));

            // 2. handle response
            message.Response += (resp) =>
            {
                if (resp != null)
                {
                    List<string> list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // The Response callback is not assumed to run on the UI thread, so control
                    // updates go through Invoke.
                    this.Invoke(new Action(() =>
                    {
                        ChannelSwitch_Gets_UI(list);
                    }));
                }
            };

            // 3. send
            MessageContext.Instance.Send(message);
        }

        private void GetDS_Scale_Offset_ForMathThreshold()
        {
            // Four vertical queries travel in one request: the scale for CH1 and CH2, then the
            // offset for CH1 and CH2. The trailing ';' adds an empty last entry to CmdList.
            string _function = "DS_VER_GET_SCALe,CH1;DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH1;DS_VER_GET_OFFSET,CH2;";
            string _tempCmd = _function;
            if (!InstrumentCovert.CheckEboxVaild()) return;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 512, GetCmdObject(_tempCmd));

            // 2. handle response
            message.Response += (resp) =>
            {
                if (resp != null)
                {

                }
            };

            // 3. send
            MessageContext.Instance.Send(message);
        }

        //带源的查询
        private void GetDSProperty(string function, string source)
        {
            // Joins the query name and source with a comma. For example, ("DS_HOR_GET_SCALe", "1")
            // becomes "DS_HOR_GET_SCALe,1".
            string _function = function + "," + source;
            GetDSProperty(_function);
        }

        /// <summary>
        /// Query under code 512 whose reply is parsed here rather than in ChannelSwitch_Gets_UI.
        /// Each reply entry must split on ';' into at least four fields: status, command name,
        /// source and value. Only the DS_GET_CHAN and DS_MATH_GET_FUNC_STATE command names are
        /// acted on.
        /// </summary>
        private void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            string _function = function + "," + source;
            if (!InstrumentCovert.CheckEboxVaild()) return;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 512,
                                                    GetCmdObject(_function));

            // 2. handle response
            message.Response += (resp) =>
            {
                if (resp != null)
                {
                    List<string> list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < list.Count(); i++)
                        {
                            string[] s = list[i].Split(';');
                            // An entry whose status lacks a 0, or whose value contains ERROR in
                            // any letter case, is skipped, and the controls are left as they are.
                            if (s[0].Contains("0")) //检测VAR为0，VAR不为0，失败
                            {
                                if (!s[3].ToUpper().Contains("ERROR")) //检测VAR字符串中没有ERROR，有则失败
                                {
                                    string data, flag; int index;
                                    switch (s[1])
                                    {
                                        case "DS_GET_CHAN":
                                            data = ""; flag = "";
                                            // The channel index is zero-based, taken from the
                                            // source text. "CH2" becomes "2" and then index 1,
                                            // which addresses both CurrSwitchButtonStatue and
                                            // UI_switchbutton.
                                            index = Convert.ToInt16(s[2].Replace("CH", "")) - 1;
                                            flag = InstrumentCovert.MeasDataToCheckError(s[3], out data);
                                            // A MeasError result turns the channel's switch off.
                                            // Any other result besides "ok" leaves the switch as
                                            // it is.
                                            if (flag == "MeasError")
                                            {
                                                CurrSwitchButtonStatue[index] = false;
                                                UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                            }
                                            if (flag == "ok")
                                            {
                                                // For example, the entry "0;DS_GET_CHAN;CH1;1"
                                                // yields index 0. If the check reports ok with data
                                                // containing "1", CH1's switch is checked and the
                                                // full vertical query for CH1 follows.
                                                if (data.Contains("1"))
                                                {
                                                    CurrSwitchButtonStatue[index] = true;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];

                                                }
                                                else
                                                {
                                                    CurrSwitchButtonStatue[index] = false;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                //检测当前开关通道是否发生变化，若发生变化后，刷新此通道所有垂直设置。
                                                if (CurrSwitchButtonStatue[index])
                                                {
                                                    VerChangeToRefreshUIcontrol(index);
                                                }
                                            }
                                            break;
                                        case "DS_MATH_GET_FUNC_STATE":
                                            string measData = s[3].ToUpper();
                                            // OFF is tested before the function names, so a reply
                                            // containing OFF closes every math and FFT box
                                            // whatever else it contains.
                                            if (measData.Contains("OFF")) //有OFF的返回
                                            {
                                                this.FFTStateComboBox.Text = "关闭";
                                                this.MathADD_State_comboBox.Text = "关闭";
                                                this.MathSUB_State_comboBox.Text = "关闭";
                                                this.MathMULT_State_comboBox.Text = "关闭";
                                                this.MathDIV_State_comboBox.Text = "关闭";
                                                this.MathLOGIC_State_comboBox.Text = "关闭";
                                                SetBeginDSWaveDisplayPara("0", "0", "0");
                                            }
                                            else
                                            {
                                                // The function names are tested in the order ADD,
                                                // SUB, MULT, DIV, FFT, LOG, and the first one found
                                                // wins. FFT sends the FFT flag "1" and the math flag
                                                // "0". Every other function sends the math flag "1".
                                                // A reply that matches none of them changes nothing.
                                                if (measData.Contains("ADD"))
                                                {
                                                    this.FFTStateComboBox.Text = "关闭";
                                                    this.MathADD_State_comboBox.Text = "打开";
                                                    this.MathSUB_State_comboBox.Text = "关闭";
                                                    this.MathMULT_State_comboBox.Text = "关闭";
                                                    this.MathDIV_State_comboBox.Text = "关闭";
                                                    this.MathLOGIC_State_comboBox.Text = "关闭";
                                                    SetBeginDSWaveDisplayPara("1", "0", "0");
                                                }
                                                else if (measData.Contains("SUB"))
                                                {
                                                    this.FFTStateComboBox.Text = "关闭";
                                                    this.MathADD_State_comboBox.Text = "关闭";
                                                    this.MathSUB_State_comboBox.Text = "打开";
                                                    this.MathMULT_State_comboBox.Text = "关闭";
                                                    this.MathDIV_State_comboBox.Text = "关闭";
                                                    this.MathLOGIC_State_comboBox.Text = "关闭";
                                                    SetBeginDSWaveDisplayPara("1", "0", "0");
                                                }
                                                else if (measData.Contains("MULT"))
                                                {
                                                    this.FFTStateComboBox.Text = "关闭";
                                                    this.MathADD_State_comboBox.Text = "关闭";
                                                    this.MathSUB_State_comboBox.Text = "关闭";
                                                    this.MathMULT_State_comboBox.Text = "打开";
                                                    this.MathDIV_State_comboBox.Text = "关闭";
                                                    this.MathLOGIC_State_comboBox.Text = "关闭";
                                                    SetBeginDSWaveDisplayPara("1", "0", "0");
                                                }
                                                else if (measData.Contains("DIV"))
                                                {
                                                    this.FFTStateComboBox.Text = "关闭";
                                                    this.MathADD_State_comboBox.Text = "关闭";
                                                    this.MathSUB_State_comboBox.Text = "关闭";
                                                    this.MathMULT_State_comboBox.Text = "关闭";
                                                    this.MathDIV_State_comboBox.Text = "打开";
                                                    this.MathLOGIC_State_comboBox.Text = "关闭";
                                                    SetBeginDSWaveDisplayPara("1", "0", "0");
                                                }
                                                else if (measData.Contains("FFT"))
                                                {
                                                    this.FFTStateComboBox.Text = "打开";
                                                    this.MathADD_State_comboBox.Text = "关闭";
                                                    this.MathSUB_State_comboBox.Text = "关闭";
                                                    this.MathMULT_State_comboBox.Text = "关闭";
                                                    this.MathDIV_State_comboBox.Text = "关闭";
                                                    this.MathLOGIC_State_comboBox.Text = "关闭";
                                                    SetBeginDSWaveDisplayPara("0", "1", "0");
                                                }
                                                else if (measData.Contains("LOG"))
                                                {
                                                    this.FFTStateComboBox.Text = "关闭";
                                                    this.MathADD_State_comboBox.Text = "关闭";
                                                    this.MathSUB_State_comboBox.Text = "关闭";
                                                    this.MathMULT_State_comboBox.Text = "关闭";
                                                    this.MathDIV_State_comboBox.Text = "关闭";
                                                    this.MathLOGIC_State_comboBox.Text = "打开";
                                                    SetBeginDSWaveDisplayPara("1", "0", "0");
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }));
                }
            };

            // 3. send
            MessageContext.Instance.Send(message);
        }

        //改变垂直参数,刷新使用到的垂直设置内容
        private int SetDSWaveRefreshCmd(string address, string time, string state, string ch1State, string ch2State,
                                        string ch3State,
                                        string ch4State, string MathState, string FFTState, string LAState)
        {
            // The address parameter is not part of the command. The method returns 0 when DM.Ebox
            // is null and nothing is sent, -1 when CheckEboxVaild fails, and 0 after a send. A 0
            // therefore only means no failure was detected before sending.
            int ret = 0;

            if (eboxcore.model.DM.Ebox == null) return ret;

            // The parts are joined with ';', so GetCmdObject produces eight CmdList entries. For
            // example, state "1", time "3" and CH1 on give "Refresh,1", "Time,3", "CHAN1,1" and so
            // on, ending with "LA,0".
            string _function = "Refresh," + state + ";Time," + time + ";" + 
                               "CHAN1," + ch1State + ";CHAN2," + ch2State + ";" +
                               "CHAN3," + ch3State + ";CHAN4," + ch4State + ";" +
                               "MATH," + MathState + ";FFT," + FFTState + ";" +
                               "LA," + LAState;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 510,
                                                    GetCmdObject(_function));
            // 3. send
            MessageContext.Instance.Send(message);

            return ret;
        }

        //按关键字设置属性
        private int SetDSProperty(string function)
        {
            // Sends the keyword as is under code 511 and registers no reply handler. It returns -1
            // when CheckEboxVaild fails and 0 once the message is handed to MessageContext.
            int ret = 0;

            string _function = function;

            if (!InstrumentCovert.CheckEboxVaild()) return -1;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 511,
                                                    GetCmdObject(_function));
            // 2. handle response
            // none response

            // 3. send
            MessageContext.Instance.Send(message);

            return ret;
        }

        //带状态设置
        private int SetDSProperty(string function, string state)
        {
            int ret = 0;

            // Works like the one-argument overload, except that the state is appended after a
            // comma. For example, ("DS_WAVE_SOUR", "1") becomes "DS_WAVE_SOUR,1".
            string _function = function + "," + state;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 511,
                                                    GetCmdObject(_function));
            // 3. send
            MessageContext.Instance.Send(message);

            return ret;
        }

        //带属性源设置
        private int SetDSProperty(string function, string source, string state)
        {
            int ret = 0;

            // The source and state are appended in that order, each after a comma, for example
            // "NAME,CH1,value". The return values are the same as the other setters': -1 when
            // CheckEboxVaild fails, otherwise 0.
            string _function = function + "," + source + "," + state;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 511,
                                                    GetCmdObject(_function));
            // 3. send
            MessageContext.Instance.Send(message);

            return ret;
        }

        /// <summary>
        /// Split keeps empty parts, so "A,CH1;B,CH2;" gives the CmdList ["A,CH1", "B,CH2", ""]. The
        /// same factory, session and describe values go into every request, each wrapped as a
        /// one-item list so that all dictionary values share the List&lt;string&gt; type.
        /// </summary>
        byte[] GetCmdObject(string cmd)
        {
            List<string> cb = new List<string>();
            cb.Clear();
            string[] cmdS = cmd.Split(';');
            for (int i = 0; i < cmdS.Count(); i++)
                cb.Add(cmdS[i]);

            var obj = new Dictionary<string, List<string>>();
            obj.Add("Factory", new List<string>() { factory });
            obj.Add("Address", new List<string>() { session });
            obj.Add("Describe", new List<string>() { describe });
            obj.Add("CmdList", cb);
            return MsgPackUtils.Serialize(obj);
        }

        #endregion
        #endregion

        #region Vision_UI_Method

        //共用按键实时滑动
        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Acts only on the first shared knob, and only while EventStatusEnable is 1. Wheel up
            // lowers the value by 0.1 and wheel down raises it.
            if (sender == UI_commonlbKnob[0] && EventStatusEnable == 1)
            {
                if (args.Delta > 0)
                {
                    CommonKnobsRollValue[0] -= 0.1f;
                }
                else
                {
                    CommonKnobsRollValue[0] += 0.1f;
                }
                // The value is clamped to the range -100 to 100. For example, 99.95 plus 0.1 gives
                // 100.05, which is pulled back to 100.
                if (CommonKnobsRollValue[0] >= 100)
                {
                    CommonKnobsRollValue[0] = 100;
                }
                if (CommonKnobsRollValue[0] <= -100)
                {
                    CommonKnobsRollValue[0] = -100;
                }
                string str = String.Format("{0:F2}", (double)CommonKnobsRollValue[0]);
            }
        }

        //刷新所有通道波形刷新标签
        private void RefreshAllWaveDisplay(string math, string fft, string la)
        {
            // Wrapped in Invoke so it can be called from any thread. Only the CH1 to CH4 point
            // lists are cleared. A flag turns its label on when the text contains "1", so "1"
            // shows the label and "0" hides it.
            this.Invoke(new Action(() =>
            {
                x1.Clear(); y1.Clear(); x2.Clear(); y2.Clear();
                x3.Clear(); y3.Clear(); x4.Clear(); y4.Clear();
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

        /*
        *设置并刷新波形：自动刷新功能
        */
        private void SetBeginDSWaveDisplayPara(string math, string fft, string la)
        {
            // CH1 and CH2 send "1" or "0" depending on their switch buttons, while CH3 and CH4 are
            // always sent as "0". The local display is cleared before the refresh command is sent
            // with time "3" and state "1". For example, with only CH1 on and math "1", the channel
            // flags are "1", "0", "0", "0".
            string c1 = ""; string c2 = "";
            if (UI_switchbutton[0].Checked) c1 = "1"; else c1 = "0";
            if (UI_switchbutton[1].Checked) c2 = "1"; else c2 = "0";
            RefreshAllWaveDisplay(math, fft, la);
            SetDSWaveRefreshCmd(session, "3", "1", c1, c2, "0", "0", math, fft, la);
        }
        /// <summary>
        /// Sends the refresh command with time "4", state "0" and every source flag "0".
        /// </summary>
        private void SetEndDSWaveDisplayPara()
        {
            SetDSWaveRefreshCmd(session, "4", "0", "0", "0", "0", "0", "0", "0", "0");
        }

        //根据旋钮选择时基
        private void AutoChangeHorTimeBase()
        {
            // Sends the same horizontal scale query as InitializeHorUsedState, without the offset
            // query.
            GetDSProperty("DS_HOR_GET_SCALe", "1");
        }

        //改变垂直通道
        private void AutoChangeVerChannel()
        {
            // Repeats the CH1 and CH2 on/off queries in order. Each query whose reply reports its
            // channel as on leads to a full vertical query for that channel.
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /*
         *电压选择改变，刷新所有垂直控件设置。
         *1:DS_GET_CHAN,当前有效垂直通道
         *2:DS_VER_GET_COUP,垂直耦合
         *3:DS_VER_GET_BW,带宽限制
         *4:DS_VER_GET_PROBe,探头比率
         *5:DS_VER_GET_IMP,输入阻抗
         *6:DS_VER_GET_INVert,波形反向
         *7:DS_VER_GET_SCALe,垂直灵敏度
         *8:DS_VER_GET_OFFSET,垂直偏移
         */
        private void VerChangeToRefreshUIcontrol(int index)
        {
            // For example, index 1 puts "CH2" in all eight queries.
            string _cmd = "";
            // These queries name the channel given by the index parameter. Every query ends with
            // ';', which leaves an empty last entry after GetCmdObject splits the string.
            _cmd = _cmd + "DS_GET_CHAN,CH" + (index + 1) + ";"; //所有垂直设置
            _cmd = _cmd + "DS_VER_GET_COUP,CH" + (index + 1) + ";";
            _cmd = _cmd + "DS_VER_GET_BW,CH" + (index + 1) + ";";
            _cmd = _cmd + "DS_VER_GET_PROBe,CH" + (index + 1) + ";";
            _cmd = _cmd + "DS_VER_GET_IMP,CH" + (index + 1) + ";";
            _cmd = _cmd + "DS_VER_GET_INVert,CH" + (index + 1) + ";";
            _cmd = _cmd + "DS_VER_GET_SCALe,CH" + (index + 1) + ";";
            _cmd = _cmd + "DS_VER_GET_OFFSET,CH" + (index + 1) + ";";
            string _tempCmd = _cmd;
            if (_cmd == "") return;
            if (!InstrumentCovert.CheckEboxVaild()) return;

            // The touch screen is disabled only once the request is certain to be sent. It is
            // re-enabled at the start of the callback, even for a null reply, so if no callback
            // arrives it stays disabled.
            DisEnableDSTouchScreen();

            // 1. build message
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(eboxcore.model.DM.Ebox.Id), 512,
                                                    GetCmdObject(_tempCmd));

            // 2. handle response
            message.Response += (resp) =>
            {
                EnableDSTouchScreen();

                if (resp != null)
                {
                    List<string> list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    this.Invoke(new Action(() =>
                    {
                        ChannelSwitch_Gets_UITelemetry(list);
                    }));
                }
            };

            // 3. send
            MessageContext.Instance.Send(message);
        }

        /**
         * 通过水平参数从指令或者UI控件映射到TimeScale,TimeBase内对应的值进行返回
         * @param:        index:水平控件的Value,介于0-39之间的值
         * @param:   cmdResult:测量返回的原始值,例如200e-9
         * @param:    UIResult:测量返回的原始值,对返回的数据进行分割,获得200ns
         * @param:     control:提取控件创建的时基设置进行返回
         * @param: undetermined:需要提取的控件,fun=0:小控件赋值TimeScale.TimeBase里的数值,   fun=1:数据cmdResult匹配TimeScale.TimeBase的控件数值,
         *                      fun=2:
         *                      fun=3:数据UIResult匹配TimeScale.TimeBase的控件数值
         *                      fun=4:数据UIResult匹配TimeScale.TimeBase的控件数值与在TimeScleControl的引索
         * @return:       count:当前控件的索引值
         */
        private int GetHorScaleForControlOrUI(int index, string cmdResult, string UIResult, out string controlOrUIPara, int fun)
        {
            // TimeScale and TimeBase are parallel arrays: entry i of one matches entry i of the
            // other. For fun 1 and 2 the parsed value is compared to each TimeScale entry as an
            // exact double. For fun 3 and 4 the first TimeBase label contained in the checked text
            // wins, so array order decides when one label is part of another. No match, or an
            // unknown fun, returns -1.
            controlOrUIPara = "";
            string[] TimeScale = new string[0];
            string[] TimeBase = new string[0]; ;
            GetHorScaleTimeBase(out TimeScale, out TimeBase);
            
            if (fun == 0)
            {
                // For fun 0, index must lie within TimeScale, or an exception is thrown.
                controlOrUIPara = TimeScale[index];
                return index;
            }
            if (fun == 1)
            {
                string str3 = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out str3) == "ok")
                {
                    for (int i = 0; i < TimeScale.Count(); i++)
                    {
                        if (Convert.ToDouble(str3) == Convert.ToDouble(TimeScale[i]))
                        {
                            controlOrUIPara = TimeBase[i];
                            return i;
                        }
                    }
                }
            }
            if (fun == 2)
            {
                string str3 = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out str3) == "ok")
                {
                    for (int i = 0; i < TimeScale.Count(); i++)
                    {
                        if (Convert.ToDouble(str3) == Convert.ToDouble(TimeScale[i]))
                        {
                            controlOrUIPara = TimeScale[i];
                            return i;
                        }
                    }
                }
            }
            if (fun == 3)
            {
                string str2 = "";
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out str2) == "ok")
                {
                    for (int i = 0; i < TimeBase.Count(); i++)
                    {
                        if (str2.Contains(TimeBase[i]))
                        {
                            controlOrUIPara = TimeBase[i];
                            return i;
                        }
                    }
                }
            }
            if (fun == 4)
            {
                string str2 = "";
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out str2) == "ok")
                {
                    for (int i = 0; i < TimeBase.Count(); i++)
                    {
                        if (str2.Contains(TimeBase[i]))
                        {
                            controlOrUIPara = TimeScale[i];
                            return i;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The two tables are parallel with 21 entries each. fun 0 returns the bare value at index,
        /// which must be 0 to 20. fun 1 turns "10" into "10X" and returns 9. fun 2 turns "10X" back
        /// into "10", also returning 9. Matching is exact text, so "10.0" or "10x" finds nothing
        /// and returns -1.
        /// </summary>
        private int GetRatioForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] GetRatioVarA = new string[21] { "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500", "1000", "2000", "5000", "10000", "20000", "50000" };
            string[] GetRatioVarC = new string[21] { "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", "100X", "200X", "500X", "1000X", "2000X", "5000X", "10000X", "20000X", "50000X" };
            if (fun == 0)
            {
                controlOrUIPara = GetRatioVarA[index];
                return index;
            }
            if (fun == 1)
            {
                for (int i = 0; i < GetRatioVarA.Count(); i++)
                {
                    if (cmdResult == GetRatioVarA[i])
                    {
                        controlOrUIPara = GetRatioVarC[i];
                        return i;
                    }
                }
            }
            if (fun == 2)
            {
                for (int i = 0; i < GetRatioVarA.Count(); i++)
                {
                    if (cmdResult == GetRatioVarC[i])
                    {
                        controlOrUIPara = GetRatioVarA[i];
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Converts between the command words and the display labels. Index 0 is OMEG with "1MΩ",
        /// and index 1 is FIFT with "50Ω". fun 1 uses Contains, so "FIFTy" maps to "50Ω". With no
        /// match, or any other fun, the output stays "". Nothing is returned, so callers cannot
        /// tell a miss from a hit.
        /// </summary>
        private void GetImpInputForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] GetImpInputVarA = new string[2] { "OMEG", "FIFT" };
            string[] GetImpInputVarC = new string[2] { "1MΩ", "50Ω" };
            if (fun == 0)
            {
                controlOrUIPara = GetImpInputVarA[index];
            }
            if (fun == 1)
            {
                for (int i = 0; i < GetImpInputVarA.Count(); i++)
                {
                    if (cmdResult.Contains(GetImpInputVarA[i]))
                    {
                        controlOrUIPara = GetImpInputVarC[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The scale tables are rebuilt by ImpChangeRefreshScale from the impedance and ratio on
        /// every call, so the same index or text can map to different values when either input
        /// changes. fun 0 reads by index, fun 1 maps a numeric reply to a control label, and fun 2
        /// maps a control label back to its value. Both lookup modes return -1 when nothing
        /// matches.
        /// </summary>
        private int GetVerScaleForControlOrUI(string imp, string ratio, int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] GetVerDivVar = new string[0];
            string[] GetVerDivControlValue = new string[0];
            ImpChangeRefreshScale(imp, ratio, out GetVerDivVar, out GetVerDivControlValue);
            if (fun == 0)
            {
                controlOrUIPara = GetVerDivVar[index];
                return index;
            }
            if (fun == 1)
            {
                for (int i = 0; i < GetVerDivVar.Count(); i++)
                {
                    //标识符1:满足所有输入任意小数点精度下的取值判断
                    //使用技巧:先将cmdResult输入的数值强制转换为double类型，强制转换为double，慢舍不入影响判断
                    //再将double类型强删转换控制为string类型，强制转换为string有舍入成分，强制转换为string，精度控制到小数点后两位,实现精度范围内的取值判断
                    //最后用cmdResult输入的数值强制转换,关键字匹配，确认赋值。
                    if (Convert.ToDouble(cmdResult).ToString().Equals(GetVerDivVar[i]))
                    {
                        controlOrUIPara = GetVerDivControlValue[i];
                        return i;
                    }
                }
            }
            if (fun == 2)
            {
                for (int i = 0; i < GetVerDivVar.Count(); i++)
                {
                    if (cmdResult.Equals(GetVerDivControlValue[i]))
                    {
                        controlOrUIPara = GetVerDivVar[i];
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Both lookups run in fun 2 mode, so scale must be a control label and ratio must carry
        /// its "X" suffix. If either lookup fails, all three outputs stay 0.
        /// </summary>
        private void getTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            max = 0; min = 0; step = 0;
            //在最下面垂直档步幅是偏移量步幅20垂直档 20mV的百分之三十二。返回涵盖百分之一。
            //其他垂直档步幅是偏移量步幅垂直档的百分之三十二。返回涵盖百分之三十二。
            double ofssetInc = 0.2;
            string fun_V0 = "";
            int fun_Scale = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out fun_V0, 2);
            if (fun_Scale == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }
            string fun_V1 = "";
            int fun_Ratio = GetRatioForControlOrUI(0, ratio, out fun_V1, 2);
            if (fun_Ratio == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }
            double res_Scale = Convert.ToDouble(fun_V0);
            double res_Ratio = Convert.ToDouble(fun_V1);

            // Step only depends on the matched scale index through the cases listed: 0 to 9 for
            // 50Ω and 0 to 12 for 1MΩ. Any other index, or an impedance not listed, leaves step at
            // 0, so max and min both become -offset, or all outputs stay 0 when the impedance is
            // not listed.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                switch (fun_Scale)
                {
                    case 0: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 1: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 2: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 3: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 4: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 5: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 6: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 7: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 8: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 9: step = ofssetInc * res_Scale * res_Ratio; break;
                }
                // Range is ±5 × (1/0.2) × step, which is ±25 × step, shifted down by offset. For
                // example, scale 0.5 with ratio "10X" gives step 0.2 × 0.5 × 10 = 1. With offset
                // 2, max is 23 and min is -27.
                max = (5) * (1.0 / ofssetInc) * step - offset;
                min = (-5) * (1.0 / ofssetInc) * step - offset;
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                switch (fun_Scale)
                {
                    case 0: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 1: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 2: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 3: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 4: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 5: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 6: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 7: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 8: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 9: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 10: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 11: step = ofssetInc * res_Scale * res_Ratio; break;
                    case 12: step = ofssetInc * res_Scale * res_Ratio; break;
                }
                max = (5) * (1.0 / ofssetInc) * step - offset;
                min = (-5) * (1.0 / ofssetInc) * step - offset;
            }
        }
        #endregion
    }
}

/*
 * Builds ';'-separated command strings, wraps them with GetCmdObject into a serialized dictionary
 * and sends them through MessageContext as TCPMessage requests. Property queries and settings go
 * with code 610 and the wave refresh command with code 611. Each query reply is passed to
 * MsgReadCfgFun, deserialized into lines of four ';'-separated fields, and handled on the UI
 * thread, where channel state lines update CurrSwitchButtonStatue and UI_switchbutton. A channel
 * found on can lead to VerChangeToRefreshUIcontrol, which asks for all vertical settings of that
 * channel in one message. Lookup helpers map between command values and UI texts through parallel
 * arrays for time base, probe ratio, input impedance and vertical scale, and the trigger offset
 * range is derived from the chosen scale and ratio. Also sets up form layout and chart style, and
 * resets the wave and XY displays.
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
    public partial class EvdeniaGDS1102 : Form
    {
       
        /// <summary>
        /// Sends two separate 610 queries through GetDSProperty(function, source), which turns them
        /// into "DS_HOR_GET_SCALe,1" and "DS_HOR_GET_OFFSET,1". Their replies reach MsgReadCfgFun,
        /// but the local switch only acts on DS_GET_CHAN lines.
        /// </summary>
        void InitializeHorUsedState()
        {
            GetDSProperty("DS_HOR_GET_SCALe", "1");
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }

        /// <summary>
        /// Asks for CH1 and CH2 state as two independent messages, so their replies may arrive in
        /// either order. Each reply showing the channel on makes the handler send a full vertical
        /// query for that channel.
        /// </summary>
        void InitializeVerUsedState()
        {
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /// <summary>
        /// Sends the math state query through the channel state handler. That handler's switch only
        /// acts on DS_GET_CHAN lines, so this reply is used only by MsgReadCfgFun.
        /// </summary>
        void InitializeMathState()
        {
            GetDSChanStateRefreshVerProperty("DS_MATH_GET_FUNC_STATE", "1");
        }

        /// <summary>
        /// Prepares the form for first use: it disables six menu buttons, hides the common knob,
        /// places the window at the right edge of its screen, queries channel and time base state
        /// from the device, and snapshots the chart style.
        /// </summary>
        private void InitializeUserViewControls()
        {
           UtilityButton.Enabled = false;
           DisplayButton.Enabled = false;
           CursorButton.Enabled = false;
           StorageButton.Enabled = false;
           AcquireButton.Enabled = false;
           MeasureButton.Enabled = false;
            lCommonlbKnob.Visible = false;   //御微功能暂时屏蔽

           // The working area is taken from the screen that holds this form, so the placement
           // below follows whichever monitor the form is on.
           int width = Screen.GetWorkingArea(this).Width;
           int height = Screen.GetWorkingArea(this).Height;

           // Puts the form's right edge on the working area's right edge. For example, a working
           // width of 1920 and a form width of 600 give Left = 1320.
           this.Left = width - this.Width ;
           // Top is a fortieth of the form's own height, not of the screen. For example, a form
           // 800 pixels high is placed 20 pixels down.
           this.Top = this.Height / 40;

            //使用界面初始化设置
            InitializeVerUsedState();
            InitializeHorUsedState();

           // Runs after the queries are sent, but the queries are asynchronous, so their replies
           // may arrive before or after the style is copied.
           SetSaveFirstStyle();
        }

        /// <summary>
        /// Copies the current DSTouchScreen style values into fixed slots: 18 colours in m_colors,
        /// two integers in m_istyle, and the title position in m_fstyle. Code that reads these
        /// arrays must use the same index layout, because nothing but the position identifies each
        /// value.
        /// </summary>
        private void SetSaveFirstStyle()
        {

            // 图表样式
            #region
            m_colors = new Color[18];
            // Slot 0 holds the title font size and slot 1 the axis line alpha. Both arrays are
            // replaced on each call, not updated in place.
            m_istyle = new int[2];
            m_istyle[0] = DSTouchScreen.m_titleSize; // 函数图标的字体大小 
            m_fstyle = DSTouchScreen.m_titlePosition; // 函数图表的显示位置   
            m_colors[0] = DSTouchScreen.m_titleColor; //函数图表的颜色
            m_colors[1] = DSTouchScreen.m_titleBorderColor; // 函数图表的边框颜色
            m_colors[2] = DSTouchScreen.m_backColorL; //背景颜色-下
            m_colors[3] = DSTouchScreen.m_backColorH; //背景颜色-上
            m_colors[4] = DSTouchScreen.m_coordinateLineColor; // 坐标线的颜色
            m_colors[5] = DSTouchScreen.m_coordinateStringColor; // 坐标线-坐标文字的颜色
            m_colors[6] = DSTouchScreen.m_coordinateStringTitleColor; // 垂直和水平坐标轴的颜色
            m_istyle[1] = DSTouchScreen.m_iLineShowColorAlpha;//垂直和水平坐标轴的透明度
            m_colors[7] = DSTouchScreen.m_iLineShowColor;//垂直和水平坐标轴的颜色
            m_colors[8] = DSTouchScreen.m_GraphBackColor;//字及标志的背景色
            m_colors[9] = DSTouchScreen.m_ControlItemBackColor;//游标线标识的背景色
            m_colors[10] = DSTouchScreen.m_ControlButtonBackColor;
            m_colors[11] = DSTouchScreen.m_ControlButtonForeColorL;
            m_colors[12] = DSTouchScreen.m_ControlButtonForeColorH;
            m_colors[13] = DSTouchScreen.m_DirectionBackColor;//进度条填充颜色
            m_colors[14] = DSTouchScreen.m_DirectionForeColor;//进度条空白颜色
            m_colors[15] = DSTouchScreen.m_BigXYBackColor;//XY显示的颜色
            m_colors[16] = DSTouchScreen.m_BigXYButtonBackColor;
            m_colors[17] = DSTouchScreen.m_BigXYButtonForeColor;
            #endregion
        }
        private void DSTouchScreenInit()
        {
        }
        /// <summary>
        /// Resets the main wave chart. It empties the four channel point lists, clears the plot,
        /// sets the axis ranges and grid line counts from para, registers the four series with
        /// their colours, and hides the CH3, CH4, math and FFT labels.
        /// </summary>
        private void DSWaveDisplayInit(DSScreenPara para)
        {
            #region
            // 创建数据
            x1.Clear(); y1.Clear();
            x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear();
            x4.Clear(); y4.Clear();

            // 清除所有图形
            DSTouchScreen.f_ClearAllPix();
            // The X axis runs from 0 to the display data length, so one X unit is one sample
            // position. The Y axis uses the shared display limits from EvdeniaGDS1Para.
            DSTouchScreen.f_setReXY(0.0f, para.DisDataLen, EvdeniaGDS1Para.DisYMinValue, EvdeniaGDS1Para.DisYMaxValue); // 设置横纵轴的数值范围，用来表示，波形图的浮与沉
            DSTouchScreen.m_SySlineNumX = para.DisLineNumX;
            DSTouchScreen.m_SySlineNumY = para.DisLineNumY;

            // 绘制图形
            DSTouchScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 1);
            // The first channel is registered with f_LoadOnePix and the other three with f_AddPix.
            // Channels 3 and 4 share the MediumPurple colour. Each series is line width 1.
            DSTouchScreen.f_AddPix(ref x2, ref y2, Color.DeepSkyBlue, 1);
            DSTouchScreen.f_AddPix(ref x3, ref y3, Color.MediumPurple, 1);
            DSTouchScreen.f_AddPix(ref x4, ref y4, Color.MediumPurple, 1);


            // 变量初始化
            DSTouchScreen.m_SySisDispCH3Lable = false;
            // Only the CH3, CH4, math and FFT labels are turned off here. The CH1 and CH2 label
            // flags keep whatever value they had before.
            DSTouchScreen.m_SySisDispCH4Lable = false;
            DSTouchScreen.m_SySisDispMathLable = false;
            DSTouchScreen.m_SySisDispFFTLable = false;
            #endregion
        }

        /// <summary>
        /// Resets the XY chart. Both axes use the same Y display limits, making it a square
        /// value-against-value plot with an 8 by 8 grid. Only one series is drawn, with line width
        /// 2. All eight label flags are turned off, and then the top, right and left areas are
        /// redrawn.
        /// </summary>
        private void DSXYDisplayInit()
        {
            #region
            // 创建数据
            x1.Clear();
            // x1 and y1 are the same lists the wave chart uses for channel 1, so calling this also
            // empties channel 1's wave data.
            y1.Clear();

            // 清除所有图形
            DSXYScreen.f_ClearAllPix();
            // X and Y receive the same min and max, so one grid unit has the same value on both
            // axes.
            DSXYScreen.f_setReXY(EvdeniaGDS1Para.DisYMinValue, EvdeniaGDS1Para.DisYMaxValue, EvdeniaGDS1Para.DisYMinValue, EvdeniaGDS1Para.DisYMaxValue); // 设置横纵轴的数值范围，用来表示，波形图的浮与沉
            DSXYScreen.m_SySlineNumX = 8;
            DSXYScreen.m_SySlineNumY = 8;

            // 绘制图形
            DSXYScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 2);


            // 变量初始化
            DSXYScreen.m_SySisDispCH1Lable = false;
            DSXYScreen.m_SySisDispCH2Lable = false;
            DSXYScreen.m_SySisDispCH3Lable = false;
            DSXYScreen.m_SySisDispCH4Lable = false;
            DSXYScreen.m_SySisDispMathLable = false;
            DSXYScreen.m_SySisDispFFTLable = false;
            DSXYScreen.m_SySisDispHorTrigLable = false;
            DSXYScreen.m_SySisDispVerTrigLable = false;

            // These three refresh calls redraw the side areas after the label flags change. The
            // graph area itself is not refreshed here.
            DSXYScreen.f_Top_Refresh();
            DSXYScreen.f_Right_Refresh();
            DSXYScreen.f_Left_Refresh();
            #endregion
        }

        /// <summary>
        /// Sends one 610 query built from function, which may hold several ';'-separated commands.
        /// It returns at once and does not wait for a reply. Every non-null reply goes to
        /// MsgReadCfgFun first. Then, on the UI thread, each DS_GET_CHAN line sets the channel
        /// switch, and a channel marked on gets a full vertical query. A null reply is ignored.
        /// </summary>
        private void GetDSProperty(string function)
        {
            var function2 = function;
            // When the device check fails, nothing is sent and no handler is attached, so the UI
            // keeps its current state.
            if (!InstrumentCovert.CheckEboxVaild()) return;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            // The handler is attached before Send, so it is in place before the message is sent.
            // It may run off the UI thread, which is why the control updates below go through
            // Invoke.
            msg.Response += (resp => {
                if (resp != null)
                {
                    MsgReadCfgFun(this, resp); // the other reply lines, the channel labels and the wave refresh (611)
                    // 处理返回数据
                    var list = resp.Data.Deserialize<List<string>>();

                    // 更新界面
                    Invoke(new Action(() =>
                    {        
                            // Each list entry is one reply line with four ';'-separated fields:
                            // [0] a status, [1] the command name, [2] the source, and [3] the
                            // value. A line with fewer than four fields makes the indexing below
                            // throw inside Invoke.
                            for (int i = 0; i < list.Count(); i++)
                            {
                                string[] info = list[i].Split(';');
                                // A line is used only when its first field contains "0", and only
                                // when its value does not contain "ERROR" in any letter case.
                                if (info[0].Contains("0"))
                                {
                                    if (!info[3].ToUpper().Contains("ERROR"))
                                    {
                                        switch (info[1])
                                        {
                                            case "DS_GET_CHAN":
                                                {
                                                    string str = "";
                                                    string err = "";

                                                    // Get List Index
                                                    int index = Convert.ToInt16(info[2].Replace("CH", "")) - 1;

                                                    // Indicate string
                                                    err = InstrumentCovert.MeasDataToCheckError(info[3], out str);
                                                    // The source becomes a zero-based index: "CH2" gives
                                                    // 2 - 1 = 1. A source without a number after "CH"
                                                    // makes Convert.ToInt16 throw.
                                                    if (err == "MeasError")  // irresponse or response error
                                                    {
                                                        CurrSwitchButtonStatue[index] = false;
                                                        UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                    }
                                                    if (err == "ok")
                                                    {
                                                        // Both checks are substring tests, and "1"/"ON" is
                                                        // tested before "0"/"OFF". So a value such as "10"
                                                        // counts as on, and a value that matches neither
                                                        // leaves the switch unchanged.
                                                        if(str.Contains("1") || str.Contains("ON"))  //==1
                                                        {
                                                            CurrSwitchButtonStatue[index] = true;
                                                            UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                        }
                                                        else if(str.Contains("0") || str.Contains("OFF"))// ==0
                                                        {
                                                            CurrSwitchButtonStatue[index] = false;
                                                            UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                        }
                                                    }
                                                    // A channel that is on triggers a full vertical
                                                    // query for this channel.
                                                    if (CurrSwitchButtonStatue[index])
                                                    {
                                                        // This runs whatever branch set the state above. An
                                                        // "ok", a "MeasError", or another result all reach
                                                        // it, so a channel already marked on is queried
                                                        // again even when this reply could not be read.
                                                        VerChangeToRefreshUIcontrol(index);
                                                       
                                                    }
                                                    break;
                                                }
                                        }
                                    }                               
                                }
                            }
                        
                    }));
                    
                }
            });
            MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// Packs four queries (vertical scale and offset for CH1 and CH2) into one 610 message. The
        /// trailing ';' makes Split produce a final empty entry, which GetCmdObject adds to CmdList
        /// as is. The attached handler does nothing with the reply.
        /// </summary>
        private void GetDS_Scale_Offset_ForMathThreshold()
        {
            string cmd = "";
            cmd += "DS_VER_GET_SCALe,CH1;";
            cmd += "DS_VER_GET_SCALe,CH2;";
            cmd += "DS_VER_GET_OFFSET,CH1;";
            cmd += "DS_VER_GET_OFFSET,CH2;";
            var function2 =cmd;
            if(!InstrumentCovert.CheckEboxVaild()) return;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            msg.Response += (resp => {
                if (resp != null)
                {
                }
            });
            MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// Joins function and source with a comma, for example "DS_HOR_GET_SCALe" and "1" give
        /// "DS_HOR_GET_SCALe,1". It then uses the single-string query and its reply handling.
        /// </summary>
        private void GetDSProperty(string function, string source)
        {
            string function2 = function + "," + source;
            GetDSProperty(function2);
        }
        /// <summary>
        /// Does the same work as GetDSProperty(function) for a "function,source" query. One
        /// difference: the follow-up vertical query is sent only when the value parsed "ok" and
        /// showed the channel on. A reply that is neither "ok" nor "MeasError" leaves the switch
        /// alone and sends nothing more.
        /// </summary>
        private void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            string function2 = function + "," + source;
            if (!InstrumentCovert.CheckEboxVaild()) return;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            msg.Response += (resp => {
                if (resp != null)
                {
                    MsgReadCfgFun(this, resp); // the other reply lines, the channel labels and the wave refresh (611)
                    // 处理返回数据
                    var list = resp.Data.Deserialize<List<string>>();

                    // 更新界面
                    Invoke(new Action(() =>
                    {

                         for (int i = 0; i < list.Count(); i++)
                         {
                            string[] info = list[i].Split(';');
                            if (info[0].Contains("0"))
                            {
                                if (!info[3].ToUpper().Contains("ERROR"))
                                {
                                    switch (info[1])
                                    {
                                        case "DS_GET_CHAN":
                                            {
                                                string str = "";
                                                string err = "";

                                                // Get List Index
                                                int index = Convert.ToInt16(info[2].Replace("CH", "")) - 1;

                                                // Indicate string
                                                err = InstrumentCovert.MeasDataToCheckError(info[3], out str);
                                                if (err == "MeasError")  // irresponse or response error
                                                {
                                                    CurrSwitchButtonStatue[index] = false;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                if (err == "ok")
                                                {
                                                    if (str.Contains("1") || str.Contains("ON"))  //==1
                                                    {
                                                        CurrSwitchButtonStatue[index] = true;
                                                        UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                    }
                                                    else if (str.Contains("0") || str.Contains("OFF"))// ==0
                                                    {
                                                        CurrSwitchButtonStatue[index] = false;
                                                        UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                    }
                                                    // Within the "ok" branch, a channel just marked on
                                                    // gets the eight-command vertical query for its
                                                    // index.
                                                    if (CurrSwitchButtonStatue[index])
                                                    {
                                                        VerChangeToRefreshUIcontrol(index);
                                                    }
                                                }
                                                break;
                                            }
                                    }
                                }
                            }
                         }
                    }));

                }
            });
            MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// Sends one 611 message that starts or stops the wave stream and gives the on/off state of
        /// each source. It does not attach a response handler. It returns -1 when the device check
        /// fails, and 0 once the message is passed to Send.
        /// </summary>
        private int SetDSWaveRefreshCmd(string time, string state, string ch1State, string ch2State, string ch3State, string ch4State, string MathState, string FFTState, string LAState)
        {
            int ret = 0;

            if(!InstrumentCovert.CheckEboxVaild()) return -1;
          
            // Produces nine ';'-separated "name,value" pairs, which GetCmdObject splits into nine
            // CmdList entries. For example, SetEndDSWaveDisplayPara sends
            // "Refresh,0;Time,10;CHAN1,0;CHAN2,0;CHAN3,0;CHAN4,0;MATH,0;FFT,0;LA,0".
            string strcmd = "Refresh," + state + ";" + "Time" + "," + time + ";" + "CHAN1" + "," + ch1State + ";" + "CHAN2" + "," + ch2State + ";" + "CHAN3" + "," + ch3State + ";" + "CHAN4" + "," + ch4State + ";" + "MATH" + "," + MathState + ";" + "FFT" + "," + FFTState + ";" + "LA" + "," + LAState;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 611, GetCmdObject(strcmd), true);
            MessageContext.Instance.Send(msg);
            return ret;
        }

        /// <summary>
        /// Sends function unchanged as a 610 setting and returns 0. Unlike the other overloads it
        /// does not call CheckEboxVaild before building the message.
        /// </summary>
        private int SetDSProperty(string function)
        {
            int ret = 0;
            var function2 = function;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            MessageContext.Instance.Send(msg);
            return ret;
        }

        private int SetDSProperty(string function, string state)
        {
            int ret = 0;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            var function2 = function + "," + state;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            MessageContext.Instance.Send(msg);
            return ret;
        }

        /// <summary>
        /// Joins the three parts with commas, for example "F", "CH1" and "1" give "F,CH1,1". It
        /// returns -1 without sending when the device check fails, otherwise 0. No reply handler is
        /// attached.
        /// </summary>
        private int SetDSProperty(string function, string source, string state)
        {
            int ret = 0;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            var function2 = function + "," + source + "," + state;
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            MessageContext.Instance.Send(msg);
            return ret;
        }

        /// <summary>
        /// Wraps a command string in the request payload: a dictionary with Factory, Address and
        /// Describe taken from the form's factory, session and describe fields, plus CmdList. The
        /// result is serialized to bytes for TCPMessage.
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {
            List<string> Cmdlist = new List<string>();
            Cmdlist.Clear();
                // Each ';'-separated part becomes one CmdList entry in order, including empty
                // parts. For example, "A;B;" gives ["A", "B", ""].
                string[] list = cmd.Split(';');
                for (int i = 0; i < list.Count(); i++)
                    Cmdlist.Add(list[i]);

                var message = new Dictionary<string, List<string>>();
                message.Add("Factory", new List<string> { factory });
                message.Add("Address", new List<string> { session });
                message.Add("Describe", new List<string> { describe });
                message.Add("CmdList", Cmdlist);
                return message.Serialize();
        }
       
        /// <summary>
        /// Adjusts the first common knob's value by 0.1 for each wheel event, and only when
        /// EventStatusEnable is 1. Wheeling up lowers the value and wheeling down raises it. The
        /// result is held between -100 and 100.
        /// </summary>
        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if(sender == UI_commonlbKnob[0] && EventStatusEnable == 1)
            {
                
                // Only the sign of Delta is used, so one event moves by 0.1 whatever the wheel
                // distance. For example, a Delta of 120 or 240 both subtract 0.1.
                if(args.Delta>0)
                {
                    CommonKnobsRollValue[0] -= 0.1f;
                }
                else
                {
                    CommonKnobsRollValue[0] += 0.1f;
                }
                // The value is clamped after the step. For example, 99.95 plus 0.1 gives 100.05,
                // which is set back to 100. Float steps of 0.1 are not exact, so values near the
                // limits can drift slightly from round tenths.
                if(CommonKnobsRollValue[0] >= 100.0f)
                {
                    CommonKnobsRollValue[0] = 100.0f;
                }
                if(CommonKnobsRollValue[0] <= -100.0f)
                {
                    CommonKnobsRollValue[0] = -100.0f;
                }
                string str = string.Format("{0:F2}",(double)CommonKnobsRollValue[0]);
            }
        }

        /// <summary>
        /// Empties all four channel point lists and redraws the main graph. Both happen inside
        /// Invoke, so they run on the form's UI thread even when called from a message callback.
        /// </summary>
        void DSClearAllWaveDisplay()
        {
            this.Invoke(new Action(() =>
                {
                    // 创建数据，x，y代表通道1
                    x1.Clear();
                    y1.Clear();

                    // 通道2
                    x2.Clear();
                    y2.Clear();
                    // 通道3
                    x3.Clear();
                    y3.Clear();
                    // 通道4
                    x4.Clear();
                    y4.Clear();

                    // 画图
                    DSTouchScreen.f_Graph_Refresh();
                }
            ));
        }
        /// <summary>
        /// Starts the wave stream with the current UI choices. CH1 and CH2 come from their switch
        /// buttons, CH3 and CH4 are sent as "0", and the time value is "10". The incoming math and
        /// fft arguments are replaced from the combo boxes, so only la is passed on as given.
        /// </summary>
        void SetBeginDSWaveDisplayPara(string math,string fft,string la)
        {
            string str11 = "";
            string str12 = "";
            if(UI_switchbutton[0].Checked)
                str11 = "1";
            else
                str11 = "0";
            if(UI_switchbutton[1].Checked)
                str12 = "1";
            else
                str12 = "0";

            // FFT is on only when FFTStateComboBox shows exactly the text 打开. Any other text,
            // including an empty one, sends "0".
            if (FFTStateComboBox.Text.Equals("打开"))
            {
                fft = "1";
            }
            else
            {
                fft = "0";
            }
            // Math is reported on when FFT or any one of the four arithmetic operations shows 打开.
            // An FFT that is on therefore always turns math on too.
            if (FFTStateComboBox.Text.Equals("打开") 
                || MathADD_State_comboBox.Text.Equals("打开")
                || MathSUB_State_comboBox.Text.Equals("打开")
                || MathMULT_State_comboBox.Text.Equals("打开")
                || MathDIV_State_comboBox.Text.Equals("打开"))
            {
                math = "1";
            }
            else
            {
                math = "0";
            }

            // The old traces are cleared before the refresh request, so points from an earlier run
            // are not drawn alongside the new stream.
            DSClearAllWaveDisplay();
            SetDSWaveRefreshCmd("10", "1", str11, str12, "0", "0", math, fft, la);
        }
        /// <summary>
        /// Stops the wave stream by sending refresh state "0" with every source off. Time is still
        /// sent as "10".
        /// </summary>
        void SetEndDSWaveDisplayPara()
        {
            SetDSWaveRefreshCmd("10", "0", "0", "0", "0", "0", "0", "0", "0");
        }


        /// <summary>
        /// Asks for the horizontal scale only. The offset is not queried again here.
        /// </summary>
        void AutoChangeHorTimeBase()
        {
             GetDSProperty("DS_HOR_GET_SCALe", "1");       // 扫描范围
        }

        /// <summary>
        /// Sends four separate channel state queries, CH1 and CH2 twice each. Every reply that
        /// shows a channel on starts its own vertical query, so one channel may be queried fully
        /// more than once.
        /// </summary>
        void AutoChangeVerChannel()
        {
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }

        /// <summary>
        /// Every command names the channel given by the index parameter (0 is CH1).
        /// </summary>
        void VerChangeToRefreshUIcontrol(int index)
        {
            // Builds eight queries for channel index + 1 (display state, coupling, bandwidth,
            // probe, impedance, invert, scale, offset) and sends them in one 610 message. The
            // trailing ';' leaves an empty last CmdList entry.
            string cmd = "";
            cmd += "DS_GET_CHAN" + "," + "CH" + (index + 1) + ";";        //	***显示状态
            cmd += "DS_VER_GET_COUP"+ ","+ "CH" + (index + 1) +";";        //	***耦合方式  
            cmd += "DS_VER_GET_BW"+ ","+ "CH" + (index + 1) +";";         //	***带宽值     
            cmd += "DS_VER_GET_PROBe"+ ","+ "CH" + (index + 1) +";";     //	***探头衰减系数 
            cmd += "DS_VER_GET_IMP"+ ","+ "CH" + (index + 1) +";";       //	***输入阻抗值  
            cmd += "DS_VER_GET_INVert" + ",CH" + (index + 1) + ";";    //	***波形反向
            cmd += "DS_VER_GET_SCALe" + "," + "CH" + (index + 1) + ";";        //	***通道垂直尺寸   
            cmd += "DS_VER_GET_OFFSET"+ ","+ "CH" + (index + 1) +";";     //	***通道垂直底位置 
            
            string function2 = cmd;
            if (cmd == "") return;
            if(!InstrumentCovert.CheckEboxVaild()) return;
            // The reply handler below updates only the channel switch. It does not call this
            // method again, so a DS_GET_CHAN line in this reply cannot start another query loop.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(function2), true);
            msg.Response += (resp => {
                if (resp != null)
                {
                    MsgReadCfgFun(this, resp); // the other reply lines, the channel labels and the wave refresh (611)
                    // 处理返回数据
                    var list = resp.Data.Deserialize<List<string>>();

                    // 更新界面
                    Invoke(new Action(() =>
                    {

                        for (int i = 0; i < list.Count(); i++)
                        {
                            string[] info = list[i].Split(';');
                            if (info[0].Contains("0"))
                            {
                                if (!info[3].ToUpper().Contains("ERROR"))
                                {
                                    // Only DS_GET_CHAN is handled locally. The coupling,
                                    // bandwidth, probe, impedance, invert, scale and offset lines
                                    // in the same reply are used only by MsgReadCfgFun.
                                    switch (info[1])
                                    {
                                        case "DS_GET_CHAN":
                                            {
                                                string str = "";
                                                String err = "";

                                                // Get List Index
                                                int chanIndex = Convert.ToInt16(info[2].Replace("CH", "")) - 1;

                                                // Indicate string
                                                err = InstrumentCovert.MeasDataToCheckError(info[3], out str);
                                                if (err == "MeasError")  // irresponse or response error
                                                {
                                                    CurrSwitchButtonStatue[chanIndex] = false;
                                                    UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                }
                                                if (err == "ok")
                                                {
                                                    if (str.Contains("1") || str.Contains("ON"))  //==1
                                                    {
                                                        CurrSwitchButtonStatue[chanIndex] = true;
                                                        UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                    }
                                                    else if (str.Contains("0") || str.Contains("OFF"))// ==0
                                                    {
                                                        CurrSwitchButtonStatue[chanIndex] = false;
                                                        UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                    }
                                                }
                                                break;
                                            }
                                    }
                                }
                            }
                        }

                    }));

                }
            });
            MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// Maps between time base command values and UI texts using the two parallel arrays from
        /// GetHorScaleTimeBase. The mode is chosen by fun. Mode 0 returns the command value at
        /// index. Modes 1 and 2 match cmdResult numerically and return the UI text or the command
        /// value. Modes 3 and 4 match UIResult by substring and return the UI text or the command
        /// value. The return value is the matched index, or -1.
        /// </summary>
        private int GetHorScaleForControlOrUI(int index, string cmdResult,string UIResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] strCmd = new string[0];
            string[] strUI = new string[0];
            GetHorScaleTimeBase(out strCmd , out strUI);

            // Mode 0 does no lookup. An index outside the array throws IndexOutOfRangeException.
            if(fun==0)
            {
                controlOrUIPara = strCmd[index];
                return index;
            }
            if(fun==1)
            {
                string str = "";
                
                // The reply is first turned into a numeric string, then compared as doubles, so
                // different text forms of the same number match. A failed conversion, or a value
                // not in the table, falls through to -1.
                if(InstrumentCovert.MeasDataToDoubleRetString(cmdResult,out str) == "ok")
                {
                    for (int i = 0; i < strCmd.Count(); i++)
                    {
                        // This uses exact double equality. A reply that differs from a table value
                        // only by rounding finds no match.
                        if(Convert.ToDouble(str) == Convert.ToDouble(strCmd[i]))
                        {
                            controlOrUIPara = strUI[i];
                            return i;
                        }                        
                    }
                }
            }
            if(fun==2)
            {
                string str = "";

                if(InstrumentCovert.MeasDataToDoubleRetString(cmdResult,out str) == "ok")
                {
                    for (int i = 0; i < strCmd.Count(); i++)
                    {
                        if(Convert.ToDouble(str) == Convert.ToDouble(strCmd[i]))
                        {
                            controlOrUIPara = strCmd[i];
                            return i;
                        }                        
                    }
                }
            }
            if(fun==3)
            {
                string str = "";
                
                // The first UI entry in table order whose text is contained in the reply wins. So
                // an entry that is a substring of a later one is matched first.
                if(InstrumentCovert.MeasDataToCheckError(UIResult,out str) == "ok")
                {
                    for (int i = 0; i < strUI.Count(); i++)
                    {
                        if(str.Contains(strUI[i]))
                        {
                            controlOrUIPara = strUI[i];
                            return i;
                        }                        
                    }
                }
            }
            if(fun==4)
            {
                string str = "";
                
                if(InstrumentCovert.MeasDataToCheckError(UIResult,out str) == "ok")
                {
                    for (int i = 0; i < strUI.Count(); i++)
                    {
                        if(str.Contains(strUI[i]))
                        {
                            controlOrUIPara = strCmd[i];
                            return i;
                        }                        
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps probe ratio values through two parallel 21-entry arrays, from "0.01" up to "50000",
        /// where each UI text is the command value followed by "X". Mode 0 returns the command
        /// value at index. Mode 1 maps a command value to UI text. Mode 2 maps UI text back to a
        /// command value. Matching is exact string equality, and a miss returns -1.
        /// </summary>
        private int GetRatioForControlOrUI(int index, string cmdResult,out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] strCmd = new string[]
                {
                    "0.01","0.02","0.05",
                    "0.1","0.2","0.5",
                    "1","2","5",
                    "10","20","50",
                    "100","200","500",
                    "1000","2000","5000",
                    "10000","20000","50000"
                };
            string[] strUI = new string[]
                {
                    "0.01X","0.02X","0.05X",
                    "0.1X","0.2X","0.5X",
                    "1X","2X","5X",
                    "10X","20X","50X",
                    "100X","200X","500X",
                    "1000X","2000X","5000X",
                    "10000X","20000X","50000X"
                };


            if(fun ==0)
            {
                controlOrUIPara = strCmd[index];
                return index;     
            }
            // For example, cmdResult "5" matches entry 8 and gives "5X" with return value 8. The
            // inputs "5.0" or "5X" return -1 in this mode.
            if (fun == 1)
            {
                for (int i = 0; i < strCmd.Count(); i++)
                {
                    if (cmdResult == strCmd[i])
                    {
                        controlOrUIPara = strUI[i];
                        return i;
                    }
                }                            
            }
            // For example, "0.5X" matches entry 5 and gives "0.5". Text without the X suffix
            // returns -1.
            if (fun == 2)
            {
                for (int i = 0; i < strUI.Count(); i++)
                {
                    if (cmdResult == strUI[i])
                    {
                        controlOrUIPara = strCmd[i];
                        return i;
                    }
                }                
            }
            return -1;
        }

        /// <summary>
        /// Maps input impedance between command forms and UI texts. Mode 0 returns the command form
        /// at index. Mode 1 returns the UI text for the first command form contained in cmdResult.
        /// The method returns nothing, and a miss leaves controlOrUIPara empty.
        /// </summary>
        private void GetImpInputForControlOrUI(int index, string cmdResult,out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] strCmd = new string[]
                {
                    "OMEG","FIFT","1000000",
                    "50"
                };
            string[] strUI = new string[]
                {
                    "1MΩ","50Ω","1MΩ",
                    "50Ω"
                };

            if (fun == 0)
            {
                controlOrUIPara = strCmd[index];
            }
            if (fun == 1)
            {
                for (int i = 0; i < strCmd.Count(); i++)
                {
                    // Entries are tested in order OMEG, FIFT, 1000000, 50, as substrings. For
                    // example, "FIFTy" matches FIFT and gives "50Ω", and "1000000" gives "1MΩ".
                    if (cmdResult.Contains(strCmd[i]))
                    {
                        controlOrUIPara = strUI[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps vertical scale values using the arrays that ImpChangeRefreshScale builds for the
        /// given impedance and ratio, so the same index can mean different scales under different
        /// settings. Mode 0 returns the command value at index. Mode 1 maps a reply to UI text.
        /// Mode 2 maps UI text to a command value. It returns the index, or -1.
        /// </summary>
        private int GetVerScaleForControlOrUI(string imp,string ratio, int index, string cmdResult,out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] strCmd = new string[0];
            string[] strUI = new string[0];
            
            ImpChangeRefreshScale(imp, ratio,out strCmd, out strUI);
            
            if(fun==0)
            {
                controlOrUIPara = strCmd[index];
                return index;
            }
            if (fun == 1)
            {
                for (int i = 0; i < strCmd.Count(); i++)
                {
                    // The reply is parsed as a double and written back with ToString before
                    // comparison, so "0.50" becomes "0.5" and matches a table entry "0.5". Parsing
                    // follows the current culture, and text that is not a number throws
                    // FormatException.
                    if (Convert.ToDouble(cmdResult).ToString().Equals(strCmd[i]))
                    {
                        controlOrUIPara = strUI[i];
                        return i;
                    }
                }                            
            }
            if (fun == 2)
            {
                for (int i = 0; i < strCmd.Count(); i++)
                {
                    if (cmdResult.Equals(strUI[i]))
                    {
                        controlOrUIPara = strCmd[i];
                        return i;
                    }
                }                
            }
            return -1;
        }

        /// <summary>
        /// Derives the trigger level range from the UI scale text and ratio text. Both are first
        /// converted to command values. Then step = 0.2 × scale × ratio, max = 25 × step − offset
        /// and min = −25 × step − offset. If either lookup fails, it writes a console message and
        /// all three outputs stay 0.
        /// </summary>
        private void getTrigOffsetRange(string imp,string scale,string ratio,double offset,out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            double StepRatio = 0.2;
            string ControlScale = "";
            // Mode 2 is used because scale holds the UI text. indexScaleControl selects the switch
            // case below, and ControlScale receives the numeric command value.
            int indexScaleControl = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out ControlScale, 2);
            if(indexScaleControl == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
            }
            else
            {
                string ControlRatio = "";
                int indexRatioControl = GetRatioForControlOrUI(0, ratio, out ControlRatio, 2);
                if(indexRatioControl == -1)
                {
                    Console.WriteLine("Error: get ConsolRatio!");
                }
                else
                {                   
                   double consolScale = Convert.ToDouble(ControlScale);
                   double consolRatio = Convert.ToDouble(ControlRatio);
                    // Both impedance groups use the same formula. The 50Ω group lists scale
                    // indexes 0–9 and the 1MΩ group 0–12. An index outside its list leaves step at
                    // 0, and an impedance in neither group leaves max and min at 0.
                    if(imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
                    {
                        switch(indexScaleControl)
                        {
                            case 0:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 1:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 2:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 3:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 4:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 5:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 6:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 7:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 8:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 9:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                        }

                        // 1 / 0.2 is 5, so max = 25 × step − offset = 5 × scale × ratio − offset.
                        // For example, scale 1, ratio 10 and offset 3 give step 2, max 47 and min
                        // −53.
                        max = 5 * (1 / StepRatio) * step - offset;
                        min = -5 * (1 / StepRatio) * step - offset;
                    }
                    else if(imp == "OMEG" || imp == "1MΩ")
                    {                        
                        switch(indexScaleControl)
                        {
                            case 0:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 1:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 2:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 3:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 4:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 5:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 6:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 7:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 8:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 9:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 10:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 11:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                            case 12:
                                step = (StepRatio * consolScale *consolRatio);
                                break;
                        }

                        // The same formula as the 50Ω group: the range is ±5 × scale × ratio,
                        // shifted by minus the offset.
                        max = 5 * (1 / StepRatio) * step - offset;
                        min = -5 * (1 / StepRatio) * step - offset;
                    }
                }
            }

        }

        /// <summary>
        /// Accepts only the two impedance groups and the 21 ratio texts from "0.01X" to "50000X",
        /// and passes each accepted case unchanged to getTrigOffsetRange. Any other impedance or
        /// ratio text, such as "5" without X, leaves max, min and step at 0.
        /// </summary>
        private void GetTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            if(imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {   
                switch(ratio)
                {
                    case "0.01X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.02X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.05X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.1X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.2X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.5X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "1X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "2X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "5X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "10X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "20X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "50X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "100X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "200X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "500X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "1000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "2000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "5000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "10000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "20000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "50000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                }
            }
            else if(imp == "OMEG" || imp == "1MΩ")
            {
                switch(ratio)
                {
                    case "0.01X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.02X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.05X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.1X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.2X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "0.5X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "1X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "2X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "5X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "10X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "20X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "50X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "100X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "200X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "500X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "1000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "2000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "5000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "10000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "20000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                    case "50000X":
                         getTrigOffsetRange(imp, scale, ratio, offset, out max,out min,out step);
                         break;
                }
            }    
        }

        /// <summary>
        /// On the UI thread, copies channel chx's scale, impedance and ratio texts into the Curr
        /// arrays. It then computes the trigger range from them and the channel's roll value, and
        /// applies it to the first trigger level knob.
        /// </summary>
        private void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx, int index)
        {
            this.Invoke(new Action(() =>
                {
                    CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                    CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                    CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
                    
                    // These starting values are always replaced, because GetTrigOffsetRange
                    // assigns all three out parameters before it returns, setting them to 0 when
                    // no case matches.
                    double max = 30;
                    double min = -30;
                    double step = 6;
                    GetTrigOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], CurrVerRollValue[chx], out max, out min, out step);
                    
                    // chx is reset here, so the knob update and VerScaleChanged below always use
                    // the first channel's controls, whichever channel the range was computed for.
                    chx = 0;
                    UI_tirgLevellbKnob[0].MaxValue = (float)max;
                    UI_tirgLevellbKnob[0].MinValue = (float)min;
                    UI_tirgLevellbKnob[0].StepValue = (float)step;
                    // Passes the first channel's scale and offset texts to VerScaleChanged after
                    // the knob limits are set.
                    VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
                }
            ));
        }
    }
}

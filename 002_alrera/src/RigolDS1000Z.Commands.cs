/*
 * 功    能：数字示波器DS1000Z图形化虚拟面板
 */

using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using alrera.protocol;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {
        /// <summary>
        /// Talks to an instrument through the ebox TCP message channel and mirrors its state into
        /// the form's controls and waveform view. Every request is a list of ';'-separated commands
        /// that GetCmdObject packs with the factory, session and describe fields into a MsgPack
        /// dictionary, sent through MessageContext. Setter calls (message codes 510 and 511) only
        /// send, while the query methods (code 512) attach a Response handler. That handler parses
        /// each reply entry as status;command;source;value and applies it on the UI thread through
        /// Invoke, writing the Curr* state arrays and the UI_* controls. A channel reported as
        /// enabled leads to a waveform refresh command and a vertical-parameter query, and the
        /// lookup helpers convert between instrument values and the labels shown in the combo
        /// boxes.
        /// </summary>
        private void InitializeHorUsedState()
        {
            GetDSProperty("DS_HOR_GET_SCALe");   
            GetDSProperty("DS_HOR_GET_OFFSET");  
        }
        /// <summary>
        /// Sends four independent channel-state queries, one per channel; each reply that reports
        /// its channel enabled goes on to send a waveform refresh command and a six-part vertical
        /// query for that channel.
        /// </summary>
        private void InitializeVerUsedState()
        {                                                  
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH3");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH4");
        }

        /// <summary>
        /// Docks the form against the right edge of the screen's working area, then sends the
        /// vertical and horizontal queries and snapshots the current display style.
        /// </summary>
        private void InitializeUserViewControls()
        {
            lCommonlbKnob.Visible = false;

            int WorkingAreaX = (Screen.GetWorkingArea(this)).Width;
            int WorkingAreaY = (Screen.GetWorkingArea(this)).Height;

            // Right edge of the form meets the working-area width, e.g. a 1920-wide area and a
            // 600-wide form give Left = 1320; Top is a fixed fraction of the form's own height,
            // e.g. 800 / 40 = 20.
            this.Left =  WorkingAreaX - this.Width;
            this.Top = this.Height / 40;
            // The queries only send; their replies arrive later, so controls still hold their
            // designer values when SetSaveFirstStyle runs.
            InitializeVerUsedState();
            InitializeHorUsedState();

            SetSaveFirstStyle();
        }
        /// <summary>
        /// Snapshots DSTouchScreen's title, background, grid, line and control colours into
        /// m_colors slots 0 to 17, title size and line alpha into m_istyle[0] and m_istyle[1], and
        /// title position into m_fstyle; new arrays are created on each call, so any code reading
        /// these slots depends on this exact index layout.
        /// </summary>
        private void SetSaveFirstStyle()
        {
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
        /// Three fire-and-forget setter commands; the first becomes "DS_WAVE_SOUR,CHAN1" through
        /// the two-argument overload, and the -1 returned when the ebox check fails is not looked
        /// at here.
        /// </summary>
        private void DSTouchScreenInit()
        {
            SetDSProperty("DS_WAVE_SOUR", "CHAN1");
            SetDSProperty("DS_WAVE_MODE");
            SetDSProperty("DS_WAVE_FORM");
        }
        /// <summary>
        /// Resets the waveform view: empties the four channel point lists and the trigger list,
        /// sets the axis range to 0..para.DisDataLen on X and the RigolDS1ZPara limits on Y, sets
        /// the grid line counts, then registers the five lists with their colours.
        /// </summary>
        private void DSWaveDisplayInit(DSScreenPara para)
        {
            x1.Clear();
            y1.Clear();
            x2.Clear();
            y2.Clear();
            x3.Clear();
            y3.Clear();
            x4.Clear();
            y4.Clear();
            trig_x5.Clear();
            trig_y5.Clear();

            // Pixels are cleared before the lists are registered again, so series from an earlier
            // setup are not kept alongside the new ones.
            DSTouchScreen.f_ClearAllPix();
            DSTouchScreen.f_setReXY(0, para.DisDataLen, RigolDS1ZPara.DisYMinValue, RigolDS1ZPara.DisYMaxValue);
            DSTouchScreen.m_SySlineNumX = para.DisLineNumX;
            DSTouchScreen.m_SySlineNumY = para.DisLineNumY;
            // Channel 1 is registered with f_LoadOnePix and the other four series with f_AddPix,
            // so channel 1 must stay first in this sequence; the lists are passed by ref, so the
            // view draws whatever is later added to these same list objects.
            DSTouchScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 1);
            DSTouchScreen.f_AddPix(ref x2, ref y2, Color.DeepSkyBlue, 1);
            DSTouchScreen.f_AddPix(ref x3, ref y3, Color.FromArgb(255, 192, 255), 1);
            DSTouchScreen.f_AddPix(ref x4, ref y4, Color.DodgerBlue, 1);
            DSTouchScreen.f_AddPix(ref trig_x5, ref trig_y5, Color.FromArgb(248, 128, 0), 1);
        }
        /// <summary>
        /// Empties only the four channel lists and leaves trig_x5/trig_y5 in place, unlike
        /// DSClearAllWaveDisplay; it does not go through Invoke, so the caller must already be on
        /// the UI thread.
        /// </summary>
        private void DisplayClearWaveDate()
        {
            x1.Clear();
            y1.Clear();
            x2.Clear();
            y2.Clear();
            x3.Clear();
            y3.Clear();
            x4.Clear();
            y4.Clear();

            DSTouchScreen.f_Graph_Refresh();
        }

        /// <summary>
        /// 获取对应功能的当前属性信息（字符返回）
        /// 办法：发送指令后，取通讯的返回结果并解析出来
        /// 下次运行到相同通道或功能时直接用，无需再二次查询
        /// </summary>
        /// <param name="function"></param>
        private void GetDSProperty(string function)
        {
            // Without a valid ebox nothing is sent and no Response handler is attached, so the
            // controls keep their old values.
            string function1 = function;

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            // Code 512 request; a function string containing ';' becomes several CmdList entries
            // in one request, and the handler is attached before Send so a fast reply is not
            // missed.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(function1), true);
            msg.Response += (TCPMessage resp) =>
            {
                // A null response is ignored, leaving state unchanged.
                if (resp == null)
                {
                    return;
                }
                // Each entry is read as status;command;source;value, e.g. "0;DS_GET_CHAN;CH2;1";
                // field 3 is read unconditionally, so every entry that passes the status check
                // needs at least four fields.
                List<string> ListMessage = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                // Invoke runs the parsing on the UI thread and waits for it, so the Curr* arrays
                // and UI controls are only touched there.
                Invoke(new Action(() =>
                {
                    // 控制初值读取 
                    for (int i = 0; i < ListMessage.Count(); i++)
                    {
                        string[] sEportLPortNum = ListMessage[i].Split(';');
                        // Only entries whose status field contains '0' are applied; all others are
                        // skipped without any trace.
                        if (!sEportLPortNum[0].Contains("0"))
                        {
                            continue;
                        }
                        // 功能初值设置结果判断
                        if (sEportLPortNum[3].ToUpper().Contains("ERROR"))
                        {
                            continue;
                        }

                        switch (sEportLPortNum[1])
                        {
                            // 水平偏移查询
                            case "DS_HOR_GET_OFFSET":
                            // 水平时基查询
                            case "DS_HOR_GET_SCALe":
                                // applied by RefreshStateToUI once this batch is done
                                dsQueryCmdResultQueue.Add(ListMessage[i]);
                                break;
                                // 通道开关状态查询
                            case "DS_GET_CHAN":
                                {
                                    string ConsolChannel = "";
                                    string tmpFunState = "";
                                    // Maps "CH1".."CH4" to indexes 0..3 of the four-element state
                                    // and control arrays, e.g. "CH3" gives 2; any other source
                                    // breaks the conversion or the indexing.
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    // MeasDataToCheckError returns a status word ("ok" or
                                    // "MeasError") and passes the cleaned value out through
                                    // ConsolChannel.
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolChannel);
                                    // On "MeasError" the channel is forced off in both the state
                                    // array and the switch, and break leaves the switch, so the
                                    // label flags and refresh below are skipped.
                                    if (tmpFunState == "MeasError") { CurrSwitchButtonStatue[itemChx] = false; UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx]; break; }
                                    if (tmpFunState == "ok")
                                    {
                                        // Any value containing '1' counts as enabled; everything
                                        // else turns the channel off.
                                        if (ConsolChannel.Contains("1")) { CurrSwitchButtonStatue[itemChx] = true; UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx]; }
                                        else { CurrSwitchButtonStatue[itemChx] = false; UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx]; }
                                        // The per-channel label flags on the display follow the
                                        // switch state; f_Left_Refresh then redraws with the new
                                        // flags.
                                        if (itemChx == 0) DSTouchScreen.m_SySisDispCH1Lable = CurrSwitchButtonStatue[itemChx];
                                        if (itemChx == 1) DSTouchScreen.m_SySisDispCH2Lable = CurrSwitchButtonStatue[itemChx];
                                        if (itemChx == 2) DSTouchScreen.m_SySisDispCH3Lable = CurrSwitchButtonStatue[itemChx];
                                        if (itemChx == 3) DSTouchScreen.m_SySisDispCH4Lable = CurrSwitchButtonStatue[itemChx];

                                        DSTouchScreen.f_Left_Refresh();
                                        // Each enabled channel sends its own refresh command,
                                        // which carries all four switch states, and its own
                                        // vertical query; several enabled channels therefore
                                        // produce several refresh commands.
                                        if (CurrSwitchButtonStatue[itemChx])
                                        {
                                            SetBeginDSWaveDisplayPara();
                                            VerChangeToRefreshUIcontrol(itemChx);
                                        }
                                    }
                                }
                                break;
                            default: break;
                        }
                    }
                }));
                // Runs after Invoke has returned, still on the thread that delivered the response,
                // so the horizontal entries queued above are already in dsQueryCmdResultQueue.
                RefreshStateToUI();
            };
            MessageContext.Instance.Send(msg);
        }
        private void GetDSProperty(string function, string source)
        {
            // Joins with a comma, e.g. ("DS_HOR_GET_SCALe", "1") becomes "DS_HOR_GET_SCALe,1",
            // which GetCmdObject keeps as one CmdList entry.
            string function1 = function + ',' + source;
            GetDSProperty(function1);
        }
        private void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            // Same request and channel-state handling as the DS_GET_CHAN case in GetDSProperty,
            // but other commands in the reply are ignored and RefreshStateToUI is not called; a
            // change to one copy of the channel logic has to be made in the other as well.
            string function1 = function + ',' + source;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(function1), true);
            msg.Response += (TCPMessage resp) =>
            {
                if (resp == null)
                {
                    return;
                }
                // Reply entries use the same status;command;source;value layout and four-field
                // requirement as in GetDSProperty.
                List<string> ListMessage = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                Invoke(new Action(() =>
                {
                    // 控制初值读取 
                    for (int i = 0; i < ListMessage.Count(); i++)
                    {
                        string[] sEportLPortNum = ListMessage[i].Split(';');
                        if (!sEportLPortNum[0].Contains("0"))
                        {
                            continue;
                        }
                        // 功能初值设置结果判断
                        if (sEportLPortNum[3].ToUpper().Contains("ERROR"))
                        {
                            continue;
                        }

                        switch (sEportLPortNum[1])
                        {
                            // 通道开关状态查询
                            case "DS_GET_CHAN":
                                {
                                    string ConsolChannel = "";
                                    string tmpFunState = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolChannel);
                                    if (tmpFunState == "MeasError") { CurrSwitchButtonStatue[itemChx] = false; UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx]; break; }
                                    if (tmpFunState == "ok")
                                    {
                                        // The switch's Checked value is set before
                                        // SetBeginDSWaveDisplayPara runs below, which reads the
                                        // switches to build its command.
                                        if (ConsolChannel.Contains("1")) { CurrSwitchButtonStatue[itemChx] = true; UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx]; }
                                        else { CurrSwitchButtonStatue[itemChx] = false; UI_Switchbutton[itemChx].Checked = CurrSwitchButtonStatue[itemChx]; }
                                        if (itemChx == 0) DSTouchScreen.m_SySisDispCH1Lable = CurrSwitchButtonStatue[itemChx];
                                        if (itemChx == 1) DSTouchScreen.m_SySisDispCH2Lable = CurrSwitchButtonStatue[itemChx];
                                        if (itemChx == 2) DSTouchScreen.m_SySisDispCH3Lable = CurrSwitchButtonStatue[itemChx];
                                        if (itemChx == 3) DSTouchScreen.m_SySisDispCH4Lable = CurrSwitchButtonStatue[itemChx];

                                        DSTouchScreen.f_Left_Refresh();
                                        if (CurrSwitchButtonStatue[itemChx])
                                        {
                                            SetBeginDSWaveDisplayPara();
                                            VerChangeToRefreshUIcontrol(itemChx);
                                        }
                                    }
                                }
                                break;
                            default: break;
                        }
                    }
                }));
            };
            MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// 波形刷新控制
        /// </summary>
        private int SetDSWaveRefreshCmd(string time, string state, string ch1State, string ch2State, string ch3State, string ch4State, string MathState, string FFTState, string LAState)
        {
            // Builds and sends one code 510 waveform refresh request; Sum is never changed, so the
            // method returns 0 when sent, 0 when DM.Ebox is null, and -1 only when the ebox check
            // fails.
            int Sum = 0;
            if (DM.Ebox == null)
                return Sum;
            // Eight name,value pairs, each a separate CmdList entry, e.g. with channels 1 and 3
            // on: "Refresh,1;Time,4;CHAN1,1;CHAN2,0;CHAN3,1;CHAN4,0;MATH,0;FFT,0;LA,0".
            string function1 = "Refresh," + state + ";Time," + time + ";CHAN1," + ch1State + ";CHAN2,"
                + ch2State + ";CHAN3," + ch3State + ";CHAN4," + ch4State + ";MATH," + MathState + ";FFT," + FFTState + ";LA," + LAState;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            // No Response handler is attached, so the instrument's answer to this command is never
            // read.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 510, GetCmdObject(function1), true);
            MessageContext.Instance.Send(msg);

            return Sum;

        }
        /// <summary>
        /// 设置对应功能的当前属性
        /// 此处仅发送信息，不接收信息，所以设置的结果ERROR很有可能因为没有得到反馈，而误判成其他结果
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        private int SetDSProperty(string function)
        {
            // Sends a code 511 setter request without waiting for a reply; 0 means only that the
            // message was handed to MessageContext, and -1 means the ebox check failed and nothing
            // was sent.
            int SumD1 = 0;
            string function1 = function;

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 511, GetCmdObject(function1), true);
            MessageContext.Instance.Send(msg);

            return SumD1;
        }
        private int SetDSProperty(string function, string state)
        {
            int SumD1 = 0;
            // Produces "function,state", one CmdList entry.
            string function1 = function + ',' + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 511, GetCmdObject(function1), true);
            MessageContext.Instance.Send(msg);


            return SumD1;

        }
        private int SetDSProperty(string function, string source, string state)
        {
            int SumD1 = 0;
            // Produces "function,source,state", e.g. ("F", "CH1", "1") gives "F,CH1,1", still a
            // single CmdList entry because only ';' splits commands.
            string function1 = function + ',' + source + ',' + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 511, GetCmdObject(function1), true);
            MessageContext.Instance.Send(msg);

            return SumD1;


        }

        /// <summary>
        /// Splits the command string on ';' into CmdList and wraps it with the factory, session and
        /// describe values, each as a one-element list, under the keys Factory, Address, Describe
        /// and CmdList; an empty cmd still yields one empty CmdList entry, because Split of an
        /// empty string returns one element.
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {
            List<string> CmdList = new List<string>();
            CmdList.Clear();
            string[] CmdSet = cmd.Split(';');
            for (int i = 0; i < CmdSet.Count(); i++)
                CmdList.Add(CmdSet[i]);
            Dictionary<string, List<string>> objectcoll = new Dictionary<string, List<string>>
                              {{"Factory", new List<string>() {factory}},
                              {"Address", new List<string>(){session} },
                              {"Describe",new List<string>() {describe}},
                              {"CmdList", CmdList}};
            // MsgPackUtils serializes the dictionary into the byte payload passed to
            // TCPMessage.ReqMessageEbox.
            return MsgPackUtils.Serialize(objectcoll);
        }

        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Reacts only to the first common knob, and only while EventStatusEnable is 1.
            if (sender == (object)UI_commonlbKnob[0] && EventStatusEnable == 1)
            {
                // Wheel up (positive Delta) lowers the value by 0.1 and wheel down raises it.
                if (args.Delta > 0)
                {
                    CommonKnobsRollValue[0] -= 0.1f;
                }
                else
                {
                    CommonKnobsRollValue[0] += 0.1f;
                }

                // Clamps to the range -100 to 100, e.g. 99.95 + 0.1 = 100.05 is stored as 100.
                if (CommonKnobsRollValue[0] >= 100.0f)
                {
                    CommonKnobsRollValue[0] = 100.0f;
                }
                if (CommonKnobsRollValue[0] <= -100.0f)
                {
                    CommonKnobsRollValue[0] = -100.0f;
                }
                string strTemp = String.Format("{0:F2}", CommonKnobsRollValue[0]);
            }
        }        
        /// <summary>
        /// Empties all ten point lists, trigger series included, and redraws; the work runs inside
        /// Invoke, so it can be called from a response handler, and from the UI thread Invoke runs
        /// it directly.
        /// </summary>
        private void DSClearAllWaveDisplay()
        {
            Invoke(new Action(() =>
            {
                x1.Clear();
                y1.Clear();
                x2.Clear();
                y2.Clear();
                x3.Clear();
                y3.Clear();
                x4.Clear();
                y4.Clear();
                trig_x5.Clear();
                trig_y5.Clear();
                DSTouchScreen.f_Graph_Refresh();
            }));
        }
        private void SetBeginDSWaveDisplayPara()
        {
            string DSCH1 = "";
            string DSCH2 = "";
            string DSCH3 = "";
            string DSCH4 = "";
            // The switches are read here, so their Checked state must already reflect the latest
            // channel reply before this method is called.
            if (UI_Switchbutton[0].Checked) { DSCH1 = "1"; } else { DSCH1 = "0"; }
            if (UI_Switchbutton[1].Checked) { DSCH2 = "1"; } else { DSCH2 = "0"; }
            if (UI_Switchbutton[2].Checked) { DSCH3 = "1"; } else { DSCH3 = "0"; }
            if (UI_Switchbutton[3].Checked) { DSCH4 = "1"; } else { DSCH4 = "0"; }
            DSClearAllWaveDisplay();
            // Time is fixed at "4" and MATH, FFT and LA are always sent as off.
            SetDSWaveRefreshCmd("4", "1", DSCH1, DSCH2, DSCH3, DSCH4, "0", "0", "0");
        }
        private void SetEndDSWaveDisplayPara()
        {
            // Sends Refresh 0 with every channel and function set to 0.
            SetDSWaveRefreshCmd("4", "0", "0", "0", "0", "0", "0", "0", "0");
        }

        private void AutoChangeHorTimeBase()
        {
            // Goes through GetDSProperty, so a reply entry whose command field is DS_HOR_GET_SCALe
            // is queued for RefreshStateToUI rather than applied directly.
            GetDSProperty("DS_HOR_GET_SCALe", "1");        
        }

        private void AutoChangeVerChannel()
        {
            // The four channel queries are sent twice, eight requests in all; each enabled channel
            // can therefore trigger its refresh command and vertical query twice.
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH3");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH4");

            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH3");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH4");
        }
        /// <summary>
        /// 修改当前Trig通道，变更UI参数为修改后的通道
        /// </summary>
        /// <param name="index"></param>
        private void VerChangeToRefreshUIcontrol(int index)
        {
            // Queries the vertical settings of channel index+1 in one code 512 request and applies
            // each reply entry to that channel's state arrays and combo boxes on the UI thread.
            string FunctionHead = "";

            // The query targets the channel given by the index argument. Six queries go in one
            // request, joined by ';'.
            FunctionHead = FunctionHead + "DS_VER_GET_COUP,CH" + (index + 1) + ";";
            FunctionHead = FunctionHead + "DS_VER_GET_BW,CH" + (index + 1) + ";";
            FunctionHead = FunctionHead + "DS_VER_GET_PROBe,CH" + (index + 1) + ";";
            FunctionHead = FunctionHead + "DS_VER_GET_INVert,CH" + (index + 1) + ";";
            FunctionHead = FunctionHead + "DS_VER_GET_SCALe,CH" + (index + 1) + ";";
            FunctionHead = FunctionHead + "DS_VER_GET_OFFSET,CH" + (index + 1) + ";";
            string function = FunctionHead;
            // Drops the trailing ';' so GetCmdObject does not add an empty last command, e.g.
            // index 1 gives "DS_VER_GET_COUP,CH2;...;DS_VER_GET_OFFSET,CH2".
            function = function.Substring(0, function.Length - 1);

            if (function == "")
                return;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(function), true);
            msg.Response += (TCPMessage resp) =>
            {
                if (resp == null)
                {
                    return;
                }
                // The channel for each entry comes from its own source field, not from index, so
                // entries are applied by the channel they name.
                List<string> ListMessage = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                Invoke(new Action(() =>
                {
                    // 控制初值读取 
                    for (int i = 0; i < ListMessage.Count(); i++)
                    {
                        string[] sEportLPortNum = ListMessage[i].Split(';');
                        if (!sEportLPortNum[0].Contains("0"))
                        {
                            continue;
                        }
                        // 功能初值设置结果判断
                        if (sEportLPortNum[3].ToUpper().Contains("ERROR"))
                        {
                            continue;
                        }

                        switch (sEportLPortNum[1])
                        {
                            case "DS_VER_GET_COUP":
                                {
                                    //耦合项
                                    string ConsolCoupling = "";
                                    string tmpFunState = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolCoupling);
                                    // On "MeasError" only the stored coupling falls back to "DC";
                                    // the combo box keeps its current text.
                                    if (tmpFunState == "MeasError")
                                    { CurrCouplingComboBox[itemChx] = "DC"; }
                                    if (tmpFunState == "ok")
                                    {
                                        // The instrument's coupling string is shown unchanged.
                                        CurrCouplingComboBox[itemChx] = ConsolCoupling;
                                        UI_couplingComboBox[itemChx].Text = ConsolCoupling;
                                    }
                                }
                                break;
                            case "DS_VER_GET_BW":
                                {
                                    //垂直带宽限制
                                    string ConsolBWLimit = "";
                                    string tmpFunState = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolBWLimit);
                                    // On "MeasError" only the stored bandwidth falls back to
                                    // "OFF"; the box is not changed.
                                    if (tmpFunState == "MeasError")
                                    { CurrBWLimitComboBox[itemChx] = "OFF"; }
                                    if (tmpFunState == "ok")
                                    {
                                        CurrBWLimitComboBox[itemChx] = ConsolBWLimit;
                                        UI_bwLimitComboBox[itemChx].Text = ConsolBWLimit;
                                    }
                                }

                                break;
                            case "DS_VER_GET_PROBe":
                                {
                                    //垂直倍率
                                    string ConsolRatio = "";
                                    string tmpFunState = "";
                                    string strRatio = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    // The probe ratio is parsed as a number, e.g. "10" or
                                    // "1.000000e+01", before it is matched against the ratio
                                    // table.
                                    tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(sEportLPortNum[3], out ConsolRatio);
                                    if (tmpFunState == "MeasError") { CurrRatioComboBox[itemChx] = "1X"; break; }
                                    if (tmpFunState == "ok")
                                    {
                                        strRatio = "";
                                        CurrRatioComboBox[itemChx] = ConsolRatio;
                                        // The returned index is not checked; if no table entry
                                        // matches, strRatio stays empty and the box text is
                                        // cleared.
                                        GetRatioForControlOrUI(0, ConsolRatio, out strRatio, 1);
                                        UI_ratioComboBox[itemChx].Text = strRatio;
                                    }
                                }

                                break;
                            case "DS_VER_GET_INVert":
                                {
                                    //垂直反向
                                    string ConsolInvert = "";
                                    string tmpFunState = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolInvert);
                                    // 反相1/0
                                    if (tmpFunState == "MeasError") { CurrInvertComboBox[itemChx] = "OFF"; break; }
                                    if (tmpFunState == "ok")
                                    {
                                        string strVerInvert = "";
                                        CurrInvertComboBox[itemChx] = ConsolInvert;
                                        // A value containing '0' is shown as "OFF"; anything else
                                        // is shown as "ON".
                                        if (ConsolInvert.Contains("0")) { strVerInvert = "OFF"; }
                                        else { strVerInvert = "ON"; }
                                        UI_verInvertComboBox[itemChx].Text = strVerInvert;
                                    }
                                    break;
                                }
                            case "DS_VER_GET_SCALe":
                                {
                                    //垂直幅值：显示呼应
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    string ConsolScale = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolScale);
                                    // Two-step parse: error check first, then numeric conversion;
                                    // if either fails tmpFunState is no longer "ok".
                                    if (tmpFunState == "ok") tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ConsolScale, out strFinal);
                                    // This Invoke is reached from inside the outer Invoke, already
                                    // on the UI thread, so it runs inline.
                                    this.Invoke(new Action(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            CurrverScaleComboBox[itemChx] = "100mV";
                                        }
                                        else if (tmpFunState == "ok")
                                        {
                                            string controlRetStr = "";
                                            CurrverScaleComboBox[itemChx] = strFinal;
                                            // TrigRefScale holds one value for the whole form, so
                                            // the last channel whose scale reply is handled sets
                                            // it.
                                            TrigRefScale = Convert.ToDouble(strFinal);
                                            // The ratio is read back from the box, so it reflects
                                            // this reply's PROBe entry only if that entry was
                                            // handled earlier in the loop.
                                            CurrRatioComboBox[itemChx] = UI_ratioComboBox[itemChx].Text;
                                            // Maps the instrument scale to the UI label using the
                                            // tables for this channel's impedance and ratio; if
                                            // nothing matches, controlRetStr stays empty and that
                                            // is what the box shows.
                                            GetVerScaleForControlOrUI(CurrImpInputComboBox[itemChx], CurrRatioComboBox[itemChx], 0, strFinal, out controlRetStr, 1);
                                            UI_verScaleComboBox[itemChx].Text = controlRetStr;
                                            VerScaleChangeRefreshUIControls(itemChx, 0);
                                            VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                        }
                                    }));
                                    break;
                                }
                            case "DS_VER_GET_OFFSET":
                                {
                                    //垂直偏移：显示呼应
                                    string strFinal = "";
                                    string tmpFunState = "";
                                    string ConsolOffset = "";
                                    int itemChx = Convert.ToInt16(sEportLPortNum[2].Replace("CH", "")) - 1;//item0开始
                                    tmpFunState = InstrumentCovert.MeasDataToCheckError(sEportLPortNum[3], out ConsolOffset);
                                    // Offset follows the same two-step parse as the scale.
                                    if (tmpFunState == "ok") tmpFunState = InstrumentCovert.MeasDataToDoubleRetString(ConsolOffset, out strFinal);
                                    this.Invoke(new Action(() =>
                                    {
                                        if (tmpFunState == "MeasError")
                                        {
                                            // On "MeasError" the stored offset resets to "0V" and
                                            // the roll value to 0, but the offset text box is not
                                            // changed.
                                            CurrverOffsetComboBox[itemChx] = "0V";
                                            CurrVerRollValue[itemChx] = 0.0f;
                                        }
                                        if (tmpFunState == "ok")
                                        {
                                            // The text box shows the offset formatted by
                                            // MeasDataToG3Unit with a "V" unit, while
                                            // CurrVerRollValue keeps the raw number.
                                            UI_verOffsetTextBox[itemChx].Text = InstrumentCovert.MeasDataToG3Unit(Convert.ToDouble(strFinal), "V");
                                            CurrVerRollValue[itemChx] = (float)Convert.ToDouble(strFinal);
                                            VerScaleAndOffsetChangeRefreshTrigUIControls(itemChx, 0);
                                        }
                                        // Runs for every outcome, "MeasError" included, using
                                        // whatever the scale and offset boxes currently show.
                                        VerScaleChanged(UI_verScaleComboBox[itemChx].Text, UI_verOffsetTextBox[itemChx].Text);
                                    }));
                                    break;
                                }
                            default: break;
                        }
                    }
                }));
            };
            MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// 用于水平时基信息获取且写入左侧参数栏显示；
        /// 0：通过控制信息-1/0,获取UI控件值，返回需要设置的控制器值；
        /// 1：通过获取的功能数值、功能单位(索引 ),返回UI控件信息，返回需要设置的UI的Index,此时默认control值返回与ui look一样；
        /// 2：通过控制信息(常量,变量), 返回UI控件值，返回需要设置的control值（保持和UI index一样）；
        /// 3：通过获取的（描述符或（功能单位，功能描述符）),返回需要设置的UI的Index;
        /// 4：通过获取的描述符,返回对应的控制器值及Index;
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cmdResult"></param>
        /// <param name="UIResult"></param>
        /// <param name="controlOrUIPara"></param>
        /// <param name="fun"></param>
        /// <returns></returns>
        private int GetHorScaleForControlOrUI(int index, string cmdResult, string UIResult, out string controlOrUIPara, int fun)
        {
            // Looks up the horizontal timebase in two index-paired tables from
            // GetHorScaleTimeBase, instrument values and UI labels; fun picks the direction, the
            // matched index is returned, and -1 means no match or an unknown fun.
            controlOrUIPara = "";
            string[] ConsolHorScale = new string[0];
            string[] UIHorScale = new string[0];
            GetHorScaleTimeBase(out ConsolHorScale, out UIHorScale);
            // fun 0 uses index directly, so it must be inside the table bounds.
            if (fun == 0) { controlOrUIPara = ConsolHorScale[index]; return index; }

            if (fun == 1)
            {
                string tmpM = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out tmpM) == "ok")
                {
                    for (int i = 0; i < ConsolHorScale.Count(); i++)
                    {
                        // Compares parsed doubles for exact equality, so "5e-6" and "0.000005"
                        // both match an entry that parses to the same double, while a value that
                        // differs only by rounding matches nothing.
                        if (Convert.ToDouble(tmpM) == Convert.ToDouble(ConsolHorScale[i])) { controlOrUIPara = UIHorScale[i]; return i; }
                    }
                }
            }

            if (fun == 2)
            {
                string tmpM = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out tmpM) == "ok")
                {
                    for (int i = 0; i < ConsolHorScale.Count(); i++)
                    {
                        if (Convert.ToDouble(tmpM) == Convert.ToDouble(ConsolHorScale[i])) { controlOrUIPara = ConsolHorScale[i]; return i; }
                    }
                }
            }

            if (fun == 3)
            {
                string StrJudge = "";
                // fun 3 and fun 4 first strip the UI string through MeasDataToCheckError; a
                // non-"ok" status returns -1.
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out StrJudge) == "ok")
                {
                    for (int i = 0; i < UIHorScale.Count(); i++)
                    {
                        // Substring match in table order, so the first label contained in StrJudge
                        // wins; if one label is contained in a later one, the earlier label is
                        // returned.
                        if (StrJudge.Contains(UIHorScale[i])) { controlOrUIPara = UIHorScale[i]; return i; }
                    }
                }
            }

            if (fun == 4)
            {
                string StrJudge = "";
                if (InstrumentCovert.MeasDataToCheckError(UIResult, out StrJudge) == "ok")
                {
                    for (int i = 0; i < UIHorScale.Count(); i++)
                    {
                        // Same search as fun 3, but the output is the instrument value at the
                        // matched index.
                        if (StrJudge.Contains(UIHorScale[i])) { controlOrUIPara = ConsolHorScale[i]; return i; }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 用于探头倍率获取且写入左侧参数栏显示；
        /// 0：通过控制信息-1/0,获取UI控件值，返回需要设置的控制器值；
        /// 1：通过返回的浮点数匹配ui component；
        /// 2：通过UI控件值, 返回需要设置的control值（保持和UI index一样）；
        /// </summary>
        private int GetRatioForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // Two 21-entry tables paired by index, instrument values 0.01 to 50000 and their "nX"
            // labels; fun 0 returns a value by index, fun 1 maps a number to a label, fun 2 maps a
            // label to a value, and -1 means no match.
            controlOrUIPara = "";
            string[] ConsolDed = { "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500", "1000", "2000", "5000", "10000", "20000", "50000" };
            string[] ConsolBox = { "0.01X", "0.02X", "0.05X", "0.1X", "0.2X", "0.5X", "1X", "2X", "5X", "10X", "20X", "50X", "100X", "200X", "500X", "1000X", "2000X", "5000X", "10000X", "20000X", "50000X" };
            // index must be 0 to 20.
            if (fun == 0) { controlOrUIPara = ConsolDed[index]; return index; }

            if (fun == 1)
            {
                for (int i = 0; i < ConsolDed.Count(); i++)
                {
                    if (Convert.ToDouble(cmdResult) - Convert.ToDouble(ConsolDed[i]) <= 0.00000000001)
                    { controlOrUIPara = ConsolBox[i]; return i; }//查询好的这就是UI的（输出UI）。
                }
            }
            else
                if (fun == 2)
            {
                for (int i = 0; i < ConsolDed.Count(); i++)
                {
                    // Exact label match, e.g. "10X" gives "10" and returns 9; lowercase or spaced
                    // labels do not match.
                    if (cmdResult == ConsolBox[i])
                    { controlOrUIPara = ConsolDed[i]; return i; }//UI得到制定倍率设置的（输出 Control）。
                }
            }
            return -1;
        }
        /// <summary>
        ///用于阻抗匹配调用和显示
        /// 0：通过控制信息-1/0,获取UI控件值，返回需要设置的控制器值；
        /// 1：通过返回值判断，返回对应的UI显示值；
        /// </summary>
        private void GetImpInputForControlOrUI(int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // fun 0 maps index 0 to "OMEG" and 1 to "FIFT"; fun 1 maps any reply containing one of
            // those codes to "1MΩ" or "50Ω", so "FIFTy" gives "50Ω"; an unmatched reply leaves the
            // output empty, and nothing is returned to report that.
            controlOrUIPara = "";
            string[] ConsolVer = { "OMEG", "FIFT" };
            string[] UIVer = { "1MΩ", "50Ω" };

            if (fun == 0) { controlOrUIPara = ConsolVer[index]; }
            else
                if (fun == 1)
            {
                //fun==1 处理函数输入
                for (int i = 0; i < ConsolVer.Count(); i++)
                {
                    if (cmdResult.Contains(ConsolVer[i]))
                    { controlOrUIPara = UIVer[i]; break; }
                }
            }
        }

        /// <summary>
        /// 用于垂直幅值获取且写入左侧参数栏显示；
        /// 0：通过控制信息-1/0,获取UI控件值，返回需要设置的控制器值；
        /// 1：通过获取的功能数值、功能单位(索引 ),返回UI控件信息，返回需要设置的UI的Index,此时默认control值返回与ui look一样；
        /// 2：通过UI控件值，返回需要设置的控制器值；
        /// </summary>
        private int GetVerScaleForControlOrUI(string imp, string ratio, int index, string cmdResult, out string controlOrUIPara, int fun)
        {
            // Vertical-scale tables depend on impedance and probe ratio through
            // ImpChangeRefreshScale; fun 0 returns a value by index, fun 1 maps an instrument
            // value to a UI label, fun 2 maps a UI label to an instrument value, and -1 means no
            // match.
            controlOrUIPara = "";
            string[] ConsolVerScale = new string[0], UIVerScale = new string[0];
            ImpChangeRefreshScale(imp, ratio, out ConsolVerScale, out UIVerScale);

            if (fun == 0) { controlOrUIPara = ConsolVerScale[index]; return index; }
            else if (fun == 1)
            {
                for (int i = 0; i < ConsolVerScale.Count(); i++)
                {
                    // Substring match in table order: the first entry contained in cmdResult wins,
                    // so any entry that is a substring of a later one takes precedence.
                    if (cmdResult.Contains(ConsolVerScale[i]))
                    { controlOrUIPara = UIVerScale[i]; return i; }
                }
            }
            else if (fun == 2)
            {
                for (int i = 0; i < ConsolVerScale.Count(); i++)
                {
                    if (cmdResult.Contains(UIVerScale[i]))
                    { controlOrUIPara = ConsolVerScale[i]; return i; }
                }
            }
            return -1;
        }

        /// <summary>
        /// 求触发偏移范围及步进
        /// </summary>
        /// <param name="imp"></param>
        /// <param name="scale"></param>
        /// <param name="ratio"></param>
        /// <param name="offset"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="step"></param>
        private void getTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            // All outputs stay 0 when either lookup fails; only a console message records the
            // failure.
            max = 0;
            min = 0;
            step = 0;
            double MultiVersion = 0.2;
            string strtmp;
            // scale is a UI label; fun 2 turns it into the instrument value in strtmp and returns
            // its table index, which selects a case below.
            int vScale = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out strtmp, 2);
            if (vScale == -1)
            {
                System.Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }
            string ConsolRatio;
            int indexRatioControl;
            // ratio must be a label such as "10X"; fun 2 returns its numeric value, e.g. "10".
            indexRatioControl = GetRatioForControlOrUI(0, ratio, out ConsolRatio, 2);
            if (indexRatioControl == -1)
            {
                System.Console.WriteLine("Error: get ConsolRatio!");
                return;
            }
            double doubleConsolScale = Convert.ToDouble(strtmp);
            double doubleRatio = Convert.ToDouble(ConsolRatio);
            //STEP = 0.2*SCALE*RATIO;
            //阻抗
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                //50欧
                switch (vScale)
                {
                    // Every case uses the same formula, step = 0.2 × scale × ratio, e.g. scale 0.1
                    // with ratio 10 gives a step of 0.2; scale indexes outside 0 to 9 leave step
                    // at 0.
                    case 0: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 1: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 2: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 3: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 4: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 5: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 6: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 7: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 8: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 9: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                }
                // 5 × (1/0.2) × step works out to 5 × scale × ratio, so with step 0.2 and offset 1
                // the range is max = 5 − 1 = 4 and min = −5 − 1 = −6; a zero step gives max = min
                // = −offset.
                max = 5 * (1 / MultiVersion) * step - offset;
                min = -5 * (1 / MultiVersion) * step - offset;
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                //1M欧 
                switch (vScale)
                {
                    // Same formula as the 50Ω branch, but this table accepts scale indexes 0 to
                    // 12.
                    case 0: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 1: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 2: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 3: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 4: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 5: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 6: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 7: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 8: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 9: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 10: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 11: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                    case 12: step = MultiVersion * doubleConsolScale * doubleRatio; break;
                }
                // Same range formula as the 50Ω branch.
                max = 5 * (1 / MultiVersion) * step - offset;
                min = -5 * (1 / MultiVersion) * step - offset;
            }
        }


    }
}

/*
 * Drives an oscilloscope panel from a Windows form. It builds ';'-separated instrument queries and
 * wraps them, with the form's factory, session and describe values, into a MessagePack dictionary.
 * MessageContext sends each request to the ebox chosen by DM. Replies come back as lists of
 * ';'-separated strings and are parsed on the UI thread through Invoke, which sets the channel
 * switches, offset boxes and knob ranges. A channel-state reply can trigger a follow-up batch of
 * vertical queries, and the offset reply in that batch recomputes offset limits from the paired
 * instrument/UI scale and ratio tables. Other helpers set up the waveform and XY screens and start
 * or stop the wave stream.
 */
using System;
using System.Windows.Forms;
using LBSoft.IndustrialCtrls.Knobs;
using eboxsocket.tcp;
using eboxcore.model;
using alrera.protocol;
using eboxcore.util;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;

namespace alrera
{
    public partial class TekTBS2000 : Form
    {
        /// <summary>
        /// Resets the main waveform screen for a new layout. Every point list is emptied, the axes
        /// are rescaled from para, and the point lists are attached to DSTouchScreen with their
        /// trace colours. The channel 3 and 4 lists are emptied here but not attached. Their labels
        /// are hidden, along with the math and FFT labels; RefreshAllWaveDisplay later sets the
        /// math and FFT labels from the stream flags.
        /// </summary>
        private void DSWaveDisplayInit(DSScreenPara para)
        {
            // Each x list is emptied together with its y partner, so no pair keeps points from an
            // earlier layout.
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

            this.DSTouchScreen.f_ClearAllPix();
            // The x axis runs from 0 to para.DisDataLen, so with a DisDataLen of 1000 a point at x
            // 1000 lands on the right edge. The y axis uses the shared TekTBS2Para limits, the
            // same ones DSXYDisplayInit applies to the XY screen.
            this.DSTouchScreen.f_setReXY(0, (float)para.DisDataLen, TekTBS2Para.DisYMinValue, TekTBS2Para.DisYMaxValue);
            // The grid division counts come from para and are cast to float for the screen fields.
            this.DSTouchScreen.m_SySlineNumX = (float)para.DisLineNumX; this.DSTouchScreen.m_SySlineNumY = (float)para.DisLineNumY;
            // Channel 1 goes through f_LoadOnePix and every later pair through f_AddPix, in this
            // order, all with line width 1. The lists are passed by ref, so the screen works with
            // these form-level lists that other methods in this form clear.
            this.DSTouchScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 1);
            this.DSTouchScreen.f_AddPix(ref x2, ref y2, Color.DeepSkyBlue, 1);
            // The trigger pair uses a custom orange ARGB colour. Math and FFT share MediumPurple,
            // and the four ax/bx/ay/by pairs are all white.
            this.DSTouchScreen.f_AddPix(ref trig_x5, ref trig_y5, Color.FromArgb(248, 128, 0), 1);           
            this.DSTouchScreen.f_AddPix(ref math_x6, ref math_y6, Color.MediumPurple, 1);
            this.DSTouchScreen.f_AddPix(ref fft_x7, ref fft_y7, Color.MediumPurple, 1);
            this.DSTouchScreen.f_AddPix(ref ax_x8, ref ax_y8, Color.White, 1);
            this.DSTouchScreen.f_AddPix(ref bx_x9, ref bx_y9, Color.White, 1);
            this.DSTouchScreen.f_AddPix(ref ay_x10, ref ay_y10, Color.White, 1);
            this.DSTouchScreen.f_AddPix(ref by_x11, ref by_y11, Color.White, 1);

            // Only the CH3, CH4, math and FFT label flags are switched off here; the CH1 and CH2
            // label flags keep whatever value they had.
            this.DSTouchScreen.m_SySisDispCH3Lable = false;
            this.DSTouchScreen.m_SySisDispCH4Lable = false;
            this.DSTouchScreen.m_SySisDispMathLable = false;
            this.DSTouchScreen.m_SySisDispFFTLable = false;      
        }

        /// <summary>
        /// Prepares the XY screen. It reuses the x1/y1 lists, which DSWaveDisplayInit also hands to
        /// DSTouchScreen, and sets a fixed 0 to 255 x range with the shared y limits and an 8 by 8
        /// grid. It attaches that single pair with line width 2, hides every label, and redraws the
        /// top, right and left areas.
        /// </summary>
        private void DSXYDisplayInit()
        {
            // Only x1/y1 are emptied, because they are the only pair attached to this screen.
            x1.Clear(); y1.Clear();        

            this.DSXYScreen.f_ClearAllPix();      
            this.DSXYScreen.f_setReXY(0, 255, TekTBS2Para.DisYMinValue, TekTBS2Para.DisYMaxValue);
            this.DSXYScreen.m_SySlineNumX = 8; this.DSXYScreen.m_SySlineNumY = 8;
            this.DSXYScreen.f_LoadOnePix(ref x1, ref y1, Color.Yellow, 2);          
            this.DSXYScreen.m_SySisDispCH1Lable = false;
            this.DSXYScreen.m_SySisDispCH2Lable = false;
            this.DSXYScreen.m_SySisDispCH3Lable = false;
            this.DSXYScreen.m_SySisDispCH4Lable = false;
            this.DSXYScreen.m_SySisDispMathLable = false;
            this.DSXYScreen.m_SySisDispFFTLable = false;
            // Both trigger marker labels are hidden here as well, which the waveform screen setup
            // does not do.
            this.DSXYScreen.m_SySisDispHorTrigLable = false;
            this.DSXYScreen.m_SySisDispVerTrigLable = false;

            // The three area refreshes run after all label flags are cleared, so the redrawn areas
            // use the cleared flags.
            this.DSXYScreen.f_Top_Refresh();
            this.DSXYScreen.f_Right_Refresh();
            this.DSXYScreen.f_Left_Refresh();
        }

        /// <summary>
        /// Empties the channel 1 to 4 point lists and redraws DSTouchScreen's graph area. The
        /// trigger, math, FFT and ax/bx/ay/by lists keep their points.
        /// </summary>
        private void DisplayClearWaveDate()
        {
            x1.Clear(); y1.Clear();
            x2.Clear(); y2.Clear();
            x3.Clear(); y3.Clear();
            x4.Clear(); y4.Clear();

            this.DSTouchScreen.f_Graph_Refresh();
        }
        /// <summary>
        /// Sends one query string, which may hold several ';'-separated commands, and handles the
        /// reply on the UI thread. DS_GET_CHAN lines update the channel switches and, for a channel
        /// that is on, start VerChangeToRefreshUIcontrol. The whole reply list, those lines
        /// included, is then passed to processDGMessageFromScpi. Nothing is sent when
        /// InstrumentCovert.CheckEboxVaild fails, and a null reply is ignored.
        /// </summary>
        private void GetDSProperty(string function)
        {
            string cmd = function;
            if (!InstrumentCovert.CheckEboxVaild())
                return;

            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_CMD, GetCmdObject(cmd), isBack: true);
            // The Response handler is attached before Send, so the reply is handled by this
            // callback rather than by the method's return.
            reqMessage.Response += resp =>
            {              
                if (resp != null)
                {                                                          
                    // The payload is a MessagePack list of strings. Each entry is read as
                    // ';'-separated fields: [0] a status, [1] the command name, [2] the source
                    // such as CH1, and [3] the data text.
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);                    
                    // Invoke runs the update on the UI thread and blocks the calling thread until
                    // it finishes. The touch screen is disabled while the switches change and
                    // enabled again after the loop.
                    Invoke(new Action(() =>
                    {
                        DisEnableDSTouchScreen();
                        for (int i = 0; i < list.Count(); i++)
                        {
                            string[] strs = list[i].Split(';');
                            // An entry is handled only when field 0 contains "0" and field 3,
                            // upper-cased, does not contain ERROR; other entries are skipped
                            // without any message.
                            if (strs[0].Contains("0"))
                            {
                                if (!strs[3].ToUpper().Contains("ERROR"))
                                {
                                    switch (strs[1])
                                    {
                                        case "DS_GET_CHAN":
                                        {
                                            string meas = "";
                                            string chinfo = "";
                                            // The channel number is taken from the source text:
                                            // "CH2" becomes "2", and 2 - 1 gives index 1 into
                                            // CurrSwitchButtonStatue and UI_switchbutton.
                                            int index = Convert.ToInt16(strs[2].Replace("CH", "")) - 1;

                                            // MeasDataToCheckError returns a status text and puts
                                            // the value in meas. "MeasError" forces the switch
                                            // off, and "ok" sets it from whether meas contains
                                            // "1". Any other status leaves the switch as it was.
                                            chinfo = InstrumentCovert.MeasDataToCheckError(strs[3], out meas);
                                            if (chinfo == "MeasError")
                                            {
                                                CurrSwitchButtonStatue[index] = false;
                                                UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                            }
                                            if (chinfo == "ok")
                                            {
                                                if (meas.Contains("1"))
                                                {
                                                    CurrSwitchButtonStatue[index] = true;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                else
                                                {
                                                    CurrSwitchButtonStatue[index] = false;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                // Only a channel found on leads to the follow-up
                                                // vertical query batch, and that batch targets the
                                                // channel held in setVerChan.
                                                if (CurrSwitchButtonStatue[index])
                                                {
                                                    VerChangeToRefreshUIcontrol(index);
                                                }
                                            }
                                        }
                                        break;
                                    }//switch(strs[1]) 
                                }//if(!strs[3].ToUpper().Contains("ERROR"))
                            }// if (strs[0].Contains("0"))
                        } //for
                        EnableDSTouchScreen();
                        // the other replies (time base, offsets, scales) reach their applier
                        processDGMessageFromScpi(list);
                    }));                   
                }// if (resp != null)
            };

            MessageContext.Instance.Send(reqMessage);

        }
        /// <summary>
        /// Sends the CH1 and CH2 vertical scale and offset queries together in one request, behind
        /// the same ebox check as the other senders.
        /// </summary>
        private void GetDS_Scale_Offset_ForMathThreshold()
        {
            string string1 = "DS_VER_GET_SCALe,CH1;DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH1;DS_VER_GET_OFFSET,CH2;";
            string cmd = string1;
            if (!InstrumentCovert.CheckEboxVaild())
                return;

            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_CMD, GetCmdObject(cmd), isBack: true);
            reqMessage.Response += resp =>
            {
                if (resp != null)
                {
                   
                }// if (resp != null)
            };

            MessageContext.Instance.Send(reqMessage);
        }
        /// <summary>
        /// Joins function and source with a comma, so "DS_HOR_GET_SCALe" and "1" give
        /// "DS_HOR_GET_SCALe,1". The result goes through the single-argument overload, so its reply
        /// gets the same handling.
        /// </summary>
        private void GetDSProperty(string function, string source)
        {
            string cmd = function + "," + source;
            GetDSProperty(cmd);
        }

        /// <summary>
        /// Queries one channel's on/off state and applies DS_GET_CHAN replies the same way
        /// GetDSProperty does. Unlike GetDSProperty, it does not disable the touch screen around
        /// the update and does not pass the reply list to processDGMessageFromScpi, so reply
        /// entries with other command names are not acted on.
        /// </summary>
        private void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            string cmd = function + "," + source;

            if (!InstrumentCovert.CheckEboxVaild())
                return;

            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_CMD, GetCmdObject(cmd), isBack: true);
            reqMessage.Response += resp =>
            {
                if (resp != null)
                {
                    // The reply uses the same list-of-strings layout and field positions as the
                    // one GetDSProperty parses.
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);                   
                    Invoke(new Action(() =>
                    {
                        for (int i = 0; i < list.Count(); i++)
                        {
                            string[] strs = list[i].Split(';');
                            if (strs[0].Contains("0"))
                            {
                                if (!strs[3].ToUpper().Contains("ERROR"))
                                {
                                    switch (strs[1])
                                    {
                                        case "DS_GET_CHAN":
                                            {
                                                string meas = "";
                                                string chinfo = "";
                                                // For "CH1" the index is 0. The text left after
                                                // removing "CH" must parse as a number for
                                                // Convert.ToInt16, and this runs inside the
                                                // UI-thread delegate.
                                                int index = Convert.ToInt16(strs[2].Replace("CH", "")) - 1;

                                                chinfo = InstrumentCovert.MeasDataToCheckError(strs[3], out meas);
                                                if (chinfo == "MeasError")
                                                {
                                                    //这个命令，要测试的通道是错误的
                                                    CurrSwitchButtonStatue[index] = false;
                                                    UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                }
                                                if (chinfo == "ok")
                                                {
                                                    if (meas.Contains("1"))
                                                    {
                                                        CurrSwitchButtonStatue[index] = true;
                                                        UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                    }
                                                    else
                                                    {
                                                        CurrSwitchButtonStatue[index] = false;
                                                        UI_switchbutton[index].Checked = CurrSwitchButtonStatue[index];
                                                    }
                                                    // When the channel is on,
                                                    // VerChangeToRefreshUIcontrol sends a second
                                                    // request; a channel found off gets no further
                                                    // query.
                                                    if (CurrSwitchButtonStatue[index])
                                                    {                                                                                  
                                                        VerChangeToRefreshUIcontrol(index);
                                                    }
                                                }
                                            }
                                            break;

                                    }//switch(strs[1])
                                }//if(!strs[3].ToUpper().Contains("ERROR"))
                            } // if (strs[0].Contains("0"))
                        }// for (int i
                    }));
                }// if (resp != null)
            };

            MessageContext.Instance.Send(reqMessage);

        }
        /// <summary>
        /// Starts or stops the instrument's wave stream with one property command. With time "10",
        /// state "1", CH1 on and the rest off, the string is
        /// "Refresh,1;Time,10;CHAN1,1;CHAN2,0;CHAN3,0;CHAN4,0;MATH,0;FFT,0;LA,0", which
        /// GetCmdObject splits into nine entries. It returns -1 when the ebox check fails and 0
        /// once Send has been called; the 0 does not come from any reply.
        /// </summary>
        private int SetDSWaveRefreshCmd(string time, string state, string ch1State, string ch2State, string ch3State, string ch4State,
                string MathState, string FFTState, string LAState)
        {
            int state_ret = 0;
            string string1 = "Refresh" + "," + state + ";" + "Time" + "," + time + ";"
                             + "CHAN1" + "," + ch1State + ";" + "CHAN2" + "," + ch2State + ";"
                             + "CHAN3" + "," + ch3State + ";" + "CHAN4" + "," + ch4State + ";"
                             + "MATH" + "," + MathState + ";" + "FFT" + "," + FFTState + ";" + "LA" + "," + LAState;
            string cmd = string1;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }                      
            // This request uses MSG_METHOD_INSTRUMENT_PROPERTY, while the query senders use the
            // CMD method and SetDSProperty uses WRITE_READ.
            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_PROPERTY, GetCmdObject(cmd), isBack: true);           
            MessageContext.Instance.Send(reqMessage);        
            return state_ret;

        }
        /// <summary>
        /// Sends one raw command string with MSG_METHOD_INSTRUMENT_WRITE_READ and attaches no
        /// Response handler. It returns -1 when the ebox check fails, otherwise 0 after Send.
        /// </summary>
        private int SetDSProperty(string function)
        {
            int state_ret = 0;
            string string1 = function;
            string cmd = string1;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_WRITE_READ, GetCmdObject(cmd), isBack: true);       
            MessageContext.Instance.Send(reqMessage);       
            return state_ret;
        }
        /// <summary>
        /// Builds "function,state" and sends it the same way as the one-argument overload. The
        /// three overloads each repeat the gating and send code instead of calling each other, so a
        /// change to the method or gating has to be made in all three.
        /// </summary>
        private int SetDSProperty(string function, string state)
        {
            int state_ret = 0;
            string string1 = function + "," + state;
            string cmd = string1;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }           
            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_WRITE_READ, GetCmdObject(cmd), isBack: true);          
            MessageContext.Instance.Send(reqMessage);          
            return state_ret;
        }
        /// <summary>
        /// Builds the three-part form "function,source,state", so "X", "CH1" and "1" give
        /// "X,CH1,1". Return codes are the same: -1 without a valid ebox, 0 after sending.
        /// </summary>
        private int SetDSProperty(string function, string source, string state)
        {
            int state_ret = 0;
            string string1 = function + "," + source + "," + state;
            string cmd = string1;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }          
            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_WRITE_READ, GetCmdObject(cmd), isBack: true);         
            MessageContext.Instance.Send(reqMessage);           
            return state_ret;

        }

        /// <summary>
        /// Packs a command string into the request payload. The string is split on ';' into the
        /// CmdList entries, which go into a dictionary next to the form's factory, session and
        /// describe values under the keys Factory, Address and Describe. A trailing ';' yields an
        /// empty last entry, so "A;B;" becomes "A", "B" and "". A string with no ';' becomes a
        /// one-entry list.
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {
            var commandlist = new List<string>();
            commandlist.Clear();

            string[] sArray = cmd.Split(';');
            for (int i = 0; i < sArray.Count(); i++)
                commandlist.Add(sArray[i]);

            // The key names, and the use of string lists even for single values, define the
            // serialized payload, so changing either changes what is sent.
            var dict = new Dictionary<string, List<string>>();
            dict.Add("Factory", new List<string>() { factory });
            dict.Add("Address", new List<string>() { session });
            dict.Add("Describe", new List<string>() { describe });
            dict.Add("CmdList", commandlist);

            // MsgPackUtils.Serialize produces the byte array that every request built in this form
            // hands to TCPMessage.ReqMessageEbox.
            return MsgPackUtils.Serialize(dict);

        }

        /// <summary>
        /// Handles the mouse wheel over the first common knob, but only while EventStatusEnable is
        /// 1. A positive Delta lowers CommonKnobsRollValue[0] by 0.1 and any other Delta raises it;
        /// the value is then clamped to the range -100 to 100. For example, 99.95 scrolled down
        /// becomes 100.05 and is clamped to 100.
        /// </summary>
        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if ((sender == UI_commonlbKnob[0]) && (EventStatusEnable == 1))
            {
                // A Delta of 0 falls into the else branch and counts as a step up.
                if (args.Delta > 0)
                    CommonKnobsRollValue[0] -= 0.1f;
                else
                    CommonKnobsRollValue[0] += 0.1f;
                
                // Repeated 0.1f steps accumulate float rounding, so the value can sit slightly off
                // exact tenths; the two clamps still pin it at the limits.
                if (CommonKnobsRollValue[0] >= 100) CommonKnobsRollValue[0] = 100;
                if (CommonKnobsRollValue[0] <= -100) CommonKnobsRollValue[0] = -100;
                string str = string.Format("{0:F2}", Convert.ToDouble(CommonKnobsRollValue[0]));
            }          
        }

        /// <summary>
        /// Clears the channel 1 to 4 traces and sets the math and FFT label flags from the stream
        /// flags. It runs on the UI thread through Invoke, so it can be called from network
        /// callbacks. A flag counts as on when its text contains "1". Only the graph and left areas
        /// are redrawn.
        /// </summary>
        private void RefreshAllWaveDisplay(string  math,string fft,string la)
        {
            Invoke(new Action(() =>
            {
                x1.Clear(); y1.Clear();
                x2.Clear(); y2.Clear();
                x3.Clear(); y3.Clear();
                x4.Clear(); y4.Clear();
                if (math.Contains("1")) DSTouchScreen.m_SySisDispMathLable = true; else DSTouchScreen.m_SySisDispMathLable = false;
                if (fft.Contains("1")) DSTouchScreen.m_SySisDispFFTLable = true; else DSTouchScreen.m_SySisDispFFTLable = false;                             
                DSTouchScreen.f_Graph_Refresh();
                DSTouchScreen.f_Left_Refresh();
            }));

        }
        /// <summary>
        /// Restarts the wave stream for the current channel switches. CH1 and CH2 are sent as "1"
        /// or "0" from UI_switchbutton[0] and [1], and CH3 and CH4 always as "0". The display is
        /// cleared before the start command is sent. With both channels on and math "1", the
        /// command is "Refresh,1;Time,10;CHAN1,1;CHAN2,1;CHAN3,0;CHAN4,0;MATH,1;FFT,0;LA,0".
        /// </summary>
        private void SetBeginDSWaveDisplayPara(string math, string fft,string la)
        {
           
                string ch1 = "";
                string ch2 = "";

            // The channel flags are read from the switch buttons, which the DS_GET_CHAN reply
            // handlers keep matched to the instrument.
            if (UI_switchbutton[0].Checked) ch1 = "1"; else ch1 = "0";
            if (UI_switchbutton[1].Checked) ch2 = "1"; else ch2 = "0";        
            RefreshAllWaveDisplay(math, fft, la);
            SetDSWaveRefreshCmd("10", "1", ch1, ch2, "0", "0", math, fft, la);                   
            
            

        }
        /// <summary>
        /// Stops the stream: state "0", time "20", and every source sent as "0".
        /// </summary>
        private void SetEndDSWaveDisplayPara()
        {           
            SetDSWaveRefreshCmd("20", "0", "0", "0", "0", "0", "0", "0", "0");
        }

        
        /// <summary>
        /// Asks for the horizontal scale. The reply is not DS_GET_CHAN, so GetDSProperty passes it
        /// on to processDGMessageFromScpi.
        /// </summary>
        private void AutoChangeHorTimeBase()
        {
            GetDSProperty("DS_HOR_GET_SCALe", "1");
        }
        /// <summary>
        /// Queries CH1 and CH2 in two separate requests, so their replies can arrive in either
        /// order, and each channel that is on starts its own VerChangeToRefreshUIcontrol batch.
        /// </summary>
        private void AutoChangeVerChannel()
        {
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH1");
            GetDSChanStateRefreshVerProperty("DS_GET_CHAN", "CH2");
        }
        
        /// <summary>
        /// Reads back the vertical setup of the channel held in setVerChan as one batch of seven
        /// queries, then applies the reply on the UI thread. The channel-state reply updates the
        /// switch and restarts the wave stream with math, FFT and LA off. The offset reply fills
        /// the offset box and, for channels 1 and 2, recomputes the offset bar limits.
        /// </summary>
        private void VerChangeToRefreshUIcontrol(int index)
        {
            string cmdResult = "";
            // With setVerChan "2" the batch is
            // "DS_GET_CHAN,CH2;DS_VER_GET_COUP,CH2;...;DS_VER_GET_OFFSET,CH2;". That is seven
            // commands, plus the empty entry the trailing ';' produces in GetCmdObject.
            cmdResult += "DS_GET_CHAN" + ",CH" + setVerChan + ";";
            cmdResult += "DS_VER_GET_COUP" + ",CH" + setVerChan + ";";
            cmdResult += "DS_VER_GET_BW" + ",CH" + setVerChan + ";";
            cmdResult += "DS_VER_GET_PROBe" + ",CH" + setVerChan + ";";
            cmdResult += "DS_VER_GET_INVert" + ",CH" + setVerChan + ";";
            cmdResult += "DS_VER_GET_SCALe" + ",CH" + setVerChan + ";";
            cmdResult += "DS_VER_GET_OFFSET" + ",CH" + setVerChan + ";";
            string cmd = cmdResult;
            #region        
            if (cmdResult == "")
                return;

            if (!InstrumentCovert.CheckEboxVaild())
                return;

            // The touch screen is disabled before sending and enabled as soon as the callback
            // fires, even for a null reply. It is disabled again while the UI-thread handler runs.
            DisEnableDSTouchScreen();

            TCPMessage reqMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), SocketConst.MSG_METHOD_INSTRUMENT_CMD, GetCmdObject(cmd), isBack: true);
            reqMessage.Response += resp =>
            {           
                EnableDSTouchScreen();
                if (resp != null)
                {
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);

                    Invoke(new Action(() =>
                    {
                        DisEnableDSTouchScreen();
                        for (int i = 0; i < list.Count(); i++)
                        {
                            string[] strs = list[i].Split(';');
                            if (strs[0].Contains("0"))
                            {
                                if (!strs[3].ToUpper().Contains("ERROR"))
                                {
                                    switch (strs[1])
                                    {
                                        case "DS_GET_CHAN":
                                            {
                                                string meas = "";
                                                string chinfo = "";
                                                int chanIndex = Convert.ToInt16(strs[2].Replace("CH", "")) - 1;

                                                chinfo = InstrumentCovert.MeasDataToCheckError(strs[3], out meas);
                                                if (chinfo == "MeasError")
                                                {
                                                    //这个命令，要测试的通道是错误的
                                                    CurrSwitchButtonStatue[chanIndex] = false;
                                                    UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                }
                                                if (chinfo == "ok")
                                                {
                                                    if (meas.Contains("1"))
                                                    {
                                                        CurrSwitchButtonStatue[chanIndex] = true;
                                                        UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                    }
                                                    else
                                                    {
                                                        CurrSwitchButtonStatue[chanIndex] = false;
                                                        UI_switchbutton[chanIndex].Checked = CurrSwitchButtonStatue[chanIndex];
                                                    }
                                                    // the stream follows the channels the scope shows (as processVerMessageFromScpi does)
                                                    SetBeginDSWaveDisplayPara("0", "0", "0");
                                                }
                                            }
                                            break;

                                        case "DS_VER_GET_COUP":
                                            {
                                             
                                            }
                                            break;

                                        case "DS_VER_GET_BW":
                                            {
                                              
                                            }
                                            break;

                                        case "DS_VER_GET_PROBe":
                                            {
                                                string meas = "";
                                                string chinfo = "";

                                                chinfo = InstrumentCovert.MeasDataToCheckError(strs[3], out meas);
                                                switch (setVerChan)
                                                {
                                                    case "1":
                                                        {
                                                            if (chinfo == "ok")
                                                            {
                                                            }
                                                        }
                                                        break;

                                                    case "2":
                                                        {
                                                        }
                                                        break;

                                                    case "3":
                                                        {
                                                        }
                                                        break;

                                                    case "4":
                                                        {
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case "DS_VER_GET_INVert":
                                            {
                                                string meas = "";
                                                string chinfo = "";
                                                chinfo = InstrumentCovert.MeasDataToCheckError(strs[3], out meas);
                                                switch (setVerChan)
                                                {
                                                    case "1":
                                                        {

                                                        }
                                                        break;

                                                    case "2":
                                                        {
                                                        }
                                                        break;

                                                    case "3":
                                                        {
                                                        }
                                                        break;

                                                    case "4":
                                                        {
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case "DS_VER_GET_SCALe":
                                            {

                                            }
                                            break;

                                        // indexChan comes from the reply's source field. CH1 and
                                        // CH2 get the full limit update; CH3 and CH4 only get
                                        // their text box filled.
                                        case "DS_VER_GET_OFFSET":
                                            {
                                                string meas = "";
                                                string chinfo = "";
                                                int indexChan = Convert.ToInt16(strs[2].Replace("CH", "")) - 1;
                                                int indexScaleControl = 0;
                                                int indexScaleUI = 0;
                                                // MeasDataToDoubleRetString puts the numeric text in
                                                // meas and returns "ok" on success; any other status
                                                // skips the whole offset update.
                                                chinfo = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out meas);
                                                if (chinfo == "ok")
                                                {                                              
                                                    switch (indexChan)
                                                    {
                                                        case 0:
                                                            {
                                                                // The offset box shows the instrument's value as
                                                                // returned, before any range is recomputed.
                                                                UI_verOffsetTextBox[indexChan].Text = meas;
                                                                
                                                                // The UI scale text must map to an instrument value;
                                                                // getVerOffsetRange takes the UI text itself.
                                                                indexScaleControl = GetVerScaleForControlOrUI(UI_impInputComboBox[indexChan].Text, UI_ratioComboBox[indexChan].Text,
                                                                           0, UI_verScaleComboBox[indexChan].Text, out CurrverScaleComboBox[indexChan], 2);
                                                                // -1 means the UI scale text was not found in the
                                                                // table for this impedance and probe ratio. The
                                                                // break leaves the indexChan switch, so the bar and
                                                                // trigger offset keep their previous limits.
                                                                if (indexScaleControl == -1)
                                                                {
                                                                    Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                                                                    break;
                                                                }
                                                                // getVerOffsetRange resolves the same UI texts
                                                                // again. maxOffset, minOffset and stepOffset stay 0
                                                                // if the ratio text is not a known UI ratio or the
                                                                // scale index falls outside the bands that method
                                                                // covers.
                                                                getVerOffsetRange(UI_impInputComboBox[indexChan].Text, UI_verScaleComboBox[indexChan].Text, UI_ratioComboBox[indexChan].Text,
                                                                             out double maxOffset, out double minOffset, out double stepOffset);
                                                                
                                                                // UI_verBarCtrl is one control shared by both
                                                                // channels, so whichever offset reply is processed
                                                                // last sets its limits.
                                                                UI_verBarCtrl.MaxValue = (float)maxOffset;
                                                                UI_verBarCtrl.MinValue = (float)minOffset;
                                                                UI_verBarCtrl.StepValue = (float)stepOffset;

                                                                ControlVerOffsetAndTrigOffset(indexChan, Convert.ToDouble(meas), maxOffset,minOffset,stepOffset);
                                                            }
                                                            break;

                                                        case 1:
                                                            {
                                                                // Channel 2 repeats the channel 1 steps with index
                                                                // 1, and writes the resolved instrument scale into
                                                                // CurrverScaleComboBox[1].
                                                                UI_verOffsetTextBox[indexChan].Text = meas;

                                                                indexScaleControl = GetVerScaleForControlOrUI(UI_impInputComboBox[indexChan].Text, UI_ratioComboBox[indexChan].Text,
                                                                           0, UI_verScaleComboBox[indexChan].Text, out CurrverScaleComboBox[indexChan], 2);
                                                                if (indexScaleControl == -1)
                                                                {
                                                                    Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                                                                    break;
                                                                }
                                                                getVerOffsetRange(UI_impInputComboBox[indexChan].Text, UI_verScaleComboBox[indexChan].Text, UI_ratioComboBox[indexChan].Text,
                                                                             out double maxOffset, out double minOffset, out double stepOffset);
                                                                
                                                                UI_verBarCtrl.MaxValue = (float)maxOffset;
                                                                UI_verBarCtrl.MinValue = (float)minOffset;
                                                                UI_verBarCtrl.StepValue = (float)stepOffset;

                                                                ControlVerOffsetAndTrigOffset(indexChan, Convert.ToDouble(meas),maxOffset,minOffset,stepOffset);
                                                            }
                                                            break;
                                                        case 2:
                                                            {
                                                                // Channels 3 and 4 only show the offset text; no
                                                                // scale lookup or range update runs for them.
                                                                UI_verOffsetTextBox[indexChan].Text = meas;
                                                            }
                                                            break;
                                                        case 3:
                                                            {
                                                                UI_verOffsetTextBox[indexChan].Text = meas;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            break;

                                    }
                                }
                            }
                        }
                        // Re-enabled once every reply entry has been handled.
                        EnableDSTouchScreen();
                    }));                    
                }// if (resp != null)
            };

            MessageContext.Instance.Send(reqMessage);
            #endregion
        }

        /// <summary>
        /// Translates horizontal time-base values between instrument form and UI text, using the
        /// paired arrays from GetHorScaleTimeBase. fun 0 indexes directly, 1 and 2 match a numeric
        /// instrument reply, and 3 and 4 match UI text. Modes 1 and 3 give the UI string, 2 and 4
        /// the instrument string. The return value is the matched index, or -1 with an empty out
        /// string when nothing matches or fun is outside 0 to 4.
        /// </summary>
        private int GetHorScaleForControlOrUI(int index,string cmdResult,string UIResult,out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string[] controlHorScaleTimeBase;
            string[] ControlHorScaleUIstr;
            GetHorScaleTimeBase(out controlHorScaleTimeBase, out ControlHorScaleUIstr);

            // fun 0 does no lookup, and an index outside the array throws.
            if (fun == 0)
            {
                controlOrUIPara = controlHorScaleTimeBase[index];
                return index;
            }
            else if(fun == 1)
            {
                string retDouble = "";
                if (InstrumentCovert.MeasDataToDoubleRetString(cmdResult, out retDouble) == "ok")
                {
                    for (int i = 0; i < controlHorScaleTimeBase.Count(); i++)
                    {
                        // Values are compared as doubles, so "1e-3" and "0.001" match the same
                        // entry, but only an exact double match counts.
                        if (Convert.ToDouble(retDouble).Equals(Convert.ToDouble(controlHorScaleTimeBase[i])))
                        {
                            controlOrUIPara = ControlHorScaleUIstr[i];
                            return i;
                        }
                    }
                }
            }

            if(fun == 2)
            {
                string retDouble = "";
                if(InstrumentCovert.MeasDataToDoubleRetString(cmdResult,out retDouble) == "ok")
                {
                    for(int i = 0;i < controlHorScaleTimeBase.Count();i++)
                    {
                        if(Convert.ToDouble(retDouble).Equals(Convert.ToDouble(controlHorScaleTimeBase[i])))
                        {
                            controlOrUIPara = controlHorScaleTimeBase[i];
                            return i;
                        }
                    }
                }
            }

            if(fun == 3)
            {
                string retDouble = "";
                // UI text is matched with a substring test in array order, so the first entry
                // whose text is contained in the input wins.
                if(InstrumentCovert.MeasDataToCheckError(UIResult,out retDouble) == "ok")
                {
                    for(int i = 0;i < ControlHorScaleUIstr.Count();i++)
                    {
                        if(retDouble.Contains(ControlHorScaleUIstr[i]))
                        {
                            controlOrUIPara = ControlHorScaleUIstr[i];
                            return i;
                        }
                    }
                }
            }

            if(fun == 4)
            {
                string retDouble = "";
                if(InstrumentCovert.MeasDataToCheckError(UIResult,out retDouble) == "ok")
                {
                    for(int i = 0;i < ControlHorScaleUIstr.Count();i++)
                    {
                        if(retDouble.Contains(ControlHorScaleUIstr[i]))
                        {
                            // fun 4 returns the instrument time-base string paired with the
                            // matched UI entry.
                            controlOrUIPara = controlHorScaleTimeBase[i];
                            return i;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps probe ratios between ControlRatio and UIRatio. fun 0 returns ControlRatio[index],
        /// fun 1 turns an instrument ratio into its UI label, and fun 2 turns a UI label into its
        /// instrument value. Matching is exact string equality, so formatting must agree. No match
        /// returns -1 with an empty out string.
        /// </summary>
        private int GetRatioForControlOrUI(int index,string cmdResult, out string controlOrUIPara, int fun)
        {
            controlOrUIPara = "";
            string cmdResultNum = "0.001";
            if (fun == 0)
            {
                controlOrUIPara = ControlRatio[index];
                return index;
            }
            else if(fun == 1)
            {
                cmdResultNum = cmdResult;
                for(int i = 0;i < ControlRatio.Count();i++)
                {
                    if(cmdResultNum == ControlRatio[i])
                    {
                        controlOrUIPara = UIRatio[i];
                        return i;
                    }
                }
            }
            else if(fun == 2)
            {
                cmdResultNum = cmdResult;
                // The loop is bounded by ControlRatio's length but reads UIRatio, so the two
                // arrays must be the same length.
                for(int i = 0;i < ControlRatio.Count();i++)
                {
                    if(cmdResultNum == UIRatio[i])
                    {
                        controlOrUIPara = ControlRatio[i];
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Maps input impedance between the instrument tokens OMEG and FIFT and the UI labels 1MΩ
        /// and 50Ω. fun 0 returns the token at index, so only 0 or 1 are valid. fun 1 returns the
        /// label for the first token contained in cmdResult, so a reply of "FIFTy" gives "50Ω". Any
        /// other fun, or a reply holding neither token, leaves the out string empty.
        /// </summary>
        private void GetImpInputForControlOrUI(int index,string cmdResult,out string controlOrUIPara,int fun)
        {
            controlOrUIPara = "";
            string[] strsC = { "OMEG", "FIFT" };
            string[] strsU = { "1MΩ", "50Ω" };

            if(fun == 0)
            {
                controlOrUIPara = strsC[index];
            }
            else if(fun == 1)
            {
                for(int i = 0;i < strsC.Count();i++)
                {
                    if(cmdResult.Contains(strsC[i]))
                    {
                        controlOrUIPara = strsU[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps vertical scale values using the scale tables that ImpChangeRefreshScale builds for
        /// the given impedance and ratio. fun 0 returns scaleControl[index]. fun 1 converts the
        /// reply to double and back to text with the current culture, so "0.50" becomes "0.5"
        /// before the exact match, and returns the UI text. fun 2 matches UI text exactly and
        /// returns the instrument value. The result is the table index, or -1 with an empty out
        /// string.
        /// </summary>
        private int GetVerScaleForControlOrUI(string imp,string ratio,int index,string cmdResult,out string controlOrUIPara,int fun)
        {
            controlOrUIPara = "";
            string[] scaleControl;
            string[] scaleUI;

            ImpChangeRefreshScale(imp, ratio, out scaleControl, out scaleUI);

            if(fun == 0)
            {
                controlOrUIPara = scaleControl[index]; ;
                return index;
            }
            else if(fun == 1)
            {
                for (int i = 0; i < scaleControl.Count(); i++)
                {
                    if (Convert.ToDouble(cmdResult).ToString().Equals(scaleControl[i]))
                    {
                        controlOrUIPara = scaleUI[i];
                        return i;
                    }
                }
            }
            else if(fun == 2)
            {
                for(int i = 0;i < scaleControl.Count();i++)
                {
                    if(cmdResult.Equals(scaleUI[i]))
                    {
                        controlOrUIPara = scaleControl[i];
                        return i;
                    }
                }
            }

            return -1;
        }
        /// <summary>
        /// Computes trigger-level knob limits for a channel. The UI scale and ratio texts are
        /// turned into instrument numbers, and step is 0.2 × scale × ratio. The range is ±25 steps,
        /// which is ±5 × scale × ratio, shifted by -offset. Example: scale 0.5 and ratio 10 give
        /// step 1, so with offset 2 the range is -27 to 23. A failed lookup logs to the console and
        /// leaves all three outputs at 0.
        /// </summary>
        private void getTrigOffsetRange(string imp,string scale,string ratio, double offset,out double max,out double min,out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            double divition = 0.2;
            string scaleControlOrUI = "";

            int scaleIndex = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out scaleControlOrUI, 2);
            if(scaleIndex == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }

            string RaioControlOrUI = "";
            int ratioIndex = GetRatioForControlOrUI(0, ratio, out RaioControlOrUI,2);
            if(ratioIndex == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }

            double currScale = Convert.ToDouble(scaleControlOrUI);
            double currRatio = Convert.ToDouble(RaioControlOrUI);

            // Every listed index from 0 to 12 uses the same formula. An index above 12 leaves step
            // at 0, which makes max and min both equal to -offset.
            switch(scaleIndex)
            {
                case 0:
                    step = divition * currScale * currRatio;
                    break;
                case 1:
                    step = divition * currScale * currRatio;
                    break;
                case 2:
                    step = divition * currScale * currRatio;
                    break;
                case 3:
                    step = divition * currScale * currRatio;
                    break;
                case 4:
                    step = divition * currScale * currRatio;
                    break;
                case 5:
                    step = divition * currScale * currRatio;
                    break;
                case 6:
                    step = divition * currScale * currRatio;
                    break;
                case 7:
                    step = divition * currScale * currRatio;
                    break;
                case 8:
                    step = divition * currScale * currRatio;
                    break;
                case 9:
                    step = divition * currScale * currRatio;
                    break;
                case 10:
                    step = divition * currScale * currRatio;
                    break;
                case 11:
                    step = divition * currScale * currRatio;
                    break;
                case 12:
                    step = divition * currScale * currRatio;
                    break;
            }
            max = 5 * (1/ divition) * step - offset;
            min = -5 * (1 / divition) * step - offset;
        }

        /// <summary>
        /// Forwards to getTrigOffsetRange only for the UI ratio labels listed here, from 0.001X to
        /// 1000X. Any other ratio text skips the calculation and returns 0 for max, min and step.
        /// </summary>
        private void GetTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;

            switch(ratio)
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
        /// Runs on the UI thread. It copies channel chx's current scale, impedance and ratio texts
        /// into the Curr* arrays. It then computes the trigger-level range from them and the
        /// channel's CurrVerRollValue offset, applies the range to UI_tirgLevellbKnob[0], and
        /// passes channel 0's scale and offset texts to VerScaleChanged.
        /// </summary>
        private void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx,int index)
        {
            Invoke(new Action(() =>
            {             
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;

                // These starting values never reach the knob: the out parameters are always
                // assigned, so an unknown ratio gives 0 for all three.
                double maxOffset = 30;
                double minOffset = -30;
                double stepOffset = 6;

                GetTrigOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], CurrVerRollValue[chx], out maxOffset, out minOffset, out stepOffset);
                chx = 0;
                UI_tirgLevellbKnob[chx].MaxValue = (float)maxOffset;
                UI_tirgLevellbKnob[chx].MinValue = (float)minOffset;
                UI_tirgLevellbKnob[chx].StepValue = (float)stepOffset;

                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
            }));
        }

        /// <summary>
        /// Computes vertical offset limits and step for one channel. Scale and ratio UI texts are
        /// mapped to numbers, and step is 0.1 × scale × ratio. The limit is a multiple of the ratio
        /// chosen by impedance and scale index. For 50Ω it is ±1 for indexes 0 to 6 and ±4 for 7 to
        /// 9. For 1MΩ it is ±1 for 0 to 5, ±30 for 6 to 7 and ±100 for 8 to 12. Indexes outside
        /// these bands, or any other impedance text, leave all three at 0.
        /// </summary>
        private void getVerOffsetRange(string imp,string scale,string ratio,out double max,out double min,out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            double divition = 0.1;
            string scaleControlOrUI = "";
            int scaleIndex = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out scaleControlOrUI, 2);
            if(scaleIndex == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }

            string RaioControlOrUI = "";
            int ratioIndex = GetRatioForControlOrUI(0, ratio, out RaioControlOrUI, 2);
            if(ratioIndex == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }

            // Example: a scale of 0.5 at index 6 under 1MΩ with ratio 10 gives step 0.1 × 0.5 × 10
            // = 0.5 and limits of ±300.
            double currScale = Convert.ToDouble(scaleControlOrUI);
            double currRatio = Convert.ToDouble(RaioControlOrUI);

            // Both instrument tokens (FIFT, FIFTy, OMEG) and UI labels (50Ω, 1MΩ) are accepted, so
            // callers may pass either reply text or combo box text.
            if((imp == "FIFT" || imp == "FIFTy") || imp == "50Ω")
            {
                if (0 <= scaleIndex && scaleIndex <= 6)
                {
                    max = 1 * currRatio;
                    min = -1 * currRatio;
                    switch (scaleIndex)
                    {
                        case 0:
                            step = divition * currScale * currRatio;
                            break;
                        case 1:
                            step = divition * currScale * currRatio;
                            break;
                        case 2:
                            step = divition * currScale * currRatio;
                            break;
                        case 3:
                            step = divition * currScale * currRatio;
                            break;
                        case 4:
                            step = divition * currScale * currRatio;
                            break;
                        case 5:
                            step = divition * currScale * currRatio;
                            break;
                        case 6:
                            step = divition * currScale * currRatio;
                            break;
                    }
                }
                if (7 <= scaleIndex && scaleIndex <= 9)
                {
                    max = 4 * currRatio;
                    min = -4 * currRatio;
                    switch (scaleIndex)
                    {
                        case 7:
                            step = divition * currScale * currRatio;
                            break;
                        case 8:
                            step = divition * currScale * currRatio;
                            break;
                        case 9:
                            step = divition * currScale * currRatio;
                            break;
                    }
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                if (0 <= scaleIndex && scaleIndex <= 5)
                {
                    max = 1 * currRatio;
                    min = -1 * currRatio;
                    switch (scaleIndex)
                    {
                        case 0:
                            step = divition * currScale * currRatio;
                            break;
                        case 1:
                            step = divition * currScale * currRatio;
                            break;
                        case 2:
                            step = divition * currScale * currRatio;
                            break;
                        case 3:
                            step = divition * currScale * currRatio;
                            break;
                        case 4:
                            step = divition * currScale * currRatio;
                            break;
                        case 5:
                            step = divition * currScale * currRatio;
                            break;
                    }
                }
                if (6 <= scaleIndex && scaleIndex <= 7)
                {
                    max = 30 * currRatio;
                    min = -30 * currRatio;
                    switch (scaleIndex)
                    {
                        case 6:
                            step = divition * currScale * currRatio;
                            break;
                        case 7:
                            step = divition * currScale * currRatio;
                            break;
                    }
                }
                if (8 <= scaleIndex && scaleIndex <= 12)
                {
                    max = 100 * currRatio;
                    min = -100 * currRatio;
                    switch (scaleIndex)
                    {
                        case 8:
                            step = divition * currScale * currRatio;
                            break;
                        case 9:
                            step = divition * currScale * currRatio;
                            break;
                        case 10:
                            step = divition * currScale * currRatio;
                            break;
                        case 11:
                            step = divition * currScale * currRatio;
                            break;
                        case 12:
                            step = divition * currScale * currRatio;
                            break;
                    }
                }
            }
        }       
    }
}

/*
 * Sends the measurement items checked for a channel to the oscilloscope as one semicolon-joined
 * command string, then fills the matching result text boxes when the reply arrives. The trigger
 * handlers turn combo-box selections into fixed command tokens chosen by SelectedIndex and send
 * them through SetDSProperty. The trigger-level knob steps or resets CurrTrigRollValue[0], with a
 * 250-tick throttle kept in TrigRefreshtimestamp that is shared by its wheel and click handlers.
 * The remaining handlers reset the scope to defaults and rebuild the channel and time-base
 * settings one second later, show or hide the cursor panels, and rebuild the DSTouchScreen axis
 * labels from a per-division scale text and an offset text. All control updates run on the UI
 * thread, either directly in event handlers or through Invoke.
 */
using System;
using System.Web;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;

using eboxdraw;
using alrera.protocol;
using eboxsocket.tcp;
using eboxcore.util;

using eboxcore.model;
using System.Threading;
using System.Threading.Tasks;

namespace alrera
{
    public partial class TekTBS2000 : Form
    {
        #region 测量项函数
        /// <summary>
        /// chx indexes the CurrState*CheckBox arrays and must be 0 to 2 for the single-channel
        /// items to be read; chanx names the source. The method only builds and sends the request,
        /// and the reply is handled later in the Response callback.
        /// </summary>
        private void RefreshMeasureResult(int chx, String chanx)
        {
            //测量 
            RefreshStatusText("更新"+ chanx + "参数...");
            // Collects tokens of the form NAME,SOURCE; and is captured by the Invoke lambdas
            // below. Invoke runs each lambda on the UI thread and waits for it to finish, so the
            // appended text is ready when the emptiness check runs.
            string tmpStrCmd = "";

            // The match is case-sensitive and uses substrings. Any chanx containing "1" or "2"
            // counts as a channel, and only a lowercase "math" selects the math source.
            if ((chx >= 0 && chx <= 2) && (chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("math")))
            {
                // Rewrites the source into the instrument's form. For example "1" becomes "CHAN1"
                // and "math" becomes "MATH", and every token built below carries this rewritten
                // name.
                if (chanx.Contains("1") || chanx.Contains("2"))
                {
                    chanx = "CHAN" + chanx;
                }
                else
                {
                    chanx = "MATH";
                }
                // The checkbox state arrays are read inside Invoke so that they are accessed on
                // the UI thread even when this method is called from another thread.
                this.Invoke(new Action(() =>
                {
                    // The order of these checks sets the order of the tokens. With frequency and
                    // peak-to-peak checked for chx 0 and chanx "1", the string is
                    // "DS_MEAS_FREQ,CHAN1;DS_MEAS_VPP,CHAN1;".
                    if (CurrStatefreqCheckBox[chx])        tmpStrCmd += "DS_MEAS_FREQ," + chanx + ";";          //频率
                    if (CurrStateamplCheckBox[chx])        tmpStrCmd += "DS_MEAS_VAMP," + chanx + ";";          //幅度
                    if (CurrStatedutyCheckBox[chx])        tmpStrCmd += "DS_MEAS_DUTY," + chanx + ";";          //占空比
                    if (CurrStatepwidCheckBox[chx])        tmpStrCmd += "DS_MEAS_PWIDTH," + chanx + ";";        //正脉宽
                    if (CurrStatenwidCheckBox[chx])        tmpStrCmd += "DS_MEAS_NWIDTH," + chanx + ";";        //负脉宽
                    if (CurrStateriseCheckBox[chx])        tmpStrCmd += "DS_MEAS_RTIME," + chanx + ";";         //上升时间
                    if (CurrStatefallCheckBox[chx])        tmpStrCmd += "DS_MEAS_FTIME," + chanx + ";";         //下降时间
                    if (CurrStatevavgCheckBox[chx])        tmpStrCmd += "DS_MEAS_VAVG," + chanx + ";";          //平均值
                    if (CurrStatemaxCheckBox[chx])         tmpStrCmd += "DS_MEAS_MAX," + chanx + ";";           //最大值
                    if (CurrStateminCheckBox[chx])         tmpStrCmd += "DS_MEAS_MIN," + chanx + ";";           //最小值
                    if (CurrStatermsCheckBox[chx])         tmpStrCmd += "DS_MEAS_VRMS," + chanx + ";";          //RMS
                    if (CurrStatevppCheckBox[chx])         tmpStrCmd += "DS_MEAS_VPP," + chanx + ";";           //峰峰值
                }));
            }
            // This check runs on chanx after the rename above. "ch1-ch2" contains "1", so when chx
            // is 0 to 2 it first becomes "CHANch1-ch2", still contains "ch1-ch2", and gets both
            // sets of tokens.
            if (chanx.Contains("ch1-ch2"))
            {
                chanx = "CHAN1-CHAN2";
                // The delay and phase tokens carry no source name, and they are taken straight
                // from the checkboxes' Checked state instead of from a state array.
                this.Invoke(new Action(() =>
                {
                    if (UUDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_U_U;";
                    if (DDDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_D_D;";
                    if (UDDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_U_D;";
                    if (DUDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_D_U;";
                    if (UUPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_U_U;";
                    if (DDPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_D_D;";
                    if (UDPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_U_D;";
                    if (DUPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_D_U;";
                }));
            } 
     
            // If no item is checked, nothing is sent. The status text set at the top of the method
            // stays as it is.
            if (tmpStrCmd == "") return;

            // This return comes before the touch screen is disabled, so an invalid device never
            // leaves the screen disabled while waiting for a reply that will not come.
            if(eboxcore.util.InstrumentCovert.CheckEboxVaild() == false) return; //设备无效时禁止发送
             
            // 示波器忙
            DisEnableDSTouchScreen();

            
            // The Ebox Id is converted with Convert.ToInt32, which throws if the Id is not numeric
            // text. Command code 512 is used with the payload that GetCmdObject builds from the
            // joined token string.
            var message = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)512, GetCmdObject(tmpStrCmd), true);
            // The handler is attached before the Send call at the end of the method, so it is
            // already in place when the message goes out.
            message.Response += (resp) =>
            {
                // The touch screen is re-enabled before the null check, so it is released for
                // every response, including an empty one.
                this.EnableDSTouchScreen();
                   
                // A null response leaves every result box unchanged.
                if (resp != null)
                {
                    //默认结构["start;CmdName;uAddr;value","",""]
                    List<string> strRecv = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // The reply list is deserialized in the callback, and all text-box writes are
                    // moved onto the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        // Each list entry is one result, and one reply can hold results for
                        // several requested tokens.
                        for (int i = 0; i < strRecv.Count(); i++)
                        {
                            // Following the layout shown above, an entry like
                            // "0;DS_MEAS_FREQ;CHAN1;value" splits into status, command name,
                            // source and value. The entry is used only when the status field
                            // contains "0" and the value does not contain "ERROR" in any letter
                            // case.
                            string[] words = strRecv[i].Split(';');

                            //如果是返回结果
                            if (words[0].Contains("0") == true && words[3].ToUpper().Contains("ERROR") == false)
                            {   
                                // strUnit is shared by every case as the out target. After
                                // conversion it holds text that the cases parse as a number on
                                // "ok" or show as it is on "MeasError".
                                string strUnit = "";
                                // Command names that match no case are skipped without any change
                                // to the display.
                                switch (words[1])
                                {
                                    /** 测频 ***/
                                    case "DS_MEAS_FREQ":
                                        {
                                            // GetMeasResultIndex turns the source field into the
                                            // index of the frequency text box to write.
                                            int ux = GetMeasResultIndex(words[2]);
                                            // The return value is a status string. Only "ok" and
                                            // "MeasError" are handled, and any other status leaves
                                            // Text unchanged.
                                            string err_freq = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            // Tag is set before the status is tested, so it holds
                                            // the latest converted text whatever the status turns
                                            // out to be.
                                            UI_freqTextBox[ux].Tag = strUnit;
                                            if(err_freq == "MeasError")
                                            {
                                                // On a measurement error, the converted text itself
                                                // is shown instead of a number.
                                                UI_freqTextBox[ux].Text = UI_freqTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_freq == "ok")
                                            {
                                                double freq = 0;
                                                // Tag holds text, so it is parsed back into a
                                                // double. If the parse fails, the previous Text
                                                // stays on screen.
                                                if(double.TryParse(UI_freqTextBox[ux].Tag.ToString(), out freq) == true)
                                                {
                                                    UI_freqTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(freq, "Hz"); //4位有效数字; 
                                                }
                                            } 
                                            break;
                                        };


                                   /** 幅度 ***/
                                    case "DS_MEAS_VAMP":
                                        {
                                            // Amplitude uses the same Tag, error and parse steps
                                            // as frequency, and formats the value in volts.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_vamp = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_amplTextBox[ux].Tag = strUnit;
                                            if(err_vamp == "MeasError")
                                            {
                                                UI_amplTextBox[ux].Text = UI_amplTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_vamp == "ok")
                                            {
                                                double ampl = 0;
                                                if (double.TryParse(UI_amplTextBox[ux].Tag.ToString(), out ampl) == true)
                                                {
                                                    // The parsed value is passed to MeasDataToG4Unit
                                                    // with "V", the same helper used for frequency in
                                                    // hertz.
                                                    UI_amplTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(ampl, "V");
                                                }
                                            }
                                            break;
                                        };

                                    /*** 占空比 ***/
                                    case "DS_MEAS_DUTY":
                                        {
                                            // Duty cycle uses the same Tag and parse steps, but it
                                            // is formatted here instead of through the unit
                                            // helper.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_duty = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_dutyTextBox[ux].Tag = strUnit;
                                            if(err_duty == "MeasError")
                                            {
                                                UI_dutyTextBox[ux].Text = UI_dutyTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_duty == "ok")
                                            {
                                                double duty = 0;
                                                if(double.TryParse(UI_dutyTextBox[ux].Tag.ToString(), out duty) == true)
                                                {
                                                    // The value is taken as a percentage already, so
                                                    // multiplying by 1 leaves it unchanged. G4 on the
                                                    // decimal keeps four significant digits, for example
                                                    // 49.876 shows as "49.88%". A NaN or a value outside
                                                    // decimal's range throws OverflowException in the
                                                    // cast.
                                                    UI_dutyTextBox[ux].Text = ((decimal)(duty * 1)).ToString("G4") + "%";
                                                }
                                            }
                                            break; 
                                        };

                                    /* 正脉宽 */
                                    case "DS_MEAS_PWIDTH":
                                        {
                                            // Positive pulse width uses the shared pattern and
                                            // formats the value in seconds.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_pwidth = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_pwidTextBox[ux].Tag = strUnit;
                                            if(err_pwidth == "MeasError")
                                            {
                                                UI_pwidTextBox[ux].Text = UI_pwidTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_pwidth == "ok")
                                            {
                                                double pwidth = 0;
                                                if(double.TryParse(UI_pwidTextBox[ux].Tag.ToString(), out pwidth) == true)
                                                {
                                                    // Seconds are passed as the base unit, and the
                                                    // helper builds the final text from this value and
                                                    // unit.
                                                    UI_pwidTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(pwidth, "s");
                                                }
                                            }
                                            break;
                                        };

                                    /* 负脉宽 */
                                    case "DS_MEAS_NWIDTH":
                                        {
                                            // Negative pulse width uses the same steps as positive
                                            // width and writes to its own text-box array.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_nwidth = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_nwidTextBox[ux].Tag = strUnit;
                                            if(err_nwidth == "MeasError")
                                            {
                                                UI_nwidTextBox[ux].Text = UI_nwidTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_nwidth == "ok")
                                            {

                                                double nwidth = 0;
                                                if(double.TryParse(UI_nwidTextBox[ux].Tag.ToString(), out nwidth) == true)
                                                {
                                                    UI_nwidTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(nwidth, "s");
                                                }
                                            }
                                            break;
                                        };

                                    /* 上升时间 */
                                    case "DS_MEAS_RTIME":
                                        {
                                            // Rise time uses the shared pattern and formats the
                                            // value in seconds.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_rise = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_riseTextBox[ux].Tag = strUnit;
                                            if(err_rise == "MeasError")
                                            {
                                                UI_riseTextBox[ux].Text = UI_riseTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_rise == "ok")
                                            {
                                                double rise = 0;
                                                if(double.TryParse(UI_riseTextBox[ux].Tag.ToString(), out rise) == true)
                                                {
                                                    UI_riseTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(rise, "s");
                                                }
                                            }
                                            break;
                                        };

                                    /* 下降时间 */
                                    case "DS_MEAS_FTIME":
                                        {
                                            // Fall time uses the shared pattern and formats the
                                            // value in seconds.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_fall = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_fallTextBox[ux].Tag = strUnit;
                                            if (err_fall == "MeasError")
                                            {
                                                UI_fallTextBox[ux].Text = UI_fallTextBox[ux].Tag.ToString();
                                            }
                                            else if (err_fall == "ok")
                                            {
                                                double fall = 0;
                                                if (double.TryParse(UI_fallTextBox[ux].Tag.ToString(), out fall) == true)
                                                {
                                                    UI_fallTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(fall, "s");
                                                }
                                            }

                                            break;
                                        };

                                    /* 平均值 */
                                    case "DS_MEAS_VAVG":
                                        {
                                            // The mean value uses the shared pattern and formats
                                            // the value in volts.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_vavg = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_vavgTextBox[ux].Tag = strUnit;
                                            if(err_vavg == "MeasError")
                                            {
                                                UI_vavgTextBox[ux].Text = UI_vavgTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_vavg == "ok")
                                            {
                                                double ave = 0;
                                                if(double.TryParse(UI_vavgTextBox[ux].Tag.ToString(), out ave) == true)
                                                {
                                                    UI_vavgTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(ave, "V");
                                                }
                                            }
                                            break;
                                        };

                                    /* 最大值 */
                                    case "DS_MEAS_MAX":
                                        {
                                            // The maximum uses the shared pattern and formats the
                                            // value in volts.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_max = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_maxTextBox[ux].Tag = strUnit;
                                            if(err_max == "MeasError")
                                            {
                                                UI_maxTextBox[ux].Text = UI_maxTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_max == "ok")
                                            {
                                                double maxs = 0;
                                                if(double.TryParse(UI_maxTextBox[ux].Tag.ToString(), out maxs) == true)
                                                {
                                                    UI_maxTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(maxs, "V");
                                                }
                                            }
                                            break;
                                        };

                                    /* 最小值 */
                                    case "DS_MEAS_MIN":
                                        {
                                            // The minimum uses the shared pattern and formats the
                                            // value in volts.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_min = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_minTextBox[ux].Tag = strUnit;
                                            if(err_min == "MeasError")
                                            {
                                                UI_minTextBox[ux].Text = UI_minTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_min == "ok")
                                            {
                                                double mins = 0;
                                                if(double.TryParse(UI_minTextBox[ux].Tag.ToString(), out mins) == true)
                                                {
                                                    UI_minTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(mins, "V");
                                                }
                                            }
                                            break;
                                        };

                                    /* 均方根值 */
                                    case "DS_MEAS_VRMS":
                                        {
                                            // The RMS value uses the shared pattern and formats
                                            // the value in volts.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_rms = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_rmsTextBox[ux].Tag = strUnit;
                                            if(err_rms == "MeasError")
                                            {
                                                UI_rmsTextBox[ux].Text = UI_rmsTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_rms == "ok")
                                            {
                                                double rmss = 0;
                                                if(double.TryParse(UI_rmsTextBox[ux].Tag.ToString(), out rmss) == true)
                                                {
                                                    UI_rmsTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(rmss, "V");
                                                }
                                            }
                                            break;
                                        };

                                    /* 峰峰值 */
                                    case "DS_MEAS_VPP":
                                        {
                                            // Peak-to-peak uses the shared pattern and formats the
                                            // value in volts.
                                            int ux = GetMeasResultIndex(words[2]);
                                            string err_vpp = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            UI_vppTextBox[ux].Tag = strUnit;
                                            if(err_vpp == "MeasError")
                                            {
                                                UI_vppTextBox[ux].Text = UI_vppTextBox[ux].Tag.ToString();
                                            }
                                            else if(err_vpp == "ok")
                                            {
                                                double vpp = 0;
                                                if(double.TryParse(UI_vppTextBox[ux].Tag.ToString(), out vpp) == true)
                                                {
                                                    UI_vppTextBox[ux].Text = InstrumentCovert.MeasDataToG4Unit(vpp, "V"); 
                                                }
                                            }
                                            break;
                                        };

                                    /* 上升上升 */
                                    case "DS_MEAS_DELAY_U_U":
                                        {
                                            // The two-channel results have a single text box each,
                                            // so no source index is looked up and no Tag is
                                            // stored. A measurement error shows "*****" instead of
                                            // the converted text.
                                            string err_UUDelay = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_UUDelay == "MeasError")
                                            {
                                                UUDelayTextBox.Text = "*****";
                                            }
                                            else if(err_UUDelay == "ok")
                                            {
                                                double UUDelay = 0;
                                                // strUnit is already a string, so ToString returns
                                                // the same text. It is parsed directly instead of
                                                // going through a Tag.
                                                if(double.TryParse(strUnit.ToString(), out UUDelay) == true)
                                                {
                                                    UUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(UUDelay, "s");
                                                }
                                            }

                                            break;
                                        }

                                    /* 下降下降 */
                                    case "DS_MEAS_DELAY_D_D": 
                                        {
                                            string err_DDDelay = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_DDDelay == "MeasError")
                                            {
                                                // Each delay case shows the same "*****" error mark
                                                // as the rising-rising case.
                                                DDDelayTextBox.Text = "*****";
                                            }
                                            else if(err_DDDelay == "ok")
                                            {
                                                double DDDelay = 0;
                                                if(double.TryParse(strUnit.ToString(), out DDDelay) == true)
                                                {
                                                    // Delays are shown in seconds through the same
                                                    // four-digit helper as the single-channel times.
                                                    DDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(DDDelay, "s");
                                                }
                                            }

                                            break;
                                        };

                                    /* 上升下降 */
                                    case "DS_MEAS_DELAY_U_D":
                                        {
                                            string err_UDDelay = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_UDDelay == "MeasError")
                                            {
                                                // The rising-falling delay repeats the same error
                                                // and parse steps for its own text box.
                                                UDDelayTextBox.Text = "*****";
                                            }
                                            else if(err_UDDelay == "ok")
                                            {

                                                double UDDelay = 0;
                                                if(double.TryParse(strUnit.ToString(), out UDDelay) == true)
                                                {
                                                    UDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(UDDelay, "s");
                                                }
                                            }

                                            break;
                                        };

                                    /* 下降上升 */
                                    case "DS_MEAS_DELAY_D_U":
                                        {
                                            string err_DUDelay = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_DUDelay == "MeasError")
                                            {
                                                // The falling-rising delay repeats the same error
                                                // and parse steps for its own text box.
                                                DUDelayTextBox.Text = "*****";
                                            }
                                            else if(err_DUDelay == "ok")
                                            {

                                                double DUDelay = 0;
                                                if(double.TryParse(strUnit.ToString(), out DUDelay) == true)
                                                {
                                                    DUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(DUDelay, "s");
                                                }
                                            }

                                            break;
                                        };  

                                    /* 上升相位差 */
                                    case "DS_MEAS_PHASE_U_U":
                                        {
                                            // The phase cases share the delay cases' error
                                            // handling but format the value differently, as shown
                                            // below.
                                            string err_UUPhase = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_UUPhase == "MeasError")
                                            {
                                                UUPhaseTextBox.Text = "*****";
                                            }
                                            else if(err_UUPhase == "ok")
                                            {

                                                double UUPhase = 0;
                                                if(double.TryParse(strUnit.ToString(), out UUPhase) == true)
                                                {
                                                    // Phase is shown with default double formatting plus
                                                    // a degree sign, with no rounding to significant
                                                    // digits. A parsed 45.5 shows as "45.5°".
                                                    UUPhaseTextBox.Text = (UUPhase) + "°";
                                                }
                                            }

                                            break;
                                        };

                                    /* 下降相位差 */
                                    case "DS_MEAS_PHASE_D_D":
                                        {
                                            string err_DDPhase = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_DDPhase == "MeasError")
                                            {
                                                DDPhaseTextBox.Text = "*****";
                                            }
                                            else if(err_DDPhase == "ok")
                                            {

                                                double DDPhase = 0;
                                                if(double.TryParse(strUnit.ToString(), out DDPhase) == true)
                                                {
                                                    // Same formatting as the rising-rising phase:
                                                    // default double text followed by a degree sign.
                                                    DDPhaseTextBox.Text = (DDPhase) + "°";
                                                }
                                            }

                                            break;
                                        };

                                    /* 上升下降相位差 */
                                    case "DS_MEAS_PHASE_U_D":
                                        {
                                            string err_UDPhase = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_UDPhase == "MeasError")
                                            {
                                                UDPhaseTextBox.Text = "*****";
                                            }
                                            else if(err_UDPhase == "ok")
                                            {
                                                double UDPhase = 0;
                                                if(double.TryParse(strUnit.ToString(), out UDPhase) == true)
                                                {
                                                    // Same formatting as the rising-rising phase:
                                                    // default double text followed by a degree sign.
                                                    UDPhaseTextBox.Text = (UDPhase) + "°";
                                                }
                                            }

                                            break;
                                        };

                                    /* 下降上升相位差 */
                                    case "DS_MEAS_PHASE_D_U":
                                        {
                                            string err_DUPhase = InstrumentCovert.MeasDataToDoubleRetString(words[3], out strUnit);
                                            if(err_DUPhase == "MeasError")
                                            {
                                                DUPhaseTextBox.Text = "*****";
                                            }
                                            else if(err_DUPhase == "ok")
                                            {
                                                double DUPhase = 0;
                                                if(double.TryParse(strUnit.ToString(), out DUPhase) == true)
                                                {
                                                    // Same formatting as the rising-rising phase:
                                                    // default double text followed by a degree sign.
                                                    DUPhaseTextBox.Text = (DUPhase) + "°";
                                                }
                                            }
                                            break;
                                        };
                                }
                            }
                        }
                    }));
                } 
            };
            // This is the point where the request is actually sent. Everything inside the Response
            // lambda above runs later, when a reply comes back.
            MessageContext.Instance.Send(message); 
        }

        /// <summary>
        /// When the trigger-level knob gains focus, this asks the scope for the vertical offset of
        /// the channel named in the trigger-source combo text. CH1 is checked first, and a text
        /// with neither name sends nothing.
        /// </summary>
        private void Trig_lbKnob_Enter(object sender, EventArgs e)
        {
            if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
            {
                GetDSProperty("DS_VER_GET_OFFSET", "CH1");
            }
            else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
            {
                GetDSProperty("DS_VER_GET_OFFSET", "CH2");
            }
        }

        #endregion 

        #region 触发电平支持
        ///触发参数变化
        private void TrigParaChange(object sender, EventArgs args)
        {
            //触发类型 ==================> UI_trigTypeComboBox[0]
            if (sender == UI_trigTypeComboBox[0] && EventStatusEnable == 1)
            {
                // This array must stay in the same order as the items of the trigger-type combo
                // box, because SelectedIndex is used to pick the entry. An index of -1 or past the
                // end throws. The value is sent under DS_TRIG_TYPE.
                string[] trig_ref_mode = { "EDGE", "PULS", "RUNT", "WIND", "VID", "PATT", "SHOL", "RS232", "IIC", "SPI" };
                // The selected index picks both the command token and the status-text item, so
                // both use the same position.
                int index = UI_trigTypeComboBox[0].SelectedIndex;

                //更新目标状态 
                CurrTrigTypeComboBox[0] = (String)(UI_trigTypeComboBox[0].SelectedItem);

                // The token is sent as the value of DS_TRIG_TYPE with no prefix. EDGE is an
                // example of a value sent.
                SetDSProperty("DS_TRIG_TYPE", trig_ref_mode[index]);

                RefreshStatusText("设置【触发类型】为" + UI_trigTypeComboBox[0].Items[index]);
            }


            //触发信源 =========================> UI_trigSourceComboBox[0]
            if (sender == UI_trigSourceComboBox[0] && EventStatusEnable == 1)
            {
                // Like the type array, this must match the source combo's item order. Index 0 is
                // CH1 and index 1 is CH2.
                string[] trig_ref_source = { "CH1", "CH2" };
                int index = UI_trigSourceComboBox[0].SelectedIndex;

                //更新目标状态 
                CurrTrigSourceComboBox[0] = (String)(UI_trigSourceComboBox[0].SelectedItem);
                // TrigRefSource keeps the chosen source token in the form and is set before the
                // command is sent.
                TrigRefSource = trig_ref_source[index];

                // The source is sent with an EDGE prefix, for example "EDGE,CH2" when the second
                // item is selected.
                SetDSProperty("DS_TRIG_SOURCE", "EDGE" + "," + trig_ref_source[index]);

                RefreshStatusText("设置【触发信源】为" + UI_trigSourceComboBox[0].Items[index]);
                // The branch is chosen from the combo's Text, while the arrays below are indexed
                // with the same SelectedIndex.
                if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                {
                    TrigRefCH1Scale = Convert.ToDouble(UI_verScaleComboBox[index].Tag);
                    // The first argument is the channel number, 0 for CH1 and 1 for CH2. The
                    // knob's own MaxValue and MinValue give the range for the level redraw.
                    CaleTrigZeroLevel(0, CurrVerRollValue[index]);
                    RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(CurrVerRollValue[index]), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
                else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                {
                    // The same steps as the CH1 branch, stored in TrigRefCH2Scale and using
                    // channel number 1 for the zero-level and display calls.
                    TrigRefCH2Scale = Convert.ToDouble(UI_verScaleComboBox[index].Tag);
                    CaleTrigZeroLevel(1, CurrVerRollValue[index]);
                    RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(CurrVerRollValue[index]), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
                
            }


            //触发沿 ===========================> UI_trigSlopeComboBox[0]
            if (sender == UI_trigSlopeComboBox[0] && EventStatusEnable == 1)
            {
                // The slope tokens are sent in the mixed case written here, "RISe" or "FALL",
                // following the order of the slope combo items.
                string[] trig_ref_slope = { "RISe", "FALL" };
                int index = UI_trigSlopeComboBox[0].SelectedIndex;

                //更新目标状态 
                CurrTrigSlopeComboBox[0] = (String)(UI_trigSlopeComboBox[0].SelectedItem);

                // The command name is spelled "DS_TRIG_EDGe". The value is sent with an EDGE
                // prefix, for example "EDGE,FALL".
                SetDSProperty("DS_TRIG_EDGe", "EDGE" + "," + trig_ref_slope[index]);

                RefreshStatusText("设置【触发沿】为" + UI_trigSlopeComboBox[0].Items[index]);
            }

            //触发方式 ==========================> UI_trigSweepComboBox[0]
            if (sender == UI_trigSweepComboBox[0] && EventStatusEnable == 1)
            {
                // The sweep tokens follow the combo order and are sent without the EDGE prefix,
                // for example "NORMal" for the second item.
                string[] trig_ref_sweep = { "AUTO", "NORMal" };
                int index = UI_trigSweepComboBox[0].SelectedIndex;

                //更新目标状态 
                CurrTrigSweepComboBox[0] = (String)(UI_trigSweepComboBox[0].SelectedItem);

                SetDSProperty("DS_TRIG_SWEEP", trig_ref_sweep[index]);

                RefreshStatusText("设置【触发方式】为" + UI_trigSweepComboBox[0].Items[index]);
            }
        }

        //触发电平
        private void TriggLevelbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Runs only for the trigger-level knob, and only while EventStatusEnable is 1.
            if (sender == UI_tirgLevellbKnob[0] && EventStatusEnable == 1)
            {
                // A zero timestamp marks the first event. That event only sets the timestamp to 1
                // and is dropped, and the next event passes the time check because the timestamp
                // is far above 1.
                if (TrigRefreshtimestamp == 0)
                {
                    TrigRefreshtimestamp = 1;
                    return;
                }
                else if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250)
                {
                    // Events that arrive less than 250 ticks after the last accepted event are
                    // dropped. The click handler uses the same timestamp, so a wheel turn and a
                    // click also throttle each other.
                    return;
                }
                // Only accepted events update the timestamp, so a steady stream of events still
                // passes one event every 250 ticks.
                TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();

                UI_tirgLevellbKnob[0].Tag = 1;

                // Scrolling up lowers the level and scrolling down raises it. With StepValue 0.1
                // and a value of 0.5, one upward notch gives 0.4.
                if (args.Delta > 0)
                    CurrTrigRollValue[0] -= UI_tirgLevellbKnob[0].StepValue;
                else
                    CurrTrigRollValue[0] += UI_tirgLevellbKnob[0].StepValue;

                // The value is clamped to the knob's range. With MaxValue 5, a stepped value of
                // 5.1 becomes 5.
                if (CurrTrigRollValue[0] >= UI_tirgLevellbKnob[0].MaxValue)
                    CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MaxValue;
                if (CurrTrigRollValue[0] <= UI_tirgLevellbKnob[0].MinValue)
                    CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MinValue;

                // The screen text uses a three-digit unit format, while the sent value is a plain
                // four-significant-digit float, so 1.23456 is sent as "1.235".
                string  TrigOffsetString = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[0], "V");
                string  tmpValueSet = ((float)CurrTrigRollValue[0]).ToString("G4");

                // The offset text box is updated before the command is sent and before the level
                // display is redrawn.
                UI_trigOffsetTextBox[0].Text = TrigOffsetString;
                // The level alone: the scope applies it to the trigger source DS_TRIG_SOURCE set.
                SetDSProperty("DS_TRIG_LEVEL", tmpValueSet);

                // The branch follows the trigger-source text. The redraw uses the rounded value
                // parsed back from tmpValueSet, so the drawn level matches the value sent to the
                // scope.
                if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                {                     
                    CaleTrigZeroLevel(0, CurrVerRollValue[0]);
                    RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(tmpValueSet), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
                else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                {
                    CaleTrigZeroLevel(1, CurrVerRollValue[0]);
                    RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(tmpValueSet), UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }

                // The status message uses the same three-digit text that is shown in the offset
                // box.
                RefreshStatusText("设置【触发电平】为" + TrigOffsetString);
            }
        }
        /// <summary>
        /// A click resets the trigger level to zero. It uses the same first-event drop and 250-tick
        /// throttle as the wheel handler.
        /// </summary>
        private void TriggLevelbKnobClickEvent(object sender, EventArgs args)
        {
            if (sender == UI_tirgLevellbKnob[0] && EventStatusEnable == 1)
            {
                if (TrigRefreshtimestamp == 0)
                {
                    TrigRefreshtimestamp = 1;
                    return;
                }
                else if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250)
                {
                    return;
                }
                TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();
                UI_tirgLevellbKnob[0].Tag = 1;

                // Resetting the stored value keeps the next wheel step counting from zero instead
                // of from the old level.
                CurrTrigRollValue[0] = 0;

                string TrigOffsetString = InstrumentCovert.MeasDataToG3Unit(0.0, "V");
                // Zero is sent as the integer text "0", while the box shows the three-digit form
                // of 0.0 V.
                string tmpValueSet = ((int)0).ToString();
                UI_trigOffsetTextBox[0].Text = TrigOffsetString;
                SetDSProperty("DS_TRIG_LEVEL", tmpValueSet);

                RefreshStatusText("设置【触发电平】为" + TrigOffsetString);

                if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                {
                    CaleTrigZeroLevel(0, CurrVerRollValue[0]);
                    // The redraw uses level 0 with the knob's range, on the channel chosen by the
                    // source text.
                    RefreshTrigLevelDisplay(0, (int)0, UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
                else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                {
                    CaleTrigZeroLevel(1, CurrVerRollValue[0]);
                    RefreshTrigLevelDisplay(1, (int)0, UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
            }
        }

        //计算触发通 0:CH1; 1:CH2
        private void CaleTrigZeroLevel(int index, float value)
        {
        }

        //刷新调节触发电平值
        private void RefreshTrigLevelDisplay(int index, float trig_y, float max, float min)
        {
        }
        #endregion

        #region 功能菜单Button控件对象消息
        private void MeasureButton_Click(object sender, EventArgs e)
        {
        }

        private void AcquireButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends DS_DEFAULT with no value, then rebuilds the vertical channels, the time base and
        /// the wave display after a one-second wait.
        /// </summary>
        private void StorageButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_DEFAULT");

            //等待1秒
            Task.Factory.StartNew(() =>
            {
                // The wait runs on a task, so the UI thread is not blocked while the scope resets.
                Thread.Sleep(1000);
                // The rebuild touches controls, so it is passed back to the UI thread with Invoke
                // after the delay.
                this.Invoke(new Action(() =>
                {
                    // The vertical channels are rebuilt first, then the time base, and finally the
                    // stored wave data is cleared.
                    AutoChangeVerChannel();

                    AutoChangeHorTimeBase();

                    //清空波形数据
                    DisplayClearWaveDate();
                }));
            });
        }

        /// <summary>
        /// Cursors open only when they are off and the mode button text contains "XY". In every
        /// other case, including cursors off in another mode, the close routine runs.
        /// </summary>
        private void CursorButton_Click(object sender, EventArgs e)
        {
            if (!UI_DSCursor.MIsCursorEnable && ModeNameButton.Text.Contains("XY"))
            {
                OpenCursorFunction();
            }
            else// 关闭光标
            {
                CloseCursorFunction(); 
            }
        }

        private void DisplayButton_Click(object sender, EventArgs e)
        {
        }

        private void UtilityButton_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region 打开关闭光标函数
        /// <summary>
        /// The cursor display and the enable flag are set before the value update at the end, so
        /// that update runs with cursors already shown and enabled.
        /// </summary>
        private void OpenCursorFunction()
        {
            UI_DSCursor.DispCursers();
            UI_DSCursor.MIsCursorEnable = true;

            // Both cursor panels are shown together and given a transparent background.
            CursorDisCtrlGroupBox.Visible = true;
            CursorDisValueGroupBox.Visible = true;

            CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            CursorDisValueGroupBox.BackColor = Color.Transparent;

            // The cursor measurement values are refreshed last, after the display and panels are
            // set up.
            UpdateCursorMeasValue();
        }

        /// <summary>
        /// Undoes the open steps: hides the cursors, clears the flag and hides both panels. It does
        /// not update any measurement values.
        /// </summary>
        private void CloseCursorFunction()
        {
            UI_DSCursor.UnDispCursers();
            UI_DSCursor.MIsCursorEnable = false;

            CursorDisCtrlGroupBox.Visible = false;
            CursorDisValueGroupBox.Visible = false;

            CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            CursorDisValueGroupBox.BackColor = Color.Transparent;
        }
        #endregion 

        #region 菜单区域鼠标悬浮响应
        //菜单区域鼠标悬浮响应
        private void Menu_GroupBox_MouseHover(object sender, EventArgs e)
        {
        }

        #endregion

        #region 缩放控制
        /// <summary>
        /// Builds 15 horizontal axis labels from a per-division time text and an offset text, then
        /// passes them to DSTouchScreen and redraws it.
        /// </summary>
        private void HorScaleChanged(String XcomboBoxText, String XlableTextBox)
        {
            //如果两个都不为空，由于测量项计算，过滤空白项动作
            string XUnitTemp = XcomboBoxText;
            string Xlabel = XlableTextBox;

            // An empty scale or offset text leaves the current labels unchanged.
            if (Xlabel == "" || XUnitTemp == "")
                return;

            // The number is split off both texts, but the unit is taken only from the scale text.
            // The offset number is therefore read in the scale's unit.
            string T1 = InstrumentCovert.GetValueSplitTimeValueUnit(XUnitTemp);
            string T2 = InstrumentCovert.GetValueSplitTimeValueUnit(Xlabel);
            string strUintTemp = InstrumentCovert.GetUnitSplitTimeValueUnit(XUnitTemp);
            // If any part fails to split, the labels are not rebuilt.
            if (T1 != "" && T2 != "" && strUintTemp != "")
            {
                double dT1 = Convert.ToDouble(T1);
                double dT2 = Convert.ToDouble(T2);
                string strTemp = strUintTemp;

                List<string> XScale = new List<string>();
                // Each label is (8 - i) * scale - offset for i from 0 to 14. With a scale of 1 and
                // an offset of 0, this gives 8, 7, ... down to -6, each converted by
                // HorVerUnitChange and written with at most two decimals.
                for (int i = 0; i <= 14; i++)
                {
                    double valueTime = 0;
                    string unitTime = "";
                    //方格数量
                    InstrumentCovert.HorVerUnitChange(((8 - (i)) * dT1) - dT2, strTemp, out valueTime, out unitTime);
                    XScale.Add(valueTime.ToString("0.##") + unitTime);
                }

                // The clear property is set first, and then each label is assigned to m_SySscaleX
                // in order from i = 0 to 14.
                DSTouchScreen.m_SySscaleX_Clear = "";
                for (int i = 0; i < XScale.Count; i++)
                {
                    DSTouchScreen.m_SySscaleX = XScale[i];
                }
                // The graph is redrawn once, after all the labels have been assigned.
                DSTouchScreen.f_Graph_Refresh();
            }
        }

        /// <summary>
        /// Builds 11 vertical axis labels from a per-division amplitude text and an offset text,
        /// each carrying its own unit.
        /// </summary>
        private void VerScaleChanged(String YcomboBoxText, String YlableTextBox)
        {
            //如果两个都不为空，由于测量项计算，过滤空白项动作
            string YlableText = YlableTextBox;
            string YUnitTemp = YcomboBoxText;

            // An empty scale or offset text leaves the current labels unchanged.
            if (YlableText == "" || YUnitTemp == "")
                return;

            string A1 = InstrumentCovert.GetValueSplitAmplValueUnit(YUnitTemp);
            string A2 = InstrumentCovert.GetValueSplitAmplValueUnit(YlableText);
            string U11 = InstrumentCovert.GetUnitSplitAmplValueUnit(YUnitTemp);
            string U22 = InstrumentCovert.GetUnitSplitAmplValueUnit(YlableText);
            // Unlike the horizontal axis, the units of both texts are needed here. If any of the
            // four parts is empty, the labels are not rebuilt.
            if (A1 != "" && A2 != "" && U11 != "" && U22 != "")
            {
                double dA1 = Convert.ToDouble(A1);
                double dA2 = Convert.ToDouble(A2);
                string Unit1 = U11;
                string Unit2 = U22;

                List<string> YScale = new List<string>();
                // Each label starts from (5 - i) * scale for i from 0 to 10. A scale of 2 gives
                // 10, 8, ... down to -10 before the unit steps run.
                for (int i = 0; i <= 10; i++)
                {
                    double valueVer = 0;
                    string unitVer = "";
                    //方格数量
                    InstrumentCovert.HorVerUnitChange(((5 - (i)) * dA1), Unit1, out valueVer, out unitVer);
                    // After HorVerUnitChange, each label value goes to ChangeToSameUnit together
                    // with the offset's value and unit, and the pair it returns replaces the label
                    // value and unit.
                    InstrumentCovert.ChangeToSameUnit(valueVer, unitVer, dA2, Unit2, out valueVer, out unitVer);
                    YScale.Add(valueVer.ToString("0.##") + unitVer);
                }

                // The clear property is set first, and then the labels are assigned one by one
                // from the top entry (i = 0) downward.
                DSTouchScreen.m_SySscaleY_Clear = "";
                for (int i = 0; i < YScale.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = YScale[i];
                }
                // The graph is redrawn once, after all eleven labels have been assigned.
                DSTouchScreen.f_Graph_Refresh();
            }
        }
        #endregion 
    }
}

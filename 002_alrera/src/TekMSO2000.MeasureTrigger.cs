/*
 * Connects the oscilloscope's measurement, trigger, cursor and axis-label controls on this form to
 * DS_ commands sent to the instrument, and writes the replies back into the form. A measurement
 * refresh collects the checked measurement names for one channel, or for the CH1-CH2 pair, into
 * one ';'-joined command string. It sends that string to the ebox over TCP with the touch screen
 * disabled, and the reply handler writes each value, formatted with its unit, into the matching
 * text box on the UI thread. Trigger handlers turn combo-box positions into command words for
 * SetDSProperty, and the two level-knob handlers share TrigRefreshtimestamp to space their sends.
 * The cursor button reads MIsCursorEnable, which the open and close helpers set, and the two scale
 * helpers rebuild the touch screen's axis labels from a scale text and an offset text.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using eboxcore;
using System.Threading.Tasks;
using eboxcore.model;
using eboxsocket.tcp;
using eboxcore.util;
using alrera.protocol;
namespace alrera
{
    public partial class TekMSO2000 : Form
    {
       

        #region DS机型界面函数
        /// <summary>
        /// 刷新电气测量结果
        /// </summary>
        /// <param name="chx">0/1：CH1,CH2</param>
        private void RefreshMeasureResult(int chx, string chanx)
        {
            // The status line is updated before any check, so it changes even when no request ends
            // up being sent.
            RefreshStatusText("更新" + chanx + "参数...");
            // All requested measurements are collected into this one string, so they go to the
            // ebox as a single request.
            String tmpStrCmd = "";
            // chx indexes the CurrState...CheckBox flag arrays, so only 0 to 2 are accepted, and
            // the channel name must contain 1, 2 or math. A name such as "ch1-ch2" also contains
            // "1", so it passes here as well and picks up that row's single-channel measurements.
            // The single & evaluates both comparisons and gives the same result as &&.
            if ((chx >= 0 & chx <= 2) && (chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("math")))
            {
                // Builds the channel argument. For example, "1" becomes "CHAN1", and a name
                // containing math but neither digit becomes "MATH". The prefix keeps the original
                // text, so "ch1-ch2" becomes "CHANch1-ch2" and still matches the pair check below.
                chanx = chanx.Contains("1") || chanx.Contains("2") ? "CHAN" + chanx : "MATH";
                // The flags are read inside Invoke, so the string is built on the UI thread.
                // Invoke waits for the delegate to finish, so tmpStrCmd is complete before it is
                // tested below. Each set flag appends "NAME,CHANNEL;". For example, frequency and
                // Vpp on CHAN1 give "DS_MEAS_FREQ,CHAN1;DS_MEAS_VPP,CHAN1;".
                this.Invoke(new Action(delegate
                {
                    if (CurrStatefreqCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_FREQ," + chanx + ";";
                    if (CurrStateamplCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_VAMP," + chanx + ";";
                    if (CurrStatedutyCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_DUTY," + chanx + ";";
                    if (CurrStatepwidCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_PWIDTH," + chanx + ";";
                    if (CurrStatenwidCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_NWIDTH," + chanx + ";";
                    if (CurrStateriseCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_RTIME," + chanx + ";";
                    if (CurrStatefallCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_FTIME," + chanx + ";";
                    if (CurrStatevavgCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_VAVG," + chanx + ";";
                    if (CurrStatemaxCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_MAX," + chanx + ";";
                    if (CurrStateminCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_MIN," + chanx + ";";
                    if (CurrStatermsCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_VRMS," + chanx + ";";
                    if (CurrStatevppCheckBox[chx]) tmpStrCmd = tmpStrCmd + "DS_MEAS_VPP," + chanx + ";";
                }));
            }
            // Pair measurements read the Checked state of the delay and phase boxes directly and
            // append bare names with no channel argument, for example "DS_MEAS_DELAY_U_U;".
            if (chanx.Contains("ch1-ch2"))
            {
                chanx = "CHAN1-CHAN2";
                this.Invoke(new Action(delegate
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
            string strCmd = tmpStrCmd;
            // If nothing is checked, no request is sent and the touch screen is never disabled.
            if (tmpStrCmd == "") return;
            else
            {
                // When the ebox check fails, the method returns before disabling the touch screen,
                // so no re-enable is needed on that path.
                if ( !eboxcore.util.InstrumentCovert.CheckEboxVaild() ) { return; }
              // The touch screen stays disabled from here until the response handler runs.
              DisEnableDSTouchScreen();
                //Get设备实时参数值
                var msg1 = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(strCmd), true);
                // The handler is attached before Send, so it is already in place when the reply is
                // raised.
                msg1.Response += (TCPMessage resp) =>
                {
                    // Re-enabling comes first and runs whether or not a reply arrived, so a null
                    // resp still frees the touch screen. This call runs on whichever thread raises
                    // Response, not inside Invoke.
                    EnableDSTouchScreen();
                    // A null resp ends here and leaves every text box unchanged.
                    if (resp != null)
                    {
                        // The reply body is a MessagePack-encoded list of strings, one per
                        // measurement. It is decoded before Invoke, so only the control updates
                        // run on the UI thread.
                        List<string> mystring = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                        this.Invoke(new Action(delegate
                        {
                            // Each entry splits on ';' into fields. Field 0 is tested for "0",
                            // field 1 is the command name matched by the switch, field 2 is the
                            // channel handed to GetMeasResultIndex, and field 3 is the raw value.
                            // An entry needs at least four fields, or reading temp[3] throws.
                            for (int i = 0; i < mystring.Count(); i++)
                            {
                                string[] temp;
                                temp = mystring[i].Split(';');
                                // An entry is skipped, leaving its text box unchanged, when its
                                // first field has no 0 or its value contains ERROR in any letter
                                // case (compared through ToUpper).
                                if (temp[0].Contains("0") && !temp[3].ToUpper().Contains("ERROR"))
                                {
                                    // A name with no case here falls to default and is ignored. A
                                    // new measurement therefore needs both a command word in the
                                    // builder above and a case here.
                                    switch (temp[1])
                                    {
                                        case "DS_MEAS_FREQ":
                                            string tag_freq = "";
                                            // GetMeasResultIndex turns the reply's channel field
                                            // into the row of the UI_...TextBox arrays. Every
                                            // single-channel case below uses it the same way.
                                            int index_freq = GetMeasResultIndex(temp[2]);
                                            // MeasDataToDoubleRetString returns a status and puts
                                            // the value text in tag_freq. On "MeasError" the box
                                            // shows that text as is. On "ok" the text is parsed
                                            // and shown with a unit. Any other status only updates
                                            // Tag.
                                            string freq = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_freq);//获取到原始值 每种型号不同
                                            // Tag is written before the status is checked, so the
                                            // raw value text is kept even when the displayed text
                                            // stays the same.
                                            UI_freqTextBox[index_freq].Tag = tag_freq;
                                            if (freq == "MeasError")
                                            {
                                                // On MeasError the box shows whatever text the
                                                // converter produced, not the fixed "*****" that the
                                                // delay and phase boxes use.
                                                UI_freqTextBox[index_freq].Text = UI_freqTextBox[index_freq].Tag.ToString();
                                            }
                                            else if (freq == "ok")
                                            {
                                                double current_freq = 0;
                                                // A value that fails to parse leaves Text unchanged,
                                                // while Tag already holds the new raw text.
                                                if (double.TryParse(UI_freqTextBox[index_freq].Tag.ToString(), out current_freq))
                                                {
                                                    // Frequency is the only case shown in Hz. Amplitude,
                                                    // average, max, min, RMS and Vpp use V, and the
                                                    // widths and edge times use s.
                                                    UI_freqTextBox[index_freq].Text = InstrumentCovert.MeasDataToG4Unit(current_freq, "Hz");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VAMP":
                                            string tag_vamp = "";
                                            int index_vamp = GetMeasResultIndex(temp[2]);
                                            // Amplitude goes through the same status, Tag and
                                            // format steps as frequency, with V as the unit.
                                            string vamp = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_vamp);
                                            UI_amplTextBox[index_vamp].Tag = tag_vamp;//保存原始值 传参用
                                            if (vamp == "MeasError")
                                            {
                                                UI_amplTextBox[index_vamp].Text = UI_amplTextBox[index_vamp].Tag.ToString();
                                            }
                                            else if (vamp == "ok")
                                            {
                                                double current_vamp = 0;
                                                if (double.TryParse(UI_amplTextBox[index_vamp].Tag.ToString(), out current_vamp))
                                                {
                                                    UI_amplTextBox[index_vamp].Text = InstrumentCovert.MeasDataToG4Unit(current_vamp, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DUTY":
                                            string tag_duty = "";
                                            int index_duty = GetMeasResultIndex(temp[2]);
                                            string duty = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_duty);
                                            UI_dutyTextBox[index_duty].Tag = tag_duty;//保存原始值 传参用
                                            if (duty == "MeasError")
                                            {
                                                UI_dutyTextBox[index_duty].Text = UI_dutyTextBox[index_duty].Tag.ToString();
                                            }
                                            else if (duty == "ok")
                                            {
                                                double current_duty = 0;
                                                if (double.TryParse(UI_dutyTextBox[index_duty].Tag.ToString(), out current_duty))
                                                {
                                                    // Duty is shown as a percentage without unit
                                                    // scaling. The value goes through decimal so that G4
                                                    // keeps four significant digits; for example,
                                                    // 49.98765 becomes "49.99%". A value outside the
                                                    // decimal range, or a parsed NaN, makes
                                                    // Convert.ToDecimal throw.
                                                    UI_dutyTextBox[index_duty].Text = (Convert.ToDecimal(current_duty * 1)).ToString("G4") + "%";
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PWIDTH":
                                            string tag_pwid = "";
                                            int index_pwid = GetMeasResultIndex(temp[2]);
                                            string pwid = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_pwid);
                                            UI_pwidTextBox[index_pwid].Tag = tag_pwid;//保存原始值 传参用
                                            if (pwid == "MeasError")
                                            {
                                                UI_pwidTextBox[index_pwid].Text = UI_pwidTextBox[index_pwid].Tag.ToString();
                                            }
                                            else if (pwid == "ok")
                                            {
                                                double current_pwid = 0;
                                                if (double.TryParse(UI_pwidTextBox[index_pwid].Tag.ToString(), out current_pwid))
                                                {
                                                    // Positive width is formatted in seconds, like the
                                                    // negative width, rise time and fall time cases
                                                    // below.
                                                    UI_pwidTextBox[index_pwid].Text = InstrumentCovert.MeasDataToG4Unit(current_pwid, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_NWIDTH":
                                            string tag_nwid = "";
                                            int index_nwid = GetMeasResultIndex(temp[2]);
                                            string nwid = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_nwid);
                                            UI_nwidTextBox[index_nwid].Tag = tag_nwid;//保存原始值 传参用
                                            if (nwid == "MeasError")
                                            {
                                                UI_nwidTextBox[index_nwid].Text = UI_nwidTextBox[index_nwid].Tag.ToString();
                                            }
                                            else if (nwid == "ok")
                                            {
                                                double current_nwid = 0;
                                                if (double.TryParse(UI_nwidTextBox[index_nwid].Tag.ToString(), out current_nwid))
                                                {
                                                    UI_nwidTextBox[index_nwid].Text = InstrumentCovert.MeasDataToG4Unit(current_nwid, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_RTIME":
                                            string tag_rise = "";
                                            int index_rise = GetMeasResultIndex(temp[2]);
                                            string rise = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_rise);
                                            UI_riseTextBox[index_rise].Tag = tag_rise;//保存原始值 传参用
                                            if (rise == "MeasError")
                                            {
                                                UI_riseTextBox[index_rise].Text = UI_riseTextBox[index_rise].Tag.ToString();
                                            }
                                            else if (rise == "ok")
                                            {
                                                double current_rise = 0;
                                                if (double.TryParse(UI_riseTextBox[index_rise].Tag.ToString(), out current_rise))
                                                {
                                                    UI_riseTextBox[index_rise].Text = InstrumentCovert.MeasDataToG4Unit(current_rise, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_FTIME":
                                            string tag_fall = "";
                                            int index_fall = GetMeasResultIndex(temp[2]);
                                            string fall = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_fall);
                                            UI_fallTextBox[index_fall].Tag = tag_fall;//保存原始值 传参用
                                            if (fall == "MeasError")
                                            {
                                                UI_fallTextBox[index_fall].Text = UI_fallTextBox[index_fall].Tag.ToString();
                                            }
                                            else if (fall == "ok")
                                            {
                                                double current_fall = 0;
                                                if (double.TryParse(UI_fallTextBox[index_fall].Tag.ToString(), out current_fall))
                                                {
                                                    UI_fallTextBox[index_fall].Text = InstrumentCovert.MeasDataToG4Unit(current_fall, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VAVG":
                                            string tag_vavg = "";
                                            int index_vavg = GetMeasResultIndex(temp[2]);
                                            string vavg = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_vavg);
                                            UI_vavgTextBox[index_vavg].Tag = tag_vavg;//保存原始值 传参用
                                            if (vavg == "MeasError")
                                            {
                                                UI_vavgTextBox[index_vavg].Text = UI_vavgTextBox[index_vavg].Tag.ToString();
                                            }
                                            else if (vavg == "ok")
                                            {
                                                double current_vavg = 0;
                                                if (double.TryParse(UI_vavgTextBox[index_vavg].Tag.ToString(), out current_vavg))
                                                {
                                                    // The average, max, min, RMS and Vpp cases differ
                                                    // only in their text box array; each one formats in
                                                    // volts.
                                                    UI_vavgTextBox[index_vavg].Text = InstrumentCovert.MeasDataToG4Unit(current_vavg, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_MAX":
                                            string tag_max = "";
                                            int index_max = GetMeasResultIndex(temp[2]);
                                            string max = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_max);
                                            UI_maxTextBox[index_max].Tag = tag_max;//保存原始值 传参用
                                            if (max == "MeasError")
                                            {
                                                UI_maxTextBox[index_max].Text = UI_maxTextBox[index_max].Tag.ToString();
                                            }
                                            else if (max == "ok")
                                            {
                                                double current_max = 0;
                                                if (double.TryParse(UI_maxTextBox[index_max].Tag.ToString(), out current_max))
                                                {
                                                    UI_maxTextBox[index_max].Text = InstrumentCovert.MeasDataToG4Unit(current_max, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_MIN":
                                            string tag_min = "";
                                            int index_min = GetMeasResultIndex(temp[2]);
                                            string min = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_min);
                                            UI_minTextBox[index_min].Tag = tag_min;//保存原始值 传参用
                                            if (min == "MeasError")
                                            {
                                                UI_minTextBox[index_min].Text = UI_minTextBox[index_min].Tag.ToString();
                                            }
                                            else if (min == "ok")
                                            {
                                                double current_min = 0;
                                                if (double.TryParse(UI_minTextBox[index_min].Tag.ToString(), out current_min))
                                                {
                                                    UI_minTextBox[index_min].Text = InstrumentCovert.MeasDataToG4Unit(current_min, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VRMS":
                                            string tag_rms = "";
                                            int index_rms = GetMeasResultIndex(temp[2]);
                                            string rms = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_rms);
                                            UI_rmsTextBox[index_rms].Tag = tag_rms;//保存原始值 传参用
                                            if (rms == "MeasError")
                                            {
                                                UI_rmsTextBox[index_rms].Text = UI_rmsTextBox[index_rms].Tag.ToString();
                                            }
                                            else if (rms == "ok")
                                            {
                                                double current_rms = 0;
                                                if (double.TryParse(UI_rmsTextBox[index_rms].Tag.ToString(), out current_rms))
                                                {
                                                    UI_rmsTextBox[index_rms].Text = InstrumentCovert.MeasDataToG4Unit(current_rms, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VPP":
                                            string tag_vpp = "";
                                            int index_vpp = GetMeasResultIndex(temp[2]);
                                            string vpp = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_vpp);
                                            UI_vppTextBox[index_vpp].Tag = tag_vpp;//保存原始值 传参用
                                            if (vpp == "MeasError")
                                            {
                                                UI_vppTextBox[index_vpp].Text = UI_vppTextBox[index_vpp].Tag.ToString();
                                            }
                                            else if (vpp == "ok")
                                            {
                                                double current_vpp = 0;
                                                if (double.TryParse(UI_vppTextBox[index_vpp].Tag.ToString(), out current_vpp))
                                                {
                                                    UI_vppTextBox[index_vpp].Text = InstrumentCovert.MeasDataToG4Unit(current_vpp, "V");
                                                }
                                            }
                                            break;
                                        // Each delay and phase result has a single text box, so
                                        // these cases skip GetMeasResultIndex and Tag. MeasError
                                        // shows "*****", and the parse reads the out value
                                        // directly.
                                        case "DS_MEAS_DELAY_U_U":
                                            string tag_delay1 = "";
                                            string delay1 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_delay1);
                                            if (delay1 == "MeasError")
                                            {
                                                UUDelayTextBox.Text = "*****";
                                            }
                                            else if (delay1 == "ok")
                                            {
                                                double current_delay1 = 0;
                                                if (double.TryParse(tag_delay1.ToString(), out current_delay1))
                                                {
                                                    // A delay is a time difference, so it uses the same
                                                    // seconds formatting as the widths.
                                                    UUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(current_delay1, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_D_D":
                                            string tag_delay2 = "";
                                            string delay2 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_delay2);
                                            if (delay2 == "MeasError")
                                            {
                                                DDDelayTextBox.Text = "*****";
                                            }
                                            else if (delay2 == "ok")
                                            {
                                                double current_delay2 = 0;
                                                if (double.TryParse(tag_delay2.ToString(), out current_delay2))
                                                {
                                                    DDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(current_delay2, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_U_D":
                                            string tag_delay3 = "";
                                            string delay3 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_delay3);
                                            if (delay3 == "MeasError")
                                            {
                                                UDDelayTextBox.Text = "*****";
                                            }
                                            else if (delay3 == "ok")
                                            {
                                                double current_delay3 = 0;
                                                if (double.TryParse(tag_delay3.ToString(), out current_delay3))
                                                {
                                                    UDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(current_delay3, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_D_U":
                                            string tag_delay4 = "";
                                            string delay4 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_delay4);
                                            if (delay4 == "MeasError")
                                            {
                                                DUDelayTextBox.Text = "*****";
                                            }
                                            else if (delay4 == "ok")
                                            {
                                                double current_delay4 = 0;
                                                if (double.TryParse(tag_delay4.ToString(), out current_delay4))
                                                {
                                                    DUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(current_delay4, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_U_U":
                                            string tag_phase1 = "";
                                            string phase1 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_phase1);
                                            if (phase1 == "MeasError")
                                            {
                                                UUPhaseTextBox.Text = "*****";
                                            }
                                            else if (phase1 == "ok")
                                            {
                                                double current_phase1 = 0;
                                                if (double.TryParse(tag_phase1.ToString(), out current_phase1))
                                                {
                                                    // Phase is not unit-scaled or rounded. The double's
                                                    // default text gets a degree sign; for example, 90.5
                                                    // shows "90.5°".
                                                    UUPhaseTextBox.Text = (current_phase1 + "°").ToString();
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_D_D":
                                            string tag_phase2 = "";
                                            string phase2 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_phase2);
                                            if (phase2 == "MeasError")
                                            {
                                                DDPhaseTextBox.Text = "*****";
                                            }
                                            else if (phase2 == "ok")
                                            {
                                                double current_phase2 = 0;
                                                if (double.TryParse(tag_phase2.ToString(), out current_phase2))
                                                {
                                                    DDPhaseTextBox.Text = (current_phase2 + "°").ToString();
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_U_D":
                                            string tag_phase3 = "";
                                            string phase3 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_phase3);
                                            if (phase3 == "MeasError")
                                            {
                                                UDPhaseTextBox.Text = "*****";
                                            }
                                            else if (phase3 == "ok")
                                            {
                                                double current_phase3 = 0;
                                                if (double.TryParse(tag_phase3.ToString(), out current_phase3))
                                                {
                                                    UDPhaseTextBox.Text = (current_phase3 + "°").ToString();
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_D_U":
                                            string tag_phase4 = "";
                                            string phase4 = InstrumentCovert.MeasDataToDoubleRetString(temp[3], out tag_phase4);
                                            if (phase4 == "MeasError")
                                            {
                                                DUPhaseTextBox.Text = "*****";
                                            }
                                            else if (phase4 == "ok")
                                            {
                                                double current_phase4 = 0;
                                                if (double.TryParse(tag_phase4.ToString(), out current_phase4))
                                                {
                                                    DUPhaseTextBox.Text = (current_phase4 + "°").ToString();
                                                }
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }));//结束this.Invoke
                    }
                };
                // Send is the last step, after the handler is attached and the touch screen is
                // disabled.
                MessageContext.Instance.Send(msg1);
            }

        }//RefreshMeasureResult() end

        /// <summary>
        /// 触发水平事件
        /// </summary>
        private void Trig_lbKnob_Enter(object sender, EventArgs e)
        {
            // Only a CH1 or CH2 source leads to a read of that channel's vertical offset. CH1 is
            // tested first, and any other source text does nothing.
            if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
            {
                GetDSProperty("DS_VER_GET_OFFSET", "CH1");
            }
            else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
            {
                GetDSProperty("DS_VER_GET_OFFSET", "CH2");
            }
        }
        /// <summary>
        /// 触发类型改变
        /// </summary>
        private void TrigParaChange(object sender, EventArgs args)
        {
            // Every block requires EventStatusEnable to be 1. Otherwise the selection changes on
            // screen, but no command is sent and the Curr...ComboBox record is not updated.
            if (sender == UI_trigTypeComboBox[0] && EventStatusEnable == 1)
            {
                // The array order must match the combo items, because SelectedIndex is used as the
                // position; for example, index 2 sends "RUNT". An index of -1 (no selection) or
                // above 9 throws.
                String[] strArr = { "EDGE", "PULS", "RUNT", "WIND", "VID", "PATT", "SHOL", "RS232", "IIC", "SPI" };
                int i = UI_trigTypeComboBox[0].SelectedIndex;
                CurrTrigTypeComboBox[0] = (String)UI_trigTypeComboBox[0].SelectedItem;//记录人工当前选择的项目
                // The command carries the array word, while the status text quotes the combo's own
                // item text.
                SetDSProperty("DS_TRIG_TYPE", strArr[i]);
                RefreshStatusText("设置【触发类型】为" + UI_trigTypeComboBox[0].Items[i].ToString());
            }
            if (sender == UI_trigSourceComboBox[0] && EventStatusEnable == 1)
            {
                // Index 0 maps to CH1 and index 1 to CH2. TrigRefSource keeps the chosen name, and
                // the command sends it with an EDGE prefix.
                String[] strArr = { "CH1", "CH2" };
                int i = UI_trigSourceComboBox[0].SelectedIndex;
                CurrTrigSourceComboBox[0] = (String)UI_trigSourceComboBox[0].SelectedItem;//记录人工当前选择的项目
                TrigRefSource = strArr[i];
                SetDSProperty("DS_TRIG_SOURCE", "EDGE," + strArr[i]);
                RefreshStatusText("设置【触发信源】为" + UI_trigSourceComboBox[0].Items[i].ToString());
                // The same index i also selects the vertical scale combo and roll value. CH1 must
                // therefore be item 0 and CH2 item 1, both in this combo and in the vertical
                // arrays.
                if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                {
                    TrigRefCH1Scale = Convert.ToDouble(UI_verScaleComboBox[i].Tag);
                    CaleTrigZeroLevel(0, CurrVerRollValue[i]);
                    // The trigger marker is redrawn from the channel's vertical roll value, with
                    // the level knob's range as the bounds.
                    RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(CurrVerRollValue[i]), (float)UI_tirgLevellbKnob[0].MaxValue, (float)UI_tirgLevellbKnob[0].MinValue);
                }
                else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                {
                    TrigRefCH2Scale = Convert.ToDouble(UI_verScaleComboBox[i].Tag);
                    CaleTrigZeroLevel(1, CurrVerRollValue[i]);
                    RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(CurrVerRollValue[i]), (float)UI_tirgLevellbKnob[0].MaxValue, (float)UI_tirgLevellbKnob[0].MinValue);
                }

            }
            if (sender == UI_trigSlopeComboBox[0] && EventStatusEnable == 1)
            {
                // Index 0 sends RISe and index 1 sends FALL, each with the same EDGE prefix as the
                // source command.
                String[] strArr = { "RISe", "FALL" };
                int i = UI_trigSlopeComboBox[0].SelectedIndex;
                CurrTrigSlopeComboBox[0] = (String)UI_trigSlopeComboBox[0].SelectedItem;//记录人工当前选择的项目
                SetDSProperty("DS_TRIG_EDGe", "EDGE," + strArr[i]);
                RefreshStatusText("设置【触发沿】为" + UI_trigSlopeComboBox[0].Items[i].ToString());
            }
            if (sender == UI_trigSweepComboBox[0] && EventStatusEnable == 1)
            {
                // Index 0 sends AUTO and index 1 sends NORMal, with no prefix.
                String[] strArr = { "AUTO", "NORMal" };
                int i = UI_trigSweepComboBox[0].SelectedIndex;
                CurrTrigSweepComboBox[0] = (String)UI_trigSweepComboBox[0].SelectedItem;//记录人工当前选择的项目
                SetDSProperty("DS_TRIG_SWEEP", strArr[i]);
                RefreshStatusText("设置【触发方式】为" + UI_trigSweepComboBox[0].Items[i].ToString());
            }
        }
        /// <summary>
        /// 触发反转最大偏移以最大比例尺
        /// </summary>
        private void TriggLevelbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Reacts only to the first trigger-level knob, and only while EventStatusEnable is 1.
            if (sender == UI_tirgLevellbKnob[0] && EventStatusEnable == 1)
            {
                //限制频率
                if (TrigRefreshtimestamp == 0) { TrigRefreshtimestamp = 1; }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250) return;
                    else TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    //此段语句确定了设置最少间隔250毫秒
                    UI_tirgLevellbKnob[0].Tag = 1; //模拟侧能转够1格
                    //鼠标滚轮向上滑动过小
                    if (args.Delta > 0)
                    {
                        // Positive Delta, wheel up, lowers the level by one StepValue, and wheel
                        // down raises it.
                        CurrTrigRollValue[0] = CurrTrigRollValue[0] - UI_tirgLevellbKnob[0].StepValue;
                    }
                    else
                    {
                        CurrTrigRollValue[0] = CurrTrigRollValue[0] + UI_tirgLevellbKnob[0].StepValue;
                    }
                    // Clamps the level to the knob's range. For example, at 0.5 with a step of 0.1
                    // and a max of 0.55, wheel down gives 0.6, which is clamped to 0.55.
                    if (CurrTrigRollValue[0] >= UI_tirgLevellbKnob[0].MaxValue)
                    {
                        CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MaxValue;
                    }
                    if (CurrTrigRollValue[0] <= UI_tirgLevellbKnob[0].MinValue)
                    {
                        CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MinValue;
                    }
                    // The text box gets a G3 unit string, while the instrument gets the raw number
                    // with four significant digits; for example, 1.23456 is sent as "1.235".
                    string Unit = InstrumentCovert.MeasDataToG3Unit((double)CurrTrigRollValue[0], "V");
                    string strTag = CurrTrigRollValue[0].ToString("G4");

                    UI_trigOffsetTextBox[0].Text = Unit;
                    SetDSProperty("DS_TRIG_LEVEL", strTag);
                    if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                    {
                        //发送完必须再重新计算，之前是在Socket接受地方无限重算
                        CaleTrigZeroLevel(0, CurrVerRollValue[0]);
                        // The marker position is strTag parsed back to a number, so it shows the
                        // rounded level that was sent rather than the unrounded roll value.
                        RefreshTrigLevelDisplay(0, (float)Convert.ToDouble(strTag), (float)UI_tirgLevellbKnob[0].MaxValue, (float)UI_tirgLevellbKnob[0].MinValue);
                    }
                    else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                    {
                        CaleTrigZeroLevel(1, CurrVerRollValue[0]);
                        RefreshTrigLevelDisplay(1, (float)Convert.ToDouble(strTag), (float)UI_tirgLevellbKnob[0].MaxValue, (float)UI_tirgLevellbKnob[0].MinValue);
                    }
                    RefreshStatusText("设置【触发电平】为" + Unit);
                }

            }
        }
        /// <summary>
        /// 触发点击到0轴线
        /// </summary>
        private void TriggLevelbKnobClickEvent(object sender, EventArgs args)
        {
            if (sender == UI_tirgLevellbKnob[0] && EventStatusEnable == 1)
            {
                // Same throttle as the wheel handler. Because both share TrigRefreshtimestamp, a
                // click within 250 of an accepted wheel step is ignored.
                if (TrigRefreshtimestamp == 0) { TrigRefreshtimestamp = 1; }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250) return;
                    else TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    //此段语句确定了设置最少间隔250毫秒
                    UI_tirgLevellbKnob[0].Tag = 1; //模拟侧能转够1格
                    // Centers the level. The stored value, box text, command and marker all use 0,
                    // so they stay in agreement.
                    CurrTrigRollValue[0] = 0;
                    string Unit = InstrumentCovert.MeasDataToG3Unit(0, "V");
                    UI_trigOffsetTextBox[0].Text = Unit;
                    SetDSProperty("DS_TRIG_LEVEL", "0");
                    RefreshStatusText("设置【触发电平】为" + Unit);
                    if (UI_trigSourceComboBox[0].Text.Contains("CH1"))
                    {
                        //发送完必须再重新计算，之前是在Socket接受地方无限重算
                        CaleTrigZeroLevel(0, CurrVerRollValue[0]);
                        RefreshTrigLevelDisplay(0, (float)0, (float)UI_tirgLevellbKnob[0].MaxValue, (float)UI_tirgLevellbKnob[0].MinValue);

                    }
                    else if (UI_trigSourceComboBox[0].Text.Contains("CH2"))
                    {
                        CaleTrigZeroLevel(1, CurrVerRollValue[0]);
                        RefreshTrigLevelDisplay(1, (float)0, (float)UI_tirgLevellbKnob[0].MaxValue, (float)UI_tirgLevellbKnob[0].MinValue);
                    }
                }

            }
        }
        private void CaleTrigZeroLevel(int index, float value)
        {
             
            
        }
        private void RefreshTrigLevelDisplay(int index, float trig_y, float max, float min)
        {
          

        }
        private void MeasureButton_Click(object sender, EventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// 标题
        /// </summary>
        private void AcquireButton_Click(object sender, EventArgs e)
        {
        }
        private void StorageButton_Click(object sender, EventArgs e)
        {
            // DS_DEFAULT is sent with no argument, and the form is then re-read from the
            // instrument.
            SetDSProperty("DS_DEFAULT");

            // The one-second wait runs on a pool thread, so the form keeps responding. The refresh
            // is then passed back through Invoke, because the controls must be touched on the UI
            // thread. Its steps run in order: vertical channel, time base, then clearing the wave
            // display.
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(1000);
                this.Invoke(new Action(delegate
                {
                    AutoChangeVerChannel();
                    AutoChangeHorTimeBase();
                    DisplayClearWaveDate();
                }));
            });//结束 Task.Factory.StartNew(() =>

        }

        /// <summary>
        /// 光标
        /// </summary>
        private void CursorButton_Click(object sender, EventArgs e)
        {
            
            // Opens the cursors only when they are off and the mode button's text contains XY.
            // Every other case closes them, so outside XY mode a click always closes, even when
            // the cursors are already off.
            if (!UI_DSCursor.MIsCursorEnable && ModeNameButton.Text.Contains("XY"))
            { OpenCursorFunction(); }
            else
            { CloseCursorFunction(); }
        }

        /// <summary>
        /// 显示
        /// </summary>
        private void DisplayButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 工具
        /// </summary>
        private void UtilityButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws the cursors and sets MIsCursorEnable, so the next button click closes them. It
        /// then shows both cursor panels with a transparent background and fills in the current
        /// cursor readings.
        /// </summary>
        private void OpenCursorFunction()
        {
            //红蓝光标跟着移动
            UI_DSCursor.DispCursers();
            UI_DSCursor.MIsCursorEnable = true;
            CursorDisCtrlGroupBox.Visible = true;
            CursorDisValueGroupBox.Visible = true;
            CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            CursorDisValueGroupBox.BackColor = Color.Transparent;
            UpdateCursorMeasValue();
        }

        /// <summary>
        /// Reverses the display steps of OpenCursorFunction and clears MIsCursorEnable, so the next
        /// click in XY mode opens the cursors again.
        /// </summary>
        private void CloseCursorFunction()
        {
            UI_DSCursor.UnDispCursers();
            UI_DSCursor.MIsCursorEnable = false;
            //关闭显示
            CursorDisCtrlGroupBox.Visible = false;
            CursorDisValueGroupBox.Visible = false;
            CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            CursorDisValueGroupBox.BackColor = Color.Transparent;
        }

        private void Menu_GroupBox_MouseHover(object sender, EventArgs e)
        {
        }

        #region 2024/5/26 add 近期新加的函数
        /// <summary>
        /// Rebuilds the horizontal axis labels from a time-scale text and a horizontal offset text.
        /// If either text is empty, the labels are left as they are.
        /// </summary>
        private void HorScaleChanged(string XcomboBoxText, string XlableTextBox)
        {
            String HorscaleText = XcomboBoxText; 
            String HorOffsetText = XlableTextBox;
            if (HorOffsetText == "" || HorscaleText == "") { return; }

            else
            {
                string HorValue1 = InstrumentCovert.GetValueSplitTimeValueUnit(HorscaleText);
                string HorValue2 = InstrumentCovert.GetValueSplitTimeValueUnit(HorOffsetText);
                string HorUnit1 = InstrumentCovert.GetUnitSplitTimeValueUnit(HorscaleText);

                if (HorValue1 != "" && HorValue2 != "" && HorUnit1 != "")
                {
                    double current_scale = Convert.ToDouble(HorValue1);
                    double OffsetValue = Convert.ToDouble(HorValue2);
                    string HorUnit = HorUnit1;
                    List<String> HorValueList = new List<string>();
                    // Builds fifteen labels, where label i is (8 - i) * scale - offset. With a
                    // scale of 1 ms and an offset of 0 they run from 8 ms down to -6 ms in 1 ms
                    // steps, and an offset of 2 shifts every label down by 2 ms.
                    for (int i = 0; i <= 14; i = i + 1)
                    {
                        double newValue = 0;
                        string newUnit = "";
                        // HorVerUnitChange re-expresses each value with a fitting unit. The "0.##"
                        // format keeps at most two decimals, so 0.1234 becomes "0.12".
                        InstrumentCovert.HorVerUnitChange(((8 - i) * current_scale - OffsetValue), HorUnit, out newValue, out newUnit);
                        HorValueList.Add(newValue.ToString("0.##") + (newUnit));
                    }
                    // The clear property is set first. The labels are then handed over one at a
                    // time in list order, and f_Graph_Refresh redraws once after the last one.
                    DSTouchScreen.m_SySscaleX_Clear = "";
                    for (int i = 0; i < HorValueList.Count; ++i)
                    {
                        DSTouchScreen.m_SySscaleX = HorValueList[i];
                    }
                    DSTouchScreen.f_Graph_Refresh();
                }
            }
        }


        /// <summary>
        /// Vertical counterpart of HorScaleChanged. Here all four parts, including the offset's
        /// unit, must be non-empty before any label is built.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText, string YlableTextBox)
        {
            String VerOffsetText = YlableTextBox;
            String VerscaleText = YcomboBoxText;
            if (VerOffsetText == "" || VerscaleText == "") { return; }

            else
            {
                string VerValue1 = InstrumentCovert.GetValueSplitAmplValueUnit(VerscaleText);
                string VerValue2 = InstrumentCovert.GetValueSplitAmplValueUnit(VerOffsetText);
                string VerUnit1 = InstrumentCovert.GetUnitSplitAmplValueUnit(VerscaleText);
                string VerUnit2 = InstrumentCovert.GetUnitSplitAmplValueUnit(VerOffsetText);

                if (VerValue1 != "" && VerValue2 != "" && VerUnit1 != "" && VerUnit2 != "")
                {
                    double current_scale = Convert.ToDouble(VerValue1);
                    double OffsetValue = Convert.ToDouble(VerValue2);
                    string VerUnit = VerUnit1;
                    string VerUnit3 = VerUnit2;
                    List<String> VerValueList = new List<string>();
                    // Builds eleven labels, where label i starts as (5 - i) * scale, so a scale of
                    // 1 V gives 5 V down to -5 V before ChangeToSameUnit combines it with the
                    // offset.
                    for (int i = 0; i <= 10; i = i + 1)
                    {
                        double newValue = 0;
                        string newUnit = "";
                        InstrumentCovert.HorVerUnitChange(((5 - i) * current_scale), VerUnit, out newValue, out newUnit);
                        //...将零偏所在电压值转化为新量纲
                        InstrumentCovert.ChangeToSameUnit(newValue, newUnit, OffsetValue, VerUnit3, out newValue, out newUnit);
                        // Each label keeps at most two decimals after the offset step and is
                        // followed by the unit that ChangeToSameUnit returns.
                        VerValueList.Add(newValue.ToString("0.##") + (newUnit));
                    }
                    // As on the horizontal axis, the labels are handed to the touch screen in
                    // order after the clear, followed by a single redraw.
                    DSTouchScreen.m_SySscaleY_Clear = "";
                    for (int i = 0; i < VerValueList.Count; ++i)
                    {
                        DSTouchScreen.m_SySscaleY = VerValueList[i];
                    }
                    DSTouchScreen.f_Graph_Refresh();
                }
            }
        }
        #endregion 2024/5/26 add 近期新加的函数

    }
}

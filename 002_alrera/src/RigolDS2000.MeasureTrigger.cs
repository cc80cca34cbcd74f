/*
 * Builds oscilloscope measurement requests from the form's checkbox state, sends them as one TCP
 * request, and writes the parsed replies into per-channel and channel-pair text boxes; it also
 * handles the trigger controls, a trigger-level knob, a trigger-level marker drawn on the screen
 * graph, the cursor toggle and a periodic refresh. Single-channel measurements are keyed by a
 * channel index into parallel arrays of checkbox states and text boxes, while delay and phase
 * measurements use fixed controls. Trigger settings go out through SetDSProperty. The knob
 * handlers share a timestamp throttle and a Tag flag that lets MouseLeave resend the last level.
 * The timer calls the measurement refresh handler on every tenth tick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;
using System.Threading;
using LBSoft.IndustrialCtrls.Knobs;
using eboxcore.model;
using eboxcore.util;
using alrera.protocol;
using eboxsocket.tcp;


namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        /// <summary>
        /// Collects every enabled measurement for one channel label into a single
        /// semicolon-separated command string, sends it, and fills the matching text boxes when the
        /// reply arrives. chx indexes the CurrState*CheckBox arrays and must be 0..2 for the
        /// single-channel block to run. For example, chx=0 and chanx="1" with frequency and Vpp
        /// checked gives "DS_MEAS_FREQ,CHANnel1;DS_MEAS_VPP,CHANnel1;".
        /// </summary>
        private void RefreshMeasureResult(int chx, string chanx)
        {
            RefreshStatusText("更新" + chanx + "参数...");

            string tmpStrCmd = "";     

            // The label test uses Contains, and "math" is matched in lower case only. Any label
            // containing "1" or "2", including "ch1-ch2", enters this block when chx is in range.
            if ((chx >= 0 && chx <= 2) && ((chanx.Contains("1") || chanx.Contains("2")) || chanx.Contains("math")))
            {
                // "1" becomes "CHANnel1" and "2" becomes "CHANnel2". Every other label that passed
                // the test above becomes "MATH".
                if (chanx.Contains("1") || chanx.Contains("2"))
                {
                    chanx = "CHANnel" + chanx;
                }
                else
                {
                    chanx = "MATH";
                }

              
                // Invoke blocks until the delegate has run on the form's thread, so tmpStrCmd
                // already holds the appended entries when execution continues below. Entries are
                // appended in a fixed order, one per checked item.
                this.Invoke(new Action(() =>
                {
                    if (CurrStatefreqCheckBox[chx])   tmpStrCmd += "DS_MEAS_FREQ," + chanx + ";";
                    if (CurrStateamplCheckBox[chx])   tmpStrCmd += "DS_MEAS_VAMP," + chanx + ";";
                    if (CurrStatedutyCheckBox[chx])   tmpStrCmd += "DS_MEAS_DUTY," + chanx + ";";
                    if (CurrStatepwidCheckBox[chx])   tmpStrCmd += "DS_MEAS_PWIDTH," + chanx + ";";
                    if (CurrStatenwidCheckBox[chx])   tmpStrCmd += "DS_MEAS_NWIDTH," + chanx + ";";
                    if (CurrStateriseCheckBox[chx])   tmpStrCmd += "DS_MEAS_RTIME," + chanx + ";";
                    if (CurrStatefallCheckBox[chx])   tmpStrCmd += "DS_MEAS_FTIME," + chanx + ";";
                    if (CurrStatevavgCheckBox[chx])   tmpStrCmd += "DS_MEAS_VAVG," + chanx + ";";
                    if (CurrStatemaxCheckBox[chx])    tmpStrCmd += "DS_MEAS_MAX," + chanx + ";";
                    if (CurrStateminCheckBox[chx])    tmpStrCmd += "DS_MEAS_MIN," + chanx + ";";
                    if (CurrStatermsCheckBox[chx])    tmpStrCmd += "DS_MEAS_VRMS," + chanx + ";";
                    if (CurrStatevppCheckBox[chx])    tmpStrCmd += "DS_MEAS_VPP," + chanx + ";";
                        
                }));
            }

            // A "ch1-ch2" label may arrive here already prefixed to "CHANnelch1-ch2" by the block
            // above. Contains still matches it, and the label is normalised to "CHAN1-CHAN2" for
            // the pair measurements.
            if (chanx.Contains("ch1-ch2"))
            {
                chanx = "CHAN1-CHAN2";

                // These checkboxes are read through their Checked property, which has to be done
                // on the form's thread, hence the Invoke.
                this.Invoke(new Action(() =>
                {
                    if (UUDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_U_U," + chanx + ";";
                    if (DDDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_D_D," + chanx + ";";
                    if (UDDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_U_D," + chanx + ";";
                    if (DUDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_D_U," + chanx + ";";

                    if (UUPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_U_U," + chanx + ";";
                    if (DDPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_D_D," + chanx + ";";
                    if (UDPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_U_D," + chanx + ";";
                    if (DUPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_D_U," + chanx + ";";
                }));
            }

            string tmpExeCmd = tmpStrCmd;

            // When nothing is checked, no request is sent and no text box changes.
            if (tmpStrCmd == "") return;

            // Nothing is sent unless InstrumentCovert reports a valid ebox.
            if (!InstrumentCovert.CheckEboxVaild()) return;

            // The whole command string goes out as one request addressed to the current ebox id.
            // GetCmdObject produces the payload.
            TCPMessage tcpMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 
                (short)0x0200, GetCmdObject(tmpExeCmd), true);

            tcpMessage.Timeout = 10;
            // The handler is attached before Send below, so a reply is always handled. A null
            // response leaves every text box unchanged.
            tcpMessage.Response += resp =>
            {
                if (resp != null)
                {
                    // The reply is a MessagePack list of strings with one entry per measurement,
                    // in the form "status;command;channel;value".
                    List<string> strList = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // All text box writes are wrapped in Invoke so they happen on the form's
                    // thread.
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < strList.Count(); i++)
                        {
                            // An entry needs at least four ';' fields, because fields 0 to 3 are
                            // all read. Field 2 is the channel and field 3 is the raw value.
                            string[] respStrResult = strList[i].Split(';');

                            // An entry is used only when its status field contains a "0" character
                            // and its value does not contain "ERROR" in any letter case. Because
                            // the test is Contains, a status of "10" also passes.
                            if (respStrResult[0].Contains("0") && (!respStrResult[3].ToUpper().Contains("ERROR")))
                            {
                                // Unknown command names fall through and change nothing. Each case
                                // stands alone, so entries can come back in any order.
                                switch (respStrResult[1])
                                {
                                    // Every single-channel case follows this pattern.
                                    // GetMeasResultIndex maps the channel field to a text box
                                    // index, and MeasDataToDoubleRetString returns an outcome
                                    // string and the raw value. On "MeasError" the raw value is
                                    // shown as is; on "ok" it is parsed and formatted with a unit.
                                    // Any other outcome leaves Text as it was.
                                    case "DS_MEAS_FREQ":
                                        string measdatafreq = "";
                                        int chxindexfreq = GetMeasResultIndex(respStrResult[2]);

                                        string valstrfreq = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatafreq);

                                        // Tag is written before the outcome is checked, so it
                                        // always holds the last raw value reported, even when Text
                                        // is not updated.
                                        UI_freqTextBox[chxindexfreq].Tag = measdatafreq;

                                        if (valstrfreq == "MeasError")
                                        {
                                            UI_freqTextBox[chxindexfreq].Text = UI_freqTextBox[chxindexfreq].Tag.ToString(); 
                                        }

                                        if (valstrfreq == "ok")
                                        {
                                            double valfreq = 0;

                                            // The number is parsed back from the Tag string. If
                                            // the parse fails, the old Text stays in place.
                                            if (Double.TryParse(UI_freqTextBox[chxindexfreq].Tag.ToString(), out valfreq))
                                            {
                                                UI_freqTextBox[chxindexfreq].Text = InstrumentCovert.MeasDataToG4Unit(valfreq, "Hz");
                                            }
                                        }
                                        break;

                                    // This case follows the frequency pattern with unit "V".
                                    case "DS_MEAS_VAMP":
                                        string measdataampl = "";
                                        int chxindexampl = GetMeasResultIndex(respStrResult[2]);

                                        string valstrampl = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdataampl);

                                        UI_amplTextBox[chxindexampl].Tag = measdataampl;

                                        if (valstrampl == "MeasError")
                                        {
                                            UI_amplTextBox[chxindexampl].Text = UI_amplTextBox[chxindexampl].Tag.ToString(); 
                                        }

                                        if (valstrampl == "ok")
                                        {
                                            double valampl = 0;

                                            if (Double.TryParse(UI_amplTextBox[chxindexampl].Tag.ToString(), out valampl))
                                            {
                                                UI_amplTextBox[chxindexampl].Text = InstrumentCovert.MeasDataToG4Unit(valampl, "V");
                                            }
                                        }
                                        break;

                                    // Same pattern as frequency, except for the display step
                                    // below.
                                    case "DS_MEAS_DUTY":
                                        string measdataduty = "";
                                        int chxindexduty = GetMeasResultIndex(respStrResult[2]);

                                        string valstrduty = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdataduty);

                                        UI_dutyTextBox[chxindexduty].Tag = measdataduty;

                                        if (valstrduty == "MeasError")
                                        {
                                            UI_dutyTextBox[chxindexduty].Text = UI_dutyTextBox[chxindexduty].Tag.ToString(); 
                                        }

                                        if (valstrduty == "ok")
                                        {
                                            double valduty = 0;

                                            if (Double.TryParse(UI_dutyTextBox[chxindexduty].Tag.ToString(), out valduty))
                                            {
                                                // The duty value is treated as a fraction: it is
                                                // scaled by 100, given four significant digits and
                                                // suffixed with "%". For example, 0.123456 becomes
                                                // 12.3456, which shows as "12.35%".
                                                UI_dutyTextBox[chxindexduty].Text = ((Decimal)(valduty * 100)).ToString("G4") + "%";
                                            }
                                        }
                                        break;

                                    // Same pattern as frequency with unit "s". The negative width,
                                    // rise and fall cases below also use "s".
                                    case "DS_MEAS_PWIDTH":
                                        string measdatapwid = "";
                                        int chxindexpwid = GetMeasResultIndex(respStrResult[2]);

                                        string valstrpwid = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatapwid);

                                        UI_pwidTextBox[chxindexpwid].Tag = measdatapwid;

                                        if (valstrpwid == "MeasError")
                                        {
                                            UI_pwidTextBox[chxindexpwid].Text = UI_pwidTextBox[chxindexpwid].Tag.ToString(); 
                                        }

                                        if (valstrpwid == "ok")
                                        {
                                            double valpwid = 0;

                                            if (Double.TryParse(UI_pwidTextBox[chxindexpwid].Tag.ToString(), out valpwid))
                                            {
                                                UI_pwidTextBox[chxindexpwid].Text = InstrumentCovert.MeasDataToG4Unit(valpwid, "s");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_NWIDTH":
                                        string measdatanwid = "";
                                        int chxindexnwid = GetMeasResultIndex(respStrResult[2]);

                                        string valstrnwid = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatanwid);

                                        UI_nwidTextBox[chxindexnwid].Tag = measdatanwid;

                                        if (valstrnwid == "MeasError")
                                        {
                                            UI_nwidTextBox[chxindexnwid].Text = UI_nwidTextBox[chxindexnwid].Tag.ToString(); 
                                        }

                                        if (valstrnwid == "ok")
                                        {
                                            double valnwid = 0;

                                            if (Double.TryParse(UI_nwidTextBox[chxindexnwid].Tag.ToString(), out valnwid))
                                            {
                                                UI_nwidTextBox[chxindexnwid].Text = InstrumentCovert.MeasDataToG4Unit(valnwid, "s");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_RTIME":
                                        string measdatarise = "";
                                        int chxindexrise = GetMeasResultIndex(respStrResult[2]);

                                        string valstrrise = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatarise);

                                        UI_riseTextBox[chxindexrise].Tag = measdatarise;

                                        if (valstrrise == "MeasError")
                                        {
                                            UI_riseTextBox[chxindexrise].Text = UI_riseTextBox[chxindexrise].Tag.ToString(); 
                                        }

                                        if (valstrrise == "ok")
                                        {
                                            double valrise = 0;

                                            if (Double.TryParse(UI_riseTextBox[chxindexrise].Tag.ToString(), out valrise))
                                            {
                                                UI_riseTextBox[chxindexrise].Text = InstrumentCovert.MeasDataToG4Unit(valrise, "s");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_FTIME":
                                        string measdatafall = "";
                                        int chxindexfall = GetMeasResultIndex(respStrResult[2]);

                                        string valstrfall = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatafall);

                                        UI_fallTextBox[chxindexfall].Tag = measdatafall;

                                        if (valstrfall == "MeasError")
                                        {
                                            UI_fallTextBox[chxindexfall].Text = UI_fallTextBox[chxindexfall].Tag.ToString(); 
                                        }

                                        if (valstrfall == "ok")
                                        {
                                            double valfall = 0;

                                            if (Double.TryParse(UI_fallTextBox[chxindexfall].Tag.ToString(), out valfall))
                                            {
                                                UI_fallTextBox[chxindexfall].Text = InstrumentCovert.MeasDataToG4Unit(valfall, "s");
                                            }
                                        }
                                        break;

                                    // Same pattern as frequency with unit "V". The max, min, RMS
                                    // and peak-to-peak cases below also use "V".
                                    case "DS_MEAS_VAVG":
                                        string measdatavavg = "";
                                        int chxindexvavg = GetMeasResultIndex(respStrResult[2]);

                                        string valstrvavg = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatavavg);

                                        UI_vavgTextBox[chxindexvavg].Tag = measdatavavg;

                                        if (valstrvavg == "MeasError")
                                        {
                                            UI_vavgTextBox[chxindexvavg].Text = UI_vavgTextBox[chxindexvavg].Tag.ToString(); 
                                        }

                                        if (valstrvavg == "ok")
                                        {
                                            double valvavg = 0;

                                            if (Double.TryParse(UI_vavgTextBox[chxindexvavg].Tag.ToString(), out valvavg))
                                            {
                                                UI_vavgTextBox[chxindexvavg].Text = InstrumentCovert.MeasDataToG4Unit(valvavg, "V");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_MAX":
                                        string measdatamax = "";
                                        int chxindexmax = GetMeasResultIndex(respStrResult[2]);

                                        string valstrmax = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatamax);

                                        UI_maxTextBox[chxindexmax].Tag = measdatamax;

                                        if (valstrmax == "MeasError")
                                        {
                                            UI_maxTextBox[chxindexmax].Text = UI_maxTextBox[chxindexmax].Tag.ToString(); 
                                        }

                                        if (valstrmax == "ok")
                                        {
                                            double valmax = 0;

                                            if (Double.TryParse(UI_maxTextBox[chxindexmax].Tag.ToString(), out valmax))
                                            {
                                                UI_maxTextBox[chxindexmax].Text = InstrumentCovert.MeasDataToG4Unit(valmax, "V");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_MIN":
                                        string measdatamin = "";
                                        int chxindexmin = GetMeasResultIndex(respStrResult[2]);

                                        string valstrmin = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatamin);

                                        UI_minTextBox[chxindexmin].Tag = measdatamin;

                                        if (valstrmin == "MeasError")
                                        {
                                            UI_minTextBox[chxindexmin].Text = UI_minTextBox[chxindexmin].Tag.ToString(); 
                                        }

                                        if (valstrmin == "ok")
                                        {
                                            double valmin = 0;

                                            if (Double.TryParse(UI_minTextBox[chxindexmin].Tag.ToString(), out valmin))
                                            {
                                                UI_minTextBox[chxindexmin].Text = InstrumentCovert.MeasDataToG4Unit(valmin, "V");
                                            }
                                        }
                                        break;
                                         
                                    case "DS_MEAS_VRMS":
                                        string measdatarms = "";
                                        int chxindexrms = GetMeasResultIndex(respStrResult[2]);

                                        string valstrrms = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatarms);

                                        UI_rmsTextBox[chxindexrms].Tag = measdatarms;
                                        
                                        if (valstrrms == "MeasError")
                                        {
                                            UI_rmsTextBox[chxindexrms].Text = UI_rmsTextBox[chxindexrms].Tag.ToString(); 
                                        }

                                        if (valstrrms == "ok")
                                        {
                                            double valrms = 0;

                                            if (Double.TryParse(UI_rmsTextBox[chxindexrms].Tag.ToString(), out valrms))
                                            {
                                                UI_rmsTextBox[chxindexrms].Text = InstrumentCovert.MeasDataToG4Unit(valrms, "V");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_VPP":
                                        string measdatavpp = "";
                                        int chxindexvpp = GetMeasResultIndex(respStrResult[2]);

                                        string valstrvpp = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatavpp);

                                        UI_vppTextBox[chxindexvpp].Tag = measdatavpp;

                                        if (valstrvpp == "MeasError")
                                        {
                                            UI_vppTextBox[chxindexvpp].Text = UI_vppTextBox[chxindexvpp].Tag.ToString(); 
                                        }

                                        if (valstrvpp == "ok")
                                        {
                                            double valvpp = 0;

                                            if (Double.TryParse(UI_vppTextBox[chxindexvpp].Tag.ToString(), out valvpp))
                                            {
                                                UI_vppTextBox[chxindexvpp].Text = InstrumentCovert.MeasDataToG4Unit(valvpp, "V");
                                            }
                                        }
                                        break;
                                        
                                    // Each channel-pair case writes to one fixed text box and sets
                                    // no Tag. On "MeasError" it shows the placeholder "*****"
                                    // instead of the raw value. On "ok" it parses the out value
                                    // directly; note that the unit is " s" with a leading space.
                                    case "DS_MEAS_DELAY_U_U":
                                        string measdatadelayuu = "";

                                        string valstrdelayuu = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatadelayuu);

                                        if (valstrdelayuu == "MeasError")
                                        {
                                            UUDelayTextBox.Text = "*****";                           
                                        }

                                        if (valstrdelayuu == "ok")
                                        {
                                            double valdelayuu = 0;

                                            if (Double.TryParse(measdatadelayuu.ToString(), out valdelayuu))
                                            {
                                                UUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valdelayuu, " s");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_DELAY_D_D":
                                        string measdatadelaydd = "";

                                        string valstrdelaydd = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatadelaydd);

                                        if (valstrdelaydd == "MeasError")
                                        {
                                            DDDelayTextBox.Text = "*****";
                                        }

                                        if (valstrdelaydd == "ok")
                                        {
                                            double valdelaydd = 0;

                                            if (Double.TryParse(measdatadelaydd.ToString(), out valdelaydd))
                                            {
                                                DDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valdelaydd, " s");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_DELAY_U_D":
                                        string measdatadelayud = "";

                                        string valstrdelayud = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatadelayud);

                                        if (valstrdelayud == "MeasError")
                                        {
                                            UDDelayTextBox.Text = "*****";
                                        }

                                        if (valstrdelayud == "ok")
                                        {
                                            double valdelayud = 0;

                                            if (Double.TryParse(measdatadelayud.ToString(), out valdelayud))
                                            {
                                                UDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valdelayud, " s");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_DELAY_D_U":
                                        string measdatadelaydu = "";

                                        string valstrdelaydu = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdatadelaydu);

                                        if (valstrdelaydu == "MeasError")
                                        {
                                            DUDelayTextBox.Text = "*****";
                                        }

                                        if (valstrdelaydu == "ok")
                                        {
                                            double valdelaydu = 0;

                                            if (Double.TryParse(measdatadelaydu.ToString(), out valdelaydu))
                                            {
                                                DUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valdelaydu, " s");
                                            }
                                        }
                                        break;

                                    // The phase cases mirror the delay cases, but format the value
                                    // with a degree sign as the unit.
                                    case "DS_MEAS_PHASE_U_U":
                                        string measdataphaseuu = "";

                                        string valstrphaseuu = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdataphaseuu);

                                        if (valstrphaseuu == "MeasError")
                                        {
                                            UUPhaseTextBox.Text = "*****";
                                        }

                                        if (valstrphaseuu == "ok")
                                        {
                                            double valphaseuu = 0;

                                            if (Double.TryParse(measdataphaseuu.ToString(), out valphaseuu))
                                            {
                                                UUPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valphaseuu, "°");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_PHASE_D_D":
                                        string measdataphasedd = "";

                                        string valstrphasedd = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdataphasedd);

                                        if (valstrphasedd == "MeasError")
                                        {
                                            DDPhaseTextBox.Text = "*****";
                                        }

                                        if (valstrphasedd == "ok")
                                        {
                                            double valphasedd = 0;

                                            if (Double.TryParse(measdataphasedd.ToString(), out valphasedd))
                                            {
                                                DDPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valphasedd, "°");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_PHASE_U_D":
                                        string measdataphaseud = "";

                                        string valstrphaseud = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdataphaseud);

                                        if (valstrphaseud == "MeasError")
                                        {
                                            UDPhaseTextBox.Text = "*****";
                                        }

                                        if (valstrphaseud == "ok")
                                        {
                                            double valphaseud = 0;

                                            if (Double.TryParse(measdataphaseud.ToString(), out valphaseud))
                                            {
                                                UDPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valphaseud, "°");
                                            }
                                        }
                                        break;

                                    case "DS_MEAS_PHASE_D_U":
                                        string measdataphasedu = "";

                                        string valstrphasedu = InstrumentCovert.MeasDataToDoubleRetString(respStrResult[3], out measdataphasedu);

                                        if (valstrphasedu == "MeasError")
                                        {
                                            DUPhaseTextBox.Text = "*****";
                                        }

                                        if (valstrphasedu == "ok")
                                        {
                                            double valphasedu = 0;

                                            if (Double.TryParse(measdataphasedu.ToString(), out valphasedu))
                                            {
                                                DUPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valphasedu, "°");
                                            }
                                        }
                                        break;

                                }
                            }
                        }
                    }));
                }
            };
            // The request is sent here; the text boxes are filled later, when the Response handler
            // above runs.
            MessageContext.Instance.Send(tcpMessage);
        }

        /// <summary>
        /// One handler serves the four trigger combo boxes, which are told apart by sender. It acts
        /// only while EventStatusEnable is 1. Each branch maps SelectedIndex to a command token by
        /// position, so the combo's item order must match its token array. A selection is required,
        /// because SelectedItem.ToString() is called.
        /// </summary>
        private void TrigParaChange(object sender, EventArgs args)
        {
            if (sender == UI_trigTypeComboBox[0] && EventStatusEnable == 1)
            {
                // For example, index 2 sends "RUNT". An index of 10 or above has no entry in this
                // array.
                string[] trigtypebuf = new string[]{"EDGE", "PULS", "RUNT", "WIND", "VID",
                                                    "PATT", "SHOL", "RS232", "IIC", "SPI"};

                int trigtypeindex = UI_trigTypeComboBox[0].SelectedIndex;

                // The chosen item text is stored in CurrTrigTypeComboBox[0] before the property is
                // sent.
                CurrTrigTypeComboBox[0] = UI_trigTypeComboBox[0].SelectedItem.ToString(); 

                SetDSProperty("DS_TRIG_TYPE", trigtypebuf[trigtypeindex]);

                RefreshStatusText("设置【触发类型】为" + UI_trigTypeComboBox[0].Items[trigtypeindex].ToString());
            }

            if (sender == UI_trigSourceComboBox[0] && EventStatusEnable == 1)
            {
                // There are only three source tokens, so the source combo box must not offer more
                // than three items.
                string[] trigsourbuf = new string[]{"CHANnel1", "CHANnel2", "EXT"};

                int trigsourindex = UI_trigSourceComboBox[0].SelectedIndex;

                CurrTrigSourceComboBox[0] = UI_trigSourceComboBox[0].SelectedItem.ToString(); 

                SetDSProperty("DS_TRIG_SOURCE", trigsourbuf[trigsourindex]);

                RefreshStatusText("设置【触发信源】为" + UI_trigSourceComboBox[0].Items[trigsourindex].ToString());
            }

            if (sender == UI_trigSlopeComboBox[0] && EventStatusEnable == 1)
            {
                // For example, index 2 sends "RFALl". The property name "DS_TRIG_EDGe" is used
                // exactly as written.
                string[] trigslopebuf = new string[]{"POSitive", "NEGative", "RFALl"};

                int trigslopeindex = UI_trigSlopeComboBox[0].SelectedIndex;

                CurrTrigSlopeComboBox[0] = UI_trigSlopeComboBox[0].SelectedItem.ToString(); 

                SetDSProperty("DS_TRIG_EDGe", trigslopebuf[trigslopeindex]);

                RefreshStatusText("设置【触发沿】为" + UI_trigSlopeComboBox[0].Items[trigslopeindex].ToString());
            }

            if (sender == UI_trigSweepComboBox[0] && EventStatusEnable == 1)
            {
                // For example, index 1 sends "NORMal".
                string[] trigsweepbuf   = new string[] { "AUTO", "NORMal", "SINGle" };

                int trigsweepindex = UI_trigSweepComboBox[0].SelectedIndex;

                CurrTrigSweepComboBox[0] = UI_trigSweepComboBox[0].SelectedItem.ToString(); 
               
                SetDSProperty("DS_TRIG_SWEEP", trigsweepbuf[trigsweepindex]);

                RefreshStatusText("设置【触发方式】为" + UI_trigSweepComboBox[0].Items[trigsweepindex].ToString());
            }
        }

        /// <summary>
        /// Steps the trigger level by one StepValue per accepted wheel event, clamps it to the
        /// knob's range, then shows it and sends it. The first event only seeds the throttle
        /// timestamp with 1 and changes nothing. After that, an event arriving less than 250
        /// timestamp units after the last accepted one is dropped.
        /// </summary>
        private void TriggLevelbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if (sender == UI_tirgLevellbKnob[0] && EventStatusEnable == 1)
            {
                if (TrigRefreshtimestamp == 0) 
                {
                    TrigRefreshtimestamp = 1;
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250) return;

                    TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();


                    // Tag=1 marks the level as changed, so Trig_lbKnob_MouseLeave will send it
                    // once more.
                    UI_tirgLevellbKnob[0].Tag = 1;

                    // A positive Delta lowers the level and a negative Delta raises it.
                    if (args.Delta > 0)
                    {
                        CurrTrigRollValue[0 /*通道[0]*/] -= UI_tirgLevellbKnob[0].StepValue;
                    }
                    else
                    {
                        CurrTrigRollValue[0 /*通道[0]*/] += UI_tirgLevellbKnob[0].StepValue;
                    }

                    // The value is clamped after the step. For example, with max 1.0, step 0.2 and
                    // a current value of 0.9, a negative Delta gives 1.1, which is clamped to 1.0.
                    if (CurrTrigRollValue[0 /*通道[0]*/] >= UI_tirgLevellbKnob[0].MaxValue ) 
                    {
                        CurrTrigRollValue[0 /*通道[0]*/] = UI_tirgLevellbKnob[0].MaxValue;  
                    }

                    if (CurrTrigRollValue[0 /*通道[0]*/] <= UI_tirgLevellbKnob[0].MinValue ) 
                    { 
                        CurrTrigRollValue[0 /*通道[0]*/] = UI_tirgLevellbKnob[0].MinValue;
                    }

                    string tmpTrig_OffsetDiskaliShowValue = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[0/*通道[0]*/], "V");
                    // The value sent uses four significant digits, while the one shown uses
                    // MeasDataToG3Unit. For example, 0.123456 is sent as "0.1235".
                    string tmpTrig_OffsetDiskaliGetValue  = ((float)(CurrTrigRollValue[0/*通道[0]*/])).ToString("G4");

                    UI_trigOffsetTextBox[0].Text = tmpTrig_OffsetDiskaliShowValue;

                    SetDSProperty("DS_TRIG_LEVEL", tmpTrig_OffsetDiskaliGetValue);

                    RefreshStatusText("设置【触发电平】为" + tmpTrig_OffsetDiskaliShowValue);
                }
            }
        }

        /// <summary>
        /// Resets the trigger level to 0 using the same throttle as the wheel handler, then
        /// recomputes the zero-level position from CurrVerRollValue[0] and redraws the level
        /// marker. The local i is 0, so only the first knob is handled.
        /// </summary>
        private void TriggLevelbKnobClickEvent(object sender, EventArgs args)
        {
            int i = 0;
            if (sender == UI_tirgLevellbKnob[i] && EventStatusEnable == 1)
            {
                if (TrigRefreshtimestamp == 0) 
                {
                    TrigRefreshtimestamp = 1;
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250) return;

                    TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();

                    UI_tirgLevellbKnob[0].Tag = 1;

                    CurrTrigRollValue[i] = 0;

                    string tmpTrig_OffsetDiskaliShowValue  = InstrumentCovert.MeasDataToG3Unit(0, "V");

                    UI_trigOffsetTextBox[i].Text = tmpTrig_OffsetDiskaliShowValue;

                    // The instrument is sent a literal "0", not a formatted value.
                    SetDSProperty("DS_TRIG_LEVEL", "0");

                    RefreshStatusText("设置【触发电平】为" + tmpTrig_OffsetDiskaliShowValue);

                    // TrigRefPosion has to be recomputed before RefreshTrigLevelDisplay, because
                    // that method reads it.
                    CaleTrigZeroLevel(CurrVerRollValue[i]);

                    RefreshTrigLevelDisplay(0, UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
            }
        }

        private void Trig_lbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {

        }

        private void Trig_lbKnob_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the current trigger level once if a wheel or click handler has set Tag to 1, then
        /// clears the flag so later leaves send nothing. Convert.ToInt16 turns a null Tag into 0,
        /// so a knob that was never touched sends nothing.
        /// </summary>
        private void Trig_lbKnob_MouseLeave(object sender, EventArgs e)
        {
            int overstatus = Convert.ToInt16(UI_tirgLevellbKnob[0].Tag);

            if (overstatus == 1)
            {
                UI_tirgLevellbKnob[0].Tag = 0;

                string tmpTrig_OffsetDiskaliShowValue = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[0/*通道[0]*/], "V");
                string tmpTrig_OffsetDiskaliGetValue  = ((float)(CurrTrigRollValue[0/*通道[0]*/])).ToString("G4");

                UI_trigOffsetTextBox[0].Text = tmpTrig_OffsetDiskaliShowValue;

                SetDSProperty("DS_TRIG_LEVEL", tmpTrig_OffsetDiskaliGetValue);

                RefreshStatusText("设置【触发电平】为" + tmpTrig_OffsetDiskaliShowValue);
            }
        }

        /// <summary>
        /// Maps a level onto a 0..255 screen scale centred on 128, where TrigRefScale*10 spans the
        /// full 255. Both branches reduce to 128 - value*255/|TrigRefScale*10|. For example, value
        /// 1 with TrigRefScale 0.5 gives 128 - 51 = 77, and value -1 gives 179.
        /// </summary>
        private void CaleTrigZeroLevel(float value)
        {
            double fvalue = Convert.ToDouble(value);

            if (fvalue >= 0) 
	        {
                TrigRefPosion = 128 - (float)(Math.Abs(value) * 255 / Math.Abs((TrigRefScale * 10)));
	        }
           else
	        {
                TrigRefPosion = 128 + (float)(Math.Abs(value) * 255 / Math.Abs((TrigRefScale * 10)));
	        }
        }

        /// <summary>
        /// Converts trig_y to screen units over the max-min range, then offsets it by 255 -
        /// TrigRefPosion. For example, trig_y 0 with TrigRefPosion 77 gives a level of 178.
        /// </summary>
        private void RefreshTrigLevelDisplay(float trig_y, float max, float min)
        {
           float level = trig_y * 255 / (max - min);
           level += 255 - TrigRefPosion;
     
            // The marker buffers and the screen control are touched only inside Invoke.
            this.Invoke(new Action(() =>
            {
                trig_x5.Clear();
                trig_y5.Clear();

                // This fills a horizontal line of DisDataLen - 4 points with x values 0, 1, 2 and
                // so on, all at the same level.
                for (int i = 2; i < RigolDS2Para.DisDataLen - 2; i++)
                {
                    trig_x5.Add(i - 2);
                    trig_y5.Add((Single)level);
                }

                // The level is turned into a fraction of 255 and clamped to 0..1. The label
                // position is measured from the top, hence 1 - disRange. For example, 178/255 is
                // about 0.698, which gives a position of about 0.302.
                Single disRange = (Single)(level * 1.0) / 255;

                if (disRange >= 1f) disRange = 1f;
                if (disRange <= 0f) disRange = 0f;

                DSTouchScreen.m_SySVerLableDispPosition = 1f - disRange;

                DSTouchScreen.f_Right_Refresh();
                DSTouchScreen.f_Graph_Refresh();
            }));
        }

        private void MeasureButton_Click(object sender, EventArgs e)
        {


        }

        private void AcquireButton_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Sends DS_DEFAULT, then waits one second on a pool thread so the form is not blocked.
        /// After that, on the form's thread, it re-reads the vertical channel and horizontal
        /// timebase settings and clears the displayed waveform, in that order.
        /// </summary>
        private void StorageButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_DEFAULT");

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(1000);
                this.Invoke(new Action(() =>
                {
                    AutoChangeVerChannel();
                    AutoChangeHorTimeBase();
                    DisplayClearWaveDate();

                }));
               
            });
        }

        /// <summary>
        /// Cursors open only when they are currently off and the mode button text contains "XY". In
        /// every other case, including when cursors are off outside XY mode, CloseCursorFunction is
        /// called.
        /// </summary>
        private void CursorButton_Click(object sender, EventArgs e)
        {
            if (!UI_DSCursor.MIsCursorEnable && ModeNameButton.Text.Contains("XY")) 
            {
                OpenCursorFunction();
            }
            else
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

        /// <summary>
        /// Draws the cursors, sets MIsCursorEnable, shows both cursor group boxes with transparent
        /// backgrounds, and finally fills in the current cursor values.
        /// </summary>
        private void OpenCursorFunction()
        {
            UI_DSCursor.DispCursers();
            UI_DSCursor.MIsCursorEnable = true;

            CursorDisCtrlGroupBox.Visible  = true;
            CursorDisValueGroupBox.Visible = true;
            CursorDisCtrlGroupBox.BackColor = System.Drawing.Color.Transparent;
            CursorDisValueGroupBox.BackColor = System.Drawing.Color.Transparent;

            UpdateCursorMeasValue();
        }

        /// <summary>
        /// Mirrors OpenCursorFunction: it removes the cursors, clears MIsCursorEnable and hides
        /// both cursor group boxes.
        /// </summary>
        private void CloseCursorFunction()
        {
            UI_DSCursor.UnDispCursers();
            UI_DSCursor.MIsCursorEnable = false;

            CursorDisCtrlGroupBox.Visible = false;
            CursorDisValueGroupBox.Visible= false;

            CursorDisCtrlGroupBox.BackColor = System.Drawing.Color.Transparent;
            CursorDisValueGroupBox.BackColor = System.Drawing.Color.Transparent;
        }

        private void Menu_GroupBox_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counts timer ticks and calls MeasRefreshButton_Click on every tenth tick, resetting the
        /// counter at that point. The handler is called with null sender and null args, so it must
        /// not depend on either.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timerTickSecond++;

            if (timerTickSecond == 10) 
            {
                timerTickSecond = 0;

                MeasRefreshButton_Click(null, null);
            }
        }
    }
}

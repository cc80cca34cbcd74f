/*
 * Drives the instrument's measurement, trigger and display-scale controls from this form, and
 * keeps the form's text boxes in step with the device's replies. A measurement refresh gathers the
 * ticked measurements into one command string on the UI thread and sends it as a single Ebox
 * request. A response callback then parses each returned entry and writes the formatted value into
 * the box chosen by measurement name and source, and a timer calls the refresh button handler
 * every tenth tick. Trigger settings flow the other way: combo-box indices map to fixed mnemonics,
 * and the knob level is stepped, clamped and sent through SetDSProperty. The wheel and mouse-leave
 * handlers share CurrTrigRollValue, the knob's Tag flag and the Trigrefreshtimestamp throttle,
 * while window-message handling toggles between compact and expanded layouts and the scale methods
 * turn scale and position text into axis labels for DSTouchScreen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using eboxcore;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;

using alrera.protocol;

using eboxinstrument;

namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {
        /// <summary>
        /// Builds one batched measurement query for a channel, sends it as a single Ebox request,
        /// and fills the matching result boxes when the reply arrives. chx indexes the per-channel
        /// checkbox state arrays and must be 0 to 2 for the per-channel branch. chanx selects the
        /// source by substring, and text matching none of "1", "2", "math" or "ch1-ch2" leaves the
        /// query empty, so the method returns early.
        /// </summary>
        private void RefreshMeasureResult(int chx, string chanx)
        {
            // The status text is set before any check, so it appears even when nothing ends up
            // being sent.
            RefreshStatusText("更新" + chanx + "参数...");
            ////////////测量参数//////////////////////
            string tmpStrCmd = "";
            // Both the index range and the channel text must match; chx 0 with chanx "1" passes,
            // while chx 3 or chanx "x" skips every per-channel measurement.
            if ((chx >= 0) && (chx <= 2) && ((chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("math"))))
            {
                if (chanx.Contains("1") || chanx.Contains("2"))
                {
                    // Prefixing keeps the original text, so "1" becomes "MCH1" and "2" becomes
                    // "MCH2"; any other accepted text collapses to the fixed source name "MATH".
                    chanx = "MCH" + chanx;
                }
                else
                {
                    chanx = "MATH";
                }
                // Invoke runs the delegate on the UI thread and blocks until it finishes, so
                // tmpStrCmd is complete before it is read after these blocks.
                this.Invoke(new Action(() =>
                {
                    // Segments are appended in a fixed order. With only frequency and peak-to-peak
                    // ticked for chx 0 and chanx "1", the string becomes
                    // "DS_MEAS_FREQ,MCH1;DS_MEAS_VPP,MCH1;".
                    if (CurrStatefreqCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_FREQ," + chanx + ";";
                    if (CurrStateamplCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_VAMP," + chanx + ";";
                    if (CurrStatedutyCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_DUTY," + chanx + ";";
                    if (CurrStatepwidCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_PWIDTH," + chanx + ";";
                    if (CurrStatenwidCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_NWIDTH," + chanx + ";";
                    if (CurrStateriseCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_RTIME," + chanx + ";";
                    if (CurrStatefallCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_FTIME," + chanx + ";";
                    if (CurrStatevavgCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_VAVG," + chanx + ";";
                    if (CurrStatemaxCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_MAX," + chanx + ";";
                    if (CurrStateminCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_MIN," + chanx + ";";
                    if (CurrStatermsCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_VRMS," + chanx + ";";
                    if (CurrStatevppCheckBox[chx] == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_VPP," + chanx + ";";
                }));
            }
            // This test does not depend on chx. The two-channel delay and phase measurements use
            // the fixed source "CHAN1-CHAN2" and read the form's checkboxes directly rather than
            // the per-channel state arrays.
            if (chanx.Contains("ch1-ch2"))
            {
                chanx = "CHAN1-CHAN2";
                this.Invoke(new Action(() =>
                {
                    // The append order is four delay edge pairings followed by four phase edge
                    // pairings.
                    if (UUDelayCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_DELAY_U_U," + chanx + ";";
                    if (DDDelayCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_DELAY_D_D," + chanx + ";";
                    if (UDDelayCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_DELAY_U_D," + chanx + ";";
                    if (DUDelayCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_DELAY_D_U," + chanx + ";";
                    if (UUPhaseCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_PHASE_U_U," + chanx + ";";
                    if (DDPhaseCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_PHASE_D_D," + chanx + ";";
                    if (UDPhaseCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_PHASE_U_D," + chanx + ";";
                    if (DUPhaseCheckBox.Checked == true) tmpStrCmd = tmpStrCmd + "DS_MEAS_PHASE_D_U," + chanx + ";";
                }));
            }
            string tmpStr = tmpStrCmd;
            // If nothing is ticked, no request is made and the result boxes keep their previous
            // text.
            if (tmpStrCmd == "") return;
            // If the Ebox check fails, sending is skipped and the status text set above remains
            // the last message shown.
            if (!InstrumentCovert.CheckEboxVaild()) return;
            // All selected measurements go out in one request of type 610, addressed to the
            // current Ebox id. The reply carries a list of strings, which the Response callback
            // below handles.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 610, GetCmdObject(tmpStr), true);
            msg.Timeout = 10;
            // The handler is attached before Send at the end of the method. It may run off the UI
            // thread, which is why the control updates are wrapped in Invoke.
            msg.Response += (resp =>
            {
                // A null response leaves every result box unchanged.
                if (resp != null)
                {
                    // Deserialization happens outside Invoke, so only the control updates run on
                    // the UI thread.
                    var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < list.Count(); i++)
                        {
                            // Each entry is split on ';' into status, measurement name, source and
                            // value. Index 3 is read without a length check, so every entry must
                            // have at least four fields.
                            string[] tmpstr = list[i].Split(';');
                            // An entry is applied only when its status field contains the
                            // character 0 and its value field does not contain "ERROR" in any
                            // letter case; any other entry is skipped silently.
                            if (tmpstr[0].Contains("0") && (!tmpstr[3].ToUpper().Contains("ERROR")))
                            {
                                // The measurement name echoed in field 1 selects the target box,
                                // so the reply order need not match the request order.
                                switch (tmpstr[1])
                                {
                                    // The per-channel cases share one pattern. GetMeasResultIndex
                                    // maps the source field to the box index, the converter
                                    // returns a status string and hands back the raw value through
                                    // UInn, and that raw value is kept in the box's Tag.
                                    case "DS_MEAS_FREQ":
                                        string UInn = "";
                                        int measParmReultIndex1 = GetMeasResultIndex(tmpstr[2]);
                                        string s1 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn);
                                        UI_freqTextBox[measParmReultIndex1].Tag = UInn;
                                        // On "MeasError" the box shows the Tag text exactly as the
                                        // converter returned it. On "ok" the Tag is parsed and
                                        // formatted with a unit. Any other status, or a Tag that
                                        // fails to parse, leaves the old text in place.
                                        if (s1 == "MeasError")
                                        {
                                            UI_freqTextBox[measParmReultIndex1].Text = UI_freqTextBox[measParmReultIndex1].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s1 == "ok")
                                            {
                                                // treValue is used only when TryParse succeeds. The
                                                // Tag parsed here is the same string just stored
                                                // from UInn.
                                                double treValue = 0;
                                                if (double.TryParse(UI_freqTextBox[measParmReultIndex1].Tag.ToString(), out treValue))
                                                {
                                                    // Frequency goes through the shared G4 unit
                                                    // formatter with "Hz" as the unit.
                                                    UI_freqTextBox[measParmReultIndex1].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "Hz");
                                                }
                                            }
                                        }
                                        break;
                                    // Amplitude follows the frequency pattern, with volts as the
                                    // unit.
                                    case "DS_MEAS_VAMP":
                                        string UInn1 = "";
                                        int measParmReultIndex2 = GetMeasResultIndex(tmpstr[2]);
                                        string s2 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn1);
                                        UI_amplTextBox[measParmReultIndex2].Tag = UInn1;
                                        if (s2 == "MeasError")
                                        {
                                            UI_amplTextBox[measParmReultIndex2].Text = UI_amplTextBox[measParmReultIndex2].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s2 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_amplTextBox[measParmReultIndex2].Tag.ToString(), out treValue))
                                                {
                                                    UI_amplTextBox[measParmReultIndex2].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "V");
                                                }
                                            }
                                        }
                                        break;
                                    // Duty follows the same pattern, but its value is formatted
                                    // locally instead of through the unit formatter.
                                    case "DS_MEAS_DUTY":
                                        string UInn2 = "";
                                        int measParmReultIndex3 = GetMeasResultIndex(tmpstr[2]);
                                        string s3 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn2);
                                        UI_dutyTextBox[measParmReultIndex3].Tag = UInn2;
                                        if (s3 == "MeasError")
                                        {
                                            UI_dutyTextBox[measParmReultIndex3].Text = UI_dutyTextBox[measParmReultIndex3].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s3 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_dutyTextBox[measParmReultIndex3].Tag.ToString(), out treValue))
                                                {
                                                    // The double is cast to decimal so that G4 gives
                                                    // four significant digits in plain notation; for
                                                    // example, 49.98765 shows as "49.99%".
                                                    UI_dutyTextBox[measParmReultIndex3].Text = ((decimal)treValue).ToString("G4") + "%";
                                                }
                                            }
                                        }
                                        break;
                                    // Positive width, negative width, rise time and fall time all
                                    // use seconds as the unit.
                                    case "DS_MEAS_PWIDTH":
                                        string UInn3 = "";
                                        int measParmReultIndex4 = GetMeasResultIndex(tmpstr[2]);
                                        string s4 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn3);
                                        UI_pwidTextBox[measParmReultIndex4].Tag = UInn3;
                                        if (s4 == "MeasError")
                                        {
                                            UI_pwidTextBox[measParmReultIndex4].Text = UI_pwidTextBox[measParmReultIndex4].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s4 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_pwidTextBox[measParmReultIndex4].Tag.ToString(), out treValue))
                                                {
                                                    UI_pwidTextBox[measParmReultIndex4].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "s");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_NWIDTH":
                                        string UInn4 = "";
                                        int measParmReultIndex5 = GetMeasResultIndex(tmpstr[2]);
                                        string s5 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn4);
                                        UI_nwidTextBox[measParmReultIndex5].Tag = UInn4;
                                        if (s5 == "MeasError")
                                        {
                                            UI_nwidTextBox[measParmReultIndex5].Text = UI_nwidTextBox[measParmReultIndex5].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s5 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_nwidTextBox[measParmReultIndex5].Tag.ToString(), out treValue))
                                                {
                                                    UI_nwidTextBox[measParmReultIndex5].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "s");
                                                }
                                            }
                                        }
                                        break;
                                    // Rise time uses the seconds formatter; only the target box
                                    // array differs from the width cases.
                                    case "DS_MEAS_RTIME":
                                        string UInn5 = "";
                                        int measParmReultIndex6 = GetMeasResultIndex(tmpstr[2]);
                                        string s6 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn5);
                                        UI_riseTextBox[measParmReultIndex6].Tag = UInn5;
                                        if (s6 == "MeasError")
                                        {
                                            UI_riseTextBox[measParmReultIndex6].Text = UI_riseTextBox[measParmReultIndex6].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s6 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_riseTextBox[measParmReultIndex6].Tag.ToString(), out treValue))
                                                {
                                                    UI_riseTextBox[measParmReultIndex6].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "s");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_FTIME":
                                        string UInn6 = "";
                                        int measParmReultIndex7 = GetMeasResultIndex(tmpstr[2]);
                                        string s7 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn6);
                                        UI_fallTextBox[measParmReultIndex7].Tag = UInn6;
                                        if (s7 == "MeasError")
                                        {
                                            UI_fallTextBox[measParmReultIndex7].Text = UI_fallTextBox[measParmReultIndex7].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s7 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_fallTextBox[measParmReultIndex7].Tag.ToString(), out treValue))
                                                {
                                                    UI_fallTextBox[measParmReultIndex7].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "s");
                                                }
                                            }
                                        }
                                        break;
                                    // Average, maximum, minimum, RMS and peak-to-peak below all
                                    // use volts, with the same per-channel pattern.
                                    case "DS_MEAS_VAVG":
                                        string UInn7 = "";
                                        int measParmReultIndex8 = GetMeasResultIndex(tmpstr[2]);
                                        string s8 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn7);
                                        UI_vavgTextBox[measParmReultIndex8].Tag = UInn7;
                                        if (s8 == "MeasError")
                                        {
                                            UI_vavgTextBox[measParmReultIndex8].Text = UI_vavgTextBox[measParmReultIndex8].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s8 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_vavgTextBox[measParmReultIndex8].Tag.ToString(), out treValue))
                                                {
                                                    UI_vavgTextBox[measParmReultIndex8].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "V");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_MAX":
                                        string UInn8 = "";
                                        int measParmReultIndex9 = GetMeasResultIndex(tmpstr[2]);
                                        string s9 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn8);
                                        UI_maxTextBox[measParmReultIndex9].Tag = UInn8;
                                        if (s9 == "MeasError")
                                        {
                                            UI_maxTextBox[measParmReultIndex9].Text = UI_maxTextBox[measParmReultIndex9].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s9 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_maxTextBox[measParmReultIndex9].Tag.ToString(), out treValue))
                                                {
                                                    UI_maxTextBox[measParmReultIndex9].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "V");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_MIN":
                                        string UInn9 = "";
                                        int measParmReultIndex10 = GetMeasResultIndex(tmpstr[2]);
                                        string s10 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn9);
                                        UI_minTextBox[measParmReultIndex10].Tag = UInn9;
                                        if (s10 == "MeasError")
                                        {
                                            UI_minTextBox[measParmReultIndex10].Text = UI_minTextBox[measParmReultIndex10].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s10 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_minTextBox[measParmReultIndex10].Tag.ToString(), out treValue))
                                                {
                                                    UI_minTextBox[measParmReultIndex10].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "V");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_VRMS":
                                        string UInn10 = "";
                                        int measParmReultIndex11 = GetMeasResultIndex(tmpstr[2]);
                                        string s11 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn10);
                                        UI_rmsTextBox[measParmReultIndex11].Tag = UInn10;
                                        if (s11 == "MeasError")
                                        {
                                            UI_rmsTextBox[measParmReultIndex11].Text = UI_rmsTextBox[measParmReultIndex11].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s11 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_rmsTextBox[measParmReultIndex11].Tag.ToString(), out treValue))
                                                {
                                                    UI_rmsTextBox[measParmReultIndex11].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "V");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_VPP":
                                        string UInn11 = "";
                                        int measParmReultIndex12 = GetMeasResultIndex(tmpstr[2]);
                                        string s12 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn11);
                                        UI_vppTextBox[measParmReultIndex12].Tag = UInn11;
                                        if (s12 == "MeasError")
                                        {
                                            UI_vppTextBox[measParmReultIndex12].Text = UI_vppTextBox[measParmReultIndex12].Tag.ToString();
                                        }
                                        else
                                        {
                                            if (s12 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UI_vppTextBox[measParmReultIndex12].Tag.ToString(), out treValue))
                                                {
                                                    UI_vppTextBox[measParmReultIndex12].Text = InstrumentCovert.MeasDataToG4Unit(treValue, "V");
                                                }
                                            }
                                        }
                                        break;
                                    // The two-channel cases differ from the per-channel ones: each
                                    // has a single box, so the source field is ignored and no Tag
                                    // is stored.
                                    case "DS_MEAS_DELAY_U_U":
                                        string UInn12 = "";
                                        string s13 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn12);

                                        // An error shows a fixed "*****" rather than the
                                        // converter's text.
                                        if (s13 == "MeasError")
                                        {
                                            UUDelayTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s13 == "ok")
                                            {
                                                double treValue = 0;
                                                // UInn12 is already a string, so the parse reads the
                                                // value the converter returned directly.
                                                if (double.TryParse(UInn12.ToString(), out treValue))
                                                {
                                                    // Delay units carry a leading space (" s"), unlike
                                                    // the per-channel time measurements.
                                                    UUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, " s");
                                                }
                                            }
                                        }
                                        break;
                                    // Falling-to-falling delay, handled the same way as the case
                                    // above.
                                    case "DS_MEAS_DELAY_D_D":
                                        string UInn13 = "";
                                        string s14 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn13);

                                        if (s14 == "MeasError")
                                        {
                                            DDDelayTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s14 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn13.ToString(), out treValue))
                                                {
                                                    DDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, " s");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_DELAY_U_D":
                                        string UInn14 = "";
                                        string s15 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn14);

                                        if (s15 == "MeasError")
                                        {
                                            UDDelayTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s15 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn14.ToString(), out treValue))
                                                {
                                                    UDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, " s");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_DELAY_D_U":
                                        string UInn15 = "";
                                        string s16 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn15);

                                        if (s16 == "MeasError")
                                        {
                                            DUDelayTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s16 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn15.ToString(), out treValue))
                                                {
                                                    DUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, " s");
                                                }
                                            }
                                        }
                                        break;
                                    // Phase results use the degree sign as their unit; otherwise
                                    // they are handled like the delay cases.
                                    case "DS_MEAS_PHASE_U_U":
                                        string UInn16 = "";
                                        string s17 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn16);

                                        if (s17 == "MeasError")
                                        {
                                            UUPhaseTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s17 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn16.ToString(), out treValue))
                                                {
                                                    UUPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, "°");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_PHASE_D_D":
                                        string UInn17 = "";
                                        string s18 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn17);

                                        if (s18 == "MeasError")
                                        {
                                            DDPhaseTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s18 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn17.ToString(), out treValue))
                                                {
                                                    DDPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, "°");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_PHASE_U_D":
                                        string UInn18 = "";
                                        string s19 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn18);

                                        if (s19 == "MeasError")
                                        {
                                            UDPhaseTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s19 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn18.ToString(), out treValue))
                                                {
                                                    UDPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, "°");
                                                }
                                            }
                                        }
                                        break;
                                    case "DS_MEAS_PHASE_D_U":
                                        string UInn19 = "";
                                        string s20 = InstrumentCovert.MeasDataToDoubleRetString(tmpstr[3], out UInn19);

                                        if (s20 == "MeasError")
                                        {
                                            DUPhaseTextBox.Text = "*****";
                                        }
                                        else
                                        {
                                            if (s20 == "ok")
                                            {
                                                double treValue = 0;
                                                if (double.TryParse(UInn19.ToString(), out treValue))
                                                {
                                                    DUPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(treValue, "°");
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }));
                }
            });
            // Send is the last step. The method returns before the reply arrives, and the boxes
            // update later from the callback.
            MessageContext.Instance.Send(msg);
        }
        /// <summary>
        /// One handler serves the four trigger combo boxes, told apart by comparing sender by
        /// reference. It acts only while EventStatusEnable is 1; at any other value a selection
        /// change reaches neither the cached state nor the device.
        /// </summary>
        private void TrigParaChange(object sender, EventArgs args)
        {
            if ((sender == UI_trigTypeComboBox[0]) && (EventStatusEnable == 1))
            {
                // SelectedIndex indexes this array directly, so the combo's item order must match
                // this list. An index of -1 (no selection), or an index of ten or more, would
                // throw IndexOutOfRangeException.
                string[] strarry = { "EDGE", "PULS", "RUNT", "WIND", "VID", "PATT", "SHOL", "RS232", "IIC", "SPI" };
                int itmp = UI_trigTypeComboBox[0].SelectedIndex;
                // The displayed item text is cached in CurrTrigTypeComboBox before the device is
                // updated.
                CurrTrigTypeComboBox[0] = (string)UI_trigTypeComboBox[0].SelectedItem;
                // The mnemonic is sent exactly as written in the array; the other arrays below are
                // sent with their mixed letter case unchanged.
                SetDSProperty("DS_TRIG_TYPE", strarry[itmp]);
                RefreshStatusText("设置【触发类型】为" + UI_trigTypeComboBox[0].Items[itmp].ToString());
            }
            if ((sender == UI_trigSourceComboBox[0]) && (EventStatusEnable == 1))
            {
                // The same index mapping applies with three entries, in the order CHAN1, CHAN2,
                // EXT.
                string[] strarry = { "CHAN1", "CHAN2", "EXT" };
                int itmp = UI_trigSourceComboBox[0].SelectedIndex;
                CurrTrigSourceComboBox[0] = (string)UI_trigSourceComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_SOURCE", strarry[itmp]);
                RefreshStatusText("设置【触发信源】为" + UI_trigSourceComboBox[0].Items[itmp].ToString());
            }
            if ((sender == UI_trigSlopeComboBox[0]) && (EventStatusEnable == 1))
            {
                // Slope values are sent under the property name "DS_TRIG_EDGe"; combo item i maps
                // to array entry i.
                string[] strarry = { "RISe", "FALL", "EITher" };
                int itmp = UI_trigSlopeComboBox[0].SelectedIndex;
                CurrTrigSlopeComboBox[0] = (string)UI_trigSlopeComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_EDGe", strarry[itmp]);
                RefreshStatusText("设置【触发沿】为" + UI_trigSlopeComboBox[0].Items[itmp].ToString());
            }
            if ((sender == UI_trigSweepComboBox[0]) && (EventStatusEnable == 1))
            {
                // The sweep mode uses the same index-to-mnemonic rule as the other three combos.
                string[] strarry = { "AUTo", "NORMal", "SINGle" };
                int itmp = UI_trigSweepComboBox[0].SelectedIndex;
                CurrTrigSweepComboBox[0] = (string)UI_trigSweepComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_SWEEP", strarry[itmp]);
                RefreshStatusText("设置【触发方式】为" + UI_trigSweepComboBox[0].Items[itmp].ToString());
            }
        }
        /// <summary>
        /// Handles the trigger-level knob's mouse wheel. Each accepted notch moves
        /// CurrTrigRollValue[0] by the knob's StepValue, clamps the result, updates the offset box
        /// and sends the level to the device.
        /// </summary>
        private void TriggLevelbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            if ((sender == UI_tirgLevellbKnob[0]) && (EventStatusEnable == 1))
            {
                // Zero means no wheel event has been seen yet. The first event only sets the stamp
                // to 1 and otherwise changes nothing.
                if (Trigrefreshtimestamp == 0)
                {
                    Trigrefreshtimestamp = 1;
                }
                else
                {
                    // Throttle: an event arriving less than 100 GetTimestamp units after the last
                    // accepted one is dropped entirely, and the level is left unchanged.
                    if (InstrumentCovert.GetTimestamp() - Trigrefreshtimestamp < 100)
                    {
                        return;
                    }
                    Trigrefreshtimestamp = InstrumentCovert.GetTimestamp();
                    // Tag 1 records that the wheel changed the level; Trig_lbKnob_MouseLeave
                    // checks this flag to send the level again when the pointer leaves.
                    UI_tirgLevellbKnob[0].Tag = 1;
                    // The direction is inverted: a positive Delta (wheel rotated away from the
                    // user) lowers the level. For example, value 0.5 with StepValue 0.1 and Delta
                    // -120 gives 0.6.
                    if (args.Delta > 0)
                    {
                        CurrTrigRollValue[0] = CurrTrigRollValue[0] - UI_tirgLevellbKnob[0].StepValue;
                    }
                    else
                    {
                        CurrTrigRollValue[0] = CurrTrigRollValue[0] + UI_tirgLevellbKnob[0].StepValue;
                    }
                    // Clamping after the step keeps the value within [MinValue, MaxValue]; with
                    // MaxValue 5, a value of 4.95 plus a step of 0.1 gives 5.05, which becomes 5.
                    if (CurrTrigRollValue[0] >= UI_tirgLevellbKnob[0].MaxValue)
                    {
                        CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MaxValue;
                    }
                    if (CurrTrigRollValue[0] <= UI_tirgLevellbKnob[0].MinValue)
                    {
                        CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MinValue;
                    }
                    // The box shows three significant digits with a unit from MeasDataToG3Unit,
                    // while the device receives plain G4 text; a level of 1.23456 is sent as
                    // "1.235".
                    string strX = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[0], "V");
                    string strDS = CurrTrigRollValue[0].ToString("G4");
                    UI_trigOffsetTextBox[0].Text = strX;
                    SetDSProperty("DS_TRIG_LEVEL", strDS);
                    RefreshStatusText("设置【触发电平】为" + strX);
                }
            }
        }
        private void Trig_lbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {

        }
        private void Trig_lbKnob_MouseEnter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// When the pointer leaves the knob, a pending wheel change (Tag 1) is sent again and the
        /// flag is cleared. Only index 0 is handled. A null Tag converts to 0, so nothing is sent
        /// if the wheel was never used.
        /// </summary>
        private void Trig_lbKnob_MouseLeave(object sender, EventArgs e)
        {
            int UIch = 0;
            int refreshf = Convert.ToInt16(UI_tirgLevellbKnob[UIch].Tag);
            if (refreshf == 1)
            {
                UI_tirgLevellbKnob[UIch].Tag = 0;
                // Uses the same formatting and send steps as the wheel handler, with the value the
                // wheel left in CurrTrigRollValue.
                string strX = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[UIch], "V");
                string strDS = CurrTrigRollValue[UIch].ToString("G4");
                UI_trigOffsetTextBox[UIch].Text = strX;
                SetDSProperty("DS_TRIG_LEVEL", strDS);
                RefreshStatusText("设置【触发电平】为" + strX);
            }
        }
        private void MeasureButton_Click(object sender, EventArgs e)
        {
        }
        private void AcquireButton_Click(object sender, EventArgs e)
        {
        }
        private void StorageButton_Click(object sender, EventArgs e)
        {
        }
        private void CursorButton_Click(object sender, EventArgs e)
        {
        }
        private void DisplayButton_Click(object sender, EventArgs e)
        {
        }
        private void UtilityButton_Click(object sender, EventArgs e)
        {
        }
        private void Menu_GroupBox_MouseHover(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Counts timer ticks and calls the refresh button handler, with a null sender and null
        /// args, on every tenth tick; the refresh period is therefore ten timer intervals.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timerTickSecond = timerTickSecond + 1;
            if (timerTickSecond == 10)
            {
                // The counter is reset before the call, so the next refresh comes ten ticks later.
                timerTickSecond = 0;
                MeasRefreshButton_Click(null, null);
            }
        }
        /// <summary>
        /// Intercepts the maximize system command and toggles between the form's minimum and
        /// maximum layouts instead of letting Windows maximize the window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Windows uses the low four bits of a system command's wParam internally, so the
                // value is masked with 0xFFF0 before it is compared with SC_MAXIMIZE.
                if ((m.WParam.ToInt64() & 0xFFF0) == SC_MAXIMIZE)
                {//双击最大化按钮 
                    // StateMaxMin true means the expanded layout is active. Each maximize request
                    // flips it, so repeated clicks alternate between the two layouts.
                    if (StateMaxMin)
                    {
                        StateMaxMin = false;
                        // Each panel and group box is set to its own MinimumSize, so those
                        // designer values define the compact layout.
                        DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MinimumSize.Width, DSTouchScreen_Panel.MinimumSize.Height);
                        Menu_GroupBox.Size = new Size(Menu_GroupBox.MinimumSize.Width, Menu_GroupBox.MinimumSize.Height);
                        Ver_GroupBox.Size = new Size(Ver_GroupBox.MinimumSize.Width, Ver_GroupBox.MinimumSize.Height);
                        Hor_GroupBox.Size = new Size(Hor_GroupBox.MinimumSize.Width, Hor_GroupBox.MinimumSize.Height);
                        Trig_GroupBox.Size = new Size(Trig_GroupBox.MinimumSize.Width, Trig_GroupBox.MinimumSize.Height);
                        MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MinimumSize.Width, MeasDisplay_GroupBox.MinimumSize.Height);
                        int screen_width = Screen.GetWorkingArea(this).Width;
                        int screen_height = Screen.GetWorkingArea(this).Height;
                        // Left is computed from the form's current width, read before the resize
                        // below. Top is a fortieth of the height, for example 20 for an
                        // 800-pixel-tall form.
                        this.Left = screen_width - this.Width;
                        this.Top = this.Height / 40;
                        this.Size = new Size(this.MinimumSize.Width, this.MinimumSize.Height);
                    }
                    else
                    {
                        StateMaxMin = true;
                        // Each control takes its MaximumSize here, so those values define the
                        // expanded layout.
                        DSTouchScreen_Panel.Size = new Size(DSTouchScreen_Panel.MaximumSize.Width, DSTouchScreen_Panel.MaximumSize.Height);
                        Menu_GroupBox.Size = new Size(Menu_GroupBox.MaximumSize.Width, Menu_GroupBox.MaximumSize.Height);
                        Ver_GroupBox.Size = new Size(Ver_GroupBox.MaximumSize.Width, Ver_GroupBox.MaximumSize.Height);
                        Hor_GroupBox.Size = new Size(Hor_GroupBox.MaximumSize.Width, Hor_GroupBox.MaximumSize.Height);
                        Trig_GroupBox.Size = new Size(Trig_GroupBox.MaximumSize.Width, Trig_GroupBox.MaximumSize.Height);
                        MeasDisplay_GroupBox.Size = new Size(MeasDisplay_GroupBox.MaximumSize.Width, MeasDisplay_GroupBox.MaximumSize.Height);
                        int screen_width = Screen.GetWorkingArea(this).Width;
                        int screen_height = Screen.GetWorkingArea(this).Height;
                        // Left uses MaximumSize.Width, the width the form is about to take, so the
                        // expanded form's right edge meets the working area's right edge.
                        this.Left = screen_width - this.MaximumSize.Width;
                        this.Top = this.Height / 40;
                        this.Size = new Size(this.MaximumSize.Width, this.MaximumSize.Height);
                    }
                    // Returning without calling base.WndProc suppresses the default maximize
                    // handling.
                    return;
                }
                // These commands compare the unmasked wParam and then fall through to the default
                // handling below.
                if (m.WParam.ToInt64() == SC_RESTORE){}
                if (m.WParam.ToInt64() == SC_MINIMIZE){}
                if (m.WParam.ToInt64() == SC_CLOSE){}
            }//m.Msg==WM_SYSCOMMAND
            base.WndProc(ref m);
        }
        /// <summary>
        /// Computes fifteen horizontal axis labels from a scale text and a position text, and
        /// pushes them to the DSTouchScreen graph. If either input is empty, the method returns
        /// without changing anything.
        /// </summary>
        private void HorScaleChanged(string XcomboBoxText, string XlableTextBox)
        {
            string comboBoxText = XcomboBoxText;
            string lableTextBox = XlableTextBox;
            if (lableTextBox == "" || comboBoxText == "") return;
            //将comboBoxText解析成值和单位
            string ScaleValue = InstrumentCovert.GetValueSplitTimeValueUnit(comboBoxText);
            string PositionValue = InstrumentCovert.GetValueSplitTimeValueUnit(lableTextBox);
            string ScaleUnit = InstrumentCovert.GetUnitSplitTimeValueUnit(comboBoxText);
            if (ScaleValue != "" && PositionValue != "" && ScaleUnit != "")
            {
                double doubleScaleValue = Convert.ToDouble(ScaleValue);
                double doublePositionValue = Convert.ToDouble(PositionValue);
                string targetUnit = ScaleUnit;
                //计算各刻度尺
                List<string> strlist = new List<string>();
                // Label i is (8 - i) scale steps minus the position, so i runs from +8 down to -6
                // divisions. With scale 2 and position 1, the raw values are 15, 13, ..., -13 in
                // the scale's unit.
                for (int i = 0; i <= 14; i++)
                {
                    double OutValue = 0;
                    string OutUnit = "";
                    // HorVerUnitChange turns each raw value, given in the scale's unit, into the
                    // number and unit used for display.
                    InstrumentCovert.HorVerUnitChange((8 - i) * doubleScaleValue - doublePositionValue, targetUnit, out OutValue, out OutUnit);
                    // "0.##" keeps at most two decimals and drops trailing zeros, so 2.5 shows as
                    // "2.5" and 3 shows as "3".
                    strlist.Add(OutValue.ToString("0.##") + OutUnit);
                }
                // The clear assignment comes first, the labels are then assigned one at a time in
                // list order, and f_Graph_Refresh is called after all fifteen.
                DSTouchScreen.m_SySscaleX_Clear = "";
                for (int i = 0; i < strlist.Count; i++)
                {
                    DSTouchScreen.m_SySscaleX = strlist[i].ToString();
                }
                DSTouchScreen.f_Graph_Refresh();
            }
        }
        /// <summary>
        /// Computes eleven vertical axis labels, running from +5 down to -5 divisions, and pushes
        /// them to the DSTouchScreen graph. All four parsed parts must be non-empty.
        /// </summary>
        private void VerScaleChanged(string YcomboBoxText, string YlableTextBox)
        {
            string lableTextBox = YlableTextBox;
            string comboBoxText = YcomboBoxText;
            if (lableTextBox == "" || comboBoxText == "") return;
            //将comboBoxText解析成值和单位
            string ScaleValue = InstrumentCovert.GetValueSplitAmplValueUnit(comboBoxText);
            string PositionValue = InstrumentCovert.GetValueSplitAmplValueUnit(lableTextBox);
            string ScaleUnit = InstrumentCovert.GetUnitSplitAmplValueUnit(comboBoxText);
            // Unlike the horizontal case, the position's own unit is kept, because each label is
            // converted into it below.
            string PositionUnit = InstrumentCovert.GetUnitSplitAmplValueUnit(lableTextBox);
            //计算各刻度尺
            if (ScaleValue != "" && PositionValue != "" && ScaleUnit != "" && PositionUnit != "")
            {
                double doubleScaleValue = Convert.ToDouble(ScaleValue);
                double doublePositionValue = Convert.ToDouble(PositionValue);
                string ScaleTargetUnit = ScaleUnit;
                string PositionTargetUnit = PositionUnit;
                List<string> strlist1 = new List<string>();
                for (int i = 0; i <= 10; i++)
                {
                    double OutValue = 0;
                    string OutUnit = "";
                    // The position is not subtracted here; with a scale value of 2, the raw labels
                    // are 10, 8, ..., -10 in the scale's unit.
                    InstrumentCovert.HorVerUnitChange((5 - i) * doubleScaleValue, ScaleTargetUnit, out OutValue, out OutUnit);
                    // The first two arguments are copied at the call, so writing the results back
                    // into OutValue and OutUnit does not alter the inputs. The label ends up
                    // expressed in the position's unit.
                    InstrumentCovert.ChangeToSameUnit(OutValue, OutUnit, doublePositionValue, PositionTargetUnit, out OutValue, out OutUnit);
                    strlist1.Add(OutValue.ToString("0.##") + OutUnit);
                }
                // Uses the same clear, assign-in-order, then refresh sequence as the horizontal
                // labels.
                DSTouchScreen.m_SySscaleY_Clear = "";
                for (int i = 0; i < strlist1.Count; i++)
                {
                    DSTouchScreen.m_SySscaleY = strlist1[i].ToString();
                }
                DSTouchScreen.f_Graph_Refresh();
            }
        }
    }
}

/*
 * Builds measurement queries from the checkbox state for each channel and for the channel pair,
 * sends them as one TCP request to the ebox device, and writes each parsed reply into the matching
 * result text box. It also turns trigger combo-box choices, knob wheel turns, knob clicks and
 * mouse-leave events into DS_TRIG_* property writes through SetDSProperty. It redraws the
 * trigger-level line on the screen graph, shows or hides the cursor panels, and starts a
 * measurement refresh on every tenth timer tick. The handlers share some state: EventStatusEnable
 * must equal 1 for the trigger handlers to act, TrigRefreshtimestamp throttles both the wheel and
 * the click handlers, and CurrTrigRollValue[0] holds the current level. The knob's Tag set to 1
 * marks a level change that MouseLeave sends again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using alrera.protocol;
using System.Threading;
using eboxsocket.tcp;
using eboxcore.util;
using static eboxcore.model.DM;
using System.Threading.Tasks;
using eboxcore;
using eboxsocket;
using eboxcore.model;

namespace alrera
{
    /// <summary>
    /// 普源MSO5000E系列示波器操作界面
    /// </summary>
    public partial class RigolMSO5000E : Form
    {
        

        /// <summary>
        /// 更新测量结果
        /// </summary>
        /// <param name="chx"></param>
        /// <param name="chanx"></param>
        private void RefreshMeasureResult(int chx, string chanx) 
        {
            // The status text is updated first, even when no measurement ends up being requested
            // and the method returns early.
            RefreshStatusText("更新" + chanx + "参数...");
            // Collects "COMMAND,SOURCE;" entries. The lambdas passed to Invoke below capture it,
            // so their appends are visible here once Invoke returns.
            string tmpStrCmd = "";
            // chx indexes the CurrState* flag arrays and the UI_*TextBox arrays, so only 0 to 2
            // are accepted. chanx must name channel 1, channel 2 or math.
            if (chx >= 0 && chx <= 2
                && (chanx.Contains("1") || chanx.Contains("2") || chanx.Contains("math")))
            {
                // A channel digit is turned into the source mnemonic, so "1" becomes "CHANnel1".
                // Any other accepted text becomes "MATH".
                if ((chanx.Contains("1") || chanx.Contains("2")))
                {
                    chanx = "CHANnel" + chanx;
                }
                else
                {
                    chanx = "MATH";
                }
                // Control.Invoke is synchronous and runs on the UI thread, so all appends finish
                // before tmpStrCmd is checked further down.
                this.Invoke(new Action(() => {
                    // Each true flag adds one entry. For example, chx 0 with chanx "1" and only
                    // the frequency and Vpp flags set yields
                    // "DS_MEAS_FREQ,CHANnel1;DS_MEAS_VPP,CHANnel1;".
                    if (CurrStatefreqCheckBox[chx]) tmpStrCmd += "DS_MEAS_FREQ," + chanx + ";";
                    if (CurrStateamplCheckBox[chx]) tmpStrCmd += "DS_MEAS_VAMP," + chanx + ";";
                    if (CurrStatedutyCheckBox[chx]) tmpStrCmd += "DS_MEAS_DUTY," + chanx + ";";
                    if (CurrStatepwidCheckBox[chx]) tmpStrCmd += "DS_MEAS_PWIDTH," + chanx + ";";
                    if (CurrStatenwidCheckBox[chx]) tmpStrCmd += "DS_MEAS_NWIDTH," + chanx + ";";
                    if (CurrStateriseCheckBox[chx]) tmpStrCmd += "DS_MEAS_RTIME," + chanx + ";";
                    if (CurrStatefallCheckBox[chx]) tmpStrCmd += "DS_MEAS_FTIME," + chanx + ";";
                    if (CurrStatevavgCheckBox[chx]) tmpStrCmd += "DS_MEAS_VAVG," + chanx + ";";
                    if (CurrStatemaxCheckBox[chx]) tmpStrCmd += "DS_MEAS_MAX," + chanx + ";";
                    if (CurrStateminCheckBox[chx]) tmpStrCmd += "DS_MEAS_MIN," + chanx + ";";
                    if (CurrStatermsCheckBox[chx]) tmpStrCmd += "DS_MEAS_VRMS," + chanx + ";";
                    if (CurrStatevppCheckBox[chx]) tmpStrCmd += "DS_MEAS_VPP," + chanx + ";";
                }));
            }
            // The delay and phase measurements use the fixed source pair "CHAN1-CHAN2". They read
            // the checkboxes' Checked state directly rather than a CurrState array.
            if (chanx.Contains("ch1-ch2"))
            {
                chanx = "CHAN1-CHAN2";
                this.Invoke(new Action(() => {
                // The four delay variants are each sent only if their own checkbox is ticked. They
                // are appended to whatever the per-channel block already added.
                if (UUDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_U_U," + chanx + ";";
                if (DDDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_D_D," + chanx + ";";
                if (UDDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_U_D," + chanx + ";";
                if (DUDelayCheckBox.Checked) tmpStrCmd += "DS_MEAS_DELAY_D_U," + chanx + ";";

                // The phase variants follow the same pattern as the delay variants, with the same
                // source pair.
                if (UUPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_U_U," + chanx + ";";
                if (DDPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_D_D," + chanx + ";";
                if (UDPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_U_D," + chanx + ";";
                if (DUPhaseCheckBox.Checked) tmpStrCmd += "DS_MEAS_PHASE_D_U," + chanx + ";";
                }));
            }
            string cmd = tmpStrCmd;
            // No ticked measurement means no request is sent, and the text boxes keep their old
            // values.
            if (tmpStrCmd == "")
                return;
            // Without a valid ebox the method returns quietly. The status text set at the start
            // stays as it is.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }
            // Addresses the request to the ebox by its numeric Id. GetCmdObject wraps the whole
            // semicolon-joined command string, so every selected measurement goes in a single
            // request.
            var msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(cmd), true);
            // The timeout is set on the message before it is sent. Its unit is defined by
            // TCPMessage.
            msg.Timeout = 10;
            // The reply handler is attached before Send. All control updates inside it are
            // marshalled through Invoke.
            msg.Response += (TCPMessage resp) =>
            {
                // A null reply updates nothing, so every text box keeps its previous reading.
                if (resp != null)
                    {
                        // The reply data is a MessagePack list of strings, one entry per
                        // measurement.
                        List<string> respList = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                        this.Invoke(new Action(() =>
                        {
                            for (int i = 0; i < respList.Count(); i++)
                            {
                                // Each entry is split on ';'. Field 0 is a status, field 1 the
                                // command name, field 2 the source and field 3 the value text.
                                // Because strs[3] is read, every entry needs at least four fields.
                                string[] strs = respList[i].Split(';');
                                // An entry is used only when its status contains "0" and its value
                                // does not contain "ERROR" in any letter case. Other entries are
                                // skipped and their text box keeps the old text.
                                if (strs[0].Contains("0") && !strs[3].ToUpper().Contains("ERROR"))
                                {
                                    // Dispatches on the command name echoed back. A name with no
                                    // case changes nothing.
                                    switch (strs[1])
                                    {
                                        case "DS_MEAS_FREQ":
                                            //频率值
                                            string units3 = "";
                                            // GetMeasResultIndex turns the echoed source into the
                                            // index of the text box in the per-channel arrays.
                                            int iiii = GetMeasResultIndex(strs[2]);
                                            // MeasDataToDoubleRetString returns a status word and
                                            // puts text in units3. The Tag keeps that text, so the
                                            // branches below read it back from the Tag.
                                            string resultStr3 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units3);
                                            UI_freqTextBox[iiii].Tag = units3;
                                            // On "MeasError" the text box shows the text that was
                                            // put in the Tag.
                                            if (resultStr3 == "MeasError")
                                            {
                                                UI_freqTextBox[iiii].Text = UI_freqTextBox[iiii].Tag.ToString();
                                            }
                                            else if (resultStr3 == "ok")
                                            {
                                                double valueDoubletmp6 = 0;
                                                // If the text is not a number, TryParse fails and
                                                // the old display stays.
                                                if (Double.TryParse(UI_freqTextBox[iiii].Tag.ToString(), out valueDoubletmp6))
                                                {
                                                    // The value is formatted with MeasDataToG4Unit in
                                                    // hertz.
                                                    UI_freqTextBox[iiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp6, "Hz");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VAMP":
                                            //幅值
                                            string units4 = "";
                                            // Amplitude follows the frequency pattern but is shown
                                            // in volts.
                                            int iiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr4 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units4);
                                            UI_amplTextBox[iiiii].Tag = units4;
                                            if (resultStr4 == "MeasError")
                                            {
                                                UI_amplTextBox[iiiii].Text = UI_amplTextBox[iiiii].Tag.ToString();
                                            }
                                            else if (resultStr4 == "ok")
                                            {
                                                double valueDoubletmp7 = 0;
                                                if (Double.TryParse(UI_amplTextBox[iiiii].Tag.ToString(), out valueDoubletmp7))
                                                {
                                                    UI_amplTextBox[iiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp7, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DUTY":
                                            //占空比
                                            string units5 = "";
                                            // Duty cycle uses the same lookup, but it is not
                                            // formatted with a unit helper.
                                            int iiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr5 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units5);
                                            UI_dutyTextBox[iiiiii].Tag = units5;
                                            if (resultStr5 == "MeasError")
                                            {
                                                UI_dutyTextBox[iiiiii].Text = UI_dutyTextBox[iiiiii].Tag.ToString();
                                            }
                                            else if (resultStr5 == "ok")
                                            {
                                                double valueDoubletmp8 = 0;
                                                if (Double.TryParse(UI_dutyTextBox[iiiiii].Tag.ToString(), out valueDoubletmp8))
                                                {
                                                    // The ratio is scaled to percent, formatted with G4
                                                    // and given a "%" sign. For example, 0.123456
                                                    // becomes 12.3456, which shows as "12.35%".
                                                    UI_dutyTextBox[iiiiii].Text = Convert.ToDecimal(valueDoubletmp8 * 100).ToString("G4") + "%";
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PWIDTH":
                                            //正脉宽
                                            string units6 = "";
                                            // Positive width is shown in seconds through the same
                                            // status and Tag steps.
                                            int iiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr6 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units6);
                                            UI_pwidTextBox[iiiiiii].Tag = units6;
                                            if (resultStr6 == "MeasError")
                                            {
                                                UI_pwidTextBox[iiiiiii].Text = UI_pwidTextBox[iiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr6 == "ok")
                                            {
                                                double valueDoubletmp9 = 0;
                                                if (Double.TryParse(UI_pwidTextBox[iiiiiii].Tag.ToString(), out valueDoubletmp9))
                                                {
                                                    UI_pwidTextBox[iiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp9, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_NWIDTH":
                                            //负脉宽
                                            string units7 = "";
                                            // Negative width is shown in seconds, the same way as
                                            // the positive width.
                                            int iiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr7 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units7);
                                            UI_nwidTextBox[iiiiiiii].Tag = units7;
                                            if (resultStr7 == "MeasError")
                                            {
                                                UI_nwidTextBox[iiiiiiii].Text = UI_nwidTextBox[iiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr7 == "ok")
                                            {
                                                double valueDoubletmp10 = 0;
                                                if (Double.TryParse(UI_nwidTextBox[iiiiiiii].Tag.ToString(), out valueDoubletmp10))
                                                {
                                                    UI_nwidTextBox[iiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp10, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_RTIME":
                                            //上升时间
                                            string units8 = "";
                                            // Rise time is shown in seconds.
                                            int iiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr8 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units8);
                                            UI_riseTextBox[iiiiiiiii].Tag = units8;
                                            if (resultStr8 == "MeasError")
                                            {
                                                UI_riseTextBox[iiiiiiiii].Text = UI_riseTextBox[iiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr8 == "ok")
                                            {
                                                double valueDoubletmp11 = 0;
                                                if (Double.TryParse(UI_riseTextBox[iiiiiiiii].Tag.ToString(), out valueDoubletmp11))
                                                {
                                                    UI_riseTextBox[iiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp11, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_FTIME":
                                            //下降时间
                                            string units9 = "";
                                            // Fall time is shown in seconds.
                                            int iiiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr9 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units9);
                                            UI_fallTextBox[iiiiiiiiii].Tag = units9;
                                            if (resultStr9 == "MeasError")
                                            {
                                                UI_fallTextBox[iiiiiiiiii].Text = UI_fallTextBox[iiiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr9 == "ok")
                                            {
                                                double valueDoubletmp12 = 0;
                                                if (Double.TryParse(UI_fallTextBox[iiiiiiiiii].Tag.ToString(), out valueDoubletmp12))
                                                {
                                                    UI_fallTextBox[iiiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp12, "s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VAVG":
                                            //平均值
                                            string units10 = "";
                                            // Average voltage is shown in volts.
                                            int iiiiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr10 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units10);
                                            UI_vavgTextBox[iiiiiiiiiii].Tag = units10;
                                            if (resultStr10 == "MeasError")
                                            {
                                                UI_vavgTextBox[iiiiiiiiiii].Text = UI_vavgTextBox[iiiiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr10 == "ok")
                                            {
                                                double valueDoubletmp13 = 0;
                                                if (Double.TryParse(UI_vavgTextBox[iiiiiiiiiii].Tag.ToString(), out valueDoubletmp13))
                                                {
                                                    UI_vavgTextBox[iiiiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp13, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_MAX":
                                            //最大值
                                            string units11 = "";
                                            // Maximum is shown in volts.
                                            int iiiiiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr11 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units11);
                                            UI_maxTextBox[iiiiiiiiiiii].Tag = units11;
                                            if (resultStr11 == "MeasError")
                                            {
                                                UI_maxTextBox[iiiiiiiiiiii].Text = UI_maxTextBox[iiiiiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr11 == "ok")
                                            {
                                                double valueDoubletmp14 = 0;
                                                if (Double.TryParse(UI_maxTextBox[iiiiiiiiiiii].Tag.ToString(), out valueDoubletmp14))
                                                {
                                                    UI_maxTextBox[iiiiiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp14, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_MIN":
                                            //最小值
                                            string units12 = "";
                                            // Minimum is shown in volts.
                                            int iiiiiiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr12 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units12);
                                            UI_minTextBox[iiiiiiiiiiiii].Tag = units12;
                                            if (resultStr12 == "MeasError")
                                            {
                                                UI_minTextBox[iiiiiiiiiiiii].Text = UI_minTextBox[iiiiiiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr12 == "ok")
                                            {
                                                double valueDoubletmp15 = 0;
                                                if (Double.TryParse(UI_minTextBox[iiiiiiiiiiiii].Tag.ToString(), out valueDoubletmp15))
                                                {
                                                    UI_minTextBox[iiiiiiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp15, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VRMS":
                                            //均方根值
                                            string units13 = "";
                                            // RMS is shown in volts.
                                            int iiiiiiiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr13 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units13);
                                            UI_rmsTextBox[iiiiiiiiiiiiii].Tag = units13;
                                            if (resultStr13 == "MeasError")
                                            {
                                                UI_rmsTextBox[iiiiiiiiiiiiii].Text = UI_rmsTextBox[iiiiiiiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr13 == "ok")
                                            {
                                                double valueDoubletmp16 = 0;
                                                if (Double.TryParse(UI_rmsTextBox[iiiiiiiiiiiiii].Tag.ToString(), out valueDoubletmp16))
                                                {
                                                    UI_rmsTextBox[iiiiiiiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp16, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_VPP":
                                            //峰峰值
                                            string units14 = "";
                                            // Peak-to-peak is shown in volts.
                                            int iiiiiiiiiiiiiii = GetMeasResultIndex(strs[2]);
                                            string resultStr14 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units14);
                                            UI_vppTextBox[iiiiiiiiiiiiiii].Tag = units14;
                                            if (resultStr14 == "MeasError")
                                            {
                                                UI_vppTextBox[iiiiiiiiiiiiiii].Text = UI_vppTextBox[iiiiiiiiiiiiiii].Tag.ToString();
                                            }
                                            else if (resultStr14 == "ok")
                                            {
                                                double valueDoubletmp17 = 0;
                                                if (Double.TryParse(UI_vppTextBox[iiiiiiiiiiiiiii].Tag.ToString(), out valueDoubletmp17))
                                                {
                                                    UI_vppTextBox[iiiiiiiiiiiiiii].Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp17, "V");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_U_U":
                                            //UU延迟
                                            string units15 = "";
                                            // Pair measurements have one text box each, so no
                                            // index lookup is made. The out text is used directly
                                            // and no Tag is stored.
                                            string resultStr15 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units15);
                                            if (resultStr15 == "MeasError")
                                            {
                                                // On "MeasError" a pair measurement shows a fixed
                                                // "*****" placeholder instead of the error text.
                                                UUDelayTextBox.Text = "*****";
                                            }
                                            else if (resultStr15 == "ok")
                                            {
                                                double valueDoubletmp18 = 0;
                                                // The out text is parsed as a number. If the parse
                                                // fails, the box keeps its old text.
                                                if (Double.TryParse(units15.ToString(), out valueDoubletmp18))
                                                {
                                                    // The unit is passed with a leading space (" s"),
                                                    // unlike the per-channel time readings, which pass
                                                    // "s".
                                                    UUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp18, " s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_D_D":
                                            //DD延迟
                                            string units16 = "";
                                            // This delay variant follows the same steps as the one
                                            // above, writing to DDDelayTextBox.
                                            string resultStr16 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units16);
                                            if (resultStr16 == "MeasError")
                                            {
                                                DDDelayTextBox.Text = "*****";
                                            }
                                            else if (resultStr16 == "ok")
                                            {
                                                double valueDoubletmp19 = 0;
                                                if (Double.TryParse(units16.ToString(), out valueDoubletmp19))
                                                {
                                                    DDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp19, " s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_U_D":
                                            //UD延迟
                                            string units17 = "";
                                            // Same steps, writing to UDDelayTextBox.
                                            string resultStr17 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units17);
                                            if (resultStr17 == "MeasError")
                                            {
                                                UDDelayTextBox.Text = "*****";
                                            }
                                            else if (resultStr17 == "ok")
                                            {
                                                double valueDoubletmp20 = 0;
                                                if (Double.TryParse(units17.ToString(), out valueDoubletmp20))
                                                {
                                                    UDDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp20, " s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_DELAY_D_U":
                                            //DU延迟
                                            string units18 = "";
                                            // Same steps, writing to DUDelayTextBox.
                                            string resultStr18 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units18);
                                            if (resultStr18 == "MeasError")
                                            {
                                                DUDelayTextBox.Text = "*****";
                                            }
                                            else if (resultStr18 == "ok")
                                            {
                                                double valueDoubletmp21 = 0;
                                                if (Double.TryParse(units18.ToString(), out valueDoubletmp21))
                                                {
                                                    DUDelayTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp21, " s");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_U_U":
                                            //UU相位
                                            string units19 = "";
                                            // Phase readings use the same steps as the delays but
                                            // are shown with a degree sign.
                                            string resultStr19 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units19);
                                            if (resultStr19 == "MeasError")
                                            {
                                                UUPhaseTextBox.Text = "*****";
                                            }
                                            else if (resultStr19 == "ok")
                                            {
                                                double valueDoubletmp22 = 0;
                                                if (Double.TryParse(units19.ToString(), out valueDoubletmp22))
                                                {
                                                    // Degrees are passed as the unit string with no
                                                    // leading space.
                                                    UUPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp22, "°");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_D_D":
                                            //DD相位
                                            string units20 = "";
                                            // Same steps, writing to DDPhaseTextBox.
                                            string resultStr20 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units20);
                                            if (resultStr20 == "MeasError")
                                            {
                                                DDPhaseTextBox.Text = "*****";
                                            }
                                            else if (resultStr20 == "ok")
                                            {
                                                double valueDoubletmp23 = 0;
                                                if (Double.TryParse(units20.ToString(), out valueDoubletmp23))
                                                {
                                                    DDPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp23, "°");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_U_D":
                                            //UD相位
                                            string units21 = "";
                                            // Same steps, writing to UDPhaseTextBox.
                                            string resultStr21 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units21);
                                            if (resultStr21 == "MeasError")
                                            {
                                                UDPhaseTextBox.Text = "*****";
                                            }
                                            else if (resultStr21 == "ok")
                                            {
                                                double valueDoubletmp24 = 0;
                                                if (Double.TryParse(units21.ToString(), out valueDoubletmp24))
                                                {
                                                    UDPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp24, "°");
                                                }
                                            }
                                            break;
                                        case "DS_MEAS_PHASE_D_U":
                                            //DU相位
                                            string units22 = "";
                                            // Same steps, writing to DUPhaseTextBox.
                                            string resultStr22 = InstrumentCovert.MeasDataToDoubleRetString(strs[3], out units22);
                                            if (resultStr22 == "MeasError")
                                            {
                                                DUPhaseTextBox.Text = "*****";
                                            }
                                            else if (resultStr22 == "ok")
                                            {
                                                double valueDoubletmp25 = 0;
                                                if (Double.TryParse(units22.ToString(), out valueDoubletmp25))
                                                {
                                                    DUPhaseTextBox.Text = InstrumentCovert.MeasDataToG4Unit(valueDoubletmp25, "°");
                                                }
                                            }
                                            break;
                                    }

                                }
                            }
                        }));
                    }
            };
            // Sends the request. The text boxes change only later, when the Response handler runs.
            protocol.MessageContext.Instance.Send(msg);
        }

        /// <summary>
        /// A single handler serves the four trigger combo boxes and uses sender to tell them apart.
        /// It does nothing unless EventStatusEnable is 1.
        /// </summary>
        private void TrigParaChange(object sender, EventArgs args)
        {
            if (sender.Equals(UI_trigTypeComboBox[0]) && EventStatusEnable == 1)
            {
                // SelectedIndex indexes this array, so the combo's item order must match it. For
                // example, index 3 sends "WIND". The combo must have a selection when this runs.
                string[] triggertype = new string[] { "EDGE", "PULS", "RUNT", "WIND", "VID", "PATT", "SHOL", "RS232", "IIC", "SPI" };
                int ind1 = UI_trigTypeComboBox[0].SelectedIndex;
                
                // Keeps the chosen text in CurrTrigTypeComboBox before the property is written.
                CurrTrigTypeComboBox[0] = (string)UI_trigTypeComboBox[0].SelectedItem;
                // The mnemonic, not the displayed text, goes to the device.
                SetDSProperty("DS_TRIG_TYPE", triggertype[ind1]);
                RefreshStatusText("设置【触发类型】为" + (string)UI_trigTypeComboBox[0].Items[ind1].ToString());
            }
            if (sender.Equals(UI_trigSourceComboBox[0]) && EventStatusEnable == 1)
            {
                // The source list has three entries, so the combo must not offer more than three
                // items.
                string[] triggersource = new string[] { "CHANnel1", "CHANnel2", "EXT" };
                int ind1 = UI_trigSourceComboBox[0].SelectedIndex;
                
                // Records the chosen source text before sending.
                CurrTrigSourceComboBox[0] = (string)UI_trigSourceComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_SOURCE", triggersource[ind1]);
                RefreshStatusText("设置【触发信源】为" + (string)UI_trigSourceComboBox[0].Items[ind1].ToString());
            }
            if (sender.Equals(UI_trigSlopeComboBox[0]) && EventStatusEnable == 1)
            {
                // The slope is sent under the property name "DS_TRIG_EDGe" exactly as written.
                string[] triggerslope = new string[] { "POSitive", "NEGative", "RFALl" };
                int ind1 = UI_trigSlopeComboBox[0].SelectedIndex;
               
                // Records the chosen slope text.
                CurrTrigSlopeComboBox[0] = (string)UI_trigSlopeComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_EDGe", triggerslope[ind1]);
                RefreshStatusText("设置【触发沿】为" + (string)UI_trigSlopeComboBox[0].Items[ind1].ToString());
            }
            if (sender.Equals(UI_trigSweepComboBox[0]) && EventStatusEnable == 1)
            {
                // The sweep mnemonics map one-to-one to the combo items in order.
                string[] triggersweep = new string[] { "AUTO", "NORMal", "SINGle" };
                int ind1 = UI_trigSweepComboBox[0].SelectedIndex;
                
                // Records the chosen sweep text.
                CurrTrigSweepComboBox[0] = (string)UI_trigSweepComboBox[0].SelectedItem;
                SetDSProperty("DS_TRIG_SWEEP", triggersweep[ind1]);
                RefreshStatusText("设置【触发方式】为" + (string)UI_trigSweepComboBox[0].Items[ind1].ToString());
            }
        }
        /// <summary>
        /// 触发电平旋钮滚轮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TriggLevelbKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Only knob 0 is handled. The gate on EventStatusEnable matches the combo handler.
            if (sender.Equals(UI_tirgLevellbKnob[0]) && EventStatusEnable == 1)       //CH1触发电平调节轮
            {
                // The first accepted event only arms the throttle by setting the stamp to 1. That
                // wheel step is discarded, and the next event passes the time check.
                if (TrigRefreshtimestamp == 0)
                {
                    TrigRefreshtimestamp = 1;
                }
                else
                {
                    // Events arriving less than 250 GetTimestamp units after the last accepted one
                    // are dropped. The click handler shares this stamp, so the wheel and the click
                    // throttle each other.
                    if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250)
                    {
                        return;
                    }
                    TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    // Tag 1 marks the level as changed. MouseLeave checks it to send the final
                    // value again.
                    UI_tirgLevellbKnob[0].Tag = 1;
                    // A positive Delta (wheel turned away from the user) lowers the level, and a
                    // negative Delta raises it, by one StepValue each time.
                    if (args.Delta > 0)
                    {
                        CurrTrigRollValue[0] -= UI_tirgLevellbKnob[0].StepValue;
                    }
                    else
                    {
                        CurrTrigRollValue[0] += UI_tirgLevellbKnob[0].StepValue;
                    }
                    // Clamps to the knob's range. For example, with MaxValue 5 a computed 5.1
                    // becomes 5.
                    if (CurrTrigRollValue[0] >= UI_tirgLevellbKnob[0].MaxValue)
                    {
                        CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MaxValue;
                    }
                    if (CurrTrigRollValue[0] <= UI_tirgLevellbKnob[0].MinValue)
                    {
                        CurrTrigRollValue[0] = UI_tirgLevellbKnob[0].MinValue;
                    }
                    // The level is formatted twice: with MeasDataToG3Unit and "V" for the text box
                    // and status line, and as a plain G4 number for the device. For example,
                    // 1.23456 is sent as "1.235".
                    string tmpStr = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[0], "V");
                    string tmpStr2 = CurrTrigRollValue[0].ToString("G4");
                    UI_trigOffsetTextBox[0].Text = tmpStr;
                    
                    // The level is written right away on every accepted wheel step.
                    SetDSProperty("DS_TRIG_LEVEL", tmpStr2);
                    RefreshStatusText("设置【触发电平】为" + tmpStr);
                }
            }
        }
        /// <summary>
        /// CH1触发电平置0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TriggLevelbKnobClickEvent(object sender, EventArgs args)
        {
            // The index is fixed at 0 for channel 1.
            int i = 0;
            if (sender.Equals(UI_tirgLevellbKnob[i]) && EventStatusEnable == 1)       //CH1触发电平置0
            {
                // Uses the same arm-then-throttle steps as the wheel handler, so the first click
                // after start-up only arms the throttle.
                if (TrigRefreshtimestamp == 0)
                {
                    TrigRefreshtimestamp = 1;
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TrigRefreshtimestamp < 250)
                    {
                        return;
                    }
                    TrigRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    // Marks the knob as changed, so MouseLeave sends the level again, this time 0.
                    UI_tirgLevellbKnob[0].Tag = 1;
                    // Resets the stored level before it is displayed and sent.
                    CurrTrigRollValue[i] = 0;
                    string tmpStr = InstrumentCovert.MeasDataToG3Unit(0, "V");
                    UI_trigOffsetTextBox[i].Text = tmpStr;
                    SetDSProperty("DS_TRIG_LEVEL", "0");
                    RefreshStatusText("设置【触发电平】为" + tmpStr);
                    // TrigRefPosion is recomputed from the channel's vertical value first, because
                    // RefreshTrigLevelDisplay reads it.
                    CaleTrigZeroLevel(CurrVerRollValue[i]);
                    // The line is redrawn at level 0, using the knob's range as the scale.
                    RefreshTrigLevelDisplay(0, UI_tirgLevellbKnob[0].MaxValue, UI_tirgLevellbKnob[0].MinValue);
                }
            }
        }

        /// <summary>
        /// 触发电平旋钮值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trig_lbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }
        /// <summary>
        /// 触发电平旋钮鼠标滑过
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trig_lbKnob_MouseEnter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 触发电平旋钮失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trig_lbKnob_MouseLeave(object sender, EventArgs e)
        {
            // Only knob 0 is handled on leave.
            int i = 0;
            // A null Tag converts to 0, so nothing is sent until the wheel or the click has set
            // Tag to 1.
            int ti = Convert.ToInt16(UI_tirgLevellbKnob[i].Tag);
            if (ti == 1)
            {
                // The flag is cleared before sending, so a second leave without a new change sends
                // nothing. This path is not throttled.
                UI_tirgLevellbKnob[i].Tag = 0;
                string tmpStr = InstrumentCovert.MeasDataToG3Unit(CurrTrigRollValue[i], "V");
                // The level is formatted the same way as in the wheel handler, so both paths send
                // the same text for the same value.
                string tmpStr2 = CurrTrigRollValue[i].ToString("G4");
                UI_trigOffsetTextBox[i].Text = tmpStr;

                SetDSProperty("DS_TRIG_LEVEL", tmpStr2);

                RefreshStatusText("设置【触发电平】为" + tmpStr);

            }
        }

        /// <summary>
        /// Maps a signed value onto a 0 to 255 screen scale centred on 128, where ten TrigRefScale
        /// units span 255. For example, with scale 1 and value 2, 2*255/10 = 51, so the result is
        /// 77. Value -2 gives 179.
        /// </summary>
        private void CaleTrigZeroLevel(float value)
        {
            // The double copy is used only for the sign test. The arithmetic uses the float value.
            double dblvalue = Convert.ToDouble(value);
            if (dblvalue >= 0)
            {
                TrigRefPosion = 128 - (float)(Math.Abs(value) * 255 / Math.Abs(TrigRefScale * 10));
            }
            else
            {
                TrigRefPosion = 128 + (float)(Math.Abs(value) * 255 / Math.Abs(TrigRefScale * 10));
            }
        }
        /// <summary>
        /// Turns a trigger level into a 0 to 255 screen position, fills the trace lists with a flat
        /// line and moves the side label.
        /// </summary>
        private void RefreshTrigLevelDisplay(float trig_y,float max,float min) 
        {
            // Scales the level by the knob span and then offsets it from TrigRefPosion. For
            // example, trig_y 0 with TrigRefPosion 128 gives 0 + 255 - 128 = 127.
            float level = trig_y * 255 / (max-min);
            level += 255 - TrigRefPosion;
            // Runs on the UI thread because it clears and refills trig_x5 and trig_y5 and then
            // refreshes the screen control.
            this.Invoke(new Action(() => {
                trig_x5.Clear();
                trig_y5.Clear();

                // Fills x from 0 to DisDataLen-5, with a constant y. For example, DisDataLen 1000
                // gives 996 points, from x 0 to 995.
                for (int i = 2; i < (DSPara.DisDataLen - 2); i++)
                {
                    trig_x5.Add(i - 2);
                    trig_y5.Add(level);
                }
                // Normalises to 0 to 1 and clamps. The clamp affects only the label position, not
                // the plotted line. For example, 127/255 is about 0.498.
                float tmpLevel = (float)(level * 1.0f / 255);
                if (tmpLevel >= 1.0f)
                    tmpLevel = 1.0f;
                if (tmpLevel <= 0.0f)
                    tmpLevel = 0.0f;
                // The label position is inverted. Continuing the example, 1 - 0.498 gives about
                // 0.502.
                DSTouchScreen.m_SySVerLableDispPosition = 1 - tmpLevel;
                // The right-hand area is refreshed, then the graph, so both show the new level.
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

        private void StorageButton_Click(object sender, EventArgs e)
        {
            // DS_DEFAULT is sent with no value.
            SetDSProperty("DS_DEFAULT");
            // The 1000 ms wait runs on a pool thread, so the form stays responsive during it. The
            // follow-up work runs on the UI thread through Invoke.
            Task.Factory.StartNew(() => {
                Thread.Sleep(1000);
                this.Invoke(new Action(() =>
                {
                    // These three calls run in this order after the wait.
                    AutoChangeVerChannel();
                    AutoChangeHorTimeBase();
                    DisplayClearWaveDate();
                }));
            });
        }

        private void CursorButton_Click(object sender, EventArgs e)
        {
            // Cursors open only when they are off and the mode button text contains "XY". Every
            // other case closes them, including a click made while not in XY mode.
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
        /// 打开光标
        /// </summary>
        private void OpenCursorFunction()
        {
            // Draws the cursors and sets MIsCursorEnable, so the next click takes the close path.
            UI_DSCursor.DispCursers();
            UI_DSCursor.MIsCursorEnable = true;
            CursorDisCtrlGroupBox.Visible = true;
            CursorDisValueGroupBox.Visible = true;
            // Both panels are given a transparent background whenever they are shown.
            CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            CursorDisValueGroupBox.BackColor = Color.Transparent;
            // The readout is filled in last, after the panels are visible.
            UpdateCursorMeasValue();
        }
        /// <summary>
        /// 关闭光标
        /// </summary>
        private void CloseCursorFunction()
        {
            // Mirrors OpenCursorFunction: it hides the cursors, clears the flag and hides both
            // panels.
            UI_DSCursor.UnDispCursers();
            UI_DSCursor.MIsCursorEnable = false;
            CursorDisCtrlGroupBox.Visible = false;
            CursorDisValueGroupBox.Visible = false;
            CursorDisCtrlGroupBox.BackColor = Color.Transparent;
            CursorDisValueGroupBox.BackColor = Color.Transparent;
        }

        private void Menu_GroupBox_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Counts ticks. On every tenth tick the counter returns to 0 and a refresh runs. For
            // example, ticks 1 to 9 do nothing and tick 10 refreshes.
            timerTickSecond++;
            if (timerTickSecond == 10)
            {
                timerTickSecond = 0;
                // The click handler is called directly with null sender and args, so it must not
                // depend on either.
                MeasRefreshButton_Click(null, null);
            }
        }
    }
}

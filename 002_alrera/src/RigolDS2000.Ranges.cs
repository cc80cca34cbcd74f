/*
 * Works out the allowed range and step for the vertical offset, trigger level and horizontal
 * offset knobs from the impedance, vertical scale and probe ratio strings shown in the channel
 * combo boxes, and starts property reads through GetDSProperty after scale, impedance or ratio
 * changes. Each public-style entry point filters the impedance and ratio strings against fixed
 * lists and passes matching input to a lower-case worker that does the arithmetic. Every range
 * getter first zeroes its max, min and step outputs, so input that matches no list yields a 0/0/0
 * range rather than an exception. The vertical refresh runs inside Invoke on the form's thread,
 * stores the combo texts in the Curr arrays, applies the range to a knob and then calls
 * VerScaleChanged with the same scale and offset texts.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32.SafeHandles;
using alrera;
using eboxsocket;
using eboxcore;
using eboxusb;
using LBSoft.IndustrialCtrls.Knobs;

namespace alrera {
    public partial class RigolDS2000 : System.Windows.Forms.Form {

        /// <summary>
        /// Filters the trigger-offset request by impedance and ratio, then passes it on unchanged,
        /// offset included, to getTrigOffsetRange, which fills max, min and step. Input outside the
        /// accepted impedance spellings or ratio list returns 0, 0, 0 from the zeroing below.
        /// </summary>
        void GetTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step) {
            max = 0.0;
            min = 0.0;
            step = 0.0;
            // Three spellings are accepted for the 50Ω group and two for the 1MΩ group, and the
            // comparison is exact and case-sensitive, so "fifty" or "50 Ω" falls through to the
            // zero result. Both branches make identical calls, so this split only decides which
            // impedance strings are let through.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω") {
                // Every listed case makes the same call, so the switch acts as a whitelist of
                // ratios from 0.01X to 50000X. Adding a ratio to the UI needs a matching case
                // here, or the knob gets a zero range.
                switch (ratio) {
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
                    case "2000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "5000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "10000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "20000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "50000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    // Any ratio missing from the list, including an empty combo text, keeps the
                    // zeroed outputs.
                    default:
                        break;
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ") {
                // Same ratio whitelist as the 50Ω branch; both lists have to be kept in step when
                // a ratio is added.
                switch (ratio) {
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
                    case "2000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "5000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "10000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "20000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    case "50000X":
                        getTrigOffsetRange(imp, scale, ratio, offset, out max, out min, out step);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Recomputes the trigger-level knob range after a vertical scale or offset change on
        /// channel chx, then lets VerScaleChanged react to the new scale and offset text.
        /// </summary>
        void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx, int index) {
            // Invoke runs the delegate on the thread that owns the form and blocks until it
            // finishes, so the combo boxes and knobs are touched only from the UI thread even when
            // this is called from a worker.
            this.Invoke(new Action(delegate {
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
                // These starting values never reach the knob: GetTrigOffsetRange assigns all three
                // out parameters before it returns, so unmatched input gives 0, 0, 0 instead of
                // ±30 with step 6.
                double max = 30.0;
                double min = -30.0;
                double step = 6.0;
                // CurrVerRollValue[chx] is passed through as the offset argument, so the trigger
                // range can depend on the channel's current vertical offset as well as on scale,
                // impedance and ratio.
                GetTrigOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], CurrVerRollValue[chx], out max, out min, out step);
                chx = 0;
                // The double results are narrowed to float for the knob properties, which is
                // enough precision for values like 0.005 but drops digits beyond about seven
                // significant figures.
                UI_tirgLevellbKnob[chx].MaxValue = (float)max;
                UI_tirgLevellbKnob[chx].MinValue = (float)min;
                UI_tirgLevellbKnob[chx].StepValue = (float)step;
                // Runs after the knob limits are set, so anything VerScaleChanged does with the
                // knob already sees the new range.
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
            }));
        }
        /// <summary>
        /// Computes the vertical offset range and step from the scale index and the numeric scale
        /// and ratio. GetVerScaleForControlOrUI returns an index into its scale list and writes the
        /// numeric scale text; GetRatioForControlOrUI writes the numeric ratio text. If either
        /// returns -1, an error line is written to the console and max, min and step stay at 0.
        /// </summary>
        void getVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step) {
            max = 0.0;
            min = 0.0;
            step = 0.0;
            // The step is a tenth of one scale unit, multiplied by the ratio. For 50Ω, scale 0.5,
            // ratio 10X with index 3: max 10, min -10, step 0.1 × 0.5 × 10 = 0.5.
            double defaultStep = 0.1;
            string correctionScale = "";
            int ret = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out correctionScale, 2);
            // On failure nothing is thrown; the caller only sees a zero range, so the knob becomes
            // fixed at 0.
            if (ret == -1) {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
            }
            else {
                string correctionRatio = "";
                int ret2 = GetRatioForControlOrUI(0, ratio, out correctionRatio, 2);
                if (ret2 == -1) {
                    Console.WriteLine("Error: get ConsolRatio!");
                }
                else {
                    double ConsolScale = Convert.ToDouble(correctionScale);
                    double ConsolRatio = Convert.ToDouble(correctionRatio);
                    // The bounds only depend on which band the scale index falls into; within each
                    // band every case uses the same step formula, so step scales linearly with
                    // scale × ratio while the bound is set by the band.
                    if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω") {
                        // 50Ω band one: indices 0 through 6 give ±1 × ratio. With ratio 1X that is
                        // ±1.
                        if ((ret >= 0) && (ret <= 6)) {
                            max = 1.0 * ConsolRatio;
                            min = -1.0 * ConsolRatio;
                            switch (ret) {
                                case 0:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 1:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 2:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 3:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 4:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 5:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 6:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // 50Ω band two: indices 7 through 9 give ±4 × ratio. An index above 9
                        // matches neither band and leaves max, min and step at 0.
                        if ((ret >= 7) && (ret <= 9)) {
                            max = 4.0 * ConsolRatio;
                            min = -4.0 * ConsolRatio;
                            switch (ret) {
                                case 7:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 8:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 9:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (imp == "OMEG" || imp == "1MΩ") {
                        // 1MΩ band one: indices 0 through 5 give ±1 × ratio. The 1MΩ bands split
                        // at different indices from the 50Ω bands, so the same index can give
                        // different bounds under the two impedances.
                        if ((ret >= 0) && (ret <= 5)) {
                            max = 1.0 * ConsolRatio;
                            min = -1.0 * ConsolRatio;
                            switch (ret) {
                                case 0:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 1:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 2:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 3:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 4:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 5:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // 1MΩ band two: indices 6 and 7 give ±30 × ratio, for example ±300 at 10X.
                        if ((ret >= 6) && (ret <= 7)) {
                            max = 30.0 * ConsolRatio;
                            min = -30.0 * ConsolRatio;
                            switch (ret) {
                                case 6:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 7:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // 1MΩ band three: indices 8 through 12 give ±100 × ratio. Index 13 or
                        // higher leaves the zero result.
                        if ((ret >= 8) && (ret <= 12)) {
                            max = 100.0 * ConsolRatio;
                            min = -100.0 * ConsolRatio;
                            switch (ret) {
                                case 8:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 9:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 10:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 11:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                case 12:
                                    step = (defaultStep * ConsolScale * ConsolRatio);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same filtering as GetTrigOffsetRange, but forwards to getVerOffsetRange and has no
        /// offset argument. Unknown impedance or ratio text gives 0, 0, 0.
        /// </summary>
        void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step) {
            max = 0.0;
            min = 0.0;
            step = 0.0;
            // The impedance spellings and the ratio list match those in GetTrigOffsetRange, so a
            // new ratio or impedance string has to be added in both places.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω") {
                switch (ratio) {
                    case "0.01X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.02X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.05X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "100X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "200X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "500X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    // Unlisted ratios keep the zeroed outputs.
                    default:
                        break;
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ") {
                switch (ratio) {
                    case "0.01X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.02X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.05X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "0.5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "100X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "200X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "500X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "1000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "2000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "5000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "10000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "20000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    case "50000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Refreshes the vertical offset knob for channel chx after a vertical scale change, using
        /// the impedance, scale and ratio currently shown in that channel's combo boxes.
        /// </summary>
        void VerScaleChangeRefreshUIControls(int chx, int index) {
            // The Curr arrays are written inside the Invoke delegate, so they change on the UI
            // thread at the same moment the knob range is applied.
            this.Invoke(new Action(delegate {
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
                // Overwritten by GetVerOffsetRange, which zeroes all three before any branch, so
                // these values are only there to satisfy definite assignment.
                double max = 30.0;
                double min = -30.0;
                double step = 6.0;
                // Only the text currently in the combo boxes is used; if a combo box holds a value
                // not in the ratio or impedance lists, the knob is set to 0, 0, 0.
                GetVerOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], out max, out min, out step);
                // The knob is indexed by the same chx as the combo boxes, so the arrays must all
                // have an entry for each channel or this throws IndexOutOfRangeException.
                UI_ChanVerlbKnob[chx].MaxValue = (float)max;
                UI_ChanVerlbKnob[chx].MinValue = (float)min;
                UI_ChanVerlbKnob[chx].StepValue = (float)step;
                // Called after the new limits are set, with the scale text and the current offset
                // text of the same channel.
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
            }));
        }
        /// <summary>
        /// Starts a read of the vertical offset through GetDSProperty for the channel held in
        /// setVerChan, formatted as "CH" followed by that value.
        /// </summary>
        void VerScaleChangeRefreshUIOffset(int chx, int index) {
            GetDSProperty("DS_VER_GET_OFFSET", "CH" + setVerChan);
        }
        /// <summary>
        /// Gives the two parallel timebase tables: seconds as plain numeric strings and the
        /// matching labels shown in the UI. Both have 35 entries from 5 ns to 1000 s in a 1, 2, 5
        /// sequence, and entry i of one matches entry i of the other.
        /// </summary>
        void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase) {
            ControlTineBase = new string[0];
            UITineBase = new string[0];
            string[] TimeBaseSetForControl = new string[] { "0.000000005", "0.00000001", "0.00000002", "0.00000005", "0.0000001", "0.0000002", "0.0000005", "0.000001", "0.000002",
                                "0.000005", "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5",
                                "1", "2", "5", "10", "20", "50", "100", "200", "500", "1000" };
            // Labels must stay aligned one to one with the numeric table above; inserting a value
            // in one list without the other shifts every later index.
            string[] TimeBaseSetForUI = new string[] { "5ns", "10ns", "20ns", "50ns", "100ns", "200ns", "500ns", "1us", "2us", "5us", "10us", "20us", "50us", "100us", "200us", "500us",
                                "1ms", "2ms", "5ms", "10ms", "20ms", "50ms", "100ms", "200ms", "500ms", "1s", "2s", "5s", "10s", "20s", "50s", "100s", "200s", "500s", "1ks" };

            // Cloning hands the caller its own arrays, so changes made by a caller do not reach
            // other callers.
            ControlTineBase = (string[])TimeBaseSetForControl.Clone();
            UITineBase = (string[])TimeBaseSetForUI.Clone();
        }
        /// <summary>
        /// Sets the horizontal offset knob range for the timebase at position index in
        /// GetHorScaleTimeBase's tables. Index must be 0 to 34 or the array access throws. The knob
        /// properties are set directly without Invoke, so callers run this on the thread that owns
        /// the knob.
        /// </summary>
        void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index) {
            double defaultStep = 0.2;
            string[] ControlTineBase = new string[0];
            string[] UITineBase = new string[0];
            GetHorScaleTimeBase(out ControlTineBase, out UITineBase);
            // The range is not symmetric: the upper bound is 500 timebase units and the lower
            // bound 5. For index 17 (0.002 s): max 500 × 0.002 = 1.0, min -0.01, step 0.2 × 0.002
            // = 0.0004.
            double max = 5 * 100 * (Convert.ToDouble(ControlTineBase[index]));
            // At index 0 (5 ns) this gives min -2.5e-8 against max 2.5e-6, with step 1e-9.
            double min = -5 * (Convert.ToDouble(ControlTineBase[index]));
            double step = defaultStep * (Convert.ToDouble(ControlTineBase[index]));
            // Converting to float keeps values as small as 1e-9 within single precision, so the
            // nanosecond settings still give a non-zero step.
            UI_horTimeBaseOffsetlbKnob[chx].MaxValue = (float)max;
            UI_horTimeBaseOffsetlbKnob[chx].MinValue = (float)min;
            UI_horTimeBaseOffsetlbKnob[chx].StepValue = (float)step;
        }
        /// <summary>
        /// Starts a read of the horizontal offset through GetDSProperty with the fixed argument
        /// "1".
        /// </summary>
        void HorScaleChangeRefreshUIHorOffset(int chx) {
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }
        /// <summary>
        /// Starts a read of the vertical scale for the channel in setVerChan after an impedance
        /// change; only the scale is requested, not the offset.
        /// </summary>
        void ImpChangeRefreshScaleUIControls(int chx) {
            GetDSProperty("DS_VER_GET_SCALe", "CH" + setVerChan);
        }
        /// <summary>
        /// After a ratio change both scale and offset are read, because the ratio is a factor in
        /// both the offset bounds and the step.
        /// </summary>
        void RatioChangeRefreshScaleUIControls(int chx) {
            string dsGetString = "";
            // Each request is "key,argument;", and both are joined into one string for the
            // single-argument GetDSProperty. With setVerChan equal to 2 the result is
            // "DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH2;", scale first and offset second.
            dsGetString += "DS_VER_GET_SCALe,CH" + setVerChan + ";";
            dsGetString += "DS_VER_GET_OFFSET,CH" + setVerChan + ";";
            // The one-string overload receives both requests together rather than through two
            // separate calls.
            GetDSProperty(dsGetString);
        }
        /// <summary>
        /// Selects one of the two lists produced by the four-argument ImpChangeRefreshScale for the
        /// given impedance and ratio: fun 0 returns the scale list, fun 1 returns the offset list.
        /// Any other fun value returns the empty array assigned below without calling the overload.
        /// </summary>
        void ImpChangeRefreshScale(out string[] verScale, string imp, string ratio, int fun) {
            verScale = new string[0];
            // The offset list is fetched only to satisfy the overload's out parameter and is
            // discarded in this branch.
            if (fun == 0) {
                string[] verOffset;
                ImpChangeRefreshScale(imp, ratio, out verScale, out verOffset);
            }
            // The two conditions are checked separately rather than with else, but since fun
            // cannot be both 0 and 1, at most one branch runs.
            if (fun == 1) {
                string[] verOffset;
                ImpChangeRefreshScale(imp, ratio, out verScale, out verOffset);
                // verScale is first filled with the scale list, then replaced by a copy of the
                // offset list, so the caller gets offsets under the verScale name.
                verScale = (string[])verOffset.Clone();
            }
        }
    }
}

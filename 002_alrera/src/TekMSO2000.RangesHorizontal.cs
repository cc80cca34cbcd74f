/*
 * Turns the form's channel and timebase selections into knob limits and scale tables, and turns
 * button clicks, knob wheel events and channel switch toggles into DS_* commands sent with
 * SetDSProperty and GetDSProperty. Vertical offset limits flow from GetVerOffsetRange through
 * getVerOffsetRange into a channel knob in VerScaleChangeRefreshUIControls, while horizontal
 * offset limits come from the timebase table in GetHorScaleTimeBase. The methods share form state:
 * the Curr* caches, HorTrigRefScale (set when the timebase changes, read when the trigger marker
 * is redrawn) and several timestamps that drop input arriving too soon after the last accepted
 * event. Code that touches controls from callbacks or tasks goes through Invoke.
 */
using LBSoft.IndustrialCtrls.Knobs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using eboxcore.model;
using eboxsocket.tcp;
using eboxcore.util;
using eboxcore.message;
using alrera.protocol;

namespace alrera
{
    public partial class TekMSO2000 : Form
    {
        /// <summary>
        /// Computes one channel's vertical offset knob range and step from impedance, scale and
        /// ratio strings. It resolves the scale and the ratio to numeric control text with
        /// GetVerScaleForControlOrUI and GetRatioForControlOrUI. It then takes a symmetric limit
        /// from the band that the scale index falls in, multiplied by the ratio b. For every index
        /// inside a band the step is 0.1 × scale × ratio. All three outputs stay 0 if a lookup
        /// fails, if the impedance is not one of the five handled strings, or if the index lies
        /// outside every band.
        /// </summary>
        private void getVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            // Zeroing first meets the out-parameter rule on the early returns, so a failed lookup
            // yields the range 0..0 with step 0.
            max = 0;
            min = 0;
            step = 0;
            // k is the fraction of one scale value that a single knob step moves.
            double k = (double)0.1;

            string ConsolScale = "";
            // A return of -1 means the scale could not be resolved. Otherwise ConsolScale holds
            // the numeric text parsed into a below.
            int indexScaleControl = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out ConsolScale, 2);
            if (indexScaleControl == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }

            string consolRatio = "";
            // The ratio is resolved the same way, and -1 again aborts with every output still 0.
            int indexRatio = GetRatioForControlOrUI(0, ratio, out consolRatio, 2);
            if (indexRatio == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }

            double a = Convert.ToDouble(ConsolScale);
            double b = Convert.ToDouble(consolRatio);

            // Worked example for this 50 Ω branch: index 8 with a = 0.5 and b = 10 gives max 40,
            // min -40 and step 0.1 × 0.5 × 10 = 0.5.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Indices 0 through 6 share a range of ±1 × ratio.
                if (0 <= indexScaleControl && indexScaleControl <= 6)
                {
                    max = (double)1 * b;
                    min = (double)(-1) * b;
                    switch (indexScaleControl)
                    {
                        case 0:
                            step = k * a * b;
                            break;
                        case 1:
                            step = k * a * b;
                            break;
                        case 2:
                            step = k * a * b;
                            break;
                        case 3:
                            step = k * a * b;
                            break;
                        case 4:
                            step = k * a * b;
                            break;
                        case 5:
                            step = k * a * b;
                            break;
                        case 6:
                            step = k * a * b;
                            break;
                    }
                }
                // Indices 7 through 9 widen the range to ±4 × ratio. Index 10 and above leaves all
                // outputs at 0 for this impedance.
                if (7 <= indexScaleControl && indexScaleControl <= 9)
                {
                    max = (double)4 * b;
                    min = (double)(-4) * b;
                    switch (indexScaleControl)
                    {
                        case 7:
                            step = k * a * b;
                            break;
                        case 8:
                            step = k * a * b;
                            break;
                        case 9:
                            step = k * a * b;
                            break;
                    }
                }
            }
            // The 1 MΩ branch uses three bands: 0–5 give ±1 × ratio, 6–7 give ±30 × ratio and 8–12
            // give ±100 × ratio. For example, index 6 with b = 1 and a = 0.02 gives ±30 and a step
            // of 0.002.
            if (imp == "OMEG" || imp == "1MΩ")
            {
                if (0 <= indexScaleControl && indexScaleControl <= 5)
                {
                    max = (double)1 * b;
                    min = (double)(-1) * b;
                    switch (indexScaleControl)
                    {
                        case 0:
                            step = k * a * b;
                            break;
                        case 1:
                            step = k * a * b;
                            break;
                        case 2:
                            step = k * a * b;
                            break;
                        case 3:
                            step = k * a * b;
                            break;
                        case 4:
                            step = k * a * b;
                            break;
                        case 5:
                            step = k * a * b;
                            break;
                    }
                }
                // The ±30 band covers only indices 6 and 7.
                if (6 <= indexScaleControl && indexScaleControl <= 7)
                {
                    max = (double)30 * b;
                    min = (double)(-30) * b;
                    switch (indexScaleControl)
                    {
                        case 6:
                            step = k * a * b;
                            break;
                        case 7:
                            step = k * a * b;
                            break;
                    }
                }
                // Any index of 13 or above falls outside every band and leaves the outputs at 0.
                if (8 <= indexScaleControl && indexScaleControl <= 12)
                {
                    max = (double)100 * b;
                    min = (double)(-100) * b;
                    switch (indexScaleControl)
                    {
                        case 8:
                            step = k * a * b;
                            break;
                        case 9:
                            step = k * a * b;
                            break;
                        case 10:
                            step = k * a * b;
                            break;
                        case 11:
                            step = k * a * b;
                            break;
                        case 12:
                            step = k * a * b;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Gate in front of getVerOffsetRange. It forwards only when the impedance is one of the
        /// five handled strings and the ratio is one of the X-suffixed values from 0.01X to 50000X.
        /// Any other ratio, including bare numbers without the X and 0.001X, leaves max, min and
        /// step at 0.
        /// </summary>
        private void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            // Each listed ratio makes the identical forwarding call. Listing a ratio here only
            // decides whether it reaches the range calculation.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                switch (ratio)
                {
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
                }

            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // The 1 MΩ group accepts exactly the same ratio list as the 50 Ω group above.
                switch (ratio)
                {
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
                }
            }
        }
        /// <summary>
        /// Recomputes a channel's vertical offset knob limits after its scale, impedance or ratio
        /// selection changes. The whole body runs inside Invoke, so the combo boxes and the knob
        /// are read and written on the form's UI thread. It copies the three combo texts into the
        /// Curr* caches, derives the range from those cached values, applies it to the knob and
        /// finally calls VerScaleChanged with the scale text and the current offset text.
        /// </summary>
        private void VerScaleChangeRefreshUIControls(int chx, int index)
        {
            this.Invoke((Action)(() =>
            {
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
                // GetVerOffsetRange assigns all three out parameters and replaces these starting
                // values. A selection it does not match therefore leaves the knob with limits 0
                // and step 0.
                double m = (double)30;
                double n = (double)-30;
                double s = (double)6;
                GetVerOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], out m, out n, out s);
                // The knob takes floats, so the double limits are narrowed here.
                UI_ChanVerlbKnob[chx].MaxValue = (float)m;
                UI_ChanVerlbKnob[chx].MinValue = (float)n;
                UI_ChanVerlbKnob[chx].StepValue = (float)s;
                // Called last, once the knob already carries its new limits.
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
            }));
        }
        /// <summary>
        /// Requests the vertical offset of the channel held in setVerChan, sent as CH followed by
        /// that number, e.g. CH2.
        /// </summary>
        private void VerScaleChangeRefreshUIOffset(int chx, int index)
        {
            GetDSProperty("DS_VER_GET_OFFSET", "CH" + setVerChan);
        }
        /// <summary>
        /// Supplies the horizontal timebase as two parallel arrays: plain numbers sent to the
        /// instrument and the matching labels shown in the UI. Index i in one array matches index i
        /// in the other. For example, index 7 is "0.000001" and "1us", and index 16 is "0.001" and
        /// "1ms".
        /// </summary>
        private void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase)
        {
            ControlTineBase = new string[] { };
            UITineBase = new string[] { };

            string[] ControlTineBase50OmegOr1MOr500OmegORC = { "0.000000004", "0.00000001", "0.00000002", "0.00000004", "0.0000001", "0.0000002", "0.0000004",
                "0.000001", "0.000002", "0.000004", "0.00001", "0.00002", "0.00004", "0.0001", "0.0002", "0.0004", "0.001", "0.002", "0.004", "0.01", "0.02",
                "0.04", "0.1", "0.2", "0.4", "1" , "2", "4" , "10", "20", "40" , "100", "200", "400", "1000"};
            string[] UITineBase50OmegOr1MOr500OmegORC = { "4ns", "10ns", "20ns", "40ns", "100ns", "200ns", "400ns",
                "1us", "2us", "4us", "10us", "20us", "40us", "100us", "200us", "400us", "1ms", "2ms", "4ms", "10ms", "20ms", "40ms", "100ms", "200ms", "400ms", "1s", "2s", "4s", "10s", "20s", "40s", "100s", "200s", "400s", "1ks" };

            // Callers receive copies of the two local tables through the out parameters.
            ControlTineBase = (string[])ControlTineBase50OmegOr1MOr500OmegORC.Clone();
            UITineBase = (string[])UITineBase50OmegOr1MOr500OmegORC.Clone();
        }
        /// <summary>
        /// Sets the horizontal offset knob's limits from the timebase at index: max is 500 ×
        /// timebase, min is -5 × timebase and step is 0.2 × timebase. For example, index 16
        /// ("0.001") gives max 0.5, min -0.005 and step 0.0002. index must be a valid position in
        /// the timebase table, and chx selects which knob is updated.
        /// </summary>
        private void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index)
        {
            double k = ((double)0.2);
            string[] horTimeBaseControl = new string[] { };
            string[] horTimeBaseUI = new string[] { };
            GetHorScaleTimeBase(out horTimeBaseControl, out horTimeBaseUI);
            // The limits are asymmetric: the offset can reach far further in the positive
            // direction than the negative one.
            double maxOffsetValue = (double)500 * Convert.ToDouble(horTimeBaseControl[index]);
            double minOffsetValue = (double)-5 * Convert.ToDouble(horTimeBaseControl[index]);
            double step = k * Convert.ToDouble(horTimeBaseControl[index]);
            UI_horTimeBaseOffsetlbKnob[chx].MaxValue = (float)maxOffsetValue;
            UI_horTimeBaseOffsetlbKnob[chx].MinValue = (float)minOffsetValue;
            UI_horTimeBaseOffsetlbKnob[chx].StepValue = (float)step;
        }
        /// <summary>
        /// Requests the instrument's horizontal offset, passing the fixed argument "1".
        /// </summary>
        private void HorScaleChangeRefreshUIHorOffset(int chx)
        {
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }
        /// <summary>
        /// After an impedance change, re-reads the vertical scale of the channel held in
        /// setVerChan.
        /// </summary>
        private void ImpChangeRefreshScaleUIControls(int chx)
        {
            GetDSProperty("DS_VER_GET_SCALe", "CH" + setVerChan);
        }
        /// <summary>
        /// Re-reads both scale and offset in one call by joining two name,argument pairs with
        /// semicolons. With setVerChan 2 the string is
        /// "DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH2;".
        /// </summary>
        private void RatioChangeRefreshScaleUIControls(int chx)
        {
            string cmdstr = "";
            cmdstr += "DS_VER_GET_SCALe" + ",CH" + setVerChan + ";";
            cmdstr += "DS_VER_GET_OFFSET" + ",CH" + setVerChan + ";";
            GetDSProperty(cmdstr);
        }
        /// <summary>
        /// Chooses which of the two scale tables to return: fun 0 yields the numeric control
        /// strings and fun 1 the unit-bearing UI labels. Any other fun returns an empty array. imp
        /// and ratio go unchanged to the four-argument overload.
        /// </summary>
        private void ImpChangeRefreshScale(out string[] verScale, string imp, string ratio, int fun)
        {
            verScale = new string[] { };
            if (fun == 0)
            {
                string[] perTimeBaseNum = new string[] { };
                // perTimeBaseNum receives the UI labels here, and only verScale is passed back.
                ImpChangeRefreshScale(imp, ratio, out verScale, out perTimeBaseNum);
            }
            if (fun == 1)
            {
                string[] verScaleUI = new string[] { };
                ImpChangeRefreshScale(imp, ratio, out verScale, out verScaleUI);
                // The control table first written to verScale is replaced by a copy of the UI
                // labels.
                verScale = (string[])verScaleUI.Clone();
            }
        }
        /// <summary>
        /// Maps a probe ratio string to two parallel tables of eleven entries each: numeric
        /// vertical scale values and their labels with uV, mV or V units. A ratio matches whether
        /// it is written bare ("0.1") or with an X suffix ("0.1X"), and both spellings select the
        /// same pair. An unmatched ratio returns two empty arrays.
        /// </summary>
        private void ImpChangeRefreshScale(string imp, string ratio, out string[] verScale, out string[] verUiScale)
        {
            verScale = new string[] { };
            verUiScale = new string[] { };
            // Control tables hold bare numbers, and the label tables further down carry the units
            // shown to the user.
            string[] verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP001 = { "0.000002", "0.000005", "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005" };
            string[] verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP002 = { "0.00004", "0.00001", "0.00002", "0.00004", "0.0001", "0.0002", "0.0004", "0.001", "0.002", "0.004", "0.01" };
            string[] verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP005 = { "0.00001", "0.000025", "0.00005", "0.0001", "0.00025", "0.0005", "0.001", "0.0025", "0.005", "0.01", "0.025" };
            string[] verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP01 = { "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05" };
            string[] verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP02 = { "0.00004", "0.0001", "0.0002", "0.0004", "0.001", "0.002", "0.004", "0.01", "0.02", "0.04", "0.1" };
            string[] verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP05 = { "0.0001", "0.00025", "0.0005", "0.001", "0.0025", "0.005", "0.01", "0.025", "0.05", "0.1", "0.25" };
            string[] verScaleImpFIHRatioP1 = { "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5" };
            string[] verScaleImpFITRatioP2 = { "0.0004", "0.001", "0.002", "0.004", "0.01", "0.02", "0.04", "0.1", "0.2", "0.4", "1" };
            string[] verScaleImpFITRatioP5 = { "0.001", "0.0025", "0.005", "0.01", "0.025", "0.05", "0.1", "0.25", "0.5", "1", "2.5" };
            string[] verScaleImpFITRatioP10 = { "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5" };
            string[] verScaleImpFITRatioP20 = { "0.004", "0.01", "0.02", "0.04", "0.1", "0.2", "0.4", "1.0", "2", "4", "10" };
            string[] verScaleImpFITRatioP50 = { "0.01", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5", "10", "25" };
            string[] verScaleImpFITRatioP100 = { "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50" };
            string[] verScaleImpFITRatioP200 = { "0.04", "0.1", "0.2", "0.4", "1", "2", "4", "10", "20", "40", "100" };
            string[] verScaleImpFITRatioP500 = { "0.1", "0.25", "0.5", "1", "2.5", "5", "10", "25", "50", "100", "250" };
            string[] verScaleImpFITRatioP1000 = { "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500" };
            string[] verScaleImpFITRatioP2000 = { "0.4", "1", "2", "4", "10", "20", "40", "100", "200", "400", "1000" };
            string[] verScaleImpFITRatioP5000 = { "1", "2.5", "5", "10", "25", "50", "100", "250", "500", "1000", "2500" };
            string[] verScaleImpFITRatioP10000 = { "2", "5", "10", "20", "50", "100", "200", "500", "1000", "2000", "5000" };


            // Each label table is returned together with the control table selected in the same
            // ratio case.
            string[] UIImpFITP001 = { "2uV", "5uV", "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV" };
            string[] UIImpFITP002 = { "4uV", "10uV", "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV" };
            string[] UIImpFITP005 = { "10uV", "25uV", "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV" };
            string[] UIImpFITP01 = { "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV" };
            string[] UIImpFITP02 = { "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV" };
            string[] UIImpFITP05 = { "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV" };
            string[] UIImpFITP1 = { "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV" };
            string[] UIImpFITP2 = { "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V" };
            string[] UIImpFITP5 = { "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V" };
            string[] UIImpFITP10 = { "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V" };
            string[] UIImpFITP20 = { "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V" };
            string[] UIImpFITP50 = { "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V" };
            string[] UIImpFITP100 = { "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V" };
            string[] UIImpFITP200 = { "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V" };
            string[] UIImpFITP500 = { "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V" };
            string[] UIImpFITP1000 = { "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V" };
            string[] UIImpFITP2000 = { "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V" };
            string[] UIImpFITP5000 = { "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V" };
            string[] UIImpFITP10000 = { "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V" };

            // Worked example: ratio "1" or "1X" returns control values starting "0.002", "0.005"
            // and labels starting "2mV", "5mV", with last entries "5" and "5V".
            switch (ratio)
            {
                case "0.001":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP001.Clone();
                    verUiScale = (string[])UIImpFITP001.Clone();
                    break;
                case "0.002":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP002.Clone();
                    verUiScale = (string[])UIImpFITP002.Clone();
                    break;
                case "0.005":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP005.Clone();
                    verUiScale = (string[])UIImpFITP005.Clone();
                    break;
                case "0.01":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP01.Clone();
                    verUiScale = (string[])UIImpFITP01.Clone();
                    break;
                case "0.02":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP02.Clone();
                    verUiScale = (string[])UIImpFITP02.Clone();
                    break;
                case "0.05":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP05.Clone();
                    verUiScale = (string[])UIImpFITP05.Clone();
                    break;
                case "0.1":
                    verScale = (string[])verScaleImpFIHRatioP1.Clone();
                    verUiScale = (string[])UIImpFITP1.Clone();
                    break;
                case "0.2":
                    verScale = (string[])verScaleImpFITRatioP2.Clone();
                    verUiScale = (string[])UIImpFITP2.Clone();
                    break;
                case "0.5":
                    verScale = (string[])verScaleImpFITRatioP5.Clone();
                    verUiScale = (string[])UIImpFITP5.Clone();
                    break;
                case "1":
                    verScale = (string[])verScaleImpFITRatioP10.Clone();
                    verUiScale = (string[])UIImpFITP10.Clone();
                    break;
                case "2":
                    verScale = (string[])verScaleImpFITRatioP20.Clone();
                    verUiScale = (string[])UIImpFITP20.Clone();
                    break;
                case "5":
                    verScale = (string[])verScaleImpFITRatioP50.Clone();
                    verUiScale = (string[])UIImpFITP50.Clone();
                    break;
                case "10":
                    verScale = (string[])verScaleImpFITRatioP100.Clone();
                    verUiScale = (string[])UIImpFITP100.Clone();
                    break;
                case "20":
                    verScale = (string[])verScaleImpFITRatioP200.Clone();
                    verUiScale = (string[])UIImpFITP200.Clone();
                    break;
                case "50":
                    verScale = (string[])verScaleImpFITRatioP500.Clone();
                    verUiScale = (string[])UIImpFITP500.Clone();
                    break;
                case "100":
                    verScale = (string[])verScaleImpFITRatioP1000.Clone();
                    verUiScale = (string[])UIImpFITP1000.Clone();
                    break;
                case "200":
                    verScale = (string[])verScaleImpFITRatioP2000.Clone();
                    verUiScale = (string[])UIImpFITP2000.Clone();
                    break;
                case "500":
                    verScale = (string[])verScaleImpFITRatioP5000.Clone();
                    verUiScale = (string[])UIImpFITP5000.Clone();
                    break;
                case "1000":
                    verScale = (string[])verScaleImpFITRatioP10000.Clone();
                    verUiScale = (string[])UIImpFITP10000.Clone();
                    break;
                // The X-suffixed cases repeat the bare-number mapping one for one, so either
                // spelling of a ratio selects the same tables.
                case "0.001X":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP001.Clone();
                    verUiScale = (string[])UIImpFITP001.Clone();
                    break;
                case "0.002X":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP002.Clone();
                    verUiScale = (string[])UIImpFITP002.Clone();
                    break;
                case "0.005X":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP005.Clone();
                    verUiScale = (string[])UIImpFITP005.Clone();
                    break;
                case "0.01X":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP01.Clone();
                    verUiScale = (string[])UIImpFITP01.Clone();
                    break;
                case "0.02X":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP02.Clone();
                    verUiScale = (string[])UIImpFITP02.Clone();
                    break;
                case "0.05X":
                    verScale = (string[])verScaleImpFIHOMEGFIT50FIFTY1MOMEGRatioP05.Clone();
                    verUiScale = (string[])UIImpFITP05.Clone();
                    break;
                case "0.1X":
                    verScale = (string[])verScaleImpFIHRatioP1.Clone();
                    verUiScale = (string[])UIImpFITP1.Clone();
                    break;
                case "0.2X":
                    verScale = (string[])verScaleImpFITRatioP2.Clone();
                    verUiScale = (string[])UIImpFITP2.Clone();
                    break;
                case "0.5X":
                    verScale = (string[])verScaleImpFITRatioP5.Clone();
                    verUiScale = (string[])UIImpFITP5.Clone();
                    break;
                case "1X":
                    verScale = (string[])verScaleImpFITRatioP10.Clone();
                    verUiScale = (string[])UIImpFITP10.Clone();
                    break;
                case "2X":
                    verScale = (string[])verScaleImpFITRatioP20.Clone();
                    verUiScale = (string[])UIImpFITP20.Clone();
                    break;
                case "5X":
                    verScale = (string[])verScaleImpFITRatioP50.Clone();
                    verUiScale = (string[])UIImpFITP50.Clone();
                    break;
                case "10X":
                    verScale = (string[])verScaleImpFITRatioP100.Clone();
                    verUiScale = (string[])UIImpFITP100.Clone();
                    break;
                case "20X":
                    verScale = (string[])verScaleImpFITRatioP200.Clone();
                    verUiScale = (string[])UIImpFITP200.Clone();
                    break;
                case "50X":
                    verScale = (string[])verScaleImpFITRatioP500.Clone();
                    verUiScale = (string[])UIImpFITP500.Clone();
                    break;
                case "100X":
                    verScale = (string[])verScaleImpFITRatioP1000.Clone();
                    verUiScale = (string[])UIImpFITP1000.Clone();
                    break;
                case "200X":
                    verScale = (string[])verScaleImpFITRatioP2000.Clone();
                    verUiScale = (string[])UIImpFITP2000.Clone();
                    break;
                case "500X":
                    verScale = (string[])verScaleImpFITRatioP5000.Clone();
                    verUiScale = (string[])UIImpFITP5000.Clone();
                    break;
                case "1000X":
                    verScale = (string[])verScaleImpFITRatioP10000.Clone();
                    verUiScale = (string[])UIImpFITP10000.Clone();
                    break;
            }
        }
        /// <summary>
        /// Starts the instrument's auto setup. If the system error query afterwards comes back
        /// "ok", it refreshes the vertical channel and horizontal timebase controls. Nothing
        /// happens when InstrumentCovert.CheckEboxVaild fails.
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }
            // The first click after start only sets AutoTimeStamp to 1 and sends nothing. Later
            // clicks within 2000 of the last accepted one, as measured by
            // InstrumentCovert.GetTimestamp, are dropped.
            if (AutoTimeStamp == 0)
            {
                AutoTimeStamp = 1;
            }
            else
            {
                if (InstrumentCovert.GetTimestamp() - AutoTimeStamp <= 2000)
                {
                    return;
                }
                // The timestamp is updated only for accepted clicks, so rapid repeated clicks do
                // not push the window forward.
                AutoTimeStamp = InstrumentCovert.GetTimestamp();
                // The button stays disabled until the error query below gets a response, so a
                // second auto request cannot be started from it meanwhile.
                AutoButton.Enabled = false;
                RefreshStatusText("设置AUTO");
                // Resetting the Run/Stop text makes the next Run/Stop click send RUN.
                RunStopButton.Text = "Run/Stop";
                SetDSProperty("DS_AUTO");
                // The query carries the ebox id parsed from DM.Ebox.Id and the command object for
                // DS_GET_SYSERROE. Its response handler is attached before Send is called further
                // down.
                var cmdAutoReq = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject("DS_GET_SYSERROE"), true);
                cmdAutoReq.Response += (resp) =>
                {
                    // A null response only re-enables the button and leaves the channel and
                    // timebase controls untouched.
                    if (resp != null)
                    {
                        // The response payload is deserialized into a list of reply strings.
                        var Data = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                        this.Invoke((Action)delegate
                        {
                            // The Auto button is re-enabled inside this callback once a response
                            // arrives.
                            AutoButton.Enabled = true;
                            // Replies are walked in order, and a matching one triggers the refresh
                            // of both channel and timebase.
                            for (int i = 0; i < Data.Count(); i++)
                            {
                                // Each reply is a semicolon-separated record. The code reads field
                                // 0 as a status that must contain "0", field 1 as the command name
                                // and field 3 as the value, so a reply needs at least four fields.
                                string[] getDSMessages = Data[i].Split(new char[] { ';' });
                                if (getDSMessages[0].Contains("0"))
                                {
                                    // A value containing ERROR in any letter case is skipped.
                                    if (!getDSMessages[3].ToUpper().Contains("ERROR"))
                                    {
                                        switch (getDSMessages[1])
                                        {
                                            case "DS_GET_SYSERROE":
                                                string xcvc = "";
                                                string error = "";
                                                // Only an "ok" result from MeasDataToCheckError
                                                // leads to re-reading the vertical and horizontal
                                                // settings. The second output is discarded.
                                                error = InstrumentCovert.MeasDataToCheckError(getDSMessages[3], out xcvc);
                                                {
                                                    if (error == "ok")
                                                    {
                                                        AutoChangeVerChannel(); AutoChangeHorTimeBase();
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        this.Invoke((Action)delegate
                        {
                            AutoButton.Enabled = true;
                        });
                    }
                };
                // Sent only after the response handler has been attached.
                alrera.protocol.MessageContext.Instance.Send(cmdAutoReq);
            }
        }
        /// <summary>
        /// Sends the clear command, shows the status text and briefly disables the button. The
        /// re-enable comes from a background task through Invoke. That call must wait for the UI
        /// thread, so it runs only after this handler has returned.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_CLEAR");
            // Called from the UI thread itself, Invoke runs the delegate immediately.
            this.Invoke((Action)delegate
            {
                RefreshStatusText("设置Clear");
            });
            ClearButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke((Action)delegate
                {
                    ClearButton.Enabled = true;
                });
            });
        }
        /// <summary>
        /// Cycles the acquisition state using the button's own text: "Run/Stop" becomes RUN, RUN
        /// becomes STOP and STOP becomes RUN. Any other non-empty text is sent unchanged, and empty
        /// text does nothing. The result is both sent with DS_RUNSTATE and written back to the
        /// button, so the label names the state just requested.
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {
            string status = Convert.ToString(RunStopButton.Text);
            if (status == "")
                return;
            else if (status == "Run/Stop")
                status = "RUN";
            else if (status == "RUN")
                status = "STOP";
            else if (status == "STOP")
                status = "RUN";

            string statusvalue = status;
            RunStopButton.Text = status;

            SetDSProperty("DS_RUNSTATE", statusvalue);
            this.Invoke((Action)delegate
            {
                RefreshStatusText("设置" + status);
            });
            // Same short disable as ClearButton_Click: the button is re-enabled once the UI thread
            // processes the queued Invoke.
            RunStopButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke((Action)delegate
                {
                    RunStopButton.Enabled = true;
                });
            });
        }
        /// <summary>
        /// Sends DS_SINGEL and shows the status. The button is disabled and re-enabled the same way
        /// as in ClearButton_Click.
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_SINGEL");
            this.Invoke((Action)delegate
            {
                RefreshStatusText("设置Single");
            });
            SingleButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke((Action)delegate
                {
                    SingleButton.Enabled = true;
                });
            });
        }
        /// <summary>
        /// Applies a new horizontal timebase picked in the first timebase combo box. Events from
        /// other senders, or while EventStatusEnable is not 1, are ignored. The steps run in this
        /// order: the instrument gets the new scale, HorTrigRefScale is stored for
        /// RefreshHorTrigLevelDisplay, the offset knob limits are rebuilt for that scale, the
        /// instrument's offset is requested and cursor measurements are updated.
        /// </summary>
        private void HorTimeBaseChange(Object sender, EventArgs args)
        {
            int horindex = 0;
            if (sender == UI_horTimeBaseComboBox[horindex] && EventStatusEnable == 1)
            {
                string[] ControlTineBase = new string[] { };
                string[] UITineBase = new string[] { };
                GetHorScaleTimeBase(out ControlTineBase, out UITineBase);
                // SelectedIndex also indexes the timebase tables, so the combo items must be in
                // the same order as the arrays from GetHorScaleTimeBase.
                int indexHorTimeBase = UI_horTimeBaseComboBox[horindex].SelectedIndex;

                CurrHorTimeBaseComBox[horindex] = (string)(UI_horTimeBaseComboBox[horindex].SelectedItem);
                SetDSProperty("DS_HOR_SCALe", ControlTineBase[indexHorTimeBase]);
                // Kept as a double in the table's units. RefreshHorTrigLevelDisplay draws nothing
                // while this value is 0.
                HorTrigRefScale = Convert.ToDouble(ControlTineBase[indexHorTimeBase]);
                RefreshStatusText("设置【水平时基】为" + UI_horTimeBaseComboBox[horindex].Items[indexHorTimeBase].ToString());
                // The knob limits are rebuilt before the offset is re-read, so the knob already
                // has the new timebase's range.
                HorScaleChangeRefreshHorOffsetUIControls(horindex, indexHorTimeBase);
                HorScaleChangeRefreshUIHorOffset(horindex);
                UpdateCursorMeasValue();
            }
        }
        /// <summary>
        /// Moves the horizontal offset by one knob step per wheel event and sends the new value to
        /// the instrument. Events from other controls, or while EventStatusEnable is not 1, are
        /// ignored.
        /// </summary>
        private void HorTimeBaseKnobMouseWheelChange(Object sender, MouseEventArgs args)
        {
            int horindex = 0;
	        if (sender == UI_horTimeBaseOffsetlbKnob[0] && EventStatusEnable == 1)
	        {
		        // The first event only sets TimeOffsetrefreshtimestamp to 1. Later events closer
		        // than 100 to the last accepted one, by InstrumentCovert.GetTimestamp, are
		        // dropped.
		        if (TimeOffsetrefreshtimestamp==0)
		        {
			        TimeOffsetrefreshtimestamp = 1;
		        }
		        else
		        {
			        if (InstrumentCovert.GetTimestamp() - TimeOffsetrefreshtimestamp < 100)
			        {
				        return;
			        }
			        TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();
			        UI_horTimeBaseOffsetlbKnob[horindex].Tag = 1;
			        // A positive Delta (wheel away from the user) lowers the offset, and a
			        // negative one raises it.
			        if (args.Delta>0)
			        {
				        CurrHorRollValue[horindex] -= UI_horTimeBaseOffsetlbKnob[horindex].StepValue;
			        }
			        else
			        {
				        CurrHorRollValue[horindex] += UI_horTimeBaseOffsetlbKnob[horindex].StepValue;
			        }
			        // The value is clamped to the limits set by
			        // HorScaleChangeRefreshHorOffsetUIControls. At timebase 0.001, for example,
			        // offsets run from -0.005 to 0.5.
			        if (CurrHorRollValue[horindex] >= UI_horTimeBaseOffsetlbKnob[horindex].MaxValue)
			        {
				        CurrHorRollValue[horindex] = UI_horTimeBaseOffsetlbKnob[horindex].MaxValue;
			        }
			        if (CurrHorRollValue[horindex] <= UI_horTimeBaseOffsetlbKnob[horindex].MinValue)
			        {
				        CurrHorRollValue[horindex] = UI_horTimeBaseOffsetlbKnob[horindex].MinValue;
			        }
			        // The text box shows a unit-formatted value, while the instrument gets a G4
			        // string with four significant digits; for example, 0.00123456 is sent as
			        // "0.001235".
			        string horoffsetuivalue = InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[horindex], "s");
			        string horoffsetcontrolvalue = CurrHorRollValue[horindex].ToString("G4");
			        UI_horOffsetTextBox[horindex].Text = horoffsetuivalue;
			        SetDSProperty("DS_HOR_OFFSET", horoffsetcontrolvalue);
			        RefreshStatusText("设置【水平偏移】为" + horoffsetuivalue);
			        // The marker is redrawn from the rounded G4 string, so it matches the value
			        // the instrument was sent.
			        double prefchx = Convert.ToDouble(horoffsetcontrolvalue);
			        RefreshHorTrigLevelDisplay((float)prefchx);
		        }
	        }
        }
        /// <summary>
        /// A click on the knob resets the horizontal offset to 0, sends it, and returns the trigger
        /// marker to the centre of the display. Unlike the wheel handler, clicks are not throttled.
        /// </summary>
        private void Hor_IbKnob_Click(object sender, EventArgs e)
        {
            int horindex = 0;
	        CurrHorRollValue[horindex] = 0;
	        string horoffsetuivalue = InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[horindex], "s");
	        string horoffsetcontrolvalue = CurrHorRollValue[horindex].ToString("G4");
	        UI_horOffsetTextBox[horindex].Text = horoffsetuivalue;
	        SetDSProperty("DS_HOR_OFFSET", horoffsetcontrolvalue);
	        double prefchx = Convert.ToDouble(horoffsetcontrolvalue);
	        RefreshHorTrigLevelDisplay((float)prefchx);
	        RefreshStatusText("设置【水平偏移】为" + horoffsetuivalue);

        }
        /// <summary>
        /// Turns a horizontal offset into the trigger marker's fractional screen position. The
        /// marker's shift from the centre is |trig_y| / |HorTrigRefScale × DisLineNumX| of
        /// DisDataLen: to the left for a positive offset and to the right for a negative one. For
        /// example, if DisLineNumX were 10, an offset of 0.002 at scale 0.001 shifts by 0.2, giving
        /// a fraction of 0.5 − 0.2 = 0.3.
        /// </summary>
        private void RefreshHorTrigLevelDisplay(float trig_y)
        {
            double x = Convert.ToDouble(trig_y);
	        // The scale is a divisor below, so nothing is updated until a timebase has been
	        // stored.
	        if (HorTrigRefScale!=0)
	        {
		        if (x >= 0)
		        {
			        // Zero offset takes this branch and lands exactly at DisDataLen / 2, the
			        // centre.
			        HorTrigRefPosion = TekMSO2Para.DisDataLen / 2 - (float)(Math.Abs(trig_y) * TekMSO2Para.DisDataLen / Math.Abs(HorTrigRefScale * TekMSO2Para.DisLineNumX));
		        }
		        else
		        {
			        HorTrigRefPosion = TekMSO2Para.DisDataLen / 2 + (float)(Math.Abs(trig_y) * TekMSO2Para.DisDataLen / Math.Abs(HorTrigRefScale * TekMSO2Para.DisLineNumX));
		        }
		        this.Invoke((Action)delegate
		        {
			        // The position becomes a fraction of the display length. Offsets beyond either
			        // edge pin the marker to 0 or 1.
			        float Trig_scaleS = (float)(HorTrigRefPosion * 1) / TekMSO2Para.DisDataLen;
			        if (Trig_scaleS <= 0)
				        Trig_scaleS = 0;
			        if (Trig_scaleS >= 1)
				        Trig_scaleS = 1;
			        DSTouchScreen.m_SySHorTrigLablePosition = Trig_scaleS;
			        // Called after the new fraction has been stored on DSTouchScreen.
			        DSTouchScreen.f_Top_Refresh();
		        });
	        }
        }
        /// <summary>
        /// Channel on/off handler. Toggles closer than 1000 ms to the last accepted one are
        /// ignored, and the switch they flipped is set back.
        /// </summary>
        private void VerChanStatueChange(object sender, EventArgs args)
        {
            // The first toggle only sets VerStateTimeStamp to 1. It is neither sent to the
            // instrument nor reverted.
            if (VerStateTimeStamp==0)
	        {
		        VerStateTimeStamp = 1;
	        }
	        else
	        {
		        if (InstrumentCovert.GetTimestamp() - VerStateTimeStamp < 1000)
		        {
			        ((SwitchButton)sender).Checked = !((SwitchButton)sender).Checked;
			        return;
		        }
		        VerStateTimeStamp = InstrumentCovert.GetTimestamp();
		        // Only the switch of the channel held in setVerChan is acted on. A toggle from
		        // another channel's switch still passes the throttle and updates the timestamp,
		        // but sends nothing.
		        int chx = getVerControlChan(setVerChan);
		        if (sender == UI_switchbutton[chx] && EventStatusEnable == 1)
		        {
			        bool jjj = UI_switchbutton[chx].Checked;
			        // The state is cached for index chx and then sent with DS_CHAN as "1" or "0";
			        // for example, setVerChan 1 switched on sends DS_CHAN, CH1, 1.
			        CurrSwitchButtonStatue[chx] = UI_switchbutton[chx].Checked;
			        if (jjj)
			        {
				        SetDSProperty("DS_CHAN", "CH" + setVerChan, "1");
			        }
			        else
			        {
				        SetDSProperty("DS_CHAN", "CH" + setVerChan, "0");
			        }
			        RefreshStatusText("设置【通道状态】为" + UI_switchbutton[chx].Checked);

			        // Runs after the command has been sent, refreshing the rest of the channel's
			        // controls for index chx.
			        VerChangeToRefreshUIcontrol(chx);
		        }
	        }
        }
    }
}

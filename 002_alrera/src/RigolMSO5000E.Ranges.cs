/*
 * Works out the allowed range and step of the vertical-offset, trigger-level and horizontal-offset
 * knobs from the selected input impedance, vertical scale, probe ratio and timebase, and asks the
 * device to report current values through GetDSProperty. On a vertical change, a handler runs on
 * the UI thread, copies the channel's combo box text into the Curr arrays, and gets bounds from
 * GetVerOffsetRange or GetTrigOffsetRange. GetVerOffsetRange passes only known impedance and ratio
 * strings on to getVerOffsetRange. That method turns the scale into an index and chooses a bound
 * tier. The knob then takes the bounds and VerScaleChanged is called. Horizontal bounds come from
 * two matched timebase tables indexed by the selected timebase.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using eboxsocket;
using eboxusb;
using eboxcore;
using capturecard;
using eboxinstrument;

using Timer = System.Windows.Forms.Timer;
using System.Web;
using LBSoft.IndustrialCtrls.Knobs;
using LBSoft.IndustrialCtrls.Buttons;

namespace alrera
{
    /// <summary>
    /// UI控制
    /// </summary>
    public partial class RigolMSO5000E : Form
    {
        /// <summary>
        /// Sets the trigger-level knob's range and step from one channel's current impedance, scale
        /// and ratio, then passes the scale and offset text to VerScaleChanged.
        /// </summary>
        private void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx, int index)
        {
            // Invoke runs the delegate on the form's UI thread and blocks the caller until it
            // finishes, so reading the combo boxes and setting the knobs happens on the thread
            // that owns them.
            Invoke(new Action(() =>
                {
                    // Copies the channel's current combo box text into the Curr arrays, so the
                    // range lookup and later handlers read the same snapshot.
                    CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                    CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                    CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;

                    double maxoffset = 30;
                    double minoffset = -30;
                    double steps = 6;

                    // Unlike the channel-offset path, this lookup also takes the channel's
                    // CurrVerRollValue entry. All three bounds come back through out parameters.
                    GetTrigOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], CurrVerRollValue[chx], out maxoffset, out minoffset, out steps);

                    // From here on chx is 0. The trigger-level knob at index 0 is updated, and
                    // VerScaleChanged reads channel 0's scale and offset text, whatever channel
                    // was passed in.
                    chx = 0;
                    UI_tirgLevellbKnob[chx].MaxValue = (float)maxoffset;
                    UI_tirgLevellbKnob[chx].MinValue = (float)minoffset;
                    UI_tirgLevellbKnob[chx].StepValue = (float)steps;

                    VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
                }));
        }

        /// <summary>
        /// Computes offset bounds and knob step for one impedance, scale and probe ratio. Any
        /// failed lookup, unknown impedance or scale index outside the listed tiers leaves all
        /// three outputs at 0.
        /// </summary>
        private void getVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            // The knob step is a tenth of the effective volts per division, i.e. stepr times the
            // control scale times the ratio.
            double stepr = 0.1;
            String consolScale = "";
            // Turns the scale and ratio text into a scale index and its control-side value string
            // (mode 2). The index selects the bound tier below, and -1 means the scale was not
            // found.
            int indexScale = GetVerScaleForControlOrUI(imp, ratio, 0, scale, out consolScale, 2);
            // On failure it only logs, and max, min and step stay 0.
            if (indexScale == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
            }
            else
            {
                String ratioControl = "";
                // Gets the ratio as a control-side string. Bounds and step are multiplied by this
                // value.
                int indexRatio = GetRatioForControlOrUI(0, ratio, out ratioControl, 2);
                if (indexRatio == -1)
                {
                    Console.WriteLine("Error: get ConsolRatio!");
                }
                else
                {
                    double scaleDouble = Convert.ToDouble(consolScale);
                    double ratioDouble = Convert.ToDouble(ratioControl);
                    // Both spellings of each impedance are accepted. Any other impedance string
                    // matches neither branch and leaves the outputs at 0.
                    if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
                    {
                        // 50Ω, scale indices 0 to 6: offset limited to ±1 × ratio. Each case in
                        // this and the later switches uses the same step formula.
                        if (0 <= indexScale && indexScale <= 6)
                        {
                            max = 1 * ratioDouble;
                            min = -1 * ratioDouble;
                            switch (indexScale)
                            {
                                case 0:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 1:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 2:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 3:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 4:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 5:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 6:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                            }
                        }
                        // 50Ω, indices 7 to 9: offset widened to ±4 × ratio. An index above 9
                        // matches no tier and leaves 0.
                        if (7 <= indexScale && indexScale <= 9)
                        {
                            max = 4 * ratioDouble;
                            min = -4 * ratioDouble;
                            switch (indexScale)
                            {
                                case 7:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 8:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 9:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                            }
                        }
                    }
                    else if (imp == "OMEG" || imp == "1MΩ")
                    {
                        // 1MΩ, indices 0 to 5: ±1 × ratio, the same as the lowest 50Ω tier but
                        // with one fewer index.
                        if (0 <= indexScale && indexScale <= 5)
                        {
                            max = 1 * ratioDouble;
                            min = -1 * ratioDouble;
                            switch (indexScale)
                            {
                                case 0:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 1:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 2:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 3:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 4:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 5:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                            }
                        }
                        // 1MΩ, indices 6 and 7: ±30 × ratio. For example, with ratio 10 and a
                        // control scale of 0.5, max = 300, min = -300 and step = 0.1 × 0.5 × 10 =
                        // 0.5.
                        if (6 <= indexScale && indexScale <= 7)
                        {
                            max = 30 * ratioDouble;
                            min = -30 * ratioDouble;
                            switch (indexScale)
                            {
                                case 6:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 7:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                            }
                        }
                        // 1MΩ, indices 8 to 12: ±100 × ratio. Indices above 12 match no tier.
                        if (8 <= indexScale && indexScale <= 12)
                        {
                            max = 100 * ratioDouble;
                            min = -100 * ratioDouble;
                            switch (indexScale)
                            {
                                case 8:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 9:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 10:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 11:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                                case 12:
                                    step = stepr * scaleDouble * ratioDouble;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filter in front of getVerOffsetRange. It computes only for a recognised impedance and
        /// one of the listed ratios, 0.01X through 50000X. Otherwise it returns max, min and step
        /// as 0.
        /// </summary>
        private void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            max = 0;
            min = 0;
            step = 0;
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Every listed ratio makes the same call. A ratio text outside this list, such as
                // one not ending in X, falls through with zero outputs.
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
                // Same ratio list as the 50Ω branch.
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
        /// Sets the selected channel's vertical-offset knob range and step to match its current
        /// impedance, scale and ratio, then passes the scale and offset text to VerScaleChanged.
        /// </summary>
        private void VerScaleChangeRefreshUIControls(int chx, int index)
        {
            // Runs synchronously on the UI thread so the combo boxes and knob are used from their
            // owning thread.
            Invoke(new Action(() =>
            {
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;

                double maxoffset = 30;
                double minoffset = -30;
                double steps = 6;

                // If the impedance or ratio is not recognised, this returns 0 for all three, and
                // the knob gets a zero range and step.
                GetVerOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], out maxoffset, out minoffset, out steps);

                UI_ChanVerlbKnob[chx].MaxValue = (float)maxoffset;
                UI_ChanVerlbKnob[chx].MinValue = (float)minoffset;
                UI_ChanVerlbKnob[chx].StepValue = (float)steps;

                // Unlike the trigger path, this uses the same channel chx for the knob and for the
                // text passed on.
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
            }));
        }

        private void VerScaleChangeRefreshUIOffset(int chx, int index) //index useless
        {
            // The channel comes from the setVerChan field, not from chx.
            GetDSProperty("DS_VER_GET_OFFSET", "CH" + setVerChan);
        }

        /// <summary>
        /// Gives two matched 35-entry timebase tables. The entry at each index is the same timebase
        /// in seconds (control form) and as a label (UI form), from 5 ns to 1000 s.
        /// </summary>
        private void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase)
        {
            ControlTineBase = new string[0];
            UITineBase = new string[0];

            // Values follow the 1-2-5 sequence. Entry 16 is "0.001" here and "1ms" in the label
            // table.
            string[] timeBaseControl = { "0.000000005", "0.00000001", "0.00000002", "0.00000005", "0.0000001", "0.0000002", "0.0000005", "0.000001", "0.000002", "0.000005", "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500", "1000" };
            string[] timeBaseUI = { "5ns", "10ns", "20ns", "50ns", "100ns", "200ns", "500ns", "1us", "2us", "5us", "10us", "20us", "50us", "100us", "200us", "500us", "1ms", "2ms", "5ms", "10ms", "20ms", "50ms", "100ms", "200ms", "500ms", "1s", "2s", "5s", "10s", "20s", "50s", "100s", "200s", "500s", "1ks" };

            // Callers get clones, so changing a returned array cannot affect the tables built on
            // later calls.
            ControlTineBase = (string[])timeBaseControl.Clone();
            UITineBase = (string[])timeBaseUI.Clone();
        }

        /// <summary>
        /// Sets horizontal-offset knob bounds from the timebase at index: 500 times the timebase
        /// after the trigger, 5 times before it, stepping by 0.2 times. This method does not go
        /// through Invoke, so the knob is set on the calling thread.
        /// </summary>
        private void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index)
        {
            double knobsteps = 0.2;
            string[] ControlTineBase = new string[0];
            string[] UITineBase = new string[0];
            GetHorScaleTimeBase(out ControlTineBase, out UITineBase);

            // index must be 0 to 34, or the array access throws. For index 16 (0.001 s): max =
            // 0.5, min = -0.005, step = 0.0002.
            double maxoffset = 500 * Convert.ToDouble(ControlTineBase[index]);
            double minoffset = -5 * Convert.ToDouble(ControlTineBase[index]);
            double step = knobsteps * Convert.ToDouble(ControlTineBase[index]);

            UI_horTimeBaseOffsetlbKnob[chx].MaxValue = (float)maxoffset;
            UI_horTimeBaseOffsetlbKnob[chx].MinValue = (float)minoffset;
            UI_horTimeBaseOffsetlbKnob[chx].StepValue = (float)step;
        }

        /// <summary>
        /// Asks the device for the horizontal offset. The argument is fixed at "1", and chx does
        /// not take part.
        /// </summary>
        private void HorScaleChangeRefreshUIHorOffset(int chx)
        {
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }

        /// <summary>
        /// After an impedance change, asks for the selected channel's scale, with the channel taken
        /// from setVerChan.
        /// </summary>
        private void ImpChangeRefreshScaleUIControls(int chx)
        {
            GetDSProperty("DS_VER_GET_SCALe", "CH" + setVerChan);
        }

        /// <summary>
        /// After a ratio change, asks for both scale and offset of setVerChan in one GetDSProperty
        /// call.
        /// </summary>
        private void RatioChangeRefreshScaleUIControls(int chx)
        {
            string param1 = "";
            // Each request is written as "name,CHn;" and joined into one string. For setVerChan 2
            // this gives "DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH2;".
            param1 += "DS_VER_GET_SCALe,CH" + setVerChan + ";";
            param1 += "DS_VER_GET_OFFSET,CH" + setVerChan + ";";
            GetDSProperty(param1);
        }

        /// <summary>
        /// Picks one of the two arrays from the four-argument ImpChangeRefreshScale overload. fun 0
        /// returns the first, fun 1 returns a clone of the second, and any other value returns an
        /// empty array.
        /// </summary>
        private void ImpChangeRefreshScale(out string[] verScale, string imp, string ratio, int fun)
        {
            verScale = new string[0];
            if (fun == 0)
            {
                string[] dividers = new string[0];
                ImpChangeRefreshScale(imp, ratio, out verScale, out dividers);
            }
            // The first output is overwritten here, so only the second array's copy reaches the
            // caller.
            if (fun == 1)
            {
                string[] verScaleR = new string[0];
                ImpChangeRefreshScale(imp, ratio, out verScale, out verScaleR);
                verScale = (string[])verScaleR.Clone();
            }
        }
    }
}

/*
 * Sets the MaxValue, MinValue and StepValue of the LBSoft knobs from a channel's vertical scale,
 * input impedance and probe ratio, or from a horizontal time-base index, and sends device queries
 * to re-read scale and offset. The vertical and trigger refreshers run on the UI thread via
 * Invoke, copy combo box text into the shared Curr arrays, and pass that text to GetVerOffsetRange
 * or GetTrigOffsetRange. Those two accept only fixed impedance and ratio strings and forward to
 * lower-case helpers; getVerOffsetRange parses scale and ratio and picks a range band by scale
 * index. Unmatched input yields zero limits.
 */
using System;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using alrera;
using LBSoft.IndustrialCtrls.Knobs;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {

        /// <summary>
        /// Acts as a filter in front of getTrigOffsetRange: every listed case forwards the same
        /// arguments unchanged, so the two switches only decide whether the helper is called at
        /// all. Impedance must be "FIFT", "FIFTy", "50Ω", "OMEG" or "1MΩ", and ratio one of the 21
        /// strings from "0.01X" to "50000X". The comparisons are exact and case-sensitive, so "1x"
        /// or " 1X" fall through.
        /// </summary>
        private void GetTrigOffsetRange(string imp, string scale, string ratio, double offset, out double max, out double min, out double step)
        {
            // Out parameters must be assigned on every path; these zeros are what the caller gets
            // whenever impedance or ratio is not recognised.
            max = 0;
            min = 0;
            step = 0;

            // 50 Ω group, with three spellings treated alike. The two impedance groups are
            // separate ifs, but no string can match both, so at most one branch runs.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Every case calls the same helper with the same arguments; a ratio outside the
                // list, such as "3X", skips the call, and max, min and step stay 0.
                switch (ratio)
                {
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

                }

            }
               

            // 1 MΩ group, with the same ratio list and the same forwarding as the 50 Ω branch
            // above; a ratio added to one list must also be added here to reach the helper for
            // this impedance.
            if (imp == "OMEG" || imp == "1MΩ")
            {
                switch (ratio)
                {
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

                }


            }

        }

        /// <summary>
        /// Recomputes the trigger-level knob limits after a vertical scale, impedance or ratio
        /// change on channel chx, then refreshes the grid percentage through VerScaleChanged.
        /// </summary>
        private void VerScaleAndOffsetChangeRefreshTrigUIControls(int chx, int index)
        {
            // The body reads and writes WinForms controls, so it is marshalled onto the UI thread;
            // Invoke blocks the calling thread until the delegate has run.
            this.Invoke(new Action(() =>
            {
             
                // Snapshots the three combo boxes into the shared Curr arrays; any other code that
                // reads these arrays sees the values taken here.
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;
             
                double max = 30.0;
                double min = -30.0;
                double step = 6.0;


                // CurrVerRollValue[chx] is passed as the offset argument. GetTrigOffsetRange
                // forwards it to getTrigOffsetRange only for a recognised impedance and ratio;
                // otherwise max, min and step all come back as 0.
                GetTrigOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], CurrVerRollValue[chx], out max, out min, out step);

                // From here on chx is 0, so the trigger-level knob and VerScaleChanged use element
                // 0 of the control arrays, whatever channel started the refresh. The Curr values
                // above were still read and written for the original chx.
                chx = 0;
                
                // The knob works in float, so the double limits are narrowed here and keep about
                // seven significant digits.
                UI_tirgLevellbKnob[chx].MaxValue = (float)max;
                UI_tirgLevellbKnob[chx].MinValue = (float)min;
                UI_tirgLevellbKnob[chx].StepValue = (float)step;

                //需要刷新对应的grid上百分比；
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text); //转换for indexChanged
            }));
        }

        /// <summary>
        /// Derives the vertical offset knob limits from impedance, scale and ratio.
        /// GetVerScaleForControlOrUI maps the scale to a band index and a numeric scale string, and
        /// GetRatioForControlOrUI maps the ratio to a numeric string. The band sets plus or minus a
        /// fixed limit times the ratio; wherever a band matches, step is 0.1 × scale × ratio.
        /// Example: 1 MΩ, band index 8, scale parsed as 0.5 and ratio as 10 gives max 1000, min
        /// −1000, step 0.5.
        /// </summary>
        private void getVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            max = 0.0;
            min = 0.0;
            step = 0.0;
            // Factor applied to scale times ratio to form the step, e.g. 0.1 × 0.5 × 10 = 0.5.
            double ConsolRos = 0.1; //用来限制（约束）范围和步进

            //1mV/div
            //2mV/div
            //5mV/div
            //10mV/div
            //20mV/div
            //50mV/div
            //100mV/div
            //200mV/div
            //500mV/div
            //1V/div
            //2V/div
            //5V/div
            //10V/div

            //匹配scale确定索引
            string ConsolScale = "";
            // Both lookups pass fixed arguments 0 and 2. A return of −1 is treated as failure: it
            // is written to the console and the method returns with all three outputs still 0.
            int indexScaleControl = GetVerScaleForControlOrUI(imp,ratio,0, scale, out ConsolScale, 2);
            // Checked before the ratio lookup, so a scale failure returns without calling
            // GetRatioForControlOrUI.
            if (indexScaleControl == -1)
            {
                Console.WriteLine("Error: get ConsolScale and indexScaleControl!");
                return;
            }


            //缩放1,0.2等；仅仅影响范围比例；
            string ConsolRatio = "";
            // The ratio follows the same failure rule: −1 logs and returns, leaving max, min and
            // step at 0 even though the scale lookup succeeded.
            int indexRatioControl=GetRatioForControlOrUI(0, ratio,out ConsolRatio,2);

            if (indexRatioControl == -1)
            {
                Console.WriteLine("Error: get ConsolRatio!");
                return;
            }

            //比例系数
            double dScale = Convert.ToDouble(ConsolScale);
            double dRatio = Convert.ToDouble(ConsolRatio);

            // 50 Ω bands: indexes 0–6 get ±1 × ratio and 7–9 get ±4 × ratio. Any index above 9
            // matches neither block, so for 50 Ω the larger scales leave max, min and step at 0.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {

                // Example: ratio parsed as 1 gives −1 to 1, and a scale parsed as 0.01 gives step
                // 0.1 × 0.01 × 1 = 0.001.
                if (indexScaleControl >= 0 && indexScaleControl <= 6)
                {
                    //1mV/div
                    ////2mV/div
                    ////5mV/div
                    ////10mV/div
                    ////20mV/div
                    ////50mV/div
                    ////100mV/div

                    max = 1.0 * dRatio;
                    min = -1.0 * dRatio;
                    // Every case applies the same step formula, so within this band the step
                    // depends on dScale and dRatio, not on which index matched.
                    switch (indexScaleControl)
                    {
                        case 0:

                            step = ConsolRos * dScale * dRatio;

                            break;
                        case 1:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 2:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 3:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 4:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 5:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 6:

                            step = ConsolRos * dScale * dRatio;
                            break;


                    }

                }


                // Index 7–9 band: the range widens to ±4 × ratio, so ratio 10 gives −40 to 40. The
                // step uses the same formula.
                if (indexScaleControl >= 7 && indexScaleControl <= 9)
                {

                    ////200mV/div
                    ////500mV/div
                    ////1V/div

                    max = 4.0 * dRatio;
                    min = -4.0 * dRatio;
                    switch (indexScaleControl)
                    {
                        case 7:

                            step = ConsolRos * dScale * dRatio;

                            break;
                        case 8:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 9:

                            step = ConsolRos * dScale * dRatio;
                            break;
                    }

                }





            }

            //1MΩ耦合

            if (imp == "OMEG" || imp == "1MΩ")
            {
                // 1 MΩ bands: 0–5 gives ±1 × ratio, 6–7 gives ±30 × ratio and 8–12 gives ±100 ×
                // ratio. The boundary differs from 50 Ω, where index 6 still falls in the ±1 band.
                // Indexes above 12 leave zeros.
                if (indexScaleControl >= 0 && indexScaleControl <= 5)
                {
                    ////1mV/div
                    ////2mV/div
                    ////5mV/div
                    ////10mV/div
                    ////20mV/div
                    ////50mV/div

                    max = 1.0 * dRatio;
                    min = -1.0 * dRatio;
                    switch (indexScaleControl)
                    {
                        case 0:

                            step = ConsolRos * dScale * dRatio;

                            break;
                        case 1:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 2:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 3:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 4:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 5:

                            step = ConsolRos * dScale * dRatio;
                            break;


                    }

                }


                // Middle 1 MΩ band; with ratio 1 the knob spans −30 to 30.
                if (indexScaleControl >= 6 && indexScaleControl <= 7)
                {

                    ////100mV/div
                    ////200mV/div

                    max = 30.0 * dRatio;
                    min = -30.0 * dRatio;
                    switch (indexScaleControl)
                    {
                        case 6:

                            step = ConsolRos * dScale * dRatio;

                            break;
                        case 7:

                            step = ConsolRos * dScale * dRatio;
                            break;
                    }

                }


                // Widest band: with ratio 0.1 the limits are −10 to 10, and with scale parsed as 2
                // the step is 0.1 × 2 × 0.1 = 0.02.
                if (indexScaleControl >= 8 && indexScaleControl <= 12)
                {

                    ////500mV/div
                    ////1V/div
                    ///2V/div
                    ///5V/div
                    ///10V/div

                    max = 100.0 * dRatio;
                    min = -100.0 * dRatio;
                    switch (indexScaleControl)
                    {
                        case 8:

                            step = ConsolRos * dScale * dRatio;

                            break;
                        case 9:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 10:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 11:

                            step = ConsolRos * dScale * dRatio;
                            break;
                        case 12:

                            step = ConsolRos * dScale * dRatio;
                            break;
                    }

                }


            }

        }
        /// <summary>
        /// The same filtering wrapper as GetTrigOffsetRange, but for the vertical offset. Only
        /// recognised impedance and ratio strings reach getVerOffsetRange, and the arguments pass
        /// through unchanged. Unlike the trigger version, it takes no offset argument.
        /// </summary>
        private void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            // These defaults are returned when impedance or ratio is not in the lists below;
            // getVerOffsetRange also starts from zero and keeps zeros when its own lookups fail.
            max = 0;
            min = 0;
            step = 0;

           
            //FIFT,FIFty,50
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Exact, case-sensitive ratio match; the list is the same as in GetTrigOffsetRange
                // and in the 1 MΩ branch below.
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

            // 1 MΩ group, forwarding exactly as the 50 Ω branch does; the impedance difference is
            // handled inside getVerOffsetRange by its separate band tables.
            if (imp == "OMEG" || imp == "1MΩ")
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
        }

        //通道5种参数，仅扫描垂直比例尺，阻抗，探头
        private void VerScaleChangeRefreshUIControls(int chx,int index)
        {

            //探头，阻抗，垂直调整需要扫面的参数改变,垂直移动变化
            //垂直比例尺的扫描范围，垂直移动（响应的范围即可）

            this.Invoke(new Action(()=> { 

                // Recorded into the shared Curr arrays for this channel before the range lookup,
                // which takes them as its three inputs.
                CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;

                double max=30;
                double min=-30;
                double step = 15;
                // All three outputs are assigned on every path, so an unrecognised impedance or
                // ratio sets the knob to min 0, max 0 and step 0.
                GetVerOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx], out max, out min, out step);

                // Unlike the trigger refresher, this writes the knob of the same channel chx whose
                // combo boxes were read above.
                UI_ChanVerlbKnob[chx].MaxValue = (float)max;
                UI_ChanVerlbKnob[chx].MinValue = (float)min;
                UI_ChanVerlbKnob[chx].StepValue = (float)step;

               
                //需要刷新对应的grid上百分比；
                VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text); //转换for indexChanged



            }));
        }


        /// <summary>
        /// The channel in the command comes from the field setVerChan, so that field must already
        /// name the intended channel when this is called.
        /// </summary>
        private void VerScaleChangeRefreshUIOffset(int chx,int index)
        {
            // The command name and a "CHn" argument are passed separately; for example, setVerChan
            // 1 sends "DS_VER_GET_OFFSET" with "CH1".
            GetDSProperty("DS_VER_GET_OFFSET", "CH" + setVerChan);

        }

        //获取时基扫描文本
        private void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase)
        {
            // Out parameters need a value on every path; both are replaced with clones at the end.
            ControlTineBase =new string[0];
            UITineBase =new string[0];

            

            // Numeric time-base strings, 35 entries from 0.000000005 to 1000 in a 1-2-5 sequence.
            // Entry i pairs with entry i of the label table below, so both tables must keep the
            // same length and order.
            string[] ControlTineBaseTemp = {
                                    "0.000000005",
                                    "0.00000001",
                                    "0.00000002",
                                    "0.00000005",
                                    "0.0000001",
                                    "0.0000002",
                                    "0.0000005",
                                    "0.000001",
                                    "0.000002",
                                    "0.000005",
                                    "0.00001",
                                    "0.00002",
                                    "0.00005",
                                    "0.0001",
                                    "0.0002",
                                    "0.0005",
                                    "0.001",
                                    "0.002",
                                    "0.005",
                                    "0.01",
                                    "0.02",
                                    "0.05",
                                    "0.1",
                                    "0.2",
                                    "0.5",
                                    "1",
                                    "2",
                                    "5",
                                    "10",
                                    "20",
                                    "50",
                                    "100",
                                    "200",
                                    "500",
                                    "1000"
                                   };



            // Display labels that match the numeric table by position; for example, index 16 is
            // "0.001" there and "1ms" here.
            string[] UIHorScaleTemp = {
                                    "5ns",
                                    "10ns",
                                    "20ns",
                                    "50ns",
                                    "100ns",
                                    "200ns",
                                    "500ns",
                                    "1us",
                                    "2us",
                                    "5us",
                                    "10us",
                                    "20us",
                                    "50us",
                                    "100us",
                                    "200us",
                                    "500us",
                                    "1ms",
                                    "2ms",
                                    "5ms",
                                    "10ms",
                                    "20ms",
                                    "50ms",
                                    "100ms",
                                    "200ms",
                                    "500ms",
                                    "1s",
                                    "2s",
                                    "5s",
                                    "10s",
                                    "20s",
                                    "50s",
                                    "100s",
                                    "200s",
                                    "500s",
                                    "1ks"
                                   };

            // Each caller receives its own array copies of the two tables.
            ControlTineBase =(string[]) ControlTineBaseTemp.Clone();
            UITineBase = (string[])UIHorScaleTemp.Clone();
        }

        //水平刷新的时基位
        private void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index)
        {

           
            //获取时基
            string[] ControlTineBase;
            string[] UITimeBase;
            // Only the numeric table is used here. index must lie in 0–34, or the lookups below
            // throw IndexOutOfRangeException.
            GetHorScaleTimeBase(out ControlTineBase, out UITimeBase);

            //计算时基范围
            //*500
            //*5 
            

            
            double step = 0.5;

            // The offset range is asymmetric: up to 500 time-base units on the positive side but
            // only 5 on the negative side, with a step of half a unit. Example: index 16 ("0.001")
            // gives max 0.5, min −0.005 and step 0.0005. The strings are parsed with the current
            // culture.
            double max = 500.0 * Convert.ToDouble(ControlTineBase[index]);
            double min = -5.0 * Convert.ToDouble(ControlTineBase[index]);
            step =step * Convert.ToDouble(ControlTineBase[index]);

            // The knob is set directly without Invoke, unlike the vertical refreshers, so this
            // method must be called on the UI thread.
            UI_horTimeBaseOffsetlbKnob[chx].MaxValue = (float)max;
            UI_horTimeBaseOffsetlbKnob[chx].MinValue = (float)min;
            UI_horTimeBaseOffsetlbKnob[chx].StepValue = (float)step;
     

        }


        private void HorScaleChangeRefreshUIHorOffset(int chx)
        {

            // Horizontal offset query; unlike the vertical commands, it is sent with no "CHn"
            // argument.
            GetDSProperty("DS_HOR_GET_OFFSET");
        }




        /// <summary>
        /// Queries the scale of the channel named by the field setVerChan, not by chx.
        /// "DS_VER_GET_SCALe" is spelled the same way in RatioChangeRefreshScaleUIControls.
        /// </summary>
        private void ImpChangeRefreshScaleUIControls(int chx)
        {

            //阻抗变化后需要扫描比例
            GetDSProperty("DS_VER_GET_SCALe", "CH" + setVerChan);





        }

        /// <summary>
        /// Batches two device queries into one GetDSProperty call, scale first and then offset,
        /// since the ratio feeds both the scale lookup and the offset range.
        /// </summary>
        private void RatioChangeRefreshScaleUIControls(int chx)
        {
            string cmdStr = "";
            // Each command is "name,CHn;", so setVerChan 2 yields
            // "DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH2;". This is one string, unlike the
            // two-argument form used in ImpChangeRefreshScaleUIControls.
            cmdStr = cmdStr + "DS_VER_GET_SCALe," + "CH" + setVerChan + ";";
            cmdStr = cmdStr + "DS_VER_GET_OFFSET," + "CH" + setVerChan + ";";

            GetDSProperty(cmdStr);
        }

        /// <summary>
        /// Selects which of the two arrays from the four-argument ImpChangeRefreshScale overload is
        /// returned. fun 0 gives its verScale output, fun 1 gives a copy of its inRatio output, and
        /// any other fun returns an empty array.
        /// </summary>
        private void ImpChangeRefreshScale(out string[] verScale, string imp, string ratio,int fun)
        {
            // This empty array is the result when fun is neither 0 nor 1; in that case the
            // overload is never called.
            verScale = new string[0];
           
            //获取阻抗、探头状态
            //根据所有情况下获取设备比例范围
            //cont 控件百分比数值，UI显示对应的比例值
            if (fun == 0)
            {
                string[] inRatio;
                ImpChangeRefreshScale(imp, ratio, out verScale,out inRatio);
            }
               

            if (fun == 1)
            {
                string[] inRatio;
                ImpChangeRefreshScale(imp, ratio, out verScale,out inRatio);
                // verScale was first filled by the overload and is now replaced with a clone of
                // inRatio, so for fun 1 the caller never sees the overload's scale list.
                verScale =  (string[])inRatio.Clone();
            }
              
            
        }
    }
}

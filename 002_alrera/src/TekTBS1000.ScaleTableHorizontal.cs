/*
 * Part of the TekTBS1000 form that holds the control arrays and run state for the scope screen,
 * maps an input impedance and probe ratio to a pair of vertical scale tables, and handles the
 * Auto, Run/Stop and Single buttons and the horizontal time-base knobs. The knob handlers update
 * values kept in RPS, rewrite their labels and send the new setting through SetDSProperty. An
 * offset change then flows into RefreshHorTrigLevelDisplay, which moves the horizontal trigger
 * marker on DSTouchScreen. That step uses HorTrigRefScale, which only the scale knob handler sets,
 * so the marker does not move until a time base has been picked. Both offset handlers are gated by
 * EventStatusEnable and share one throttle timestamp.
 */
using System;
using System.Collections.Generic;
using alrera.instrument;
using System.Windows.Forms;
using eboxcore.util;
using LBSoft.IndustrialCtrls.Knobs;
using System.Threading.Tasks;
using eboxcore;

namespace alrera
{
    public partial class TekTBS1000 : Form
    {
        /// <summary>
        /// Shared run-parameter state read and written by the handlers below: the knob roll values,
        /// the current time-base text, the MHorScale table whose entries carry Text and clickCmd,
        /// and the MHorOffset label prefix.
        /// </summary>
        TekTBS1RunParaState RPS;
        /// <summary>
        /// Screen parameters; DisDataLen, the number of display points, is the width that
        /// RefreshHorTrigLevelDisplay maps the trigger offset onto.
        /// </summary>
        DSScreenPara TekTBS1Para;
        /// <summary>
        /// Single-slot arrays, always addressed with index 0 by the handlers here.
        /// </summary>
        LBKnob[] UI_HorTimeBaseOffsetKnob = new LBKnob[1];
        LBKnob[] UI_HorTimeBaseScaleKnob = new LBKnob[1];
        Label[] UI_HorOffsetTextLable = new Label[1];
        Label[] UI_HorScaleTextLable = new Label[1];
        LBKnob[] UI_CommonlbKnob = new LBKnob[1];
        LBKnob[] UI_TirgLevellbKnob = new LBKnob[1];
        /// <summary>
        /// Per-channel arrays with two slots, index 0 for CH1 and 1 for CH2.
        /// </summary>
        LBKnob[] UI_ChanVerOffsetKnob = new LBKnob[2];
        LBKnob[] UI_ChanVerScaleKnob = new LBKnob[2];
        SwitchButton[] UI_Switchbutton = new SwitchButton[2];
        /// <summary>
        /// Three switch buttons, sized apart from the two-channel switch array above.
        /// </summary>
        SwitchButton[] UI_MathFFTRefSwitchbutton = new SwitchButton[3];
        /// <summary>
        /// One menu list per channel for the vertical scale and offset entries.
        /// </summary>
        List<MenuTreeItem>[] UI_VerChanScale = new List<MenuTreeItem>[2];
        List<MenuTreeItem>[] UI_VerChanOffset = new List<MenuTreeItem>[2];
        Label[] UI_VerChanTextLable = new Label[2];
        Label[] UI_VerChanStateLable = new Label[2];
        // automatic measurements: index 0 CH1, 1 CH2, 2 Math1
        CheckBox[] UI_FreqCheckBox = new CheckBox[3], UI_AmplCheckBox = new CheckBox[3], UI_DutyCheckBox = new CheckBox[3],
            UI_PwidCheckBox = new CheckBox[3], UI_NwidCheckBox = new CheckBox[3], UI_RiseCheckBox = new CheckBox[3],
            UI_FallCheckBox = new CheckBox[3], UI_VavgCheckBox = new CheckBox[3], UI_MaxCheckBox = new CheckBox[3],
            UI_MinCheckBox = new CheckBox[3], UI_RmsCheckBox = new CheckBox[3], UI_VppCheckBox = new CheckBox[3];
        /// <summary>
        /// Same three-slot layout as the check boxes, one array per measurement kind.
        /// </summary>
        TextBox[] UI_FreqTextBox = new TextBox[3], UI_AmplTextBox = new TextBox[3], UI_DutyTextBox = new TextBox[3],
            UI_PwidTextBox = new TextBox[3], UI_NwidTextBox = new TextBox[3], UI_RiseTextBox = new TextBox[3],
            UI_FallTextBox = new TextBox[3], UI_VavgTextBox = new TextBox[3], UI_MaxTextBox = new TextBox[3],
            UI_MinTextBox = new TextBox[3], UI_RmsTextBox = new TextBox[3], UI_VppTextBox = new TextBox[3];
        // the traces bound to DSTouchScreen (DSWaveDisplayInit): CH1, CH2, two spare slots, the trigger level line
        List<float> UI_x1 = new List<float>(), UI_y1 = new List<float>(), UI_x2 = new List<float>(), UI_y2 = new List<float>(),
            UI_x3 = new List<float>(), UI_y3 = new List<float>(), UI_x4 = new List<float>(), UI_y4 = new List<float>(),
            UI_trig_x5 = new List<float>(), UI_trig_y5 = new List<float>();
        /// <summary>
        /// Channel selectors kept as strings, both starting at "1".
        /// </summary>
        string setMeasChan = "1";
        string setVerChan = "1";
        // 0 until the first trigger / channel offset event, then the time of the last accepted one
        long Trigrefreshtimestamp = 0;
        long Chxrefreshtimestamp = 0;
        /// <summary>
        /// Screen height (0..255) of the trigger reference, set by CaleTrigZeroLevel; 128 is the centre.
        /// </summary>
        float TrigRefPosion = 128;
        /// <summary>
        /// Starts at 0; the first offset event only moves it to 1, and after that it holds the time
        /// of the last accepted offset wheel or click event, so both handlers throttle against the
        /// same value.
        /// </summary>
        public long TimeOffsetrefreshtimestamp = 0;//时间基偏置刷新时间戳
        /// <summary>
        /// Starts at 0, so both horizontal offset handlers ignore every event until it is set to 1.
        /// </summary>
        int EventStatusEnable = 0;
        /// <summary>
        /// Numeric second field of the selected MHorScale command, taken as the span of one
        /// division (12 of them across the screen) in RefreshHorTrigLevelDisplay; while it is 0
        /// that method does nothing.
        /// </summary>
        double HorTrigRefScale = 0;
        /// <summary>
        /// Trigger marker position in display points, where DisDataLen / 2 is the centre.
        /// </summary>
        float HorTrigRefPosion = 0;

        /// <summary>
        /// Picks the vertical scale tables for an input impedance and probe ratio: verScale gets
        /// numeric strings and verUiScale the same values with a unit, index for index (for example
        /// "0.001" pairs with "1mV"). Each entry is the ratio-1 entry times the ratio; for ratio
        /// "10", 0.001 becomes "0.010" and "1mV" becomes "10mV".
        /// </summary>
        private void ImpChangeRefreshScale(string imp, string ratio, out string[] verScale, out string[] verUiScale)
        {
            // Empty defaults are what the caller gets when the impedance matches neither branch,
            // or when the 1MΩ branch meets an unknown ratio.
            verScale = new string[] {};
            verUiScale = new string[] {};
            // Tables with an underscore in their name have 10 steps and serve the 50Ω branch; the
            // ones without it serve 1MΩ and add three higher steps, for example up to "0.1"
            // instead of "0.01" at ratio 0.01.
            string[] fifty50_1 = new string[] { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01" };
            string[] fifty1 = new string[] { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" };
            string[] fifty50_2 = new string[] { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.01", "0.02" };
            string[] fifty2 = new string[] { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.01", "0.02", "0.04", "0.1", "0.2" };
            string[] fifty50_5 = new string[] { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010", "0.0025", "0.005", "0.01", "0.025", "0.05" };
            string[] fifty5 = new string[] { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010", "0.0025", "0.005", "0.01", "0.025", "0.05", "0.1", "0.25", "0.5" };
            string[] fifty50_10 = new string[] { "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" };
            string[] fifty10 = new string[] { "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" };
            string[] fifty50_20 = new string[] { "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.010", "0.02", "0.04", "0.1", "0.2" };
            string[] fifty20 = new string[] { "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.010", "0.02", "0.04", "0.1", "0.2", "0.4", "1", "2" };
            string[] fifty50_50 = new string[] { "0.0005", "0.0010", "0.0025", "0.005", "0.010", "0.025", "0.05", "0.1", "0.25", "0.5" };
            string[] fifty50 = new string[] { "0.0005", "0.0010", "0.0025", "0.005", "0.010", "0.025", "0.05", "0.1", "0.25", "0.5", "1", "2.5", "5.0" };
            string[] fifty50_100 = new string[] { "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" };
            string[] fifty100 = new string[] { "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10" };
            string[] fifty50_200 = new string[] { "0.002", "0.004", "0.010", "0.02", "0.04", "0.10", "0.2", "0.4", "1.0", "2" };
            string[] fifty200 = new string[] { "0.002", "0.004", "0.010", "0.02", "0.04", "0.10", "0.2", "0.4", "1.0", "2", "4", "10", "20" };
            string[] fifty50_500 = new string[] { "0.005", "0.010", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5" };
            string[] fifty500 = new string[] { "0.005", "0.010", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5", "10", "25", "50" };
            string[] fifty50_1000 = new string[] { "0.010", "0.020", "0.050", "0.10", "0.20", "0.50", "1.0", "2.0", "5.0", "10" };
            string[] fifty1000 = new string[] { "0.010", "0.020", "0.050", "0.10", "0.20", "0.50", "1.0", "2.0", "5.0", "10", "20", "50", "100" };

            string[] fifty50_2000 = new string[] { "0.020", "0.040", "0.100", "0.20", "0.40", "1.00", "2.00", "4.00", "10", "20" };
            string[] fifty2000 = new string[] { "0.020", "0.040", "0.100", "0.20", "0.40", "1.00", "2.00", "4.00", "10", "20", "40", "100", "200" };
            string[] fifty50_5000 = new string[] { "0.050", "0.100", "0.250", "0.50", "1.00", "2.50", "5.00", "10", "25", "50" };
            string[] fifty5000 = new string[] { "0.050", "0.100", "0.250", "0.50", "1.00", "2.50", "5.00", "10", "25", "50", "100", "250", "500" };
            string[] fifty50_10000 = new string[] { "0.100", "0.200", "0.500", "1.00", "2.00", "5.00", "10.0", "20.0", "50", "100" };
            string[] fifty10000 = new string[] { "0.100", "0.200", "0.500", "1.00", "2.00", "5.00", "10.0", "20.0", "50", "100", "200", "500", "1000" };
            string[] fifty50_20000 = new string[] { "0.200", "0.400", "1.000", "2.00", "4.00", "10.0", "20.0", "40.0", "100", "200" };
            string[] fifty20000 = new string[] { "0.200", "0.400", "1.000", "2.00", "4.00", "10.0", "20.0", "40.0", "100", "200", "400", "1000", "2000" };
            string[] fifty50_50000 = new string[] { "0.500", "1.000", "2.500", "5.00", "10.0", "25.0", "50.0", "100", "250", "500" };
            string[] fifty50000 = new string[] { "0.500", "1.000", "2.500", "5.00", "10.0", "25.0", "50.0", "100", "250", "500", "1000", "2500", "5000" };

            // Numeric tables for ratios 1000 and above, continuing the same series where the fifty
            // tables stop at ratio 500.
            string[] meg1_1 = new string[] { "1.000", "2.000", "5.000", "10.0", "20.0", "50.0", "100", "200", "500", "1000" };
            string[] meg1 = new string[] { "1.000", "2.000", "5.000", "10.0", "20.0", "50.0", "100", "200", "500", "1000", "2000", "5000", "10000" };
            string[] meg1_2 = new string[] { "2.000", "4.000", "10.00", "20.0", "40.0", "100", "200", "400", "1000", "2000" };
            string[] meg2 = new string[] { "2.000", "4.000", "10.00", "20.0", "40.0", "100", "200", "400", "1000", "2000", "4000", "10000", "20000" };
            string[] meg1_5 = new string[] { "5.000", "10.00", "25.00", "50.00", "100", "250", "500", "1000", "2500", "5000" };
            string[] meg5 = new string[] { "5.000", "10.00", "25.00", "50.00", "100", "250", "500", "1000", "2500", "5000", "10000", "25000", "50000" };
            string[] meg1_10 = new string[] { "10.00", "20.00", "50.00", "100", "200", "500", "1000", "2000", "5000", "10000" };
            string[] meg10 = new string[] { "10.00", "20.00", "50.00", "100", "200", "500", "1000", "2000", "5000", "10000", "20000", "50000", "100000" };
            string[] meg1_20 = new string[] { "20.00", "40.00", "100.0", "200.0", "400", "1000", "2000", "4000", "10000", "20000" };
            string[] meg20 = new string[] { "20.00", "40.00", "100.0", "200.0", "400", "1000", "2000", "4000", "10000", "20000", "40000", "100000", "200000" };
            string[] meg1_50 = new string[] { "50.00", "100.0", "250.0", "500.0", "1000", "2500", "5000", "10000", "25000", "50000" };
            string[] meg50 = new string[] { "50.00", "100.0", "250.0", "500.0", "1000", "2500", "5000", "10000", "25000", "50000", "100000", "250000", "500000" };

            // Display tables for ratios below 1 (the meg2x set) start in microvolts; the meg6x set
            // below covers ratios 1 and above, starting in millivolts.
            string[] meg2x_1 = new string[] { "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV" };
            string[] meg2x = new string[] { "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };
            string[] meg2x_2 = new string[] { "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV" };
            string[] meg2x2 = new string[] { "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };
            string[] meg2x_5 = new string[] { "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV" };
            string[] meg2x5 = new string[] { "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" };
            string[] meg2x_10 = new string[] { "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };
            string[] meg2x10 = new string[] { "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" };
            string[] meg2x_20 = new string[] { "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };
            string[] meg2x20 = new string[] { "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" };
            string[] meg2x_50 = new string[] { "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" };
            string[] meg2x50 = new string[] { "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V" };

            string[] meg6x_1 = new string[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" };
            string[] meg6x = new string[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" };
            string[] meg6x_2 = new string[] { "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" };
            string[] meg6x2 = new string[] { "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" };
            string[] meg6x_5 = new string[] { "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V" };
            string[] meg6x5 = new string[] { "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" };
            string[] meg6x_10 = new string[] { "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5.V", "10V" };
            string[] meg6x10 = new string[] { "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" };
            string[] meg6x_20 = new string[] { "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" };
            string[] meg6x20 = new string[] { "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" };
            string[] meg6x_50 = new string[] { "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" };
            string[] meg6x50 = new string[] { "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" };
            string[] meg6x_100 = new string[] { "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" };
            string[] meg6x100 = new string[] { "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" };
            string[] meg6x_200 = new string[] { "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" };
            string[] meg6x200 = new string[] { "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" };
            string[] meg6x_500 = new string[] { "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" };
            string[] meg6x500 = new string[] { "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" };
            string[] meg6x_1000 = new string[] { "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" };
            string[] meg6x1000 = new string[] { "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" };
            string[] meg6x_2000 = new string[] { "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" };
            string[] meg6x2000 = new string[] { "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" };
            string[] meg6x_5000 = new string[] { "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" };
            string[] meg6x5000 = new string[] { "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" };
            string[] meg6x_10000 = new string[] { "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" };
            string[] meg6x10000 = new string[] { "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V", "20000V", "50000V", "100000V" };
            string[] meg6x_20000 = new string[] { "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" };
            string[] meg6x20000 = new string[] { "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V", "40000V", "100000V", "200000V" };
            string[] meg6x_50000 = new string[] { "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" };
            string[] meg6x50000 = new string[] { "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V", "100000V", "250000V", "500000V" };

            // Three spellings are accepted for 50Ω and two for 1MΩ; the comparison is exact and
            // case-sensitive.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Set before the switch, so under 50Ω any ratio that matches no case falls back to
                // the ratio-1 tables, "0.001" to "1" and "1mV" to "1V".
                verScale = (string[])fifty50_100.Clone();
                verUiScale = (string[])meg6x_1.Clone();
                // Ratios with and without a trailing "X" select the same tables; matching is
                // exact, so "10x" or "1.0" hits no case and keeps the default.
                switch (ratio)
                {
                    case "0.01":
                        verScale = (string[])fifty50_1.Clone();
                        verUiScale = (string[])meg2x_1.Clone();
                        break;
                    case "0.02":
                        verScale = (string[])fifty50_2.Clone();
                        verUiScale = (string[])meg2x_2.Clone();
                        break;
                    case "0.05":
                        verScale = (string[])fifty50_5.Clone();
                        verUiScale = (string[])meg2x_5.Clone();
                        break;
                    case "0.1":
                        verScale = (string[])fifty50_10.Clone();
                        verUiScale = (string[])meg2x_10.Clone();
                        break;
                    case "0.2":
                        verScale = (string[])fifty50_20.Clone();
                        verUiScale = (string[])meg2x_20.Clone();
                        break;
                    case "0.5":
                        verScale = (string[])fifty50_50.Clone();
                        verUiScale = (string[])meg2x_50.Clone();
                        break;
                    case "1":
                        verScale = (string[])fifty50_100.Clone();
                        verUiScale = (string[])meg6x_1.Clone();
                        break;
                    case "2":
                        verScale = (string[])fifty50_200.Clone();
                        verUiScale = (string[])meg6x_2.Clone();
                        break;
                    case "5":
                        verScale = (string[])fifty50_500.Clone();
                        verUiScale = (string[])meg6x_5.Clone();
                        break;
                    case "10":
                        verScale = (string[])fifty50_1000.Clone();
                        verUiScale = (string[])meg6x_10.Clone();
                        break;
                    case "20":
                        verScale = (string[])fifty50_2000.Clone();
                        verUiScale = (string[])meg6x_20.Clone();
                        break;
                    case "50":
                        verScale = (string[])fifty50_5000.Clone();
                        verUiScale = (string[])meg6x_50.Clone();
                        break;
                    case "100":
                        verScale = (string[])fifty50_10000.Clone();
                        verUiScale = (string[])meg6x_100.Clone();
                        break;
                    case "200":
                        verScale = (string[])fifty50_20000.Clone();
                        verUiScale = (string[])meg6x_200.Clone();
                        break;
                    case "500":
                        verScale = (string[])fifty50_50000.Clone();
                        verUiScale = (string[])meg6x_500.Clone();
                        break;
                    case "1000":
                        verScale = (string[])meg1_1.Clone();
                        verUiScale = (string[])meg6x_1000.Clone();
                        break;
                    case "2000":
                        verScale = (string[])meg1_2.Clone();
                        verUiScale = (string[])meg6x_2000.Clone();
                        break;
                    case "5000":
                        verScale = (string[])meg1_5.Clone();
                        verUiScale = (string[])meg6x_5000.Clone();
                        break;
                    case "10000":
                        verScale = (string[])meg1_10.Clone();
                        verUiScale = (string[])meg6x_10000.Clone();
                        break;
                    case "20000":
                        verScale = (string[])meg1_20.Clone();
                        verUiScale = (string[])meg6x_20000.Clone();
                        break;
                    case "50000":
                        verScale = (string[])meg1_50.Clone();
                        verUiScale = (string[])meg6x_50000.Clone();
                        break;

                    // Same mapping as the plain ratios above, for the spellings with an "X"
                    // suffix.
                    case "0.01X":
                        verScale = (string[])fifty50_1.Clone();
                        verUiScale = (string[])meg2x_1.Clone();
                        break;
                    case "0.02X":
                        verScale = (string[])fifty50_2.Clone();
                        verUiScale = (string[])meg2x_2.Clone();
                        break;
                    case "0.05X":
                        verScale = (string[])fifty50_5.Clone();
                        verUiScale = (string[])meg2x_5.Clone();
                        break;
                    case "0.1X":
                        verScale = (string[])fifty50_10.Clone();
                        verUiScale = (string[])meg2x_10.Clone();
                        break;
                    case "0.2X":
                        verScale = (string[])fifty50_20.Clone();
                        verUiScale = (string[])meg2x_20.Clone();
                        break;
                    case "0.5X":
                        verScale = (string[])fifty50_50.Clone();
                        verUiScale = (string[])meg2x_50.Clone();
                        break;
                    case "1X":
                        verScale = (string[])fifty50_100.Clone();
                        verUiScale = (string[])meg6x_1.Clone();
                        break;
                    case "2X":
                        verScale = (string[])fifty50_200.Clone();
                        verUiScale = (string[])meg6x_2.Clone();
                        break;
                    case "5X":
                        verScale = (string[])fifty50_500.Clone();
                        verUiScale = (string[])meg6x_5.Clone();
                        break;
                    case "10X":
                        verScale = (string[])fifty50_1000.Clone();
                        verUiScale = (string[])meg6x_10.Clone();
                        break;
                    case "20X":
                        verScale = (string[])fifty50_2000.Clone();
                        verUiScale = (string[])meg6x_20.Clone();
                        break;
                    case "50X":
                        verScale = (string[])fifty50_5000.Clone();
                        verUiScale = (string[])meg6x_50.Clone();
                        break;
                    case "100X":
                        verScale = (string[])fifty50_10000.Clone();
                        verUiScale = (string[])meg6x_100.Clone();
                        break;
                    case "200X":
                        verScale = (string[])fifty50_20000.Clone();
                        verUiScale = (string[])meg6x_200.Clone();
                        break;
                    case "500X":
                        verScale = (string[])fifty50_50000.Clone();
                        verUiScale = (string[])meg6x_500.Clone();
                        break;
                    case "1000X":
                        verScale = (string[])meg1_1.Clone();
                        verUiScale = (string[])meg6x_1000.Clone();
                        break;
                    case "2000X":
                        verScale = (string[])meg1_2.Clone();
                        verUiScale = (string[])meg6x_2000.Clone();
                        break;
                    case "5000X":
                        verScale = (string[])meg1_5.Clone();
                        verUiScale = (string[])meg6x_5000.Clone();
                        break;
                    case "10000X":
                        verScale = (string[])meg1_10.Clone();
                        verUiScale = (string[])meg6x_10000.Clone();
                        break;
                    case "20000X":
                        verScale = (string[])meg1_20.Clone();
                        verUiScale = (string[])meg6x_20000.Clone();
                        break;
                    case "50000X":
                        verScale = (string[])meg1_50.Clone();
                        verUiScale = (string[])meg6x_50000.Clone();
                        break;
                }
            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // No default is set in this branch, so an unmatched ratio leaves both outputs as
                // the empty arrays set at the top.
                switch (ratio)
                {
                    case "0.01":
                        verScale = (string[])fifty1.Clone();
                        verUiScale = (string[])meg2x.Clone();
                        break;
                    case "0.02":
                        verScale = (string[])fifty2.Clone();
                        verUiScale = (string[])meg2x2.Clone();
                        break;
                    case "0.05":
                        verScale = (string[])fifty5.Clone();
                        verUiScale = (string[])meg2x5.Clone();
                        break;
                    case "0.1":
                        verScale = (string[])fifty10.Clone();
                        verUiScale = (string[])meg2x10.Clone();
                        break;
                    case "0.2":
                        verScale = (string[])fifty20.Clone();
                        verUiScale = (string[])meg2x20.Clone();
                        break;
                    case "0.5":
                        verScale = (string[])fifty50.Clone();
                        verUiScale = (string[])meg2x50.Clone();
                        break;
                    case "1":
                        verScale = (string[])fifty100.Clone();
                        verUiScale = (string[])meg6x.Clone();
                        break;
                    case "2":
                        verScale = (string[])fifty200.Clone();
                        verUiScale = (string[])meg6x2.Clone();
                        break;
                    case "5":
                        verScale = (string[])fifty500.Clone();
                        verUiScale = (string[])meg6x5.Clone();
                        break;
                    case "10":
                        verScale = (string[])fifty1000.Clone();
                        verUiScale = (string[])meg6x10.Clone();
                        break;
                    case "20":
                        verScale = (string[])fifty2000.Clone();
                        verUiScale = (string[])meg6x20.Clone();
                        break;
                    case "50":
                        verScale = (string[])fifty5000.Clone();
                        verUiScale = (string[])meg6x50.Clone();
                        break;
                    case "100":
                        verScale = (string[])fifty10000.Clone();
                        verUiScale = (string[])meg6x100.Clone();
                        break;
                    case "200":
                        verScale = (string[])fifty20000.Clone();
                        verUiScale = (string[])meg6x200.Clone();
                        break;
                    case "500":
                        verScale = (string[])fifty50000.Clone();
                        verUiScale = (string[])meg6x500.Clone();
                        break;
                    case "1000":
                        verScale = (string[])meg1.Clone();
                        verUiScale = (string[])meg6x1000.Clone();
                        break;
                    case "2000":
                        verScale = (string[])meg2.Clone();
                        verUiScale = (string[])meg6x2000.Clone();
                        break;
                    case "5000":
                        verScale = (string[])meg5.Clone();
                        verUiScale = (string[])meg6x5000.Clone();
                        break;
                    case "10000":
                        verScale = (string[])meg10.Clone();
                        verUiScale = (string[])meg6x10000.Clone();
                        break;
                    case "20000":
                        verScale = (string[])meg20.Clone();
                        verUiScale = (string[])meg6x20000.Clone();
                        break;
                    case "50000":
                        verScale = (string[])meg50.Clone();
                        verUiScale = (string[])meg6x50000.Clone();
                        break;

                    // Suffixed ratio spellings, mapped exactly as their plain counterparts in this
                    // branch.
                    case "0.01X":
                        verScale = (string[])fifty1.Clone();
                        verUiScale = (string[])meg2x.Clone();
                        break;
                    case "0.02X":
                        verScale = (string[])fifty2.Clone();
                        verUiScale = (string[])meg2x2.Clone();
                        break;
                    case "0.05X":
                        verScale = (string[])fifty5.Clone();
                        verUiScale = (string[])meg2x5.Clone();
                        break;
                    case "0.1X":
                        verScale = (string[])fifty10.Clone();
                        verUiScale = (string[])meg2x10.Clone();
                        break;
                    case "0.2X":
                        verScale = (string[])fifty20.Clone();
                        verUiScale = (string[])meg2x20.Clone();
                        break;
                    case "0.5X":
                        verScale = (string[])fifty50.Clone();
                        verUiScale = (string[])meg2x50.Clone();
                        break;
                    case "1X":
                        verScale = (string[])fifty100.Clone();
                        verUiScale = (string[])meg6x.Clone();
                        break;
                    case "2X":
                        verScale = (string[])fifty200.Clone();
                        verUiScale = (string[])meg6x2.Clone();
                        break;
                    case "5X":
                        verScale = (string[])fifty500.Clone();
                        verUiScale = (string[])meg6x5.Clone();
                        break;
                    case "10X":
                        verScale = (string[])fifty1000.Clone();
                        verUiScale = (string[])meg6x10.Clone();
                        break;
                    case "20X":
                        verScale = (string[])fifty2000.Clone();
                        verUiScale = (string[])meg6x20.Clone();
                        break;
                    case "50X":
                        verScale = (string[])fifty5000.Clone();
                        verUiScale = (string[])meg6x50.Clone();
                        break;
                    case "100X":
                        verScale = (string[])fifty10000.Clone();
                        verUiScale = (string[])meg6x100.Clone();
                        break;
                    case "200X":
                        verScale = (string[])fifty20000.Clone();
                        verUiScale = (string[])meg6x200.Clone();
                        break;
                    case "500X":
                        verScale = (string[])fifty50000.Clone();
                        verUiScale = (string[])meg6x500.Clone();
                        break;
                    case "1000X":
                        verScale = (string[])meg1.Clone();
                        verUiScale = (string[])meg6x1000.Clone();
                        break;
                    case "2000X":
                        verScale = (string[])meg2.Clone();
                        verUiScale = (string[])meg6x2000.Clone();
                        break;
                    case "5000X":
                        verScale = (string[])meg5.Clone();
                        verUiScale = (string[])meg6x5000.Clone();
                        break;
                    case "10000X":
                        verScale = (string[])meg10.Clone();
                        verUiScale = (string[])meg6x10000.Clone();
                        break;
                    case "20000X":
                        verScale = (string[])meg20.Clone();
                        verUiScale = (string[])meg6x20000.Clone();
                        break;
                    case "50000X":
                        verScale = (string[])meg50.Clone();
                        verUiScale = (string[])meg6x50000.Clone();
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the auto-setup command, then after a fixed 3000 ms wait refreshes the vertical and
        /// horizontal controls from the scope, with the button disabled in between.
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {
            // Resetting the Run/Stop text to "Run/Stop" puts that button back at the start of its
            // cycle, so its next click sends RUN.
            this.Invoke(new Action(() => { RefreshStatusText("设置AUTO");RunStopButton.Text = "Run/Stop"; }));
            SetDSProperty("DS_AUTO");
            // Disabled until the delayed refresh ends, so repeated clicks cannot start overlapping
            // waits.
            AutoButton.Enabled = false;
            // The wait runs on a pool thread so the UI stays responsive; the refresh calls and
            // re-enabling go through Invoke because controls must be touched on the UI thread.
            Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(3000);
                this.Invoke(new Action(() => { 
                    AutoChangeVerChannel();
                    AutoChangeHorTimeBase();
                    AutoButton.Enabled = true;
                }));
            });
        }
        /// <summary>
        /// Toggles the acquisition state by cycling the button text and sending it as the run-state
        /// command.
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {
            string status = RunStopButton.Text;
            // Empty text means no state is known, so nothing is sent.
            if (status == "")
                return;
            // Cycle: "Run/Stop" → RUN, RUN → STOP, STOP → RUN; any other text is sent unchanged.
            if (status == "Run/Stop")
                status = "RUN";
            else if (status == "RUN")
                status = "STOP";
            else if (status == "STOP")
                status = "RUN";

            // For example status "STOP" gives ackStr ":STOP".
            string ackStr = ":" + status;
            // The text is updated before the command is sent, so the next click continues the
            // cycle from the new state.
            RunStopButton.Text = status;
            SetDSProperty("DS_RUNSTATE", ackStr);
            this.Invoke(new Action(() => { RefreshStatusText("设置" + status); }));
            // The re-enable is queued from a pool thread through Invoke, which cannot run until
            // this handler returns the UI thread, so the button stays off for the rest of this
            // click's processing.
            RunStopButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() => { RunStopButton.Enabled = true; }));
            });
        }
        /// <summary>
        /// Sends the single-acquisition command, with the same disable and queued re-enable pattern
        /// as the Run/Stop button.
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_SINGEL");
            this.Invoke(new Action(() => { RefreshStatusText("设置Single"); }));
            SingleButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() => { SingleButton.Enabled = true; }));
            });
        }

        /// <summary>
        /// Wheel handler for the horizontal offset knob: steps the stored offset, clamps it, shows
        /// it with a unit and sends it to the scope, then moves the trigger marker.
        /// </summary>
        private void HorTimeBaseOffsetKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Only one horizontal offset knob exists, so the index is fixed at 0.
            int i = 0;
            // Events from other senders, or any event while EventStatusEnable is not 1, are
            // ignored.
            if (sender == UI_HorTimeBaseOffsetKnob[0] && EventStatusEnable == 1)
            {
                // The first event after start-up is consumed without changing anything; see the
                // note on the next line.
                if (TimeOffsetrefreshtimestamp == 0)
                {
                    TimeOffsetrefreshtimestamp = 1;//采用此法有效的防止了UI启动时由于自动改变水平偏移6定值，导致的无法合理显示初始下发结果的异常
                }
                else
                {
                    // Events arriving less than 100 timestamp units after the last accepted one
                    // are dropped; the click handler shares this timestamp, so a click right after
                    // a wheel turn is dropped too.
                    if (InstrumentCovert.GetTimestamp() - TimeOffsetrefreshtimestamp < 100)
                    {
                        return;
                    }
                    TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();
                    UI_HorTimeBaseOffsetKnob[i].Tag = 1;
                    // A positive delta (wheel turned away from the user) lowers the offset by one
                    // knob step; any other delta raises it.
                    if (args.Delta > 0)
                    {
                        RPS.MCurrHorOffsetRollValue[i] -= UI_HorTimeBaseOffsetKnob[i].StepValue;
                    }
                    else
                    {
                        RPS.MCurrHorOffsetRollValue[i] += UI_HorTimeBaseOffsetKnob[i].StepValue;
                    }

                    // Clamp to the knob's range; with MaxValue 5 and a stepped value of 5.2, the
                    // stored value becomes 5.
                    if (RPS.MCurrHorOffsetRollValue[i] >= UI_HorTimeBaseOffsetKnob[i].MaxValue)
                    {
                        RPS.MCurrHorOffsetRollValue[i] = UI_HorTimeBaseOffsetKnob[i].MaxValue;
                    }
                    if (RPS.MCurrHorOffsetRollValue[i] <= UI_HorTimeBaseOffsetKnob[i].MinValue)
                    {
                        RPS.MCurrHorOffsetRollValue[i] = UI_HorTimeBaseOffsetKnob[i].MinValue;
                    }
                    // Two renderings of one value: a unit string for the label and status text,
                    // and a plain "G4" number for the command, for example 0.00025 becomes
                    // "0.00025".
                    string strWithUnit = InstrumentCovert.MeasDataToG3Unit(RPS.MCurrHorOffsetRollValue[i], "s");
                    string currHorOffsetRollValue = RPS.MCurrHorOffsetRollValue[i].ToString("G4");
                    RefreshStatusText("设置【水平偏移】为" + strWithUnit);
                    // The label is the MHorOffset prefix followed by the unit string.
                    UI_HorOffsetTextLable[0].Text = RPS.MHorOffset[0].Text + strWithUnit;

                    // The command is sent before the marker is redrawn; the marker stays still
                    // until the scale handler has set HorTrigRefScale.
                    SetDSProperty("DS_HOR_OFFSET", currHorOffsetRollValue);
                    RefreshHorTrigLevelDisplay(RPS.MCurrHorOffsetRollValue[i]);
                }
            }
        }
        /// <summary>
        /// Scale wheel handler. It moves the stored scale value by one step and clamps it to the
        /// knob range; the value is the index into RPS.MHorScale, whose time base goes to the
        /// label and the scope. A positive delta decreases the value, as with the offset knob.
        /// </summary>
        private void HorTimeBaseScaleKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            LBKnob b = (LBKnob)sender;
            int j = 0;
            // Unlike the offset handlers, there is no EventStatusEnable check and no timestamp
            // throttle here, so every wheel event is applied.
            UI_HorTimeBaseScaleKnob[j].Tag = 1;
            if (args.Delta > 0)
            {
                RPS.MCurrHorScaleRollValue[j] -= UI_HorTimeBaseScaleKnob[j].StepValue;
            }
            else
            {
                RPS.MCurrHorScaleRollValue[j] += UI_HorTimeBaseScaleKnob[j].StepValue;
            }

            if (RPS.MCurrHorScaleRollValue[j] >= UI_HorTimeBaseScaleKnob[j].MaxValue)
            {
                RPS.MCurrHorScaleRollValue[j] = UI_HorTimeBaseScaleKnob[j].MaxValue;
            }
            if (RPS.MCurrHorScaleRollValue[j] <= UI_HorTimeBaseScaleKnob[j].MinValue)
            {
                RPS.MCurrHorScaleRollValue[j] = UI_HorTimeBaseScaleKnob[j].MinValue;
            }
            // The clamped value is truncated to an int and used as the table index, so the knob's
            // Min/Max range must lie inside the bounds of MHorScale; for example a value of 7
            // selects MHorScale[7].
            int index = (int)RPS.MCurrHorScaleRollValue[j];
            // The knob's displayed value is synced to the index here; the offset handler only
            // updates the stored value and does not do this.
            UI_HorTimeBaseScaleKnob[j].Value = index;
            // Takes the second comma-separated field of the command, for example "0.001" gives
            // 0.001; a command without a comma, or with a non-numeric field, throws.
            HorTrigRefScale = Convert.ToDouble(RPS.MHorScale[index].clickCmd.Split(',')[1]);
            RPS.MCurrHorTimeBaseComBox[j] = RPS.MHorScale[index].Text;
            // The time-base label is "M " followed by the table entry's text.
            UI_HorScaleTextLable[j].Text = "M " + RPS.MCurrHorTimeBaseComBox[j];
            // The offset knob's range follows the time base (its table has the same three steps a decade).
            HorScaleChangeRefreshHorOffsetUIControls(j, index);
            // Passes the new time-base text together with the current offset kept in RPS.
            HorScaleChanged(RPS.MCurrHorTimeBaseComBox[j], RPS.MCurrHorTimeBaseOffset[j]);
            // The table entry's own command string is sent as the property, with no separate
            // value.
            SetDSProperty(RPS.MHorScale[index].clickCmd);
        }
        /// <summary>
        /// Click handler for the offset knob: resets the horizontal offset to zero, with the same
        /// gating, first-event skip and shared throttle as the wheel handler.
        /// </summary>
        private void HorTimeBasebKnobClickEvent(object sender, EventArgs args)
        {
            int i = 0;
            if (sender == UI_HorTimeBaseOffsetKnob[0] && EventStatusEnable == 1)
            {
                if (TimeOffsetrefreshtimestamp == 0)
                {
                    TimeOffsetrefreshtimestamp = 1;//采用此法有效的防止了UI启动时由于自动改变水平偏移6定值，导致的无法合理显示初始下发结果的异常
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TimeOffsetrefreshtimestamp < 100)
                    {
                        return;
                    }
                    TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();
                    UI_HorTimeBaseOffsetKnob[i].Tag = 1;
                    // Formats zero with the seconds unit, so the label shows the same style of
                    // text as after a wheel change.
                    string strWithUnit = InstrumentCovert.MeasDataToG3Unit(0, "s");
                    RPS.MCurrHorOffsetRollValue[i] = 0;

                    RefreshStatusText("设置【水平偏移】为" + strWithUnit);
                    UI_HorOffsetTextLable[0].Text = RPS.MHorOffset[0].Text + strWithUnit;

                    // Sends the literal "0" instead of formatting the stored value, which was just
                    // set to 0.
                    SetDSProperty("DS_HOR_OFFSET", "0");
                    RefreshHorTrigLevelDisplay(RPS.MCurrHorOffsetRollValue[i]);
                }
            }
        }

        /// <summary>
        /// Maps a horizontal offset (in the units of HorTrigRefScale) to the trigger marker
        /// position and redraws the top strip of DSTouchScreen. The whole screen spans 12 times
        /// HorTrigRefScale, so one screen-width of offset moves the marker by DisDataLen points.
        /// </summary>
        private void RefreshHorTrigLevelDisplay(float trig_y)
        {
            double pos = Convert.ToDouble(trig_y);
            int disDataLen = TekTBS1Para.DisDataLen;
            // With no time base chosen yet the span is 0; the method then returns without
            // redrawing, which also avoids dividing by zero.
            if (HorTrigRefScale != 0)
            {
                // A positive offset moves the marker left of centre and a negative one right;
                // Math.Abs on both values makes the sign of the scale irrelevant.
                if (pos >= 0)
                {
                    // Example: DisDataLen 600, scale 0.001, offset 0.002 gives 300 - 0.002 * 600 /
                    // 0.012 = 300 - 100 = 200. The centre uses integer division, so an odd length
                    // such as 601 also gives 300.
                    HorTrigRefPosion = disDataLen / 2 - (float)(Math.Abs(trig_y) * (disDataLen) / Math.Abs(HorTrigRefScale * 12));
                }
                else
                {
                    HorTrigRefPosion = disDataLen / 2 + (float)(Math.Abs(trig_y) * (disDataLen) / Math.Abs(HorTrigRefScale * 12));
                }
                // The marker is a property of the display control, so the update runs on the UI
                // thread through Invoke.
                this.Invoke(new Action(() => {
                    // Converts to a fraction of the width, 200 / 600 ≈ 0.333 in the example above;
                    // offsets beyond half a screen are clamped to 0 or 1 so the marker stays at
                    // the edge.
                    float tempPos = (float)((HorTrigRefPosion * 1) / disDataLen);
                    if (tempPos <= 0)
                        tempPos = 0;
                    if (tempPos >= 1)
                        tempPos = 1;

                    // The fraction is stored on the display, and f_Top_Refresh then redraws the
                    // top strip with it.
                    DSTouchScreen.m_SySHorTrigLablePosition = tempPos;
                    DSTouchScreen.f_Top_Refresh();
                }));
            }
        }
    }
}

/*
 * Maps oscilloscope channel and timebase settings to knob ranges and scale lists, and turns
 * button, combo, wheel and switch events on the form into device property commands. Handlers read
 * the UI controls, send commands through SetDSProperty or queue read-backs through GetDSProperty,
 * then recompute knob limits and the horizontal trigger marker position. Per-channel arrays such
 * as CurrHorRollValue and the Curr* combo caches, along with the knobs' MaxValue, MinValue and
 * StepValue, carry state between handlers. For that reason a timebase change must update the
 * offset knob limits before wheel events clamp against them. Several handlers throttle with a
 * stored timestamp that starts at zero, and the first event only arms it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using eboxcore.model;
using eboxcore.util;
namespace alrera
{
    public partial class TekTBS2000 : Form
    {
        /// <summary>
        /// Fills the vertical offset knob limits by routing recognised impedance and probe-ratio
        /// text to getVerOffsetRange, which receives the same three inputs unchanged. Impedance
        /// must exactly match one of the 50-ohm names (FIFT, FIFTy, 50Ω) or one of the 1-megohm
        /// names (OMEG, 1MΩ). Ratio must be one of the listed strings from 0.01X to 50000X, with
        /// case and suffix as written. Any other impedance or ratio leaves max, min and step at
        /// zero.
        /// </summary>
        private void GetVerOffsetRange(string imp, string scale, string ratio, out double max, out double min, out double step)
        {
            // Out parameters must be assigned on every path; these zeros are the result whenever
            // nothing below matches.
            max = 0; min = 0; step = 0;

            if ((imp == "FIFT") || (imp == "FIFTy") || (imp == "50Ω"))
            {
                // Both impedance branches accept the same ratio list and make the identical call,
                // so only whether the text matches affects the result, not which branch matched.
                switch (ratio)
                {
                    case "0.01X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.02X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.05X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "10X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "20X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "50X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "100X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "200X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "500X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "1000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "2000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "5000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "10000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "20000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "50000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;

                }
            }
            else if ((imp == @"OMEG") || (imp == @"1MΩ"))
            {
                switch (ratio)
                {
                    case "0.01X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.02X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.05X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "0.5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "1X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "2X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "5X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "10X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "20X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "50X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "100X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "200X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "500X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "1000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "2000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "5000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "10000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "20000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                    case "50000X":
                        getVerOffsetRange(imp, scale, ratio, out max, out min, out step); break;
                }
            }
        }


        #region 垂直系统 调用设备接口刷新控制4,5 当前通道
        /// <summary>
        /// Copies channel chx's scale, impedance and ratio combo text into the Curr* arrays,
        /// derives the offset knob's range from them, then hands the scale and offset text to
        /// VerScaleChanged. Everything runs inside Invoke, so the method may be called from a
        /// non-UI thread; Invoke blocks until the UI thread has run the body.
        /// </summary>
        private void VerScaleChangeRefreshUIControls(int chx, int index)
        {
            this.Invoke
                (
                new Action
                (() =>
                {
                    // The cached strings are written first because the range lookup below reads
                    // them rather than the combo boxes.
                    CurrverScaleComboBox[chx] = UI_verScaleComboBox[chx].Text;
                    CurrImpInputComboBox[chx] = UI_impInputComboBox[chx].Text;
                    CurrRatioComboBox[chx] = UI_ratioComboBox[chx].Text;

                    double max = 30, min = -30, step = 6;

                    // The out call always overwrites max, min and step, so with unrecognised
                    // impedance or ratio text the knob ends up with 0, 0 and 0.
                    GetVerOffsetRange(CurrImpInputComboBox[chx], CurrverScaleComboBox[chx], CurrRatioComboBox[chx],
                                                 out max, out min, out step);
                    UI_ChanVerlbKnob[chx].MaxValue = (float)max;
                    UI_ChanVerlbKnob[chx].MinValue = (float)min;
                    UI_ChanVerlbKnob[chx].StepValue = (float)step;

                    VerScaleChanged(UI_verScaleComboBox[chx].Text, UI_verOffsetTextBox[chx].Text);
                }
                ));
        }


        /// <summary>
        /// Queues a read-back of the vertical offset for the channel held in setVerChan, sent as CH
        /// followed by its value.
        /// </summary>
        private void VerScaleChangeRefreshUIOffset(int chx, int index)
        {
            GetDSProperty("DS_VER_GET_OFFSET", @"CH" + setVerChan);
        }
        #endregion

        #region 水平系统 調用設備接口 刷新控制6,7 当前水平

        /// <summary>
        /// Returns two parallel 35-entry tables. Element i of ControlTineBase is the timebase
        /// string sent to the device, and element i of UITineBase is its label; for example, index
        /// 16 is 0.001 and 1ms. Callers index both with a combo box's SelectedIndex, so the combo
        /// items must be listed in this same order.
        /// </summary>
        private void GetHorScaleTimeBase(out string[] ControlTineBase, out string[] UITineBase)
        {
            ControlTineBase = new string[0]; UITineBase = new string[0];

            String[] TekControlTimeBase = { "0.000000004", "0.00000001", "0.00000002", "0.00000004", 
                                              "0.0000001", "0.0000002", "0.0000004", 
                                              "0.000001", "0.000002", "0.000004", 
                                              "0.00001", "0.00002", "0.00004", 
                                              "0.0001", "0.0002", "0.0004", "0.001", "0.002", "0.004",
                                              "0.01", "0.02", "0.04", "0.1", "0.2", "0.4",
                                              "1", "2", "4", "10", "20", "40",
                                              "100", "200", "400", "1000" };

            // Must keep the same length and order as the control table; 1ks is the label paired
            // with 1000.
            String[] TekUIShowTimeBase = { "4ns", "10ns", "20ns", "40ns",
                                             "100ns", "200ns", "400ns",
                                             "1us", "2us", "4us", 
                                             "10us", "20us", "40us", 
                                             "100us", "200us", "400us" , "1ms", "2ms", "4ms",
                                             "10ms", "20ms", "40ms", "100ms", "200ms", "400ms",
                                             "1s", "2s", "4s", "10s", "20s", "40s",
                                             "100s", "200s", "400s", "1ks" };

            ControlTineBase = (string[])TekControlTimeBase.Clone(); UITineBase = (string[])TekUIShowTimeBase.Clone();

        }

        /// <summary>
        /// Sets the horizontal offset knob's limits from the timebase at index: max is 500 times
        /// the value, min is -5 times it, and step is 0.2 times it. For index 16 (0.001) that gives
        /// max 0.5, min -0.005 and step 0.0002, so one wheel notch moves the offset by 0.2 ms. An
        /// index above 34 throws IndexOutOfRangeException.
        /// </summary>
        private void HorScaleChangeRefreshHorOffsetUIControls(int chx, int index)
        {
            // Fraction of one timebase value that a single knob step moves the offset.
            double Scopelimit = 0.2;

            string[] ControlTineBase = new string[0]; string[] UITineBase = new string[0];
            GetHorScaleTimeBase(out ControlTineBase, out UITineBase);

            double maxvalue = 500 * Convert.ToDouble(ControlTineBase[index]);
            double minvalue = -5 * Convert.ToDouble(ControlTineBase[index]);
            double setpvalue = Scopelimit * Convert.ToDouble(ControlTineBase[index]);

            UI_horTimeBaseOffsetlbKnob[chx].MaxValue = (float)maxvalue;
            UI_horTimeBaseOffsetlbKnob[chx].MinValue = (float)minvalue;
            UI_horTimeBaseOffsetlbKnob[chx].StepValue = (float)setpvalue;


        }

        /// <summary>
        /// Queues a read-back of the horizontal offset; the argument sent is always 1, whatever chx
        /// is.
        /// </summary>
        private void HorScaleChangeRefreshUIHorOffset(int chx)
        {
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }
        #endregion

        #region 阻抗改变更新对应通道增益列表
        /// <summary>
        /// Queues a read-back of the vertical scale for the channel in setVerChan, sent as CH
        /// followed by its value.
        /// </summary>
        private void ImpChangeRefreshScaleUIControls(int chx)
        {
            GetDSProperty("DS_VER_GET_SCALe", "CH" + setVerChan);

        }

        /// <summary>
        /// Builds one batched request of name,argument pairs, each closed by a semicolon. For
        /// setVerChan 2 the string is DS_VER_GET_SCALe,CH2;DS_VER_GET_OFFSET,CH2; and it goes to
        /// the single-argument GetDSProperty overload, so one call requests both scale and offset.
        /// </summary>
        private void RatioChangeRefreshScaleUIControls(int chx)
        {
            string a = "";
            a += "DS_VER_GET_SCALe,CH" + setVerChan + ";";
            a += "DS_VER_GET_OFFSET,CH" + setVerChan + ";";
            GetDSProperty(a);
        }

        /// <summary>
        /// Picks one of the two lists built by the four-argument overload: fun 0 returns the
        /// numeric strings, and fun 1 returns the unit labels. Any other fun value returns an empty
        /// array.
        /// </summary>
        private void ImpChangeRefreshScale(out string[] verScale, string imp, string ratio, int fun)
        {
            verScale = new string[0];

            switch (fun)
            {
                case 0:
                    {
                        {
                            string[] veruiScale;

                            ImpChangeRefreshScale(imp, ratio, out verScale, out veruiScale);
                            break;
                        }
                    }
                case 1:
                    {
                        {
                            string[] veruiScale;

                            ImpChangeRefreshScale(imp, ratio, out verScale, out veruiScale);
                            // Replaces the numeric list with a copy of the labels, so with fun 1
                            // the caller gets strings such as 20mV instead of 0.02.
                            verScale = (string[])veruiScale.Clone();
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Produces the vertical scale choices for a probe ratio as two parallel 11-entry arrays.
        /// Each numeric table is the ratio times the series 0.002, 0.005, 0.01, 0.02, 0.05, 0.1,
        /// 0.2, 0.5, 1, 2, 5; ratio 10, for example, gives 0.02 through 50, labelled 20mV through
        /// 50V. Ratios outside 0.001 to 1000 in the 1-2-5 series return two empty arrays, whether
        /// or not they carry an X suffix.
        /// </summary>
        private void ImpChangeRefreshScale(string imp, string ratio, out string[] verScale, out string[] verUiScale)
        {
            verScale = new string[0]; verUiScale = new string[0];

            // A few entries carry trailing zeros (1.0, 0.10), so code comparing strings against
            // these tables cannot assume one canonical number format.
            string[] Scal_1m = {"0.000002","0.000005","0.00001","0.00002","0.00005","0.0001","0.0002","0.0005","0.001","0.002","0.005"};
            string[] Scal_2m = {"0.000004","0.00001","0.00002","0.00004","0.0001","0.0002","0.0004","0.001","0.002","0.004","0.01"};
            string[] Scal_5m = {"0.00001","0.000025","0.00005","0.0001","0.00025","0.0005","0.001","0.0025","0.005","0.01","0.025"};
            string[] Scal_10m = {"0.00002","0.00005","0.0001","0.0002","0.0005","0.001","0.002","0.005","0.01","0.02","0.05"};
            string[] Scal_20m = {"0.00004","0.0001","0.0002","0.0004","0.001","0.002","0.004","0.01","0.02","0.04","0.1"};
            string[] Scal_50m = {"0.0001","0.00025","0.0005","0.001","0.0025","0.005","0.01","0.025","0.05","0.1","0.25"};
            string[] Scal_100m = {"0.0002","0.0005","0.001","0.002","0.005","0.01","0.02","0.05","0.1","0.2","0.5"};
            string[] Scal_200m = {"0.0004","0.001","0.002","0.004","0.01","0.02","0.04","0.1","0.2","0.4","1"};
            string[] Scal_500m = {"0.001","0.0025","0.005","0.01","0.025","0.05","0.1","0.25","0.5","1","2.5"};
            string[] Scal_1 = {"0.002","0.005","0.01","0.02","0.05","0.1","0.2","0.5","1","2","5"};
            string[] Scal_2 = {"0.004","0.01","0.02","0.04","0.1","0.2","0.4","1.0","2","4","10"};
            string[] Scal_5 = {"0.01","0.025","0.05","0.10","0.25","0.5","1.0","2.5","5","10","25"};
            string[] Scal_10 = {"0.02","0.05","0.1","0.2","0.5","1","2","5","10","20","50"};
            string[] Scal_20 = {"0.04","0.1","0.2","0.4","1","2","4","10","20","40","100"};
            string[] Scal_50 = {"0.1","0.25","0.5","1","2.5","5","10","25","50","100","250"};
            string[] Scal_100 = {"0.2","0.5","1","2","5","10","20","50","100","200","500"};
            string[] Scal_200 = {"0.4","1","2","4","10","20","40","100","200","400","1000"};
            string[] Scal_500 = {"1","2.5","5","10","25","50","100","250","500","1000","2500"};
            string[] Scal_1000 = {"2","5","10","20","50","100","200","500","1000","2000","5000"};

            // Display labels, index-aligned with the numeric table of the same ratio, written in
            // uV, mV and V.
            string[] ScalUi_1m = {"2uV","5uV","10uV","20uV","50uV","100uV","200uV","500uV","1mV","2mV","5mV"};
            string[] ScalUi_2m = {"4uV","10uV","20uV","40uV","100uV","200uV","400uV","1mV","2mV","4mV","10mV"};
            string[] ScalUi_5m = {"10uV","25uV","50uV","100uV","250uV","500uV","1mV","2.5mV","5mV","10mV","25mV"};
            string[] ScalUi_10m = {"20uV","50uV","100uV","200uV","500uV","1mV","2mV","5mV","10mV","20mV","50mV"};
            string[] ScalUi_20m = {"40uV","100uV","200uV","400uV","1mV","2mV","4mV","10mV","20mV","40mV","100mV"};
            string[] ScalUi_50m = {"100uV","250uV","500uV","1mV","2.5mV","5mV","10mV","25mV","50mV","100mV","250mV"};
            string[] ScalUi_100m = {"200uV","500uV","1mV","2mV","5mV","10mV","20mV","50mV","100mV","200mV","500mV"};
            string[] ScalUi_200m = {"400uV","1mV","2mV","4mV","10mV","20mV","40mV","100mV","200mV","400mV","1V"};
            string[] ScalUi_500m = {"1mV","2.5mV","5mV","10mV","25mV","50mV","100mV","250mV","500mV","1V","2.5V"};
            string[] ScalUi_1 = {"2mV","5mV","10mV","20mV","50mV","100mV","200mV","500mV","1V","2V","5V"};
            string[] ScalUi_2 = {"4mV","10mV","20mV","40mV","100mV","200mV","400mV","1V","2V","4V","10V"};
            string[] ScalUi_5 = {"10mV","25mV","50mV","100mV","250mV","500mV","1V","2.5V","5V","10V","25V"};
            string[] ScalUi_10 = {"20mV","50mV","100mV","200mV","500mV","1V","2V","5V","10V","20V","50V"};
            string[] ScalUi_20 = {"40mV","100mV","200mV","400mV","1V","2V","4V","10V","20V","40V","100V"};
            string[] ScalUi_50 = {"100mV","250mV","500mV","1V","2.5V","5V","10V","25V","50V","100V","250V"};
            string[] ScalUi_100 = {"200mV","500mV","1V","2V","5V","10V","20V","50V","100V","200V","500V"};
            string[] ScalUi_200 = {"400mV","1V","2V","4V","10V","20V","40V","100V","200V","400V","1000V"};
            string[] ScalUi_500 = {"1V","2.5V","5V","10V","25V","50V","100V","250V","500V","1000V","2500V"};
            string[] ScalUi_1000 = {"2V","5V","10V","20V","50V","100V","200V","500V","1000V","2000V","5000V"};

            // Matching is an exact string comparison: 10X and 10 select the same pair, while 10x
            // or 10.0 match nothing and leave the empty arrays.
            switch (ratio)
            {
                case "0.001":
                    {
                        verScale = (string[])Scal_1m.Clone(); verUiScale = (string[])ScalUi_1m.Clone(); break;
                    }
                case "0.002":
                    {
                        verScale = (string[])Scal_2m.Clone(); verUiScale = (string[])ScalUi_2m.Clone(); break;
                    }
                case "0.005":
                    {
                        verScale = (string[])Scal_5m.Clone(); verUiScale = (string[])ScalUi_5m.Clone(); break;
                    }
                case "0.01":
                    {
                        verScale = (string[])Scal_10m.Clone(); verUiScale = (string[])ScalUi_10m.Clone(); break;
                    }
                case "0.02":
                    {
                        verScale = (string[])Scal_20m.Clone(); verUiScale = (string[])ScalUi_20m.Clone(); break;
                    }
                case "0.05":
                    {
                        verScale = (string[])Scal_50m.Clone(); verUiScale = (string[])ScalUi_50m.Clone(); break;
                    }
                case "0.1":
                    {
                        verScale = (string[])Scal_100m.Clone(); verUiScale = (string[])ScalUi_100m.Clone(); break;
                    }
                case "0.2":
                    {
                        verScale = (string[])Scal_200m.Clone(); verUiScale = (string[])ScalUi_200m.Clone(); break;
                    }
                case "0.5":
                    {
                        verScale = (string[])Scal_500m.Clone(); verUiScale = (string[])ScalUi_500m.Clone(); break;
                    }
                case "1":
                    {
                        verScale = (string[])Scal_1.Clone(); verUiScale = (string[])ScalUi_1.Clone(); break;
                    }
                case "2":
                    {
                        verScale = (string[])Scal_2.Clone(); verUiScale = (string[])ScalUi_2.Clone(); break;
                    }
                case "5":
                    {
                        verScale = (string[])Scal_5.Clone(); verUiScale = (string[])ScalUi_5.Clone(); break;
                    }
                case "10":
                    {
                        verScale = (string[])Scal_10.Clone(); verUiScale = (string[])ScalUi_10.Clone(); break;
                    }
                case "20":
                    {
                        verScale = (string[])Scal_20.Clone(); verUiScale = (string[])ScalUi_20.Clone(); break;
                    }
                case "50":
                    {
                        verScale = (string[])Scal_50.Clone(); verUiScale = (string[])ScalUi_50.Clone(); break;
                    }
                case "100":
                    {
                        verScale = (string[])Scal_100.Clone(); verUiScale = (string[])ScalUi_100.Clone(); break;
                    }
                case "200":
                    {
                        verScale = (string[])Scal_200.Clone(); verUiScale = (string[])ScalUi_200.Clone(); break;
                    }
                case "500":
                    {
                        verScale = (string[])Scal_500.Clone(); verUiScale = (string[])ScalUi_500.Clone(); break;
                    }
                case "1000":
                    {
                        verScale = (string[])Scal_1000.Clone(); verUiScale = (string[])ScalUi_1000.Clone(); break;
                    }

                case "0.001X":
                    {
                        verScale = (string[])Scal_1m.Clone(); verUiScale = (string[])ScalUi_1m.Clone(); break;
                    }
                case "0.002X":
                    {
                        verScale = (string[])Scal_2m.Clone(); verUiScale = (string[])ScalUi_2m.Clone(); break;
                    }
                case "0.005X":
                    {
                        verScale = (string[])Scal_5m.Clone(); verUiScale = (string[])ScalUi_5m.Clone(); break;
                    }
                case "0.01X":
                    {
                        verScale = (string[])Scal_10m.Clone(); verUiScale = (string[])ScalUi_10m.Clone(); break;
                    }
                case "0.02X":
                    {
                        verScale = (string[])Scal_20m.Clone(); verUiScale = (string[])ScalUi_20m.Clone(); break;
                    }
                case "0.05X":
                    {
                        verScale = (string[])Scal_50m.Clone(); verUiScale = (string[])ScalUi_50m.Clone(); break;
                    }
                case "0.1X":
                    {
                        verScale = (string[])Scal_100m.Clone(); verUiScale = (string[])ScalUi_100m.Clone(); break;
                    }
                case "0.2X":
                    {
                        verScale = (string[])Scal_200m.Clone(); verUiScale = (string[])ScalUi_200m.Clone(); break;
                    }
                case "0.5X":
                    {
                        verScale = (string[])Scal_500m.Clone(); verUiScale = (string[])ScalUi_500m.Clone(); break;
                    }
                case "1X":
                    {
                        verScale = (string[])Scal_1.Clone(); verUiScale = (string[])ScalUi_1.Clone(); break;
                    }
                case "2X":
                    {
                        verScale = (string[])Scal_2.Clone(); verUiScale = (string[])ScalUi_2.Clone(); break;
                    }
                case "5X":
                    {
                        verScale = (string[])Scal_5.Clone(); verUiScale = (string[])ScalUi_5.Clone(); break;
                    }
                case "10X":
                    {
                        verScale = (string[])Scal_10.Clone(); verUiScale = (string[])ScalUi_10.Clone(); break;
                    }
                case "20X":
                    {
                        verScale = (string[])Scal_20.Clone(); verUiScale = (string[])ScalUi_20.Clone(); break;
                    }
                case "50X":
                    {
                        verScale = (string[])Scal_50.Clone(); verUiScale = (string[])ScalUi_50.Clone(); break;
                    }
                case "100X":
                    {
                        verScale = (string[])Scal_100.Clone(); verUiScale = (string[])ScalUi_100.Clone(); break;
                    }
                case "200X":
                    {
                        verScale = (string[])Scal_200.Clone(); verUiScale = (string[])ScalUi_200.Clone(); break;
                    }
                case "500X":
                    {
                        verScale = (string[])Scal_500.Clone(); verUiScale = (string[])ScalUi_500.Clone(); break;
                    }
                case "1000X":
                    {
                        verScale = (string[])Scal_1000.Clone(); verUiScale = (string[])ScalUi_1000.Clone(); break;
                    }

            }

        }
        #endregion

        #region AutoButton   RunStopButton  ClearButton SingleButton
        /// <summary>
        /// Runs the device's auto setup, then reads the system error status. Only if that status
        /// reports ok does it resync the vertical channels and timebase through
        /// AutoChangeVerChannel and AutoChangeHorTimeBase. Nothing happens unless CheckEboxVaild
        /// passes.
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {
            if (eboxcore.util.InstrumentCovert.CheckEboxVaild() == false) return;
            // An AutoTimeStamp of zero means the throttle is not yet armed: the first click only
            // stores 1 and sends nothing. Every later click is ignored if it comes within 2000
            // GetTimestamp units of the last accepted one.
            if(AutoTimeStamp == 0)
            {
                AutoTimeStamp = 1;
            }
            else
            {
                if (eboxcore.util.InstrumentCovert.GetTimestamp() - AutoTimeStamp <= 2000) return;
                AutoTimeStamp = eboxcore.util.InstrumentCovert.GetTimestamp();

                // Stays disabled until the response handler re-enables it, whether the response is
                // a reply or null.
                AutoButton.Enabled = false;
                RefreshStatusText("设置AUTO");
                // Resets the run/stop toggle text, so the next RunStop click sends RUN.
                RunStopButton.Text = "Run/Stop";

                SetDSProperty("DS_AUTO");

                // Asks the ebox whose id is DM.Ebox.Id for DS_GET_SYSERROE; that id must be
                // convertible by Convert.ToInt32 or the click throws here.
                var reqmsg = eboxsocket.tcp.TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, this.GetCmdObject("DS_GET_SYSERROE"), true);
                // The handler is attached before Send, so it is in place for any reply. Because it
                // may run off the UI thread, all control access inside it goes through Invoke.
                reqmsg.Response += ((Action<eboxsocket.tcp.TCPMessage>)((resp) =>
                {
                    if (resp != null)
                    {
                        // The payload is a MessagePack-encoded list of strings, one record per
                        // entry.
                        var respvalue = eboxcore.util.MsgPackUtils.Deserialize<List<String>>(resp.Data);


                        this.Invoke
                        (
                            new Action
                            (() =>
                            {
                                // Auto is re-enabled when a response arrives; a null one (the
                                // request timed out) re-enables it below.
                                AutoButton.Enabled = true;

                                for (int i = 0; i < ((respvalue.Count())); i++)
                                {
                                    // Each record is split on semicolons: field 0 is a status,
                                    // field 1 a command name and field 3 a value. A record with
                                    // fewer than four fields makes the indexing below throw.
                                    string[] tempvalue = respvalue[i].Split(';');

                                    // A record is used only when field 0 contains 0 and field 3
                                    // does not contain ERROR in any letter case.
                                    if (tempvalue[0].Contains("0"))
                                    {
                                        if (!tempvalue[3].ToUpper().Contains("ERROR"))
                                        {
                                            switch (tempvalue[1])
                                            {
                                                case "DS_GET_SYSERROE":
                                                    string errorcode = "";
                                                    // Only a return of exactly ok triggers the resync,
                                                    // with the vertical channels done first and the
                                                    // timebase second.
                                                    string retstatus = eboxcore.util.InstrumentCovert.MeasDataToCheckError(tempvalue[3], out errorcode);
                                                    if (retstatus == "ok")
                                                    {
                                                        AutoChangeVerChannel();
                                                        AutoChangeHorTimeBase();
                                                    }
                                                    break;
                                            }

                                        }
                                    }
                                }
                            }
                            )
                        );
                    }
                    else
                    {
                        this.Invoke(new Action(() => { AutoButton.Enabled = true; }));
                    }
                }));
                alrera.protocol.MessageContext.Instance.Send(reqmsg);
            }
        }

        /// <summary>
        /// Sends DS_CLEAR, then disables the button. The background task re-enables it through
        /// Invoke, which cannot run until the UI thread has left this handler.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_CLEAR");
            this.Invoke(new Action(() => { RefreshStatusText("设置Clear"); }));


            ClearButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() => { ClearButton.Enabled = true; }));
            });
        }
        /// <summary>
        /// Cycles the button text through the run state and sends it: Run/Stop or STOP sends RUN,
        /// and RUN sends STOP. Text matching none of these is sent unchanged, and empty text sends
        /// nothing. The button then shows the state just requested, not one read back from the
        /// device.
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {
            string status = RunStopButton.Text;
            if (status == "") return;

            if (status == "Run/Stop") status = "RUN";
            else if (status == "RUN") status = "STOP";
            else if (status == "STOP") status = "RUN";

            string msg = status;
            RunStopButton.Text = status;

            SetDSProperty("DS_RUNSTATE", msg);

            this.Invoke(new Action(() => { RefreshStatusText("设置" + status); }));

            // Same disable and background re-enable sequence as the Clear button.
            RunStopButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() => { RunStopButton.Enabled = true; })); ;
            });

        }
        /// <summary>
        /// Sends DS_SINGEL with no argument, using the same disable and background re-enable
        /// sequence as the Clear button.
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


        #endregion

        #region 水平刻度改变
        /// <summary>
        /// Applies a new timebase when the first horizontal combo changes while EventStatusEnable
        /// is 1; any other sender or flag value makes this a no-op. The selected index picks the
        /// control string from GetHorScaleTimeBase, so the combo items must follow that table's
        /// order.
        /// </summary>
        private void HorTimeBaseChange(object sender, EventArgs args)
        {
            int chx = 0;
            if ((sender == UI_horTimeBaseComboBox[chx]) && (EventStatusEnable == 1))
            {
                String[] ControlTineBase = new string[0];
                String[] UITineBase = new string[0];

                GetHorScaleTimeBase(out ControlTineBase, out UITineBase);

                // SelectedIndex is -1 when nothing is selected, and that value would throw on the
                // array index below.
                int selectidex = UI_horTimeBaseComboBox[chx].SelectedIndex;
                CurrHorTimeBaseComBox[chx] = (string)UI_horTimeBaseComboBox[chx].SelectedItem;

                SetDSProperty("DS_HOR_SCALe", ControlTineBase[selectidex]);
                // HorTrigRefScale keeps the numeric timebase for RefreshHorTrigLevelDisplay, which
                // divides by it to place the trigger marker.
                HorTrigRefScale = Convert.ToDouble(ControlTineBase[selectidex]);

                RefreshStatusText("设置【水平时基】为" + UI_horTimeBaseComboBox[chx].Items[selectidex].ToString());
                // The offset knob range is rescaled for the new timebase before the offset is read
                // back from the device and the cursor readings are recomputed.
                HorScaleChangeRefreshHorOffsetUIControls(chx, selectidex);
                HorScaleChangeRefreshUIHorOffset(chx);
                UpdateCursorMeasValue();
            }
        }


        #endregion

        #region 水平偏移旋钮改变
        /// <summary>
        /// Steps the horizontal offset by the knob's StepValue on each wheel event, clamps it to
        /// the knob range, sends it as DS_HOR_OFFSET and moves the trigger marker. Events closer
        /// than 100 GetTimestamp units to the last accepted one are dropped, and the very first
        /// event only arms the timestamp.
        /// </summary>
        private void HorTimeBaseKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            int chx = 0;

            if ((sender == UI_horTimeBaseOffsetlbKnob[0]) && (EventStatusEnable == 1))
            {
                if (TimeOffsetrefreshtimestamp == 0)
                {
                    TimeOffsetrefreshtimestamp = 1;
                }
                else
                {
                    if (InstrumentCovert.GetTimestamp() - TimeOffsetrefreshtimestamp < 100) return;

                    TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    UI_horTimeBaseOffsetlbKnob[chx].Tag = 1;

                    // Wheel up (positive Delta) lowers the offset and wheel down raises it, by one
                    // StepValue per event whatever the Delta size. For example, with step 0.0002
                    // an offset of 0 becomes -0.0002 after one notch up.
                    if (args.Delta > 0)
                    { CurrHorRollValue[chx] -= UI_horTimeBaseOffsetlbKnob[chx].StepValue; }
                    else { CurrHorRollValue[chx] += UI_horTimeBaseOffsetlbKnob[chx].StepValue; }

                    // Clamping uses the limits set by HorScaleChangeRefreshHorOffsetUIControls, so
                    // with a 0.001 timebase the offset stays within -0.005 to 0.5.
                    if (CurrHorRollValue[chx] >= UI_horTimeBaseOffsetlbKnob[chx].MaxValue) { CurrHorRollValue[chx] = UI_horTimeBaseOffsetlbKnob[chx].MaxValue; }
                    if (CurrHorRollValue[chx] <= UI_horTimeBaseOffsetlbKnob[chx].MinValue) { CurrHorRollValue[chx] = UI_horTimeBaseOffsetlbKnob[chx].MinValue; }

                    // The G3 text with unit s is for the textbox and status line. The G4 string is
                    // what the device receives and what the marker is computed from, so the marker
                    // matches the value sent.
                    string HorRollValueg3 = eboxcore.util.InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[chx], "s");
                    string HorRollValueg4 = CurrHorRollValue[chx].ToString("G4");
                    UI_horOffsetTextBox[chx].Text = HorRollValueg3;

                    SetDSProperty("DS_HOR_OFFSET", HorRollValueg4);

                    RefreshStatusText("设置【水平偏移】为" + HorRollValueg3);

                    double ptrig_y = Convert.ToDouble(HorRollValueg4);
                    RefreshHorTrigLevelDisplay((float)ptrig_y);
                }

            }
        }
        #endregion

        #region 右手鼠标清零
        /// <summary>
        /// Resets the horizontal offset to zero through the same display, send and marker steps as
        /// the wheel handler, but without its throttle, sender or EventStatusEnable checks.
        /// </summary>
        private void Hor_IbKnob_Click(object sender, EventArgs e)
        {
            int chx = 0;
            CurrHorRollValue[chx] = 0;

            string HorRollValueg3 = eboxcore.util.InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[chx], "s");
            string HorRollValueg4 = CurrHorRollValue[chx].ToString("G4");
            UI_horOffsetTextBox[chx].Text = HorRollValueg3;

            SetDSProperty("DS_HOR_OFFSET", HorRollValueg4);

            double ptrig_y = Convert.ToDouble(HorRollValueg4);
            RefreshHorTrigLevelDisplay((float)ptrig_y);

            RefreshStatusText("设置【水平偏移】为" + HorRollValueg3);
        }
        #endregion

        /// <summary>
        /// Converts a horizontal offset into the trigger marker's position, where DisDataLen/2 is
        /// the centre and an offset of HorTrigRefScale * DisLineNumX shifts it by DisDataLen.
        /// Positive offsets move the marker left of centre, and negative ones move it right. When
        /// HorTrigRefScale is 0 nothing is updated, which keeps the division below from dividing by
        /// zero.
        /// </summary>
        private void RefreshHorTrigLevelDisplay(float trig_y)
        {
            double trig_level = Convert.ToDouble(trig_y);
            if (HorTrigRefScale != 0)
            {
                if (trig_level >= 0)
                {
                    // Worked case: an offset of HorTrigRefScale * DisLineNumX / 2 gives
                    // DisDataLen/2 - DisDataLen/2 = 0. Any larger offset goes below 0 and is
                    // clamped further down.
                    HorTrigRefPosion = TekTBS2Para.DisDataLen / 2 - (float)(System.Math.Abs(trig_y) * TekTBS2Para.DisDataLen / System.Math.Abs(HorTrigRefScale * TekTBS2Para.DisLineNumX));
                }
                else
                {
                    HorTrigRefPosion = TekTBS2Para.DisDataLen / 2 + (float)(System.Math.Abs(trig_y) * TekTBS2Para.DisDataLen / System.Math.Abs(HorTrigRefScale * TekTBS2Para.DisLineNumX));
                }

                this.Invoke(new Action(
                    () =>
                    {
                        // Normalises the position to a fraction of DisDataLen and clamps it to 0
                        // through 1 before redrawing, so an offset beyond half the span pins the
                        // marker at an edge.
                        float tempoffset = (float)(HorTrigRefPosion * 1.0) / TekTBS2Para.DisDataLen;

                        if (tempoffset <= 0) tempoffset = 0;
                        if (tempoffset >= 1) tempoffset = 1;
                        DSTouchScreen.m_SySHorTrigLablePosition = tempoffset;
                        DSTouchScreen.f_Top_Refresh();
                    }));

            }
        }

        /// <summary>
        /// Turns the selected channel on or off when its switch is toggled, sending DS_CHAN with 1
        /// or 0 and then refreshing that channel's controls.
        /// </summary>
        private void VerChanStatueChange(object sender, EventArgs args)
        {
            if (VerStateTimeStamp == 0)
            {
                VerStateTimeStamp = 1;
            }
            else
            {
                // The throttle is checked before the sender test, so any call within 1000 units of
                // GetTimestamp is dropped, its switch set back as it was (the click has already
                // flipped it), and any accepted call resets the timestamp. The first call only arms it.
                if (InstrumentCovert.GetTimestamp() - VerStateTimeStamp < 1000) { ((SwitchButton)sender).Checked = !((SwitchButton)sender).Checked; return; }

                VerStateTimeStamp = InstrumentCovert.GetTimestamp();

                // Only the switch at the index that getVerControlChan maps setVerChan to is acted
                // on; a toggle on any other switch sends nothing.
                int index = getVerControlChan(setVerChan);


                if ((sender == UI_switchbutton[index]) && (EventStatusEnable == 1))
                {
                    bool CheckStatue = UI_switchbutton[index].Checked;

                    CurrSwitchButtonStatue[index] = UI_switchbutton[index].Checked;
                    if (CheckStatue == true)
                    { SetDSProperty("DS_CHAN", "CH" + setVerChan, "1"); }
                    else
                    { SetDSProperty("DS_CHAN", "CH" + setVerChan, "0"); ; }

                    RefreshStatusText("设置【通道状态】为" + UI_switchbutton[index].Checked.ToString());
                    // Refreshes the rest of that channel's controls, passing the control index
                    // rather than the channel number.
                    VerChangeToRefreshUIcontrol(index);
                }
            }
        }

    }
}

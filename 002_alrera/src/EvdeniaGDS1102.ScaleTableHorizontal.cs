/*
 * Front-panel handlers for an instrument form: the Auto, Clear, Run/Stop and Single buttons each
 * push a named command through SetDSProperty, post a status line and briefly disable their button.
 * ImpChangeRefreshScale turns an input impedance and a probe ratio into two parallel arrays, one
 * of numeric scale values and one of unit-labelled display strings. The horizontal handlers work
 * on channel slot 0 only. A time-base combo change sends the matching instrument value, and the
 * offset knob's wheel and mouse-leave events share CurrHorRollValue, a throttle timestamp and the
 * knob's Tag flag to send the offset. The two horizontal change handlers act only while
 * EventStatusEnable is 1.
 */
using System;
using System.Windows.Forms;
using eboxcore.util;
using System.Threading.Tasks;
using eboxcore;
using LBSoft.IndustrialCtrls.Knobs;

namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {
        /// <summary>
        /// Sends the auto-setup command and, after a fixed delay, pulls the instrument's chosen
        /// vertical and horizontal settings back into the UI. It also resets the Run/Stop caption,
        /// so the next press of that button starts from the RUN state.
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {
            // The click arrives on the UI thread, so Invoke runs this delegate synchronously: the
            // status line and the Run/Stop caption change before the command is sent.
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置AUTO");
                // With the caption "Run/Stop", RunStopButton_Click sends ":RUN" on its next press.
                RunStopButton.Text = "Run/Stop";

            }));
            SetDSProperty("DS_AUTO");


            // The button stays disabled for the whole wait, so repeated presses can't queue
            // overlapping auto sequences; it is re-enabled only at the end of the delayed UI
            // update.
            AutoButton.Enabled = false;
            //等待3秒，取得自动设置的时基和通道参数
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Sleeps on a thread-pool thread so the UI thread keeps pumping messages during
                // the 3000 ms wait.
                System.Threading.Thread.Sleep(3000);
                // Marshals back to the UI thread because the read-back touches controls; the pool
                // thread blocks here until the UI thread has run the block.
                this.Invoke(new Action(() =>
                {
                    // Vertical channel settings are read back before the horizontal time base, and
                    // AutoButton is re-enabled only after both calls return; an exception in
                    // either leaves the button disabled.
                    AutoChangeVerChannel();
                    AutoChangeHorTimeBase();

                    AutoButton.Enabled = true;
                }));
            });
        }
        /// <summary>
        /// 修改阻抗时刷新时基和其他电平设置项目
        /// </summary>
        private void ImpChangeRefreshScale(String imp, String ratio, out String[] verScale, out String[] verUiScale)
        {
            // Both outputs start as empty arrays, which is what the caller gets when imp matches
            // neither impedance branch, or when ratio matches no case in the 1MΩ branch.
            verScale = new string[] { };
            verUiScale = new string[] { };
            // Tables come in pairs: the short one holds ten values, and its partner holds the same
            // ten plus three larger steps. Each table is the ratio-1 base sequence 0.001, 0.002,
            // 0.005 … 1 multiplied by the probe ratio, so the ratio-0.01 table starts at 0.00001.
            // The 50Ω branch uses only the ten-entry numeric tables and the 1MΩ branch only the
            // thirteen-entry ones.
            string[] pRatio1 = { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01" };
            string[] pRatio2 = { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01" ,
            "0.02" ,
            "0.05",
            "0.1",
            };
            // Ratio-0.02 pair: index 2 is 0.005 × 0.02 = 0.0001, written "0.00010", so trailing
            // zeros vary between tables even for equal numbers.
            string[] pRatio1x = { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.01", "0.02" };
            string[] pRatio2x = { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.01", "0.02" ,
            "0.04" ,
            "0.1",
            "0.2",
            };
            // Ratio-0.05 pair, as used by the "0.05" cases; index 2 is 0.005 × 0.05 = 0.00025.
            string[] pRatio10 = { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010", "0.0025", "0.005", "0.01", "0.025", "0.05" };
            string[] pRatio11 = { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010", "0.0025", "0.005", "0.01", "0.025", "0.05" ,
            "0.1",
           "0.25",
           "0.5",
            };
            // Ratio-0.1 pair: 0.001 × 0.1 = "0.0001" up to 1 × 0.1 = "0.1", and the extended table
            // adds 0.2, 0.5 and 1.
            string[] pRatio20 = { "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" };
            string[] pRatio21 = { "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" ,
            "0.2" ,
           "0.5",
           "1",
            };
            string[] pRatio20x = { "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.010", "0.02", "0.04", "0.1", "0.2" };
            string[] pRatio21x = { "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.010", "0.02", "0.04", "0.1", "0.2" ,
            "0.4",
            "1",
            "2",
            };
            string[] pRatio50 = { "0.0005", "0.0010", "0.0025", "0.005", "0.010", "0.025", "0.05", "0.1", "0.25", "0.5" };
            string[] pRatio51 = { "0.0005", "0.0010", "0.0025", "0.005", "0.010", "0.025", "0.05", "0.1", "0.25", "0.5" ,"1",
            "2.5",
            "5.0",
            };
            // Ratio-1 pair: the base sequence itself. The 50Ω branch also uses it as its fallback.
            string[] pRatio100 = { "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" };
            string[] pRatio101 = { "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" ,
            "2" ,
            "5",
            "10",
            };
            string[] pRatio200 = { "0.002", "0.004", "0.010", "0.02", "0.04", "0.10", "0.2", "0.4", "1.0", "2" };
            string[] pRatio201 = { "0.002", "0.004", "0.010", "0.02", "0.04", "0.10", "0.2", "0.4", "1.0", "2" ,
            "4" ,
          "10",
           "20",
            };
            string[] pRatio500 = { "0.005", "0.010", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5" };
            string[] pRatio501 = { "0.005", "0.010", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5" ,
            "10",
            "25",
            "50",
            };
            // Ratio-10 pair: 0.001 × 10 = "0.010" up to 1 × 10 = "10", and the extended table adds
            // 20, 50 and 100.
            string[] pRatio1000 = { "0.010", "0.020", "0.050", "0.10", "0.20", "0.50", "1.0", "2.0", "5.0", "10" };
            string[] pRatio1001 = { "0.010", "0.020", "0.050", "0.10", "0.20", "0.50", "1.0", "2.0", "5.0", "10" ,
            "20",
        "50",
        "100",
            };
            string[] pRatio2000 = { "0.020", "0.040", "0.100", "0.20", "0.40", "1.00", "2.00", "4.00", "10", "20" };
            string[] pRatio2001 = { "0.020", "0.040", "0.100", "0.20", "0.40", "1.00", "2.00", "4.00", "10", "20" ,
            "40",
        "100",
         "200",
            };
            string[] pRatio5000 = { "0.050", "0.100", "0.250", "0.50", "1.00", "2.50", "5.00", "10", "25", "50" };
            string[] pRatio5001 = { "0.050", "0.100", "0.250", "0.50", "1.00", "2.50", "5.00", "10", "25", "50" ,
            "100",
            "250",
            "500",
            };
            string[] pRatio10000 = { "0.100", "0.200", "0.500", "1.00", "2.00", "5.00", "10.0", "20.0", "50", "100" };
            string[] pRatio10001 = { "0.100", "0.200", "0.500", "1.00", "2.00", "5.00", "10.0", "20.0", "50", "100" ,
            "200",
            "500",
             "1000",
            };
            string[] pRatio20000 = { "0.200", "0.400", "1.000", "2.00", "4.00", "10.0", "20.0", "40.0", "100", "200" };
            string[] pRatio20001 = { "0.200", "0.400", "1.000", "2.00", "4.00", "10.0", "20.0", "40.0", "100", "200" ,
            "400",
            "1000",
            "2000",
            };
            string[] pRatio50000 = { "0.500", "1.000", "2.500", "5.00", "10.0", "25.0", "50.0", "100", "250", "500" };
            string[] pRatio50001 = { "0.500", "1.000", "2.500", "5.00", "10.0", "25.0", "50.0", "100", "250", "500" ,
            "1000",
         "2500",
         "5000",
            };
            string[] pRatio100000 = { "1.000", "2.000", "5.000", "10.0", "20.0", "50.0", "100", "200", "500", "1000" };
            string[] pRatio100001 = { "1.000", "2.000", "5.000", "10.0", "20.0", "50.0", "100", "200", "500", "1000" ,
            "2000",
        "5000",
        "10000",
            };
            string[] pRatio200000 = { "2.000", "4.000", "10.00", "20.0", "40.0", "100", "200", "400", "1000", "2000" };
            string[] pRatio200001 = { "2.000", "4.000", "10.00", "20.0", "40.0", "100", "200", "400", "1000", "2000" ,
            "4000",
            "10000",
         "20000",
            };
            string[] pRatio500000 = { "5.000", "10.00", "25.00", "50.00", "100", "250", "500", "1000", "2500", "5000" };
            string[] pRatio500001 = { "5.000", "10.00", "25.00", "50.00", "100", "250", "500", "1000", "2500", "5000" ,
            "10000",
            "25000",
            "50000",
            };
            string[] pRatio1000000 = { "10.00", "20.00", "50.00", "100", "200", "500", "1000", "2000", "5000", "10000" };
            string[] pRatio1000001 = { "10.00", "20.00", "50.00", "100", "200", "500", "1000", "2000", "5000", "10000" ,
            "20000",
        "50000",
        "100000",
            };
            string[] pRatio2000000 = { "20.00", "40.00", "100.0", "200.0", "400", "1000", "2000", "4000", "10000", "20000" };
            string[] pRatio2000001 = { "20.00", "40.00", "100.0", "200.0", "400", "1000", "2000", "4000", "10000", "20000" ,
            "40000",
            "100000",
            "200000",
            };
            // Ratio-50000 pair, the largest; its extended table tops out at "500000".
            string[] pRatio5000000 = { "50.00", "100.0", "250.0", "500.0", "1000", "2500", "5000", "10000", "25000", "50000" };
            string[] pRatio5000001 = { "50.00", "100.0", "250.0", "500.0", "1000", "2500", "5000", "10000", "25000", "50000" ,
            "100000",
        "250000",
        "500000",
            };


            /*                电压值                                 */
            string[] pRatio1Uv = { "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV" };
            // Label tables: the string at index i names the same quantity as the numeric table at
            // index i for the same ratio. For example, "10uV" pairs with "0.00001" (10 µV =
            // 0.00001 V), so the two outputs can be indexed together.
            string[] pRatio1mV = { "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV" ,
            "20mV",
           "50mV",
           "100mV",
            };
            string[] pRatio2Uv = { "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV" };
            string[] pRatio2mV = { "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV" ,
            "40mV",
            "100mV",
            "200mV",
            };
            string[] pRatio5Uv = { "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV" };
            string[] pRatio5mV = { "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV" ,
            "100mV",
            "250mV",
            "500mV",
            };
            string[] pRatio10Uv = { "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };
            string[] pRatio10mV = { "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" ,
            "200mV",
            "500mV",
           "1V"
            };
            string[] pRatio20Uv = { "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };
            string[] pRatio20Mv = { "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" ,
            "400mV",
            "1V",
            "2V"
            };
            string[] pRatio50Uv = { "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" };
            string[] pRatio50Mv = { "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" ,
            "1V",
            "2.5V",
            "5V",
            };
            // Ratio-1 labels run from "1mV" to "1V" and match pRatio100 entry by entry. The
            // extended pRatio1VMv adds "2V", "5V" and "10V", matching the last three entries of
            // pRatio101.
            string[] pRatio1V = { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" };
            string[] pRatio1VMv = { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" ,
            "2V",
            "5V",
            "10V"
            };

            string[] pRatio2V = { "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" };
            string[] pRatio2VMv = { "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" ,
            "4V",
        "10V",
        "20V",
            };
            string[] pRatio5V = { "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V" };
            string[] pRatio5VMv = { "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V",
            "10V",
            "25V",
            "50V",
            };
            string[] pRatio10V = { "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" };
            string[] pRatio10VMv = { "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" ,
            "20V",
        "50V",
        "100V",
            };
            string[] pRatio20V = { "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" };
            string[] pRatio20VMv = { "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" ,
            "40V",
             "100V",
             "200V",
            };
            string[] pRatio50V = { "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" };
            string[] pRatio50VMv = { "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" ,
            "100V",
            "250V",
            "500V",
            };
            string[] pRatio100V = { "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" };
            string[] pRatio100VMv = { "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" ,
            "200V",
            "500V",
         "1000V",
            };
            string[] pRatio200V = { "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" };
            string[] pRatio200VMv = { "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" ,
            "400V",
            "1000V",
            "2000V",
            };
            string[] pRatio500V = { "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" };
            string[] pRatio500VMv = { "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" ,
            "1000V",
            "2500V",
            "5000V",
            };
            // From ratio 1000 upward, labels above 1000 V stay in volts, for example "2000V".
            string[] pRatio1KV = { "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" };
            string[] pRatio1KVMv = { "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" ,
            "2000V",
            "5000V",
            "10000V",
            };
            string[] pRatio2KV = { "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" };
            string[] pRatio2KVMv = { "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" ,
            "4000V",
           "10000V",
           "20000V",
            };
            string[] pRatio5KV = { "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" };
            string[] pRatio5KVMv = { "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" ,
            "10000V",
            "25000V",
         "50000V",
            };
            string[] pRatio10KV = { "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" };
            string[] pRatio10KVMv = { "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" ,
            "20000V",
        "50000V",
        "100000V",
            };
            string[] pRatio20KV = { "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" };
            string[] pRatio20KVMv = { "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" ,
            "40000V",
            "100000V",
             "200000V",
            };
            string[] pRatio50KV = { "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" };
            string[] pRatio50KVMv = { "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" ,
            "100000V",
            "250000V",
            "500000V",
            };


            // The impedance text is compared exactly and case-sensitively. "FIFT", "FIFTy" and
            // "50Ω" select the ten-step tables; any other spelling falls through to the 1MΩ test
            // and then to the empty defaults.
            if (imp == "FIFT" || imp == "FIFTy" || imp == "50Ω")
            {
                // Preset to the ratio-1 pair, so in this branch only an unrecognised ratio still
                // yields the ten-entry 1x tables instead of empty arrays. Array.Clone hands the
                // caller a separate array here and in every case below.
                verScale = (String[])(pRatio100.Clone());
                verUiScale = (string[])(pRatio1V.Clone());
                // Each recognised ratio appears twice, with and without an "X" suffix, and both
                // spellings map to the same pair. For example, "2" and "2X" both give pRatio200
                // ("0.002" … "2") with labels "2mV" … "2V".
                switch (ratio)
                {

                    // Ratio 0.01 gives the smallest 50Ω scale: verScale[0] = "0.00001" and
                    // verUiScale[0] = "10uV".
                    case "0.01":
                        verScale = (String[])(pRatio1.Clone());
                        verUiScale = (string[])(pRatio1Uv.Clone());
                        break;
                    case "0.02":
                        verScale = (String[])(pRatio1x.Clone());
                        verUiScale = (string[])(pRatio2Uv.Clone());
                        break;
                    case "0.05":
                        verScale = (String[])(pRatio10.Clone());
                        verUiScale = (string[])(pRatio5Uv.Clone());
                        break;
                    case "0.1":
                        verScale = (String[])(pRatio20.Clone());
                        verUiScale = (string[])(pRatio10Uv.Clone());
                        break;
                    case "0.2":
                        verScale = (String[])(pRatio20x.Clone());
                        verUiScale = (string[])(pRatio20Uv.Clone());
                        break;
                    case "0.5":
                        verScale = (String[])(pRatio50.Clone());
                        verUiScale = (string[])(pRatio50Uv.Clone());
                        break;
                    // Ratio 1 repeats the preset pair: "0.001" … "1" with labels "1mV" … "1V".
                    case "1":
                        verScale = (String[])(pRatio100.Clone());
                        verUiScale = (string[])(pRatio1V.Clone());
                        break;
                    case "2":
                        verScale = (String[])(pRatio200.Clone());
                        verUiScale = (string[])(pRatio2V.Clone());
                        break;
                    case "5":
                        verScale = (String[])(pRatio500.Clone());
                        verUiScale = (string[])(pRatio5V.Clone()); ;
                        break;
                    case "10":
                        verScale = (String[])(pRatio1000.Clone());
                        verUiScale = (string[])(pRatio10V.Clone()); ;
                        break;
                    case "20":
                        verScale = (String[])(pRatio2000.Clone());
                        verUiScale = (string[])(pRatio20V.Clone());
                        break;
                    case "50":
                        verScale = (String[])(pRatio5000.Clone());
                        verUiScale = (string[])(pRatio50V.Clone());
                        break;
                    case "100":
                        verScale = (String[])(pRatio10000.Clone());
                        verUiScale = (string[])(pRatio100V.Clone());
                        break;
                    case "200":
                        verScale = (String[])(pRatio20000.Clone());
                        verUiScale = (string[])(pRatio200V.Clone());
                        break;
                    case "500":
                        verScale = (String[])(pRatio50000.Clone());
                        verUiScale = (string[])(pRatio500V.Clone()); ;
                        break;
                    case "1000":
                        verScale = (String[])(pRatio100000.Clone());
                        verUiScale = (string[])(pRatio1KV.Clone()); ;
                        break;
                    case "2000":
                        verScale = (String[])(pRatio200000.Clone());
                        verUiScale = (string[])(pRatio2KV.Clone()); ;
                        break;
                    case "5000":
                        verScale = (String[])(pRatio500000.Clone());
                        verUiScale = (string[])(pRatio5KV.Clone()); ;
                        break;
                    case "10000":
                        verScale = (String[])(pRatio1000000.Clone());
                        verUiScale = (string[])(pRatio10KV.Clone());
                        break;
                    case "20000":
                        verScale = (String[])(pRatio2000000.Clone());
                        verUiScale = (string[])(pRatio20KV.Clone());
                        break;
                    // Ratio 50000 is the largest handled; its numeric table ends at "50000" with
                    // the label "50000V".
                    case "50000":
                        verScale = (String[])(pRatio5000000.Clone());
                        verUiScale = (string[])(pRatio50KV.Clone());
                        break;

                    // The "X"-suffixed cases repeat the plain-number mapping above one for one.
                    case "0.01X":
                        verScale = (String[])(pRatio1.Clone());
                        verUiScale = (string[])(pRatio1Uv.Clone());
                        break;
                    case "0.02X":
                        verScale = (String[])(pRatio1x.Clone());
                        verUiScale = (string[])(pRatio2Uv.Clone());
                        break;
                    case "0.05X":
                        verScale = (String[])(pRatio10.Clone());
                        verUiScale = (string[])(pRatio5Uv.Clone());
                        break;
                    case "0.1X":
                        verScale = (String[])(pRatio20.Clone());
                        verUiScale = (string[])(pRatio10Uv.Clone());
                        break;
                    case "0.2X":
                        verScale = (String[])(pRatio20x.Clone());
                        verUiScale = (string[])(pRatio20Uv.Clone());
                        break;
                    case "0.5X":
                        verScale = (String[])(pRatio50.Clone());
                        verUiScale = (string[])(pRatio50Uv.Clone());
                        break;
                    case "1X":
                        verScale = (String[])(pRatio100.Clone());
                        verUiScale = (string[])(pRatio1V.Clone());
                        break;
                    case "2X":
                        verScale = (String[])(pRatio200.Clone());
                        verUiScale = (string[])(pRatio2V.Clone());
                        break;
                    case "5X":
                        verScale = (String[])(pRatio500.Clone());
                        verUiScale = (string[])(pRatio5V.Clone()); ;
                        break;
                    case "10X":
                        verScale = (String[])(pRatio1000.Clone());
                        verUiScale = (string[])(pRatio10V.Clone()); ;
                        break;
                    case "20X":
                        verScale = (String[])(pRatio2000.Clone());
                        verUiScale = (string[])(pRatio20V.Clone());
                        break;
                    case "50X":
                        verScale = (String[])(pRatio5000.Clone());
                        verUiScale = (string[])(pRatio50V.Clone());
                        break;
                    case "100X":
                        verScale = (String[])(pRatio10000.Clone());
                        verUiScale = (string[])(pRatio100V.Clone());
                        break;
                    case "200X":
                        verScale = (String[])(pRatio20000.Clone());
                        verUiScale = (string[])(pRatio200V.Clone());
                        break;
                    case "500X":
                        verScale = (String[])(pRatio50000.Clone());
                        verUiScale = (string[])(pRatio500V.Clone()); ;
                        break;
                    case "1000X":
                        verScale = (String[])(pRatio100000.Clone());
                        verUiScale = (string[])(pRatio1KV.Clone()); ;
                        break;
                    case "2000X":
                        verScale = (String[])(pRatio200000.Clone());
                        verUiScale = (string[])(pRatio2KV.Clone()); ;
                        break;
                    case "5000X":
                        verScale = (String[])(pRatio500000.Clone());
                        verUiScale = (string[])(pRatio5KV.Clone()); ;
                        break;
                    case "10000X":
                        verScale = (String[])(pRatio1000000.Clone());
                        verUiScale = (string[])(pRatio10KV.Clone());
                        break;
                    case "20000X":
                        verScale = (String[])(pRatio2000000.Clone());
                        verUiScale = (string[])(pRatio20KV.Clone());
                        break;
                    case "50000X":
                        verScale = (String[])(pRatio5000000.Clone());
                        verUiScale = (string[])(pRatio50KV.Clone());
                        break;

                }

            }
            else if (imp == "OMEG" || imp == "1MΩ")
            {
                // This branch has no preset, so an unmatched ratio returns the empty arrays set at
                // the start of the method.
                switch (ratio)
                {
                    // Thirteen-entry tables: ratio 0.01 gives "0.00001" … "0.1" with labels "10uV"
                    // … "100mV".
                    case "0.01":
                        verScale = (String[])(pRatio2.Clone());
                        verUiScale = (string[])(pRatio1mV.Clone());
                        break;
                    case "0.02":
                        verScale = (String[])(pRatio2x.Clone());
                        verUiScale = (string[])(pRatio2mV.Clone());
                        break;
                    case "0.05":
                        verScale = (String[])(pRatio11.Clone());
                        verUiScale = (string[])(pRatio5mV.Clone());
                        break;
                    case "0.1":
                        verScale = (String[])(pRatio21.Clone());
                        verUiScale = (string[])(pRatio10mV.Clone());
                        break;
                    case "0.2":
                        verScale = (String[])(pRatio21x.Clone());
                        verUiScale = (string[])(pRatio20Mv.Clone());
                        break;
                    case "0.5":
                        verScale = (String[])(pRatio51.Clone());
                        verUiScale = (string[])(pRatio50Mv.Clone());
                        break;

                    // Ratio "1" gives pRatio101, which is 0.001 … 1 plus "2", "5" and "10", with
                    // labels "1mV" … "10V".
                    case "1":
                        verScale = (String[])(pRatio101.Clone());
                        verUiScale = (string[])(pRatio1VMv.Clone());
                        break;
                    case "2":
                        verScale = (String[])(pRatio201.Clone());
                        verUiScale = (string[])(pRatio2VMv.Clone());
                        break;
                    case "5":
                        verScale = (String[])(pRatio501.Clone());
                        verUiScale = (string[])(pRatio5VMv.Clone());
                        break;
                    case "10":
                        verScale = (String[])(pRatio1001.Clone());
                        verUiScale = (string[])(pRatio10VMv.Clone());
                        break;
                    case "20":
                        verScale = (String[])(pRatio2001.Clone());
                        verUiScale = (string[])(pRatio20VMv.Clone());
                        break;
                    case "50":
                        verScale = (String[])(pRatio5001.Clone());
                        verUiScale = (string[])(pRatio50VMv.Clone());
                        break;
                    case "100":
                        verScale = (String[])(pRatio10001.Clone());
                        verUiScale = (string[])(pRatio100VMv.Clone());
                        break;
                    case "200":
                        verScale = (String[])(pRatio20001.Clone());
                        verUiScale = (string[])(pRatio200VMv.Clone());
                        break;
                    case "500":
                        verScale = (String[])(pRatio50001.Clone());
                        verUiScale = (string[])(pRatio500VMv.Clone());
                        break;
                    case "1000":
                        verScale = (String[])(pRatio100001.Clone());
                        verUiScale = (string[])(pRatio1KVMv.Clone());
                        break;
                    case "2000":
                        verScale = (String[])(pRatio200001.Clone());
                        verUiScale = (string[])(pRatio2KVMv.Clone());
                        break;
                    case "5000":
                        verScale = (String[])(pRatio500001.Clone());
                        verUiScale = (string[])(pRatio5KVMv.Clone());
                        break;
                    case "10000":
                        verScale = (String[])(pRatio1000001.Clone());
                        verUiScale = (string[])(pRatio10KVMv.Clone());
                        break;
                    case "20000":
                        verScale = (String[])(pRatio2000001.Clone());
                        verUiScale = (string[])(pRatio20KVMv.Clone());
                        break;
                    // At ratio 50000 the extended tables end at "500000" and "500000V".
                    case "50000":
                        verScale = (String[])(pRatio5000001.Clone());
                        verUiScale = (string[])(pRatio50KVMv.Clone());
                        break;

                    // Same mapping as the plain-number cases above, spelled with the "X" suffix.
                    case "0.01X":
                        verScale = (String[])(pRatio2.Clone());
                        verUiScale = (string[])(pRatio1mV.Clone());
                        break;
                    case "0.02X":
                        verScale = (String[])(pRatio2x.Clone());
                        verUiScale = (string[])(pRatio2mV.Clone());
                        break;
                    case "0.05X":
                        verScale = (String[])(pRatio11.Clone());
                        verUiScale = (string[])(pRatio5mV.Clone());
                        break;
                    case "0.1X":
                        verScale = (String[])(pRatio21.Clone());
                        verUiScale = (string[])(pRatio10mV.Clone());
                        break;
                    case "0.2X":
                        verScale = (String[])(pRatio21x.Clone());
                        verUiScale = (string[])(pRatio20Mv.Clone());
                        break;
                    case "0.5X":
                        verScale = (String[])(pRatio51.Clone());
                        verUiScale = (string[])(pRatio50Mv.Clone());
                        break;

                    case "1X":
                        verScale = (String[])(pRatio101.Clone());
                        verUiScale = (string[])(pRatio1VMv.Clone());
                        break;
                    case "2X":
                        verScale = (String[])(pRatio201.Clone());
                        verUiScale = (string[])(pRatio2VMv.Clone());
                        break;
                    case "5X":
                        verScale = (String[])(pRatio501.Clone());
                        verUiScale = (string[])(pRatio5VMv.Clone());
                        break;
                    // For example, "10X" gives pRatio1001 ("0.010" … "100") with labels "10mV" …
                    // "100V".
                    case "10X":
                        verScale = (String[])(pRatio1001.Clone());
                        verUiScale = (string[])(pRatio10VMv.Clone());
                        break;
                    case "20X":
                        verScale = (String[])(pRatio2001.Clone());
                        verUiScale = (string[])(pRatio20VMv.Clone());
                        break;
                    case "50X":
                        verScale = (String[])(pRatio5001.Clone());
                        verUiScale = (string[])(pRatio50VMv.Clone());
                        break;
                    case "100X":
                        verScale = (String[])(pRatio10001.Clone());
                        verUiScale = (string[])(pRatio100VMv.Clone());
                        break;
                    case "200X":
                        verScale = (String[])(pRatio20001.Clone());
                        verUiScale = (string[])(pRatio200VMv.Clone());
                        break;
                    case "500X":
                        verScale = (String[])(pRatio50001.Clone());
                        verUiScale = (string[])(pRatio500VMv.Clone());
                        break;
                    case "1000X":
                        verScale = (String[])(pRatio100001.Clone());
                        verUiScale = (string[])(pRatio1KVMv.Clone());
                        break;
                    case "2000X":
                        verScale = (String[])(pRatio200001.Clone());
                        verUiScale = (string[])(pRatio2KVMv.Clone());
                        break;
                    case "5000X":
                        verScale = (String[])(pRatio500001.Clone());
                        verUiScale = (string[])(pRatio5KVMv.Clone());
                        break;
                    case "10000X":
                        verScale = (String[])(pRatio1000001.Clone());
                        verUiScale = (string[])(pRatio10KVMv.Clone());
                        break;
                    case "20000X":
                        verScale = (String[])(pRatio2000001.Clone());
                        verUiScale = (string[])(pRatio20KVMv.Clone());
                        break;
                    case "50000X":
                        verScale = (String[])(pRatio5000001.Clone());
                        verUiScale = (string[])(pRatio50KVMv.Clone());
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the default-settings command, shows a status line, and disables the button until a
        /// pool task re-enables it.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Unlike Auto and Run/Stop, here the command is sent before the status text is set.
            SetDSProperty("DS_DEFAULT");
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Clear");

            }));
            // The pool task has no delay. Its Invoke has to wait for the UI thread, which is busy
            // in this handler, so the button cannot come back before this handler returns and the
            // message loop picks up the queued call.
            ClearButton.Enabled = false;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    ClearButton.Enabled = true;
                }));
            });
        }
        /// <summary>
        /// Cycles the button caption and sends it as the run state: "Run/Stop" becomes "RUN", "RUN"
        /// becomes "STOP", and "STOP" becomes "RUN".
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {

            String s = RunStopButton.Text;

            // On an empty caption nothing is sent, no status is shown and the button is not
            // disabled.
            if (s == "")
                return;
            // Any caption other than these three passes through unchanged and is sent as is with
            // the colon prefix.
            if (s == "Run/Stop")
                s = "RUN";
            else if (s == "RUN")
                s = "STOP";
            else if (s == "STOP")
                s = "RUN";

            // For example, caption "RUN" becomes s = "STOP", and the value sent is ":STOP".
            String strValue = ":" + s;
            // The caption now shows the state just requested, so the next press sends the opposite
            // one.
            RunStopButton.Text = s;
            SetDSProperty("DS_RUNSTATE", strValue);
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置" + s);

            }));

            // Same brief lock-out as ClearButton_Click: re-enabled once this handler returns and
            // the queued Invoke runs.
            RunStopButton.Enabled = false;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    RunStopButton.Enabled = true;
                }));
            });



        }
        /// <summary>
        /// Sends DS_SINGEL with the same status line and lock-out pattern as ClearButton_Click.
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_SINGEL");
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Single");

            }));
            SingleButton.Enabled = false;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    SingleButton.Enabled = true;
                }));
            });
        }
        #region 单独控件事件//////////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 水平时基变化
        /// </summary>
        void HorTimeBaseChange(Object sender, EventArgs args)
        {
            // Only slot 0 of the per-channel control arrays is handled here.
            int count = 0;
            // The sender check ties this handler to combo box 0. EventStatusEnable must be exactly
            // 1; otherwise the change is ignored, with no command and no status.
            if (sender == this.UI_horTimeBaseComboBox[count] && EventStatusEnable == 1)//时基设置
            {
                String[] endti, uiendti;
                // endti supplies the value sent to the instrument for the chosen entry.
                GetHorScaleTimeBase(out endti, out uiendti);
                // SelectedIndex indexes endti directly, so endti must list the time bases in the
                // same order as the combo items.
                int index = UI_horTimeBaseComboBox[count].SelectedIndex;
                CurrHorTimeBaseComBox[count] = (String)UI_horTimeBaseComboBox[count].SelectedItem;
                SetDSProperty("DS_HOR_SCALe", endti[index]);
                // The status line shows the combo item's caption, not the endti value that was
                // sent.
                RefreshStatusText("设置【水平时基】为" + UI_horTimeBaseComboBox[count].Items[index].ToString());
                #region //右侧水平偏移和范围的刷新
                // The offset controls are rebuilt from the new time-base index before the offset
                // display for the same channel is refreshed.
                HorScaleChangeRefreshHorOffsetUIControls(count, index);
                HorScaleChangeRefreshUIHorOffset(count);
                #endregion
            }
        }
        /// <summary>
        /// 水平偏移滑轮事件
        /// </summary>
        void HorTimeBaseKnobMouseWheelChange(Object sender, MouseEventArgs args)
        {
            // For the offset knob, each accepted wheel notch moves CurrHorRollValue[0] by one knob
            // step, clamps it to the knob's range and sends it.
            int count = 0;
            if (sender == this.UI_horTimeBaseOffsetlbKnob[0] && EventStatusEnable == 1)
            {
                // The first wheel event only arms the throttle by storing 1 in the timestamp; it
                // does not move the offset.
                if (TimeOffsetrefreshtimestamp == 0)
                {
                    TimeOffsetrefreshtimestamp = 1;
                }
                else
                {
                    // Later events are dropped when fewer than 100 timestamp units have passed
                    // since the last accepted one. Right after arming, the stored 1 lets the next
                    // event through.
                    if (InstrumentCovert.GetTimestamp() - TimeOffsetrefreshtimestamp < 100)
                        return;
                    TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();
                    // Tag 1 records that the wheel changed the offset, so Hor_IbKnob_MouseLeave
                    // sends the value again when the pointer leaves.
                    UI_horTimeBaseOffsetlbKnob[count].Tag = 1;
                    // A positive Delta lowers the offset and a negative one raises it, always by
                    // one StepValue whatever Delta's size.
                    if (args.Delta > 0)
                    {
                        CurrHorRollValue[count] -= (float)UI_horTimeBaseOffsetlbKnob[count].StepValue;
                    }
                    else
                    {
                        CurrHorRollValue[count] += (float)UI_horTimeBaseOffsetlbKnob[count].StepValue;
                    }
                    // Clamping example: with MaxValue 5, a current value of 4.9 and StepValue 0.5,
                    // the step gives 5.4, which is set back to 5.
                    if (CurrHorRollValue[count] >= UI_horTimeBaseOffsetlbKnob[count].MaxValue)
                    {
                        CurrHorRollValue[count] = (float)UI_horTimeBaseOffsetlbKnob[count].MaxValue;
                    }
                    if (CurrHorRollValue[count] <= UI_horTimeBaseOffsetlbKnob[count].MinValue)
                    {
                        CurrHorRollValue[count] = (float)UI_horTimeBaseOffsetlbKnob[count].MinValue;
                    }
                    // s1 is the unit-formatted text for the text box and status line; s2 is the
                    // plain number sent to the instrument.
                    string s1 = InstrumentCovert.MeasDataToG3Unit((double)CurrHorRollValue[count], "s");
                    // "G4" keeps at most four significant digits, so 1.23456 is sent as "1.235".
                    string s2 = CurrHorRollValue[count].ToString("G4");
                    UI_horOffsetTextBox[count].Text = s1;
                    SetDSProperty("DS_HOR_OFFSET", s2);
                    RefreshStatusText("设置【水平偏移】为" + s1);
                }
            }
        }
        /// <summary>
        /// 改变旋转
        /// </summary>
        private void Hor_IbKnob_KnobChangeValue(object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }
        /// <summary>
        /// Requests the horizontal offset each time the pointer enters the knob; unlike the wheel
        /// handler, this is not gated on EventStatusEnable.
        /// </summary>
        private void Hor_IbKnob_MouseEnter(object sender, EventArgs e)
        {
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }
        /// <summary>
        /// Resends the offset only if the wheel handler set Tag to 1 during this hover, then clears
        /// the flag, so a plain hover sends nothing.
        /// </summary>
        private void Hor_IbKnob_MouseLeave(object sender, EventArgs e)
        {
            int count = 0;
            // Convert.ToInt16 turns a null Tag into 0, which counts as "not changed".
            int enable = Convert.ToInt16(UI_horTimeBaseOffsetlbKnob[count].Tag);
            if (enable == 1)
            {
                // The flag is cleared first, so a later leave with no wheel activity in between
                // does not resend.
                UI_horTimeBaseOffsetlbKnob[count].Tag = 0;
                // Sends the same text and value as the last accepted wheel step, using the same
                // formatting and command.
                string s1 = InstrumentCovert.MeasDataToG3Unit((double)CurrHorRollValue[count], "s");
                string s2 = CurrHorRollValue[count].ToString("G4");
                UI_horOffsetTextBox[count].Text = s1;
                SetDSProperty("DS_HOR_OFFSET", s2);
                RefreshStatusText("设置【水平偏移】为" + s1);
            }
        }
        #endregion
    }


}

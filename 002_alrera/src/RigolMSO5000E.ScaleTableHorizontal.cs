/*
 * Turns an input-impedance setting and a probe ratio into matching lists of vertical scale values
 * and display labels, and handles the Auto, Clear, Run/Stop and Single buttons and the horizontal
 * time-base and offset controls of the oscilloscope form. The Auto button sends the auto command,
 * then asks for the system error state, and only refreshes the vertical channels and time base if
 * the reply reports "ok". The horizontal handlers work on index 0 of the per-channel control
 * arrays. They read the numeric value that matches the selected label, send it with SetDSProperty,
 * and then update the dependent offset controls. The knob wheel handler and the MouseLeave handler
 * share CurrHorRollValue and the knob's Tag flag, so the last wheel position is sent again when
 * the pointer leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using eboxcore.util;
using eboxcore.model;
using eboxsocket.tcp;
using eboxsocket;
using alrera.protocol;
using LBSoft.IndustrialCtrls.Knobs;

namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        #region 共有变量设置

        #region 设置窗体初始变量
        /// <summary>
        /// Picks one pair of tables from impedance and ratio and returns copies through the out
        /// parameters. verScale holds numeric strings and verUiScale holds unit-suffixed labels,
        /// and both are indexed alike, so position k in one describes the same step as position k
        /// in the other. 50Ω tables have ten steps and 1MΩ tables have thirteen. Each table is the
        /// 1X table scaled by the ratio. For example, with ratio 10 the 50Ω list runs from 0.001×10
        /// = "0.010" up to 1×10 = "10".
        /// </summary>
        private void ImpChangeRefreshScale(string imp,string ratio,out string[] verScale,out string[] verUiScale)
        {
            // Empty arrays are the result when the impedance string matches neither branch, so
            // callers must handle a zero-length list.
            verScale = new string[] { };
            verUiScale = new string[] { };
            //和探头档相对应的 50欧 scale全集（用于窗口内部的比较，和mso5000的通道数量没有关系）
            string[] scale50_0_01 = new string[] { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002",
                "0.0005", "0.001", "0.002", "0.005", "0.01" };
            // Each 1MΩ table repeats the ten entries of its 50Ω partner and appends three larger
            // steps in the same 1-2-5 or doubled pattern. For the 0.01 ratio these extra steps are
            // 0.02, 0.05 and 0.1.
            string[] scale1M_0_01 = new string[] { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002",
                "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" };
            // Ratio 0.02 scales the 1X table by 0.02: 0.001 becomes "0.00002" and 1 becomes
            // "0.02". The 1-2-5 sequence turns into 2-4-10 because each member was doubled.
            string[] scale50_0_02 = new string[] { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004",
                "0.0010", "0.002", "0.004", "0.01", "0.02" };
            string[] scale1M_0_02 = new string[] { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004",
                "0.0010", "0.002", "0.004", "0.01", "0.02", "0.04", "0.1", "0.2" };
            string[] scale50_0_05 = new string[] { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010",
                "0.0025", "0.005", "0.01", "0.025", "0.05" };
            string[] scale1M_0_05 = new string[] { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010",
                "0.0025", "0.005", "0.01", "0.025", "0.05", "0.1", "0.25", "0.5" };
            string[] scale50_0_1 = new string[] { "0.0001", "0.0002", "0.0005", "0.001", "0.002",
                "0.005", "0.01", "0.02", "0.05", "0.1" };
            string[] scale1M_0_1 = new string[] { "0.0001", "0.0002", "0.0005", "0.001", "0.002",
                "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" };
            string[] scale50_0_2 = new string[] { "0.0002", "0.0004", "0.0010", "0.002", "0.004",
                "0.010", "0.02", "0.04", "0.1", "0.2" };
            string[] scale1M_0_2 = new string[] { "0.0002", "0.0004", "0.0010", "0.002", "0.004",
                "0.010", "0.02", "0.04", "0.1", "0.2", "0.4", "1", "2" };
            string[] scale50_0_5 = new string[] { "0.0005", "0.0010", "0.0025", "0.005", "0.010",
                "0.025", "0.05", "0.1", "0.25", "0.5" };
            string[] scale1M_0_5 = new string[] { "0.0005", "0.0010", "0.0025", "0.005", "0.010",
                "0.025", "0.05", "0.1", "0.25", "0.5", "1", "2.5", "5.0" };
            string[] scale50_1 = new string[] { "0.001", "0.002", "0.005", "0.01", "0.02",
                "0.05", "0.1", "0.2", "0.5", "1" };
            string[] scale1M_1 = new string[] { "0.001", "0.002", "0.005", "0.01", "0.02",
                "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10" };
            string[] scale50_2 = new string[] { "0.002", "0.004", "0.010", "0.02", "0.04",
                "0.10", "0.2", "0.4", "1.0", "2" };
            string[] scale1M_2 = new string[] { "0.002", "0.004", "0.010", "0.02", "0.04",
                "0.10", "0.2", "0.4", "1.0", "2", "4", "10", "20" };
            string[] scale50_5 = new string[] { "0.005", "0.010", "0.025", "0.05", "0.10",
                "0.25", "0.5", "1.0", "2.5", "5" };
            string[] scale1M_5 = new string[] { "0.005", "0.010", "0.025", "0.05", "0.10",
                "0.25", "0.5", "1.0", "2.5", "5", "10", "25", "50" };
            string[] scale50_10 = new string[] { "0.010", "0.020", "0.050", "0.10", "0.20",
                "0.50", "1.0", "2.0", "5.0", "10" };
            string[] scale1M_10 = new string[] { "0.010", "0.020", "0.050", "0.10", "0.20",
                "0.50", "1.0", "2.0", "5.0", "10", "20", "50", "100" };
            string[] scale50_20 = new string[] { "0.020", "0.040", "0.100", "0.20", "0.40",
                "1.00", "2.00", "4.00", "10", "20" };
            string[] scale1M_20 = new string[] { "0.020", "0.040", "0.100", "0.20", "0.40",
                "1.00", "2.00", "4.00", "10", "20", "40", "100", "200" };
            string[] scale50_50 = new string[] { "0.050", "0.100", "0.250", "0.50", "1.00",
                "2.50", "5.00", "10", "25", "50" };
            string[] scale1M_50 = new string[] { "0.050", "0.100", "0.250", "0.50", "1.00",
                "2.50", "5.00", "10", "25", "50", "100", "250", "500" };
            string[] scale50_100 = new string[] { "0.100", "0.200", "0.500", "1.00", "2.00",
                "5.00", "10.0", "20.0", "50", "100" };
            string[] scale1M_100 = new string[] { "0.100", "0.200", "0.500", "1.00", "2.00",
                "5.00", "10.0", "20.0", "50", "100", "200", "500", "1000" };
            string[] scale50_200 = new string[] { "0.200", "0.400", "1.000", "2.00", "4.00",
                "10.0", "20.0", "40.0", "100", "200" };
            string[] scale1M_200 = new string[] { "0.200", "0.400", "1.000", "2.00", "4.00",
                "10.0", "20.0", "40.0", "100", "200", "400", "1000", "2000" };
            string[] scale50_500 = new string[] { "0.500", "1.000", "2.500", "5.00", "10.0",
                "25.0", "50.0", "100", "250", "500" };
            string[] scale1M_500 = new string[] { "0.500", "1.000", "2.500", "5.00", "10.0",
                "25.0", "50.0", "100", "250", "500", "1000", "2500", "5000" };
            string[] scale50_1000 = new string[] { "1.000", "2.000", "5.000", "10.0", "20.0",
                "50.0", "100", "200", "500", "1000" };
            string[] scale1M_1000 = new string[] { "1.000", "2.000", "5.000", "10.0", "20.0",
                "50.0", "100", "200", "500", "1000", "2000", "5000", "10000" };
            string[] scale50_2000 = new string[] { "2.000", "4.000", "10.00", "20.0", "40.0",
                "100", "200", "400", "1000", "2000" };
            string[] scale1M_2000 = new string[] { "2.000", "4.000", "10.00", "20.0", "40.0",
                "100", "200", "400", "1000", "2000", "4000", "10000", "20000" };
            string[] scale50_5000 = new string[] { "5.000", "10.00", "25.00", "50.00", "100",
                "250", "500", "1000", "2500", "5000" };
            string[] scale1M_5000 = new string[] { "5.000", "10.00", "25.00", "50.00", "100",
                "250", "500", "1000", "2500", "5000", "10000", "25000", "50000" };
            string[] scale50_10000 = new string[] { "10.00", "20.00", "50.00", "100", "200",
                "500", "1000", "2000", "5000", "10000" };
            string[] scale1M_10000 = new string[] { "10.00", "20.00", "50.00", "100", "200",
                "500", "1000", "2000", "5000", "10000", "20000", "50000", "100000" };
            string[] scale50_20000 = new string[] { "20.00", "40.00", "100.0", "200.0", "400",
                "1000", "2000", "4000", "10000", "20000" };
            string[] scale1M_20000 = new string[] { "20.00", "40.00", "100.0", "200.0", "400",
                "1000", "2000", "4000", "10000", "20000", "40000", "100000", "200000" };
            string[] scale50_50000 = new string[] { "50.00", "100.0", "250.0", "500.0", "1000",
                "2500", "5000", "10000", "25000", "50000" };
            string[] scale1M_50000 = new string[] { "50.00", "100.0", "250.0", "500.0", "1000",
                "2500", "5000", "10000", "25000", "50000", "100000", "250000", "500000" };
            // Label tables mirror the numeric tables index for index. For example,
            // uiScale50_0_01[6] is "1mV" and scale50_0_01[6] is "0.001", so a combo box filled
            // from one list can look up the other by SelectedIndex.
            string[] uiScale50_0_01 = new string[] { "10uV", "20uV", "50uV", "100uV", "200uV",
                "500uV", "1mV", "2mV", "5mV", "10mV" };
            string[] uiScale1M_0_01 = new string[] { "10uV", "20uV", "50uV", "100uV", "200uV",
                "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };
            string[] uiScale50_0_02 = new string[] { "20uV", "40uV", "100uV", "200uV", "400uV",
                "1mV", "2mV", "4mV", "10mV", "20mV" };
            string[] uiScale1M_0_02 = new string[] { "20uV", "40uV", "100uV", "200uV", "400uV",
                "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };
            string[] uiScale50_0_05 = new string[] { "50uV", "100uV", "250uV", "500uV", "1mV",
                "2.5mV", "5mV", "10mV", "25mV", "50mV" };
            string[] uiScale1M_0_05 = new string[] { "50uV", "100uV", "250uV", "500uV", "1mV",
                "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" };
            string[] uiScale50_0_1 = new string[] { "100uV", "200uV", "500uV", "1mV",
                "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };
            string[] uiScale1M_0_1 = new string[] { "100uV", "200uV", "500uV", "1mV",
                "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" };
            string[] uiScale50_0_2 = new string[] { "200uV", "400uV", "1mV", "2mV",
                "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };
            string[] uiScale1M_0_2 = new string[] { "200uV", "400uV", "1mV", "2mV",
                "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" };
            string[] uiScale50_0_5 = new string[] { "500uV", "1mV", "2.5mV", "5mV", "10mV",
                "25mV", "50mV", "100mV", "250mV", "500mV" };
            string[] uiScale1M_0_5 = new string[] { "500uV", "1mV", "2.5mV", "5mV", "10mV",
                "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V" };
            string[] uiScale50_1 = new string[] { "1mV", "2mV", "5mV", "10mV", "20mV",
                "50mV", "100mV", "200mV", "500mV", "1V" };
            string[] uiScale1M_1 = new string[] { "1mV", "2mV", "5mV", "10mV", "20mV",
                "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" };
            string[] uiScale50_2 = new string[] { "2mV", "4mV", "10mV", "20mV", "40mV",
                "100mV", "200mV", "400mV", "1V", "2V" };
            string[] uiScale1M_2 = new string[] { "2mV", "4mV", "10mV", "20mV", "40mV",
                "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" };
            string[] uiScale50_5 = new string[] { "5mV", "10mV", "25mV", "50mV", "100mV",
                "250mV", "500mV", "1V", "2.5V", "5V" };
            string[] uiScale1M_5 = new string[] { "5mV", "10mV", "25mV", "50mV", "100mV",
                "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" };
            string[] uiScale50_10 = new string[] { "10mV", "20mV", "50mV", "100mV", "200mV",
                "500mV", "1V", "2V", "5.V", "10V" };
            string[] uiScale1M_10 = new string[] { "10mV", "20mV", "50mV", "100mV", "200mV",
                "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" };
            string[] uiScale50_20 = new string[] { "20mV", "40mV", "100mV", "200mV", "400mV",
                "1V", "2V", "4V", "10V", "20V" };
            string[] uiScale1M_20 = new string[] { "20mV", "40mV", "100mV", "200mV", "400mV",
                "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" };
            string[] uiScale50_50 = new string[] { "50mV", "100mV", "250mV", "500mV", "1V",
                "2.5V", "5V", "10V", "25V", "50V" };
            string[] uiScale1M_50 = new string[] { "50mV", "100mV", "250mV", "500mV", "1V",
                "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" };
            string[] uiScale50_100 = new string[] { "100mV", "200mV", "500mV", "1V",
                "2V", "5V", "10V", "20V", "50V", "100V" };
            string[] uiScale1M_100 = new string[] { "100mV", "200mV", "500mV", "1V",
                "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" };
            string[] uiScale50_200 = new string[] { "200mV", "400mV", "1V", "2V", "4V",
                "10V", "20V", "40V", "100V", "200V" };
            string[] uiScale1M_200 = new string[] { "200mV", "400mV", "1V", "2V", "4V",
                "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" };
            string[] uiScale50_500 = new string[] { "500mV", "1V", "2.5V", "5V", "10V",
                "25V", "50V", "100V", "250V", "500V" };
            string[] uiScale1M_500 = new string[] { "500mV", "1V", "2.5V", "5V", "10V",
                "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" };
            string[] uiScale50_1000 = new string[] { "1V", "2V", "5V", "10V", "20V", "50V",
                "100V", "200V", "500V", "1000V" };
            string[] uiScale1M_1000 = new string[] { "1V", "2V", "5V", "10V", "20V", "50V",
                "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" };
            string[] uiScale50_2000 = new string[] { "2V", "4V", "10V", "20V", "40V", "100V",
                "200V", "400V", "1000V", "2000V" };
            string[] uiScale1M_2000 = new string[] { "2V", "4V", "10V", "20V", "40V", "100V",
                "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" };
            string[] uiScale50_5000 = new string[] { "5V", "10V", "25V", "50V", "100V",
                "250V", "500V", "1000V", "2500V", "5000V" };
            string[] uiScale1M_5000 = new string[] { "5V", "10V", "25V", "50V", "100V",
                "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" };
            string[] uiScale50_10000 = new string[] { "10V", "20V", "50V", "100V", "200V",
                "500V", "1000V", "2000V", "5000V", "10000V" };
            string[] uiScale1M_10000 = new string[] { "10V", "20V", "50V", "100V", "200V",
                "500V", "1000V", "2000V", "5000V", "10000V", "20000V", "50000V", "100000V" };
            string[] uiScale50_20000 = new string[] { "20V", "40V", "100V", "200V", "400V",
                "1000V", "2000V", "4000V", "10000V", "20000V" };
            string[] uiScale1M_20000 = new string[] { "20V", "40V", "100V", "200V", "400V",
                "1000V", "2000V", "4000V", "10000V", "20000V", "40000V", "100000V", "200000V" };
            string[] uiScale50_50000 = new string[] { "50V", "100V", "250V", "500V", "1000V",
                "2500V", "5000V", "10000V", "25000V", "50000V" };
            string[] uiScale1M_50000 = new string[] { "50V", "100V", "250V", "500V", "1000V",
                "2500V", "5000V", "10000V", "25000V", "50000V", "100000V", "250000V", "500000V" };

            ////当探针档的键发生变化时


            if (imp=="FIFT"||imp=="FIFTy"||imp=="50Ω")
            {
                // Preloading the 1X tables means that a 50Ω call with an unrecognised ratio still
                // returns the ten-step 1X lists and not empty arrays.
                verScale = (string[])scale50_1.Clone();
                verUiScale = (string[])uiScale50_1.Clone();
                // Each ratio is matched both bare and with an "X" suffix, so "10" and "10X" select
                // the same tables. Any other spelling, such as "10x", falls to default.
                switch (ratio)
                {
                    case "0.01":
                    case "0.01X":
                        // Clone gives the caller an array object of its own, separate from the
                        // local table.
                        verScale = (string[])scale50_0_01.Clone();
                        verUiScale = (string[])uiScale50_0_01.Clone();
                        break;
                    case "0.02":
                    case "0.02X":
                        verScale = (string[])scale50_0_02.Clone();
                        verUiScale = (string[])uiScale50_0_02.Clone();
                        break;
                    case "0.05":
                    case "0.05X":
                        verScale = (string[])scale50_0_05.Clone();
                        verUiScale = (string[])uiScale50_0_05.Clone();
                        break;
                    case "0.1":
                    case "0.1X":
                        verScale = (string[])scale50_0_1.Clone();
                        verUiScale = (string[])uiScale50_0_1.Clone();
                        break;
                    case "0.2":
                    case "0.2X":
                        verScale = (string[])scale50_0_2.Clone();
                        verUiScale = (string[])uiScale50_0_2.Clone();
                        break;
                    case "0.5":
                    case "0.5X":
                        verScale = (string[])scale50_0_5.Clone();
                        verUiScale = (string[])uiScale50_0_5.Clone();
                        break;
                    case "1":
                    case "1X":
                        verScale = (string[])scale50_1.Clone();
                        verUiScale = (string[])uiScale50_1.Clone();
                        break;
                    case "2":
                    case "2X":
                        verScale = (string[])scale50_2.Clone();
                        verUiScale = (string[])uiScale50_2.Clone();
                        break;
                    case "5":
                    case "5X":
                        verScale = (string[])scale50_5.Clone();
                        verUiScale = (string[])uiScale50_5.Clone();
                        break;
                    case "10":
                    case "10X":
                        verScale = (string[])scale50_10.Clone();
                        verUiScale = (string[])uiScale50_10.Clone();
                        break;
                    case "20":
                    case "20X":
                        verScale = (string[])scale50_20.Clone();
                        verUiScale = (string[])uiScale50_20.Clone();
                        break;
                    case "50":
                    case "50X":
                        verScale = (string[])scale50_50.Clone();
                        verUiScale = (string[])uiScale50_50.Clone();
                        break;
                    case "100":
                    case "100X":
                        verScale = (string[])scale50_100.Clone();
                        verUiScale = (string[])uiScale50_100.Clone();
                        break;
                    case "200":
                    case "200X":
                        verScale = (string[])scale50_200.Clone();
                        verUiScale = (string[])uiScale50_200.Clone();
                        break;
                    case "500":
                    case "500X":
                        verScale = (string[])scale50_500.Clone();
                        verUiScale = (string[])uiScale50_500.Clone();
                        break;
                    case "1000":
                    case "1000X":
                        verScale = (string[])scale50_1000.Clone();
                        verUiScale = (string[])uiScale50_1000.Clone();
                        break;
                    case "2000":
                    case "2000X":
                        verScale = (string[])scale50_2000.Clone();
                        verUiScale = (string[])uiScale50_2000.Clone();
                        break;
                    case "5000":
                    case "5000X":
                        verScale = (string[])scale50_5000.Clone();
                        verUiScale = (string[])uiScale50_5000.Clone();
                        break;
                    case "10000":
                    case "10000X":
                        verScale = (string[])scale50_10000.Clone();
                        verUiScale = (string[])uiScale50_10000.Clone();
                        break;
                    case "20000":
                    case "20000X":
                        verScale = (string[])scale50_20000.Clone();
                        verUiScale = (string[])uiScale50_20000.Clone();
                        break;
                    case "50000":
                    case "50000X":
                        verScale = (string[])scale50_50000.Clone();
                        verUiScale = (string[])uiScale50_50000.Clone();
                        break;
                    // Leaving default empty keeps the 1X tables assigned before the switch.
                    default:
                        break;
                }
            }
            else if(imp=="OMEG"||imp=="1MΩ")
            {

                // Worked case: imp "1MΩ" with ratio "100X" selects scale1M_100. Its last entry is
                // "1000" with the label "1000V", which is 10 × 100.
                switch (ratio)
                {
                    case "0.01":
                    case "0.01X":
                        verScale = (string[])scale1M_0_01.Clone();
                        verUiScale = (string[])uiScale1M_0_01.Clone();
                        break;
                    case "0.02":
                    case "0.02X":
                        verScale = (string[])scale1M_0_02.Clone();
                        verUiScale = (string[])uiScale1M_0_02.Clone();
                        break;
                    case "0.05":
                    case "0.05X":
                        verScale = (string[])scale1M_0_05.Clone();
                        verUiScale = (string[])uiScale1M_0_05.Clone();
                        break;
                    case "0.1":
                    case "0.1X":
                        verScale = (string[])scale1M_0_1.Clone();
                        verUiScale = (string[])uiScale1M_0_1.Clone();
                        break;
                    case "0.2":
                    case "0.2X":
                        verScale = (string[])scale1M_0_2.Clone();
                        verUiScale = (string[])uiScale1M_0_2.Clone();
                        break;
                    case "0.5":
                    case "0.5X":
                        verScale = (string[])scale1M_0_5.Clone();
                        verUiScale = (string[])uiScale1M_0_5.Clone();
                        break;
                    case "1":
                    case "1X":
                        verScale = (string[])scale1M_1.Clone();
                        verUiScale = (string[])uiScale1M_1.Clone();
                        break;
                    case "2":
                    case "2X":
                        verScale = (string[])scale1M_2.Clone();
                        verUiScale = (string[])uiScale1M_2.Clone();
                        break;
                    case "5":
                    case "5X":
                        verScale = (string[])scale1M_5.Clone();
                        verUiScale = (string[])uiScale1M_5.Clone();
                        break;
                    case "10":
                    case "10X":
                        verScale = (string[])scale1M_10.Clone();
                        verUiScale = (string[])uiScale1M_10.Clone();
                        break;
                    case "20":
                    case "20X":
                        verScale = (string[])scale1M_20.Clone();
                        verUiScale = (string[])uiScale1M_20.Clone();
                        break;
                    case "50":
                    case "50X":
                        verScale = (string[])scale1M_50.Clone();
                        verUiScale = (string[])uiScale1M_50.Clone();
                        break;
                    case "100":
                    case "100X":
                        verScale = (string[])scale1M_100.Clone();
                        verUiScale = (string[])uiScale1M_100.Clone();
                        break;
                    case "200":
                    case "200X":
                        verScale = (string[])scale1M_200.Clone();
                        verUiScale = (string[])uiScale1M_200.Clone();
                        break;
                    case "500":
                    case "500X":
                        verScale = (string[])scale1M_500.Clone();
                        verUiScale = (string[])uiScale1M_500.Clone();
                        break;
                    case "1000":
                    case "1000X":
                        verScale = (string[])scale1M_1000.Clone();
                        verUiScale = (string[])uiScale1M_1000.Clone();
                        break;
                    case "2000":
                    case "2000X":
                        verScale = (string[])scale1M_2000.Clone();
                        verUiScale = (string[])uiScale1M_2000.Clone();
                        break;
                    case "5000":
                    case "5000X":
                        verScale = (string[])scale1M_5000.Clone();
                        verUiScale = (string[])uiScale1M_5000.Clone();
                        break;
                    case "10000":
                    case "10000X":
                        verScale = (string[])scale1M_10000.Clone();
                        verUiScale = (string[])uiScale1M_10000.Clone();
                        break;
                    case "20000":
                    case "20000X":
                        verScale = (string[])scale1M_20000.Clone();
                        verUiScale = (string[])uiScale1M_20000.Clone();
                        break;
                    case "50000":
                    case "50000X":
                        verScale = (string[])scale1M_50000.Clone();
                        verUiScale = (string[])uiScale1M_50000.Clone();
                        break;
                    // For 1MΩ this leaves verScale and verUiScale empty.
                    default:
                        break;
                }
            }
     
        }
        #endregion

        #endregion

        #region 按钮(auto/Runstop、single等)

        /// <summary>
        /// Sends the auto command, then queries the system error state and refreshes the vertical
        /// and horizontal settings once the reply is clean. Clicks are throttled to one accepted
        /// click per 2000 timestamp units.
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {
            // Nothing is sent while InstrumentCovert reports the ebox as not valid.
            if(!InstrumentCovert.CheckEboxVaild()){ return; }
            // The first click after start only moves AutoTimeStamp off zero. It sends nothing and
            // does not disable the button, so Auto acts from the second click onward.
            if (AutoTimeStamp == 0) { AutoTimeStamp = 1; }
            else
            {
                // A click that comes 2000 or fewer units after the last accepted one is dropped
                // without any feedback.
                if ((InstrumentCovert.GetTimestamp() - AutoTimeStamp) <= 2000) { return; }
                AutoTimeStamp = InstrumentCovert.GetTimestamp();
                // The button stays disabled until the response handler below re-enables it. That
                // keeps further Auto requests from overlapping with this one.
                AutoButton.Enabled = false;
                RefreshStatusText("设置AUTO");
                this.Invoke(new Action(() =>
                {
                    // Resetting the label to "Run/Stop" puts the Run/Stop cycle back at its start,
                    // so the next press there sends ":RUN".
                    RunStopButton.Text = "Run/Stop";
                }));
                // The auto command goes out first. The error query built next is a separate
                // message whose reply decides whether the form re-reads its settings.
                SetDSProperty("DS_AUTO");
                var reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id),
                        512, GetCmdObject("DS_GET_SYSERROE"), true);
                // This callback arrives off the UI thread, so every control change below goes
                // through Invoke. AutoButton is re-enabled when any response comes back, null
                // included. With no reply at all, the button stays disabled.
                reqMsg.Response += (resp) =>
                {
                    if (resp != null)
                    {
                        // The reply payload is MessagePack-encoded as a list of strings, one per
                        // command result.
                        var list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                        this.Invoke(new Action(() =>
                        {
                            AutoButton.Enabled = true;
                            for (var i = 0; i < list.Count(); i++)
                            {
                                // Each result is a semicolon-separated record. Fields 0, 1 and 3
                                // are read, so a record with fewer than four fields throws inside
                                // the UI-thread Invoke.
                                string[] strs = list[i].Split(';');
                                // The test is Contains, not equality, so any first field with a
                                // '0' character in it passes, for example "10" as well as "0".
                                if (strs[0].Contains("0"))
                                {
                                    // Upper-casing makes the "ERROR" check case-insensitive, so
                                    // "error" and "Error" also skip the record.
                                    if (!strs[3].ToUpper().Contains("ERROR"))
                                    {
                                        switch (strs[1])
                                        {
                                            case "DS_GET_SYSERROE":
                                                string errstr = "";
                                                string sence = InstrumentCovert.MeasDataToCheckError(strs[3], out errstr);
                                                // Only the exact result "ok" triggers the refresh.
                                                // errstr is filled by the call but not used here.
                                                // The vertical channels are refreshed before the
                                                // time base.
                                                if (sence == "ok")
                                                {
                                                    AutoChangeVerChannel();
                                                    AutoChangeHorTimeBase();
                                                }
                                                break;
                                        }
                                    }

                                }
                            }
                        }));
                    }
                    else
                    {
                        this.Invoke(new Action(() => { AutoButton.Enabled = true; }));
                    }
                };
                // The Response handler is attached before Send, so a reply that arrives right
                // after sending already has its handler in place.
                protocol.MessageContext.Instance.Send(reqMsg);
            }

        }

        /// <summary>
        /// Sends the clear command and briefly disables the button. No reply is awaited before it
        /// is re-enabled.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_CLEAR");
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Clear");
            }));
            ClearButton.Enabled = false;
            // The background task only marshals back to the UI thread through Invoke. The
            // re-enable runs once the UI thread is free, which is after this click handler
            // returns, so a second click can't be queued while the handler is still running.
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    ClearButton.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// Toggles acquisition by cycling the button text and sending the new state as a
        /// colon-prefixed parameter.
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {
            string buttontext = RunStopButton.Text;
            // An empty label does nothing: no command is sent and the button stays enabled.
            if (buttontext == "") return;
            // The cycle is "Run/Stop"→RUN, RUN→STOP, STOP→RUN. Any other label passes through
            // unchanged and is sent as it stands.
            if (buttontext == "Run/Stop") buttontext = "RUN";
            else if (buttontext == "RUN") buttontext = "STOP";
            else if (buttontext == "STOP") buttontext = "RUN";

            // Example: with the label "RUN", buttontext becomes "STOP" and the parameter sent is
            // ":STOP".
            var cmdpara = ":" + buttontext;
            RunStopButton.Text = buttontext;
            SetDSProperty("DS_RUNSTATE", cmdpara);

            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置" + buttontext);
            }));
            // The same Invoke round trip as in ClearButton_Click re-enables the button after this
            // handler finishes.
            RunStopButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    RunStopButton.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// Sends the single-trigger command and disables the button until the queued Invoke from
        /// the background task runs on the UI thread.
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            SetDSProperty("DS_SINGEL");
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Single");
            }));
            SingleButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    SingleButton.Enabled = true;
                }));
            });
        }
        #endregion

        #region 水平轴（TimeBase/Offset/preTriggerRoll）
        /// <summary>
        /// Handles a time-base combo box selection. It maps the chosen label to its numeric value,
        /// sends that value, then rebuilds the offset controls and the cursor readout, which depend
        /// on the time base.
        /// </summary>
        private void HorTimeBaseChange(object sender, EventArgs args)
        {
            int i = 0;
            // The sender must be the first time-base combo box, and EventStatusEnable must be 1.
            // Setting that flag to another value lets code change the combo box without this
            // handler sending a command back.
            if (sender == UI_horTimeBaseComboBox[i] && EventStatusEnable == 1)//修改水平通道时基
            {
                string[] verTimeScale = new string[] { };
                string[] verUiTimeScale = new string[] { };
                // GetHorScaleTimeBase supplies the numeric list and the label list. They must be
                // in the same order as the combo box items, because one index is used across both.
                GetHorScaleTimeBase(out verTimeScale, out verUiTimeScale);
                // SelectedIndex must be a valid position in verTimeScale. A value of -1, or a list
                // shorter than the combo box, throws at the lookup below.
                int ifoc = UI_horTimeBaseComboBox[i].SelectedIndex;
                // Keeping the selected label in CurrHorTimeBaseComBox gives other code the current
                // time base without reading the control.
                CurrHorTimeBaseComBox[i] = (string)UI_horTimeBaseComboBox[i].SelectedItem;

                // The instrument receives the numeric string, not the display label.
                SetDSProperty("DS_HOR_SCALe", verTimeScale[ifoc]);

                RefreshStatusText("设置【水平时基】为" + UI_horTimeBaseComboBox[i].Items[ifoc].ToString());
                // The offset controls are updated for the new index before the offset value itself
                // is refreshed. That order lets the offset refresh use ranges that already match
                // the new time base.
                HorScaleChangeRefreshHorOffsetUIControls(i, ifoc);

                //水平轴改变，水平轴初始值也会改变
                HorScaleChangeRefreshUIHorOffset(i);
                // Cursor measurements are recalculated last, after both the time base and the
                // offset have been updated.
                UpdateCursorMeasValue();
            }
        }

        /// <summary>
        /// Moves the horizontal offset by one knob step per accepted wheel event, clamps it to the
        /// knob's range, shows it with a unit, and sends it to the instrument at once.
        /// </summary>
        private void HorTimeBaseKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            int i = 0;
            // Only wheel events from the first offset knob count, and only while EventStatusEnable
            // is 1.
            if (sender == UI_horTimeBaseOffsetlbKnob[0] && EventStatusEnable == 1)//info:旋钮不修改预触发
            {
                // As with Auto, the first wheel event only arms TimeOffsetRefreshtimestamp and
                // changes nothing.
                if (TimeOffsetRefreshtimestamp == 0) { TimeOffsetRefreshtimestamp = 1; }
                else
                {
                    // Events less than 250 timestamp units after the last accepted one are
                    // dropped. Fast scrolling therefore moves the offset by fewer steps than the
                    // wheel produced.
                    if ((InstrumentCovert.GetTimestamp() - TimeOffsetRefreshtimestamp) < 250) { return; }
                    TimeOffsetRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    // A Tag of 1 marks that the wheel changed the offset. Hor_IbKnob_MouseLeave
                    // reads this flag to send the value once more.
                    UI_horTimeBaseOffsetlbKnob[i].Tag = 1;
                    // A positive Delta, wheel away from the user, lowers the offset, and a
                    // negative Delta raises it.
                    if (args.Delta > 0)
                    {
                        CurrHorRollValue[i] -= UI_horTimeBaseOffsetlbKnob[i].StepValue;
                    }
                    else
                    {
                        CurrHorRollValue[i] += UI_horTimeBaseOffsetlbKnob[i].StepValue;
                    }
                    // Clamping keeps the value within MinValue and MaxValue. Example: with
                    // MaxValue 0.01, a value of 0.0095 and a step of 0.001, the sum 0.0105 is held
                    // at 0.01.
                    if (CurrHorRollValue[i] >= UI_horTimeBaseOffsetlbKnob[i].MaxValue)
                    {
                        CurrHorRollValue[i] = (float)UI_horTimeBaseOffsetlbKnob[i].MaxValue;
                    }
                    if (CurrHorRollValue[i] <= UI_horTimeBaseOffsetlbKnob[i].MinValue)
                    {
                        CurrHorRollValue[i] = (float)UI_horTimeBaseOffsetlbKnob[i].MinValue;
                    }
                    // The text box shows the value from MeasDataToG3Unit with the unit "s". The
                    // instrument gets a plain "G4" string, so 0.0015 is sent as "0.0015".
                    var result = (InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[i], "s"));
                    var dstr = CurrHorRollValue[i].ToString("G4");
                    UI_horOffsetTextBox[i].Text = result;
                    SetDSProperty("DS_HOR_OFFSET", dstr);
                    RefreshStatusText("设置【水平偏移】为" + result);

                }
            }
        }

        private void Hor_IbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {
        }
        /// <summary>
        /// Entering the knob asks the instrument for its current horizontal offset with the
        /// parameter "1".
        /// </summary>
        private void Hor_IbKnob_MouseEnter(object sender, EventArgs e)
        {
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }
        /// <summary>
        /// When the pointer leaves the knob after a wheel change, the current offset is shown and
        /// sent again, and the flag is cleared so a later leave without scrolling sends nothing.
        /// </summary>
        private void Hor_IbKnob_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            // Convert.ToInt16 turns a null Tag into 0, so a knob that was never scrolled skips the
            // resend.
            int trigflag = Convert.ToInt16(UI_horTimeBaseOffsetlbKnob[i].Tag);
            if (trigflag == 1)
            {
                UI_horTimeBaseOffsetlbKnob[i].Tag = 0;
                // The same display and send steps as the wheel handler are used, so the text box
                // and the instrument both end on CurrHorRollValue[0].
                var result = (InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[i], "s"));
                var dstr = CurrHorRollValue[i].ToString("G4");
                UI_horOffsetTextBox[i].Text = result;
                SetDSProperty("DS_HOR_OFFSET", dstr);
                RefreshStatusText("设置【水平偏移】为" + result);
            }
        }
        #endregion

    }
}

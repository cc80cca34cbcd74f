/*
 * Supplies part of a Windows Forms control form: a lookup that turns an input-impedance name and a
 * ratio string into paired numeric and labelled voltage-step lists, handlers for the Auto, Clear,
 * Run/Stop and Single buttons, and handlers for the horizontal timebase selector and offset knob.
 * Each button handler sends a command through SetDSProperty, shows a status message and disables
 * its button until a pool-thread task marshals back through Invoke to re-enable it. The timebase
 * selector handler and the knob's wheel and click handlers act only when EventStatusEnable is 1,
 * and they work on index 0 of the horizontal UI arrays. The wheel and click handlers share
 * TimeOffsetrefreshtimestamp as a throttle and CurrHorRollValue as the current offset, so a click
 * reset sets the value the next wheel step starts from.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using eboxcore;
using eboxcore.util;

using System.Threading.Tasks;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {
        /// <summary>
        /// Picks a pair of voltage-step lists from the impedance name and the ratio text. verScale
        /// holds numeric strings and verUiScale holds labels that match them index for index. The
        /// fifty-ohm names give ten-entry lists and the one-megaohm names give thirteen-entry lists
        /// that go three steps higher. For example, imp "1MΩ" with ratio "10X" returns
        /// scale10mLongArray ("0.010" up to "100") with ui10mVLongArray ("10mV" up to "100V"), and
        /// index 9 is "10" paired with "10V". Both outputs are Clone copies of local tables.
        /// </summary>
        private void ImpChangeRefreshScale(string imp, string ratio, out string[] verScale, out string[] verUiScale)
        {
            // These empty arrays are the result when imp matches neither branch, or when imp names
            // one megaohm and ratio matches no case. Callers then get zero-length arrays, not
            // null, and must not index into them.
            verScale = new string[0];
            verUiScale = new string[0];

            // Each short table is scale1mArray (0.001 up to 1 in 1-2-5 steps) multiplied by the
            // ratio. For ratio 0.01 that gives 0.00001 up to 0.01 in ten entries.
            string[] scale10uArray = new string[] { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01" };
            // Each long table repeats its ten short entries and then adds three steps from the
            // next decade, here 0.02, 0.05 and 0.1. An index below ten therefore gives the same
            // value in both lengths.
            string[] scale10uLongArray = new string[] { "0.00001", "0.00002", "0.00005", "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" };

            // Ratio 0.02 doubles every base step, so 1-2-5 becomes 2-4-10. Entries keep trailing
            // zeros as written, such as "0.00010", so equal values can appear as different text in
            // different tables.
            string[] scale20uArray = new string[] { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.01", "0.02" };
            string[] scale20uLongArray = new string[] { "0.00002", "0.00004", "0.00010", "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.01", "0.02", "0.04", "0.1", "0.2" };

            // Ratio 0.05 turns 1-2-5 into 5-10-25, giving 0.00005, 0.00010 and 0.00025 for the
            // first decade.
            string[] scale50uArray = new string[] { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010", "0.0025", "0.005", "0.01", "0.025", "0.05" };
            string[] scale50uLongArray = new string[] { "0.00005", "0.00010", "0.00025", "0.0005", "0.0010", "0.0025", "0.005", "0.01", "0.025", "0.05", "0.1", "0.25", "0.5" };

            string[] scale100uArray = new string[] { "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1" };
            string[] scale100uLongArray = new string[] { "0.0001", "0.0002", "0.0005", "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" };

            string[] scale200uArray = new string[] { "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.010", "0.02", "0.04", "0.1", "0.2" };
            string[] scale200uLongArray = new string[] { "0.0002", "0.0004", "0.0010", "0.002", "0.004", "0.010", "0.02", "0.04", "0.1", "0.2", "0.4", "1", "2" };

            string[] scale500uArray = new string[] { "0.0005", "0.0010", "0.0025", "0.005", "0.010", "0.025", "0.05", "0.1", "0.25", "0.5" };
            string[] scale500uLongArray = new string[] { "0.0005", "0.0010", "0.0025", "0.005", "0.010", "0.025", "0.05", "0.1", "0.25", "0.5", "1", "2.5", "5.0" };

            // This is the ratio-1 table that all the others scale. The fifty-ohm branch also uses
            // it as its default.
            string[] scale1mArray = new string[] { "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1" };
            string[] scale1mLongArray = new string[] { "0.001", "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10" };

            string[] scale2mArray = new string[] { "0.002", "0.004", "0.010", "0.02", "0.04", "0.10", "0.2", "0.4", "1.0", "2" };
            string[] scale2mLongArray = new string[] { "0.002", "0.004", "0.010", "0.02", "0.04", "0.10", "0.2", "0.4", "1.0", "2", "4", "10", "20" };

            string[] scale5mArray = new string[] { "0.005", "0.010", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5" };
            string[] scale5mLongArray = new string[] { "0.005", "0.010", "0.025", "0.05", "0.10", "0.25", "0.5", "1.0", "2.5", "5", "10", "25", "50" };

            string[] scale10mArray = new string[] { "0.010", "0.020", "0.050", "0.10", "0.20", "0.50", "1.0", "2.0", "5.0", "10" };
            string[] scale10mLongArray = new string[] { "0.010", "0.020", "0.050", "0.10", "0.20", "0.50", "1.0", "2.0", "5.0", "10", "20", "50", "100" };

            string[] scale20mArray = new string[] { "0.020", "0.040", "0.100", "0.20", "0.40", "1.00", "2.00", "4.00", "10", "20" };
            string[] scale20mLongArray = new string[] { "0.020", "0.040", "0.100", "0.20", "0.40", "1.00", "2.00", "4.00", "10", "20", "40", "100", "200" };

            string[] scale50mArray = new string[] { "0.050", "0.100", "0.250", "0.50", "1.00", "2.50", "5.00", "10", "25", "50" };
            string[] scale50mLongArray = new string[] { "0.050", "0.100", "0.250", "0.50", "1.00", "2.50", "5.00", "10", "25", "50", "100", "250", "500" };

            // From ratio 100 upward the top entries are whole numbers: the short table ends at 100
            // and the long one at 1000.
            string[] scale100mArray = new string[] { "0.100", "0.200", "0.500", "1.00", "2.00", "5.00", "10.0", "20.0", "50", "100" };
            string[] scale100mLongArray = new string[] { "0.100", "0.200", "0.500", "1.00", "2.00", "5.00", "10.0", "20.0", "50", "100", "200", "500", "1000" };
            string[] scale200mArray = new string[] { "0.200", "0.400", "1.000", "2.00", "4.00", "10.0", "20.0", "40.0", "100", "200" };
            string[] scale200mLongArray = new string[] { "0.200", "0.400", "1.000", "2.00", "4.00", "10.0", "20.0", "40.0", "100", "200", "400", "1000", "2000" };
            string[] scale500mArray = new string[] { "0.500", "1.000", "2.500", "5.00", "10.0", "25.0", "50.0", "100", "250", "500" };
            string[] scale500mLongArray = new string[] { "0.500", "1.000", "2.500", "5.00", "10.0", "25.0", "50.0", "100", "250", "500", "1000", "2500", "5000" };

            // The ratio-1000 tables start at 1 and reach 1000, or 10000 in the long form. Larger
            // ratios keep the same tenfold spacing up to 50000.
            string[] scale1Array = new string[] { "1.000", "2.000", "5.000", "10.0", "20.0", "50.0", "100", "200", "500", "1000" };
            string[] scale1LongArray = new string[] { "1.000", "2.000", "5.000", "10.0", "20.0", "50.0", "100", "200", "500", "1000", "2000", "5000", "10000" };
            string[] scale2Array = new string[] { "2.000", "4.000", "10.00", "20.0", "40.0", "100", "200", "400", "1000", "2000" };
            string[] scale2LongArray = new string[] { "2.000", "4.000", "10.00", "20.0", "40.0", "100", "200", "400", "1000", "2000", "4000", "10000", "20000" };
            string[] scale5Array = new string[] { "5.000", "10.00", "25.00", "50.00", "100", "250", "500", "1000", "2500", "5000" };
            string[] scale5LongArray = new string[] { "5.000", "10.00", "25.00", "50.00", "100", "250", "500", "1000", "2500", "5000", "10000", "25000", "50000" };
            string[] scale10Array = new string[] { "10.00", "20.00", "50.00", "100", "200", "500", "1000", "2000", "5000", "10000" };
            string[] scale10LongArray = new string[] { "10.00", "20.00", "50.00", "100", "200", "500", "1000", "2000", "5000", "10000", "20000", "50000", "100000" };
            string[] scale20Array = new string[] { "20.00", "40.00", "100.0", "200.0", "400", "1000", "2000", "4000", "10000", "20000" };
            string[] scale20LongArray = new string[] { "20.00", "40.00", "100.0", "200.0", "400", "1000", "2000", "4000", "10000", "20000", "40000", "100000", "200000" };
            string[] scale50Array = new string[] { "50.00", "100.0", "250.0", "500.0", "1000", "2500", "5000", "10000", "25000", "50000" };
            string[] scale50LongArray = new string[] { "50.00", "100.0", "250.0", "500.0", "1000", "2500", "5000", "10000", "25000", "50000", "100000", "250000", "500000" };

            // Labels pair position for position with the numeric table of the same ratio. For
            // example, ui1mVArray[3] is "10mV" beside scale1mArray[3] "0.01". Units move from uV
            // to mV to V at each factor of a thousand.
            string[] ui10uVArray = new string[] { "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV" };
            string[] ui10uVLongArray = new string[] { "10uV", "20uV", "50uV", "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };

            string[] ui20uVArray = new string[] { "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV" };
            string[] ui20uVLongArray = new string[] { "20uV", "40uV", "100uV", "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };

            string[] ui50uVArray = new string[] { "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV" };
            string[] ui50uVLongArray = new string[] { "50uV", "100uV", "250uV", "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" };

            string[] ui100uVArray = new string[] { "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV" };
            string[] ui100uVLongArray = new string[] { "100uV", "200uV", "500uV", "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" };

            string[] ui200uVArray = new string[] { "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV" };
            string[] ui200uVLongArray = new string[] { "200uV", "400uV", "1mV", "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" };

            string[] ui500uVArray = new string[] { "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV" };
            string[] ui500uVLongArray = new string[] { "500uV", "1mV", "2.5mV", "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V" };

            string[] ui1mVArray = new string[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V" };
            string[] ui1mVLongArray = new string[] { "1mV", "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V" };

            string[] ui2mVArray = new string[] { "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V" };
            string[] ui2mVLongArray = new string[] { "2mV", "4mV", "10mV", "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" };

            string[] ui5mVArray = new string[] { "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V" };
            string[] ui5mVLongArray = new string[] { "5mV", "10mV", "25mV", "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" };

            string[] ui10mVArray = new string[] { "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5.V", "10V" };
            string[] ui10mVLongArray = new string[] { "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" };

            string[] ui20mVArray = new string[] { "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V" };
            string[] ui20mVLongArray = new string[] { "20mV", "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" };

            string[] ui50mVArray = new string[] { "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V" };
            string[] ui50mVLongArray = new string[] { "50mV", "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" };

            string[] ui100mVArray = new string[] { "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V" };
            string[] ui100mVLongArray = new string[] { "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" };

            string[] ui200mVArray = new string[] { "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V" };
            string[] ui200mVLongArray = new string[] { "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" };

            string[] ui500mVArray = new string[] { "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V" };
            string[] ui500mVLongArray = new string[] { "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" };

            // The labels from ratio 1000 upward are all in volts, growing to 500000V at the top of
            // the 50V long table.
            string[] ui1VArray = new string[] { "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V" };
            string[] ui1VLongArray = new string[] { "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" };

            string[] ui2VArray = new string[] { "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V" };
            string[] ui2VLongArray = new string[] { "2V", "4V", "10V", "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" };

            string[] ui5VArray = new string[] { "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V" };
            string[] ui5VLongArray = new string[] { "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" };

            string[] ui10VArray = new string[] { "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V" };
            string[] ui10VLongArray = new string[] { "10V", "20V", "50V", "100V", "200V", "500V", "1000V", "2000V", "5000V", "10000V", "20000V", "50000V", "100000V" };

            string[] ui20VArray = new string[] { "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V" };
            string[] ui20VLongArray = new string[] { "20V", "40V", "100V", "200V", "400V", "1000V", "2000V", "4000V", "10000V", "20000V", "40000V", "100000V", "200000V" };

            string[] ui50VArray = new string[] { "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V" };
            string[] ui50VLongArray = new string[] { "50V", "100V", "250V", "500V", "1000V", "2500V", "5000V", "10000V", "25000V", "50000V", "100000V", "250000V", "500000V" };

            // All three names are compared as exact, case-sensitive text. Any other spelling,
            // including a different case, falls through to the one-megaohm test or to neither
            // branch.
            if ((imp == "FIFT") || (imp == "FIFTy") || (imp == "50Ω"))
            {
                // This default is set before the switch. A fifty-ohm input with an unrecognised
                // ratio still gets the ratio-1 lists (0.001 to 1, 1mV to 1V), which the
                // one-megaohm branch does not do.
                verScale = (string[])scale1mArray.Clone();
                verUiScale = (string[])ui1mVArray.Clone();
                // Ratios are matched as exact text, so "10.0" or "10 X" match no case. Each
                // accepted ratio appears twice, bare and with an X suffix, and both forms pick the
                // same pair of tables.
                switch (ratio)
                {
                    // Each case picks the tables whose first entry is the ratio times 0.001. Ratio
                    // 0.01 therefore starts at 0.00001 and 10uV.
                    case "0.01":
                        verScale = (string[])scale10uArray.Clone();
                        verUiScale = (string[])ui10uVArray.Clone();
                        break;
                    case "0.02":
                        verScale = (string[])scale20uArray.Clone();
                        verUiScale = (string[])ui20uVArray.Clone();
                        break;
                    case "0.05":
                        verScale = (string[])scale50uArray.Clone();
                        verUiScale = (string[])ui50uVArray.Clone();
                        break;
                    case "0.1":
                        verScale = (string[])scale100uArray.Clone();
                        verUiScale = (string[])ui100uVArray.Clone();
                        break;
                    case "0.2":
                        verScale = (string[])scale200uArray.Clone();
                        verUiScale = (string[])ui200uVArray.Clone();
                        break;
                    case "0.5":
                        verScale = (string[])scale500uArray.Clone();
                        verUiScale = (string[])ui500uVArray.Clone();
                        break;
                    case "1":
                        verScale = (string[])scale1mArray.Clone();
                        verUiScale = (string[])ui1mVArray.Clone();
                        break;
                    case "2":
                        verScale = (string[])scale2mArray.Clone();
                        verUiScale = (string[])ui2mVArray.Clone();
                        break;
                    case "5":
                        verScale = (string[])scale5mArray.Clone();
                        verUiScale = (string[])ui5mVArray.Clone();
                        break;
                    case "10":
                        verScale = (string[])scale10mArray.Clone();
                        verUiScale = (string[])ui10mVArray.Clone();
                        break;
                    case "20":
                        verScale = (string[])scale20mArray.Clone();
                        verUiScale = (string[])ui20mVArray.Clone();
                        break;
                    case "50":
                        verScale = (string[])scale50mArray.Clone();
                        verUiScale = (string[])ui50mVArray.Clone();
                        break;
                    case "100":
                        verScale = (string[])scale100mArray.Clone();
                        verUiScale = (string[])ui100mVArray.Clone();
                        break;
                    case "200":
                        verScale = (string[])scale200mArray.Clone();
                        verUiScale = (string[])ui200mVArray.Clone();
                        break;
                    case "500":
                        verScale = (string[])scale500mArray.Clone();
                        verUiScale = (string[])ui500mVArray.Clone();
                        break;
                    // Ratio 1000 starts at exactly 1 and 1V, the point where the bottom step
                    // itself reaches whole volts.
                    case "1000":
                        verScale = (string[])scale1Array.Clone();
                        verUiScale = (string[])ui1VArray.Clone();
                        break;
                    case "2000":
                        verScale = (string[])scale2Array.Clone();
                        verUiScale = (string[])ui2VArray.Clone();
                        break;
                    case "5000":
                        verScale = (string[])scale5Array.Clone();
                        verUiScale = (string[])ui5VArray.Clone();
                        break;
                    case "10000":
                        verScale = (string[])scale10Array.Clone();
                        verUiScale = (string[])ui10VArray.Clone();
                        break;
                    case "20000":
                        verScale = (string[])scale20Array.Clone();
                        verUiScale = (string[])ui20VArray.Clone();
                        break;
                    case "50000":
                        verScale = (string[])scale50Array.Clone();
                        verUiScale = (string[])ui50VArray.Clone();
                        break;
                    // The X-suffixed cases below repeat the bare cases above one for one, with the
                    // same short tables.
                    case "0.01X":
                        verScale = (string[])scale10uArray.Clone();
                        verUiScale = (string[])ui10uVArray.Clone();
                        break;
                    case "0.02X":
                        verScale = (string[])scale20uArray.Clone();
                        verUiScale = (string[])ui20uVArray.Clone();
                        break;
                    case "0.05X":
                        verScale = (string[])scale50uArray.Clone();
                        verUiScale = (string[])ui50uVArray.Clone();
                        break;
                    case "0.1X":
                        verScale = (string[])scale100uArray.Clone();
                        verUiScale = (string[])ui100uVArray.Clone();
                        break;
                    case "0.2X":
                        verScale = (string[])scale200uArray.Clone();
                        verUiScale = (string[])ui200uVArray.Clone();
                        break;
                    case "0.5X":
                        verScale = (string[])scale500uArray.Clone();
                        verUiScale = (string[])ui500uVArray.Clone();
                        break;
                    case "1X":
                        verScale = (string[])scale1mArray.Clone();
                        verUiScale = (string[])ui1mVArray.Clone();
                        break;
                    case "2X":
                        verScale = (string[])scale2mArray.Clone();
                        verUiScale = (string[])ui2mVArray.Clone();
                        break;
                    case "5X":
                        verScale = (string[])scale5mArray.Clone();
                        verUiScale = (string[])ui5mVArray.Clone();
                        break;
                    case "10X":
                        verScale = (string[])scale10mArray.Clone();
                        verUiScale = (string[])ui10mVArray.Clone();
                        break;
                    case "20X":
                        verScale = (string[])scale20mArray.Clone();
                        verUiScale = (string[])ui20mVArray.Clone();
                        break;
                    case "50X":
                        verScale = (string[])scale50mArray.Clone();
                        verUiScale = (string[])ui50mVArray.Clone();
                        break;
                    case "100X":
                        verScale = (string[])scale100mArray.Clone();
                        verUiScale = (string[])ui100mVArray.Clone();
                        break;
                    case "200X":
                        verScale = (string[])scale200mArray.Clone();
                        verUiScale = (string[])ui200mVArray.Clone();
                        break;
                    case "500X":
                        verScale = (string[])scale500mArray.Clone();
                        verUiScale = (string[])ui500mVArray.Clone();
                        break;
                    case "1000X":
                        verScale = (string[])scale1Array.Clone();
                        verUiScale = (string[])ui1VArray.Clone();
                        break;
                    case "2000X":
                        verScale = (string[])scale2Array.Clone();
                        verUiScale = (string[])ui2VArray.Clone();
                        break;
                    case "5000X":
                        verScale = (string[])scale5Array.Clone();
                        verUiScale = (string[])ui5VArray.Clone();
                        break;
                    case "10000X":
                        verScale = (string[])scale10Array.Clone();
                        verUiScale = (string[])ui10VArray.Clone();
                        break;
                    case "20000X":
                        verScale = (string[])scale20Array.Clone();
                        verUiScale = (string[])ui20VArray.Clone();
                        break;
                    case "50000X":
                        verScale = (string[])scale50Array.Clone();
                        verUiScale = (string[])ui50VArray.Clone();
                        break;
                }
            }
            else if ((imp == "OMEG") || (imp == "1MΩ"))
            {
                // No default is set in this branch, so an unmatched ratio leaves both outputs
                // empty. Every case here picks a thirteen-entry long table.
                switch (ratio)
                {
                    // Ratio 0.01 gives thirteen steps from 0.00001 to 0.1, which is three steps
                    // beyond the fifty-ohm list for the same ratio.
                    case "0.01":
                        verScale = (string[])scale10uLongArray.Clone();
                        verUiScale = (string[])ui10uVLongArray.Clone();
                        break;
                    case "0.02":
                        verScale = (string[])scale20uLongArray.Clone();
                        verUiScale = (string[])ui20uVLongArray.Clone();
                        break;
                    case "0.05":
                        verScale = (string[])scale50uLongArray.Clone();
                        verUiScale = (string[])ui50uVLongArray.Clone();
                        break;
                    case "0.1":
                        verScale = (string[])scale100uLongArray.Clone();
                        verUiScale = (string[])ui100uVLongArray.Clone();
                        break;
                    case "0.2":
                        verScale = (string[])scale200uLongArray.Clone();
                        verUiScale = (string[])ui200uVLongArray.Clone();
                        break;
                    case "0.5":
                        verScale = (string[])scale500uLongArray.Clone();
                        verUiScale = (string[])ui500uVLongArray.Clone();
                        break;
                    case "1":
                        verScale = (string[])scale1mLongArray.Clone();
                        verUiScale = (string[])ui1mVLongArray.Clone();
                        break;
                    case "2":
                        verScale = (string[])scale2mLongArray.Clone();
                        verUiScale = (string[])ui2mVLongArray.Clone();
                        break;
                    case "5":
                        verScale = (string[])scale5mLongArray.Clone();
                        verUiScale = (string[])ui5mVLongArray.Clone();
                        break;
                    case "10":
                        verScale = (string[])scale10mLongArray.Clone();
                        verUiScale = (string[])ui10mVLongArray.Clone();
                        break;
                    case "20":
                        verScale = (string[])scale20mLongArray.Clone();
                        verUiScale = (string[])ui20mVLongArray.Clone();
                        break;
                    case "50":
                        verScale = (string[])scale50mLongArray.Clone();
                        verUiScale = (string[])ui50mVLongArray.Clone();
                        break;
                    case "100":
                        verScale = (string[])scale100mLongArray.Clone();
                        verUiScale = (string[])ui100mVLongArray.Clone();
                        break;
                    case "200":
                        verScale = (string[])scale200mLongArray.Clone();
                        verUiScale = (string[])ui200mVLongArray.Clone();
                        break;
                    case "500":
                        verScale = (string[])scale500mLongArray.Clone();
                        verUiScale = (string[])ui500mVLongArray.Clone();
                        break;
                    case "1000":
                        verScale = (string[])scale1LongArray.Clone();
                        verUiScale = (string[])ui1VLongArray.Clone();
                        break;
                    case "2000":
                        verScale = (string[])scale2LongArray.Clone();
                        verUiScale = (string[])ui2VLongArray.Clone();
                        break;
                    case "5000":
                        verScale = (string[])scale5LongArray.Clone();
                        verUiScale = (string[])ui5VLongArray.Clone();
                        break;
                    case "10000":
                        verScale = (string[])scale10LongArray.Clone();
                        verUiScale = (string[])ui10VLongArray.Clone();
                        break;
                    case "20000":
                        verScale = (string[])scale20LongArray.Clone();
                        verUiScale = (string[])ui20VLongArray.Clone();
                        break;
                    case "50000":
                        verScale = (string[])scale50LongArray.Clone();
                        verUiScale = (string[])ui50VLongArray.Clone();
                        break;
                    // The X-suffixed forms map to the same long tables as their bare twins.
                    case "0.01X":
                        verScale = (string[])scale10uLongArray.Clone();
                        verUiScale = (string[])ui10uVLongArray.Clone();
                        break;
                    case "0.02X":
                        verScale = (string[])scale20uLongArray.Clone();
                        verUiScale = (string[])ui20uVLongArray.Clone();
                        break;
                    case "0.05X":
                        verScale = (string[])scale50uLongArray.Clone();
                        verUiScale = (string[])ui50uVLongArray.Clone();
                        break;
                    case "0.1X":
                        verScale = (string[])scale100uLongArray.Clone();
                        verUiScale = (string[])ui100uVLongArray.Clone();
                        break;
                    case "0.2X":
                        verScale = (string[])scale200uLongArray.Clone();
                        verUiScale = (string[])ui200uVLongArray.Clone();
                        break;
                    case "0.5X":
                        verScale = (string[])scale500uLongArray.Clone();
                        verUiScale = (string[])ui500uVLongArray.Clone();
                        break;
                    case "1X":
                        verScale = (string[])scale1mLongArray.Clone();
                        verUiScale = (string[])ui1mVLongArray.Clone();
                        break;
                    case "2X":
                        verScale = (string[])scale2mLongArray.Clone();
                        verUiScale = (string[])ui2mVLongArray.Clone();
                        break;
                    case "5X":
                        verScale = (string[])scale5mLongArray.Clone();
                        verUiScale = (string[])ui5mVLongArray.Clone();
                        break;
                    case "10X":
                        verScale = (string[])scale10mLongArray.Clone();
                        verUiScale = (string[])ui10mVLongArray.Clone();
                        break;
                    case "20X":
                        verScale = (string[])scale20mLongArray.Clone();
                        verUiScale = (string[])ui20mVLongArray.Clone();
                        break;
                    case "50X":
                        verScale = (string[])scale50mLongArray.Clone();
                        verUiScale = (string[])ui50mVLongArray.Clone();
                        break;
                    case "100X":
                        verScale = (string[])scale100mLongArray.Clone();
                        verUiScale = (string[])ui100mVLongArray.Clone();
                        break;
                    case "200X":
                        verScale = (string[])scale200mLongArray.Clone();
                        verUiScale = (string[])ui200mVLongArray.Clone();
                        break;
                    case "500X":
                        verScale = (string[])scale500mLongArray.Clone();
                        verUiScale = (string[])ui500mVLongArray.Clone();
                        break;
                    case "1000X":
                        verScale = (string[])scale1LongArray.Clone();
                        verUiScale = (string[])ui1VLongArray.Clone();
                        break;
                    case "2000X":
                        verScale = (string[])scale2LongArray.Clone();
                        verUiScale = (string[])ui2VLongArray.Clone();
                        break;
                    case "5000X":
                        verScale = (string[])scale5LongArray.Clone();
                        verUiScale = (string[])ui5VLongArray.Clone();
                        break;
                    case "10000X":
                        verScale = (string[])scale10LongArray.Clone();
                        verUiScale = (string[])ui10VLongArray.Clone();
                        break;
                    case "20000X":
                        verScale = (string[])scale20LongArray.Clone();
                        verUiScale = (string[])ui20VLongArray.Clone();
                        break;
                    case "50000X":
                        verScale = (string[])scale50LongArray.Clone();
                        verUiScale = (string[])ui50VLongArray.Clone();
                        break;
                }
            }
        }


        #region "         Button控件响应          "
        /// <summary>
        /// Sends DS_AUTO, then waits five seconds on a pool thread before running the
        /// vertical-channel and horizontal-timebase refresh routines on the UI thread. The Auto
        /// button stays disabled for the whole wait, so a second click cannot start an overlapping
        /// cycle.
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {
            // Click handlers run on the UI thread, so this Invoke runs at once and before the
            // command is sent. Resetting the Run/Stop label to its neutral text makes the next
            // Run/Stop click send RUN.
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置AUTO");
                this.RunStopButton.Text = "Run/Stop";
            }));

            this.SetDSProperty("DS_AUTO");
            this.AutoButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                // The sleep blocks a pool thread, not the UI, so the form keeps handling input
                // while the button is off.
                Thread.Sleep(5000);
                // The refresh is marshalled back to the UI thread because it touches controls.
                this.Invoke(new Action(() =>
                {
                    // The vertical settings are refreshed before the horizontal ones. The button
                    // is enabled again only after both calls return.
                    AutoChangeVerChannel();
                    AutoChangeHorTimeBase();
                    this.AutoButton.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// Sends DS_CLEAR before showing the status text, the reverse of the Auto handler's order.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            this.SetDSProperty("DS_CLEAR");

            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Clear");
            }));

            // The button stays disabled only until the queued task marshals back. The UI thread is
            // busy inside this handler, so the re-enable cannot run before the handler returns.
            this.ClearButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    this.ClearButton.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// Cycles the run state shown on the button and sends it as a colon-prefixed argument.
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {
            // The button text doubles as the run state. "Run/Stop" (set by Auto) and "STOP" both
            // lead to RUN, and "RUN" leads to STOP. Any other non-empty text passes through
            // unchanged, and empty text ends the handler with nothing sent.
            string runState = this.RunStopButton.Text;
            if (runState == "") return;
            if (runState == "Run/Stop") runState = "RUN";
            else if (runState == "RUN") runState = "STOP";
            else if (runState == "STOP") runState = "RUN";

            // For example, the text "RUN" becomes runState "STOP" and the argument ":STOP".
            string DS_RunState = ":" + runState;

            // The label is changed before the command is sent, so it shows the state just
            // requested rather than a state read back.
            this.RunStopButton.Text = runState;
            this.SetDSProperty("DS_RUNSTATE", DS_RunState);

            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置" + runState);
            }));

            // This follows the same disable-then-re-enable pattern as Clear, which keeps the
            // button off until this handler has finished.
            this.RunStopButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    this.RunStopButton.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// Follows the Clear pattern: it sends DS_SINGEL, shows the status text, then disables the
        /// button and re-enables it through a queued task.
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            this.SetDSProperty("DS_SINGEL");

            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Single");
            }));

            this.SingleButton.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    this.SingleButton.Enabled = true;
                }));
            });
        }
        #endregion

        #region "        水平时基切换响应        "
        /// <summary>
        /// Applies a new horizontal timebase chosen in the combo box. It sends the numeric step,
        /// records the chosen text and numeric scale, then refreshes the offset controls and cursor
        /// readings in that order.
        /// </summary>
        private void HorTimeBaseChange(object sender, EventArgs args)
        {
            // There is only one horizontal control set, at index 0 of each UI array.
            int channelIndex = 0;

            //时基选择更改响应
            if ((sender == this.UI_horTimeBaseComboBox[channelIndex]) && (EventStatusEnable == 1))
            {
                string[] verScale;
                string[] verUiScale;
                // The step list is fetched again on every change. The combo box items must line up
                // index for index with verScale, because the selected index alone picks the value.
                GetHorScaleTimeBase(out verScale, out verUiScale);

                // SelectedIndex is -1 when nothing is selected, and using -1 or an index past the
                // end of verScale throws IndexOutOfRangeException.
                int comboIndex = this.UI_horTimeBaseComboBox[channelIndex].SelectedIndex;
                this.CurrHorTimeBaseComBox[channelIndex] = (string)this.UI_horTimeBaseComboBox[channelIndex].SelectedItem;
                HorTrigRefScale = Convert.ToDouble(verScale[comboIndex]);
                // The table text is passed to SetDSProperty as written, not the parsed double.
                this.SetDSProperty("DS_HOR_SCALe", verScale[comboIndex]);

                RefreshStatusText("设置【水平时基】为" + this.UI_horTimeBaseComboBox[channelIndex].Items[comboIndex].ToString());

                //响应时基变化时水平偏移也会跟随变化,此斜枪变化也会导致偏移发生
                HorScaleChangeRefreshHorOffsetUIControls(channelIndex, comboIndex);
                // Both offset refreshes run before HorScaleChanged, which reads the offset text
                // box, so it receives whatever text they leave there.
                HorScaleChangeRefreshUIHorOffset(channelIndex);

                HorScaleChanged(this.UI_horTimeBaseComboBox[channelIndex].Text, this.UI_horOffsetTextBox[channelIndex].Text);

                // Cursor measurement values are updated last, after the scale and offset have been
                // set.
                UpdateCursorMeasValue();
            }

        }

        #endregion


        #region "        水平时基偏移        "
        /// <summary>
        /// Moves the horizontal offset by one knob step per accepted wheel event. The value is
        /// clamped to the knob's range, shown with a seconds unit and sent in
        /// four-significant-digit form.
        /// </summary>
        private void HorTimeBaseKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            int channelIndex = 0;
            //时基选择更改响应
            if ((sender == this.UI_horTimeBaseOffsetlbKnob[0]) && (EventStatusEnable == 1))
            {
                /**
                 * 双响应器初始化时默认执行了响应问题
                 */
                if (this.TimeOffsetrefreshtimestamp == 0)
                {
                    // When the stamp is zero, the first event only sets it to 1 and changes
                    // nothing. The next event is compared against 1 and so passes the gap test.
                    this.TimeOffsetrefreshtimestamp = 1;
                }
                else
                {

                    // Events that arrive fewer than 100 GetTimestamp units after the last accepted
                    // one are dropped. The click handler below shares this stamp, so a wheel step
                    // and a click inside that gap block each other.
                    if ((InstrumentCovert.GetTimestamp() - this.TimeOffsetrefreshtimestamp) < 100)
                        return;

                    //timeOffsetrefreshtimestamp为0的话代表第一次加载,启动new imstrument()时会触发一次
                    this.TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    this.UI_horTimeBaseOffsetlbKnob[channelIndex].Tag = 1;
                    // Scrolling up lowers the offset by StepValue and scrolling down raises it. A
                    // zero Delta takes the down path.
                    if (args.Delta > 0)//上滚
                    {
                        this.CurrHorRollValue[channelIndex] -= this.UI_horTimeBaseOffsetlbKnob[channelIndex].StepValue;
                    }
                    else//下滚
                    {
                        this.CurrHorRollValue[channelIndex] += this.UI_horTimeBaseOffsetlbKnob[channelIndex].StepValue;

                    }
                    // The maximum is tested before the minimum. For example, 0.9 plus a step of
                    // 0.2 gives 1.1, which becomes 1.0 when MaxValue is 1.0.
                    if (this.CurrHorRollValue[channelIndex] >= this.UI_horTimeBaseOffsetlbKnob[channelIndex].MaxValue)
                    {
                        this.CurrHorRollValue[channelIndex] = this.UI_horTimeBaseOffsetlbKnob[channelIndex].MaxValue;
                    }
                    if (this.CurrHorRollValue[channelIndex] <= this.UI_horTimeBaseOffsetlbKnob[channelIndex].MinValue)
                    {
                        this.CurrHorRollValue[channelIndex] = this.UI_horTimeBaseOffsetlbKnob[channelIndex].MinValue;
                    }

                    // One value is formatted two ways: an engineering-unit string in seconds for
                    // display, and G4 text for SetDSProperty. G4 keeps four significant digits, so
                    // 0.000123456 becomes "0.0001235" and 12345 becomes "1.235E+04".
                    string CurrHorRollValueUnit = InstrumentCovert.MeasDataToG3Unit((double)this.CurrHorRollValue[channelIndex], "s");
                    string CurrHorRollValueHz = this.CurrHorRollValue[channelIndex].ToString("G4");

                    this.UI_horOffsetTextBox[channelIndex].Text = CurrHorRollValueUnit;
                    this.SetDSProperty("DS_HOR_OFFSET", CurrHorRollValueHz);

                    RefreshStatusText("设置【水平偏移】为" + CurrHorRollValueUnit);
                    // The trigger-level display receives the clamped value, the same one that was
                    // sent.
                    RefreshHorTrigLevelDisplay(this.CurrHorRollValue[channelIndex]);

                }

            }
        }

        private void Hor_IbKnob_KnobChangeValue(Object sender, LBSoft.IndustrialCtrls.Knobs.LBKnobEventArgs e)
        {
        }
        /// <summary>
        /// Each time the pointer enters the knob, this requests DS_HOR_GET_OFFSET again. It is not
        /// throttled and does not check EventStatusEnable.
        /// </summary>
        private void Hor_IbKnob_MouseEnter(Object sender, System.EventArgs e)
        {
            GetDSProperty("DS_HOR_GET_OFFSET");
        }

        private void Hor_IbKnob_MouseLeave(Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Resets the horizontal offset to zero when the knob is clicked. It uses the same
        /// EventStatusEnable check and timestamp throttle as the wheel handler.
        /// </summary>
        private void HorTimeBasebKnobClickEvent(object sender, EventArgs args)
        {
            int channelIndex = 0;
            //时基选择更改响应
            if ((sender == this.UI_horTimeBaseOffsetlbKnob[0]) && (EventStatusEnable == 1))
            {
                /**
                 * 双响应器初始化时默认执行了响应问题
                 */
                if (this.TimeOffsetrefreshtimestamp == 0)
                {
                    // As in the wheel handler, the first event after a zero stamp only sets the
                    // stamp to 1.
                    this.TimeOffsetrefreshtimestamp = 1;
                }
                else
                {

                    // The stamp is shared with the wheel handler, so a click right after a scroll
                    // is ignored.
                    if ((InstrumentCovert.GetTimestamp() - this.TimeOffsetrefreshtimestamp) < 100)
                        return;

                    //timeOffsetrefreshtimestamp为0的话代表第一次加载,启动new imstrument()时会触发一次
                    this.TimeOffsetrefreshtimestamp = InstrumentCovert.GetTimestamp();

                    this.UI_horTimeBaseOffsetlbKnob[channelIndex].Tag = 1;

                    // Zero is formatted the same way as wheel values so the text box keeps one
                    // style. SetDSProperty gets the literal "0" rather than a G4 string.
                    string CurrHorRollValueUnit = InstrumentCovert.MeasDataToG3Unit(0.0, "s");

                    this.UI_horOffsetTextBox[channelIndex].Text = CurrHorRollValueUnit;
                    // Zeroing the stored offset makes the next wheel step start from zero, not
                    // from the previous offset.
                    this.CurrHorRollValue[channelIndex] = 0;
                    this.SetDSProperty("DS_HOR_OFFSET", "0");

                    RefreshStatusText("设置【水平偏移】为" + CurrHorRollValueUnit);
                    // The trigger-level display is refreshed with the reset value of zero.
                    RefreshHorTrigLevelDisplay(this.CurrHorRollValue[channelIndex]);

                }
            }
        }
        #endregion
    }
}

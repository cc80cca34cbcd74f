/*
 * Maps an input-impedance text and a probe-ratio text to a list of numeric vertical scales and a
 * matching list of labels. The same part of the form also handles the AUTO, Clear, Run/Stop and
 * Single buttons, the horizontal time-base combo box and the horizontal offset knob. The button
 * and knob handlers turn UI actions into SetDSProperty or GetDSProperty calls named by DS_ command
 * strings, and many of them also report the change through RefreshStatusText. AUTO sends DS_AUTO
 * and then a DS_GET_SYSERROE query through MessageContext, and it runs the vertical and horizontal
 * auto-adjust methods only when the reply passes its checks. The wheel handler and the mouse-leave
 * handler share CurrHorRollValue and the knob's Tag, and AutoTimeStamp and
 * TimeOffsetRefreshtimestamp throttle AUTO clicks and wheel steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eboxcore.model;
using LBSoft.IndustrialCtrls.Knobs;
using eboxsocket.tcp;
using alrera.protocol;
using System.Threading.Tasks;
using eboxcore.util;

namespace alrera
{
    public partial class RigolDS2000 : Form
    {
        /// <summary>
        /// Chooses one list of numeric scale strings (verScale) and one list of labels
        /// (verUiScale), both by exact match on imp and ratio. The two lists pair by index: with
        /// ratio "1", "0.001" pairs with "1mV". The impedance sets the length. The FIFT, FIFTy and
        /// 50Ω branch returns 10 entries. The OMEG and 1MΩ branch returns 13 entries, whose first
        /// ten values equal the 10-entry list for the same ratio, followed by three higher steps.
        /// Each ratio is accepted as bare text and with an "X" suffix.
        /// </summary>
        private void ImpChangeRefreshScale(string imp, string ratio, out string[] verScale, out string[] verUiScale)
        {
            // Both outputs start as empty arrays, never null. An imp text outside the two branches
            // returns two zero-length arrays, and so does an OMEG/1MΩ call whose ratio matches no
            // case. Callers must check Length before indexing.
            verScale = new string[] { };
            verUiScale = new string[] { };

            // Ratio 0.01 list for the 10-entry branch. It is the ratio-1 steps 0.001 … 1
            // multiplied by 0.01: index 0 is 0.001 × 0.01 = 0.00001 and index 9 is 1 × 0.01 =
            // 0.01. These pair with the labels "10uV" and "10mV".
            string[] allver_100000ratio_verRatioArrayI_0_01 = new string[]
                                                                {"0.00001","0.00002",
                                                                 "0.00005","0.0001", "0.0002",
                                                                 "0.0005", "0.001", "0.002","0.005",
                                                                 "0.01"
                                                                };

            // Ratio 0.01 list for the 13-entry branch. Its first ten values equal the list above,
            // and it continues the 1-2-5 sequence with 0.02, 0.05 and 0.1. Those pair with "20mV",
            // "50mV" and "100mV" in Formart_2000_OMEG_verRatioArray.
            string[] allver_10000ratio_verRatioArrayI_0_01 = new string[]
                                                                {"0.00001","0.00002",
                                                                 "0.00005","0.0001", "0.0002",
                                                                 "0.0005", "0.001", "0.002","0.005",
                                                                 "0.01", "0.02","0.05", "0.1",
                                                                };

            // Ratio 0.02 multiplies the 1-2-5 base by 2, which gives 2-4-10 steps: 0.001 × 0.02 =
            // 0.00002, 0.002 × 0.02 = 0.00004, 0.005 × 0.02 = 0.0001. Trailing zeros such as
            // "0.00010" are only spelling; that entry still pairs with "100uV" at index 2.
            string[] allver_100000ratio_verRatioArrayII__0_02 = new string[]
                                                                {"0.00002","0.00004",
                                                                 "0.00010","0.0002", "0.0004",
                                                                 "0.0010", "0.002", "0.004","0.01",
                                                                 "0.02"
                                                                 };

            // Formart_2000_OMEG_verRatioArray0_02 ends at "200mV" to match this list's "0.2", so a
            // change to one list needs the same change to the other.
            string[] allver_7500ratio_verRatioArrayII__0_02= new string[]
                                                             {  "0.00002","0.00004",
                                                                 "0.00010","0.0002", "0.0004",
                                                                 "0.0010", "0.002", "0.004","0.01",
                                                                 "0.02","0.04", "0.1","0.2"
                                                              };

            // Ratio 0.05 turns 1-2-5 into 0.5-1-2.5 steps, so index 2 is 0.005 × 0.05 = 0.00025,
            // shown as "250uV". Both this list and Formart_2000_FIFT_verRatioArray0_05 must stay
            // at ten entries in the same order, so that index i names the same scale in each.
            string[] allver_100000ratio_verRatioArrayIII__0_05 = new string[]
                                                                {"0.00005","0.00010",
                                                                 "0.00025","0.0005", "0.0010",
                                                                 "0.0025", "0.005", "0.01","0.025",
                                                                 "0.05"
                                                                };

            // 13-entry ratio 0.05 list. After the shared ten values it adds 0.1, 0.25 and 0.5,
            // which match "100mV", "250mV" and "500mV" at indexes 10–12 of
            // Formart_2000_OMEG_verRatioArray0_05.
            string[] allver_4400ratio_verRatioArrayIII__0_05= new string[]
                                                               {"0.00005","0.00010",
                                                                 "0.00025","0.0005", "0.0010",
                                                                 "0.0025", "0.005", "0.01","0.025",
                                                                 "0.05","0.1", "0.25","0.5"
                                                                };

            // Ratio 0.1 list: the base shifted down one decade, from 0.0001 ("100uV") to 0.1
            // ("100mV").
            string[] allver_100000ratio_verRatioArray_0_1 = new string[]
                                                                {"0.0001","0.0002",
                                                                 "0.0005","0.001", "0.002",
                                                                 "0.005", "0.01", "0.02","0.05",
                                                                 "0.1"
                                                                };

            // 13-entry ratio 0.1 list. Its extra entries 0.2, 0.5 and 1 pair with "200mV", "500mV"
            // and "1V".
            string[] allver_3000ratio_verRatioArray_0_1= new string[]
                                                        {"0.0001","0.0002",
                                                                 "0.0005","0.001", "0.002",
                                                                 "0.005", "0.01", "0.02","0.05",
                                                                 "0.1","0.2", "0.5","1"
                                                        };

            // Ratio 0.2 list on 2-4-10 steps: 0.0002, 0.0004, 0.0010 … 0.2. Each entry pairs by
            // index with "200uV" … "200mV".
            string[] allver_100000ratio_verRatioArray_0_2 = new string[]
                                                                { "0.0002","0.0004",
                                                                 "0.0010","0.002", "0.004",
                                                                 "0.010", "0.02", "0.04","0.1",
                                                                 "0.2"
                                                                };

            // 13-entry ratio 0.2 list. Its extra entries 0.4, 1 and 2 pair with "400mV", "1V" and
            // "2V".
            string[] allver_1700ratio_verRatioArray_0_2= new string[]
                                                        {"0.0002","0.0004",
                                                                 "0.0010","0.002", "0.004",
                                                                 "0.010", "0.02", "0.04","0.1",
                                                                 "0.2","0.4","1", "2"
                                                        };

            // Ratio 0.5 list on 0.5-1-2.5 steps: 0.0005, 0.0010, 0.0025 … 0.5, shown as "500uV" …
            // "500mV".
            string[] allver_100000ratio_verRatioArray_0_5 = new string[]
                                                                 {"0.0005","0.0010",
                                                                 "0.0025", "0.005", "0.010",
                                                                 "0.025", "0.05", "0.1","0.25",
                                                                 "0.5"
                                                                };

            // 13-entry ratio 0.5 list; the last three are 1, 2.5 and "5.0", paired with "1V",
            // "2.5V" and "5V". The entries differ in text form ("5.0" next to "1"), so any
            // exact-text match against them depends on that spelling.
            string[] allver_1000ratio_verRatioArray_0_5= new string[]
                                                          { "0.0005","0.0010",
                                                              "0.0025", "0.005", "0.010",
                                                                 "0.025", "0.05", "0.1","0.25",
                                                                 "0.5","1", "2.5","5.0"
                                                          };

            // Ratio-1 list, chosen for "1" and "1X" despite its name ending in _0_10. It is also
            // the default pair set at the top of the 50Ω branch. Its values run 0.001 … 1, paired
            // with "1mV" … "1V", and every other 10-entry list is this one multiplied by its
            // ratio.
            string[] allver_100000ratio_verRatioArray_0_10 = new string[]
                                                               { "0.001","0.002",
                                                                 "0.005", "0.01", "0.02",
                                                                 "0.05", "0.1", "0.2","0.5",
                                                                 "1"
                                                               };

            // 13-entry ratio-1 list: 0.001 … 1, then 2, 5 and 10. The 1MΩ branch therefore reaches
            // "10V" at ratio 1, where the 50Ω branch stops at "1V".
            string[] allver_500ratio_verRatioArray_0_10 = new string[]
                                                          {  "0.001","0.002",
                                                                 "0.005", "0.01", "0.02",
                                                                 "0.05", "0.1", "0.2","0.5",
                                                                 "1","2", "5","10"
                                                          };

            // Ratio 2 list, named _0_20: each base value × 2. For example, index 5 is 0.05 × 2 =
            // "0.10", shown as "100mV".
            string[] allver_100000ratio_verRatioArray_0_20 = new string[]
                                                                {"0.002","0.004",
                                                                 "0.010", "0.02", "0.04",
                                                                 "0.10", "0.2", "0.4","1.0",
                                                                 "2",
                                                                };

            // 13-entry ratio 2 list; it ends with 4, 10 and 20, paired with "4V", "10V" and "20V".
            string[] allver_800ratio_verRatioArray_0_20 = new string[]
                                                          {  "0.002","0.004",
                                                                 "0.010", "0.02", "0.04",
                                                                 "0.10", "0.2", "0.4","1.0",
                                                                 "2","4", "10","20"
                                                          };

            // Ratio 5 list, named _0_50: base × 5. For example, index 2 is 0.005 × 5 = 0.025,
            // shown as "25mV".
            string[] allver_100000ratio_verRatioArray_0_50 = new string[]
                                                               {  "0.005","0.010",
                                                                 "0.025", "0.05", "0.10",
                                                                 "0.25", "0.5", "1.0","2.5",
                                                                 "5"
                                                                };

            // 13-entry ratio 5 list. Indexes 10–12 hold 10, 25 and 50, paired with "10V", "25V"
            // and "50V".
            string[] allver_400ratio_verRatioArray_0_50= new string[]
                                                        {   "0.005","0.010",
                                                                 "0.025", "0.05", "0.10",
                                                                 "0.25", "0.5", "1.0","2.5",
                                                                 "5","10", "25","50"
                                                        };

            // Ratio 10 list, named _1: base × 10, from 0.010 ("10mV") to 10 ("10V").
            string[] allver_100000ratio_verRatioArray_1 = new string[]
                                                            { "0.010","0.020",
                                                                 "0.050", "0.10", "0.20",
                                                                 "0.50", "1.0", "2.0","5.0",
                                                                 "10"
                                                             };

            // Entry three is "0.050", which matches the "50mV" label that the paired display list
            // shows at that index.
            string[] allver_200ratio_verRatioArray_1 = new string[]
                                                        { "0.010","0.020",
                                                                 "0.050", "0.10", "0.20",
                                                                 "0.50", "1.0", "2.0","5.0",
                                                                 "10", "20","50","100"
                                                        };

            // Ratio 20 list, named _2: base × 20 on 2-4-10 steps, 0.020 … 20, paired with "20mV" …
            // "20V".
            string[] allver_100000ratio_verRatioArray_2 = new string[]
                                                          { "0.020","0.040",
                                                                 "0.100", "0.20", "0.40",
                                                                 "1.00", "2.00", "4.00","10",
                                                                 "20"
                                                          };
            // 13-entry ratio 20 list. The three added steps, 40, 100 and 200, pair with "40V",
            // "100V" and "200V".
            string[] allver_100ratio_verRatioArray_2 = new string[]
                                                       {  "0.020","0.040",
                                                                 "0.100", "0.20", "0.40",
                                                                 "1.00", "2.00", "4.00","10",
                                                                 "20", "40", "100", "200"
                                                       };
            // Ratio 50 list: base × 50, so index 6 is 0.1 × 50 = "5.00", shown as "5V".
            string[] allver_100000ratio_verRatioArray_5 = new string[]
                                                          {  "0.050","0.100",
                                                                 "0.250", "0.50", "1.00",
                                                                 "2.50", "5.00", "10","25",
                                                                 "50"
                                                          };


            // 13-entry ratio 50 list, extended to 100, 250 and 500.
            string[] allver_50ratio_verRatioArray_5 = new string[]
                                                      {"0.050","0.100",
                                                                 "0.250", "0.50", "1.00",
                                                                 "2.50", "5.00", "10","25",
                                                                 "50", "100","250","500"
                                                       };


            // Ratio 100 list: 0.100 … 100, paired with "100mV" … "100V".
            string[] allver_100000ratio_verRatioArray_10 = new string[]
                                                           {  "0.100","0.200",
                                                                 "0.500", "1.00", "2.00",
                                                                 "5.00", "10.0", "20.0","50",
                                                                 "100"
                                                           };
            // 13-entry ratio 100 list, extended to 200, 500 and 1000.
            string[] allver_20ratio_verRatioArray_10 = new string[]
                                                       {"0.100","0.200",
                                                                 "0.500", "1.00", "2.00",
                                                                 "5.00", "10.0", "20.0","50",
                                                                 "100","200","500","1000"
                                                        };

            // Ratio 200 list: base × 200. For example, 0.005 × 200 = "1.000" at index 2, shown as
            // "1V".
            string[] allver_100000ratio_verRatioArray_20 = new string[]
                                                            { "0.200","0.400",
                                                                 "1.000", "2.00", "4.00",
                                                                 "10.0", "20.0", "40.0","100",
                                                                 "200"
                                                            };
            // 13-entry ratio 200 list, ending with 400, 1000 and 2000.
            string[] allver_10ratio_verRatioArray_20 = new string[]
                                                       {"0.200","0.400",
                                                                 "1.000", "2.00", "4.00",
                                                                 "10.0", "20.0", "40.0","100",
                                                                 "200", "400","1000","2000"
                                                        };


            // Ratio 500 list: base × 500, from 0.500 to 500.
            string[] allver_100000ratio_verRatioArray_50 = new string[]
                                                             {  "0.500","1.000",
                                                                 "2.500", "5.00", "10.0",
                                                                 "25.0", "50.0", "100","250",
                                                                 "500"
                                                             };
            // 13-entry ratio 500 list, ending with 1000, 2500 and 5000.
            string[] allver_4ratio_verRatioArray_50 = new string[]
                                                       {"0.500","1.000",
                                                                 "2.500", "5.00", "10.0",
                                                                 "25.0", "50.0", "100","250",
                                                                 "500", "1000","2500","5000"
                                                       };

            // Ratio 1000 list: 1.000 … 1000, which is "1V" … "1000V".
            string[] allver_100000ratio_verRatioArray_100 = new string[]
                                                              {   "1.000","2.000",
                                                                 "5.000", "10.0", "20.0",
                                                                 "50.0", "100", "200","500",
                                                                 "1000"
                                                              };
            // 13-entry ratio 1000 list, ending with 2000, 5000 and 10000.
            string[] allver_2ratio_verRatioArray_100 = new string[]
                                                       {  "1.000","2.000",
                                                                 "5.000", "10.0", "20.0",
                                                                 "50.0", "100", "200","500",
                                                                 "1000","2000","5000","10000"
                                                        };

            // Ratio 2000 list on 2-4-10 steps: 2.000, 4.000, 10.00 … 2000.
            string[] allver_100000ratio_verRatioArray_200 = new string[]
                                                            { "2.000","4.000",
                                                                 "10.00", "20.0", "40.0",
                                                                 "100", "200", "400","1000",
                                                                 "2000"
                                                            };
            // 13-entry ratio 2000 list, ending with 4000, 10000 and 20000.
            string[] allver_80ratio_verRatioArray_200 = new string[]
                                                       {"2.000","4.000",
                                                                 "10.00", "20.0", "40.0",
                                                                 "100", "200", "400","1000",
                                                                 "2000","4000","10000","20000"
                                                        };


            // Ratio 5000 list: 5.000 … 5000, with the 2.5 step at index 2 (25.00).
            string[] allver_100000ratio_verRatioArray_500 = new string[]
                                                              { "5.000","10.00",
                                                                 "25.00", "50.00", "100",
                                                                 "250", "500", "1000","2500",
                                                                 "5000"
                                                              };

            // 13-entry ratio 5000 list, ending with 10000, 25000 and 50000.
            string[] allver_40ratio_verRatioArray_500 = new string[]
                                                        {"5.000","10.00",
                                                                 "25.00", "50.00", "100",
                                                                 "250", "500", "1000","2500",
                                                                 "5000","10000","25000","50000"
                                                        };

            // Ratio 10000 list: 10.00 … 10000.
            string[] allver_100000ratio_verRatioArray_1000 = new string[]
                                                              {  "10.00","20.00",
                                                                 "50.00", "100", "200",
                                                                 "500", "1000", "2000","5000",
                                                                 "10000"
                                                               };

            // 13-entry ratio 10000 list; its top entry is 100000, paired with "100000V".
            string[] allver_20ratio_verRatioArray_1000 = new string[]
                                                        {"10.00","20.00",
                                                                 "50.00", "100", "200",
                                                                 "500", "1000", "2000","5000",
                                                                 "10000","20000","50000","100000"
                                                        };

            // Ratio 20000 list: 20.00 … 20000.
            string[] allver_100000ratio_verRatioArray_2000 = new string[]
                                                              { "20.00","40.00",
                                                                 "100.0", "200.0", "400",
                                                                 "1000", "2000", "4000","10000",
                                                                 "20000"
                                                              };
            // 13-entry ratio 20000 list, ending with 40000, 100000 and 200000.
            string[] allver_10ratio_verRatioArray_2000 = new string[]
                                                        { "20.00","40.00",
                                                                 "100.0", "200.0", "400",
                                                                 "1000", "2000", "4000","10000",
                                                                 "20000","40000","100000","200000"
                                                        };

            // Ratio 50000 list, the largest ratio either switch handles: 50.00 … 50000.
            string[] allver_100000ratio_verRatioArray_5000 = new string[]
                                                              {"50.00","100.0",
                                                                 "250.0", "500.0", "1000",
                                                                 "2500", "5000", "10000","25000",
                                                                 "50000"
                                                             };
            // 13-entry ratio 50000 list. Its last entry, 500000, is the highest scale the method
            // can return.
            string[] allver_4ratio_verRatioArray_5000 = new string[]
                                                        { "50.00","100.0",
                                                                 "250.0", "500.0", "1000",
                                                                 "2500", "5000", "10000","25000",
                                                                 "50000","100000","250000","500000"
                                                        };


            // 2000格式
            string[] Formart_2000_FIFT_verRatioArray = new string[] { "10uV","20uV",
                                                                     "50uV", "100uV", "200uV",
                                                                     "500uV", "1mV", "2mV","5mV",
                                                                     "10mV",
                                                                    };

            // Each 50Ω-branch label is the paired value in volts, written with a uV, mV or V unit:
            // 0.00002 is "20uV", 0.001 is "1mV", 1 is "1V". This list serves ratio 0.02 and must
            // keep the same length and order as allver_100000ratio_verRatioArrayII__0_02.
            string[] Formart_2000_FIFT_verRatioArray0_02= new string[] { "20uV","40uV",
                                                                     "100uV", "200uV", "400uV",
                                                                     "1mV", "2mV", "4mV","10mV",
                                                                     "20mV",
                                                                    };

            // Ratio 0.05 labels, one for each value of allver_100000ratio_verRatioArrayIII__0_05;
            // "2.5mV" at index 5 matches "0.0025".
            string[] Formart_2000_FIFT_verRatioArray0_05 = new string[] { "50uV","100uV",
                                                                     "250uV", "500uV", "1mV",
                                                                     "2.5mV", "5mV", "10mV","25mV",
                                                                     "50mV",
                                                                    };

            // Ratio 0.1 labels, "100uV" … "100mV", one for each value of
            // allver_100000ratio_verRatioArray_0_1.
            string[] Formart_2000_FIFT_verRatioArray0_1 = new string[] { "100uV","200uV",
                                                                     "500uV", "1mV", "2mV",
                                                                     "5mV", "10mV", "20mV","50mV",
                                                                     "100mV",
                                                                    };

            // Ratio 0.2 labels; "1mV" at index 2 matches the value "0.0010".
            string[] Formart_2000_FIFT_verRatioArray0_2 = new string[] { "200uV","400uV",
                                                                     "1mV", "2mV", "4mV",
                                                                     "10mV", "20mV", "40mV","100mV",
                                                                     "200mV",
                                                                    };

            // Ratio 0.5 labels on 0.5-1-2.5 steps, "500uV" … "500mV".
            string[] Formart_2000_FIFT_verRatioArray0_5 = new string[] { "500uV","1mV",
                                                                     "2.5mV", "5mV", "10mV",
                                                                     "25mV", "50mV", "100mV","250mV",
                                                                     "500mV",
                                                                    };

            // Ratio-1 labels. This list is also the default label set assigned at the top of the
            // 50Ω branch.
            string[] Formart_2000_FIFT_verRatioArray1 = new string[] { "1mV","2mV",
                                                                     "5mV", "10mV", "20mV",
                                                                     "50mV", "100mV", "200mV","500mV",
                                                                     "1V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray2 = new string[] { "2mV","4mV",
                                                                     "10mV", "20mV", "40mV",
                                                                     "100mV", "200mV", "400mV","1V",
                                                                     "2V",
                                                                    };

            // Ratio 5 labels; "2.5V" at index 8 matches the value "2.5".
            string[] Formart_2000_FIFT_verRatioArray5 = new string[] { "5mV","10mV",
                                                                     "25mV", "50mV", "100mV",
                                                                     "250mV", "500mV", "1V","2.5V",
                                                                     "5V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray10 = new string[] { "10mV","20mV",
                                                                     "50mV", "100mV", "200mV",
                                                                     "500mV", "1V", "2V","5.V",
                                                                     "10V",
                                                                    };

            // Ratio 20 labels, "20mV" … "20V", paired with allver_100000ratio_verRatioArray_2.
            string[] Formart_2000_FIFT_verRatioArray20 = new string[] { "20mV","40mV",
                                                                     "100mV", "200mV", "400mV",
                                                                     "1V", "2V", "4V","10V",
                                                                     "20V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray50 = new string[] { "50mV","100mV",
                                                                     "250mV", "500mV", "1V",
                                                                     "2.5V", "5V", "10V","25V",
                                                                     "50V",
                                                                    };

            // Ratio 100 labels, "100mV" … "100V".
            string[] Formart_2000_FIFT_verRatioArray100 = new string[] { "100mV","200mV",
                                                                     "500mV", "1V", "2V",
                                                                     "5V", "10V", "20V","50V",
                                                                     "100V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray200 = new string[] { "200mV","400mV",
                                                                     "1V", "2V", "4V",
                                                                     "10V", "20V", "40V","100V",
                                                                     "200V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray500 = new string[] { "500mV","1V",
                                                                     "2.5V", "5V", "10V",
                                                                     "25V", "50V", "100V","250V",
                                                                     "500V",
                                                                    };

            // Ratio 1000 labels, "1V" … "1000V".
            string[] Formart_2000_FIFT_verRatioArray1000 = new string[] { "1V","2V",
                                                                     "5V", "10V", "20V",
                                                                     "50V", "100V", "200V","500V",
                                                                     "1000V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray2000 = new string[] { "2V","4V",
                                                                     "10V", "20V", "40V",
                                                                     "100V", "200V", "400V","1000V",
                                                                     "2000V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray5000 = new string[] { "5V","10V",
                                                                     "25V", "50V", "100V",
                                                                     "250V", "500V", "1000V","2500V",
                                                                     "5000V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray10000 = new string[] { "10V","20V",
                                                                     "50V", "100V", "200V",
                                                                     "500V", "1000V", "2000V","5000V",
                                                                     "10000V",
                                                                    };

            string[] Formart_2000_FIFT_verRatioArray20000 = new string[] { "20V","40V",
                                                                     "100V", "200V", "400V",
                                                                     "1000V", "2000V", "4000V","10000V",
                                                                     "20000V",
                                                                    };

            // Ratio 50000 labels; "50000V" at index 9 is the largest label in the 50Ω branch.
            string[] Formart_2000_FIFT_verRatioArray50000 = new string[] { "50V","100V",
                                                                     "250V", "500V", "1000V",
                                                                     "2500V", "5000V", "10000V","25000V",
                                                                     "50000V",
                                                                    };

            // Labels for the OMEG/1MΩ branch at ratio 0.01. These lists have 13 entries so they
            // pair index by index with the 13-entry value lists; indexes 10–12 here add "20mV",
            // "50mV" and "100mV".
            string[] Formart_2000_OMEG_verRatioArray = new string[] {  "10uV","20uV",
                                                                     "50uV", "100uV", "200uV",
                                                                     "500uV", "1mV", "2mV","5mV",
                                                                     "10mV", "20mV","50mV", "100mV",
                                                                    };

            // Ratio 0.02 labels for the 1MΩ branch. They pair with
            // allver_7500ratio_verRatioArrayII__0_02 in both the "0.02" and "0.02X" cases.
            string[] Formart_2000_OMEG_verRatioArray0_02 = new string[] { "20uV","40uV",
                                                                     "100uV", "200uV", "400uV",
                                                                     "1mV", "2mV", "4mV","10mV",
                                                                     "20mV", "40mV","100mV", "200mV",
                                                                    };

            // Ratio 0.05 labels for the 1MΩ branch; the added "250mV" at index 11 matches "0.25".
            string[] Formart_2000_OMEG_verRatioArray0_05= new string[] { "50uV","100uV",
                                                                     "250uV", "500uV", "1mV",
                                                                     "2.5mV", "5mV", "10mV","25mV",
                                                                     "50mV", "100mV","250mV", "500mV",
                                                                    };

            // Ratio 0.1 labels for the 1MΩ branch, "100uV" … "1V".
            string[] Formart_2000_OMEG_verRatioArray0_1 = new string[] { "100uV","200uV",
                                                                     "500uV", "1mV", "2mV",
                                                                     "5mV", "10mV", "20mV","50mV",
                                                                     "100mV", "200mV","500mV", "1V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray0_2 = new string[] { "200uV","400uV",
                                                                     "1mV", "2mV", "4mV",
                                                                     "10mV", "20mV", "40mV","100mV",
                                                                     "200mV", "400mV","1V", "2V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray0_5= new string[] { "500uV","1mV",
                                                                     "2.5mV", "5mV", "10mV",
                                                                     "25mV", "50mV", "100mV","250mV",
                                                                     "500mV", "1V","2.5V", "5V",
                                                                    };

            // Ratio-1 labels for the 1MΩ branch: "1mV" … "10V", three steps past the 50Ω branch's
            // ratio-1 top of "1V".
            string[] Formart_2000_OMEG_verRatioArray1 = new string[] { "1mV","2mV",
                                                                     "5mV", "10mV", "20mV",
                                                                     "50mV", "100mV", "200mV","500mV",
                                                                     "1V", "2V","5V", "10V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray2 = new string[] { "2mV","4mV",
                                                                     "10mV", "20mV", "40mV",
                                                                     "100mV", "200mV", "400mV","1V",
                                                                     "2V", "4V","10V", "20V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray5= new string[] { "5mV","10mV",
                                                                     "25mV", "50mV", "100mV",
                                                                     "250mV", "500mV", "1V","2.5V",
                                                                     "5V", "10V","25V", "50V",
                                                                    };

            // Ratio 10 labels for the 1MΩ branch, "10mV" … "100V", paired with
            // allver_200ratio_verRatioArray_1.
            string[] Formart_2000_OMEG_verRatioArray10 = new string[] { "10mV","20mV",
                                                                     "50mV", "100mV", "200mV",
                                                                     "500mV", "1V", "2V","5V",
                                                                     "10V", "20V","50V", "100V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray20 = new string[] { "20mV","40mV",
                                                                     "100mV", "200mV", "400mV",
                                                                     "1V", "2V", "4V","10V",
                                                                     "20V", "40V","100V", "200V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray50 = new string[] { "50mV","100mV",
                                                                     "250mV", "500mV", "1V",
                                                                     "2.5V", "5V", "10V","25V",
                                                                     "50V", "100V","250V", "500V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray100 = new string[] { "100mV","200mV",
                                                                     "500mV", "1V", "2V",
                                                                     "5V", "10V", "20V","50V",
                                                                     "100V", "200V","500V", "1000V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray200 = new string[] { "200mV","400mV",
                                                                     "1V", "2V", "4V",
                                                                     "10V", "20V", "40V","100V",
                                                                     "200V", "400V","1000V", "2000V",
                                                                    };

            // Ratio 500 labels for the 1MΩ branch, extended to "5000V".
            string[] Formart_2000_OMEG_verRatioArray500 = new string[] { "500mV","1V",
                                                                     "2.5V", "5V", "10V",
                                                                     "25V", "50V", "100V","250V",
                                                                     "500V", "1000V","2500V", "5000V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray1000 = new string[] {  "1V","2V",
                                                                     "5V", "10V", "20V",
                                                                     "50V", "100V", "200V","500V",
                                                                     "1000V", "2000V","5000V", "10000V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray2000 = new string[] {  "2V","4V",
                                                                     "10V", "20V", "40V",
                                                                     "100V", "200V", "400V","1000V",
                                                                     "2000V", "4000V","10000V", "20000V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray5000 = new string[] {  "5V","10V",
                                                                     "25V", "50V", "100V",
                                                                     "250V", "500V", "1000V","2500V",
                                                                     "5000V","10000V", "25000V","50000V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray10000 = new string[] {  "10V","20V",
                                                                     "50V", "100V", "200V",
                                                                     "500V", "1000V", "2000V","5000V",
                                                                     "10000V", "20000V","50000V", "100000V",
                                                                    };

            string[] Formart_2000_OMEG_verRatioArray20000 = new string[] {  "20V","40V",
                                                                     "100V", "200V", "400V",
                                                                     "1000V", "2000V", "4000V","10000V",
                                                                     "20000V", "40000V","100000V", "200000V",
                                                                    };

            // Ratio 50000 labels for the 1MΩ branch. "500000V" at index 12 is the largest label
            // the method can return.
            string[] Formart_2000_OMEG_verRatioArray50000 = new string[] {  "50V","100V",
                                                                     "250V", "500V", "1000V",
                                                                     "2500V", "5000V", "10000V","25000V",
                                                                     "50000V","100000V", "250000V","500000V",
                                                                    };



            // 在水平下分别选择对应FIFT和50欧的时候
            if ((imp == "FIFT") || (imp == "FIFTy") || (imp == "50Ω"))
            {

                // Assigns the ratio-1 pair before the switch. In this branch, a ratio that matches
                // no case, such as "3" or a lower-case "1x", still yields ten usable entries. The
                // 1MΩ branch has no such default.
                verScale = (string[])allver_100000ratio_verRatioArray_0_10.Clone();
                // Array.Clone returns object, hence the cast back to string[]; the caller receives
                // a shallow copy of the chosen array.
                verUiScale = (string[])Formart_2000_FIFT_verRatioArray1.Clone();
                // A C# string switch compares exact, case-sensitive text. That is why "1" and "1X"
                // are listed separately, and why " 1" or "1.0" falls through to the default pair
                // set just above.
                switch (ratio)
                {
                    // Example: imp "50Ω" with ratio "0.01" gives verScale[0] = "0.00001" paired
                    // with verUiScale[0] = "10uV", and verScale[9] = "0.01" paired with "10mV".
                    case "0.01":
                        verScale = (string[])allver_100000ratio_verRatioArrayI_0_01.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray.Clone();
                        break;
                    case "0.02":
                        verScale = (string[])allver_100000ratio_verRatioArrayII__0_02.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_02.Clone();
                        break;
                    case "0.05":
                        verScale = (string[])allver_100000ratio_verRatioArrayIII__0_05.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_05.Clone();
                        break;
                    case "0.1":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_1.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_1.Clone();
                        break;
                    case "0.2":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_2.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_2.Clone();
                        break;
                    case "0.5":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_5.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_5.Clone();
                        break;
                    // This case reassigns the same ratio-1 pair already set as the default above,
                    // so "1" and an unmatched ratio give the same result in this branch.
                    case "1":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_10.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray1.Clone();
                        break;
                    case "2":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_20.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray2.Clone();
                        break;
                    case "5":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_50.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray5.Clone();
                        break;
                    case "10":
                        verScale = (string[])allver_100000ratio_verRatioArray_1.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray10.Clone();
                        break;
                    case "20":
                        verScale = (string[])allver_100000ratio_verRatioArray_2.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray20.Clone();
                        break;
                    case "50":
                        verScale = (string[])allver_100000ratio_verRatioArray_5.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray50.Clone();
                        break;
                    case "100":
                        verScale = (string[])allver_100000ratio_verRatioArray_10.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray100.Clone();
                        break;
                    case "200":
                        verScale = (string[])allver_100000ratio_verRatioArray_20.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray200.Clone();
                        break;
                    case "500":
                        verScale = (string[])allver_100000ratio_verRatioArray_50.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray500.Clone();
                        break;
                    case "1000":
                        verScale = (string[])allver_100000ratio_verRatioArray_100.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray1000.Clone();
                        break;
                    case "2000":
                        verScale = (string[])allver_100000ratio_verRatioArray_200.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray2000.Clone();
                        break;
                    case "5000":
                        verScale = (string[])allver_100000ratio_verRatioArray_500.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray5000.Clone();
                        break;
                    case "10000":
                        verScale = (string[])allver_100000ratio_verRatioArray_1000.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray10000.Clone();
                        break;
                    case "20000":
                        verScale = (string[])allver_100000ratio_verRatioArray_2000.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray20000.Clone();
                        break;
                    case "50000":
                        verScale = (string[])allver_100000ratio_verRatioArray_5000.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray50000.Clone();
                        break;
                    // The X-suffixed cases repeat the bare-number cases one for one; "0.01X"
                    // returns the same pair as "0.01". Adding a ratio means adding both spellings,
                    // here and in the 1MΩ switch.
                    case "0.01X":
                        verScale = (string[])allver_100000ratio_verRatioArrayI_0_01.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray.Clone();
                        break;
                    case "0.02X":
                        verScale = (string[])allver_100000ratio_verRatioArrayII__0_02.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_02.Clone();
                        break;
                    case "0.05X":
                        verScale = (string[])allver_100000ratio_verRatioArrayIII__0_05.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_05.Clone();
                        break;
                    case "0.1X":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_1.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_1.Clone();
                        break;
                    case "0.2X":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_2.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_2.Clone();
                        break;
                    case "0.5X":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_5.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray0_5.Clone();
                        break;
                    case "1X":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_10.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray1.Clone();
                        break;
                    case "2X":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_20.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray2.Clone();
                        break;
                    case "5X":
                        verScale = (string[])allver_100000ratio_verRatioArray_0_50.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray5.Clone();
                        break;
                    case "10X":
                        verScale = (string[])allver_100000ratio_verRatioArray_1.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray10.Clone();
                        break;
                    case "20X":
                        verScale = (string[])allver_100000ratio_verRatioArray_2.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray20.Clone();
                        break;
                    case "50X":
                        verScale = (string[])allver_100000ratio_verRatioArray_5.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray50.Clone();
                        break;
                    case "100X":
                        verScale = (string[])allver_100000ratio_verRatioArray_10.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray100.Clone();
                        break;
                    case "200X":
                        verScale = (string[])allver_100000ratio_verRatioArray_20.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray200.Clone();
                        break;
                    case "500X":
                        verScale = (string[])allver_100000ratio_verRatioArray_50.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray500.Clone();
                        break;
                    case "1000X":
                        verScale = (string[])allver_100000ratio_verRatioArray_100.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray1000.Clone();
                        break;
                    case "2000X":
                        verScale = (string[])allver_100000ratio_verRatioArray_200.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray2000.Clone();
                        break;
                    case "5000X":
                        verScale = (string[])allver_100000ratio_verRatioArray_500.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray5000.Clone();
                        break;
                    case "10000X":
                        verScale = (string[])allver_100000ratio_verRatioArray_1000.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray10000.Clone();
                        break;
                    case "20000X":
                        verScale = (string[])allver_100000ratio_verRatioArray_2000.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray20000.Clone();
                        break;
                    case "50000X":
                        verScale = (string[])allver_100000ratio_verRatioArray_5000.Clone();
                        verUiScale = (string[])Formart_2000_FIFT_verRatioArray50000.Clone();
                        break;
                }
            }
            // 在水平下分别选择对应OMEG和1M欧的时候
            else if ((imp == "OMEG") || (imp == "1MΩ"))
            {
                // Nothing is assigned before this switch. An unmatched ratio here leaves verScale
                // and verUiScale as the empty arrays set at the top of the method.
                switch (ratio)
                {
                    case "0.01":
                        verScale = (string[])allver_10000ratio_verRatioArrayI_0_01.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray.Clone();
                        break;
                    case "0.02":
                        verScale = (string[])allver_7500ratio_verRatioArrayII__0_02.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_02.Clone();
                        break;
                    case "0.05":
                        verScale = (string[])allver_4400ratio_verRatioArrayIII__0_05.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_05.Clone();
                        break;
                    case "0.1":
                        verScale = (string[])allver_3000ratio_verRatioArray_0_1.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_1.Clone();
                        break;
                    case "0.2":
                        verScale = (string[])allver_1700ratio_verRatioArray_0_2.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_2.Clone();
                        break;
                    case "0.5":
                        verScale = (string[])allver_1000ratio_verRatioArray_0_5.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_5.Clone();
                        break;
                    case "1":
                        verScale = (string[])allver_500ratio_verRatioArray_0_10.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray1.Clone();
                        break;
                    case "2":
                        verScale = (string[])allver_800ratio_verRatioArray_0_20.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray2.Clone();
                        break;
                    case "5":
                        verScale = (string[])allver_400ratio_verRatioArray_0_50.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray5.Clone();
                        break;
                    // Example: imp "1MΩ" with ratio "10" gives 13 entries, from "0.010"/"10mV" to
                    // "100"/"100V"; index 6 is "1.0" paired with "1V".
                    case "10":
                        verScale = (string[])allver_200ratio_verRatioArray_1.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray10.Clone();
                        break;
                    case "20":
                        verScale = (string[])allver_100ratio_verRatioArray_2.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray20.Clone();
                        break;
                    case "50":
                        verScale = (string[])allver_50ratio_verRatioArray_5.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray50.Clone();
                        break;
                    case "100":
                        verScale = (string[])allver_20ratio_verRatioArray_10.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray100.Clone();
                        break;
                    case "200":
                        verScale = (string[])allver_10ratio_verRatioArray_20.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray200.Clone();
                        break;
                    case "500":
                        verScale = (string[])allver_4ratio_verRatioArray_50.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray500.Clone();
                        break;
                    case "1000":
                        verScale = (string[])allver_2ratio_verRatioArray_100.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray1000.Clone();
                        break;
                    case "2000":
                        verScale = (string[])allver_80ratio_verRatioArray_200.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray2000.Clone();
                        break;
                    case "5000":
                        verScale = (string[])allver_40ratio_verRatioArray_500.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray5000.Clone();
                        break;
                    case "10000":
                        verScale = (string[])allver_20ratio_verRatioArray_1000.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray10000.Clone();
                        break;
                    case "20000":
                        verScale = (string[])allver_10ratio_verRatioArray_2000.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray20000.Clone();
                        break;
                    case "50000":
                        verScale = (string[])allver_4ratio_verRatioArray_5000.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray50000.Clone();
                        break;
                    // The X-suffixed forms mirror the bare ratios above and choose the same
                    // 13-entry pairs.
                    case "0.01X":
                        verScale = (string[])allver_10000ratio_verRatioArrayI_0_01.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray.Clone();
                        break;
                    case "0.02X":
                        verScale = (string[])allver_7500ratio_verRatioArrayII__0_02.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_02.Clone();
                        break;
                    case "0.05X":
                        verScale = (string[])allver_4400ratio_verRatioArrayIII__0_05.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_05.Clone();
                        break;
                    case "0.1X":
                        verScale = (string[])allver_3000ratio_verRatioArray_0_1.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_1.Clone();
                        break;
                    case "0.2X":
                        verScale = (string[])allver_1700ratio_verRatioArray_0_2.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_2.Clone();
                        break;
                    case "0.5X":
                        verScale = (string[])allver_1000ratio_verRatioArray_0_5.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray0_5.Clone();
                        break;
                    case "1X":
                        verScale = (string[])allver_500ratio_verRatioArray_0_10.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray1.Clone();
                        break;
                    case "2X":
                        verScale = (string[])allver_800ratio_verRatioArray_0_20.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray2.Clone();
                        break;
                    case "5X":
                        verScale = (string[])allver_400ratio_verRatioArray_0_50.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray5.Clone();
                        break;
                    case "10X":
                        verScale = (string[])allver_200ratio_verRatioArray_1.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray10.Clone();
                        break;
                    case "20X":
                        verScale = (string[])allver_100ratio_verRatioArray_2.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray20.Clone();
                        break;
                    case "50X":
                        verScale = (string[])allver_50ratio_verRatioArray_5.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray50.Clone();
                        break;
                    case "100X":
                        verScale = (string[])allver_20ratio_verRatioArray_10.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray100.Clone();
                        break;
                    case "200X":
                        verScale = (string[])allver_10ratio_verRatioArray_20.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray200.Clone();
                        break;
                    case "500X":
                        verScale = (string[])allver_4ratio_verRatioArray_50.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray500.Clone();
                        break;
                    case "1000X":
                        verScale = (string[])allver_2ratio_verRatioArray_100.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray1000.Clone();
                        break;
                    case "2000X":
                        verScale = (string[])allver_80ratio_verRatioArray_200.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray2000.Clone();
                        break;
                    case "5000X":
                        verScale = (string[])allver_40ratio_verRatioArray_500.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray5000.Clone();
                        break;
                    case "10000X":
                        verScale = (string[])allver_20ratio_verRatioArray_1000.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray10000.Clone();
                        break;
                    case "20000X":
                        verScale = (string[])allver_10ratio_verRatioArray_2000.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray20000.Clone();
                        break;
                    case "50000X":
                        verScale = (string[])allver_4ratio_verRatioArray_5000.Clone();
                        verUiScale = (string[])Formart_2000_OMEG_verRatioArray50000.Clone();
                        break;
                }
            }



        }



        #region 水平状态按钮事件

  

        /// <summary>
        /// 自动配置按键抬起事件
        /// </summary>
        private void AutoButton_Click(object sender, EventArgs e)
        {
            // When InstrumentCovert.CheckEboxVaild() returns false, nothing is sent and the button
            // state and status text stay as they were.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }

            // While AutoTimeStamp is 0, a click only sets it to 1 and sends nothing. After that,
            // each click compares GetTimestamp() with the stored stamp: a difference of 2000 or
            // less returns at once, and a larger one stores the current time and runs the AUTO
            // sequence. Example: stamp 10000, a click at 11500 is ignored, and a click at 12500 is
            // accepted and stores 12500.
            if (AutoTimeStamp == 0)
            { AutoTimeStamp = 1; }
            else
            {
                // 防止重复刷新
                if (InstrumentCovert.GetTimestamp() - AutoTimeStamp <= 2000)
                {
                    return;
                }
                AutoTimeStamp = InstrumentCovert.GetTimestamp();
                // The button stays disabled until the error-check reply arrives. If no reply ever
                // comes, the button stays disabled.
                AutoButton.Enabled = false;

                // 设置状态栏的显示
                RefreshStatusText("设置AUTO");
                // Resets the Run/Stop label to its neutral text. The next RunStopButton_Click
                // therefore maps "Run/Stop" to RUN and sends ":RUN".
                RunStopButton.Text = "Run/Stop";
                // DS_AUTO is issued through SetDSProperty before the DS_GET_SYSERROE request below
                // is built and sent.
                SetDSProperty("DS_AUTO");

                #region  这里发送Get命令强制同步

                // Builds a Get request for the ebox identified by DM.Ebox.Id, carrying the command
                // object that GetCmdObject returns for DS_GET_SYSERROE.
                var msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (Int16)CommandType.Get, GetCmdObject("DS_GET_SYSERROE"), true);
                // The handler is attached before MessageContext.Instance.Send at the end of the
                // method, so it is in place whenever the reply is delivered.
                msg.Response += (resp) =>
                {
                    if (resp == null)
                    {
                        // A null response re-enables AutoButton and returns without reading
                        // any data.
                        this.Invoke(new Action(() => { AutoButton.Enabled = true; }));
                        return;
                    }
                    var data = resp.Data;
                    // MsgPackUtils decodes the payload into a list of ';'-separated record
                    // strings; each record carries a command name in field 1.
                    var resultList = MsgPackUtils.Deserialize<List<String>>(data);
                    // All control access runs inside this.Invoke, so the button and any
                    // auto-adjust work run on the form's UI thread whichever thread raises
                    // Response.
                    this.Invoke(new Action(() =>
                    {
                        // AutoButton is re-enabled before the records are examined, so it comes
                        // back even when no record passes the checks below.
                        AutoButton.Enabled = true;
         
                        for (int readI = 0; readI < resultList.Count(); readI++)
                        {
                            // Fields read: field 0 is tested for a "0" character, field 1 is the
                            // command name and field 3 is the result text; field 2 is not read. A
                            // record whose field 0 passes must have at least four fields, because
                            // th[3] is indexed next.
                            var th = resultList[readI].Split(';');
                            // 如果返回上级没有出错
                            if (th[0].Contains("0"))
                            {
                                // 返回结果没有错误时处理
                                if (!th[3].ToUpper().Contains("ERROR"))
                                {
                                    // Only DS_GET_SYSERROE records are acted on; records with any
                                    // other command name pass through the loop unused. The ERROR
                                    // test just above ignores case, because th[3] is upper-cased
                                    // first.
                                    switch (th[1])
                                    {
                                        case "DS_GET_SYSERROE":
                                            string errorDetail = "";

                                            // The follow-up steps run only when
                                            // MeasDataToCheckError returns exactly "ok";
                                            // errorDetail is filled as an out value and is not
                                            // used afterwards.
                                            var error = InstrumentCovert.MeasDataToCheckError(th[3], out errorDetail);
                                            if (error == "ok")
                                            {
                                                // Vertical channels are re-adjusted before the
                                                // horizontal time base, in that order, once for each
                                                // passing DS_GET_SYSERROE record in the reply.
                                                AutoChangeVerChannel();
                                                AutoChangeHorTimeBase();
                                            }
                                            break;
                                    }


                                }
                            } 
                        }
 
                    }));

                    
                };

                // Sends the request through the shared MessageContext instance. Nothing after this
                // line waits for the reply; the result is handled entirely in the Response
                // handler.
                MessageContext.Instance.Send(msg);

                #endregion
            }

        }

        /// <summary>
        /// 清除按键抬起事件
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Sends DS_CLEAR with no argument before any UI change. The status update goes through
            // Invoke, which runs the delegate at once when already on the UI thread.
            SetDSProperty("DS_CLEAR");
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Clear");
            }));

            // The button stays disabled for the rest of this handler. The task below re-enables it
            // through Invoke, and that call can only run once the UI thread is free, so the button
            // stays disabled until this handler returns and the form processes the queued call.
            this.ClearButton.Enabled = false;
            // Task.Factory.StartNew runs the lambda on a thread-pool thread, which is why the
            // re-enable is marshalled with this.Invoke; there is no delay before it is issued.
            Task.Factory.StartNew(() =>
            {
                this.Invoke(new Action(() =>
                {
                    this.ClearButton.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// 运行/停止按键抬起事件
        /// </summary>
        private void RunStopButton_Click(object sender, EventArgs e)
        {
            // The button's own text holds the run state between clicks; an empty label makes the
            // click do nothing.
            string status = RunStopButton.Text;
            if (status == "") return;

            // Label transitions: "Run/Stop" → RUN, RUN → STOP, STOP → RUN, and any other non-empty
            // label is sent unchanged. Example: with label "RUN", status becomes "STOP", cmd
            // becomes ":STOP" and the label then reads STOP.
            if (status == "Run/Stop") status = "RUN";
            else if (status == "RUN") status = "STOP";
            else if (status == "STOP") status = "RUN";
            string cmd = ":" + status;
            // The new state is written back to the label before sending, so the next click picks
            // the opposite command.
            RunStopButton.Text = status;

            // The colon-prefixed state text is the DS_RUNSTATE argument, e.g. ":RUN".
            SetDSProperty("DS_RUNSTATE", cmd);

            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置" + status);
            }));
            // Same disable-then-re-enable pattern as ClearButton_Click: the re-enable is queued
            // through Invoke from a pool thread and runs once this handler has returned.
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
        /// 单次扫描按键抬起事件
        /// </summary>
        private void SingleButton_Click(object sender, EventArgs e)
        {
            // Issues DS_SINGEL with no argument. Unlike Run/Stop, no label or state is kept
            // between clicks.
            SetDSProperty("DS_SINGEL");
            this.Invoke(new Action(() =>
            {
                RefreshStatusText("设置Single");
            }));
            // The short disable follows the same pattern as the Clear and Run/Stop buttons.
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

        #region  HorTiBase



        /// <summary>
        /// Handles a selection change in time-base combo box 0. It sends the chosen time-base
        /// value, records the selected text, then refreshes the offset controls, the offset value
        /// and the cursor measurements, in that order.
        /// </summary>
        private void HorTimeBaseChange(object sender, System.EventArgs args)
        {
            int i = 0;
            // Only combo box 0 is handled, and only while EventStatusEnable is 1. If SelectedIndex
            // is set while the flag holds any other value, no command is sent and nothing is
            // refreshed.
            if ((sender == UI_horTimeBaseComboBox[i] && EventStatusEnable == 1))
            {
                // 获得时基和对应的名字
                string[] horTimeBaseArray = new string[] { };
                string[] horTimeBaseArrayName = new string[] { };
                // GetHorScaleTimeBase supplies the command values, and SelectedIndex indexes
                // horTimeBaseArray directly. The combo items must therefore be in the same order
                // as that array and no more numerous; a SelectedIndex of -1 throws
                // IndexOutOfRangeException on the array access.
                GetHorScaleTimeBase(out horTimeBaseArray, out horTimeBaseArrayName);


                int itemIndex = UI_horTimeBaseComboBox[i].SelectedIndex;
                // CurrHorTimeBaseComBox[0] keeps the displayed text of the selection, not the
                // value sent to the instrument.
                CurrHorTimeBaseComBox[i] = (string)UI_horTimeBaseComboBox[i].SelectedItem;
                // The command value is the array entry at the selected index; for example, index 3
                // sends horTimeBaseArray[3]. The status text shows the combo item's own text
                // instead.
                SetDSProperty("DS_HOR_SCALe", horTimeBaseArray[itemIndex]);
                RefreshStatusText("设置【水平时基】为" + UI_horTimeBaseComboBox[i].Items[itemIndex].ToString());
                // 刷新UI水平偏移
                HorScaleChangeRefreshHorOffsetUIControls(i, itemIndex);
                // 设置偏移窗体值
                HorScaleChangeRefreshUIHorOffset(i);

                // Cursor readings are recomputed last, after the offset controls and the offset
                // value have been refreshed for the new time base.
                UpdateCursorMeasValue();
            }

        }

        #endregion

        #region "HorOffset"
        /// <summary>
        /// 鼠标滚轮旋动改变水平偏移旋钮
        /// </summary>
        private void HorTimeBaseKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            int i = 0;
            // Only the first offset knob is handled, and only while EventStatusEnable is 1.
            if ((sender == UI_horTimeBaseOffsetlbKnob[0]) && EventStatusEnable == 1)
            {
                // While TimeOffsetRefreshtimestamp is 0, the first wheel event only sets it to 1.
                // A later event that arrives less than 250 GetTimestamp units after the last
                // accepted one is dropped whole, and the offset does not change. Each accepted
                // event moves the offset by exactly one step.
                if (TimeOffsetRefreshtimestamp == 0)
                {
                    TimeOffsetRefreshtimestamp = 1; ;
                }
                else
                {
                    // 防止重复刷新
                    if (InstrumentCovert.GetTimestamp() - TimeOffsetRefreshtimestamp < 250)
                    {
                        return;
                    }

                    TimeOffsetRefreshtimestamp = InstrumentCovert.GetTimestamp();
                    // Tag = 1 marks that the wheel changed the offset, so Hor_IbKnob_MouseLeave
                    // resends the value when the pointer leaves the knob.
                    UI_horTimeBaseOffsetlbKnob[i].Tag = 1;

                    // A positive Delta (wheel rolled away from the user) subtracts one StepValue
                    // from the offset, and any other Delta adds one. The change is always one
                    // StepValue, whatever the size of Delta.
                    if (args.Delta > 0)
                    {

                        CurrHorRollValue[i] -= UI_horTimeBaseOffsetlbKnob[i].StepValue;

                    }
                    else
                    {
                        CurrHorRollValue[i] += UI_horTimeBaseOffsetlbKnob[i].StepValue;
                    }
                    // Clamps the offset to the knob's MaxValue and MinValue. Example with
                    // StepValue 0.1, MaxValue 1.0 and offset 0.95: a downward roll gives 1.05,
                    // which is set to 1.0.
                    if (CurrHorRollValue[i] >= UI_horTimeBaseOffsetlbKnob[i].MaxValue)
                    {
                        CurrHorRollValue[i] = UI_horTimeBaseOffsetlbKnob[i].MaxValue;
                    }

                    if (CurrHorRollValue[i] <= UI_horTimeBaseOffsetlbKnob[i].MinValue)
                    {
                        CurrHorRollValue[i] = UI_horTimeBaseOffsetlbKnob[i].MinValue;
                    }

                    // Two renderings of the same value. MeasDataToG3Unit builds the text-box and
                    // status text with the unit "s". ToString("G4") gives the command argument
                    // with four significant digits, so 1.23456 becomes "1.235".
                    String rollStr = InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[i], "s");
                    String rollNumbStr = CurrHorRollValue[i].ToString("G4");

                    UI_horOffsetTextBox[i].Text = rollStr;
                    // The offset is sent on every accepted wheel step, not only when the pointer
                    // leaves the knob.
                    SetDSProperty("DS_HOR_OFFSET", rollNumbStr);
                    RefreshStatusText("设置【水平偏移】为" + rollStr);

                }
            }
        }

        /// <summary>
        /// 水平偏移旋钮值改变事件
        /// </summary>
        private void Hor_IbKnob_KnobChangeValue(object sender, LBKnobEventArgs e)
        {
    
        }

        /// <summary>
        /// 水平偏移旋钮进入事件
        /// </summary>
        private void Hor_IbKnob_MouseEnter(object sender, EventArgs e)
        {
            // Issues DS_HOR_GET_OFFSET with argument "1" each time the pointer enters the offset
            // knob. This method does not itself change CurrHorRollValue or the offset text box.
            GetDSProperty("DS_HOR_GET_OFFSET", "1");
        }

        /// <summary>
        /// 水平偏移旋钮离开事件
        /// </summary>
        private void Hor_IbKnob_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            // Convert.ToInt16 turns a null Tag into 0, so a knob that was never scrolled skips the
            // block below.
            var tagValue = Convert.ToInt16(UI_horTimeBaseOffsetlbKnob[i].Tag);
            // After a wheel session, the current CurrHorRollValue is shown and sent once more. Tag
            // is then cleared, so later leave events send nothing until the wheel is used again.
            if (tagValue == 1)
            {
                UI_horTimeBaseOffsetlbKnob[i].Tag = 0;
                // Uses the same two formats as the wheel handler: unit text for display and G4
                // text for the DS_HOR_OFFSET argument.
                String horStr = InstrumentCovert.MeasDataToG3Unit(CurrHorRollValue[i], "s");
                String horNumbStr = CurrHorRollValue[i].ToString("G4");

                UI_horOffsetTextBox[i].Text = horStr;
                SetDSProperty("DS_HOR_OFFSET", horNumbStr);
                RefreshStatusText("设置【水平偏移】为" + horStr);
            }
        }

        #endregion
    }
}

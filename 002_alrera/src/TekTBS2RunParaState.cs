/*
 * Holds the run-time control-panel state of a four-channel instrument UI as static fields, reached
 * through a single lazily created instance. The constructor loads displayed and undisplayed menu
 * resources and cuts them into per-section lists. It registers each displayed section in a
 * dictionary keyed by its id prefix, and copies per-channel vertical scale and offset lists plus
 * the horizontal lists. It also builds a lookup from numeric scale values to display text out of
 * seven parallel probe-ratio tables. When a ratio is picked, RatioChangedAction rewrites that
 * channel's scale menu texts and click commands and recomputes the shared offset and trigger
 * ranges, which GetVerOffsetRange and the range properties read back. Nearly every field is
 * static, so all property access shares one state.
 */
namespace alrera
{
    using alrera.instrument;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Most members read or write static fields, so the data is process-wide even when reached
    /// through the instance that Instance() returns.
    /// </summary>
    public class TekTBS2RunParaState
    {
        /// <summary>
        /// The only per-instance field. The constructor fills all four slots with indices 0 to 3,
        /// so it is fully populated once Instance() has returned.
        /// </summary>
        public TekChanObj[] TekChan = new TekChanObj[4];
        /// <summary>
        /// Cached single instance; it stays null until the first Instance() call.
        /// </summary>
        private static TekTBS2RunParaState rps;
        /// <summary>
        /// The ten undisplayed working lists, in the order the constructor adds them: channel 1 to
        /// 4 scale, channel 1 to 4 offset, horizontal scale, horizontal offset.
        /// </summary>
        private static List<List<MenuTreeItem>> RunUnDispMenuTreeList;
        /// <summary>
        /// Grid count constant; together with mVerGridNum, mVerScaleNum and mHorScaleNum it is
        /// declared here for callers, and no method in this class reads it.
        /// </summary>
        public const int mHorGridNum = 15;
        /// <summary>
        /// Holds one element, sized in the static constructor.
        /// </summary>
        private static float[] mCommonKnobsRollValue;
        /// <summary>
        /// Three switch states, all false at start.
        /// </summary>
        private static bool[] mCurrMathFFTRefSwitchButtonStatue;
        private static string[] mCurrHorTimeBaseComBox;
        private static string[] mCurrHorTimeBaseOffset;
        private static float[] mCurrHorOffsetRollValue;
        private static float[] mCurrHorScaleRollValue;
        /// <summary>
        /// Each trigger combo-box array below holds a single slot; only the level offset has two.
        /// </summary>
        private static string[] mCurrTrigTypeComboBox;
        private static string[] mCurrTrigSourceComboBox;
        private static string[] mCurrTrigSlopeComboBox;
        private static string[] mCurrTrigSweepComboBox;
        private static string[] mCurrTrigLevelOffset;
        private static float[] mCurrTrigRollValue;
        /// <summary>
        /// Four channel switches; the static constructor turns on only the first.
        /// </summary>
        private static bool[] mCurrSwitchButtonStatue;
        /// <summary>
        /// Each per-channel string array from here to mCurrverOffsetComboBox has four slots,
        /// indexed by channel 0 to 3.
        /// </summary>
        private static string[] mCurrCouplingComboBox;
        private static string[] mCurrBWLimitComboBox;
        private static string[] mCurrRatioComboBox;
        private static string[] mCurrImpInputComboBox;
        private static string[] mCurrInvertComboBox;
        private static string[] mCurrverScaleComboBox;
        private static string[] mCurrverOffsetComboBox;
        private static float[] mCurrVerOffsetRollValue;
        private static float[] mCurrVerScaleRollValue;
        /// <summary>
        /// The six range arrays are indexed by vertical scale step (0 to 10), not by channel, so
        /// every channel shares one set of bounds.
        /// </summary>
        private static float[] mCurrVerOffsetRangeMaxValue;
        private static float[] mCurrVerOffsetRangeStepValue;
        private static float[] mCurrVerOffsetRangeMinValue;
        private static float[] mCurrVerTrigRangeMinValue;
        private static float[] mCurrVerTrigRangeMaxValue;
        private static float[] mCurrVerTrigRangeStepValue;
        /// <summary>
        /// Maps an id prefix such as "CH1_" to the displayed menu section whose first item carries
        /// that prefix; it is filled only by AddRunDispMenuTreeDict.
        /// </summary>
        private static Dictionary<string, List<MenuTreeItem>> mRunDispMenuTreeList;
        /// <summary>
        /// Full displayed and undisplayed resource lists; the per-section lists below are cut from
        /// these.
        /// </summary>
        private static List<MenuTreeItem> mDispMenuTreeList;
        private static List<MenuTreeItem> mUnDispMenuTreeList;
        private static List<MenuTreeItem> mDispVerChan1MenuTreeList;
        private static List<MenuTreeItem> mDispVerChan2MenuTreeList;
        private static List<MenuTreeItem> mDispVerChan3MenuTreeList;
        private static List<MenuTreeItem> mDispVerChan4MenuTreeList;
        private static List<MenuTreeItem> mDispMathMenuTreeList;
        private static List<MenuTreeItem> mDispFFTMenuTreeList;
        private static List<MenuTreeItem> mDispRefMenuTreeList;
        private static List<MenuTreeItem> mDispAcquireMenuTreeList;
        private static List<MenuTreeItem> mDispMeasureMenuTreeList;
        private static List<MenuTreeItem> mDispSaveMenuTreeList;
        private static List<MenuTreeItem> mDispTriggerMenuTreeList;
        private static List<MenuTreeItem> mDispFunctionMenuTreeList;
        private static List<MenuTreeItem> mDispUtilityMenuTreeList;
        /// <summary>
        /// The ten scale and offset lists below are copies built in the constructor; the same list
        /// objects are also stored in RunUnDispMenuTreeList.
        /// </summary>
        private static List<MenuTreeItem> mVerChan1Scale;
        private static List<MenuTreeItem> mVerChan2Scale;
        private static List<MenuTreeItem> mVerChan3Scale;
        private static List<MenuTreeItem> mVerChan4Scale;
        private static List<MenuTreeItem> mVerChan1Offset;
        private static List<MenuTreeItem> mVerChan2Offset;
        private static List<MenuTreeItem> mVerChan3Offset;
        private static List<MenuTreeItem> mVerChan4Offset;
        private static List<MenuTreeItem> mHorScale;
        private static List<MenuTreeItem> mHorOffset;
        /// <summary>
        /// Each measurement check-box array has five slots; only frequency and amplitude start with
        /// their first three set.
        /// </summary>
        private static bool[] mCurrStatefreqCheckBox;
        private static bool[] mCurrStateamplCheckBox;
        private static bool[] mCurrStatedutyCheckBox;
        private static bool[] mCurrStatepwidCheckBox;
        private static bool[] mCurrStatenwidCheckBox;
        private static bool[] mCurrStateriseCheckBox;
        private static bool[] mCurrStatefallCheckBox;
        private static bool[] mCurrStatevavgCheckBox;
        private static bool[] mCurrStatemaxCheckBox;
        private static bool[] mCurrStateminCheckBox;
        private static bool[] mCurrStatermsCheckBox;
        private static bool[] mCurrStatevppCheckBox;
        /// <summary>
        /// Offset bound for each scale step: position k gives the max, and its negation gives the
        /// min.
        /// </summary>
        private static List<int> offsetRange;
        /// <summary>
        /// Parallel arrays with seven slots, one per ratio in the order 1X, 10X, 20X, 50X, 100X,
        /// 500X, 1000X; CmdList[j][i] and UiList[j][i] describe the same step.
        /// </summary>
        private static List<string>[] CmdList;
        private static List<string>[] UiList;
        /// <summary>
        /// Numeric scale text (as produced by double.ToString) mapped to its display label, merged
        /// from all seven tables.
        /// </summary>
        private static Dictionary<string, string> mCmdScaleToUIScale;
        /// <summary>
        /// Each list_ table holds display labels and its para_ partner holds the same steps as
        /// numbers. Both are indexed by the same position, so a pair must keep equal length and
        /// order.
        /// </summary>
        private static List<string> list_X1;
        private static List<string> para_X1;
        private static List<string> list_X10;
        private static List<string> para_X10;
        private static List<string> list_X20;
        private static List<string> para_X20;
        private static List<string> list_X50;
        private static List<string> para_X50;
        private static List<string> list_X100;
        private static List<string> para_X100;
        private static List<string> list_X500;
        private static List<string> para_X500;
        private static List<string> list_X1000;
        private static List<string> para_X1000;
        public const int mVerGridNum = 10;
        /// <summary>
        /// Equals the length of every scale table and of the six range arrays (11).
        /// </summary>
        public const int mVerScaleNum = 11;
        public const int mHorScaleNum = 31;

        /// <summary>
        /// The runtime runs this once, before the private constructor or any static member is used,
        /// so the tables that the constructor copies are always present.
        /// </summary>
        static TekTBS2RunParaState()
        {
            mRunDispMenuTreeList = new Dictionary<string, List<MenuTreeItem>>();
            RunUnDispMenuTreeList = new List<List<MenuTreeItem>>();
            mCurrMathFFTRefSwitchButtonStatue = new bool[] {false, false, false};
            // Single-slot horizontal text state, empty at start.
            mCurrHorTimeBaseComBox = new string[] {""};
            mCurrHorTimeBaseOffset = new string[] {""};
            mCurrTrigTypeComboBox = new string[] {""};
            mCurrTrigSourceComboBox = new string[] {""};
            mCurrTrigSlopeComboBox = new string[] {""};
            mCurrTrigSweepComboBox = new string[] {""};
            // Trigger level text has two slots, matching the two-element mCurrTrigRollValue below.
            mCurrTrigLevelOffset = new string[] {"", ""};
            mCurrSwitchButtonStatue = new bool[] {true, false, false, false};
            // Seven four-slot arrays are built the same way, one empty string per channel.
            string[] textArray2 = new string[4];
            textArray2[0] = "";
            textArray2[1] = "";
            textArray2[2] = "";
            textArray2[3] = "";
            mCurrCouplingComboBox = textArray2;
            string[] textArray3 = new string[4];
            textArray3[0] = "";
            textArray3[1] = "";
            textArray3[2] = "";
            textArray3[3] = "";
            mCurrBWLimitComboBox = textArray3;
            string[] textArray4 = new string[4];
            textArray4[0] = "";
            textArray4[1] = "";
            textArray4[2] = "";
            textArray4[3] = "";
            mCurrRatioComboBox = textArray4;
            string[] textArray5 = new string[4];
            textArray5[0] = "";
            textArray5[1] = "";
            textArray5[2] = "";
            textArray5[3] = "";
            mCurrImpInputComboBox = textArray5;
            string[] textArray6 = new string[4];
            textArray6[0] = "";
            textArray6[1] = "";
            textArray6[2] = "";
            textArray6[3] = "";
            mCurrInvertComboBox = textArray6;
            string[] textArray7 = new string[4];
            textArray7[0] = "";
            textArray7[1] = "";
            textArray7[2] = "";
            textArray7[3] = "";
            mCurrverScaleComboBox = textArray7;
            string[] textArray8 = new string[4];
            textArray8[0] = "";
            textArray8[1] = "";
            textArray8[2] = "";
            textArray8[3] = "";
            mCurrverOffsetComboBox = textArray8;
            // Per-channel roll values start at 0.
            mCurrVerOffsetRollValue = new float[4];
            mCurrVerScaleRollValue = new float[4];
            // Eleven slots each, one per scale step. A step is filled only when the constructor or
            // a ratio change writes it.
            mCurrVerOffsetRangeMaxValue = new float[11];
            mCurrVerOffsetRangeStepValue = new float[11];
            mCurrVerOffsetRangeMinValue = new float[11];
            mCurrVerTrigRangeMinValue = new float[11];
            mCurrVerTrigRangeMaxValue = new float[11];
            mCurrVerTrigRangeStepValue = new float[11];
            // Five slots each. Frequency and amplitude start with their first three true; the rest
            // are all false.
            mCurrStatefreqCheckBox = new bool[] {true, true, true, false, false};
            mCurrStateamplCheckBox = new bool[] {true, true, true, false, false};
            mCurrStatedutyCheckBox = new bool[5];
            mCurrStatepwidCheckBox = new bool[5];
            mCurrStatenwidCheckBox = new bool[5];
            mCurrStateriseCheckBox = new bool[5];
            mCurrStatefallCheckBox = new bool[5];
            mCurrStatevavgCheckBox = new bool[5];
            mCurrStatemaxCheckBox = new bool[5];
            mCurrStateminCheckBox = new bool[5];
            mCurrStatermsCheckBox = new bool[5];
            mCurrStatevppCheckBox = new bool[5];
            // Horizontal and common roll state uses one slot; trigger roll uses two.
            mCommonKnobsRollValue = new float[1];
            mCurrHorOffsetRollValue = new float[1];
            mCurrHorScaleRollValue = new float[1];
            mCurrTrigRollValue = new float[2];
            // Eleven bounds, one per scale step. The constructor and
            // RatioChangedUpdataVerScaleMenuTree index this list by scale-menu position, so a
            // scale menu longer than 11 would fail here.
            offsetRange = new List<int> { 
                    0x3e8, 400, 200, 100, 0x28, 20, 10, 0x64, 50, 0x19, 10
                };
            // Seven slots each, filled in the constructor in ratio order.
            CmdList = new List<string>[7];
            UiList = new List<string>[7];
            mCmdScaleToUIScale = new Dictionary<string, string>();
            // 1X table: the labels step through 2mV to 5V, and para_X1 carries the same steps in
            // volts.
            list_X1 = new List<string> { 
                    "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", 
                    "5V"
                };
            para_X1 = new List<string> { 
                    "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", 
                    "5"
                };
            list_X10 = new List<string> { 
                    "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", 
                    "50V"
                };
            para_X10 = new List<string> { 
                    "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", 
                    "50"
                };
            // The 20X and 50X tables use their own step sequences, such as 40mV and 250mV, so
            // their labels are not simple decade shifts of the 1X table.
            list_X20 = new List<string> { 
                    "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", 
                    "100V"
                };
            para_X20 = new List<string> { 
                    "0.04", "0.1", "0.2", "0.4", "1", "2", "4", "10", "20", "40", 
                    "100"
                };
            list_X50 = new List<string> { 
                    "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", 
                    "250V"
                };
            para_X50 = new List<string> { 
                    "0.1", "0.25", "0.5", "1", "2.5", "5", "10", "25", "50", "100", 
                    "250"
                };
            list_X100 = new List<string> { 
                    "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", 
                    "500V"
                };
            para_X100 = new List<string> { 
                    "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", 
                    "500"
                };
            // Labels at 1000 and above use the kV form, for example "1000" pairs with "1kV" and
            // "2500" with "2.5kV".
            list_X500 = new List<string> { 
                    "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1kV", 
                    "2.5kV"
                };
            para_X500 = new List<string> { 
                    "1", "2.5", "5", "10", "25", "50", "100", "250", "500", "1000", 
                    "2500"
                };
            list_X1000 = new List<string> { 
                    "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1kV", "2kV", 
                    "5kV"
                };
            para_X1000 = new List<string> { 
                    "2", "5", "10", "20", "50", "100", "200", "500", "1000", "2000", 
                    "5000"
                };
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// Running the constructor through this call is what fills the menu lists and the ranges.
        /// </summary>
        public static TekTBS2RunParaState Instance()
        {
            if (rps == null)
            {
                rps = new TekTBS2RunParaState();
            }
            return rps;
        }

        /// <summary>
        /// Order matters here. The menu lists must be loaded before they are sliced. mVerChan1Scale
        /// must exist before the final loop reads its Count. CmdList and UiList must be filled
        /// before the lookup is merged.
        /// </summary>
        private TekTBS2RunParaState()
        {
            // Arguments are passed as shown; the third value is the channel's position 0 to 3.
            this.TekChan[0] = new TekChanObj("TekTBSCh1", "1", 0, 0);
            this.TekChan[1] = new TekChanObj("TekTBSCh2", "2", 1, 0);
            this.TekChan[2] = new TekChanObj("TekTBSCh1", "3", 2, 0);
            this.TekChan[3] = new TekChanObj("TekTBSCh2", "4", 3, 0);
            // One resource set name feeds both the displayed and the undisplayed loader.
            string filetype = "Tek2_CN";
            // All displayed sections below are cut from this list.
            mDispMenuTreeList = global::alrera.instrument.MenuTree.LoadDispMenuResources(filetype);
            mUnDispMenuTreeList = global::alrera.instrument.MenuTree.LoadUnDispMenuResources(filetype);
            // Each section is cut from the displayed list by type name and a numeric pair, then
            // registered. Registration uses Dictionary.Add, so two sections whose first ids share
            // a prefix would throw during construction.
            mDispVerChan1MenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH1", 0, 1);
            this.AddRunDispMenuTreeDict(mDispVerChan1MenuTreeList);
            mDispVerChan2MenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH2", 1, 2);
            this.AddRunDispMenuTreeDict(mDispVerChan2MenuTreeList);
            mDispVerChan3MenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH3", 2, 3);
            this.AddRunDispMenuTreeDict(mDispVerChan3MenuTreeList);
            mDispVerChan4MenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH4", 3, 4);
            this.AddRunDispMenuTreeDict(mDispVerChan4MenuTreeList);
            // The non-channel sections use the pair (0, 1).
            mDispMathMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Math", 0, 1);
            this.AddRunDispMenuTreeDict(mDispMathMenuTreeList);
            mDispFFTMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "FFT", 0, 1);
            this.AddRunDispMenuTreeDict(mDispFFTMenuTreeList);
            mDispRefMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Ref", 0, 1);
            this.AddRunDispMenuTreeDict(mDispRefMenuTreeList);
            mDispAcquireMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Acquire", 0, 1);
            this.AddRunDispMenuTreeDict(mDispAcquireMenuTreeList);
            mDispMeasureMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Measure", 0, 1);
            this.AddRunDispMenuTreeDict(mDispMeasureMenuTreeList);
            mDispSaveMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Save", 0, 1);
            this.AddRunDispMenuTreeDict(mDispSaveMenuTreeList);
            mDispTriggerMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Trigger", 0, 1);
            this.AddRunDispMenuTreeDict(mDispTriggerMenuTreeList);
            mDispFunctionMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Function", 0, 1);
            this.AddRunDispMenuTreeDict(mDispFunctionMenuTreeList);
            mDispUtilityMenuTreeList = global::alrera.instrument.MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Utility", 0, 1);
            this.AddRunDispMenuTreeDict(mDispUtilityMenuTreeList);
            // Each undisplayed slice is wrapped in a new List. The new List copies only element
            // references, so later Text and clickCmd edits made through these lists land on the
            // same MenuTreeItem objects.
            List<MenuTreeItem> item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 0, 1);
            mVerChan1Scale = new List<MenuTreeItem>(item);
            // The same list object goes into both the field and RunUnDispMenuTreeList, so in-place
            // edits show through either one.
            RunUnDispMenuTreeList.Add(mVerChan1Scale);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 1, 2);
            mVerChan2Scale = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan2Scale);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 2, 3);
            mVerChan3Scale = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan3Scale);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 3, 4);
            mVerChan4Scale = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan4Scale);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 0, 1);
            mVerChan1Offset = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan1Offset);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 1, 2);
            mVerChan2Offset = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan2Offset);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 2, 3);
            mVerChan3Offset = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan3Offset);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 3, 4);
            mVerChan4Offset = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mVerChan4Offset);
            // The horizontal scale and offset lists are sliced with the (0, 1) pair, like the
            // non-channel displayed sections.
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Hor_Scale", 0, 1);
            mHorScale = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mHorScale);
            item = global::alrera.instrument.MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Hor_Offset", 0, 1);
            mHorOffset = new List<MenuTreeItem>(item);
            RunUnDispMenuTreeList.Add(mHorOffset);
            // Slot j pairs the labels and values of one ratio. Copies are taken so that later
            // edits to these arrays do not touch the source tables.
            UiList[0] = new List<string>(list_X1);
            CmdList[0] = new List<string>(para_X1);
            UiList[1] = new List<string>(list_X10);
            CmdList[1] = new List<string>(para_X10);
            UiList[2] = new List<string>(list_X20);
            CmdList[2] = new List<string>(para_X20);
            UiList[3] = new List<string>(list_X50);
            CmdList[3] = new List<string>(para_X50);
            UiList[4] = new List<string>(list_X100);
            CmdList[4] = new List<string>(para_X100);
            UiList[5] = new List<string>(list_X500);
            CmdList[5] = new List<string>(para_X500);
            UiList[6] = new List<string>(list_X1000);
            CmdList[6] = new List<string>(para_X1000);
            // First write wins: a value seen in an earlier table keeps that table's label. For
            // example "0.1" is first met at 1X position 5 and maps to "100mV", and the later "0.1"
            // entries in the 10X, 20X and 50X tables are skipped. "1000" is first met in the 500X
            // table and maps to "1kV".
            for (int j = 0; j < CmdList.Length; j++)
            {
                for (int i = 0; i < CmdList[j].Count; i++)
                {
                    if (!mCmdScaleToUIScale.ContainsKey(CmdList[j][i]))
                    {
                        mCmdScaleToUIScale[CmdList[j][i]] = UiList[j][i];
                    }
                }
            }
            // Sets the initial ranges as for a 1X ratio. The loop is bounded by the channel 1
            // scale menu, which must not hold more than 11 items.
            for (int k = 0; k < mVerChan1Scale.Count; k++)
            {
                mCurrVerOffsetRangeMaxValue[k] = (float) (offsetRange[k] * 1.0);
                mCurrVerOffsetRangeMinValue[k] = (float) (offsetRange[k] * -1.0);
                mCurrVerOffsetRangeStepValue[k] = 0.2f;
                // Trigger bound is ten times the 1X step value. For k = 3, "0.02" gives max 0.2,
                // min -0.2 and step 0.004.
                mCurrVerTrigRangeMaxValue[k] = (float) ((10.0 * Convert.ToDouble(para_X1[k])) * 1.0);
                mCurrVerTrigRangeMinValue[k] = (float) ((10.0 * Convert.ToDouble(para_X1[k])) * -1.0);
                mCurrVerTrigRangeStepValue[k] = (float) (0.2 * Convert.ToDouble(para_X1[k]));
            }
        }

        /// <summary>
        /// Linear search that ignores case by upper-casing both ids; returns the first match, or
        /// null when none matches.
        /// </summary>
        public static MenuTreeItem GetMenuByMenuId(List<MenuTreeItem> list, string id)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id.ToUpper().Equals(id.ToUpper()))
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Null or empty sections are skipped silently. Otherwise the key comes from the first
        /// item's id prefix, for example "CH1_3" gives "CH1_".
        /// </summary>
        private void AddRunDispMenuTreeDict(List<MenuTreeItem> menuTree)
        {
            if ((menuTree != null) && (menuTree.Count > 0))
            {
                string key = this.GetKeyFromMenuTreeItem(menuTree[0]);
                mRunDispMenuTreeList.Add(key, menuTree);
            }
        }

        /// <summary>
        /// Needs an exact string match on the seven known ratios, so "10" returns "10X" while
        /// "10.0" or "2" return an empty string.
        /// </summary>
        public string CmdRatioToUIRatio(string cmd)
        {
            string str = "";
            switch (cmd)
            {
                case "1":
                    return "1X";

                case "10":
                    return "10X";

                case "20":
                    return "20X";

                case "50":
                    return "50X";

                case "100":
                    return "100X";

                case "500":
                    return "500X";

                case "1000":
                    return "1000X";
            }
            return str;
        }

        public string CmdVerScaleToUIScale(string cmd)
        {
            string str = "";
            double key = Convert.ToDouble(cmd);
            if (mCmdScaleToUIScale.ContainsKey(key.ToString()))
            {
                return mCmdScaleToUIScale[key.ToString()];
            }
            return str;
        }

        /// <summary>
        /// Takes the text before the first underscore and appends one, so "CH2_5" gives "CH2_" and
        /// an id without an underscore, "ABC", gives "ABC_".
        /// </summary>
        public string GetKeyFromAcdItem(AcdItem item)
        {
            return (item.id.Split(new char[] { '_' })[0] + "_");
        }

        /// <summary>
        /// Uses the same prefix rule as GetKeyFromAcdItem, so menu items and AcdItems with matching
        /// prefixes land on the same dictionary key.
        /// </summary>
        public string GetKeyFromMenuTreeItem(MenuTreeItem item)
        {
            return (item.id.Split(new char[] { '_' })[0] + "_");
        }

        /// <summary>
        /// Reads the three shared bounds for a scale step. scaleindex must be 0 to 10, and a step
        /// that was never filled returns zeros.
        /// </summary>
        public void GetVerOffsetRange(int scaleindex, out float max, out float min, out float step)
        {
            max = mCurrVerOffsetRangeMaxValue[scaleindex];
            min = mCurrVerOffsetRangeMinValue[scaleindex];
            step = mCurrVerOffsetRangeStepValue[scaleindex];
        }

        /// <summary>
        /// The input has its spaces removed and is upper-cased, but menu Text is only upper-cased.
        /// So "Ch 1" matches a root whose text is "ch1", not one whose text is "CH 1". Returns "-1"
        /// when nothing matches.
        /// </summary>
        public string GetRootMenuIdByRootMenuName(string name)
        {
            // This local copies the static field reference and hides the field's name inside the
            // method.
            List<MenuTreeItem> mDispMenuTreeList = alrera.TekTBS2RunParaState.mDispMenuTreeList;
            name = name.Replace(" ", "").ToUpper();
            string id = "-1";
            for (int i = 0; i < mDispMenuTreeList.Count; i++)
            {
                if (mDispMenuTreeList[i].Text.ToUpper().Equals(name.ToUpper()))
                {
                    id = mDispMenuTreeList[i].id;
                    break;
                }
            }
            return id;
        }

        private void ImpChangedUpdataVerScaleMenuTrue(int index, string imp)
        {
        }

        /// <summary>
        /// Changes the given items in place and returns the same list. Text not matching any of the
        /// seven ratios (case-insensitive) leaves the list and ranges unchanged. The list may hold
        /// at most 11 items, because each position indexes the ratio's tables.
        /// </summary>
        public List<MenuTreeItem> RatioChangedUpdataVerScaleMenuTree(List<MenuTreeItem> items, string itemText)
        {
            string str = itemText;
            List<MenuTreeItem> list = items;
            // Every branch below repeats the same steps with its own table pair; only the tables
            // differ.
            if (str.ToUpper().Equals("1X"))
            {
                for (int k = 0; k < list.Count; k++)
                {
                    // Position k takes the k-th label of the chosen ratio, so menu order must
                    // match table order.
                    list[k].Text = list_X1[k];
                    string clickCmd = list[k].clickCmd;
                    // Only the last comma-separated field of the click command is replaced with
                    // the numeric step, and the other fields are joined back unchanged. For
                    // example, "a,b,0.002" becomes "a,b,0.02" at 10X position 0. A command without
                    // a comma is replaced entirely by the value.
                    if ((clickCmd != null) && (clickCmd.Length != 0))
                    {
                        string[] strArray = clickCmd.Split(new char[] { ',' });
                        strArray[strArray.Length - 1] = para_X1[k];
                        list[k].clickCmd = strArray[0];
                        for (int i = 1; i < strArray.Length; i++)
                        {
                            list[k].clickCmd = list[k].clickCmd + "," + strArray[i];
                        }
                    }
                    // Offset bounds use offsetRange at every ratio, so they do not change when the
                    // ratio changes.
                    mCurrVerOffsetRangeMaxValue[k] = (float) (offsetRange[k] * 1.0);
                    mCurrVerOffsetRangeMinValue[k] = (float) (offsetRange[k] * -1.0);
                    mCurrVerOffsetRangeStepValue[k] = 0.2f;
                    // Trigger bounds scale with the ratio's value at position k; these arrays are
                    // shared, so the last channel changed sets them for all channels.
                    mCurrVerTrigRangeMaxValue[k] = (float) ((10.0 * Convert.ToDouble(para_X1[k])) * 1.0);
                    mCurrVerTrigRangeMinValue[k] = (float) ((10.0 * Convert.ToDouble(para_X1[k])) * -1.0);
                    mCurrVerTrigRangeStepValue[k] = (float) (0.2 * Convert.ToDouble(para_X1[k]));
                }
            }
            else if (str.ToUpper().Equals("10X"))
            {
                for (int m = 0; m < list.Count; m++)
                {
                    // At 10X, position 3 becomes "200mV". Its trigger range works out to max 2,
                    // min -2 and step 0.04 from "0.2".
                    list[m].Text = list_X10[m];
                    string str3 = list[m].clickCmd;
                    if ((str3 != null) && (str3.Length != 0))
                    {
                        string[] strArray2 = str3.Split(new char[] { ',' });
                        strArray2[strArray2.Length - 1] = para_X10[m];
                        list[m].clickCmd = strArray2[0];
                        for (int n = 1; n < strArray2.Length; n++)
                        {
                            list[m].clickCmd = list[m].clickCmd + "," + strArray2[n];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[m] = (float) (offsetRange[m] * 1.0);
                    mCurrVerOffsetRangeMinValue[m] = (float) (offsetRange[m] * -1.0);
                    mCurrVerOffsetRangeStepValue[m] = 0.2f;
                    mCurrVerTrigRangeMaxValue[m] = (float) ((10.0 * Convert.ToDouble(para_X10[m])) * 1.0);
                    mCurrVerTrigRangeMinValue[m] = (float) ((10.0 * Convert.ToDouble(para_X10[m])) * -1.0);
                    mCurrVerTrigRangeStepValue[m] = (float) (0.2 * Convert.ToDouble(para_X10[m]));
                }
            }
            else if (str.ToUpper().Equals("20X"))
            {
                for (int num4 = 0; num4 < list.Count; num4++)
                {
                    list[num4].Text = list_X20[num4];
                    string str5 = list[num4].clickCmd;
                    if ((str5 != null) && (str5.Length != 0))
                    {
                        string[] strArray3 = str5.Split(new char[] { ',' });
                        strArray3[strArray3.Length - 1] = para_X20[num4];
                        list[num4].clickCmd = strArray3[0];
                        for (int num5 = 1; num5 < strArray3.Length; num5++)
                        {
                            list[num4].clickCmd = list[num4].clickCmd + "," + strArray3[num5];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[num4] = (float) (offsetRange[num4] * 1.0);
                    mCurrVerOffsetRangeMinValue[num4] = (float) (offsetRange[num4] * -1.0);
                    mCurrVerOffsetRangeStepValue[num4] = 0.2f;
                    mCurrVerTrigRangeMaxValue[num4] = (float) ((10.0 * Convert.ToDouble(para_X20[num4])) * 1.0);
                    mCurrVerTrigRangeMinValue[num4] = (float) ((10.0 * Convert.ToDouble(para_X20[num4])) * -1.0);
                    mCurrVerTrigRangeStepValue[num4] = (float) (0.2 * Convert.ToDouble(para_X20[num4]));
                }
            }
            else if (str.ToUpper().Equals("50X"))
            {
                for (int num6 = 0; num6 < list.Count; num6++)
                {
                    // At 50X, position 1 becomes "250mV". Its trigger range becomes plus or minus
                    // 2.5 with step 0.05.
                    list[num6].Text = list_X50[num6];
                    string str7 = list[num6].clickCmd;
                    if ((str7 != null) && (str7.Length != 0))
                    {
                        string[] strArray4 = str7.Split(new char[] { ',' });
                        strArray4[strArray4.Length - 1] = para_X50[num6];
                        list[num6].clickCmd = strArray4[0];
                        for (int num7 = 1; num7 < strArray4.Length; num7++)
                        {
                            list[num6].clickCmd = list[num6].clickCmd + "," + strArray4[num7];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[num6] = (float) (offsetRange[num6] * 1.0);
                    mCurrVerOffsetRangeMinValue[num6] = (float) (offsetRange[num6] * -1.0);
                    mCurrVerOffsetRangeStepValue[num6] = 0.2f;
                    mCurrVerTrigRangeMaxValue[num6] = (float) ((10.0 * Convert.ToDouble(para_X50[num6])) * 1.0);
                    mCurrVerTrigRangeMinValue[num6] = (float) ((10.0 * Convert.ToDouble(para_X50[num6])) * -1.0);
                    mCurrVerTrigRangeStepValue[num6] = (float) (0.2 * Convert.ToDouble(para_X50[num6]));
                }
            }
            else if (str.ToUpper().Equals("100X"))
            {
                for (int index = 0; index < list.Count; index++)
                {
                    list[index].Text = list_X100[index];
                    string str9 = list[index].clickCmd;
                    if ((str9 != null) && (str9.Length != 0))
                    {
                        string[] strArray5 = str9.Split(new char[] { ',' });
                        strArray5[strArray5.Length - 1] = para_X100[index];
                        list[index].clickCmd = strArray5[0];
                        for (int num9 = 1; num9 < strArray5.Length; num9++)
                        {
                            list[index].clickCmd = list[index].clickCmd + "," + strArray5[num9];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[index] = (float) (offsetRange[index] * 1.0);
                    mCurrVerOffsetRangeMinValue[index] = (float) (offsetRange[index] * -1.0);
                    mCurrVerOffsetRangeStepValue[index] = 0.2f;
                    mCurrVerTrigRangeMaxValue[index] = (float) ((10.0 * Convert.ToDouble(para_X100[index])) * 1.0);
                    mCurrVerTrigRangeMinValue[index] = (float) ((10.0 * Convert.ToDouble(para_X100[index])) * -1.0);
                    mCurrVerTrigRangeStepValue[index] = (float) (0.2 * Convert.ToDouble(para_X100[index]));
                }
            }
            else if (str.ToUpper().Equals("500X"))
            {
                for (int num10 = 0; num10 < list.Count; num10++)
                {
                    list[num10].Text = list_X500[num10];
                    string str11 = list[num10].clickCmd;
                    if ((str11 != null) && (str11.Length != 0))
                    {
                        string[] strArray6 = str11.Split(new char[] { ',' });
                        strArray6[strArray6.Length - 1] = para_X500[num10];
                        list[num10].clickCmd = strArray6[0];
                        for (int num11 = 1; num11 < strArray6.Length; num11++)
                        {
                            list[num10].clickCmd = list[num10].clickCmd + "," + strArray6[num11];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[num10] = (float) (offsetRange[num10] * 1.0);
                    mCurrVerOffsetRangeMinValue[num10] = (float) (offsetRange[num10] * -1.0);
                    mCurrVerOffsetRangeStepValue[num10] = 0.2f;
                    mCurrVerTrigRangeMaxValue[num10] = (float) ((10.0 * Convert.ToDouble(para_X500[num10])) * 1.0);
                    mCurrVerTrigRangeMinValue[num10] = (float) ((10.0 * Convert.ToDouble(para_X500[num10])) * -1.0);
                    mCurrVerTrigRangeStepValue[num10] = (float) (0.2 * Convert.ToDouble(para_X500[num10]));
                }
            }
            else if (str.ToUpper().Equals("1000X"))
            {
                for (int num12 = 0; num12 < list.Count; num12++)
                {
                    // At 1000X, position 10 becomes "5kV". Its trigger range becomes plus or minus
                    // 50000 with step 1000.
                    list[num12].Text = list_X1000[num12];
                    string str13 = list[num12].clickCmd;
                    if ((str13 != null) && (str13.Length != 0))
                    {
                        string[] strArray7 = str13.Split(new char[] { ',' });
                        strArray7[strArray7.Length - 1] = para_X1000[num12];
                        list[num12].clickCmd = strArray7[0];
                        for (int num13 = 1; num13 < strArray7.Length; num13++)
                        {
                            list[num12].clickCmd = list[num12].clickCmd + "," + strArray7[num13];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[num12] = (float) (offsetRange[num12] * 1.0);
                    mCurrVerOffsetRangeMinValue[num12] = (float) (offsetRange[num12] * -1.0);
                    mCurrVerOffsetRangeStepValue[num12] = 0.2f;
                    mCurrVerTrigRangeMaxValue[num12] = (float) ((10.0 * Convert.ToDouble(para_X1000[num12])) * 1.0);
                    mCurrVerTrigRangeMinValue[num12] = (float) ((10.0 * Convert.ToDouble(para_X1000[num12])) * -1.0);
                    mCurrVerTrigRangeStepValue[num12] = (float) (0.2 * Convert.ToDouble(para_X1000[num12]));
                }
            }
            // This is the same list object that was passed in, so assigning it back to a field
            // keeps every alias in step.
            return list;
        }

        /// <summary>
        /// Routes a ratio choice to the scale list of the channel named by uiGroupId, using the
        /// item's Text as the ratio label.
        /// </summary>
        public void RatioChangedAction(AcdItem item)
        {
            MenuTreeItem menuTreeItemFromAcdItem = alrera.instrument.MenuTree.GetMenuTreeItemFromAcdItem(item);
            // Only groups 0 to 3 are handled; any other uiGroupId changes nothing.
            switch (item.uiGroupId)
            {
                case 0:
                    mVerChan1Scale = this.RatioChangedUpdataVerScaleMenuTree(mVerChan1Scale, item.Text);
                    break;

                case 1:
                    mVerChan2Scale = this.RatioChangedUpdataVerScaleMenuTree(mVerChan2Scale, item.Text);
                    break;

                case 2:
                    mVerChan3Scale = this.RatioChangedUpdataVerScaleMenuTree(mVerChan3Scale, item.Text);
                    break;

                case 3:
                    mVerChan4Scale = this.RatioChangedUpdataVerScaleMenuTree(mVerChan4Scale, item.Text);
                    break;
            }
        }

        /// <summary>
        /// Finds the displayed section by the AcdItem's id prefix, then sets SubText on the entry
        /// whose id equals the menu item's parent id, ignoring case. It stops at the first match,
        /// and nothing changes when no id matches.
        /// </summary>
        public void UpdataPSubTextAction(AcdItem item)
        {
            string key = this.GetKeyFromAcdItem(item);
            MenuTreeItem menuTreeItemFromAcdItem = alrera.instrument.MenuTree.GetMenuTreeItemFromAcdItem(item);
            // A prefix with no registered section makes the dictionary indexer throw
            // KeyNotFoundException.
            for (int i = 0; i < mRunDispMenuTreeList[key].Count; i++)
            {
                if (mRunDispMenuTreeList[key][i].id.ToUpper().Equals(menuTreeItemFromAcdItem.pId.ToUpper()))
                {
                    mRunDispMenuTreeList[key][i].SubText = menuTreeItemFromAcdItem.Text;
                    return;
                }
            }
        }

        private void VerScaleChangedUpdataTrigRangeMaxMinValue(int chxIndex)
        {
        }

        private void VerScaleChangedUpdataVerOffsetRangeMaxMinValue(int chxIndex)
        {
        }

        private void VerOffsetChangedUpdataTriggerRangeMaxMinValue(int chxIndex)
        {
        }

        /// <summary>
        /// Like every array property below, the getter returns the live static array, so writing to
        /// its elements changes the state every caller sees. The setter replaces the array for all
        /// callers.
        /// </summary>
        public float[] MCommonKnobsRollValue
        {
            get
            {
                return mCommonKnobsRollValue;
            }
            set
            {
                mCommonKnobsRollValue = value;
            }
        }

        /// <summary>
        /// Slots are indexed by channel 0 to 3.
        /// </summary>
        public string[] MCurrBWLimitComboBox
        {
            get
            {
                return mCurrBWLimitComboBox;
            }
            set
            {
                mCurrBWLimitComboBox = value;
            }
        }

        public string[] MCurrCouplingComboBox
        {
            get
            {
                return mCurrCouplingComboBox;
            }
            set
            {
                mCurrCouplingComboBox = value;
            }
        }

        public string[] MCurrHorTimeBaseComBox
        {
            get
            {
                return mCurrHorTimeBaseComBox;
            }
            set
            {
                mCurrHorTimeBaseComBox = value;
            }
        }

        public string[] MCurrHorTimeBaseOffset
        {
            get
            {
                return mCurrHorTimeBaseOffset;
            }
            set
            {
                mCurrHorTimeBaseOffset = value;
            }
        }

        public float[] MCurrHorOffsetRollValue
        {
            get
            {
                return mCurrHorOffsetRollValue;
            }
            set
            {
                mCurrHorOffsetRollValue = value;
            }
        }

        public float[] MCurrHorScaleRollValue
        {
            get
            {
                return mCurrHorScaleRollValue;
            }
            set
            {
                mCurrHorScaleRollValue = value;
            }
        }

        public string[] MCurrImpInputComboBox
        {
            get
            {
                return mCurrImpInputComboBox;
            }
            set
            {
                mCurrImpInputComboBox = value;
            }
        }

        public string[] MCurrInvertComboBox
        {
            get
            {
                return mCurrInvertComboBox;
            }
            set
            {
                mCurrInvertComboBox = value;
            }
        }

        public string[] MCurrverScaleComboBox
        {
            get
            {
                return mCurrverScaleComboBox;
            }
            set
            {
                mCurrverScaleComboBox = value;
            }
        }

        public string[] MCurrverOffsetComboBox
        {
            get
            {
                return mCurrverOffsetComboBox;
            }
            set
            {
                mCurrverOffsetComboBox = value;
            }
        }

        public string[] MCurrRatioComboBox
        {
            get
            {
                return mCurrRatioComboBox;
            }
            set
            {
                mCurrRatioComboBox = value;
            }
        }

        /// <summary>
        /// Channel switch states in channel order; the first starts true.
        /// </summary>
        public bool[] MCurrSwitchButtonStatue
        {
            get
            {
                return mCurrSwitchButtonStatue;
            }
            set
            {
                mCurrSwitchButtonStatue = value;
            }
        }

        /// <summary>
        /// Two slots, like MCurrTrigLevelOffset.
        /// </summary>
        public float[] MCurrTrigRollValue
        {
            get
            {
                return mCurrTrigRollValue;
            }
            set
            {
                mCurrTrigRollValue = value;
            }
        }

        public string[] MCurrTrigSlopeComboBox
        {
            get
            {
                return mCurrTrigSlopeComboBox;
            }
            set
            {
                mCurrTrigSlopeComboBox = value;
            }
        }

        public string[] MCurrTrigSourceComboBox
        {
            get
            {
                return mCurrTrigSourceComboBox;
            }
            set
            {
                mCurrTrigSourceComboBox = value;
            }
        }

        public string[] MCurrTrigSweepComboBox
        {
            get
            {
                return mCurrTrigSweepComboBox;
            }
            set
            {
                mCurrTrigSweepComboBox = value;
            }
        }

        public string[] MCurrTrigLevelOffset
        {
            get
            {
                return mCurrTrigLevelOffset;
            }
            set
            {
                mCurrTrigLevelOffset = value;
            }
        }

        public string[] MCurrTrigTypeComboBox
        {
            get
            {
                return mCurrTrigTypeComboBox;
            }
            set
            {
                mCurrTrigTypeComboBox = value;
            }
        }

        public float[] MCurrVerOffsetRollValue
        {
            get
            {
                return mCurrVerOffsetRollValue;
            }
            set
            {
                mCurrVerOffsetRollValue = value;
            }
        }

        public float[] MCurrVerScaleRollValue
        {
            get
            {
                return mCurrVerScaleRollValue;
            }
            set
            {
                mCurrVerScaleRollValue = value;
            }
        }

        /// <summary>
        /// Offset and trigger range arrays are indexed by scale step and rewritten by
        /// RatioChangedUpdataVerScaleMenuTree; a replacement array needs at least 11 slots to avoid
        /// out-of-range writes there.
        /// </summary>
        public float[] MCurrVerOffsetRangeMaxValue
        {
            get
            {
                return mCurrVerOffsetRangeMaxValue;
            }
            set
            {
                mCurrVerOffsetRangeMaxValue = value;
            }
        }

        public float[] MCurrVerTrigRangeMaxValue
        {
            get
            {
                return mCurrVerTrigRangeMaxValue;
            }
            set
            {
                mCurrVerTrigRangeMaxValue = value;
            }
        }

        public float[] MCurrVerOffsetRangeMinValue
        {
            get
            {
                return mCurrVerOffsetRangeMinValue;
            }
            set
            {
                mCurrVerOffsetRangeMinValue = value;
            }
        }

        public float[] MCurrVerTrigRangeMinValue
        {
            get
            {
                return mCurrVerTrigRangeMinValue;
            }
            set
            {
                mCurrVerTrigRangeMinValue = value;
            }
        }

        /// <summary>
        /// Three slots, all false at start.
        /// </summary>
        public bool[] MCurrMathFFTRefSwitchButtonStatue
        {
            get
            {
                return mCurrMathFFTRefSwitchButtonStatue;
            }
            set
            {
                mCurrMathFFTRefSwitchButtonStatue = value;
            }
        }

        /// <summary>
        /// The displayed-section properties return lists that are also stored as values in
        /// MRunDispMenuTreeList. The setter changes only this field and leaves the dictionary entry
        /// as it was.
        /// </summary>
        public List<MenuTreeItem> MDispVerChan1MenuTreeList
        {
            get
            {
                return mDispVerChan1MenuTreeList;
            }
            set
            {
                mDispVerChan1MenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispVerChan2MenuTreeList
        {
            get
            {
                return mDispVerChan2MenuTreeList;
            }
            set
            {
                mDispVerChan2MenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispVerChan3MenuTreeList
        {
            get
            {
                return mDispVerChan3MenuTreeList;
            }
            set
            {
                mDispVerChan3MenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispVerChan4MenuTreeList
        {
            get
            {
                return mDispVerChan4MenuTreeList;
            }
            set
            {
                mDispVerChan4MenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispMathMenuTreeList
        {
            get
            {
                return mDispMathMenuTreeList;
            }
            set
            {
                mDispMathMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispFFTMenuTreeList
        {
            get
            {
                return mDispFFTMenuTreeList;
            }
            set
            {
                mDispFFTMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispRefMenuTreeList
        {
            get
            {
                return mDispRefMenuTreeList;
            }
            set
            {
                mDispRefMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispAcquireMenuTreeList
        {
            get
            {
                return mDispAcquireMenuTreeList;
            }
            set
            {
                mDispAcquireMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispMeasureMenuTreeList
        {
            get
            {
                return mDispMeasureMenuTreeList;
            }
            set
            {
                mDispMeasureMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispUtilityMenuTreeList
        {
            get
            {
                return mDispUtilityMenuTreeList;
            }
            set
            {
                mDispUtilityMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispSaveMenuTreeList
        {
            get
            {
                return mDispSaveMenuTreeList;
            }
            set
            {
                mDispSaveMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispTriggerMenuTreeList
        {
            get
            {
                return mDispTriggerMenuTreeList;
            }
            set
            {
                mDispTriggerMenuTreeList = value;
            }
        }

        public List<MenuTreeItem> MDispFunctionMenuTreeList
        {
            get
            {
                return mDispFunctionMenuTreeList;
            }
            set
            {
                mDispFunctionMenuTreeList = value;
            }
        }

        /// <summary>
        /// The setter replaces only the field. RunUnDispMenuTreeList keeps the old list, and a
        /// later ratio change then edits the new list.
        /// </summary>
        public List<MenuTreeItem> MVerChan1Scale
        {
            get
            {
                return mVerChan1Scale;
            }
            set
            {
                mVerChan1Scale = value;
            }
        }

        public List<MenuTreeItem> MVerChan2Scale
        {
            get
            {
                return mVerChan2Scale;
            }
            set
            {
                mVerChan2Scale = value;
            }
        }

        public List<MenuTreeItem> MVerChan3Scale
        {
            get
            {
                return mVerChan3Scale;
            }
            set
            {
                mVerChan3Scale = value;
            }
        }

        public List<MenuTreeItem> MVerChan4Scale
        {
            get
            {
                return mVerChan4Scale;
            }
            set
            {
                mVerChan4Scale = value;
            }
        }

        /// <summary>
        /// The offset lists are never rewritten here; the ratio changes only scale lists and the
        /// shared range arrays.
        /// </summary>
        public List<MenuTreeItem> MVerChan1Offset
        {
            get
            {
                return mVerChan1Offset;
            }
            set
            {
                mVerChan1Offset = value;
            }
        }

        public List<MenuTreeItem> MVerChan2Offset
        {
            get
            {
                return mVerChan2Offset;
            }
            set
            {
                mVerChan2Offset = value;
            }
        }

        public List<MenuTreeItem> MVerChan3Offset
        {
            get
            {
                return mVerChan3Offset;
            }
            set
            {
                mVerChan3Offset = value;
            }
        }

        public List<MenuTreeItem> MVerChan4Offset
        {
            get
            {
                return mVerChan4Offset;
            }
            set
            {
                mVerChan4Offset = value;
            }
        }

        /// <summary>
        /// The horizontal lists are copied once in the constructor and changed only through these
        /// setters.
        /// </summary>
        public List<MenuTreeItem> MHorScale
        {
            get
            {
                return mHorScale;
            }
            set
            {
                mHorScale = value;
            }
        }

        public List<MenuTreeItem> MHorOffset
        {
            get
            {
                return mHorOffset;
            }
            set
            {
                mHorOffset = value;
            }
        }

        /// <summary>
        /// Five-slot measurement flags; this one and amplitude start with their first three set.
        /// </summary>
        public bool[] MCurrStatefreqCheckBox
        {
            get
            {
                return mCurrStatefreqCheckBox;
            }
            set
            {
                mCurrStatefreqCheckBox = value;
            }
        }

        public bool[] MCurrStateamplCheckBox
        {
            get
            {
                return mCurrStateamplCheckBox;
            }
            set
            {
                mCurrStateamplCheckBox = value;
            }
        }

        public bool[] MCurrStatedutyCheckBox
        {
            get
            {
                return mCurrStatedutyCheckBox;
            }
            set
            {
                mCurrStatedutyCheckBox = value;
            }
        }

        public bool[] MCurrStatepwidCheckBox
        {
            get
            {
                return mCurrStatepwidCheckBox;
            }
            set
            {
                mCurrStatepwidCheckBox = value;
            }
        }

        public bool[] MCurrStatenwidCheckBox
        {
            get
            {
                return mCurrStatenwidCheckBox;
            }
            set
            {
                mCurrStatenwidCheckBox = value;
            }
        }

        public bool[] MCurrStateriseCheckBox
        {
            get
            {
                return mCurrStateriseCheckBox;
            }
            set
            {
                mCurrStateriseCheckBox = value;
            }
        }

        public bool[] MCurrStatefallCheckBox
        {
            get
            {
                return mCurrStatefallCheckBox;
            }
            set
            {
                mCurrStatefallCheckBox = value;
            }
        }

        public bool[] MCurrStatevavgCheckBox
        {
            get
            {
                return mCurrStatevavgCheckBox;
            }
            set
            {
                mCurrStatevavgCheckBox = value;
            }
        }

        public bool[] MCurrStatemaxCheckBox
        {
            get
            {
                return mCurrStatemaxCheckBox;
            }
            set
            {
                mCurrStatemaxCheckBox = value;
            }
        }

        public bool[] MCurrStateminCheckBox
        {
            get
            {
                return mCurrStateminCheckBox;
            }
            set
            {
                mCurrStateminCheckBox = value;
            }
        }

        public bool[] MCurrStatermsCheckBox
        {
            get
            {
                return mCurrStatermsCheckBox;
            }
            set
            {
                mCurrStatermsCheckBox = value;
            }
        }

        public bool[] MCurrStatevppCheckBox
        {
            get
            {
                return mCurrStatevppCheckBox;
            }
            set
            {
                mCurrStatevppCheckBox = value;
            }
        }

        /// <summary>
        /// Keys are id prefixes that end with an underscore, as GetKeyFromMenuTreeItem produces
        /// them. Replacing the dictionary changes what UpdataPSubTextAction searches.
        /// </summary>
        public Dictionary<string, List<MenuTreeItem>> MRunDispMenuTreeList
        {
            get
            {
                return mRunDispMenuTreeList;
            }
            set
            {
                mRunDispMenuTreeList = value;
            }
        }

        /// <summary>
        /// The full displayed list that GetRootMenuIdByRootMenuName searches; replacing it does not
        /// rebuild the sections sliced from it.
        /// </summary>
        public List<MenuTreeItem> MDispMenuTreeList
        {
            get
            {
                return mDispMenuTreeList;
            }
            set
            {
                mDispMenuTreeList = value;
            }
        }
    }
}

/*
 * Holds the run-time state of an instrument control panel: menu trees loaded from one resource,
 * per-ratio scale tables, and the last values of many UI controls. Instance() builds a single
 * object on first use. Its constructor fills the static menu lists and tables. The instance
 * properties then read and replace those same static fields, so every caller shares one copy. When
 * a channel's ratio changes, RatioChangedAction rewrites that channel's scale menu texts and
 * commands in place and recomputes the offset and trigger limits that GetVerOffsetRange later
 * reports. Displayed lists are registered, and later found, under a key made from the id text
 * before its first underscore.
 */
using alrera.instrument;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace alrera
{
    public class TekMSO2RunParaState
    {
        /// <summary>
        /// Sole instance. It stays null until the first call to Instance(), which creates it.
        /// </summary>
        private static TekMSO2RunParaState rps;

        public const int mVerScaleNum = 11;
        public const int mHorScaleNum = 0;
        /// <summary>
        /// Same value as the factor 8 in the trigger range formulas, which set the limits to ±8 ×
        /// scale.
        /// </summary>
        public const int mVerGridNum = 8;
        public const int mHorGridNum = 10;

        /// <summary>
        /// Returns the one shared object, constructing it on the first call; later calls return the
        /// same reference. Because of this, the constructor's menu loading and table building
        /// happen once.
        /// </summary>
        public static TekMSO2RunParaState Instance()
        {
            if (rps == null)
            {
                rps = new TekMSO2RunParaState();
            }
            return rps;

        }

        /// <summary>
        /// Two channel objects filled by the constructor. Unlike most state here this is an
        /// instance field, but since Instance() hands out one object it is shared all the same.
        /// </summary>
        public TekChanObj[] TekChan = new TekChanObj[2];

        /// <summary>
        /// Private, so Instance() is the only way to build the object. C# runs the static field
        /// initializers before this body, so list_X1, para_X1, offsetRange and the empty
        /// dictionaries already exist when it uses them. Order matters here: the full resource
        /// lists must load before any sublist is taken from them, and mVerChan1Scale must exist
        /// before the range loop reads its count.
        /// </summary>
        private TekMSO2RunParaState()
        {
            TekChan[0] = new TekChanObj("TekTBSCh1", "1", 0, 0);
            TekChan[1] = new TekChanObj("TekTBSCh2", "2", 1, 0);

            #region  初始化更新Vertical菜单
            // The displayed and the undisplayed menu trees both come from this one resource name.
            String filename = "Tek1_CN";
            mDispMenuTreeList = MenuTree.LoadDispMenuResources(filename);
            mUnDispMenuTreeList = MenuTree.LoadUnDispMenuResources(filename);

            // Each displayed sublist is registered right after extraction. AddRunDispMenuTreeDict
            // keys it by the id prefix of its first item. Because Dictionary.Add throws on a
            // repeated key, two sublists whose first items share a prefix make the constructor
            // throw.
            mDispVerChan1MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH1", 0, 1);
            AddRunDispMenuTreeDict(mDispVerChan1MenuTreeList);
            mDispVerChan2MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH2", 1, 2);
            AddRunDispMenuTreeDict(mDispVerChan2MenuTreeList);
            mDispVerChan3MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH3", 2, 3);
            AddRunDispMenuTreeDict(mDispVerChan3MenuTreeList);
            mDispVerChan4MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH4", 3, 4);
            AddRunDispMenuTreeDict(mDispVerChan4MenuTreeList);

            // From here on every sublist passes 0 and 1 as the numeric arguments. Only the CHn
            // lists above vary them, as (n-1, n).
            mDispMathMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Math", 0, 1);
            AddRunDispMenuTreeDict(mDispMathMenuTreeList);
            mDispFFTMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "FFT", 0, 1);
            AddRunDispMenuTreeDict(mDispFFTMenuTreeList);
            mDispRefMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Ref", 0, 1);
            AddRunDispMenuTreeDict(mDispRefMenuTreeList);
            mDispAcquireMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Acquire", 0, 1);
            AddRunDispMenuTreeDict(mDispAcquireMenuTreeList);
            mDispMeasureMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Measure", 0, 1);
            AddRunDispMenuTreeDict(mDispMeasureMenuTreeList);
            mDispSaveMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Save", 0, 1);
            AddRunDispMenuTreeDict(mDispSaveMenuTreeList);
            mDispTriggerMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Trigger", 0, 1);
            AddRunDispMenuTreeDict(mDispTriggerMenuTreeList);
            mDispFunctionMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Function", 0, 1);
            AddRunDispMenuTreeDict(mDispFunctionMenuTreeList);
            mDispUtilityMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Utility", 0, 1);
            AddRunDispMenuTreeDict(mDispUtilityMenuTreeList);

            // Each undisplayed sublist is wrapped in a new List, so resizing it does not touch the
            // list MenuTree returned, though the items are the same objects. RunUnDispMenuTreeList
            // receives them in a fixed order: four channel scales, four channel offsets, then
            // horizontal scale and offset, ten entries in all.
            mVerChan1Scale = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 0, 1));
            RunUnDispMenuTreeList.Add(mVerChan1Scale);
            mVerChan2Scale = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 1, 2));
            RunUnDispMenuTreeList.Add(mVerChan2Scale);
            mVerChan3Scale = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 2, 3));
            RunUnDispMenuTreeList.Add(mVerChan3Scale);
            mVerChan4Scale = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Scale", 3, 4));
            RunUnDispMenuTreeList.Add(mVerChan4Scale);

            mVerChan1Offset = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 0, 1));
            RunUnDispMenuTreeList.Add(mVerChan1Offset);
            mVerChan2Offset = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 1, 2));
            RunUnDispMenuTreeList.Add(mVerChan2Offset);
            mVerChan3Offset = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 2, 3));
            RunUnDispMenuTreeList.Add(mVerChan3Offset);
            mVerChan4Offset = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Ver_Offset", 3, 4));
            RunUnDispMenuTreeList.Add(mVerChan4Offset);

            mHorScale = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Hor_Scale", 0, 1));
            RunUnDispMenuTreeList.Add(mHorScale);
            mHorOffset = new List<MenuTreeItem>(MenuTree.GetSecondMenuListByMenuTypeName(mUnDispMenuTreeList, "Hor_Offset", 0, 1));
            RunUnDispMenuTreeList.Add(mHorOffset);

            #endregion

            #region 更新垂直挡位UI cmd 表

            //缺省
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

            // UiList and CmdList now hold, in slots 0 to 6, copies of the label and command tables
            // for ratios 1X, 10X, 20X, 50X, 100X, 500X and 1000X. This loop merges them into one
            // command-to-label map. A command value found in several tables keeps the label from
            // the first slot that has it; for example, "1" is first met in the 1X table at index 8
            // and maps to "1V". Each label list must be at least as long as its command list.
            for (int n = 0; n < CmdList.Length; n++)
            {
                for (int m = 0; m < CmdList[n].Count; m++)
                {
                    if (!mCmdScaleToUIScale.ContainsKey(CmdList[n][m]))
                        mCmdScaleToUIScale[CmdList[n][m]] = UiList[n][m];
                }
            }

            #endregion

            #region 初始化垂直偏移、Trig电平偏移上下限和步进值
            // Seeds the offset and trigger limits with the 1X values, the same ones
            // RatioChangedUpdataVerScaleMenuTree writes when "1X" is chosen. The loop runs over
            // mVerChan1Scale.Count, so that list must have at most 11 items or the array writes
            // throw. Example at index 2: offset ±200 in steps of 0.2, trigger ±8 × 0.01 = ±0.08 in
            // steps of 0.002.
            for (int m = 0; m < mVerChan1Scale.Count; m++)
            {
                mCurrVerOffsetRangeMaxValue[m] = (float)(offsetRange[m] * 1.0);
                mCurrVerOffsetRangeMinValue[m] = (float)((offsetRange[m] * -1.0));
                // The cast applies to 1 before dividing, so the step is 0.2 and not the integer
                // result 0 that 1 / 5 alone would give.
                mCurrVerOffsetRangeStepValue[m] = (float)1 / 5;
                // Trigger limits follow the scale value, while the offset limits above depend only
                // on offsetRange.
                mCurrVerTrigRangeMaxValue[m] = (float)(8 * Convert.ToDouble(para_X1[m]) * 1.0);
                mCurrVerTrigRangeMinValue[m] = (float)(8 * Convert.ToDouble(para_X1[m]) * -1.0);
                mCurrVerTrigRangeStepValue[m] = (float)(0.2 * Convert.ToDouble(para_X1[m]));
            }
            #endregion
        }

        #region 菜单项的成员变量
        // 可显示的菜单 
        private static List<MenuTreeItem> mDispMenuTreeList;
        // 不可显示的菜单
        private static List<MenuTreeItem> mUnDispMenuTreeList;

        // 垂直通道
        private static List<MenuTreeItem> mDispVerChan1MenuTreeList;
        /// <summary>
        /// Like channel 1, each of these lists is also reachable through mRunDispMenuTreeList under
        /// the key of its first item.
        /// </summary>
        private static List<MenuTreeItem> mDispVerChan2MenuTreeList;
        private static List<MenuTreeItem> mDispVerChan3MenuTreeList;
        private static List<MenuTreeItem> mDispVerChan4MenuTreeList;
        // Math
        private static List<MenuTreeItem> mDispMathMenuTreeList;
        // FFT
        private static List<MenuTreeItem> mDispFFTMenuTreeList;
        // Ref
        private static List<MenuTreeItem> mDispRefMenuTreeList;
        // Acquire
        private static List<MenuTreeItem> mDispAcquireMenuTreeList;
        // Measure
        private static List<MenuTreeItem> mDispMeasureMenuTreeList;
        // Save
        private static List<MenuTreeItem> mDispSaveMenuTreeList;
        // Trigger
        private static List<MenuTreeItem> mDispTriggerMenuTreeList;
        // Function
        private static List<MenuTreeItem> mDispFunctionMenuTreeList;
        // Utility
        private static List<MenuTreeItem> mDispUtilityMenuTreeList;

        // 垂直挡位
        private static List<MenuTreeItem> mVerChan1Scale;
        /// <summary>
        /// Like mVerChan1Scale, each list is rewritten in place by RatioChangedAction when its
        /// channel's ratio changes. Each is also held in RunUnDispMenuTreeList.
        /// </summary>
        private static List<MenuTreeItem> mVerChan2Scale;
        private static List<MenuTreeItem> mVerChan3Scale;
        private static List<MenuTreeItem> mVerChan4Scale;
        // 垂直偏移
        private static List<MenuTreeItem> mVerChan1Offset;
        private static List<MenuTreeItem> mVerChan2Offset;
        private static List<MenuTreeItem> mVerChan3Offset;
        private static List<MenuTreeItem> mVerChan4Offset;
        // 水平
        private static List<MenuTreeItem> mHorScale;
        /// <summary>
        /// mHorScale and mHorOffset are the last two entries added to RunUnDispMenuTreeList.
        /// </summary>
        private static List<MenuTreeItem> mHorOffset;
        #endregion

        /// <summary>
        /// Displayed sublists keyed by id text up to the first underscore plus "_"; for example, an
        /// id "CH1_x" gives "CH1_". UpdataPSubTextAction looks lists up here.
        /// </summary>
        private static Dictionary<string, List<MenuTreeItem>> mRunDispMenuTreeList = new Dictionary<string, List<MenuTreeItem>>();

        private static List<List<MenuTreeItem>> RunUnDispMenuTreeList = new List<List<MenuTreeItem>>();

        #region CurrUI成员变量列表
        #region CommonKnobs菜单一次加载，会保存并恢复，具有单例模式特性
        //mCommonKnobsRollValue
        private static float[] mCommonKnobsRollValue = new float[1];
        #endregion
        #region Math刷新列表，储存当前值，具有单例模式特性
        //mCurrMathFFTRefSwitchButtonStatue
        private static bool[] mCurrMathFFTRefSwitchButtonStatue = new bool[3];
        #endregion
        #region AdditionHor刷新列表，储存当前值，具有单例模式特性
        //mCurrHorTimeBaseComBox
        private static String[] mCurrHorTimeBaseComBox = new String[] { "" };
        //mCurrHorTimeBaseOffset
        private static String[] mCurrHorTimeBaseOffset = new String[] { "" };
        //mCurrHorOffsetRollValue
        private static float[] mCurrHorOffsetRollValue = new float[1];
        //mCurrHorScaleRollValue
        private static float[] mCurrHorScaleRollValue = new float[1];
        #endregion
        #region AdditionTrigger刷新列表，储存当前值，具有单例模式特性
        //mCurrTrigTypeComboBox
        private static String[] mCurrTrigTypeComboBox = new String[] { "" };
        //mCurrTrigSourceComboBox
        private static String[] mCurrTrigSourceComboBox = new String[] { "" };
        //mCurrTrigSlopeComboBox
        private static String[] mCurrTrigSlopeComboBox = new String[] { "" };
        //mCurrTrigSweepComboBox
        private static String[] mCurrTrigSweepComboBox = new String[] { "" };
        //mCurrTrigLevelOffset
        private static String[] mCurrTrigLevelOffset = new String[] { "", "" };
        //mCurrTrigRollValue
        private static float[] mCurrTrigRollValue = new float[2];
        #endregion
        #region AdditionVertical刷新列表，储存当前值，具有单例模式特性
        //mCurrSwitchButtonStatue
        private static Boolean[] mCurrSwitchButtonStatue = new Boolean[] { true, false };
        //mCurrCouplingComboBox
        private static String[] mCurrCouplingComboBox = new String[] { "", "" };
        //mCurrBWLimitComboBox
        private static String[] mCurrBWLimitComboBox = new String[] { "", "" };
        //mCurrRatioComboBox
        private static String[] mCurrRatioComboBox = new String[] { "", "" };
        //mCurrImpInputComboBox
        private static String[] mCurrImpInputComboBox = new String[] { "", "" };
        //mCurrInvertComboBox
        private static String[] mCurrInvertComboBox = new String[] { "", "" };
        //mCurrverScaleComboBox
        private static String[] mCurrverScaleComboBox = new String[] { "", "" };
        //mCurrverOffsetComboBox
        private static String[] mCurrverOffsetComboBox = new String[] { "", "" };
        //mCurrVerOffsetRollValue
        private static float[] mCurrVerOffsetRollValue = new float[2];
        //mCurrVerScaleRollValue
        private static float[] mCurrVerScaleRollValue = new float[2];
        #endregion
        #region Measure刷新列表，储存当前值，具有单例模式特性
        //mCurrStatefreqCheckBox
        private static Boolean[] mCurrStatefreqCheckBox = new Boolean[] { true, true, true };
        //mCurrStateamplCheckBox
        private static Boolean[] mCurrStateamplCheckBox = new Boolean[] { true, true, true };
        //mCurrStatedutyCheckBox
        private static Boolean[] mCurrStatedutyCheckBox = new Boolean[3];
        //mCurrStatepwidCheckBox
        private static Boolean[] mCurrStatepwidCheckBox = new Boolean[3];
        //mCurrStatenwidCheckBox
        private static Boolean[] mCurrStatenwidCheckBox = new Boolean[3];
        //mCurrStateriseCheckBox
        private static Boolean[] mCurrStateriseCheckBox = new Boolean[3];
        //mCurrStatefallCheckBox
        private static Boolean[] mCurrStatefallCheckBox = new Boolean[3];
        //mCurrStatevavgCheckBox
        private static Boolean[] mCurrStatevavgCheckBox = new Boolean[3];
        //mCurrStatemaxCheckBox
        private static Boolean[] mCurrStatemaxCheckBox = new Boolean[3];
        //mCurrStateminCheckBox
        private static Boolean[] mCurrStateminCheckBox = new Boolean[3];
        //mCurrStatermsCheckBox
        private static Boolean[] mCurrStatermsCheckBox = new Boolean[3];
        //mCurrStatevppCheckBox
        private static Boolean[] mCurrStatevppCheckBox = new Boolean[3];
        //mCurrVerOffsetRangeMaxValue
        private static float[] mCurrVerOffsetRangeMaxValue = new float[11];
        //mCurrVerTrigRangeMaxValue
        private static float[] mCurrVerTrigRangeMaxValue = new float[11];
        //mCurrVerOffsetRangeMinValue
        private static float[] mCurrVerOffsetRangeMinValue = new float[11];
        //mCurrVerTrigRangeMinValue
        private static float[] mCurrVerTrigRangeMinValue = new float[11];
        //mCurrVerTrigRangeStepValue进度条步进值
        private static float[] mCurrVerTrigRangeStepValue = new float[11];
        //mCurrVerOffsetRangeStepValue进度条步进值
        private static float[] mCurrVerOffsetRangeStepValue = new float[11];
        #endregion
        #endregion

        #region 垂直挡位 UI 和 cmd 表
        /// <summary>
        /// Seven slots, one per ratio from 1X to 1000X, filled in the constructor from the tables
        /// below.
        /// </summary>
        private static List<string>[] CmdList = new List<string>[7];
        private static List<string>[] UiList = new List<string>[7];
        /// <summary>
        /// Maps command value text to its label, e.g. "0.002" to "2mV" and "1000" to "1kV". It is
        /// filled once by the constructor and read by CmdVerScaleToUIScale.
        /// </summary>
        private static Dictionary<string, string> mCmdScaleToUIScale = new Dictionary<string, string>();

        /// <summary>
        /// Offset limit per scale index, used as ±offsetRange[i] whatever the ratio; index 0 gives
        /// ±1000 and index 7 gives ±100.
        /// </summary>
        private static List<int> offsetRange = new List<int>() { 1000, 400, 200, 100, 40, 20, 10, 100, 50, 25, 10 };

        private static List<string> list_X1 = new List<string>() { "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V" };
        private static List<string> para_X1 = new List<string>() { "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5" };
        private static List<string> list_X10 = new List<string>() { "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V" };
        private static List<string> para_X10 = new List<string>() { "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50" };
        private static List<string> list_X20 = new List<string>() { "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V" };
        private static List<string> para_X20 = new List<string>() { "0.04", "0.1", "0.2", "0.4", "1", "2", "4", "10", "20", "40", "100" };
        private static List<string> list_X50 = new List<string>() { "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V" };
        private static List<string> para_X50 = new List<string>() { "0.1", "0.25", "0.5", "1", "2.5", "5", "10", "25", "50", "100", "250" };
        private static List<string> list_X100 = new List<string>() { "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V" };
        private static List<string> para_X100 = new List<string>() { "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500" };
        private static List<string> list_X500 = new List<string>() { "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1kV", "2.5kV" };
        private static List<string> para_X500 = new List<string>() { "1", "2.5", "5", "10", "25", "50", "100", "250", "500", "1000", "2500" };
        private static List<string> list_X1000 = new List<string>() { "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1kV", "2kV", "5kV" };
        private static List<string> para_X1000 = new List<string>() { "2", "5", "10", "20", "50", "100", "200", "500", "1000", "2000", "5000" };
        #endregion

        #region CurrUI访问量
        /// <summary>
        /// Each property below reads or replaces a static field, so every instance sees the same
        /// values. A getter returns the live array or list, so writing an element through it
        /// changes shared state without the setter. A setter swaps the whole reference.
        /// </summary>
        public String[] MCurrCouplingComboBox
        {
            set { TekMSO2RunParaState.mCurrCouplingComboBox = value; }
            get { return TekMSO2RunParaState.mCurrCouplingComboBox; }
        }
        public String[] MCurrBWLimitComboBox
        {
            set { TekMSO2RunParaState.mCurrBWLimitComboBox = value; }
            get { return TekMSO2RunParaState.mCurrBWLimitComboBox; }
        }
        public String[] MCurrRatioComboBox
        {
            set { TekMSO2RunParaState.mCurrRatioComboBox = value; }
            get { return TekMSO2RunParaState.mCurrRatioComboBox; }
        }
        public String[] MCurrImpInputComboBox
        {
            set { TekMSO2RunParaState.mCurrImpInputComboBox = value; }
            get { return TekMSO2RunParaState.mCurrImpInputComboBox; }
        }
        public String[] MCurrInvertComboBox
        {
            set { TekMSO2RunParaState.mCurrInvertComboBox = value; }
            get { return TekMSO2RunParaState.mCurrInvertComboBox; }
        }
        public String[] MCurrverScaleComboBox
        {
            set { TekMSO2RunParaState.mCurrverScaleComboBox = value; }
            get { return TekMSO2RunParaState.mCurrverScaleComboBox; }
        }
        public String[] MCurrverOffsetComboBox
        {
            set { TekMSO2RunParaState.mCurrverOffsetComboBox = value; }
            get { return TekMSO2RunParaState.mCurrverOffsetComboBox; }
        }
        /// <summary>
        /// Two slots, like the two-entry string arrays for the vertical controls above.
        /// </summary>
        public float[] MCurrVerOffsetRollValue
        {
            set { TekMSO2RunParaState.mCurrVerOffsetRollValue = value; }
            get { return TekMSO2RunParaState.mCurrVerOffsetRollValue; }
        }
        public float[] MCurrVerScaleRollValue
        {
            set { TekMSO2RunParaState.mCurrVerScaleRollValue = value; }
            get { return TekMSO2RunParaState.mCurrVerScaleRollValue; }
        }
        /// <summary>
        /// Defaults to { true, false }: the first slot starts on and the second off.
        /// </summary>
        public Boolean[] MCurrSwitchButtonStatue
        {
            set { TekMSO2RunParaState.mCurrSwitchButtonStatue = value; }
            get { return TekMSO2RunParaState.mCurrSwitchButtonStatue; }
        }
        /// <summary>
        /// The Measure check box arrays have three slots each. freq and ampl start with all three
        /// true; the others start all false.
        /// </summary>
        public Boolean[] MCurrStatefreqCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatefreqCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatefreqCheckBox; }
        }
        public Boolean[] MCurrStateamplCheckBox
        {
            set { TekMSO2RunParaState.mCurrStateamplCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStateamplCheckBox; }
        }
        public Boolean[] MCurrStatedutyCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatedutyCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatedutyCheckBox; }
        }
        public Boolean[] MCurrStatepwidCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatepwidCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatepwidCheckBox; }
        }
        public Boolean[] MCurrStatenwidCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatenwidCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatenwidCheckBox; }
        }
        public Boolean[] MCurrStateriseCheckBox
        {
            set { TekMSO2RunParaState.mCurrStateriseCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStateriseCheckBox; }
        }
        public Boolean[] MCurrStatefallCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatefallCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatefallCheckBox; }
        }
        public Boolean[] MCurrStatevavgCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatevavgCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatevavgCheckBox; }
        }
        public Boolean[] MCurrStatemaxCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatemaxCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatemaxCheckBox; }
        }
        public Boolean[] MCurrStateminCheckBox
        {
            set { TekMSO2RunParaState.mCurrStateminCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStateminCheckBox; }
        }
        public Boolean[] MCurrStatermsCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatermsCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatermsCheckBox; }
        }
        public Boolean[] MCurrStatevppCheckBox
        {
            set { TekMSO2RunParaState.mCurrStatevppCheckBox = value; }
            get { return TekMSO2RunParaState.mCurrStatevppCheckBox; }
        }
        /// <summary>
        /// These range properties hand out the arrays that RatioChangedUpdataVerScaleMenuTree
        /// overwrites index by index. A caller holding a returned array sees later updates, unless
        /// a setter has since replaced the array.
        /// </summary>
        public float[] MCurrVerOffsetRangeMaxValue
        {
            set { TekMSO2RunParaState.mCurrVerOffsetRangeMaxValue = value; }
            get { return TekMSO2RunParaState.mCurrVerOffsetRangeMaxValue; }
        }
        public float[] MCurrVerTrigRangeMaxValue
        {
            set { TekMSO2RunParaState.mCurrVerTrigRangeMaxValue = value; }
            get { return TekMSO2RunParaState.mCurrVerTrigRangeMaxValue; }
        }
        public float[] MCurrVerOffsetRangeMinValue
        {
            set { TekMSO2RunParaState.mCurrVerOffsetRangeMinValue = value; }
            get { return TekMSO2RunParaState.mCurrVerOffsetRangeMinValue; }
        }
        public float[] MCurrVerTrigRangeMinValue
        {
            set { TekMSO2RunParaState.mCurrVerTrigRangeMinValue = value; }
            get { return TekMSO2RunParaState.mCurrVerTrigRangeMinValue; }
        }
        /// <summary>
        /// mHorScale and mHorOffset are also held in RunUnDispMenuTreeList, so assigning a new list
        /// here leaves the old one in that list.
        /// </summary>
        public List<MenuTreeItem> MHorScale
        {
            set { TekMSO2RunParaState.mHorScale = value; }
            get { return TekMSO2RunParaState.mHorScale; }
        }
        public List<MenuTreeItem> MHorOffset
        {
            set { TekMSO2RunParaState.mHorOffset = value; }
            get { return TekMSO2RunParaState.mHorOffset; }
        }
        public Boolean[] MCurrMathFFTRefSwitchButtonStatue
        {
            set { TekMSO2RunParaState.mCurrMathFFTRefSwitchButtonStatue = value; }
            get { return TekMSO2RunParaState.mCurrMathFFTRefSwitchButtonStatue; }
        }
        public String[] MCurrHorTimeBaseComBox
        {
            set { TekMSO2RunParaState.mCurrHorTimeBaseComBox = value; }
            get { return TekMSO2RunParaState.mCurrHorTimeBaseComBox; }
        }
        public String[] MCurrHorTimeBaseOffset
        {
            set { TekMSO2RunParaState.mCurrHorTimeBaseOffset = value; }
            get { return TekMSO2RunParaState.mCurrHorTimeBaseOffset; }
        }
        public float[] MCurrHorOffsetRollValue
        {
            set { TekMSO2RunParaState.mCurrHorOffsetRollValue = value; }
            get { return TekMSO2RunParaState.mCurrHorOffsetRollValue; }
        }
        public float[] MCurrHorScaleRollValue
        {
            set { TekMSO2RunParaState.mCurrHorScaleRollValue = value; }
            get { return TekMSO2RunParaState.mCurrHorScaleRollValue; }
        }
        public String[] MCurrTrigTypeComboBox
        {
            set { TekMSO2RunParaState.mCurrTrigTypeComboBox = value; }
            get { return TekMSO2RunParaState.mCurrTrigTypeComboBox; }
        }
        public String[] MCurrTrigSourceComboBox
        {
            set { TekMSO2RunParaState.mCurrTrigSourceComboBox = value; }
            get { return TekMSO2RunParaState.mCurrTrigSourceComboBox; }
        }
        public String[] MCurrTrigSlopeComboBox
        {
            set { TekMSO2RunParaState.mCurrTrigSlopeComboBox = value; }
            get { return TekMSO2RunParaState.mCurrTrigSlopeComboBox; }
        }
        public String[] MCurrTrigSweepComboBox
        {
            set { TekMSO2RunParaState.mCurrTrigSweepComboBox = value; }
            get { return TekMSO2RunParaState.mCurrTrigSweepComboBox; }
        }
        /// <summary>
        /// Two slots, as in MCurrTrigRollValue, while the other trigger arrays have one.
        /// </summary>
        public String[] MCurrTrigLevelOffset
        {
            set { TekMSO2RunParaState.mCurrTrigLevelOffset = value; }
            get { return TekMSO2RunParaState.mCurrTrigLevelOffset; }
        }
        public float[] MCurrTrigRollValue
        {
            set { TekMSO2RunParaState.mCurrTrigRollValue = value; }
            get { return TekMSO2RunParaState.mCurrTrigRollValue; }
        }
        public float[] MCommonKnobsRollValue
        {
            set { TekMSO2RunParaState.mCommonKnobsRollValue = value; }
            get { return TekMSO2RunParaState.mCommonKnobsRollValue; }
        }
        /// <summary>
        /// RatioChangedAction assigns these fields the result of
        /// RatioChangedUpdataVerScaleMenuTree, which is the list it was given. A reference obtained
        /// here therefore stays current across ratio changes.
        /// </summary>
        public List<MenuTreeItem> MVerChan1Scale
        {
            set { TekMSO2RunParaState.mVerChan1Scale = value; }
            get { return TekMSO2RunParaState.mVerChan1Scale; }
        }
        public List<MenuTreeItem> MVerChan2Scale
        {
            set { TekMSO2RunParaState.mVerChan2Scale = value; }
            get { return TekMSO2RunParaState.mVerChan2Scale; }
        }
        public List<MenuTreeItem> MVerChan3Scale
        {
            set { TekMSO2RunParaState.mVerChan3Scale = value; }
            get { return TekMSO2RunParaState.mVerChan3Scale; }
        }
        public List<MenuTreeItem> MVerChan4Scale
        {
            set { TekMSO2RunParaState.mVerChan4Scale = value; }
            get { return TekMSO2RunParaState.mVerChan4Scale; }
        }

        public List<MenuTreeItem> MVerChan1Offset
        {
            set { TekMSO2RunParaState.mVerChan1Offset = value; }
            get { return TekMSO2RunParaState.mVerChan1Offset; }
        }
        public List<MenuTreeItem> MVerChan2Offset
        {
            set { TekMSO2RunParaState.mVerChan2Offset = value; }
            get { return TekMSO2RunParaState.mVerChan2Offset; }
        }
        public List<MenuTreeItem> MVerChan3Offset
        {
            set { TekMSO2RunParaState.mVerChan3Offset = value; }
            get { return TekMSO2RunParaState.mVerChan3Offset; }
        }
        public List<MenuTreeItem> MVerChan4Offset
        {
            set { TekMSO2RunParaState.mVerChan4Offset = value; }
            get { return TekMSO2RunParaState.mVerChan4Offset; }
        }

        /// <summary>
        /// The displayed channel lists are the same objects stored in mRunDispMenuTreeList. A
        /// setter replaces the field but not the dictionary entry.
        /// </summary>
        public List<MenuTreeItem> MDispVerChan1MenuTreeList
        {
            set { TekMSO2RunParaState.mDispVerChan1MenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispVerChan1MenuTreeList; }
        }
        public List<MenuTreeItem> MDispVerChan2MenuTreeList
        {
            set { TekMSO2RunParaState.mDispVerChan2MenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispVerChan2MenuTreeList; }
        }
        public List<MenuTreeItem> MDispVerChan3MenuTreeList
        {
            set { TekMSO2RunParaState.mDispVerChan3MenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispVerChan3MenuTreeList; }
        }
        public List<MenuTreeItem> MDispVerChan4MenuTreeList
        {
            set { TekMSO2RunParaState.mDispVerChan4MenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispVerChan4MenuTreeList; }
        }

        public List<MenuTreeItem> MDispMathMenuTreeList
        {
            set { TekMSO2RunParaState.mDispMathMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispMathMenuTreeList; }
        }

        public List<MenuTreeItem> MDispFFTMenuTreeList
        {
            set { TekMSO2RunParaState.mDispFFTMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispFFTMenuTreeList; }
        }

        public List<MenuTreeItem> MDispRefMenuTreeList
        {
            set { TekMSO2RunParaState.mDispRefMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispRefMenuTreeList; }
        }

        public List<MenuTreeItem> MDispAcquireMenuTreeList
        {
            set { TekMSO2RunParaState.mDispAcquireMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispAcquireMenuTreeList; }
        }

        public List<MenuTreeItem> MDispMeasureMenuTreeList
        {
            set { TekMSO2RunParaState.mDispMeasureMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispMeasureMenuTreeList; }
        }

        public List<MenuTreeItem> MDispUtilityMenuTreeList
        {
            set { TekMSO2RunParaState.mDispUtilityMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispUtilityMenuTreeList; }
        }

        public List<MenuTreeItem> MDispSaveMenuTreeList
        {
            set { TekMSO2RunParaState.mDispSaveMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispSaveMenuTreeList; }
        }

        public List<MenuTreeItem> MDispTriggerMenuTreeList
        {
            set { TekMSO2RunParaState.mDispTriggerMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispTriggerMenuTreeList; }
        }

        public List<MenuTreeItem> MDispFunctionMenuTreeList
        {
            set { TekMSO2RunParaState.mDispFunctionMenuTreeList = value; }
            get { return TekMSO2RunParaState.mDispFunctionMenuTreeList; }
        }

        /// <summary>
        /// This setter replaces the whole registry that UpdataPSubTextAction searches, so a new
        /// dictionary must use the same key format as GetKeyFromMenuTreeItem.
        /// </summary>
        public Dictionary<string, List<MenuTreeItem>> MRunDispMenuTreeList
        {
            set { mRunDispMenuTreeList = value; }
            get { return mRunDispMenuTreeList; }
        }
        #endregion

        /// <summary>
        /// Matches a top-level displayed menu by text, ignoring case, and returns its id, or "-1"
        /// when none matches. Spaces are stripped from the argument but not from the menu text, so
        /// "Trig ger" finds "Trigger", while a menu text that itself contains a space cannot match.
        /// The scan stops at the first match, so with duplicate texts the earliest item wins. A
        /// null name throws.
        /// </summary>
        public string GetRootMenuIdByRootMenuName(string name)
        {
            List<MenuTreeItem> list = mDispMenuTreeList;
            name = name.Replace(" ", "").ToUpper();
            string id = "-1";
            for (int i = 0; i < list.Count; i++)
            {
                string menuText = list[i].Text;
                if (menuText.ToUpper().Equals(name.ToUpper()))
                {
                    id = list[i].id;
                    break;
                }

            }
            return id;
        }

        /// <summary>
        /// Static lookup by id, ignoring case, returning the first match or null. A null list, or
        /// an item with a null id, throws. Unlike GetRootMenuIdByRootMenuName, it searches whatever
        /// list is passed in.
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

        // 将类型为 MenuTreeItem 的又有子菜单的菜单项添加在MRunDispMenuTreeList 中
        private void AddRunDispMenuTreeDict(List<MenuTreeItem> menuTree)
        {
            // A null or empty sublist is skipped and gets no key, so a later UpdataPSubTextAction
            // call under that key finds no entry.
            if (menuTree != null && menuTree.Count > 0)
            {
                // The key comes from the first item alone; later items whose ids have another
                // prefix are still stored under it.
                String key = GetKeyFromMenuTreeItem(menuTree[0]);
                mRunDispMenuTreeList.Add(key, menuTree);
            }
        }


        #region acdItem 和 MenuTreeItem id的关系 保存的是键key 为 id 第一个 _ 之前的部分加 _
        /// <summary>
        /// Returns the id up to its first underscore with the underscore put back, e.g. "CH2_Scale"
        /// gives "CH2_"; an id with no underscore gives the whole id plus "_". It must build keys
        /// exactly as GetKeyFromMenuTreeItem does, or lookups in mRunDispMenuTreeList miss. A null
        /// id throws.
        /// </summary>
        public string GetKeyFromAcdItem(AcdItem item)
        {
            return item.id.Split('_')[0] + "_";
        }

        /// <summary>
        /// Same rule applied to MenuTreeItem ids; the constructor uses it, through
        /// AddRunDispMenuTreeDict, to register displayed lists.
        /// </summary>
        public string GetKeyFromMenuTreeItem(MenuTreeItem item)
        {
            return item.id.Split('_')[0] + "_";
        }
        #endregion

        #region 获取垂直偏移/scale的值
        /// <summary>
        /// Reads the limits for one scale index, 0 to 10; any other index throws
        /// IndexOutOfRangeException. The values are the last ones written by the constructor or by
        /// a ratio change, shared by all channels; index 0 gives max 1000, min -1000, step 0.2.
        /// </summary>
        public void GetVerOffsetRange(int scaleindex, out float max, out float min, out float step)
        {
            max = mCurrVerOffsetRangeMaxValue[scaleindex];
            min = mCurrVerOffsetRangeMinValue[scaleindex];
            step = mCurrVerOffsetRangeStepValue[scaleindex];
        }
        #endregion

        
        #region 比例更新UI List 和 cmd List

        // 将比例 数据 例如 1 转换为 1X  UI 显示
        public String CmdRatioToUIRatio(string cmd)
        {
            // Returns a label only for the seven ratios that have scale tables, and "" for
            // anything else. That includes variants such as "10.0" or " 10", because the match is
            // on exact text.
            string ratio = "";
            switch (cmd)
            {
                case "1":
                    ratio = "1X";
                    break;
                case "10":
                    ratio = "10X";
                    break;
                case "20":
                    ratio = "20X";
                    break;
                case "50":
                    ratio = "50X";
                    break;
                case "100":
                    ratio = "100X";
                    break;
                case "500":
                    ratio = "500X";
                    break;
                case "1000":
                    ratio = "1000X";
                    break;
                default:
                    break;
            }
            return ratio;
        }

        // 将垂直挡位的数据 "0.01"   转换为  10mV 单位 UI 显示 
        public String CmdVerScaleToUIScale(string cmd)
        {
            string scaleui = "";// 10mV
            Double scale = Convert.ToDouble(cmd);
            if (mCmdScaleToUIScale.ContainsKey(scale.ToString()))
            {
                scaleui = mCmdScaleToUIScale[scale.ToString()];
            }
            return scaleui;
        }

        // 垂直挡位菜单 在改变 比例以后，需要更新  UI 列表显示 
        public List<MenuTreeItem> RatioChangedUpdataVerScaleMenuTree(List<MenuTreeItem> items, string itemText)
        {
            // 获取cmd带入数值
            string curgearvalue = itemText;

            //最终输出值 
            List<MenuTreeItem> mList = items;

            // Rewrites every item of the given list in place for the chosen ratio and returns that
            // same list. The ratio text is matched ignoring case; any other text leaves the list
            // and the ranges untouched. For index c the item gets the table label, and its command
            // keeps all comma-separated fields except the last, which becomes the new value.
            // Example at "10X", c = 2: text "100mV", command "a,b,0.01" becomes "a,b,0.1", trigger
            // ±0.8 in steps of 0.02.
            if (curgearvalue.ToUpper().Equals("1X"))
            {
                // The list must have at most 11 items; list_X1[c] throws beyond that.
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X1[c];
                    // Items with a null or empty command only get the new text. A command with no
                    // comma is replaced whole by the value.
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X1[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }
                    // The range arrays are indexed by scale only, not by channel. A ratio change
                    // on any channel therefore sets the limits GetVerOffsetRange reports for all
                    // of them. Offset limits are the same for every ratio; only the trigger limits
                    // change.
                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X1[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X1[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X1[c]));
                }
            }
            else if (curgearvalue.ToUpper().Equals("10X"))
            {
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X10[c];
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X10[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X10[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X10[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X10[c]));
                }
            }
            else if (curgearvalue.ToUpper().Equals("20X"))
            {
                // Example at index 4: para_X20 gives 1, so the trigger range is ±8 with step 0.2.
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X20[c];
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X20[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X20[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X20[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X20[c]));
                }
            }
            else if (curgearvalue.ToUpper().Equals("50X"))
            {
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X50[c];
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X50[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    // Example at index 10: para_X50 gives 250, so the trigger range is ±2000 with
                    // step 50, while the offset stays ±10.
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X50[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X50[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X50[c]));
                }
            }
            else if (curgearvalue.ToUpper().Equals("100X"))
            {
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X100[c];
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X100[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    // Example at index 0: para_X100 gives 0.2, so the trigger range is ±1.6 with
                    // step 0.04.
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X100[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X100[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X100[c]));
                }
            }
            else if (curgearvalue.ToUpper().Equals("500X"))
            {
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X500[c];
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X500[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    // Example at index 0: para_X500 gives 1, so the trigger range is ±8 with step
                    // 0.2, the same as index 8 of the 1X table.
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X500[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X500[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X500[c]));
                }
            }
            else if (curgearvalue.ToUpper().Equals("1000X"))
            {
                for (int c = 0; c < mList.Count; c++)
                {
                    mList[c].Text = list_X1000[c];
                    if (mList[c].clickCmd != null && mList[c].clickCmd.Length > 0)
                    {
                        string[] sarr = mList[c].clickCmd.Split(',');
                        sarr[sarr.Length - 1] = para_X1000[c];
                        mList[c].clickCmd = sarr[0];
                        for (int s = 1; s < sarr.Length; s++)
                        {
                            mList[c].clickCmd = mList[c].clickCmd + "," + sarr[s];
                        }
                    }
                    mCurrVerOffsetRangeMaxValue[c] = (float)(offsetRange[c] * 1.0);
                    mCurrVerOffsetRangeMinValue[c] = (float)((offsetRange[c] * -1.0));
                    mCurrVerOffsetRangeStepValue[c] = (float)1 / 5;
                    // Example at index 10: para_X1000 gives 5000, so the trigger range is ±40000
                    // with step 1000.
                    mCurrVerTrigRangeMaxValue[c] = (float)(8 * Convert.ToDouble(para_X1000[c]) * 1.0);
                    mCurrVerTrigRangeMinValue[c] = (float)(8 * Convert.ToDouble(para_X1000[c]) * -1.0);
                    mCurrVerTrigRangeStepValue[c] = (float)(0.2 * Convert.ToDouble(para_X1000[c]));
                }
            }
            // The result is the argument itself, not a copy, so callers already holding the list
            // see the changes.
            return mList;
        }

        #endregion

        private void ImpChangedUpdataVerScaleMenuTrue(int index, string imp)
        {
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

        #region 更新 MenuTree UI 显示

        /// <summary>
        /// Applies a ratio chosen on an AcdItem. uiGroupId 0 to 3 picks the channel 1 to 4 scale
        /// list, and item.Text must be a ratio label such as "10X". Any other uiGroupId changes
        /// nothing. Because the list is edited in place, RunUnDispMenuTreeList and the
        /// MVerChanNScale properties see the new texts at once, and the shared range arrays take
        /// this ratio's trigger limits.
        /// </summary>
        public void RatioChangedAction(AcdItem item)
        {
            // 改变整个更新垂直挡位菜单栏
            MenuTreeItem item2 = MenuTree.GetMenuTreeItemFromAcdItem(item);
            switch (item.uiGroupId)
            {
                case 0:
                    mVerChan1Scale = RatioChangedUpdataVerScaleMenuTree(mVerChan1Scale, item.Text);
                    break;
                case 1:
                    mVerChan2Scale = RatioChangedUpdataVerScaleMenuTree(mVerChan2Scale, item.Text);
                    break;
                case 2:
                    mVerChan3Scale = RatioChangedUpdataVerScaleMenuTree(mVerChan3Scale, item.Text);
                    break;
                case 3:
                    mVerChan4Scale = RatioChangedUpdataVerScaleMenuTree(mVerChan4Scale, item.Text);
                    break;
            }

        }

        #endregion

        #region UpdataSubTextAction 改变subTExt
        /// <summary>
        /// Finds the displayed list registered under the AcdItem's id prefix. In it, sets SubText
        /// on the first item whose id equals the converted item's pId, ignoring case, to the
        /// converted item's Text. If no item matches, nothing changes. If the key was never
        /// registered, the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public void UpdataPSubTextAction(AcdItem item)
        {
            String key = GetKeyFromAcdItem(item);
            MenuTreeItem item2 = MenuTree.GetMenuTreeItemFromAcdItem(item);
            // 根据pId 回退到指定的项目上，然后改变 subText
            for (int i = 0; i < mRunDispMenuTreeList[key].Count; i++)
            {
                // The parent is searched only in the list found by the child's key, so it has to
                // be stored under the same prefix as the child. The return stops at the first
                // match, so duplicate ids update only the earliest.
                if (mRunDispMenuTreeList[key][i].id.ToUpper().Equals(item2.pId.ToUpper()))
                {
                    // 修改  子内容
                    mRunDispMenuTreeList[key][i].SubText = item2.Text;
                    return;
                }
            }

        }

        #endregion
    }
}

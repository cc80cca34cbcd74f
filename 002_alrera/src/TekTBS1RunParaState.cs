/*
 * Holds the oscilloscope UI's runtime parameter state as one lazily created object whose data
 * lives almost entirely in static fields. The private constructor loads the displayed and
 * non-displayed menu trees. It files each displayed submenu in a dictionary keyed by the id prefix
 * of its first item, collects the channel and horizontal scale/offset lists, and builds the
 * command-to-label scale map and the offset and trigger wheel ranges for the 11 scale positions.
 * When a probe ratio is chosen, RatioChangedAction relabels one channel's scale menu in place and
 * recomputes the shared range arrays, which GetVerOffsetRange and the range properties then read.
 * The remaining properties hand out the static arrays and lists by reference, so UI code reads and
 * writes the shared state through them.
 */
using System;
using System.Collections.Generic;
using alrera.instrument;

namespace alrera
{
    /// <summary>
    /// 1系列示波器的运行参数状态
    /// </summary>
    public class TekTBS1RunParaState
    {
        /// <summary>
        /// The single instance returned by Instance(); it stays null until the first call.
        /// </summary>
        static TekTBS1RunParaState rps;

        #region 粒度定义

        /// <summary>
        /// 垂直比例的档位数
        /// </summary>
        public const int mVerScaleNum = 11;

        public const int mHorScaleNum = 0;
        /// <summary>
        /// 垂直方向格子的数量
        /// </summary>
        public const int mVerGridNum = 8;

        /// <summary>
        /// 水平方向格子的数量
        /// </summary>
        public const int mHorGridNum = 10;

        #endregion 粒度定义

        #region 菜单的配置各菜单项个数
        /// <summary>
        /// Filled from LoadDispMenuResources in the constructor. Every per-function submenu below
        /// is extracted from it, and GetRootMenuIdByRootMenuName searches it item by item.
        /// </summary>
        static List<MenuTreeItem> mDispMenuTreeList; //显示的菜单项目，CH1,CH2,CH3,CH4,Math,FFT,Acquire,Measure,Save,Trigger,Function,Utility

        /// <summary>
        /// Source of the scale and offset lists further down; each is taken out by a type name such
        /// as "Ver_Scale" plus an index pair.
        /// </summary>
        static List<MenuTreeItem> mUnDispMenuTreeList;//非显示菜单项，例如比例，偏置档位
        /// <summary>
        /// Each non-empty per-function submenu is also registered in mRunDispMenuTreeList, so the
        /// field and the dictionary entry point to the same list object.
        /// </summary>
        static List<MenuTreeItem> mDispVerChan1MenuTreeList; //显示的按键菜单,竖直方向的比例和偏置为第三级菜单
        static List<MenuTreeItem> mDispVerChan2MenuTreeList;
        static List<MenuTreeItem> mDispVerChan3MenuTreeList;
        static List<MenuTreeItem> mDispVerChan4MenuTreeList;
        static List<MenuTreeItem> mDispMathMenuTreeList;
        static List<MenuTreeItem> mDispFFTMenuTreeList;
        static List<MenuTreeItem> mDispRefMenuTreeList;
        static List<MenuTreeItem> mDispAcquireMenuTreeList;
        static List<MenuTreeItem> mDispMeasureMenuTreeList;
        static List<MenuTreeItem> mDispSaveMenuTreeList;
        static List<MenuTreeItem> mDispTriggerMenuTreeList;
        static List<MenuTreeItem> mDispFunctionMenuTreeList;
        static List<MenuTreeItem> mDispUtilityMenuTreeList;

        /// <summary>
        /// Maps an id prefix (first id segment plus an underscore, such as "AB_") to the displayed
        /// submenu whose first item carries that prefix. UpdataPSubTextAction looks lists up here,
        /// and the constructor's Dictionary.Add throws if two submenus share a prefix.
        /// </summary>
        static Dictionary<string, List<MenuTreeItem>> mRunDispMenuTreeList = new Dictionary<string, List<MenuTreeItem>>();

        /// <summary>
        /// Filled by the constructor in a fixed order: channel 1–4 scale, channel 1–4 offset,
        /// horizontal scale, horizontal offset. That gives ten lists at positions 0 to 9. It holds
        /// references to the lists built at construction, so replacing a field through its setter
        /// does not change what this list holds.
        /// </summary>
        static List<List<MenuTreeItem>> RunUnDispMenuTreeList = new List<List<MenuTreeItem>>();
        #endregion 菜单的配置

        #region 菜单各编程项
        /// <summary>
        /// Each channel's scale list is a new List built from the non-displayed tree.
        /// RatioChangedAction rewrites the items' Text and clickCmd when that channel's probe ratio
        /// changes.
        /// </summary>
        static List<MenuTreeItem> mVerChan1Scale;
        static List<MenuTreeItem> mVerChan2Scale;
        static List<MenuTreeItem> mVerChan3Scale;
        static List<MenuTreeItem> mVerChan4Scale;

        /// <summary>
        /// Per-channel offset lists taken from the "Ver_Offset" entries; after construction nothing
        /// in this class changes them except their property setters.
        /// </summary>
        static List<MenuTreeItem> mVerChan1Offset;
        static List<MenuTreeItem> mVerChan2Offset;
        static List<MenuTreeItem> mVerChan3Offset;
        static List<MenuTreeItem> mVerChan4Offset;

        /// <summary>
        /// Horizontal scale and offset lists, built once in the constructor and exposed through
        /// MHorScale and MHorOffset.
        /// </summary>
        static List<MenuTreeItem> mHorScale;
        static List<MenuTreeItem> mHorOffset;
        #endregion 菜单各编程项

        #region 其他属性

        //==公共
        static float[] mCommonKnobsRollValue = new float[1];//公共旋钮滚动值
        /// <summary>
        /// Three slots, all false until a caller sets them through
        /// MCurrMathFFTRefSwitchButtonStatue.
        /// </summary>
        static bool[] mCurrMathFFTRefSwitchButtonStatue = new bool[3];//MathFFTRef按键状态

        //==水平
        static string[] mCurrHorTimeBaseComBox = { "" };//水平时基档位(例如:2.5MS)
        static string[] mCurrHorTimeBaseOffset = { "" };//水平时间偏置(-10个格--10个格)
        static float[] mCurrHorOffsetRollValue = new float[1];//水平偏置
        static float[] mCurrHorScaleRollValue = new float[1];//水平比例

        //==垂直

        //==触发头
        static string[] mCurrTrigTypeComboBox = { "" };//触发类型:Edge,Logic.....
        static string[] mCurrTrigSourceComboBox = { "" };//触发源:Source=CH1,Source=CH2,Source=CH3,Source=CH4
        static string[] mCurrTrigSlopeComboBox = { "" };//触发坡度
        static string[] mCurrTrigSweepComboBox = { "" };//触发扫描方式
        /// <summary>
        /// Two slots like mCurrTrigRollValue below; this class only stores and returns these
        /// arrays, so the meaning of each slot is set by the code that uses the properties.
        /// </summary>
        static string[] mCurrTrigLevelOffset = { "", "" };//触发偏置数值,例如当前触发源为通道一时,-10div--10div
        static float[] mCurrTrigRollValue = new float[2];//(一个普通的滴答旋钮,一个滚动菜单)

        //==编程菜单开关按钮状态
        static bool[] mCurrSwitchButtonStatue = { true,false };

        //模拟通道编程菜单值

        #region  垂直的
        static string[] mCurrCouplingComboBox = { "", "" };//耦合
        static string[] mCurrBWLimitComboBox = { "", "" };//带宽
        static string[] mCurrRatioComboBox = { "", "" };//比率
        static string[] mCurrImpInputComboBox = { "", "" };//输入阻抗
        static string[] mCurrInvertComboBox = { "", "" };//是否反向
        static string[] mCurrverScaleComboBox = { "", "" };//垂直比例
        static string[] mCurrverOffsetComboBox = { "", "" };//垂直偏置

        /// <summary>
        /// Two-slot wheel values; this class does no arithmetic on them and only passes the arrays
        /// out through their properties.
        /// </summary>
        static float[] mCurrVerOffsetRollValue = new float[2];//垂直偏置的滚轮值
        static float[] mCurrVerScaleRollValue = new float[2];//垂直比例的滚轮值
        //垂直偏置、触发电平对应的滚轮的最大值
        static float[] mCurrVerOffsetRangeMaxValue = new float[11];
        //垂直偏置、触发电平对应的滚轮的步长值
        static float[] mCurrVerOffsetRangeStepValue = new float[11];
        //垂直偏置、触发电平对应的滚轮的最小值
        static float[] mCurrVerOffsetRangeMinValue = new float[11];
        //触发电平对应的滚轮的最小值
        static float[] mCurrVerTrigRangeMinValue = new float[11];
        //触发电平对应的滚轮的最大值
        static float[] mCurrVerTrigRangeMaxValue = new float[11];
        //触发电平对应的滚轮的步长值
        static float[] mCurrVerTrigRangeStepValue = new float[11];

        #endregion 垂直的

        #region 参数统计通道状态

        /// <summary>
        /// Measurement selection flags with three slots each. Frequency and amplitude start checked
        /// and all others unchecked, and the arrays are handed out by reference through the
        /// MCurrState… properties.
        /// </summary>
        static bool[] mCurrStatefreqCheckBox = { true, true, true };//频率选择
        static bool[] mCurrStateamplCheckBox = { true, true, true };//电压选择
        static bool[] mCurrStatedutyCheckBox = { false, false, false };//占空比选择
        static bool[] mCurrStatepwidCheckBox = { false, false, false };//脉冲宽度选择
        static bool[] mCurrStatenwidCheckBox = { false, false, false };//负脉宽选择
        static bool[] mCurrStateriseCheckBox = { false, false, false };//上升时间选择
        static bool[] mCurrStatefallCheckBox = { false, false, false };//下降时间选择
        static bool[] mCurrStatevavgCheckBox = { false, false, false };//平均值选择
        static bool[] mCurrStatemaxCheckBox = { false, false, false };//最大值选择
        static bool[] mCurrStateminCheckBox = { false, false, false };//最小值选择
        static bool[] mCurrStatermsCheckBox = { false, false, false };//均方根值选择
        static bool[] mCurrStatevppCheckBox = { false, false, false };//峰-峰值选择

        #endregion 参数统计通道状态

        #endregion 其他属性

        #region 建立字段与文本的映射容器

        /// <summary>
        /// Seven parallel pairs indexed by probe ratio position, filled in the constructor as 0 =
        /// 1X, 1 = 10X, 2 = 20X, 3 = 50X, 4 = 100X, 5 = 500X, 6 = 1000X. CmdList[i][j] and
        /// UiList[i][j] always describe the same scale step.
        /// </summary>
        static List<string>[] CmdList = new List<string>[7];//用来转发到仪器执行的命令
        static List<string>[] UiList = new List<string>[7];//用来显示调节界面的标尺
        /// <summary>
        /// Built once in the constructor from all seven ratio tables, with the first table holding
        /// a key winning. So a key shared by several tables keeps its 1X label; for example "1"
        /// maps to "1V" from list_X1.
        /// </summary>
        static Dictionary<string, string> mCmdScaleToUIScale = new Dictionary<string, string>();//键是发送给仪器的命令，值是显示的字符串
        /// <summary>
        /// Vertical offset limit for each of the 11 scale positions: position i gives
        /// ±offsetRange[i] with a fixed 0.2 step. For example, position 0 gives −1000 to 1000 and
        /// position 7 gives −100 to 100. These values are the same for every probe ratio.
        /// </summary>
        static List<int> offsetRange = new List<int>() { 1000,400,200,100,40,20,10,100,50,25,10};

        #region 创建显示字符
        /// <summary>
        /// Each list_Xn holds the 11 display labels and para_Xn the matching volts-per-division
        /// numbers sent to the instrument, position for position. Every para_Xn equals para_X1
        /// multiplied by n: position 0 is 0.002 for 1X, 0.02 for 10X, 0.04 for 20X and 2 for 1000X.
        /// The count of 11 matches mVerScaleNum and the 11-slot range arrays.
        /// </summary>
        static List<string> list_X1 = new List<string> { "2mV", "5mV", "10mV", "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V" };
        static List<string> para_X1 = new List<string>{ "0.002", "0.005", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5" };
        static List<string> list_X10 = new List<string> { "20mV", "50mV", "100mV", "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V" };
        static List<string> para_X10 = new List<string> { "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50" };
        static List<string> list_X20 = new List<string> { "40mV", "100mV", "200mV", "400mV", "1V", "2V", "4V", "10V", "20V", "40V", "100V" };
        static List<string> para_X20 = new List<string> { "0.04", "0.1", "0.2", "0.4", "1", "2", "4", "10", "20", "40", "100" };
        static List<string> list_X50 = new List<string> { "100mV", "250mV", "500mV", "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V" };
        static List<string> para_X50 = new List<string> { "0.1", "0.25", "0.5", "1", "2.5", "5", "10", "25", "50", "100", "250" };
        static List<string> list_X100 = new List<string> { "200mV", "500mV", "1V", "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V" };
        static List<string> para_X100 = new List<string> { "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200", "500" };
        static List<string> list_X500 = new List<string> { "1V", "2.5V", "5V", "10V", "25V", "50V", "100V", "250V", "500V", "1kV", "2.5kV" };
        static List<string> para_X500 = new List<string> { "1", "2.5", "5", "10", "25", "50", "100", "250", "500", "1000", "2500" };
        static List<string> list_X1000 = new List<string> { "2V", "5V", "10V", "20V", "50V", "100V", "200V", "500V", "1kV", "2kV", "5kV" };
        static List<string> para_X1000 = new List<string> { "2", "5", "10", "20", "50", "100", "200", "500", "1000", "2000", "5000" };


        #endregion 创建显示字符

        #endregion 建立字段与文本的映射容器

        /// <summary>
        /// Creates the object on the first call and returns the same one afterwards. The
        /// constructor therefore runs once, which keeps its Dictionary.Add calls and its appends to
        /// the static containers from repeating.
        /// </summary>
        public static TekTBS1RunParaState Instance()
        {
            if (rps == null)
            {
                rps = new TekTBS1RunParaState();
            }
            return rps;
        }

        /// <summary>
        /// Two channel objects created in the constructor. Unlike the rest of the state this is an
        /// instance field, so it is reached only through the object from Instance().
        /// </summary>
        public TekChanObj[] TekChan = new TekChanObj[2];

        /// <summary>
        /// Order matters here. The menu resources must load before any submenu is extracted, the
        /// seven ratio tables must be copied before the map is built, and mVerChan1Scale must exist
        /// before the final loop, whose length it sets.
        /// </summary>
        private TekTBS1RunParaState()
        {
            TekChan[0] = new TekChanObj("TekTBSCh1", "1", 0, 0);
            TekChan[1] = new TekChanObj("TekTBSCh2", "2", 1, 0);

            // Resource set name passed to both menu loaders; both trees come from the same set.
            string language = "Tek1_CN";
            mDispMenuTreeList = MenuTree.LoadDispMenuResources(language);
            mUnDispMenuTreeList = MenuTree.LoadUnDispMenuResources(language);


            // Each GetThirdMoreMenuListByMenuTypeName call pulls one named group out of the
            // displayed tree with its own index pair. AddRunDispMenuTreeDict then files the result
            // under its id prefix. A group that comes back null or empty is still stored in its
            // field but left out of the dictionary.
            mDispVerChan1MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH1", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispVerChan1MenuTreeList);

            mDispVerChan2MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH2", 1, 2);//三级菜单
            AddRunDispMenuTreeDict(mDispVerChan2MenuTreeList);

            mDispVerChan3MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH3", 2, 3);//三级菜单
            AddRunDispMenuTreeDict(mDispVerChan3MenuTreeList);

            mDispVerChan4MenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "CH4", 3, 4);//三级菜单
            AddRunDispMenuTreeDict(mDispVerChan4MenuTreeList);

            mDispMathMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Math", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispMathMenuTreeList);

            mDispFFTMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "FFT", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispFFTMenuTreeList);

            mDispRefMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Ref", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispRefMenuTreeList);

            mDispAcquireMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Acquire", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispAcquireMenuTreeList);

            mDispMeasureMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Measure", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispMeasureMenuTreeList);

            mDispSaveMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Save", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispSaveMenuTreeList);

            mDispTriggerMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Trigger", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispTriggerMenuTreeList);

            mDispFunctionMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Function", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispFunctionMenuTreeList);

            mDispUtilityMenuTreeList = MenuTree.GetThirdMoreMenuListByMenuTypeName(mDispMenuTreeList, "Utility", 0, 1);//三级菜单
            AddRunDispMenuTreeDict(mDispUtilityMenuTreeList);



            // Wrapping each result in new List<MenuTreeItem> gives the field its own list
            // container. The MenuTreeItem objects inside stay shared with what the loader
            // returned, so later edits to their Text or clickCmd act on those same objects.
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


            // Copies of the seven label/value tables go into UiList and CmdList at the ratio
            // positions, keeping the two arrays of lists parallel.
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
            //垂直比例有多来个来源：探头量程切换不一样，故list_X1等并不是唯一固定的，所以这个字典的值
            //的更换应该随之更换,以下句子就是为了构造出mCmdScaleToUIScale，得到的就是当前默认的1X探头比例
            for (int i = 0; i < CmdList.Length; i++)
            {
                // Walks every value of every ratio table and pairs CmdList[i][j] with UiList[i][j]
                // at the same position.
                for (int j = 0; j < CmdList[i].Count; j++)
                {
                    // The check keeps the first label seen for a value rather than letting a later
                    // table overwrite it through the indexer, so table order decides the winner.
                    // For example, "0.1" appears in para_X1, para_X10, para_X20 and para_X50 and
                    // keeps "100mV" from the 1X table.
                    if (!mCmdScaleToUIScale.ContainsKey(CmdList[i][j]))
                    {
                        mCmdScaleToUIScale[CmdList[i][j]] = UiList[i][j];
                    }
                }
            }
            // Sets the starting ranges for the default 1X probe, one slot per item of channel 1's
            // scale list. The loop relies on that list having at most 11 items, the size of
            // offsetRange, para_X1 and the range arrays.
            for (int i = 0; i < mVerChan1Scale.Count; i++)
            {
                // Offset limits come straight from offsetRange and do not depend on the probe
                // ratio.
                mCurrVerOffsetRangeMaxValue[i] =(float)( offsetRange[i] * 1);
                mCurrVerOffsetRangeMinValue[i] =(float)( offsetRange[i] * (-1));
                mCurrVerOffsetRangeStepValue[i] = 0.2F;
                // Trigger level limits span ±8 times the scale value, 8 being the same as
                // mVerGridNum, and the step is a fifth of the scale value. Example for position 0
                // at 1X: 0.002 gives max 0.016 and min −0.016.
                mCurrVerTrigRangeMaxValue[i] =(float)( 8 * Convert.ToDouble(para_X1[i]) * 1);
                mCurrVerTrigRangeMinValue[i] =(float)( 8 * Convert.ToDouble(para_X1[i]) * (-1));
                mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X1[i]));//0.4e-3
            }


        }

        #region 一些方法

        /// <summary>
        /// 根据一级菜单名获取一级菜单id
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetRootMenuIdByRootMenuName(string name)
        {
            // Returns the id of the first item in mDispMenuTreeList whose Text matches the given
            // name.
            List<MenuTreeItem> menuTree = mDispMenuTreeList;
            // Spaces are removed from the argument only, not from the item Text, and both sides
            // are compared in upper case. So "ch 1" becomes "CH1" and matches an item whose Text
            // is "Ch1" but not one whose Text is "Ch 1". A null name throws before the loop
            // starts.
            name = name.Replace(" ", "").ToUpper();
            // Returned unchanged when no item matches, so callers test for "-1" rather than null.
            string rootMenuId = "-1";

            for (int i = 0; i < menuTree.Count; i++)
            {
                string menuText = menuTree[i].Text;
                if (menuText.ToUpper().Equals(name.ToUpper()))
                {
                    rootMenuId = menuTree[i].id;
                    break;
                }
            }
            return rootMenuId;
        }

        /// <summary>
        /// 根据菜单id找菜单
        /// </summary>
        /// <param name="list"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static MenuTreeItem GetMenuByMenuId(List<MenuTreeItem> list, string id)
        {
            // Compares ids ignoring case and returns the first match in list order, or null when
            // nothing matches or the list is empty. A null list, a null id or an item with a null
            // id throws.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id.ToUpper().Equals(id.ToUpper()))
                {
                    return list[i];
                }
            }
            return null;
        }

        private void AddRunDispMenuTreeDict(List<MenuTreeItem> menuTree)
        {
            // Null or empty submenus are skipped without error, so they never get a dictionary
            // key.
            if (menuTree != null && menuTree.Count > 0)
            {
                // The key is taken from the first item only; later items in the list do not affect
                // it.
                string key = GetKeyFromMenuTreeItem(menuTree[0]);
                // Add throws ArgumentException if the key is already present, so two groups whose
                // first ids share a prefix cannot both be registered.
                mRunDispMenuTreeList.Add(key, menuTree);
            }
        }

        public string GetKeyFromAcdItem(AcdItem item)
        {
            // Keeps the text before the first underscore and appends one underscore: an id
            // "AB_3_1" yields "AB_", and an id with no underscore yields the whole id plus "_". It
            // must give the same key as GetKeyFromMenuTreeItem, or lookups into
            // mRunDispMenuTreeList fail.
            return item.id.Split('_')[0] + "_";
        }

        public string GetKeyFromMenuTreeItem(MenuTreeItem item)
        {
            // Same rule as GetKeyFromAcdItem, applied to menu items when their submenu is
            // registered.
            return item.id.Split('_')[0] + "_";
        }

        /// <summary>
        /// 获取垂直偏置的滚动区域的最大，最小值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        /// <param name="step"></param>
        public void GetVerOffsetRange(int scaleindex, out float max, out float min, out float step)
        {
            // scaleindex selects one of the 11 scale positions (0 to 10), and any other value
            // throws IndexOutOfRangeException. Example: index 3 returns max 100, min −100, step
            // 0.2. The arrays are shared by all channels, so the result reflects the last ratio
            // change on any channel.
            max = mCurrVerOffsetRangeMaxValue[scaleindex];
            min = mCurrVerOffsetRangeMinValue[scaleindex];
            step = mCurrVerOffsetRangeStepValue[scaleindex];
        }

        private void ImpChangedUpdataVerScaleMenuTrue(int index, string imp)
        {
        }
        #endregion 一些方法
        #region 菜单项更新方法
        /// <summary>
        /// 当比例发生变化的时候，进行的动作
        /// </summary>
        /// <param name="item"></param>
        public void RatioChangedAction(AcdItem item)
        {
            MenuTreeItem menutemp = MenuTree.GetMenuTreeItemFromAcdItem(item);
            // uiGroupId 0 to 3 picks the scale list of channels 1 to 4, and any other value leaves
            // everything unchanged. item.Text is passed on as the ratio label, for example "10X".
            switch (item.uiGroupId)
            {
                case 0:
                    // The field is reassigned with the returned list, which is the same object
                    // that was passed in, so the reference in RunUnDispMenuTreeList stays valid.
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
                default:

                    break;
            }

        }

        /// <summary>
        /// 当选择项改变时候，改变其父菜单的部分属性值
        /// </summary>
        /// <param name="item"></param>
        public void UpdataPSubTextAction(AcdItem item)
        {
            // The key is the AcdItem's id prefix, so the item's submenu must have been registered
            // by AddRunDispMenuTreeDict; otherwise the dictionary indexer throws
            // KeyNotFoundException.
            string key = GetKeyFromAcdItem(item);
            MenuTreeItem modifyItem = MenuTree.GetMenuTreeItemFromAcdItem(item);

            // Looks for the parent of the changed item, the entry whose id equals its pId ignoring
            // case. Only the first such entry is updated, and nothing happens if none matches.
            for (int i = 0; i < mRunDispMenuTreeList[key].Count; i++)
            {
                if (mRunDispMenuTreeList[key][i].id.ToUpper().Equals(modifyItem.pId.ToUpper()))
                {
                    // The parent's SubText takes the chosen item's Text so the parent menu shows
                    // the current choice; a parent whose child "10X" was picked then shows "10X".
                    mRunDispMenuTreeList[key][i].SubText = modifyItem.Text;
                    break;
                }
            }
        }

        /// <summary>
        /// 将发送给仪器的比例转化为显示控件可识别的比例
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public string CmdRatioToUIRatio(string cmd)
        {
            string uiString = "";
            // Exact string match only: "10" gives "10X", but "10.0" or " 10" fall to the default
            // and return an empty string. The seven cases are the same ratios as the seven tables
            // in UiList and CmdList.
            switch (cmd)
            {
                case "1":
                    uiString = "1X";
                    break;
                case "10":
                    uiString = "10X";
                    break;
                case "20":
                    uiString = "20X";
                    break;
                case "50":
                    uiString = "50X";
                    break;
                case "100":
                    uiString = "100X";
                    break;
                case "500":
                    uiString = "500X";
                    break;
                case "1000":
                    uiString = "1000X";
                    break;
                default:
                    break;
            }
            return uiString;
        }

        /// <summary>
        /// 将仪器支持的垂直比例转化为菜单支持的信息
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public string CmdVerScaleToUIScale(string cmd)
        {
            string ui = "";
            double scale = Convert.ToDouble(cmd);
            // A value that is in no ratio table yields an empty string rather than an exception.
            if (mCmdScaleToUIScale.ContainsKey(scale.ToString()))
            {
                ui = mCmdScaleToUIScale[scale.ToString()];
            }
            
            return ui;
        }
        /// <summary>
        /// 比例改变的时候，指定通道的比例菜单数据要改变;该方法要给出的是返回改变后的垂直菜单
        /// </summary>
        /// <param name="items">垂直菜单项的数据集</param>
        /// <param name="itemText">比例文字</param>
        public List<MenuTreeItem> RatioChangedUpdataVerScaleMenuTree(List<MenuTreeItem> items, string itemText)
        {
            // The list is changed in place and the same reference is returned. Each branch walks
            // the items by position i, so item i must correspond to position i of the 11-entry
            // tables, and a list longer than 11 would index past them. Ratio text is compared
            // ignoring case, and text matching none of the seven ratios leaves both items and
            // ranges untouched.
            string text = itemText;
            List<MenuTreeItem> menus = items;
            if (text.ToUpper().Equals("1X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    // The item label becomes the display string at position i for the chosen
                    // ratio.
                    menus[i].Text = list_X1[i];
                    string cmds = menus[i].clickCmd;
                    // Items with a null or empty click command still get the new label but no
                    // command change.
                    if (cmds != null && cmds.Length > 0)
                    {
                        // Only the last comma-separated field is replaced with the new
                        // volts-per-division value, and the fields are joined back with commas.
                        // Example with 10X at position 0: "A,B,0.002" becomes "A,B,0.02". A
                        // command with no comma is replaced entirely by the value.
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X1[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    // Offset limits are rewritten with the same ratio-independent values the
                    // constructor used.
                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // Trigger limits follow the ratio's value table, so the same scale position
                    // gives a wider range with a higher ratio.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X1[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X1[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X1[i]));
                }
                
            }
            else if (text.ToUpper().Equals("10X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    menus[i].Text = list_X10[i];
                    string cmds = menus[i].clickCmd;
                    if (cmds != null && cmds.Length > 0)
                    {
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X10[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // For 10X at position 0 the value is 0.02, giving ±0.16 with a 0.004 step, ten
                    // times the 1X range.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X10[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X10[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X10[i]));
                }

            }
            else if (text.ToUpper().Equals("20X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    menus[i].Text = list_X20[i];
                    string cmds = menus[i].clickCmd;
                    if (cmds != null && cmds.Length > 0)
                    {
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X20[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // For 20X, position 4 uses 1, giving ±8 with a 0.2 step.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X20[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X20[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X20[i]));
                }
            }
            else if (text.ToUpper().Equals("50X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    menus[i].Text = list_X50[i];
                    string cmds = menus[i].clickCmd;
                    if (cmds != null && cmds.Length > 0)
                    {
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X50[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // For 50X, position 1 uses 0.25, giving ±2 with a 0.05 step.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X50[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X50[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X50[i]));
                }
            }
            else if (text.ToUpper().Equals("100X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    menus[i].Text = list_X100[i];
                    string cmds = menus[i].clickCmd;
                    if (cmds != null && cmds.Length > 0)
                    {
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X100[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // For 100X, position 10 uses 500, giving ±4000 with a 100 step.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X100[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X100[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X100[i]));
                }
            }
            else if (text.ToUpper().Equals("500X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    menus[i].Text = list_X500[i];
                    string cmds = menus[i].clickCmd;
                    if (cmds != null && cmds.Length > 0)
                    {
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X500[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // For 500X, position 9 uses 1000, giving ±8000 with a 200 step.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X500[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X500[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X500[i]));
                }
            }
            else if (text.ToUpper().Equals("1000X"))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    menus[i].Text = list_X1000[i];
                    string cmds = menus[i].clickCmd;
                    if (cmds != null && cmds.Length > 0)
                    {
                        string[] cmdarray = cmds.Split(',');
                        cmdarray[cmdarray.Length - 1] = para_X1000[i];
                        menus[i].clickCmd = cmdarray[0];
                        for (int j = 1; j < cmdarray.Length; j++)
                        {
                            menus[i].clickCmd = menus[i].clickCmd + "," + cmdarray[j];
                        }
                    }

                    mCurrVerOffsetRangeMaxValue[i] = (float)(offsetRange[i] * 1);
                    mCurrVerOffsetRangeMinValue[i] = (float)(offsetRange[i] * (-1));
                    mCurrVerOffsetRangeStepValue[i] = 0.2F;
                    // For 1000X, position 10 uses 5000, giving ±40000 with a 1000 step.
                    mCurrVerTrigRangeMaxValue[i] = (float)(8 * Convert.ToDouble(para_X1000[i]) * 1);
                    mCurrVerTrigRangeMinValue[i] = (float)(8 * Convert.ToDouble(para_X1000[i]) * (-1));
                    mCurrVerTrigRangeStepValue[i] = (float)(0.2 * Convert.ToDouble(para_X1000[i]));
                }
            }
            return menus;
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
        #endregion 菜单项更新方法

        #region 一些属性封装


        /// <summary>
        /// 耦合
        /// </summary>
        public string[] MCurrCouplingComboBox
        {
            // Like every property below, the getter hands out the static array itself, so writing
            // an element changes the shared state for every caller. The setter replaces the static
            // field for the whole process.
            get { return mCurrCouplingComboBox; }
            set { mCurrCouplingComboBox = value; }
        }

        /// <summary>
        /// 带宽
        /// </summary>
        public string[] MCurrBWLimitComboBox
        {
            get { return mCurrBWLimitComboBox; }
            set { mCurrBWLimitComboBox = value; }
        }

        /// <summary>
        /// 比率
        /// </summary>
        public string[] MCurrRatioComboBox
        {
            // Storing a ratio here does not relabel the scale menus or change the ranges; only
            // RatioChangedAction does that.
            get { return mCurrRatioComboBox; }
            set { mCurrRatioComboBox = value; }
        }

        /// <summary>
        /// 输入阻抗
        /// </summary>
        public string[] MCurrImpInputComboBox
        {
            get { return mCurrImpInputComboBox; }
            set { mCurrImpInputComboBox = value; }
        }

        /// <summary>
        /// 是否反向
        /// </summary>
        public string[] MCurrInvertComboBox
        {
            get { return mCurrInvertComboBox; }
            set { mCurrInvertComboBox = value; }
        }

        /// <summary>
        /// 垂直比例
        /// </summary>
        public string[] MCurrverScaleComboBox
        {
            get { return mCurrverScaleComboBox; }
            set { mCurrverScaleComboBox = value; }
        }

        /// <summary>
        /// 垂直偏置
        /// </summary>
        public string[] MCurrverOffsetComboBox
        {
            get { return mCurrverOffsetComboBox; }
            set { mCurrverOffsetComboBox = value; }
        }

        /// <summary>
        /// 垂直偏置的滚轮值
        /// </summary>
        public float[] MCurrVerOffsetRollValue
        {
            get { return mCurrVerOffsetRollValue; }
            set { mCurrVerOffsetRollValue = value; }
        }

        /// <summary>
        /// 垂直比例的滚轮值
        /// </summary>
        public float[] MCurrVerScaleRollValue
        {
            get { return mCurrVerScaleRollValue; }
            set { mCurrVerScaleRollValue = value; }
        }

        /// <summary>
        /// 按键状态
        /// </summary>
        public bool[] MCurrSwitchButtonStatue
        {
            // Starts as {true, false}.
            get { return mCurrSwitchButtonStatue; }
            set { mCurrSwitchButtonStatue = value; }
        }

        /// <summary>
        /// 频率选择状态
        /// </summary>
        public bool[] MCurrStatefreqCheckBox
        {
            get { return mCurrStatefreqCheckBox; }
            set { mCurrStatefreqCheckBox = value; }
        }

        /// <summary>
        /// 幅值选择状态
        /// </summary>
        public bool[] MCurrStateamplCheckBox
        {
            get { return mCurrStateamplCheckBox; }
            set { mCurrStateamplCheckBox = value; }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        public bool[] MCurrStatedutyCheckBox
        {
            get { return mCurrStatedutyCheckBox; }
            set { mCurrStatedutyCheckBox = value; }
        }

        /// <summary>
        /// 脉宽
        /// </summary>
        public bool[] MCurrStatepwidCheckBox
        {
            get { return mCurrStatepwidCheckBox; }
            set { mCurrStatepwidCheckBox = value; }
        }

        /// <summary>
        /// 负脉宽
        /// </summary>
        public bool[] MCurrStatenwidCheckBox
        {
            get { return mCurrStatenwidCheckBox; }
            set { mCurrStatenwidCheckBox = value; }
        }

        /// <summary>
        /// 上升时间
        /// </summary>
        public bool[] MCurrStateriseCheckBox
        {
            get { return mCurrStateriseCheckBox; }
            set { mCurrStateriseCheckBox = value; }
        }

        /// <summary>
        /// 下降时间
        /// </summary>
        public bool[] MCurrStatefallCheckBox
        {
            get { return mCurrStatefallCheckBox; }
            set { mCurrStatefallCheckBox = value; }
        }

        /// <summary>
        /// 平均值
        /// </summary>
        public bool[] MCurrStatevavgCheckBox
        {
            get { return mCurrStatevavgCheckBox; }
            set { mCurrStatevavgCheckBox = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public bool[] MCurrStatemaxCheckBox
        {
            get { return mCurrStatemaxCheckBox; }
            set { mCurrStatemaxCheckBox = value; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public bool[] MCurrStateminCheckBox
        {
            get { return mCurrStateminCheckBox; }
            set { mCurrStateminCheckBox = value; }
        }

        /// <summary>
        /// 均方根值
        /// </summary>
        public bool[] MCurrStatermsCheckBox
        {
            get { return mCurrStatermsCheckBox; }
            set { mCurrStatermsCheckBox = value; }
        }

        /// <summary>
        /// 峰-峰值
        /// </summary>
        public bool[] MCurrStatevppCheckBox
        {
            get { return mCurrStatevppCheckBox; }
            set { mCurrStatevppCheckBox = value; }
        }

        /// <summary>
        /// 垂直偏置对应的滚轮的最大值
        /// </summary>
        public float[] MCurrVerOffsetRangeMaxValue
        {
            // Reads the arrays that the constructor and RatioChangedUpdataVerScaleMenuTree fill
            // per scale position. Setting an array shorter than the scale list makes those writes
            // and GetVerOffsetRange throw IndexOutOfRangeException.
            get { return mCurrVerOffsetRangeMaxValue; }
            set { mCurrVerOffsetRangeMaxValue = value; }
        }

        /// <summary>
        /// 触发电平对应的滚轮的最大值
        /// </summary>
        public float[] MCurrVerTrigRangeMaxValue
        {
            // Trigger limits for the 11 positions, scaled by the last ratio applied. The step
            // arrays have no property; GetVerOffsetRange returns only the offset step.
            get { return mCurrVerTrigRangeMaxValue; }
            set { mCurrVerTrigRangeMaxValue = value; }
        }

        /// <summary>
        /// 垂直偏置对应的滚轮的最小值
        /// </summary>
        public float[] MCurrVerOffsetRangeMinValue
        {
            get { return mCurrVerOffsetRangeMinValue; }
            set { mCurrVerOffsetRangeMinValue = value; }
        }

        /// <summary>
        /// 触发电平对应的滚轮的最小值
        /// </summary>
        public float[] MCurrVerTrigRangeMinValue
        {
            get { return mCurrVerTrigRangeMinValue; }
            set { mCurrVerTrigRangeMinValue = value; }
        }

        /// <summary>
        /// 水平比例值
        /// </summary>
        public List<MenuTreeItem> MHorScale
        {
            // Replacing this list does not change the entry the constructor put in
            // RunUnDispMenuTreeList.
            get { return mHorScale; }
            set { mHorScale = value; }
        }


        /// <summary>
        /// 水平偏置值
        /// </summary>
        public List<MenuTreeItem> MHorOffset
        {
            get { return mHorOffset; }
            set { mHorOffset = value; }
        }

        /// <summary>
        /// MathFFTRef按键状态
        /// </summary>
        public bool[] MCurrMathFFTRefSwitchButtonStatue
        {
            get { return mCurrMathFFTRefSwitchButtonStatue; }
            set { mCurrMathFFTRefSwitchButtonStatue = value; }
        }

        /// <summary>
        /// 水平时基档位(例如:2.5MS)
        /// </summary>
        public string[] MCurrHorTimeBaseComBox
        {
            get { return mCurrHorTimeBaseComBox; }
            set { mCurrHorTimeBaseComBox = value; }
        }

        /// <summary>
        /// 水平时间偏置(-10个格--10个格)
        /// </summary>
        public string[] MCurrHorTimeBaseOffset
        {
            get { return mCurrHorTimeBaseOffset; }
            set { mCurrHorTimeBaseOffset = value; }
        }

        /// <summary>
        /// 水平偏置滚动值
        /// </summary>
        public float[] MCurrHorOffsetRollValue
        {
            get { return mCurrHorOffsetRollValue; }
            set { mCurrHorOffsetRollValue = value; }
        }

        /// <summary>
        /// 水平比例滚动值
        /// </summary>
        public float[] MCurrHorScaleRollValue
        {
            get { return mCurrHorScaleRollValue; }
            set { mCurrHorScaleRollValue = value; }
        }

        /// <summary>
        /// 触发类型:Edge,Logic.....
        /// </summary>
        public string[] MCurrTrigTypeComboBox
        {
            get { return mCurrTrigTypeComboBox; }
            set { mCurrTrigTypeComboBox = value; }
        }

        /// <summary>
        /// 触发源:Source=CH1,Source=CH2,Source=CH3,Source=CH4
        /// </summary>
        public string[] MCurrTrigSourceComboBox
        {
            get { return mCurrTrigSourceComboBox; }
            set { mCurrTrigSourceComboBox = value; }
        }

        /// <summary>
        /// 触发坡度
        /// </summary>
        public string[] MCurrTrigSlopeComboBox
        {
            get { return mCurrTrigSlopeComboBox; }
            set { mCurrTrigSlopeComboBox = value; }
        }

        /// <summary>
        /// 触发扫描方式
        /// </summary>
        public string[] MCurrTrigSweepComboBox
        {
            get { return mCurrTrigSweepComboBox; }
            set { mCurrTrigSweepComboBox = value; }
        }

        /// <summary>
        /// 触发偏置数值
        /// </summary>
        public string[] MCurrTrigLevelOffset
        {
            get { return mCurrTrigLevelOffset; }
            set { mCurrTrigLevelOffset = value; }
        }

        /// <summary>
        /// 一个普通的滴答旋钮,一个滚动菜单
        /// </summary>
        public float[] MCurrTrigRollValue
        {
            get { return mCurrTrigRollValue; }
            set { mCurrTrigRollValue = value; }
        }

        /// <summary>
        /// 公共旋钮值
        /// </summary>
        public float[] MCommonKnobsRollValue
        {
            get { return mCommonKnobsRollValue; }
            set { mCommonKnobsRollValue = value; }
        }

        /// <summary>
        /// CH1的比例菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan1Scale
        {
            // RatioChangedAction reassigns this field with the edited list, so a list set here is
            // the one the next channel 1 ratio change edits.
            get { return mVerChan1Scale; }
            set { mVerChan1Scale = value; }
        }


        /// <summary>
        /// CH2的比例菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan2Scale
        {
            get { return mVerChan2Scale; }
            set { mVerChan2Scale = value; }
        }

        /// <summary>
        /// CH3的比例菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan3Scale
        {
            get { return mVerChan3Scale; }
            set { mVerChan3Scale = value; }
        }

        /// <summary>
        /// CH4的比例菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan4Scale
        {
            get { return mVerChan4Scale; }
            set { mVerChan4Scale = value; }
        }

        /// <summary>
        /// CH1的垂直偏置菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan1Offset
        {
            get { return mVerChan1Offset; }
            set { mVerChan1Offset = value; }
        }


        /// <summary>
        /// CH2的垂直偏置菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan2Offset
        {
            get { return mVerChan2Offset; }
            set { mVerChan2Offset = value; }
        }

        /// <summary>
        /// CH3的垂直偏置菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan3Offset
        {
            get { return mVerChan3Offset; }
            set { mVerChan3Offset = value; }
        }

        /// <summary>
        /// CH4的垂直偏置菜单值
        /// </summary>
        public List<MenuTreeItem> MVerChan4Offset
        {
            get { return mVerChan4Offset; }
            set { mVerChan4Offset = value; }
        }

        /// <summary>
        /// CH1垂直菜单
        /// </summary>
        public List<MenuTreeItem> MDispVerChan1MenuTreeList
        {
            // When the list was non-empty at construction it is the same object registered in
            // MRunDispMenuTreeList, so edits through either path are seen by both. Assigning a new
            // list here does not update the dictionary.
            get { return mDispVerChan1MenuTreeList; }
            set { mDispVerChan1MenuTreeList = value; }
        }

        /// <summary>
        /// CH2垂直菜单
        /// </summary>
        public List<MenuTreeItem> MDispVerChan2MenuTreeList
        {
            get { return mDispVerChan2MenuTreeList; }
            set { mDispVerChan2MenuTreeList = value; }
        }

        /// <summary>
        /// CH3垂直菜单
        /// </summary>
        public List<MenuTreeItem> MDispVerChan3MenuTreeList
        {
            get { return mDispVerChan3MenuTreeList; }
            set { mDispVerChan3MenuTreeList = value; }
        }

        /// <summary>
        /// CH4垂直菜单
        /// </summary>
        public List<MenuTreeItem> MDispVerChan4MenuTreeList
        {
            get { return mDispVerChan4MenuTreeList; }
            set { mDispVerChan4MenuTreeList = value; }
        }

        /// <summary>
        /// Math菜单
        /// </summary>
        public List<MenuTreeItem> MDispMathMenuTreeList
        {
            get { return mDispMathMenuTreeList; }
            set { mDispMathMenuTreeList = value; }
        }

        /// <summary>
        /// FFT菜单
        /// </summary>
        public List<MenuTreeItem> MDispFFTMenuTreeList
        {
            get { return mDispFFTMenuTreeList; }
            set { mDispFFTMenuTreeList = value; }
        }

        /// <summary>
        /// Ref菜单
        /// </summary>
        public List<MenuTreeItem> MDispRefMenuTreeList
        {
            get { return mDispRefMenuTreeList; }
            set { mDispRefMenuTreeList = value; }
        }

        /// <summary>
        /// Acquire菜单
        /// </summary>
        public List<MenuTreeItem> MDispAcquireMenuTreeList
        {
            get { return mDispAcquireMenuTreeList; }
            set { mDispAcquireMenuTreeList = value; }
        }

        /// <summary>
        /// Measure菜单
        /// </summary>
        public List<MenuTreeItem> MDispMeasureMenuTreeList
        {
            get { return mDispMeasureMenuTreeList; }
            set { mDispMeasureMenuTreeList = value; }
        }

        /// <summary>
        /// Utility菜单
        /// </summary>
        public List<MenuTreeItem> MDispUtilityMenuTreeList
        {
            get { return mDispUtilityMenuTreeList; }
            set { mDispUtilityMenuTreeList = value; }
        }

        /// <summary>
        /// 保存菜单
        /// </summary>
        public List<MenuTreeItem> MDispSaveMenuTreeList
        {
            get { return mDispSaveMenuTreeList; }
            set { mDispSaveMenuTreeList = value; }
        }

        /// <summary>
        /// 触发菜单
        /// </summary>
        public List<MenuTreeItem> MDispTriggerMenuTreeList
        {
            get { return mDispTriggerMenuTreeList; }
            set { mDispTriggerMenuTreeList = value; }
        }

        /// <summary>
        /// 功能菜单
        /// </summary>
        public List<MenuTreeItem> MDispFunctionMenuTreeList
        {
            get { return mDispFunctionMenuTreeList; }
            set { mDispFunctionMenuTreeList = value; }
        }


        public Dictionary<string, List<MenuTreeItem>> MRunDispMenuTreeList
        {
            // Keyed by id prefix; UpdataPSubTextAction edits SubText on the items of the lists
            // stored here.
            get { return mRunDispMenuTreeList; }
            set { mRunDispMenuTreeList = value; }
        }


        #endregion 一些属性封装
    }
}

using eboxcore.util;
using System.Collections.Generic;

namespace eboxcore.model
{
    /// <summary>
    /// 仪器控制状态：伪指令表与自动刷新设置
    /// </summary>
    public static class EquipControl
    {
        public static CmdManagerFormat PseudoCmdManager = new CmdManagerFormat { CmdManagerList = new List<Dictionary<string, string>>() };
        public static CmdManagerFormat MeasPseudoCmdManager = new CmdManagerFormat { CmdManagerList = new List<Dictionary<string, string>>() };

        public static string CurrDSAddress = "";
        public static string CurrDSFactory = "";
        public static string IsRefreshDS = "";
        public static short CurrDSTime = 1;
        public static string CurrDSCH1State = "";
        public static string CurrDSCH2State = "";
        public static string CurrDSCH3State = "";
        public static string CurrDSCH4State = "";
        public static string CurrDSMathState = "";
        public static string CurrDSFFTState = "";
        public static string CurrDSLAState = "";

        public static string CurrDGAddress = "";
        public static string CurrDGFactory = "";
        public static string IsRefreshDG = "";
        public static short CurrDGTime = 1;
        public static short CurrDGRatio = 1;

        public static string CurrDMAddress = "";
        public static string CurrDMFactory = "";
        public static string IsRefreshDM = "";

        public static string CurrDPAddress = "";
        public static string CurrDPFactory = "";
        public static string IsRefreshDP = "";
    }

    /// <summary>
    /// 串口(GW)示波器的自动刷新设置
    /// </summary>
    public static class GWDM
    {
        public static int TimerCount = 0;
        public static bool IsStopRefresh = true;
        public static string IsRefreshDS = "";
        public static string CurrDSAddress = "";
        public static string CurrDSFactory = "";
        public static short CurrDSTime = 1;
        public static string CurrDSCH1State = "";
        public static string CurrDSCH2State = "";
        public static string CurrDSCH3State = "";
        public static string CurrDSCH4State = "";
        public static string CurrDSMathState = "";
        public static string CurrDSFFTState = "";
        public static string CurrDSLAState = "";
    }
}

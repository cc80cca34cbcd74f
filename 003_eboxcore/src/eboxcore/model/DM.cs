using System;
using eboxcore.message;

using log4net;
using System.Drawing;
using eboxcore.util;


namespace eboxcore.model
{
    /// <summary>
    /// E-Box数据模型
    /// </summary>
    public delegate Bitmap GetEBoxDataHandler();


    /// <summary>
    /// 发送数据状态更新
    /// </summary>
    public delegate void SendStateHandler(bool send);

    public delegate void ReAllocateLogicLineHandler(int type, int count);
    /// <summary>
    /// E-Box数据模型
    /// </summary>
    public enum EboxStatus
    {
        UNLINK = 0,
        LINKED = 1,
        DISLINKED = 2
    }

    /// <summary>
    /// E-Box数据模型
    /// </summary>
    public enum LoginState
    {
        Remote = 0,
        Local = 1,
        Single = 2,
        ONLINE = Remote,
        SERVICE = Remote,
        OFFLINE = Local,
        Offline = Local,
        STANDALONE = Single,
        Admin_Debug = 3
    }

    /// <summary>
    /// 发布消息
    /// </summary>
    public enum MessageState
    {
        INFO = 0,
        WARN = 1,
        ERROR = 2,
        NORMAL = INFO,
        Info = INFO,
        MSG_NOR = INFO,
        Ok = INFO,
        SUCCESS = INFO,
        Warn = WARN,
        Warning = WARN,
        Error = ERROR,
    }

    /// <summary>
    /// 发布消息委托
    /// </summary>
    public delegate void PubMessageHandler(string message, MessageState state);  //发送消息委托

    /// <summary>
    /// 发布消息委托
    /// </summary>
    public delegate void PubPopMessageHandler(string message);  //发送消息委托

    /// <summary>
    /// 工程选择委托
    /// </summary>
    public delegate void PickProjectHandler(ProjectInfo project);

    /// <summary>
    /// 图像数据接收
    /// </summary>
    public delegate void ReceiveImageHandler(Image image);

    /// <summary>
    /// DG参数数据接收
    /// </summary>
    public delegate void ReceiveDGParaDataHandler(IMessage message);

    /// <summary>
    /// DG图像数据接收
    /// </summary>
    public delegate void ReceiveDGImageDataHandler(IMessage message);

    /// <summary>
    /// DG波形数据接收
    /// </summary>
    public delegate void ReceiveDSWaveDataHandler(IMessage message);

    /// <summary>
    /// DS图像数据接收
    /// </summary>
    public delegate void ReceiveDSImageDataHandler(IMessage message);



    /// <summary>
    /// 全局数据模型
    /// </summary>
    public static class DM
    {
        public static string TheoryPath;
        public static string InstrumentConfigPath;
        public static string TempPath;
        public static string LibaryPath;
        public static string UserPath;

        public static EboxUser User;
        public static EboxInfo Ebox;
        public static LoginState LoginState;
        public static IMessageContext MessageContext;

        /// <summary>
        /// true: 允许刷新
        /// </summary>
        public static bool IsPauseRefresh = true;
        public static bool IsStopRefresh = true;
        public static int TimerCount = 0;

        public static GetEBoxDataHandler ReceiveEBoxDataEvent;
        public static ReceiveDSWaveDataHandler ReceiveDSWaveDataEvent;
        public static ReceiveDSImageDataHandler ReceiveDSImageDataEvent;
        public static ReceiveDGParaDataHandler ReceiveDGParaDataEvent;
        public static ReceiveDGImageDataHandler ReceiveDGImageDataEvent;
        public static SendStateHandler SendStateEvent;
        public static PubMessageHandler PubMessageEvent;
        public static PubPopMessageHandler PubPopMessageEvent;
        public static PickProjectHandler PickProjectEvent;
        public static ReAllocateLogicLineHandler ReAllocateLogicLineEvent;

        private static ProjectInfo project;

        /// <summary>
        /// 当前实验，设置时发布工程选择
        /// </summary>
        public static ProjectInfo Project
        {
            get { return project; }
            set
            {
                project = value;
                PickProjectEvent?.Invoke(value);
            }
        }

        private static bool sendState;

        /// <summary>
        /// 是否有未下发的指令，设置时发布状态
        /// </summary>
        public static bool SendState
        {
            get { return sendState; }
            set
            {
                sendState = value;
                SendStateEvent?.Invoke(value);
            }
        }

        public static void PubMessage(string message, MessageState state = MessageState.NORMAL)
        {
            PubMessageEvent?.Invoke(message, state);
        }

        public static void PubPopMessage(string message)
        {
            PubPopMessageEvent?.Invoke(message);
        }
    }
}

using System;
using eboxcore.message;

using log4net;
using System.Drawing;
using eboxcore.util;
using eboxcore.route.stand;
using eboxcore.route;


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
        Single = 2
    }

    /// <summary>
    /// 发布消息
    /// </summary>
    public enum MessageState
    {
        INFO = 0,
        WARN = 1,
        ERROR = 2,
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


}

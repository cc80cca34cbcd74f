using eboxcore.message;

namespace eboxcore.message
{
    /// <summary>
    /// 消息接收线程
    /// </summary>
    public interface IMessageContext
    {
        ///<summary>
        ///需要消息线程处理的消息
        ///</summary>
        void Send(IMessage msg);
    }
}

namespace eboxcore.message
{
    /// <summary>
    /// 消息（TCPMessage 实现）
    /// </summary>
    public interface IMessage
    {
    }
}

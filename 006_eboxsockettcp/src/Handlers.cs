namespace eboxsocket.tcp
{
    /// <summary>
    /// 与服务器的连接断开
    /// </summary>
    public delegate void DisconnectHandler();

    /// <summary>
    /// 与服务器重新连接
    /// </summary>
    public delegate void ReConnectHandler();

    /// <summary>
    /// 发送消息
    /// </summary>
    public delegate void SendHandler(TCPMessage message);

    /// <summary>
    /// 账号在别处登录
    /// </summary>
    public delegate void LoggedInOtherHandler(TCPMessage message);
}

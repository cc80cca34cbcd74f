namespace eboxsocket.tcp
{
    /// <summary>
    /// Requests the server sends to the client (TCPContext maps them by TCPAPIAttribute). The
    /// methods run on a worker task.
    /// </summary>
    public class TCPApiHandler
    {
        /// <summary>
        /// 账号在别处登录（服务器下发）
        /// </summary>
        public const short API_LOGGED_IN_OTHER = 206;

        public static event LoggedInOtherHandler LoggedInOtherEvent;

        [TCPAPI(API_LOGGED_IN_OTHER)]
        public void LoggedInOther(TCPMessage message)
        {
            LoggedInOtherEvent?.Invoke(message);
        }
    }
}

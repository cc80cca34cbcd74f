namespace eboxsocket.tcp
{
    /// <summary>
    /// 服务器(系统)端的地址与api
    /// </summary>
    public class RequesetApi
    {
        public static int ToSystem = 0;
        public static short UserReconnect = 205;
    }

    /// <summary>
    /// 仪器请求的api
    /// </summary>
    public class SocketConst
    {
        public const short MSG_METHOD_INSTRUMENT_PROPERTY = 510;
        // TekTBS2000 writes settings with WRITE_READ (api 511, no reply read) and reads state with CMD (api 512)
        public const short MSG_METHOD_INSTRUMENT_WRITE_READ = 511;
        public const short MSG_METHOD_INSTRUMENT_CMD = 512;
    }
}

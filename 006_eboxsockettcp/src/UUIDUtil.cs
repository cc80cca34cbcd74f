using System;

namespace eboxsocket.util
{
    /// <summary>
    /// 消息的uuid：固定19个ASCII字符（帧中没有uuid长度）
    /// </summary>
    public class UUIDUtil
    {
        public static string Guid19()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 19);
        }
    }
}

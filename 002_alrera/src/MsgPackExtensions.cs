using eboxcore.util;

namespace alrera
{
    /// <summary>
    /// Extension forms of MsgPackUtils used by the consoles: <c>message.Serialize()</c> and
    /// <c>resp.Data.Deserialize&lt;T&gt;()</c>.
    /// </summary>
    public static class MsgPackExtensions
    {
        public static byte[] Serialize<T>(this T obj)
        {
            return MsgPackUtils.Serialize<T>(obj);
        }

        public static T Deserialize<T>(this byte[] data)
        {
            return MsgPackUtils.Deserialize<T>(data);
        }
    }
}

using MessagePack;
using MessagePack.Resolvers;

namespace eboxcore.util
{
    /// <summary>
    /// MessagePack 序列化（无需特性标注的类型）
    /// </summary>
    public class MsgPackUtils
    {
        private static readonly MessagePackSerializerOptions options = ContractlessStandardResolver.Options;

        public static byte[] Serialize<T>(T obj)
        {
            return MessagePackSerializer.Serialize(obj, options);
        }

        public static T Deserialize<T>(byte[] data)
        {
            return MessagePackSerializer.Deserialize<T>(data, options);
        }
    }
}

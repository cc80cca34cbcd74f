using System;

namespace eboxsocket.tcp
{
    /// <summary>
    /// 标注处理某个api的方法
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TCPAPIAttribute : Attribute
    {
        public TCPAPIAttribute(short value)
        {
            Value = value;
        }

        public short Value { get; }
    }
}

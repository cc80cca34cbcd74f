using eboxcore.model;
using System.Collections.Generic;
using System.Text;

namespace eboxcore.util
{
    /// <summary>
    /// 监测请求：MsgPack 通用对象（每项一个 键->字节 字典）与 MonitorMessage 互转
    /// </summary>
    public class MonitorConvert
    {
        public static List<MonitorMessage> FromCommonObj(List<Dictionary<string, byte[]>> list)
        {
            List<MonitorMessage> messages = new List<MonitorMessage>();
            foreach (Dictionary<string, byte[]> map in list)
            {
                messages.Add(new MonitorMessage
                {
                    ItemId = Text(map, "ItemId"),
                    Cmd = Text(map, "Cmd"),
                    Param = Text(map, "Param"),
                    Unit = Text(map, "Unit"),
                    Data = map.TryGetValue("Data", out byte[] data) ? data : null
                });
            }
            return messages;
        }

        private static string Text(Dictionary<string, byte[]> map, string key)
        {
            return map.TryGetValue(key, out byte[] value) && value != null ? Encoding.UTF8.GetString(value) : null;
        }
    }
}

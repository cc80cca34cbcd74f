using eboxcore.route;
using Newtonsoft.Json;

namespace eboxdraw.component
{
    /// <summary>
    /// 器件: a component of a box module, loaded from the library (CmptFactory). Its pins sit on
    /// the module's node (AllotCmptFoot) and LogicVss holds the supply rails it takes there.
    /// Tag holds the client's module record.
    /// </summary>
    public class DrawDevice : DrawCmpt
    {
        /// <summary>
        /// 电源需求(模块节点上的VCC/VEE/GND)
        /// </summary>
        [JsonIgnore]
        public LogicVss LogicVss { get; set; }

        /// <summary>
        /// Puts pin i on sub-node nodeIndexArray[i] of node pos (1-based): LogicIndex is the
        /// box-wide endpoint, so node 2 sub-node 5 gives 21.
        /// </summary>
        public override void AllotCmptFoot(int pos, int[] nodeIndexArray)
        {
            for (int i = 0; i < DrawFoots.Count && i < nodeIndexArray.Length; i++)
            {
                DrawFoots[i].NodeIndex = nodeIndexArray[i];
                DrawFoots[i].LogicIndex = (pos - 1) * 16 + nodeIndexArray[i];
            }
            if (LogicVss == null)
                LogicVss = new LogicVss(pos);
        }

        /// <summary>
        /// 绑定属性(元件库)
        /// </summary>
        public override void BindProperties(string group, string type, string name, string value, string unit)
        {
            Group = group;
            Type = type;
            Name = name;
            Value = value;
            Unit = unit;
        }
    }
}

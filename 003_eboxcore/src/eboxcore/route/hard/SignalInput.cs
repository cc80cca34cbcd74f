using System.Collections.Generic;

namespace eboxcore.route.hard
{
    /// <summary>
    /// 信号输入端: the box's four input terminals (sub-nodes 1..4). Endpoints 1025..1032 land on
    /// them, 1025 and 1029 both on terminal 1. The global bus joins terminal k to its line 9-k.
    /// </summary>
    public class SignalInput : AbstractHard
    {
        public override void BuildSubNode()
        {
            SubNodes = new List<SubNode>(4);
            for (int i = 0; i < 4; i++)
            {
                SubNodes.Add(new SubNode { No = i + 1, Parent = this });
            }
        }
    }

    /// <summary>
    /// 信号输出端: the box's four output terminals for endpoints 1033..1040, on global lines 17-k.
    /// </summary>
    public class SignalOutput : AbstractHard
    {
        public override void BuildSubNode()
        {
            SubNodes = new List<SubNode>(4);
            for (int i = 0; i < 4; i++)
            {
                SubNodes.Add(new SubNode { No = i + 1, Parent = this });
            }
        }
    }
}

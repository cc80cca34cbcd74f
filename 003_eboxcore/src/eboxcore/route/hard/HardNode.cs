using System.Collections.Generic;

namespace eboxcore.route.hard
{
    /// <summary>
    /// 节点: one module position of the box (No 1..64), 16 pins (pin 8 is GND, pin 16 is VCC).
    /// Every pin can be joined to every line of the vertical bus the node hangs on (a crosspoint).
    /// VCC, VEE and GND count the users of each supply rail; a rail is on while its count is above 0.
    /// </summary>
    public class HardNode : AbstractHard
    {
        public int VCC { get; set; }
        public int VEE { get; set; }
        public int GND { get; set; }

        /// <summary>
        /// The vertical bus the node hangs on.
        /// </summary>
        public VerticalBus Bus { get; set; }

        public override void BuildSubNode()
        {
            SubNodes = new List<SubNode>(16);
            for (int i = 0; i < 16; i++)
            {
                SubNodes.Add(new SubNode { No = i + 1, Parent = this });
            }
        }

        /// <summary>
        /// Only the pins that are an end of the line get crosspoints to the bus lines, so a route
        /// never passes through another pin.
        /// </summary>
        public override void BuildRoute(MapBuilder<SubNode> mapBuilder, LogicLine logic)
        {
            if (!ContainParent(logic)) return;
            foreach (int end in new int[] { logic.Origin, logic.Destination })
            {
                if (end > 1024 || (end - 1) / 16 + 1 != No) continue;
                SubNode pin = SubNodes[(end - 1) % 16];
                foreach (SubNode line in Bus.SubNodes)
                {
                    if (line.ReferenceCount == 0)
                        mapBuilder.addPath(pin, line, UnReuseWeight);
                    else if (ReuseAbled(logic, line))
                        mapBuilder.addPath(pin, line, ReuseWeight);
                }
            }
        }
    }
}

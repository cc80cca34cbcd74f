/*
 * Holds three integer flags and, for each flag above zero, adds or removes one count on the
 * matching counter of a shared HardNode. Allocate and Release must be paired, with the flags
 * unchanged in between, or the counters drift.
 */
using eboxcore.route.hard;

namespace eboxcore.route
{
    public class LogicVss
    {
        public bool IsOpen()
        {
            return Vcc + Vee + Gnd > 0;
        }

        public int Vcc { get; set; } = 0;
        public int Vee { get; set; } = 0;
        public int Gnd { get; set; } = 0;
        private readonly int nodeIndex;

        public LogicVss(int nodeIndex)
        {
            this.nodeIndex = nodeIndex;
        }

        public void Allocate()
        {
            // nodeIndex is one-based: index 1 reads NodeList[0].
            HardNode hardNode = AtlasFactory.Instance.NodeList[nodeIndex - 1];
            if (Vcc > 0) hardNode.VCC += 1;
            if (Vee > 0) hardNode.VEE += 1;
            if (Gnd > 0) hardNode.GND += 1;
        }

        public void Release()
        {
            HardNode hardNode = AtlasFactory.Instance.NodeList[nodeIndex - 1];
            if (Vcc > 0) hardNode.VCC -= 1;
            if (Vee > 0) hardNode.VEE -= 1;
            if (Gnd > 0) hardNode.GND -= 1;
        }
    }
}

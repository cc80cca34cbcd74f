using eboxcore.route.hard;
using System.Collections.Generic;

namespace eboxcore.route
{
    /// <summary>
    /// The E-Box's command bytes (sent as api 400, and 410 for the scan). Every command is a
    /// frame FF &lt;device&gt; &lt;command&gt; &lt;data&gt; EE; several frames may follow one another
    /// in one message (the client's "send" is source mode + reset + relay image). The data length
    /// is fixed per command, so a reader cuts frames by the command byte, not by looking for EE
    /// (EE may occur inside relay data). Device 0x01 is the box's controller.
    ///
    ///   command 0x01 scan        1 data byte: 01 start, 00 stop              FF 01 01 01 EE / FF 01 01 00 EE
    ///   command 0x02 reset       1 data byte 00: every relay and rail off    FF 01 02 00 EE
    ///   command 0x04 source mode 1 data byte: 01 box supplies on, 00 off     FF 01 04 0m EE (MainForm)
    ///   command 0x05 relay image RELAY_DATA_LENGTH data bytes, frame of RELAY_FRAME_LENGTH bytes:
    ///
    ///   frame offset  content (bit 0 is the lowest bit of a byte; a set bit means the relay is on)
    ///   0             FF
    ///   1             01
    ///   2             05
    ///   3             signal links: bit k (0..3) joins signal-input sub-node k+1 to its global bus line
    ///                 (sub-node 1..4 to line 8..5), bit 4+k joins signal-output sub-node k+1 (line 16..13)
    ///   4..5          00 (unused)
    ///   6..13         VCC rail of node n (1..64): byte 6+(n-1)/8, bit (n-1)%8
    ///   14..21        GND rail of node n, same layout
    ///   22..27        vertical bus isolating switch No s: row r, column c of {{9,5},{1,10},{6,2},{11,7},{3,12},{8,4}}
    ///                 give byte 22+r, bits 4c+3, 4c+2, 4c+1, 4c for its sections N1..N4 (lines 1-4, 5-8,
    ///                 9-12, 13-16); a set bit joins those lines of vertical bus s and vertical bus s+4
    ///   28..35        VEE rail of node n, same layout as VCC
    ///   36..163       global crosspoints: top vertical bus b (1..4), global line g (1..16), bus line j (1..16):
    ///                 byte 36 + ((b-1)*16 + (g-1))*2 + (j-1)/8, bit (j-1)%8
    ///   164..2211     node crosspoints: node n (1..64), pin p (1..16), line j (1..16) of the node's vertical
    ///                 bus (node n hangs on bus (n-1)/4+1): byte 164 + ((n-1)*16 + (p-1))*2 + (j-1)/8, bit (j-1)%8
    ///   2212          EE
    /// </summary>
    public class ByteCmdManager
    {
        public const byte CMD_PREFIX = 0xFF;
        public const byte CMD_SUBFIX = 0xEE;
        public const byte DEVICE = 0x01;
        public const byte CMD_SCAN = 0x01;
        public const byte CMD_RESET = 0x02;
        public const byte CMD_SOURCE_MODE = 0x04;
        public const byte CMD_RELAY = 0x05;

        public const int SIGNAL_OFFSET = 3;
        public const int VCC_OFFSET = 6;
        public const int GND_OFFSET = 14;
        public const int SWITCH_OFFSET = 22;
        public const int VEE_OFFSET = 28;
        public const int GLOBAL_OFFSET = 36;
        public const int NODE_OFFSET = 164;
        public const int RELAY_FRAME_LENGTH = NODE_OFFSET + 64 * 16 * 2 + 1;
        public const int RELAY_DATA_LENGTH = RELAY_FRAME_LENGTH - 4;

        private static readonly ByteCmdManager instance = new ByteCmdManager();

        public static ByteCmdManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 开始扫描模块
        /// </summary>
        public byte[] CmdScan
        {
            get { return new byte[] { CMD_PREFIX, DEVICE, CMD_SCAN, 0x01, CMD_SUBFIX }; }
        }

        /// <summary>
        /// 停止扫描模块
        /// </summary>
        public byte[] CmdStopScan
        {
            get { return new byte[] { CMD_PREFIX, DEVICE, CMD_SCAN, 0x00, CMD_SUBFIX }; }
        }

        /// <summary>
        /// 重置: every relay and rail off
        /// </summary>
        public byte[] GetResetCmd()
        {
            return new byte[] { CMD_PREFIX, DEVICE, CMD_RESET, 0x00, CMD_SUBFIX };
        }

        /// <summary>
        /// The relay image of what is allocated now: the rails of every node, the sections of the
        /// isolating switches, and the relays between each pair of neighbours on each line's path.
        /// </summary>
        public byte[] GenerateCmd()
        {
            AtlasFactory atlas = AtlasFactory.Instance;
            byte[] cmds = new byte[RELAY_FRAME_LENGTH];
            cmds[0] = CMD_PREFIX;
            cmds[1] = DEVICE;
            cmds[2] = CMD_RELAY;
            cmds[RELAY_FRAME_LENGTH - 1] = CMD_SUBFIX;

            foreach (HardNode node in atlas.NodeList)
            {
                if (node.VCC > 0) SetBit(cmds, VCC_OFFSET, node.No - 1);
                if (node.GND > 0) SetBit(cmds, GND_OFFSET, node.No - 1);
                if (node.VEE > 0) SetBit(cmds, VEE_OFFSET, node.No - 1);
            }
            foreach (VerticalBusIsolatingSwitch vbis in atlas.SwitchList)
            {
                vbis.GenerateCmd(cmds);
            }
            foreach (LogicLine line in LogicLineManager.Instance.AllocatedLogicLines)
            {
                List<SubNode> path = line.Path;
                for (int i = 0; path != null && i + 1 < path.Count; i++)
                {
                    SetRelay(cmds, path[i], path[i + 1]);
                    SetRelay(cmds, path[i + 1], path[i]);
                }
            }
            return cmds;
        }

        /// <summary>
        /// The relay between two neighbours, looked at from a's side; pairs through an isolating
        /// switch are left to its sections.
        /// </summary>
        private void SetRelay(byte[] cmds, SubNode a, SubNode b)
        {
            if (a.Parent is HardNode && b.Parent is VerticalBus)
            {
                SetBit(cmds, NODE_OFFSET, ((a.Parent.No - 1) * 16 + (a.No - 1)) * 16 + (b.No - 1));
            }
            else if (a.Parent is VerticalBus && b.Parent is GlobalBus)
            {
                SetBit(cmds, GLOBAL_OFFSET, ((a.Parent.No - 1) * 16 + (b.No - 1)) * 16 + (a.No - 1));
            }
            else if (a.Parent is SignalInput && b.Parent is GlobalBus)
            {
                SetBit(cmds, SIGNAL_OFFSET, a.No - 1);
            }
            else if (a.Parent is SignalOutput && b.Parent is GlobalBus)
            {
                SetBit(cmds, SIGNAL_OFFSET, 4 + a.No - 1);
            }
        }

        private static void SetBit(byte[] cmds, int offset, int bit)
        {
            cmds[offset + bit / 8] |= (byte)(1 << (bit % 8));
        }
    }
}

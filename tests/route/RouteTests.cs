using eboxcore.model;
using eboxcore.route;
using eboxcore.route.hard;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ebox.tests.route
{
    /// <summary>
    /// The routing as the canvas drives it (LogicLineVss: Validate, then Allocate = AddLine,
    /// Release = Remove(line, true)) and the relay image the box gets (ByteCmdManager).
    /// </summary>
    public class RouteTests
    {
        private static readonly LogicLineManager manager = LogicLineManager.Instance;
        private static readonly AtlasFactory atlas = AtlasFactory.Instance;

        public RouteTests()
        {
            atlas.Init();
            manager.Reset();
        }

        private static LogicLine Wire(int a, int b)
        {
            LogicLine line = new LogicLine(a, b);
            Assert.Equal(LogicLineValidateResult.SUCCESS, manager.Validate(line, true));
            Assert.Equal(LogicLineValidateResult.SUCCESS, manager.AddLine(line));
            return line;
        }

        [Fact]
        public void WireBetweenTwoModulesIsRoutedIntoTheRelayImage()
        {
            byte[] empty = ByteCmdManager.Instance.GenerateCmd();
            // Node 1 pin 3 to node 17 pin 4: bus 1 to bus 5 passes isolating switch 1.
            LogicLine line = Wire(3, 16 * 16 + 4);
            Assert.Equal(LogicLineType.NodeNode, line.LineType);
            Assert.Same(line.OriginNode, line.Path.First());
            Assert.Same(line.DestinationNode, line.Path.Last());

            byte[] cmds = ByteCmdManager.Instance.GenerateCmd();
            Assert.Equal(ByteCmdManager.RELAY_FRAME_LENGTH, cmds.Length);
            Assert.Equal(new byte[] { 0xFF, 0x01, 0x05 }, cmds.Take(3));
            Assert.Equal(0xEE, cmds.Last());
            Assert.Equal(0, empty[23]);
            // Switch 1 is row 1, column 0 of the table: one section bit in the low nibble of byte 23.
            Assert.Equal(1, CountBits(cmds[23] & 0x0F));
            Assert.True(Image.Joined(cmds, 3, 16 * 16 + 4));
            Assert.False(Image.Joined(cmds, 3, 5));
        }

        [Fact]
        public void WireBetweenVccAndGndIsRefused()
        {
            // +5V to node 2 pin 5 (LogicLineVss: VCC++, wire pin 5 to pin 16).
            HardNode node = atlas.NodeList[1];
            node.VCC++;
            Wire(21, 32);
            // GND to the same pin: the rail pin itself is free, the wire shorts.
            Assert.Equal(LogicLineValidateResult.SUCCESS, manager.Validate(node.SubNodes[7]));
            node.GND++;
            Assert.Equal(LogicLineValidateResult.SHORTOUT, manager.Validate(new LogicLine(21, 24), true));
            node.GND--;
            // Pin 8 wired into the VCC net is fixed there: it can no longer take GND.
            Wire(24, 21 + 16);
            Wire(21 + 16, 21);
            Assert.Equal(LogicLineValidateResult.FIX, manager.Validate(node.SubNodes[7]));
            Assert.Equal(LogicLineValidateResult.EXISTS, manager.Validate(new LogicLine(21, 21 + 16), true));
        }

        [Fact]
        public void SeparateNetsStayApartAndRemovingTheJoinSplitsThem()
        {
            // Four wires on the same buses, two nets; then a wire joins them and is removed.
            LogicLine a = Wire(1, 16 * 4 + 1), b = Wire(2, 16 * 4 + 2), c = Wire(1035, 16 * 20 + 3), d = Wire(1026, 16 * 36 + 5);
            byte[] cmds = ByteCmdManager.Instance.GenerateCmd();
            Assert.True(Image.Joined(cmds, 1, 65) && Image.Joined(cmds, 2, 66) && Image.Joined(cmds, 1035, 16 * 20 + 3) && Image.Joined(cmds, 1026, 16 * 36 + 5));
            Assert.False(Image.Joined(cmds, 1, 2) || Image.Joined(cmds, 1, 1035) || Image.Joined(cmds, 1026, 1035) || Image.Joined(cmds, 2, 1026));
            Assert.Empty(a.Path.Intersect(b.Path));

            LogicLine join = Wire(65, 66);
            Assert.True(Image.Joined(ByteCmdManager.Instance.GenerateCmd(), 1, 2));
            List<int> events = new List<int>();
            ReAllocateLogicLineHandler progress = (type, count) => events.Add(type);
            DM.ReAllocateLogicLineEvent += progress;
            manager.Remove(join, true);
            DM.ReAllocateLogicLineEvent -= progress;

            Assert.Equal(new[] { 0, 1, 1, 1, 1, 2 }, events);
            Assert.Equal(new[] { a, b, c, d }, manager.AllocatedLogicLines);
            cmds = ByteCmdManager.Instance.GenerateCmd();
            Assert.True(Image.Joined(cmds, 1, 65) && Image.Joined(cmds, 2, 66));
            Assert.False(Image.Joined(cmds, 1, 2));
        }

        [Fact]
        public void SwitchSectionIsNotClosedOntoTwoNets()
        {
            // Two nets on the same line index of bus 1 and bus 5; a wire from bus 1 to bus 5 must
            // close another section of switch 1, as a section joins all four of its lines.
            // Either way round: lines joined by a closed section carry their net.
            foreach (int[] order in new[] { new[] { 17, 33, 273, 289, 1, 257 }, new[] { 1, 257, 17, 33, 273, 289 } })
            {
                manager.Reset();
                for (int i = 0; i < 6; i += 2) Wire(order[i], order[i + 1]);
                byte[] cmds = ByteCmdManager.Instance.GenerateCmd();
                Assert.True(Image.Joined(cmds, 17, 33) && Image.Joined(cmds, 273, 289) && Image.Joined(cmds, 1, 257));
                Assert.False(Image.Joined(cmds, 17, 273) || Image.Joined(cmds, 1, 17) || Image.Joined(cmds, 1, 273));
            }
        }

        [Fact]
        public void RemovingTheLastWireReleasesItsSubNodes()
        {
            byte[] empty = ByteCmdManager.Instance.GenerateCmd();
            LogicLine line = Wire(1025, 16 * 9 + 6);
            Assert.Equal(LogicLineType.NodeIn, line.LineType);
            List<SubNode> path = line.Path;
            Assert.True(path.All(s => s.ReferenceCount == 1));

            manager.Remove(line, true);
            Assert.Empty(manager.AllocatedLogicLines);
            Assert.True(path.All(s => s.ReferenceCount == 0));
            Assert.Equal(empty, ByteCmdManager.Instance.GenerateCmd());
            // The same wire can be made again.
            Wire(1025, 16 * 9 + 6);
        }

        [Fact]
        public void ResetClearsLinesRoutesAndRails()
        {
            byte[] empty = ByteCmdManager.Instance.GenerateCmd();
            Wire(1033, 1027);
            Wire(5, 9);
            new LogicVss(4) { Vcc = 1 }.Allocate();
            Assert.NotEqual(empty, ByteCmdManager.Instance.GenerateCmd());

            manager.Reset();
            Assert.Empty(manager.AllocatedLogicLines);
            Assert.Equal(0, atlas.NodeList[3].VCC);
            Assert.Equal(empty, ByteCmdManager.Instance.GenerateCmd());
            Assert.Equal(new byte[] { 0xFF, 0x01, 0x02, 0x00, 0xEE }, ByteCmdManager.Instance.GetResetCmd());
        }

        [Fact]
        public void LogicVssCountsEachUsedRailOnItsNode()
        {
            LogicVss first = new LogicVss(3) { Vcc = 2, Gnd = 1 };
            LogicVss second = new LogicVss(3) { Vcc = 1 };
            Assert.False(new LogicVss(3).IsOpen());
            first.Allocate();
            second.Allocate();
            HardNode node = atlas.NodeList[2];
            Assert.Equal(new[] { 2, 0, 1 }, new[] { node.VCC, node.VEE, node.GND });
            byte[] cmds = ByteCmdManager.Instance.GenerateCmd();
            Assert.Equal(0x04, cmds[ByteCmdManager.VCC_OFFSET]);
            Assert.Equal(0x04, cmds[ByteCmdManager.GND_OFFSET]);

            first.Release();
            Assert.Equal(new[] { 1, 0, 0 }, new[] { node.VCC, node.VEE, node.GND });
            second.Release();
            Assert.Equal(0, ByteCmdManager.Instance.GenerateCmd()[ByteCmdManager.VCC_OFFSET]);
        }

        private static int CountBits(int b)
        {
            int n = 0;
            for (; b != 0; b >>= 1) n += b & 1;
            return n;
        }

        /// <summary>
        /// Reads a relay image back as the box would wire it (the layout of ByteCmdManager).
        /// </summary>
        private static class Image
        {
            private static readonly int[,] ps = { { 9, 5 }, { 1, 10 }, { 6, 2 }, { 11, 7 }, { 3, 12 }, { 8, 4 } };

            public static bool Joined(byte[] cmds, int e1, int e2)
            {
                Dictionary<string, string> sets = new Dictionary<string, string>();
                for (int n = 1; n <= 64; n++)
                    for (int p = 1; p <= 16; p++)
                        for (int j = 1; j <= 16; j++)
                            if (Bit(cmds, 164, ((n - 1) * 16 + p - 1) * 16 + j - 1)) Union(sets, "P" + n + "." + p, "V" + ((n - 1) / 4 + 1) + "." + j);
                for (int b = 1; b <= 4; b++)
                    for (int g = 1; g <= 16; g++)
                        for (int j = 1; j <= 16; j++)
                            if (Bit(cmds, 36, ((b - 1) * 16 + g - 1) * 16 + j - 1)) Union(sets, "V" + b + "." + j, "G" + g);
                for (int r = 0; r < 6; r++)
                    for (int c = 0; c < 2; c++)
                        for (int q = 0; q < 4; q++)
                            if (Bit(cmds, 22 + r, 4 * c + 3 - q))
                                for (int i = 4 * q + 1; i <= 4 * q + 4; i++) Union(sets, "V" + ps[r, c] + "." + i, "V" + (ps[r, c] + 4) + "." + i);
                for (int k = 0; k < 4; k++)
                {
                    if (Bit(cmds, 3, k)) Union(sets, "I" + (k + 1), "G" + (8 - k));
                    if (Bit(cmds, 3, 4 + k)) Union(sets, "O" + (k + 1), "G" + (16 - k));
                }
                return Find(sets, Key(e1)) == Find(sets, Key(e2));
            }

            private static string Key(int e)
            {
                if (e <= 1024) return "P" + ((e - 1) / 16 + 1) + "." + ((e - 1) % 16 + 1);
                return e <= 1032 ? "I" + ((e - 1025) % 4 + 1) : "O" + ((e - 1033) % 4 + 1);
            }

            private static bool Bit(byte[] cmds, int offset, int bit)
            {
                return (cmds[offset + bit / 8] & (1 << (bit % 8))) != 0;
            }

            private static void Union(Dictionary<string, string> sets, string a, string b)
            {
                string ra = Find(sets, a), rb = Find(sets, b);
                if (ra != rb) sets[ra] = rb;
            }

            private static string Find(Dictionary<string, string> sets, string s)
            {
                while (sets.TryGetValue(s, out string up)) s = up;
                return s;
            }
        }
    }
}

/*
 * Models a bus of 16 subnodes. For a line touching endpoints 1025..1040, it joins bus subnodes
 * 4..7 to SignalInput subnodes 3..0 and 12..15 to SignalOutput subnodes 3..0. BuildSubNode must
 * run first, and both subnodes of each pair must already be registered in the MapBuilder, or
 * addPath throws.
 */
using System.Collections.Generic;

namespace eboxcore.route.hard
{
    public class GlobalBus : AbstractHard
    {
        public override void BuildSubNode()
        {
            SubNodes = new List<SubNode>(16);
            for (int i = 0; i < 16; i++)
            {
                SubNode subNode = new SubNode();
                // Subnode numbers are one-based: list index i holds No i+1.
                subNode.No = (i + 1);
                subNode.Parent = this;
                SubNodes.Add(subNode);
            }
        }

        public override void BuildRoute(MapBuilder<SubNode> mapBuilder, LogicLine logic)
        {
            //NodeInside的连线不需要连接到总线上
            if (logic.LineType == LogicLineType.NodeInside)
                return;

            //输入总线(4,5,6,7)及信号输入端(3,2,1,0)
            if (ContainInput(logic))
            {
                for (int i = 4; i < 8; i++)
                {
                    // A subnode in use is joined, at the cheap weight, only when ReuseAbled says
                    // the line may share it; otherwise it gets no edge and the search cannot pass
                    // through it. A free subnode is joined at the higher weight.
                    if (SubNodes[i].ReferenceCount > 0)
                    {
                        if (ReuseAbled(logic, SubNodes[i]))
                        {
                            // Indexes pair in reverse: bus 4 joins input 3, and bus 7 joins input
                            // 0.
                            mapBuilder.addPath(SubNodes[i], AtlasFactory.Instance._SignalInput.SubNodes[7 - i], ReuseWeight);
                        }
                    }
                    else
                    {
                        mapBuilder.addPath(SubNodes[i], AtlasFactory.Instance._SignalInput.SubNodes[7 - i], UnReuseWeight);
                    }
                }
            }

            //输出总线(12,13,14,15)及信号输出端(3,2,1,0)
            if (ContainOutput(logic))
            {
                for (int i = 12; i < 16; i++)
                {
                    if (SubNodes[i].ReferenceCount > 0)
                    {
                        if (ReuseAbled(logic, SubNodes[i]))
                        {
                            mapBuilder.addPath(SubNodes[i], AtlasFactory.Instance._SignalOutput.SubNodes[15 - i], ReuseWeight);
                        }
                    }
                    else
                    {
                        mapBuilder.addPath(SubNodes[i], AtlasFactory.Instance._SignalOutput.SubNodes[15 - i], UnReuseWeight);
                    }
                }
            }
        }

        public bool ContainInput(LogicLine logic)
        {
            if (logic == null) return false;

            // Endpoints 1025..1032 count as input; a line qualifies if either end is in range.
            return (logic.Origin >= 1025 && logic.Origin <= 1032 || logic.Destination >= 1025 && logic.Destination <= 1032);
        }

        public bool ContainOutput(LogicLine logic)
        {
            if (logic == null) return false;

            return (logic.Origin >= 1033 && logic.Origin <= 1040 || logic.Destination >= 1033 && logic.Destination <= 1040);
        }
    }
}

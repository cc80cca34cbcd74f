using System.Collections.Generic;

namespace eboxcore.route.hard
{
    /// <summary>
    /// 竖母线: 16 lines (No 1..16) shared by four nodes. The buses stand in four columns of
    /// four: bus No and bus No+4 are joined line by line through isolating switch No (1..12),
    /// and the top buses 1..4 reach the lines of the global bus through crosspoints.
    /// </summary>
    public class VerticalBus : AbstractHard
    {
        public override void BuildSubNode()
        {
            SubNodes = new List<SubNode>(16);
            for (int i = 0; i < 16; i++)
            {
                SubNodes.Add(new SubNode { No = i + 1, Parent = this });
            }
        }

        public override void BuildRoute(MapBuilder<SubNode> mapBuilder, LogicLine logic)
        {
            // A line inside one node stays on that node's bus.
            if (logic.LineType == LogicLineType.NodeInside) return;
            AtlasFactory atlas = AtlasFactory.Instance;
            for (int i = 0; i < 16; i++)
            {
                SubNode s = SubNodes[i];
                int weight = s.ReferenceCount == 0 ? UnReuseWeight : ReuseAbled(logic, s) ? ReuseWeight : 0;
                if (weight == 0) continue;
                if (No <= atlas.SwitchList.Count)
                    mapBuilder.addPath(s, atlas.SwitchList[No - 1].SubNodes[i], weight);
                for (int g = 0; No <= 4 && g < 16; g++)
                {
                    // Global lines 5..8 are the input bus and 13..16 the output bus: only a line
                    // to a signal terminal takes them, so the terminals stay reachable.
                    GlobalBus global = atlas._GlobalBus;
                    if ((g & 4) != 0 && !(g < 8 ? global.ContainInput(logic) : global.ContainOutput(logic))) continue;
                    mapBuilder.addPath(s, global.SubNodes[g], weight);
                }
            }
        }
    }
}

using eboxcore.route.hard;
using System.Collections.Generic;

namespace eboxcore.route
{
    /// <summary>
    /// 逻辑线类型
    /// </summary>
    public enum LogicLineType
    {
        NodeInside,
        NodeNode,
        NodeIn,
        NodeOut,
        InOut
    }

    /// <summary>
    /// 逻辑线校验结果
    /// </summary>
    public enum LogicLineValidateResult
    {
        OK,
        NORESOURCE,
        SHORTOUT,
        EXISTS,
        /// <summary>
        /// A rail pin is already joined to a net held at another rail.
        /// </summary>
        FIX,
        SUCCESS = OK
    }

    /// <summary>
    /// 逻辑线: a wire between two endpoints of the box (see AtlasFactory). Path is its route
    /// through the relay matrix while it is allocated.
    /// </summary>
    public class LogicLine
    {
        public LogicLine(int origin, int destination)
        {
            Origin = origin;
            Destination = destination;
            bool o = origin <= 1024, d = destination <= 1024;
            if (o && d)
                LineType = (origin - 1) / 16 == (destination - 1) / 16 ? LogicLineType.NodeInside : LogicLineType.NodeNode;
            else if (o || d)
                LineType = (o ? destination : origin) <= 1032 ? LogicLineType.NodeIn : LogicLineType.NodeOut;
            else
                LineType = LogicLineType.InOut;
        }

        public int Origin { get; private set; }
        public int Destination { get; private set; }
        public LogicLineType LineType { get; private set; }
        public List<SubNode> Path { get; set; }

        public SubNode OriginNode
        {
            get { return AtlasFactory.Instance.GetSubNode(Origin); }
        }

        public SubNode DestinationNode
        {
            get { return AtlasFactory.Instance.GetSubNode(Destination); }
        }

        /// <summary>
        /// True when the other line touches the net this allocated line belongs to.
        /// </summary>
        public bool Coincide(LogicLine other)
        {
            return LogicLineManager.Instance.SameNet(OriginNode, other.OriginNode)
                || LogicLineManager.Instance.SameNet(OriginNode, other.DestinationNode);
        }

        public bool Contains(SubNode node)
        {
            return Path != null && Path.Contains(node);
        }

        public override string ToString()
        {
            return Origin + "-" + Destination;
        }
    }
}

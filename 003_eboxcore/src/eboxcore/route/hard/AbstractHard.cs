/*
 * Base for hardware units that own a list of SubNodes and add edges between them to a MapBuilder
 * for one LogicLine. Subclasses fill BuildSubNode and BuildRoute, while this class supplies the
 * reuse check, release and endpoint-to-unit test.
 */
using System;
using System.Collections.Generic;


namespace eboxcore.route.hard
{
    public class AbstractHard : IHard
    {
        public int No { get; set; }
        public string Index { get; set; }
        public string Note { get; set; }
        public List<SubNode> SubNodes { get; set; }

        /// <summary>
        /// Edge weights: a subnode already shared with a matching allocated line costs 1 and a free
        /// one 10, so the search prefers reuse.
        /// </summary>
        public int ReuseWeight { get; } = 1;
        public int UnReuseWeight { get; } = 10;

        public virtual void BuildSubNode()
        {
        }

        public virtual void BuildRoute(MapBuilder<SubNode> mapBuilder, LogicLine logic)
        {
        }

        public virtual bool ReuseAbled(LogicLine logic, SubNode node)
        {
            foreach (LogicLine ll in LogicLineManager.Instance.AllocatedLogicLines)
            {
                if (ll.Coincide(logic) && ll.Contains(node))
                    return true;
            }

            return false;
        }

        public virtual void ReleaseSubNode()
        {
            if (SubNodes != null)
            {
                for (int i = 0; i < SubNodes.Count; i++)
                {
                    SubNodes[i].ReleaseAll();
                }
            }
        }

        public virtual bool ContainParent(LogicLine logic)
        {
            if (logic == null) return false;

            int pid = 0;
            if (logic.Origin < 1025)
            {
                // Endpoints 1..1024 map to units of 16: endpoint 17 gives ((17-1)/16)+1 = 2, so
                // unit 2 covers 17..32.
                pid = ((logic.Origin - 1) / 16) + 1;
                if (pid == this.No)
                    return true;
            }
            if (logic.Destination < 1025)
            {
                pid = ((logic.Destination - 1) / 16) + 1;
                if (pid == this.No)
                    return true;
            }
            return false;
        }
    }
}

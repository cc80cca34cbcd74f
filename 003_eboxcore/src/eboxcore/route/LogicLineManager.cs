using eboxcore.model;
using eboxcore.route.hard;
using System.Collections.Generic;

namespace eboxcore.route
{
    /// <summary>
    /// 逻辑线管理: the allocated lines and their routes. A net is the set of endpoints joined by
    /// allocated lines. A route is searched (MapSearcher) over the graph of every hard's
    /// BuildRoute, keeping out the sub-nodes that carry another net. An isolating switch section
    /// joins all of its four lines, so a route that would close a section onto two nets is
    /// searched again without that section.
    /// </summary>
    public class LogicLineManager
    {
        private static readonly LogicLineManager instance = new LogicLineManager();
        private readonly List<LogicLine> lines = new List<LogicLine>();
        // Endpoint union-find of the allocated lines, rebuilt after every change.
        private Dictionary<SubNode, SubNode> nets;

        public static LogicLineManager Instance
        {
            get { return instance; }
        }

        public List<LogicLine> AllocatedLogicLines
        {
            get { return lines; }
        }

        /// <summary>
        /// EXISTS for a line already allocated, SHORTOUT when it would join a VCC rail to a GND
        /// rail, and with route, NORESOURCE when the matrix has no free way for it.
        /// </summary>
        public LogicLineValidateResult Validate(LogicLine line, bool route)
        {
            SubNode o = line.OriginNode, d = line.DestinationNode;
            if (o == null || d == null) return LogicLineValidateResult.NORESOURCE;
            foreach (LogicLine l in lines)
            {
                if ((l.Origin == line.Origin && l.Destination == line.Destination)
                    || (l.Origin == line.Destination && l.Destination == line.Origin))
                    return LogicLineValidateResult.EXISTS;
            }
            if ((NetRails(o) | NetRails(d)) == 3) return LogicLineValidateResult.SHORTOUT;
            if (route && Search(line) == null) return LogicLineValidateResult.NORESOURCE;
            return LogicLineValidateResult.SUCCESS;
        }

        /// <summary>
        /// For a rail pin (pin 16 VCC, pin 8 GND of a node): FIX when its net already holds the
        /// other rail.
        /// </summary>
        public LogicLineValidateResult Validate(SubNode node)
        {
            int rail = node.Parent is HardNode ? (node.No == 16 ? 1 : node.No == 8 ? 2 : 0) : 0;
            return rail != 0 && (NetRails(node) | rail) == 3 ? LogicLineValidateResult.FIX : LogicLineValidateResult.SUCCESS;
        }

        /// <summary>
        /// Validates, routes and allocates the line.
        /// </summary>
        public LogicLineValidateResult AddLine(LogicLine line)
        {
            LogicLineValidateResult result = Validate(line, false);
            if (result != LogicLineValidateResult.SUCCESS) return result;
            List<SubNode> path = Search(line);
            if (path == null) return LogicLineValidateResult.NORESOURCE;
            Allocate(line, path);
            return LogicLineValidateResult.SUCCESS;
        }

        /// <summary>
        /// Frees the line's route. With reAllocate every other line is routed again, since
        /// lines that shared it may now belong to nets that are apart.
        /// </summary>
        public void Remove(LogicLine line, bool reAllocate)
        {
            if (!lines.Contains(line)) return;
            Release(line);
            if (reAllocate) ReAllocate();
        }

        /// <summary>
        /// Clears every line, route and rail.
        /// </summary>
        public void Reset()
        {
            foreach (LogicLine l in lines) l.Path = null;
            lines.Clear();
            nets = null;
            foreach (AbstractHard hard in AtlasFactory.Instance.HardList) hard.ReleaseSubNode();
            foreach (HardNode node in AtlasFactory.Instance.NodeList)
            {
                node.VCC = 0;
                node.VEE = 0;
                node.GND = 0;
            }
        }

        /// <summary>
        /// Routes the remaining lines again from free sub-nodes, in their order, raising
        /// ReAllocateLogicLineEvent 0 (count), 1 (done so far) and 2 (finished). A line that
        /// finds no route is dropped.
        /// </summary>
        private void ReAllocate()
        {
            List<LogicLine> old = new List<LogicLine>(lines);
            foreach (LogicLine l in old) l.Path = null;
            lines.Clear();
            nets = null;
            foreach (AbstractHard hard in AtlasFactory.Instance.HardList) hard.ReleaseSubNode();
            DM.ReAllocateLogicLineEvent?.Invoke(0, old.Count);
            for (int i = 0; i < old.Count; i++)
            {
                List<SubNode> path = Search(old[i]);
                if (path != null)
                    Allocate(old[i], path);
                else
                    DM.PubMessage("连线" + old[i] + "重新分配失败！", MessageState.WARN);
                DM.ReAllocateLogicLineEvent?.Invoke(1, i + 1);
            }
            DM.ReAllocateLogicLineEvent?.Invoke(2, old.Count);
        }

        private void Allocate(LogicLine line, List<SubNode> path)
        {
            line.Path = path;
            foreach (SubNode s in path)
            {
                s.ReferenceCount++;
                (s.Parent as VerticalBusIsolatingSwitch)?.Modify(s, true);
            }
            lines.Add(line);
            nets = null;
        }

        private void Release(LogicLine line)
        {
            foreach (SubNode s in line.Path)
            {
                s.ReferenceCount--;
                (s.Parent as VerticalBusIsolatingSwitch)?.Modify(s, false);
            }
            line.Path = null;
            lines.Remove(line);
            nets = null;
        }

        internal bool SameNet(SubNode a, SubNode b)
        {
            if (nets == null)
            {
                nets = new Dictionary<SubNode, SubNode>();
                foreach (LogicLine l in lines) Union(nets, l.OriginNode, l.DestinationNode);
            }
            return Find(nets, a) == Find(nets, b);
        }

        /// <summary>
        /// The rails held in the node's net: 1 VCC (pin 16 of a node whose VCC is on), 2 GND
        /// (pin 8 of a node whose GND is on).
        /// </summary>
        private int NetRails(SubNode node)
        {
            int rails = Rail(node);
            foreach (LogicLine l in lines)
            {
                if (SameNet(node, l.OriginNode)) rails |= Rail(l.OriginNode) | Rail(l.DestinationNode);
            }
            return rails;
        }

        private static int Rail(SubNode s)
        {
            HardNode h = s.Parent as HardNode;
            if (h == null) return 0;
            if (s.No == 16 && h.VCC > 0) return 1;
            if (s.No == 8 && h.GND > 0) return 2;
            return 0;
        }

        /// <summary>
        /// The route of the line from origin to destination, or null.
        /// </summary>
        private List<SubNode> Search(LogicLine line)
        {
            SubNode o = line.OriginNode, d = line.DestinationNode;
            if (o == d) return new List<SubNode> { o };
            AtlasFactory atlas = AtlasFactory.Instance;
            List<SubNode> all = new List<SubNode>();
            foreach (AbstractHard hard in atlas.HardList) all.AddRange(hard.SubNodes);
            MapBuilder<SubNode> builder = new MapBuilder<SubNode>();
            builder.addNodes(all);
            foreach (AbstractHard hard in atlas.HardList) hard.BuildRoute(builder, line);
            Maps<SubNode> map = builder.build();

            // Sub-nodes electrically on another net: along its routes and through closed sections.
            Dictionary<SubNode, SubNode> joined = Joined(null, line, null);
            Dictionary<SubNode, object> owners = Owners(joined, line, null) ?? new Dictionary<SubNode, object>();
            HashSet<SubNode> close = new HashSet<SubNode>();
            foreach (SubNode s in all)
            {
                if (owners.TryGetValue(Find(joined, s), out object net) && net != Key(line, o))
                    close.Add(s);
            }
            close.Remove(d);
            for (int attempt = 0; attempt < 48; attempt++)
            {
                SearchResult<SubNode> result = MapSearcher<SubNode>.getSearchResult(map, o, d, close);
                List<SubNode> path = result.getPath();
                if (path == null || result.getDistance() == int.MaxValue) return null;
                List<SubNode> blamed = new List<SubNode>();
                Joined(path, line, blamed);
                if (blamed.Count == 0) return path;
                close.UnionWith(blamed);
            }
            return null;
        }

        /// <summary>
        /// Joins what the relays join: the allocated routes and the extra path, then the four
        /// lines of every closed section (closed now, or closed by the extra path). When blamed is
        /// given, the poles of the first section whose closing puts two nets together are added
        /// to it.
        /// </summary>
        private Dictionary<SubNode, SubNode> Joined(List<SubNode> path, LogicLine line, List<SubNode> blamed)
        {
            Dictionary<SubNode, SubNode> joined = new Dictionary<SubNode, SubNode>();
            foreach (LogicLine l in lines) UnionPath(joined, l.Path);
            if (path != null) UnionPath(joined, path);
            AtlasFactory atlas = AtlasFactory.Instance;
            foreach (VerticalBusIsolatingSwitch vbis in atlas.SwitchList)
            {
                for (int section = 0; section < 4; section++)
                {
                    List<SubNode> poles = vbis.SubNodes.GetRange(section * 4, 4);
                    bool closed = !vbis.IsNodeClosed(section * 4 + 1);
                    foreach (SubNode p in poles) closed |= path != null && path.Contains(p);
                    if (!closed) continue;
                    foreach (SubNode p in poles)
                    {
                        Union(joined, p, atlas.VerticalBusList[vbis.No - 1].SubNodes[p.No - 1]);
                        Union(joined, p, atlas.VerticalBusList[vbis.No + 3].SubNodes[p.No - 1]);
                    }
                    if (blamed != null && Owners(joined, line, path) == null)
                    {
                        blamed.AddRange(poles);
                        return joined;
                    }
                }
            }
            return joined;
        }

        /// <summary>
        /// The net of each joined group that carries a route, or null when one group carries two
        /// nets.
        /// </summary>
        private Dictionary<SubNode, object> Owners(Dictionary<SubNode, SubNode> joined, LogicLine line, List<SubNode> path)
        {
            Dictionary<SubNode, object> owners = new Dictionary<SubNode, object>();
            List<KeyValuePair<SubNode, object>> routes = new List<KeyValuePair<SubNode, object>>();
            foreach (LogicLine l in lines) routes.Add(new KeyValuePair<SubNode, object>(l.Path[0], Key(line, l.OriginNode)));
            if (path != null) routes.Add(new KeyValuePair<SubNode, object>(path[0], Key(line, line.OriginNode)));
            foreach (KeyValuePair<SubNode, object> r in routes)
            {
                SubNode root = Find(joined, r.Key);
                if (owners.TryGetValue(root, out object net) && net != r.Value) return null;
                owners[root] = r.Value;
            }
            return owners;
        }

        /// <summary>
        /// The net of an endpoint, the line's two nets counting as one.
        /// </summary>
        private object Key(LogicLine line, SubNode end)
        {
            if (SameNet(end, line.OriginNode) || SameNet(end, line.DestinationNode)) return line;
            return Find(nets, end);
        }

        private static void UnionPath(Dictionary<SubNode, SubNode> sets, List<SubNode> path)
        {
            for (int i = 1; i < path.Count; i++) Union(sets, path[0], path[i]);
        }

        private static void Union(Dictionary<SubNode, SubNode> sets, SubNode a, SubNode b)
        {
            SubNode ra = Find(sets, a), rb = Find(sets, b);
            if (ra != rb) sets[ra] = rb;
        }

        private static SubNode Find(Dictionary<SubNode, SubNode> sets, SubNode s)
        {
            SubNode root = s;
            while (sets.TryGetValue(root, out SubNode up) && up != root) root = up;
            if (root != s) sets[s] = root;
            return root;
        }
    }
}

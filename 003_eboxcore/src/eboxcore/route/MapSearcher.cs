/*
 * Runs Dijkstra's shortest-path search over a Maps graph from one start node to one target,
 * skipping a set of excluded ids. init seeds the open set and starting distances. getResult then
 * calls computePath, which repeatedly settles the nearest open node and relaxes its neighbours
 * until the target is settled or nothing reachable remains. State is not reset between calls, and
 * getSearchResult builds a fresh searcher for each query.
 */
using System;
using System.Collections.Generic;
using eboxcore.route.hard;

namespace eboxcore.route
{
    public class MapSearcher<T>
    {
        /// <summary>
        /// open holds nodes still to settle; close holds the start and settled nodes. path maps
        /// each open node to its best distance so far, and pathInfo maps ids to the node sequence
        /// from the start.
        /// </summary>
        private HashSet<Node<T>> open = new HashSet<Node<T>>();
        private HashSet<Node<T>> close = new HashSet<Node<T>>();
        private Dictionary<Node<T>, int> path = new Dictionary<Node<T>, int>();
        private Dictionary<T, List<T>> pathInfo = new Dictionary<T, List<T>>();

        private int count = 0;
        private Maps<T> map;
        private Node<T> startNode;
        private Node<T> targetNode;

        public Node<T> init(T source, Maps<T> map, HashSet<T> closeSet)
        {
            var nodes = map.getNodes();
            Node<T> snode = nodes[source];
            close.Add(snode);

            foreach (var node in nodes.Values)
            {
                // Excluded ids never enter open, so they are never relaxed or chosen and the
                // search routes around them.
                if (!closeSet.Contains(node.getId()) && !node.getId().Equals(source))
                {
                    open.Add(node);
                }
            }

            var startId = snode.getId();
            foreach (var cnodeEntry in snode.getChilds())
            {
                var cnode = cnodeEntry.Key;
                if (open.Contains(cnode))
                {
                    T id = cnode.getId();

                    path[cnode] = cnodeEntry.Value;
                    pathInfo[id] = new List<T>() { startId, id };
                }
            }

            foreach (var node in nodes.Values)
            {
                if (open.Contains(node))
                {
                    if (!path.ContainsKey(node))
                    {
                        // Nodes not adjacent to the start begin unreachable, with only the start
                        // in their path list.
                        path[node] = int.MaxValue;
                        pathInfo[node.getId()] = new List<T> { startId };
                    }
                }
            }

            startNode = snode;
            this.map = map;

            return snode;
        }

        protected void computePath(Node<T> start)
        {
            var target = getShortestPath(start);

            if (target == null)
            {
                return;
            }

            close.Add(target);
            open.Remove(target);

            // Stopping once the target is settled leaves other nodes' distances unfinished; only
            // the target's is final.
            if (target == targetNode)
            {
                return;
            }

            var cNodes = target.getChilds();
            foreach (var node in cNodes.Keys)
            {
                if (open.Contains(node))
                {
                    // Example: target settled at 3, edge weight 2, neighbour at 10. The neighbour
                    // drops to 5 and gets a copy of the target's list plus itself, so lists are
                    // never shared.
                    int addDist = path[target] + cNodes[node];

                    if (path[node] > addDist)
                    {
                        path[node] = addDist;

                        var idList = new List<T>(pathInfo[target.getId()]);
                        idList.Add(node.getId());

                        pathInfo[node.getId()] = idList;
                    }
                }
            }

            computePath(target);
        }

        private Node<T> getShortestPath(Node<T> node)
        {
            Node<T> target = null;
            int dist = int.MaxValue;

            foreach (var n in path.Keys)
            {
                if (open.Contains(n))
                {
                    int addDist = path[n];
                    // Strict comparison means nodes still at int.MaxValue are never picked, so
                    // this returns null and the search ends when only unreachable nodes remain
                    // open.
                    if (addDist < dist)
                    {
                        dist = addDist;
                        target = n;
                    }
                }
            }

            return target;
        }

        public SearchResult<T> getResult(T target)
        {
            Node<T> node = map.getNodes()[target];
            if (node == null)
                throw new Exception("目标节点不存在!");

            targetNode = node;
            computePath(startNode);

            List<T> path = null;
            int distance = 0;
            // If the target is the start or an excluded id, it never enters pathInfo or path,
            // giving a null path and distance 0. An unreachable target gives int.MaxValue and a
            // path holding only the start.
            if (pathInfo.ContainsKey(target))
            {
                path = pathInfo[target];
            }

            if (this.path.ContainsKey(node))
            {
                distance = this.path[node];
            }

            return SearchResult<T>.valueOf(path, distance);
        }

        public void printPathInfo()
        {
            foreach (var e in pathInfo)
            {
                Console.WriteLine(e.Key + ":" + e.Value);
            }
        }

        public static SearchResult<SubNode> getSearchResult(Maps<SubNode> buildMap, SubNode start, SubNode end, HashSet<SubNode> closeNodeIdsSet)
        {
            MapSearcher<SubNode> search = new MapSearcher<SubNode>();
            search.init(start, buildMap, closeNodeIdsSet);

            SearchResult<SubNode> result = search.getResult(end);
            return result;
        }
    }

    public class SearchResult<T>
    {
        private List<T> path;
        private int distance;

        public static SearchResult<T> valueOf(List<T> path, int distance)
        {
            SearchResult<T> result = new SearchResult<T>();
            result.path = path;
            result.distance = distance;
            return result;
        }

        public List<T> getPath()
        {
            return path;
        }

        public int getDistance()
        {
            return distance;
        }

        public String toString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("path:");
            int index = 0;
            // Output looks like path:A->B->C, a newline, then distance:5; a null path prints no
            // entries.
            foreach (var node in path ?? new List<T>())
            {
                str.Append(node);
                if (++index < path.Count)
                {
                    str.Append("->");
                }
            }
            str.Append("\n").Append("distance:").Append(distance);

            return str.ToString();
        }
    }
}

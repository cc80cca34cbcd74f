/*
 * Builds an undirected weighted graph keyed by node id. Each Node keeps its neighbours and edge
 * weights in its own dictionary, and MapBuilder registers nodes and then joins them before build
 * returns the Maps. Nodes must be registered before addPath names them.
 */
using System;
using System.Collections.Generic;

namespace eboxcore.route
{
    public class Maps<T>
    {
        public Dictionary<T, Node<T>> nodes = new Dictionary<T, Node<T>>();

        public Dictionary<T, Node<T>> getNodes()
        {
            return nodes;
        }
    }

    public class Node<T>
    {
        private T id;
        /// <summary>
        /// Keyed by Node reference, since Node does not override Equals or GetHashCode; two Node
        /// objects with the same id count as different neighbours.
        /// </summary>
        private Dictionary<Node<T>, int> childs = new Dictionary<Node<T>, int>();

        public Node(T id)
        {
            this.id = id;
        }

        public static Node<T> valueOf(T id)
        {
            Node<T> node = new Node<T>(id);

            return node;
        }

        public bool validate()
        {
            return true;
        }

        public T getId()
        {
            return id;
        }

        public void setId(T id)
        {
            this.id = id;
        }

        public Dictionary<Node<T>, int> getChilds()
        {
            return childs;
        }

        protected void setChilds(Dictionary<Node<T>, int> childs)
        {
            this.childs = childs;
        }

        public String toString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // Produces id[child=weight,...]: a node A with edges to B of 3 and C of 5 gives
            // A[B=3,C=5], in dictionary order.
            str.Append(id).Append("[");
            int index = 0;
            foreach (var node in childs)
            {
                str.Append(node.Key.getId()).Append("=").Append(node.Value);
                if (++index < childs.Count)
                {
                    str.Append(",");
                }
            }
            str.Append("]");

            return str.ToString();
        }
    }

    public class MapBuilder<T>
    {
        private Maps<T> map = new Maps<T>();

        public MapBuilder<T> create()
        {
            return new MapBuilder<T>();
        }

        public MapBuilder<T> addNode(Node<T> node)
        {
            // The first node registered under an id is kept; later ones with the same id are
            // ignored.
            if (!map.nodes.ContainsKey(node.getId()))
                map.nodes[node.getId()] = node;
            return this;
        }

        public MapBuilder<T> addNodes(List<T> nodes)
        {
            Node<T> node = null;
            foreach (var id in nodes)
            {
                node = Node<T>.valueOf(id);
                // Unlike addNode, this replaces any node already stored under the id, dropping the
                // edges it held.
                map.nodes[node.getId()] = node;
            }

            return this;
        }

        public MapBuilder<T> addPath(T node1Id, T node2Id, int weight)
        {
            Node<T> node1 = map.nodes.ContainsKey(node1Id) ? map.nodes[node1Id] : null;
            if (node1 == null)
            {
                throw new Exception("无法找到节点:" + node1Id);
            }

            Node<T> node2 = map.nodes.ContainsKey(node2Id) ? map.nodes[node2Id] : null;
            if (node2 == null)
            {
                throw new Exception("无法找到节点:" + node2Id);
            }

            // Weight is written in both directions, so an edge is symmetric; calling again for the
            // same pair overwrites the weight.
            node1.getChilds()[node2] = weight;
            node2.getChilds()[node1] = weight;
            return this;
        }

        public Maps<T> build()
        {
            return map;
        }
    }
}

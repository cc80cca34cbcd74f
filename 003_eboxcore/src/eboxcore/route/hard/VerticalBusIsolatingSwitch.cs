/*
 * Models a vertical bus isolating switch with sixteen sub-nodes in four groups of four: N1 is 1-4,
 * N2 is 5-8, N3 is 9-12 and N4 is 13-16. BuildSubNode must run before BuildRoute, which links each
 * sub-node to the sub-node at the same index on vertical bus No+3. Modify keeps a use counter per
 * group, and IsNodeClosed reports a group as closed while its counter is zero. GenerateCmd packs
 * the four group states into one nibble of a command byte, and ReleaseSubNode clears the counters.
 */
using eboxcore.util;
using System.Collections.Generic;

namespace eboxcore.route.hard
{
    public class VerticalBusIsolatingSwitch : AbstractHard
    {

        /// <summary>
        /// Use counters raised and lowered by Modify; a group reads as closed only while its
        /// counter is zero.
        /// </summary>
        private int State1 = 0; // N1段状态
        private int State2 = 0; // N2段状态
        private int State3 = 0; // N3段状态
        private int State4 = 0; // N4段状态

        /// <summary>
        /// Lookup table for GenerateCmd: the row holding No picks command byte row + 22, and the
        /// column picks the low nibble (0) or the high nibble (1).
        /// </summary>
        private int[,] ps = new int[6, 2] { { 9, 5 }, { 1, 10 }, { 6, 2 }, { 11, 7 }, { 3, 12 }, { 8, 4 } };


        /**
         * 构建子节点
         */
        public override void BuildSubNode()
        {
            // 1N1,1N2,1N3,1N4
            // 第2列节点 5-8
            // 第3列节点 9-12
            // 第4列节点 13-16
            SubNodes = new List<SubNode>(16);
            for (int i = 0; i < 16; i++)
            {
                SubNode s = new SubNode();
                s.No = i + 1;
                s.Parent = this;
                SubNodes.Add(s);
            }
        }

        /**
         * 构建路由器
         */
        public override void BuildRoute(MapBuilder<SubNode> mapBuilder, LogicLine logic)
        {

            base.BuildRoute(mapBuilder, logic);
            // Lines inside a node add no paths to the neighbouring bus.
            if (logic.LineType == LogicLineType.NodeInside)
            {
                return;
            }
            // Bus No+3 is the routing target; GetLinkedVerticalBus also reports bus No-1.
            VerticalBus v = AtlasFactory.Instance.VerticalBusList[No + 3];// 当前图形对应右侧(No+3)号图形（对应二座）;
            for (int i = 0; i < 16; i++)
            {
                SubNode s = SubNodes[i];
                // An already referenced sub-node is linked only if ReuseAbled allows it for this
                // logic line, and then at ReuseWeight; otherwise it gets no path.
                if (s.ReferenceCount > 0) // 可复用节点
                {
                    if (ReuseAbled(logic, s))
                    {
                        mapBuilder.addPath(s, v.SubNodes[i], ReuseWeight);
                    }
                }
                else
                { // 非复用节点
                    mapBuilder.addPath(s, v.SubNodes[i], UnReuseWeight);
                }
            }
        }




        /**
         * 判断节点是否闭合
         *
         * @param nodeIndex
         * @return
         */
        public bool IsNodeClosed(int nodeIndex)
        {

            // nodeIndex is 1-based like SubNode.No; zero or negative values fall into N1 and
            // anything from 13 up falls into N4.
            if (nodeIndex < 5)
            { // N1
                return State1 == 0;
            }
            else if (nodeIndex < 9)
            { // N2
                return State2 == 0;
            }
            else if (nodeIndex < 13)
            { // N3
                return State3 == 0;
            }
            else
            { // N4
                return State4 == 0;
            }
        }


        /**
         * 获取此母线隔离开关直接相连的母线
         * @return
         */
        public List<VerticalBus> GetLinkedVerticalBus()
        {
            List<VerticalBus> vbs = new List<VerticalBus>();
            vbs.Add(AtlasFactory.Instance.VerticalBusList[No - 1]);
            vbs.Add(AtlasFactory.Instance.VerticalBusList[No + 3]);
            return vbs;
        }

        /**
         * 修改竖母线隔离开关状态
         * @param s
         */
        public void Modify(SubNode s, bool on = true)
        {
            // Only the group's counter changes, so after two on calls for sub-nodes of N1, two off
            // calls are needed before N1 reads closed again.
            if (s.No < 5)
            { // N1
                if(on) State1++;
                else State1--;
            }
            else if (s.No < 9)
            { // N2
                if (on) State2++;
                else State2--;
            }
            else if (s.No < 13)
            { // N3
                if (on) State3++;
                else State3--;
            }
            else
            { // N4
                if (on) State4++;
                else State4--;
            }
        }

        /**
         * 生成命令
         * @param cmds
         */
        public void GenerateCmd(byte[] cmds)
        {
            int index = 0;
            int index2 = 0;
            byte by2;

            // 获取图形索引
            for (int i = 0; i < 6; i++)
            {
                bool isFinded = false;
                for (int j = 0; j < 2; j++)
                {
                    if (ps[i, j] == No)
                    {
                        index = i;
                        index2 = j;
                        isFinded = true;
                        break;
                    }
                }
                if (isFinded)
                {
                    break;
                }
            }
            // The byte is read first so the bits of the other nibble are kept.
            by2 = cmds[index + 22];
            // Each group is tested through its first sub-node number. A closed group clears its
            // bit and an open one sets it, with N1 in the top bit of the nibble and N4 in the
            // bottom bit.
            if (IsNodeClosed(1))
            {
                by2 = (byte)BitUtil.setBit0(by2, (index2 * 4) + 3);// N1'
            }
            else
            {
                by2 = (byte)BitUtil.setBit1(by2, (index2 * 4) + 3);// N1'
            }
            if (IsNodeClosed(5))
            {
                by2 = (byte)BitUtil.setBit0(by2, (index2 * 4) + 2);// N2'
            }
            else
            {
                by2 = (byte)BitUtil.setBit1(by2, (index2 * 4) + 2);// N2'
            }
            if (IsNodeClosed(9))
            {
                by2 = (byte)BitUtil.setBit0(by2, (index2 * 4) + 1);// N3'
            }
            else
            {
                by2 = (byte)BitUtil.setBit1(by2, (index2 * 4) + 1);// N3'
            }
            if (IsNodeClosed(13))
            {
                by2 = (byte)BitUtil.setBit0(by2, (index2 * 4) + 0);// N4'
            }
            else
            {
                by2 = (byte)BitUtil.setBit1(by2, (index2 * 4) + 0);// N4'
            }
            cmds[index + 22] = by2;
        }

        /**
         * 释放所有的子节点
         */
        public override void ReleaseSubNode()
        {
            // The counters are zeroed after the base release so every group reads closed again.
            base.ReleaseSubNode();
            State1 = 0;
            State2 = 0;
            State3 = 0;
            State4 = 0;
        }
    }
}

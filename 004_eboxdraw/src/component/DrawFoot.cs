using System.Collections.Generic;
using System.Drawing;

namespace eboxdraw.component
{
    /// <summary>
    /// 绘图端口
    /// </summary>
    public class DrawFoot
    {
        /// <summary>
        /// Lines attached to this foot; never null on a new instance.
        /// </summary>
        public List<DrawLine> Lines { get; set; } = new List<DrawLine>();
        /// <summary>
        /// Foot fields are set by the owning component after construction.
        /// </summary>
        public DrawFoot()
        {

        }

        /// <summary>
        /// 端口编号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 节点端口编号
        /// </summary>
        public int NodeIndex { get; set; }
        /// <summary>
        /// 逻辑位置编号
        /// </summary>
        public int LogicIndex { get; set; }

        /// <summary>
        /// active状态 触发编写点
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// 绘图位置
        /// </summary>
        public PointF Location { get; set; }

        /// <summary>
        /// 所属元件
        /// </summary>
        public DrawCmpt Parent { get; set; }

        /// <summary>
        /// 是否可编码的状态
        /// </summary>
        public bool IsAbledActive { get; set; }
    }
}

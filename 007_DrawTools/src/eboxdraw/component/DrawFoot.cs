/*
 * Holds one attachment point of a drawn object: its location, owning object, active flag, two
 * indexes and the links attached to it. It exposes them through plain get/set properties that do
 * no checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace eboxdraw.component
{
    /// <summary>
    /// Marked serializable, so its fields, including the parent and link references, become part of
    /// the serialized state.
    /// </summary>
    [Serializable]
    public class DrawFoot
    {
        private int index;
        private int nodeIndex;
        private bool isActive;
        private PointF location;
        /// <summary>
        /// Starts as an empty list. The LinkObjs setter can still replace it with another list or
        /// with null.
        /// </summary>
        private List<DrawLinkObj> linkObjs = new List<DrawLinkObj>();
        private DrawObj parent;

        public int Index { get { return index; } set { index = value; } }
        public int NodeIndex { get { return nodeIndex; } set { nodeIndex = value; } }
        public List<DrawLinkObj> LinkObjs { get { return linkObjs; } set { linkObjs = value; } }
        public DrawObj Parent { get { return parent; } set { parent = value; } }
        public bool IsActive { get { return isActive; } set { isActive = value; } }
        public PointF Location { get { return location; } set { location = value; } }

    }
}

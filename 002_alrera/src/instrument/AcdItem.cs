using System;
using System.Windows.Forms;

namespace alrera.instrument
{
    public delegate void AcdItemClickEvent(AcdItem item, MouseEventArgs e);

    /// <summary>
    /// Default value is Normal, the first member.
    /// </summary>
    public enum AcdItemState
    {
        Normal,
        Selected,
        Hover,
    }

    /// <summary>
    /// One row of a console MenuAccordion, built from a MenuTreeItem
    /// (MenuTree.GetAcdItemFromMenuTreeItem). A row with a SubAccourdion opens a sub menu; a leaf
    /// runs its clickCmd.
    /// </summary>
    public class AcdItem
    {
        public String id { get; set; }
        public String pId { get; set; }
        public String clickCmd { get; set; }
        public String clickId { get; set; }
        public int uiGroupId { get; set; }
        public int uiSelectId { get; set; }
        public String isInputPara { get; set; }
        public String isDisplay { get; set; }
        public String Text { get; set; } = "";
        public String SubText { get; set; } = "";
        public MenuAccordion SubAccourdion { get; set; }
        public AcdItemState State { get; set; }

        /// <summary>
        /// Extra work a console attaches to the item; the leaf handler runs it before its own.
        /// </summary>
        public Action<AcdItem> ClickAction { get; set; }

        /// <summary>
        /// Runs the given click work on this item.
        /// </summary>
        public void OnClick(Action<AcdItem> action)
        {
            action?.Invoke(this);
        }
    }
}

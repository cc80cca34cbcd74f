/*
 * Plain data for one menu entry; MenuTree.GetAcdItemFromMenuTreeItem turns it into an AcdItem with
 * the same fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace alrera.instrument
{
    public class MenuTreeItem
    {
 
        public String id { get; set; }  
        public String pId { get; set; }
        public String clickCmd { get; set; }
        public String clickId { get; set; }
        public int uiGroupId { get; set; }
        public int uiSelectId { get; set; }
        public String isInputPara { get; set; }
        public String isDisplay { get; set; }
        public String Text { get; set; } = "标题";
        public String SubText { get; set; } = "子标题";
        /// <summary>
        /// A string here, whereas the AcdItem built from this item holds a MenuAccordion.
        /// </summary>
        public String SubAccourdion { get; set; } = null;
    }
}

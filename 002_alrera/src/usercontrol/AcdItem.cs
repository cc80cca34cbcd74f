using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.usercontrol
{
    public delegate void AcdItemClickEvent(AcdItem item, MouseEventArgs e);

    /// <summary>
    /// Declared in a separate namespace, so it is a distinct type from the instrument AcdItemState.
    /// </summary>
    public enum AcdItemState
    {
        Normal,
        Selected,
        Hover,
    }
    /// <summary>
    /// One row of the module accordion (MenuAccordion). A row with Items is a group title (a
    /// module, the rails, the instruments) that folds and unfolds; a row without is an item that
    /// MainForm places on the canvas. Data is what the item stands for: the module's CmptInfo for a
    /// module title, its CmptMt for a module component, the Instrument for a found instrument, or
    /// the fixed symbol (ELF-BOX2, rails, default input/output).
    /// </summary>
    public class AcdItem
    {
        public AcdItem(string text, object data)
        {
            Text = text ?? "";
            Data = data;
        }

        public string Text { get; set; }
        public Image Icon { get; set; }
        /// <summary>
        /// False while its component is on the canvas (MainForm.CmptAcdItemMap); drawn grey.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public object Data { get; set; }
        public AcdItemState State { get; set; }
        public List<AcdItem> Items { get; } = new List<AcdItem>();
        public bool Expanded { get; set; } = true;
        /// <summary>
        /// Where the row was last drawn, in client coordinates (empty while folded away).
        /// </summary>
        public Rectangle Bounds { get; internal set; }
    }
}

using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace LBSoft.IndustrialCtrls.Knobs
{
    /// <summary>
    /// Raised with LBKnobEventArgs.
    /// </summary>
    public delegate void KnobChangeValue(object sender, LBKnobEventArgs e);
}

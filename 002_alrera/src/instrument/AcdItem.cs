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
}

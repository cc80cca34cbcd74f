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
}

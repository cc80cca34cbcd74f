/*
 * Delegate types for button state-change and repeat events carrying LBButtonEventArgs.
 */
using System.Windows.Forms;

namespace LBSoft.IndustrialCtrls.Buttons
{
    public delegate void ButtonChangeState(object sender, LBButtonEventArgs e);
    public delegate void ButtonRepeatState(object sender, LBButtonEventArgs e);
}

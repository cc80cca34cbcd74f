using System;
using System.Drawing;
using System.Windows.Forms;

namespace alrera
{
    /// <summary>
    /// The scope consoles' designers are laid out in 6x12 font units and AutoScaleMode.Font scales them to the font
    /// in use (7x14 under Mono). .NET scales each control's MaximumSize and MinimumSize with its bounds, Mono keeps
    /// them as designed, and the unscaled limits clip the scaled panels and group boxes: a console scales them here
    /// from its ScaleControl, before the layout is scaled (under .NET they end up scaled twice, wider than the layout,
    /// which clips nothing; at the designers' 6x12 font there is no scaling at all).
    /// </summary>
    internal static class FormScale
    {
        public static void ScaleLimits(Control control, SizeF factor)
        {
            Size max = control.MaximumSize, min = control.MinimumSize;
            control.MaximumSize = new Size((int)Math.Round(max.Width * factor.Width), (int)Math.Round(max.Height * factor.Height));
            control.MinimumSize = new Size((int)Math.Round(min.Width * factor.Width), (int)Math.Round(min.Height * factor.Height));
            foreach (Control child in control.Controls) ScaleLimits(child, factor);
        }
    }
}

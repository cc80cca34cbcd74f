using System.Windows.Forms;

namespace alrera
{
    /// <summary>
    /// A generator parameter bound to its text box: the same contract as RigolDSMathProperty
    /// (range, step, unit, value, name, control; the control's Tag points back here).
    /// </summary>
    public class RigolDGProperty : RigolDSMathProperty
    {
        public RigolDGProperty(double min, double max, double step, string unit, double value, string name, Control ctrl)
            : base(min, max, step, unit, value, name, ctrl)
        {
        }
    }
}

/*
 * Holds one numeric setting with its range, step, unit and name, and keeps an optional WinForms
 * control's text in step with it. The constructor stores the object in the control's Tag. Value is
 * set by clamping a number, by parsing text with clamping, or by parsing text without clamping.
 * Each path that refreshes the control writes GetText's one-decimal form.
 */
using System;
using System.Windows.Forms;

namespace alrera
{
    public class RigolDSMathProperty
    {
        private double min;

        public double Min
        {
            get { return min; }
            set { min = value; }
        }
        private double max;

        public double Max
        {
            get { return max; }
            set { max = value; }
        }
        private double step;

        public double Step
        {
            get { return step; }
            set { step = value; }
        }
        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        private double value;

        public double Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private Control ctrl;

        public Control Ctrl
        {
            get { return ctrl; }
            set { ctrl = value; }
        }
        private string disValueUnit;

        public string DisValueUnit
        {
            get { return disValueUnit; }
            set { disValueUnit = value; }
        }
        /// <summary>
        /// Tag is set only when a control is given, so code holding just the control can get back
        /// to its property.
        /// </summary>
        public RigolDSMathProperty(double min,double max,double step,string unit,double value,string name,Control ctrl)
        {
            Min=min;
            Max=max;
            Step=step;
            Unit=unit;
            Value=value;
            Name=name;
            Ctrl=ctrl;
            if (Ctrl != null)
                ctrl.Tag = this;
        }
        /// <summary>
        /// Stores the string only in DisValueUnit and does not change Value, though the control is
        /// still rewritten from Value.
        /// </summary>
        public void SetValue(string value)
        {
            disValueUnit = value;
            if (Ctrl != null)
                Ctrl.Text = GetText();
        }
        /// <summary>
        /// Clamps into [Min, Max] before storing, so Min 0 and Max 10 turn 12 into 10 and -3 into
        /// 0.
        /// </summary>
        public void SetValue(double value)
        {
            if (value > Max)
                value = Max;
            if (value < Min)
                value = Min;
            Value =value;
            if (Ctrl != null)
                Ctrl.Text =GetText();
        }
        /// <summary>
        /// With Unit "V", Min 0 and Max 10, input "12.5V\n" becomes "12.5", clamps to 10 and shows
        /// "10.0V".
        /// </summary>
        public void SetValue(string  value,bool update)
        {
            if (value == null || value.Length == 0)
                return;
            if (Unit != "")
                value = value.Replace(Unit, "");
            if (value == "")
                return;
            // The unit is removed before trimming, so an empty result can still follow a trimmed
            // NUL or newline and fail the regex.
            value = value.Trim("\n".ToCharArray()).Trim("\0".ToCharArray());
            // Accepts "5", "-3." and "+2.25" but rejects ".5" or "1e3". On a mismatch the control
            // shows the last good value again.
            if (!System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d+[.]?\d*$"))
            {
                MessageBox.Show("格式不合法！", "提示信息");
                if (Ctrl != null)
                    Ctrl.Text = GetText();
            }
            else
            {
                // Past the regex, the text is only sign, digits and at most one dot.
                double v = Convert.ToDouble(value);
                if (v > Max)
                {
                    Value = Max;
                    if (Ctrl != null)
                        Ctrl.Text = GetText();
                }
                else if (v < Min)
                {
                    Value = Min;
                    if (Ctrl != null)
                        Ctrl.Text = GetText();
                }
                else
                {
                    this.Value = v;
                }
                if (Ctrl != null & update)
                {
                    Ctrl.Text = GetText();
                }
            }
        }
        /// <summary>
        /// Parses like SetValue(string, bool) but stores the number without clamping and leaves the
        /// control alone on success.
        /// </summary>
        public void CheckSetValue(string value)
        {
            if (value == null || value.Length == 0)
                return;
            if (Unit != "")
                value = value.Replace(Unit, "");
            if (value == "")
                return;
            value = value.Trim("\n".ToCharArray()).Trim("\0".ToCharArray());
            if (!System.Text.RegularExpressions.Regex.IsMatch(value, @"^[+-]?\d+[.]?\d*$"))
            {
                MessageBox.Show("格式不合法！", "提示信息");
                if (Ctrl != null)
                    Ctrl.Text = GetText();
            }
            else
            {
                double v = Convert.ToDouble(value);                
                this.Value = v;                
            }
        }
        /// <summary>
        /// Rounds to one decimal and appends the unit, so 2.34 with "V" gives "2.3V".
        /// </summary>
        public string GetText()
        {
            return Value.ToString("0.0") + Unit ?? "";
        }
    }
}

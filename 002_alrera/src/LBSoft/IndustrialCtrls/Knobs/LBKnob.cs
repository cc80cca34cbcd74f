using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using LBSoft.IndustrialCtrls.Base;

namespace LBSoft.IndustrialCtrls.Knobs
{
    /// <summary>
    /// Raised with LBKnobEventArgs.
    /// </summary>
    public delegate void KnobChangeValue(object sender, LBKnobEventArgs e);

    public class LBKnobEventArgs : EventArgs
    {
        public float Value { get; set; }
    }

    /// <summary>
    /// Round knob drawn with GDI+. The consoles step Value from their own MouseWheel handlers; the
    /// knob keeps Value inside MinValue..MaxValue, turns its indicator to it and raises
    /// KnobChangeValue whenever it changes.
    /// </summary>
    public class LBKnob : UserControl
    {
        public enum KnobStyle
        {
            Circular,
        }

        private float minValue = 0F;
        private float maxValue = 100F;
        private float stepValue = 1F;
        private float value = 0F;
        private float drawRatio = 1F;
        private float indicatorOffset = 10F;
        private Color knobColor = Color.Black;
        private Color scaleColor = Color.Green;
        private Color indicatorColor = Color.Red;
        private RectangleF knobRect;
        private PointF knobCenter;

        public event KnobChangeValue KnobChangeValue;

        public LBKnob()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(80, 80);
        }

        public float MinValue { get { return minValue; } set { minValue = value; Invalidate(); } }
        public float MaxValue { get { return maxValue; } set { maxValue = value; Invalidate(); } }
        public float StepValue { get { return stepValue; } set { stepValue = value; } }

        public float Value
        {
            get { return value; }
            set
            {
                float v = Math.Max(minValue, Math.Min(maxValue, value));
                if (v == this.value)
                    return;
                this.value = v;
                Invalidate();
                KnobChangeValue?.Invoke(this, new LBKnobEventArgs { Value = v });
            }
        }

        public float DrawRatio { get { return drawRatio; } set { drawRatio = value; Invalidate(); } }
        public float IndicatorOffset { get { return indicatorOffset; } set { indicatorOffset = value; Invalidate(); } }
        public Color KnobColor { get { return knobColor; } set { knobColor = value; Invalidate(); } }
        public Color ScaleColor { get { return scaleColor; } set { scaleColor = value; Invalidate(); } }
        public Color IndicatorColor { get { return indicatorColor; } set { indicatorColor = value; Invalidate(); } }
        public KnobStyle Style { get; set; } = KnobStyle.Circular;
        public ILBRenderer Renderer { get; set; }

        /// <summary>
        /// Both are worked out again from the size on every resize, so a stored value only lasts
        /// until then.
        /// </summary>
        public RectangleF KnobRect { get { return knobRect; } set { knobRect = value; } }
        public PointF KnobCenter { get { return knobCenter; } set { knobCenter = value; } }

        protected override void OnSizeChanged(EventArgs e)
        {
            float side = Math.Min(Width, Height);
            float scaleBand = Math.Max(2F, side * 0.12F);
            knobRect = new RectangleF((Width - side) / 2F + scaleBand, (Height - side) / 2F + scaleBand,
                side - 2 * scaleBand, side - 2 * scaleBand);
            knobCenter = new PointF(knobRect.X + knobRect.Width / 2F, knobRect.Y + knobRect.Height / 2F);
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// The wheel goes to the focused control, so the knob takes the focus while the pointer is
        /// over it; the consoles' MouseWheel handlers then get the wheel of a hovered knob.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
        }

        /// <summary>
        /// The indicator sweeps 270 degrees clockwise, from lower left at MinValue to lower right at
        /// MaxValue.
        /// </summary>
        private double ValueAngle()
        {
            float span = maxValue - minValue;
            float ratio = span > 0 ? (value - minValue) / span : 0F;
            return (135 + 270 * ratio) * Math.PI / 180;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (Renderer != null)
            {
                Renderer.Control = this;
                Renderer.Update();
                Renderer.Draw(g);
                return;
            }
            if (knobRect.Width <= 0 || knobRect.Height <= 0)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = knobRect.Width / 2F;
            using (Pen scalePen = new Pen(scaleColor, 1F))
            {
                for (int i = 0; i <= 10; i++)
                {
                    double a = (135 + 27 * i) * Math.PI / 180;
                    float r1 = r + 1, r2 = r + Math.Max(2F, (Math.Min(Width, Height) / 2F - r) - 1);
                    g.DrawLine(scalePen,
                        knobCenter.X + (float)(r1 * Math.Cos(a)), knobCenter.Y + (float)(r1 * Math.Sin(a)),
                        knobCenter.X + (float)(r2 * Math.Cos(a)), knobCenter.Y + (float)(r2 * Math.Sin(a)));
                }
            }
            using (LinearGradientBrush body = new LinearGradientBrush(knobRect, ControlPaint.Light(knobColor), ControlPaint.Dark(knobColor), 45F))
                g.FillEllipse(body, knobRect);
            using (Pen rim = new Pen(ControlPaint.Dark(knobColor)))
                g.DrawEllipse(rim, knobRect);

            // IndicatorOffset is the gap from the rim in pixels at full scale, shrunk with the knob.
            float inset = Math.Min(r * 0.6F, indicatorOffset * r / 40F + r * 0.2F);
            float dot = Math.Max(3F, r * Math.Max(0.2F, drawRatio));
            double angle = ValueAngle();
            float ix = knobCenter.X + (float)((r - inset) * Math.Cos(angle));
            float iy = knobCenter.Y + (float)((r - inset) * Math.Sin(angle));
            using (SolidBrush ind = new SolidBrush(indicatorColor))
                g.FillEllipse(ind, ix - dot / 2F, iy - dot / 2F, dot, dot);
        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace alrera
{
    /// <summary>
    /// On/off slide switch drawn with GDI+. A click flips Checked first and then raises Click, so
    /// the consoles' Click handlers read the new state.
    /// </summary>
    public class SwitchButton : Control
    {
        private bool isChecked;

        public SwitchButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(120, 29);
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        /// <summary>
        /// Two quick clicks are two toggles.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float h = Math.Min(Height - 2, Width / 2F);
            float w = Math.Min(Width - 2, h * 2.2F);
            if (h <= 2)
                return;
            RectangleF track = new RectangleF(1, (Height - h) / 2F, w, h);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(track.X, track.Y, h, h, 90, 180);
                path.AddArc(track.Right - h, track.Y, h, h, 270, 180);
                path.CloseFigure();
                using (SolidBrush br = new SolidBrush(isChecked ? Color.FromArgb(76, 175, 80) : Color.FromArgb(190, 190, 190)))
                    g.FillPath(br, path);
            }
            float knob = h - 4;
            float kx = isChecked ? track.Right - knob - 2 : track.X + 2;
            g.FillEllipse(Brushes.White, kx, track.Y + 2, knob, knob);
            string text = isChecked ? "ON" : "OFF";
            using (Font f = new Font(Font.FontFamily, Math.Max(6F, h * 0.4F), FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                RectangleF textRect = isChecked
                    ? new RectangleF(track.X, track.Y, track.Width - knob - 2, h)
                    : new RectangleF(track.X + knob + 2, track.Y, track.Width - knob - 2, h);
                g.DrawString(text, f, Brushes.White, textRect, sf);
            }
        }
    }
}

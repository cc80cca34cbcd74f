using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LBSoft.IndustrialCtrls.Base;

namespace LBSoft.IndustrialCtrls.Buttons
{
    public class LBButtonEventArgs : EventArgs
    {
        public LBButton.ButtonState State { get; set; }
    }

    /// <summary>
    /// Front-panel push button drawn with GDI+. Pressing and releasing raise ButtonChangeState;
    /// with RepeatState set, holding it raises ButtonRepeatState after StartRepeatInterval ms and
    /// then every RepeatInterval ms. Click is the plain control click.
    /// </summary>
    public class LBButton : UserControl
    {
        public enum ButtonState
        {
            Normal,
            Pressed,
        }

        public enum ButtonStyle
        {
            Elliptical,
            Rectangular,
        }

        private Color buttonColor = Color.Red;
        private string label = "";
        private ButtonState state = ButtonState.Normal;
        private ButtonStyle style = ButtonStyle.Elliptical;
        private readonly Timer repeatTimer = new Timer();

        public event ButtonChangeState ButtonChangeState;
        public event ButtonRepeatState ButtonRepeatState;

        public LBButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(50, 50);
            repeatTimer.Tick += RepeatTimer_Tick;
        }

        public Color ButtonColor { get { return buttonColor; } set { buttonColor = value; Invalidate(); } }
        public string Label { get { return label; } set { label = value ?? ""; Invalidate(); } }
        public ButtonStyle Style { get { return style; } set { style = value; Invalidate(); } }
        public ILBRenderer Renderer { get; set; }
        public bool RepeatState { get; set; }
        public int RepeatInterval { get; set; } = 100;
        public int StartRepeatInterval { get; set; } = 500;

        public ButtonState State
        {
            get { return state; }
            set
            {
                if (state == value)
                    return;
                state = value;
                Invalidate();
                ButtonChangeState?.Invoke(this, new LBButtonEventArgs { State = value });
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            State = ButtonState.Pressed;
            if (RepeatState)
            {
                repeatTimer.Interval = Math.Max(1, StartRepeatInterval);
                repeatTimer.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            repeatTimer.Stop();
            State = ButtonState.Normal;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Every press of a front-panel key is a Click, also the second of two quick ones.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            OnClick(e);
        }

        private void RepeatTimer_Tick(object sender, EventArgs e)
        {
            repeatTimer.Interval = Math.Max(1, RepeatInterval);
            ButtonRepeatState?.Invoke(this, new LBButtonEventArgs { State = state });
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
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF r = new RectangleF(1, 1, Width - 3, Height - 3);
            if (r.Width <= 0 || r.Height <= 0)
                return;
            bool pressed = state == ButtonState.Pressed;
            Color face = Enabled ? buttonColor : ControlPaint.LightLight(buttonColor);
            using (LinearGradientBrush br = new LinearGradientBrush(r,
                pressed ? ControlPaint.Dark(face) : ControlPaint.Light(face),
                pressed ? ControlPaint.Light(face) : ControlPaint.Dark(face), 90F))
            using (Pen rim = new Pen(ControlPaint.Dark(face)))
            {
                if (style == ButtonStyle.Elliptical)
                {
                    g.FillEllipse(br, r);
                    g.DrawEllipse(rim, r);
                }
                else
                {
                    g.FillRectangle(br, r);
                    g.DrawRectangle(rim, r.X, r.Y, r.Width, r.Height);
                }
            }
            if (label.Length == 0)
                return;
            // The designers give large fonts (72 pt on 50x27 buttons), so the text is shrunk to fit.
            float size = Font.Size;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                Font font = Font;
                SizeF need = g.MeasureString(label, font);
                if (need.Width > r.Width || need.Height > r.Height)
                {
                    size = Math.Max(5F, size * Math.Min(r.Width / need.Width, r.Height / need.Height) * 0.9F);
                    font = new Font(Font.FontFamily, size, Font.Style);
                }
                using (SolidBrush fg = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    g.DrawString(label, font, fg, r, sf);
                if (!ReferenceEquals(font, Font))
                    font.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                repeatTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}

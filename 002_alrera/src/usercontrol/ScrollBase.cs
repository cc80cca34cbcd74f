/*
 * A UserControl base that draws its own thin scrollbars over content whose logical size is held in
 * _Height and _Width, and scrolls that content vertically with the mouse wheel, the arrow keys or
 * a thumb drag. The scroll position _VScroll is kept between 0 and _Height minus the client
 * height. OnPaint turns that position into a thumb offset and stores the thumb rectangle, which
 * WndProc then hit-tests for hover and drag. Bars are painted only while the mouse is over the
 * control, through showScroll set by the designer's enter and leave handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace alrera.usercontrol
{
    public partial class ScrollBase : UserControl
    {
        int hscrollLength = 0;
        int vscrollLength = 0;
        /// <summary>
        /// Set only in OnPaint when the vertical bar is drawn, so hit tests in WndProc miss until
        /// that first paint.
        /// </summary>
        Rectangle scrollRect;
        Point dragStartPoint;
        public int HscrollMinLength { get; set; } = 20;
        public int VscrollMinLength { get; set; } = 20;
        public int VScrollStep { get; set; } = 20;
        Pen scrollDefaultPen = new Pen(new SolidBrush(Color.FromArgb(100, Color.Black)), 3);
        Pen scrollPen = new Pen(new SolidBrush(Color.FromArgb(100, Color.Black)), 3);
        Pen scrollHoverPen = new Pen(new SolidBrush(Color.FromArgb(150, Color.Black)), 6);
        bool showScroll = false;

        bool isDragScoll = false;
        bool isHoverScroll = false;

        /// <summary>
        /// Content size; the constructor copies the control's own size, so nothing scrolls until a
        /// caller sets a larger value.
        /// </summary>
        public int _Height { get; set; }
        public int _Width { get; set; }
        public int OffsetV { get; set; }
        public int _HScroll { get; set; }
        public int _VScroll { get; set; }
        public ScrollBase()
        {
            InitializeComponent();

            _Height = this.Height;
            _Width = this.Width;
            this.MouseWheel += _MouseWheel;
            this.SizeChanged += SizeChangedEvent;
            scrollPen.StartCap = LineCap.Round;
            scrollPen.EndCap = LineCap.Round;
            // Leaving the control ends a drag, so a button released outside it cannot leave
            // dragging switched on.
            this.MouseLeave+= (object obj, EventArgs e) => { isDragScoll = false; };
            this.KeyUp += (object obj, KeyEventArgs e) =>
            {
                // Up passes a positive delta, which scrolls toward the top, just as a wheel turned
                // away from the user does.
                if(e.KeyCode == Keys.Up)
                {
                    VerticalScroll(1);
                } else if (e.KeyCode == Keys.Down)
                {
                    VerticalScroll(-1);
                }
            };
        }
        void _MouseWheel(object sender, MouseEventArgs e)
        {
            VerticalScroll(e.Delta);
        }
        /// <summary>
        /// Only the sign of delta matters, and each call moves one VScrollStep. With _Height 500,
        /// client height 200 and step 20, the range is 0..300, so a down step from 290 gives 310,
        /// which is clamped to 300.
        /// </summary>
        void VerticalScroll(int delta)
        {
            if(_Height > this.ClientSize.Height)
            {
                if(delta < 0)
                    _VScroll += VScrollStep;
                else
                    _VScroll -= VScrollStep;
                if (_VScroll < 0)
                    _VScroll = 0;
                if (_VScroll > _Height - this.ClientSize.Height)
                    _VScroll = _Height - this.ClientSize.Height;
                this.Invalidate();
            }
        }
        void SizeChangedEvent(object sender, EventArgs e)
        {
            // When the content fits, the position and the thumb offset are reset to the top.
            if(!(_Height > this.ClientSize.Height))
            {
                _VScroll = 0;
                OffsetV = 0;
            }
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            
            // Returns before drawing anything, so no scrollbar appears while the mouse is outside.
            if (!showScroll)
                return;
            if (_Height > this.ClientSize.Height)
            {                
                // The thumb length is proportional to the visible share: 200 / 500 * 200 = 80
                // pixels.
                vscrollLength = (int)(this.ClientSize.Height * 1.0f / _Height * this.ClientSize.Height);
                if (vscrollLength < VscrollMinLength)
                    vscrollLength = VscrollMinLength;
                // Maps the scroll range onto the free track: _VScroll 150 of 300 gives 150 / 300 *
                // (200 - 80) = 60.
                OffsetV = (int)(_VScroll * 1.0f / (_Height - this.ClientSize.Height) * (this.ClientSize.Height - vscrollLength));
                if (OffsetV > _Height - this.ClientSize.Height)
                    OffsetV = _Height - this.ClientSize.Height;
                // The line sits 2 px from the right edge, or 4 px while hovered, to fit the wider
                // hover pen.
                g.DrawLine(scrollPen
                    , new Point(this.ClientSize.Width - 2 * (isHoverScroll ? 2 : 1), OffsetV + 3)
                    , new Point(this.ClientSize.Width - 2 * (isHoverScroll ? 2 : 1), vscrollLength + OffsetV - 3));
                scrollRect = new Rectangle(
                    new Point(this.ClientSize.Width - 3 * (isHoverScroll ? 2 : 1), OffsetV + 3),
                    new Size(3 * (isHoverScroll ? 2 : 1), vscrollLength)
                    );
                
            }
            if (_Width > this.ClientSize.Width)
            {
                // The horizontal thumb is sized the same way but is always drawn from x = 0.
                hscrollLength = (int)(this.ClientSize.Width * 1.0f / _Width * this.ClientSize.Width);
                if (hscrollLength < HscrollMinLength)
                    hscrollLength = HscrollMinLength;
                g.DrawLine(scrollPen
                    , new Point(0, this.ClientSize.Height - 3)
                    , new Point(hscrollLength, this.ClientSize.Height - 3));
            }
        }
        protected override void WndProc(ref Message m)
        {

            // The cursor position is read from MousePosition rather than from the message
            // parameters.
            Point point = this.PointToClient(MousePosition);
            switch (m.Msg)
            {
                // Mouse move: hovering the thumb swaps in the thicker pen, and during a drag the
                // pen is kept.
                case 0x200:
                    if (scrollRect.Contains(point))
                    {

                        scrollPen = scrollHoverPen;
                        isHoverScroll = true;
                    }
                    else if (!isDragScoll)
                    {
                        scrollPen = scrollDefaultPen;
                        isHoverScroll = false;
                    }
                    
                    if (isDragScoll)
                    {
                        if (this.ClientSize.Height != 0) {
                            // The drag distance is scaled by _Height / client height in integer
                            // math, so a 10 px move with 500 / 200 adds 25.
                            _VScroll = _VScroll + (point.Y - dragStartPoint.Y) * _Height / this.ClientSize.Height;
                            if (_VScroll < 0)
                                _VScroll = 0;
                            if (_VScroll > _Height - this.ClientSize.Height)
                                _VScroll = _Height - this.ClientSize.Height;
                        }
                        dragStartPoint = point;
                        this.Invalidate();
                        // While dragging, moves are not passed to the base, so MouseMove handlers
                        // do not fire.
                        break;
                    }
                    else
                    {
                        this.Invalidate();
                    }
                    base.WndProc(ref m);
                    break;
                // A left press on the thumb starts a drag and is not passed on.
                case 0x201://left down
                    if (scrollRect.Contains(point))
                    {
                        isDragScoll = true;
                        dragStartPoint = point;
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                    break;
                // Ends a drag without passing the release on; otherwise the base handles it as
                // usual.
                case 0x202: //left up
                    if (isDragScoll)
                    {
                        isDragScoll = false;
                    }
                    else
                    {
                        base.WndProc(ref m);
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;

            }
        }
    }
}

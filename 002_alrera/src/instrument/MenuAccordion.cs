using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace alrera.instrument
{
    /// <summary>
    /// A caption row of a MenuAccordion and the rows under it.
    /// </summary>
    public class AcdItemTitle
    {
        public AcdItemTitle(string text)
        {
            Text = text ?? "";
        }

        public string Text { get; set; }
        public List<AcdItem> Items { get; } = new List<AcdItem>();
        public bool Expanded { get; set; } = true;
    }

    /// <summary>
    /// Console menu drawn with GDI+: each title is a caption row, its items follow as rows with
    /// Text on the left and SubText (the current choice) on the right. A click on a title folds
    /// or unfolds it; a click on an item selects it and raises AcdItemClick. Items may be added to
    /// a title after AddTitle; rows are laid out at paint and click time.
    /// </summary>
    public class MenuAccordion : UserControl
    {
        private const int TitleHeight = 30, ItemHeight = 30;
        private readonly List<AcdItemTitle> titles = new List<AcdItemTitle>();

        public event AcdItemClickEvent AcdItemClick;

        public MenuAccordion()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            BackColor = Color.White;
        }

        public void AddTitle(AcdItemTitle title)
        {
            titles.Add(title);
            Invalidate();
        }

        /// <summary>
        /// Rows in display order: a title with item null, then its items while it is unfolded.
        /// </summary>
        private IEnumerable<KeyValuePair<AcdItemTitle, AcdItem>> Rows()
        {
            foreach (AcdItemTitle t in titles)
            {
                yield return new KeyValuePair<AcdItemTitle, AcdItem>(t, null);
                if (t.Expanded)
                    foreach (AcdItem item in t.Items)
                        yield return new KeyValuePair<AcdItemTitle, AcdItem>(t, item);
            }
        }

        private KeyValuePair<AcdItemTitle, AcdItem>? RowAt(int y)
        {
            int top = AutoScrollPosition.Y;
            foreach (var row in Rows())
            {
                int h = row.Value == null ? TitleHeight : ItemHeight;
                if (y >= top && y < top + h)
                    return row;
                top += h;
            }
            return null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var row = RowAt(e.Y);
            if (row == null)
                return;
            if (row.Value.Value == null)
            {
                row.Value.Key.Expanded = !row.Value.Key.Expanded;
                Invalidate();
                return;
            }
            AcdItem item = row.Value.Value;
            foreach (var r in Rows())
                if (r.Value != null)
                    r.Value.State = AcdItemState.Normal;
            item.State = AcdItemState.Selected;
            Invalidate();
            AcdItemClick?.Invoke(item, e);
        }

        /// <summary>
        /// The second of two quick clicks is a click too.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnMouseClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var row = RowAt(e.Y);
            bool changed = false;
            foreach (var r in Rows())
            {
                if (r.Value == null || r.Value.State == AcdItemState.Selected)
                    continue;
                AcdItemState s = row != null && r.Value == row.Value.Value ? AcdItemState.Hover : AcdItemState.Normal;
                changed |= r.Value.State != s;
                r.Value.State = s;
            }
            if (changed)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = AutoScrollPosition.Y, w = ClientSize.Width;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (StringFormat left = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                foreach (var row in Rows())
                {
                    if (row.Value == null)
                    {
                        Rectangle r = new Rectangle(0, top, w, TitleHeight);
                        g.FillRectangle(Brushes.SteelBlue, r);
                        g.DrawString((row.Key.Expanded ? "▾ " : "▸ ") + row.Key.Text, bold, Brushes.White, new RectangleF(6, r.Y, w - 12, r.Height), left);
                        top += TitleHeight;
                        continue;
                    }
                    AcdItem item = row.Value;
                    Rectangle ir = new Rectangle(0, top, w, ItemHeight);
                    Brush back = item.State == AcdItemState.Selected ? Brushes.LightSteelBlue
                        : item.State == AcdItemState.Hover ? Brushes.AliceBlue : Brushes.White;
                    g.FillRectangle(back, ir);
                    g.DrawLine(Pens.Gainsboro, 0, ir.Bottom - 1, w, ir.Bottom - 1);
                    string text = (item.Text ?? "") + (item.SubAccourdion != null ? "  ›" : "");
                    g.DrawString(text, Font, Brushes.Black, new RectangleF(16, ir.Y, w / 2F, ir.Height), left);
                    if (!string.IsNullOrEmpty(item.SubText))
                        g.DrawString(item.SubText, Font, Brushes.DimGray, new RectangleF(w / 2F, ir.Y, w / 2F - 8, ir.Height), right);
                    top += ItemHeight;
                }
            }
            AutoScrollMinSize = new Size(0, top - AutoScrollPosition.Y);
        }
    }
}

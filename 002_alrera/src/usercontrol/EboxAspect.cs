using eboxcore.model;
using eboxdraw.component;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace alrera.usercontrol
{
    /// <summary>
    /// 实物图: the box as it stands for the circuit on the canvas. Each module a canvas component
    /// came from is a card at its position on the box, listing the components of the circuit on
    /// it; the instruments of the circuit are one more card. SaveProjectForm shows it beside the
    /// circuit snapshot.
    /// </summary>
    public class EboxAspect : UserControl
    {
        private const int CardWidth = 180, LineHeight = 20, Gap = 12;

        public EboxAspect()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            AutoScroll = true;
        }

        /// <summary>
        /// The canvas components (DrawCanvas.CmptList).
        /// </summary>
        public List<DrawCmpt> CmptList { get; set; } = new List<DrawCmpt>();

        /// <summary>
        /// One card per module position in order, then the instruments: title and component lines.
        /// </summary>
        private List<KeyValuePair<string, List<string>>> Cards()
        {
            List<KeyValuePair<string, List<string>>> cards = new List<KeyValuePair<string, List<string>>>();
            DrawCmpt[] list = (CmptList ?? new List<DrawCmpt>()).ToArray();
            foreach (var module in list.Where(c => c is DrawDevice && (c.Tag as CmptMt)?.Info != null)
                .GroupBy(c => (c.Tag as CmptMt).Info).OrderBy(m => m.Key.Pos))
            {
                cards.Add(new KeyValuePair<string, List<string>>(module.Key.Pos + ". " + module.Key.Module.ModuleName,
                    module.Select(c => (c.Name + " " + c.Value + c.Unit).Trim()).ToList()));
            }
            List<string> instruments = list.OfType<DrawInstrument>().Where(c => c.Instrument is Instrument)
                .Select(c => (c.Instrument as Instrument).Vender + " " + (c.Instrument as Instrument).Name).ToList();
            if (instruments.Count > 0)
                cards.Add(new KeyValuePair<string, List<string>>("仪器", instruments));
            return cards;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int columns = System.Math.Max(1, (ClientSize.Width - Gap) / (CardWidth + Gap));
            int x = Gap, y = Gap, rowHeight = 0, col = 0;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (var card in Cards())
                {
                    int h = LineHeight * (card.Value.Count + 1) + 8;
                    Rectangle r = new Rectangle(x, y, CardWidth, h);
                    g.FillRectangle(Brushes.Honeydew, r);
                    g.DrawRectangle(Pens.SeaGreen, r);
                    g.FillRectangle(Brushes.SeaGreen, x, y, CardWidth, LineHeight + 2);
                    g.DrawString(card.Key, bold, Brushes.White, x + 4, y + 3);
                    for (int i = 0; i < card.Value.Count; i++)
                        g.DrawString(card.Value[i], Font, Brushes.Black, x + 10, y + 6 + LineHeight * (i + 1));
                    rowHeight = System.Math.Max(rowHeight, h);
                    if (++col == columns)
                    {
                        col = 0;
                        x = Gap;
                        y += rowHeight + Gap;
                        rowHeight = 0;
                    }
                    else
                        x += CardWidth + Gap;
                }
            }
            AutoScrollMinSize = new Size(columns * (CardWidth + Gap) + Gap, y + rowHeight + Gap);
        }
    }
}

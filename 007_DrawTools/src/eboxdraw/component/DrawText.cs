using System.ComponentModel;
using System.Drawing;
using Ebox.Tool;

namespace eboxdraw.component
{
    /// <summary>
    /// Text in a box; the box is sized like a rectangle and the text is exported as a text record.
    /// </summary>
    class DrawText : DrawRec
    {
        [DisplayName("文字")]
        public string Note { get; set; } = "文字";

        [DisplayName("字体")]
        public string FontFamily { get; set; } = "Arial";

        [Browsable(false)]
        public override string Drawtype
        {
            get { return "Text"; }
        }

        public DrawText()
        {
        }

        public DrawText(PointF p) : base(p, 40 * Zoom, 20 * Zoom)
        {
        }

        public override void Draw(Graphics g)
        {
            RectangleF r = Normalized(rectangle);
            using (Font f = new Font(FontFamily, fSize * Zoom))
            using (Brush b = new SolidBrush(Stroke))
                g.DrawString(Note, f, b, r);
            if (Selected)
                using (Pen pen = new Pen(Color.Gray, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }

        protected override bool PointInEndPoint(PointF point)
        {
            hitPoint = new PointF(0, 0);
            return false;
        }

        public override object GetJsonStr(SizeF scale)
        {
            return GetBinStr(scale);
        }

        public override object GetBinStr(SizeF scale)
        {
            Elnoren.Draw.Text text = new Elnoren.Draw.Text();
            text.Location = Loc(scale);
            text.Note = Note;
            text.FontFamily = FontFamily;
            text.FontSize = fSize;
            text.Color = Html(Stroke);
            text.Roate = angle;
            return text;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace alrera
{
    /// <summary>
    /// Scope screen of the consoles, drawn with GDI+. The middle is the graph: a grid of
    /// m_SySlineNumX by m_SySlineNumY divisions and the bound (x, y) traces scaled to the
    /// f_setReXY range. The left band holds the Y scale texts and the channel/Math/FFT markers,
    /// the top band the title and the horizontal trigger marker, the right band the trigger level
    /// marker, the bottom band the X scale texts. Every marker and cursor position is a fraction
    /// 0..1 of the graph, measured from the left or from the top.
    /// </summary>
    public class UserForm : UserControl
    {
        private const int LeftBand = 64, RightBand = 18, BottomBand = 16;

        private class Trace
        {
            public List<float> X, Y;
            public Color Color;
            public int Width;
        }

        private readonly List<Trace> traces = new List<Trace>();
        private readonly List<string> scaleX = new List<string>();
        private readonly List<string> scaleY = new List<string>();

        // style
        public int m_titleSize = 12;
        public float m_titlePosition = 0.4f;
        public int m_iLineShowColorAlpha = 100;
        public Color m_titleColor = Color.Black, m_titleBorderColor = Color.White;
        public Color m_backColorL = Color.White, m_backColorH = Color.FromArgb(200, 200, 200);
        public Color m_coordinateLineColor = Color.Black, m_coordinateStringColor = Color.Black, m_coordinateStringTitleColor = Color.Black;
        public Color m_iLineShowColor = Color.White, m_GraphBackColor = Color.Black;
        public Color m_ControlItemBackColor, m_ControlButtonBackColor, m_ControlButtonForeColorL, m_ControlButtonForeColorH;
        public Color m_DirectionBackColor, m_DirectionForeColor, m_BigXYBackColor, m_BigXYButtonBackColor, m_BigXYButtonForeColor;

        // grid and value range
        public float m_SySlineNumX = 10, m_SySlineNumY = 8;
        public float m_fXBeginSYS = 0, m_fXEndSYS = 1, m_fYBeginSYS = 0, m_fYEndSYS = 1;
        public string m_SySnameX = "", m_SySnameY = "", m_SyStitle = "";

        // markers
        public float m_SySCH1LableDispPosition = 0.2f, m_SySCH2LableDispPosition = 0.4f, m_SySCH3LableDispPosition = 0.6f, m_SySCH4LableDispPosition = 0.8f;
        public float m_SySMathLableDispPosition = 0.5f, m_SySFFTTLableDispPosition = 0.5f;
        public float m_SySHorTrigLablePosition = 0.5f, m_SySVerLableDispPosition = 0.5f, m_SySTrigLinePosition = 0.5f;
        public bool m_SySisDispCH1Lable, m_SySisDispCH2Lable, m_SySisDispCH3Lable, m_SySisDispCH4Lable;
        public bool m_SySisDispMathLable, m_SySisDispFFTLable, m_SySisDispHorTrigLable, m_SySisDispVerTrigLable, m_SySisDispVerTrigLine;
        public Color m_SySisCH1LableColor = Color.Yellow, m_SySisCH2LableColor = Color.DeepSkyBlue, m_SySisCH3LableColor = Color.Violet, m_SySisCH4LableColor = Color.DodgerBlue;
        public Color m_SySisMathLableColor = Color.MediumPurple, m_SySisFFTLableColor = Color.MediumPurple;
        public Color m_SySisHorTrigLableColor = Color.Orange, m_SySisVerTrigLableColor = Color.Orange;
        public string m_SySnameCH1Lable = "CH1", m_SySnameCH2Lable = "CH2", m_SySnameCH3Lable = "CH3", m_SySnameCH4Lable = "CH4";
        public string m_SySnameMathLable = "Math", m_SySnameFFTLable = "FFT", m_SySnameTrigLable = "T", m_SySnameVerTrigLable = "T";

        // cursors
        public float m_SySCursorAXPosition = 0.3f, m_SySCursorBXPosition = 0.7f, m_SySCursorAYPosition = 0.3f, m_SySCursorBYPosition = 0.7f;
        public bool m_SySisDispCursorAXLine, m_SySisDispCursorBXLine, m_SySisDispCursorAYLine, m_SySisDispCursorBYLine;

        public UserForm()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Each set adds one X scale text: text i stands (8 - i) divisions right of the grid's centre.</summary>
        public string m_SySscaleX { set { scaleX.Add(value); } }
        /// <summary>Any set empties the X scale texts.</summary>
        public string m_SySscaleX_Clear { set { scaleX.Clear(); } }
        /// <summary>Each set adds one Y scale text: text i stands (5 - i) divisions above the grid's centre.</summary>
        public string m_SySscaleY { set { scaleY.Add(value); } }
        public string m_SySscaleY_Clear { set { scaleY.Clear(); } }

        public void f_setReXY(double xmin, double xmax, double ymin, double ymax)
        {
            m_fXBeginSYS = (float)xmin;
            m_fXEndSYS = (float)xmax;
            m_fYBeginSYS = (float)ymin;
            m_fYEndSYS = (float)ymax;
        }

        public void f_ClearAllPix()
        {
            traces.Clear();
        }

        /// <summary>
        /// Binds the lists themselves, not a copy: later Add/Clear on them shows at the next refresh.
        /// This one replaces every trace bound before.
        /// </summary>
        public void f_LoadOnePix(ref List<float> x, ref List<float> y, Color color, int width)
        {
            traces.Clear();
            f_AddPix(ref x, ref y, color, width);
        }

        public void f_AddPix(ref List<float> x, ref List<float> y, Color color, int width)
        {
            traces.Add(new Trace { X = x, Y = y, Color = color, Width = Math.Max(1, width) });
        }

        /// <summary>The graph and its scale texts: the consoles refresh the graph after handing new scale texts.</summary>
        public void f_Graph_Refresh() { Invalidate(); }
        public void f_Left_Refresh() { Invalidate(new Rectangle(0, 0, LeftBand, Height)); }
        public void f_Right_Refresh() { Invalidate(new Rectangle(Width - RightBand, 0, RightBand, Height)); }
        public void f_Top_Refresh() { Invalidate(new Rectangle(0, 0, Width, TopBand())); }

        private int TopBand()
        {
            return Math.Max(16, m_titleSize + 8);
        }

        private Rectangle GraphRect()
        {
            int top = TopBand();
            return new Rectangle(LeftBand, top, Math.Max(1, Width - LeftBand - RightBand), Math.Max(1, Height - top - BottomBand));
        }

        private static PointF Map(RectangleF g, float x, float y, float x0, float x1, float y0, float y1)
        {
            float fx = x1 != x0 ? (x - x0) / (x1 - x0) : 0;
            float fy = y1 != y0 ? (y - y0) / (y1 - y0) : 0;
            return new PointF(g.Left + fx * g.Width, g.Bottom - fy * g.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (Width < 2 || Height < 2)
                return;
            Rectangle gr = GraphRect();
            using (LinearGradientBrush back = new LinearGradientBrush(ClientRectangle, m_backColorL, m_backColorH, 90F))
                g.FillRectangle(back, ClientRectangle);
            using (SolidBrush gb = new SolidBrush(m_GraphBackColor))
                g.FillRectangle(gb, gr);

            // grid
            using (Pen grid = new Pen(Color.FromArgb(Math.Max(0, Math.Min(255, m_iLineShowColorAlpha)), m_iLineShowColor)) { DashStyle = DashStyle.Dot })
            {
                for (int i = 1; i < m_SySlineNumX; i++)
                {
                    float x = gr.Left + gr.Width * i / m_SySlineNumX;
                    g.DrawLine(grid, x, gr.Top, x, gr.Bottom);
                }
                for (int i = 1; i < m_SySlineNumY; i++)
                {
                    float y = gr.Top + gr.Height * i / m_SySlineNumY;
                    g.DrawLine(grid, gr.Left, y, gr.Right, y);
                }
            }
            using (Pen border = new Pen(m_coordinateLineColor))
                g.DrawRectangle(border, gr.X - 1, gr.Y - 1, gr.Width + 1, gr.Height + 1);

            using (Font small = new Font(Font.FontFamily, 8F, GraphicsUnit.Pixel))
            using (SolidBrush text = new SolidBrush(m_coordinateStringColor))
            {
                DrawScale(g, small, text, gr);
                if (!string.IsNullOrEmpty(m_SyStitle))
                    using (Font tf = new Font(Font.FontFamily, Math.Max(6, m_titleSize), GraphicsUnit.Pixel))
                    using (SolidBrush tb = new SolidBrush(m_titleColor))
                        g.DrawString(m_SyStitle, tf, tb, Width * m_titlePosition, 2);

                if (m_SySisDispCH1Lable) LeftMarker(g, small, gr, m_SySCH1LableDispPosition, m_SySnameCH1Lable, m_SySisCH1LableColor);
                if (m_SySisDispCH2Lable) LeftMarker(g, small, gr, m_SySCH2LableDispPosition, m_SySnameCH2Lable, m_SySisCH2LableColor);
                if (m_SySisDispCH3Lable) LeftMarker(g, small, gr, m_SySCH3LableDispPosition, m_SySnameCH3Lable, m_SySisCH3LableColor);
                if (m_SySisDispCH4Lable) LeftMarker(g, small, gr, m_SySCH4LableDispPosition, m_SySnameCH4Lable, m_SySisCH4LableColor);
                if (m_SySisDispMathLable) LeftMarker(g, small, gr, m_SySMathLableDispPosition, m_SySnameMathLable, m_SySisMathLableColor);
                if (m_SySisDispFFTLable) LeftMarker(g, small, gr, m_SySFFTTLableDispPosition, m_SySnameFFTLable, m_SySisFFTLableColor);

                if (m_SySisDispHorTrigLable)
                {
                    float x = gr.Left + Clamp(m_SySHorTrigLablePosition) * gr.Width;
                    int b = gr.Top - 1;
                    using (SolidBrush mb = new SolidBrush(m_SySisHorTrigLableColor))
                        g.FillPolygon(mb, new[] { new PointF(x - 6, b - 12), new PointF(x + 6, b - 12), new PointF(x + 6, b - 5), new PointF(x, b), new PointF(x - 6, b - 5) });
                    g.DrawString(m_SySnameTrigLable, small, Brushes.Black, x - 4, b - 12);
                }
                if (m_SySisDispVerTrigLable)
                {
                    float y = gr.Top + Clamp(m_SySVerLableDispPosition) * gr.Height;
                    int l = gr.Right + 1;
                    using (SolidBrush mb = new SolidBrush(m_SySisVerTrigLableColor))
                        g.FillPolygon(mb, new[] { new PointF(l, y), new PointF(l + 5, y - 6), new PointF(l + 16, y - 6), new PointF(l + 16, y + 6), new PointF(l + 5, y + 6) });
                    g.DrawString(m_SySnameVerTrigLable, small, Brushes.Black, l + 6, y - 5);
                }
            }

            // traces, trigger line and cursors stay inside the graph
            GraphicsState saved = g.Save();
            g.SetClip(gr);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Trace t in traces)
            {
                int n = Math.Min(t.X.Count, t.Y.Count);
                if (n == 0)
                    continue;
                PointF[] pts = new PointF[n];
                for (int i = 0; i < n; i++)
                    pts[i] = Map(gr, t.X[i], t.Y[i], m_fXBeginSYS, m_fXEndSYS, m_fYBeginSYS, m_fYEndSYS);
                using (Pen p = new Pen(t.Color, t.Width))
                {
                    if (n == 1)
                        g.DrawRectangle(p, pts[0].X, pts[0].Y, 1, 1);
                    else
                        g.DrawLines(p, pts);
                }
            }
            if (m_SySisDispVerTrigLine)
                using (Pen p = new Pen(m_SySisVerTrigLableColor) { DashStyle = DashStyle.Dash })
                    HLine(g, p, gr, m_SySTrigLinePosition);
            using (Pen p = new Pen(Color.White) { DashStyle = DashStyle.Dash })
            {
                if (m_SySisDispCursorAXLine) VLine(g, p, gr, m_SySCursorAXPosition);
                if (m_SySisDispCursorBXLine) VLine(g, p, gr, m_SySCursorBXPosition);
                if (m_SySisDispCursorAYLine) HLine(g, p, gr, m_SySCursorAYPosition);
                if (m_SySisDispCursorBYLine) HLine(g, p, gr, m_SySCursorBYPosition);
            }
            g.Restore(saved);
        }

        /// <summary>
        /// The consoles build the scale texts by division from the centre: time text i is (8 - i) divisions
        /// times the scale, less the position, and voltage text i is (5 - i) divisions times the volts per
        /// division. Each stands at its own division, time rising to the right and voltage upwards; the texts
        /// beyond the grid are left out.
        /// </summary>
        private void DrawScale(Graphics g, Font f, Brush b, Rectangle gr)
        {
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                for (int i = 0; i < scaleY.Count; i++)
                {
                    float div = 5 - i;
                    if (Math.Abs(div) > m_SySlineNumY / 2)
                        continue;
                    float y = gr.Top + gr.Height * (0.5f - div / m_SySlineNumY);
                    g.DrawString(scaleY[i], f, b, new RectangleF(0, y - 6, LeftBand - 30, 12), right);
                }
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                for (int i = 0; i < scaleX.Count; i++)
                {
                    float div = 8 - i;
                    if (Math.Abs(div) > m_SySlineNumX / 2)
                        continue;
                    float x = gr.Left + gr.Width * (0.5f + div / m_SySlineNumX);
                    g.DrawString(scaleX[i], f, b, new RectangleF(x - 30, gr.Bottom + 2, 60, BottomBand - 2), center);
                }
        }

        private static void LeftMarker(Graphics g, Font f, Rectangle gr, float pos, string name, Color c)
        {
            float y = gr.Top + Clamp(pos) * gr.Height;
            float r = gr.Left - 1;
            using (SolidBrush mb = new SolidBrush(c))
                g.FillPolygon(mb, new[] { new PointF(r - 28, y - 6), new PointF(r - 6, y - 6), new PointF(r, y), new PointF(r - 6, y + 6), new PointF(r - 28, y + 6) });
            g.DrawString(name, f, Brushes.Black, r - 28, y - 5);
        }

        private static void VLine(Graphics g, Pen p, Rectangle gr, float pos)
        {
            float x = gr.Left + Clamp(pos) * gr.Width;
            g.DrawLine(p, x, gr.Top, x, gr.Bottom);
        }

        private static void HLine(Graphics g, Pen p, Rectangle gr, float pos)
        {
            float y = gr.Top + Clamp(pos) * gr.Height;
            g.DrawLine(p, gr.Left, y, gr.Right, y);
        }

        private static float Clamp(float v)
        {
            return v < 0 ? 0 : v > 1 ? 1 : v;
        }
    }
}

/*
 * Windows Forms console for a two-channel signal generator. Each action becomes a comma-separated
 * text command, for example "DG_WAVE,SOUR1,SIN", which GetCmdObject packs with the factory,
 * session and description strings into a serialized map and which is then sent as a TCPMessage
 * through MessageContext. Setters only send; queries attach a Response handler that splits
 * semicolon-separated reply entries, stores values in TekAFGPageState and updates controls through
 * Invoke. Loading resets the instrument, and showing the form or changing tabs re-reads the
 * visible channel. An on-screen keypad edits one selected parameter box, which its unit key
 * validates and sends, and waveform previews are painted onto picture boxes.
 */
using alrera.protocol;
using eboxcore.model;
using static eboxcore.model.DM;
using eboxcore.util;
using eboxsocket.tcp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alrera
{
    /// <summary>
    /// TekAFG1022控制台.
    /// </summary>
    public class TekAFG1022 : Form
    {
        /// <summary>
        /// Channel colors: CH1 yellow and CH2 aqua match the ForeColor the designer gives
        /// CH1GroupBox and CH2GroupBox, and UI_DefaultColor marks an output that is off.
        /// RefreshChxControlState and the output click handlers paint Out1State/Out2State with
        /// these, and the wave-button handlers draw previews in the channel color.
        /// </summary>
        private static Color UI_CH1Color = Color.Yellow;
        private static Color UI_CH2Color = Color.Aqua;
        private static Color UI_DefaultColor = SystemColors.Control;

        /// <summary>
        /// InitializeComponent runs first so every control exists before the Load handler fills
        /// UI_ParaTextBox. session and describe are kept because GetCmdObject copies them into the
        /// Address and Describe entries of every packet, and no command is built before Load.
        /// </summary>
        public TekAFG1022(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
        }

        private string session;
        private string describe;

        /// <summary>
        /// Sent unchanged as the Factory entry of every command packet built by GetCmdObject.
        /// </summary>
        string factory = "Tek";

        /// <summary>
        /// The eight keypad-editable parameter boxes, filled in TekAFG1022_Load: indexes 0–3 are
        /// CH1 frequency, phase, amplitude and offset, and 4–7 are the same for CH2.
        /// BothParaTextBoxSelectClick walks all eight to reset their colors, so every slot must be
        /// filled before any box can be clicked.
        /// </summary>
        private TextBox[] UI_ParaTextBox = new TextBox[8];
        /// <summary>
        /// Lock object taken by updateWaveButtonUIColor around its reset-and-highlight of the six
        /// wave buttons.
        /// </summary>
        private object ch1 = new object();
        private object ch2 = new object();
        private object pulse = new object();

        /// <summary>
        /// Runs before the form is first shown. It sends DG_DEFAULT, then sets both outputs to high
        /// impedance so they agree with the "High Z" text the designer puts in CH1ImpText and
        /// CH2ImpText. Each SetDGProperty call only sends and returns, so the three commands go out
        /// in this order without waiting for replies. The Click wiring below is the only place the
        /// parameter boxes are tied to BothParaTextBoxSelectClick; the designer code does not hook
        /// them.
        /// </summary>
        private void TekAFG1022_Load(object sender, EventArgs e)
        {
            SetDGProperty("DG_DEFAULT");
            //初始化为高阻状态
            SetDGProperty("DG_CHX_IMP", "OUT1", "INFinity");
            SetDGProperty("DG_CHX_IMP", "OUT2", "INFinity");
            //数字键盘
            UI_ParaTextBox[0] = CH1FreqText;
            UI_ParaTextBox[1] = CH1PhaseText;
            UI_ParaTextBox[2] = CH1AmplText;
            UI_ParaTextBox[3] = CH1OffsetText;
            UI_ParaTextBox[4] = CH2FreqText;
            UI_ParaTextBox[5] = CH2PhaseText;
            UI_ParaTextBox[6] = CH2AmplText;
            UI_ParaTextBox[7] = CH2OffsetText;
            for (int i = 0; i < UI_ParaTextBox.Count(); i++)
            {
                UI_ParaTextBox[i].Click += new EventHandler(BothParaTextBoxSelectClick);
            }
        }

        /// <summary>
        /// Shown handler: stores the selected tab as the current page (0 for the CH1 tab, 1 for
        /// CH2) before calling InitUserSetting, because that method reads the page number to decide
        /// which channel to query.
        /// </summary>
        private void EvdeniaMFG2230_Shown(object sender, EventArgs e)
        {
            TekAFGPageState.MCurrPageNum = Display_tabControl.SelectedIndex;
            //根据仪器会话实际回读仪表参数并更新到UI
            InitUserSetting();
        }

        /// <summary>
        /// Runs on a background task, so building and sending the requests does not block the UI
        /// thread. Each Get* call returns as soon as its request is sent; the values arrive later
        /// in the Response handlers, which write TekAFGPageState and update the boxes. Page numbers
        /// other than 0 and 1 query nothing. Replies to DG_GET_SQUare and DG_GET_RAMP have no case
        /// in GetDGProperty's switch, so they reach the default branch and change nothing on
        /// screen.
        /// </summary>
        private void InitUserSetting()
        {
            Task.Factory.StartNew(() =>
            {
                if (TekAFGPageState.MCurrPageNum == 0)
                {
                    GetChxState("OUT1");
                    GetSignalShape("SOUR1");
                    GetDGProperty("DG_GET_FREQ", "SOUR1");
                    GetDGProperty("DG_GET_PHASe", "SOUR1");
                    GetDGProperty("DG_GET_VOLTage", "SOUR1");
                    GetDGProperty("DG_GET_OFFSet", "SOUR1");
                    GetDGProperty("DG_GET_SQUare", "SOUR1");
                    GetDGProperty("DG_GET_RAMP", "SOUR1");
                }
                if (TekAFGPageState.MCurrPageNum == 1)
                {
                    GetChxState("OUT2");
                    GetSignalShape("SOUR2");
                    GetDGProperty("DG_GET_FREQ", "SOUR2");
                    GetDGProperty("DG_GET_PHASe", "SOUR2");
                    GetDGProperty("DG_GET_VOLTage", "SOUR2");
                    GetDGProperty("DG_GET_OFFSet", "SOUR2");
                    GetDGProperty("DG_GET_SQUare", "SOUR2");
                    GetDGProperty("DG_GET_RAMP", "SOUR2");
                }
            });
        }
        /// <summary>
        /// Called from GetSignalShape's response handler after a wave type is stored. The task
        /// returns to the UI thread with Invoke, re-enables all six wave buttons and repaints their
        /// highlight and the preview for the channel of the current page. The channel that is
        /// repainted is chosen by MCurrPageNum, not by which channel's reply triggered the call.
        /// </summary>
        private void InitPageUIState()
        {
            Task.Factory.StartNew(() =>
            {
                switch (TekAFGPageState.MCurrPageNum)
                {
                    case 0:
                        {
                            this.Invoke(new Action(() =>
                            {
                                SineButton.Enabled = true;
                                SquareButton.Enabled = true;
                                RampButton.Enabled = true;
                                PulseButton.Enabled = true;
                                ArbButton.Enabled = true;
                                NoiseButton.Enabled = true;
                                retTypeUpdateCH1WaveButtonUIColor();
                            }));
                        }
                        break;
                    case 1:
                        {
                            this.Invoke(new Action(() =>
                            {
                                SineButton.Enabled = true;
                                SquareButton.Enabled = true;
                                RampButton.Enabled = true;
                                PulseButton.Enabled = true;
                                ArbButton.Enabled = true;
                                NoiseButton.Enabled = true;
                                retTypeUpdateCH2WaveButtonUIColor();
                            }));
                        }
                        break;
                }
            });
        }

        #region 文本框选中
        //多通道参数文本框
        private void BothParaTextBoxSelectClick(object sender, EventArgs args)
        {
            // Selecting a box: all eight boxes go back to the control color so at most one stays
            // highlighted, then every unit key except Unit6 (Clear) is disabled; the switch below
            // re-enables only the units that fit the chosen parameter.
            for (int i = 0; i < UI_ParaTextBox.Count(); i++)
            {
                UI_ParaTextBox[i].BackColor = SystemColors.Control;
            }

            Unit1.Enabled = false;
            Unit2.Enabled = false;
            Unit3.Enabled = false;
            Unit4.Enabled = false;
            Unit5.Enabled = false;
            Unit7.Enabled = false;
            Unit8.Enabled = false;

            // The clicked box is highlighted, emptied and put in edit mode: the Num keys append
            // only while MCurrSelectTextBoxIsUpdata is true, and each unit key turns it off after
            // committing or rejecting the entry. The channel comes from the control name, so a box
            // whose name holds neither CH1 nor CH2 keeps whatever channel was stored before.
            TextBox CurrTextBox = (TextBox)sender;
            CurrTextBox.BackColor = Color.DodgerBlue;
            CurrTextBox.Text = "";

            TekAFGPageState.MCurrSelectTextBox = CurrTextBox;
            TekAFGPageState.MCurrSelectTextBoxIsUpdata = true;
            if (CurrTextBox.Name.ToUpper().Contains("CH1"))
            {
                TekAFGPageState.MCurrSelectTextBoxChan = "1";
            }
            else if (CurrTextBox.Name.ToUpper().Contains("CH2"))
            {
                TekAFGPageState.MCurrSelectTextBoxChan = "2";
            }
            // Stripping the channel and the "Text"/"Single" pieces leaves the parameter kind, e.g.
            // "CH2PhaseText" becomes "Phase". Frequency enables Hz, kHz and S (Unit1–3), phase
            // enables % and ° (Unit7, Unit8), amplitude enables Vpp (Unit4) and offset enables V
            // (Unit5). Any other name leaves all of those disabled.
            switch (CurrTextBox.Name.Replace("CH1", "").Replace("CH2", "").Replace("Text", "").Replace("Single", ""))
            {
                case "Freq":
                    {
                        TekAFGPageState.MCurrSelectTextBoxUnit = "HzS";

                        Unit1.Enabled = true;
                        Unit2.Enabled = true;
                        Unit3.Enabled = true;
                    }
                    break;
                case "Phase":
                    {
                        TekAFGPageState.MCurrSelectTextBoxUnit = "°%";

                        Unit7.Enabled = true;
                        Unit8.Enabled = true;
                    }
                    break;
                case "Ampl":
                    {
                        TekAFGPageState.MCurrSelectTextBoxUnit = "Vpp";

                        Unit4.Enabled = true;
                    }
                    break;
                case "Offset":
                    {
                        TekAFGPageState.MCurrSelectTextBoxUnit = "V";

                        Unit5.Enabled = true;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 波形显示图
        /// <summary>
        /// Clears the box, then draws a preview for a wave type. A type matches a shape when,
        /// upper-cased, it equals the shape name or is contained in it, so "SQU" selects SQUARE and
        /// "PULS" selects PULSE. The first match in the order sine, square, pulse, arb, ramp, noise
        /// wins, and a type that matches none leaves only the cleared background. Drawing goes
        /// straight to the control surface through CreateGraphics, so it is not kept when the
        /// control repaints itself.
        /// </summary>
        private void drawWave(PictureBox pb, string wavetype, Color color,double para)
        {
            Graphics g = pb.CreateGraphics();
            clearWave(pb, g);
            if (wavetype.ToUpper().Equals("SINE") || "SINE".Contains(wavetype.ToUpper()))
            {
                drawSine(pb, g, color,para);
            }
            else if (wavetype.ToUpper().Equals("SQUARE") || "SQUARE".Contains(wavetype.ToUpper()))
            {
                drawSquare(pb, g, color,para);
            }
            else if (wavetype.ToUpper().Equals("PULSE") || "PULSE".Contains(wavetype.ToUpper()))
            {
                drawPulse(pb, g, color,para);
            }
            else if (wavetype.ToUpper().Equals("ARB") || "ARB".Contains(wavetype.ToUpper()))
            {
                drawArb(pb, g, color,para);
            }
            else if (wavetype.ToUpper().Equals("RAMP") || "RAMP".Contains(wavetype.ToUpper()))
            {
                drawRamp(pb, g, color,para);
            }
            else if (wavetype.ToUpper().Equals("NOISE") || "NOISE".Contains(wavetype.ToUpper()))
            {
                drawNoise(pb, g, color,para);
            }
        }
        //画底图
        private void clearWave(PictureBox pb, Graphics g)
        {
            // Background for every preview: black fill, a white vertical axis along the left edge
            // at x = 0 and a white horizontal line at mid-height, e.g. y = 57 for the
            // 115-pixel-high preview boxes set in InitializeComponent.
            g.Clear(Color.Black);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            int x11 = 0;
            int y11 = 0;
            int x22 = x11;
            int y22 = h;
            g.DrawLine(new Pen(Color.White,1.0f), new Point(x11, y11), new Point(x22, y22));
            x11 = 0;
            y11 = h / 2;
            x22 = w;
            y22 = y11;
            g.DrawLine(new Pen(Color.White, 1.0f), new Point(x11, y11), new Point(x22, y22));
        }
        //画正弦波
        private void drawSine(PictureBox pb, Graphics g, Color color,double para)
        {
            // Builds one point per pixel column but places them xtotal pixels apart, advancing a
            // quarter period per point. For a 167×115 box, ytotal = 51 and xtotal = 41, so i =
            // 0..4 give (0,57), (41,6), (82,57), (123,108), (164,57): one full cycle across the
            // box, with later points lying past the right edge. DrawCurve with tension 0.5 smooths
            // the corners between these samples.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            Point[] points = new Point[w];
            int ytotal = h / 2 - 6;
            int xtotal = w / 4;
            for (int i = 0; i < w; i++)
            {
                points[i] = new Point(i * xtotal, h / 2 - Convert.ToInt32(ytotal * Math.Sin(Math.PI / 2 * i)));
            }
            g.DrawCurve(new Pen(color,2.0f), points,0.5f);
        }
        //画方波
        private void drawSquare(PictureBox pb, Graphics g, Color color,double para)
        {
            // One point per column: columns 0 through ld/2 sit at the top (y = 0) and the rest at
            // y = h − 6, so DrawLines gives one high half, a vertical edge and one low half. For
            // width 167 and height 115, the edge falls between x = 83 and x = 84 and the low level
            // is y = 109.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            int ytotal = h - 6;
            int xtotal = w / 2;
            int ld = w;
            Point[] points = new Point[ld];
            for (int i = 0; i < ld; i++)
            {
                if (i <= ld / 2)
                {
                    points[i] = new Point(i, 0);
                }
                else
                {
                    points[i] = new Point(i, ytotal);
                }
            }
            g.DrawLines(new Pen(color, 2.0f), points);
        }
        //画脉冲波
        private void drawPulse(PictureBox pb, Graphics g, Color color,double para)
        {
            // para is clamped to 0–100 and sets how much of the width is high. The first three
            // points sit at the bottom to draw a rising edge; after that, a column is high while i
            // ≤ ld − ld·(100 − para)/100. For width 167 and para 50 that limit is 83.5, so columns
            // 3–83 are high and 84–166 are low. With para 0 every column from 3 on is low; with
            // para 100 all of them are high.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            int ytotal = h - 6;
            int xtotal = w / 2;
            int ld = w;
            Point[] points = new Point[ld];
            if (para >= 100) para = 100;
            if (para <= 0) para = 0;
            for (int i = 0; i < 3; i++)
            {
                points[i] = new Point(i, ytotal);
            }
            for (int i = 3; i < ld; i++)
            {
                if (i <= ld - ld * (100 - para) / 100)
                {
                    points[i] = new Point(i, 0);
                }
                else
                {
                    points[i] = new Point(i, ytotal);
                }
            }
            g.DrawLines(new Pen(color, 2.0f), points);
        }
        //画任意波
        private void drawArb(PictureBox pb, Graphics g, Color color,double para)
        {
            // Uses the same quarter-period stepping as drawSine, but with xtotal = w/2 and the
            // full h − 6 as amplitude, measured from the top edge instead of the centre. For a
            // 167×115 box the first points are (0,0), (83,109), (166,0), after which the x values
            // run beyond the box.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            Point[] points = new Point[w];
            int ytotal = h - 6;
            int xtotal = w / 2;
            for (int i = 0; i < w; i++)
            {
                points[i] = new Point(i * xtotal, Convert.ToInt32(ytotal * Math.Sin(Math.PI / 2 * i)));
            }
            g.DrawCurve(new Pen(color, 2.0f), points,0.5f);
        }
        //画三角波
        private void drawRamp(PictureBox pb, Graphics g, Color color,double para)
        {
            // Draws a triangle around the centre line ytotal = (h − 6)/2 across 2·halfXtotal
            // columns in four straight segments: centre to top over tempDateLenght columns, top
            // back to centre over the rest of the first half, centre to bottom over halfXtotal −
            // tempDateLenght columns, and bottom back to centre over the last tempDateLenght
            // columns. para, clamped to 0–100, is the percentage of halfXtotal given to the first
            // and last segments.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            int ld = w;
            int ytotal = (h - 6) / 2;
            int halfXtotal = w / 2;
            Point[] points = new Point[ld - 1];
            if (para >= 100) para = 100;
            if (para <= 0) para = 0;
            // Worked example for a 167×115 box and para 50: halfXtotal = 83, ytotal = 54 and
            // tempDateLenght = (int)41.5 = 41, with a slope of 5400/4150 ≈ 1.30 pixels per column.
            // y then goes 54 → 2 over columns 0–40, 0 → 53 over 41–82, 54 → 107 over 83–124 and
            // 108 → 56 over 125–165.
            int tempDateLenght = (int)(para * 1.0 / 100 * halfXtotal);
            // At para 0 or 100, the segments whose divisor would be zero have no iterations. para
            // 0 gives tempDateLenght 0, which empties the first and last loops; para 100 gives
            // tempDateLenght = halfXtotal, which empties the two middle ones.
            for (int i = 0; i < tempDateLenght; i++)
            {
                points[i] = new Point(i, ytotal - Convert.ToInt32(Math.Abs(i * 100.0 * ytotal / (para * halfXtotal))));
            }
            for (int i = tempDateLenght; i < halfXtotal; i++)
            {
                points[i] = new Point(i, Convert.ToInt32(Math.Abs((i - tempDateLenght) * 100.0 * ytotal / ((100 - para) * halfXtotal))));
            }
            for (int i = halfXtotal; i < 2 * halfXtotal - tempDateLenght; i++)
            {
                points[i] = new Point(i, ytotal + Convert.ToInt32(Math.Abs((i - halfXtotal) * 100.0 * ytotal / ((100 - para) * halfXtotal))));
            }
            for (int i = 2 * halfXtotal - tempDateLenght; i < 2 * halfXtotal; i++)
            {
                points[i] = new Point(i, ytotal * 2 - Convert.ToInt32(Math.Abs((i - (2 * halfXtotal - tempDateLenght)) * 100.0 * ytotal / (para * halfXtotal))));
            }
            g.DrawLines(new Pen(color, 2.0f), points);
        }
        //画噪声波
        private void drawNoise(PictureBox pb, Graphics g, Color color,double para)
        {
            // Gives each column a random height in [0, h − 6). xtotal = w/100, which is 1 for
            // boxes 100–199 pixels wide such as the 167-pixel previews, so x = i. A new Random is
            // created per call, so every redraw shows a different trace.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = pb.Width;
            int h = pb.Height;
            int ld = w;
            Point[] points = new Point[ld];
            int ytotal = h - 6;
            int xtotal = w / 100;
            Random ry = new Random();
            for (int i = 0; i < ld; i++)
            {
                points[i] = new Point(i * xtotal, Convert.ToInt32(ry.Next(0, ytotal)));
            }
            g.DrawLines(new Pen(color, 2.0f), points);
        }
        #endregion

        #region 超级Lable及文本框
        #region CH1
        /// <summary>
        /// Sends a preview to the CH1 or CH2 picture box. These wrappers draw at once and touch the
        /// control without Invoke, so callers must already be on the UI thread, as the Invoke
        /// blocks in InitPageUIState and the click handlers are.
        /// </summary>
        private void SetCH1DispWave(string type, Color color,double para)
        {
            drawWave(CH1PictureBox, type, color, para);
        }
        private void SetCH2DispWave(string type, Color color, double para)
        {
            drawWave(CH2PictureBox, type, color, para); 
        }
        /// <summary>
        /// 超级Lable及文本框函数部分===CH1部分CH2部分波形Lable
        /// </summary>
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1FreqLabel(string lable)
        {
            // Plain caption setters. Like the text-box setters further down, they write the
            // control directly without Invoke, so they are only for callers already on the UI
            // thread.
            CH1FreqLabel.Text = lable;
        }
        private void SetCH2FreqLabel(string lable)
        {
            CH2FreqLabel.Text = lable;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1PhaseLabel(string lable)
        {
            CH1PhaseLabel.Text = lable;
        }
        private void SetCH2PhaseLabel(string lable)
        {
            CH2PhaseLabel.Text = lable;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1AmplLabel(string lable)
        {
            CH1AmplLabel.Text = lable;
        }
        private void SetCH2AmplLabel(string lable)
        {
            CH2AmplLabel.Text = lable;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1OffsetLabel(string lable)
        {
            CH1OffsetLabel.Text = lable;
        }
        private void SetCH2OffsetLabel(string lable)
        {
            CH2OffsetLabel.Text = lable;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1HightLabel(string lable)
        {
            // The High setters reuse the amplitude caption, and the Low setters below reuse the
            // offset caption, so a high/low pair shares the two labels that otherwise name
            // amplitude and offset.
            CH1AmplLabel.Text = lable;
        }
        private void SetCH2HightLabel(string lable)
        {
            CH2AmplLabel.Text = lable;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1LowLabel(string lable)
        {
            CH1OffsetLabel.Text = lable;
        }
        private void SetCH2LowLabel(string lable)
        {
            CH2OffsetLabel.Text = lable;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1FreqText(string text)
        {
            // Writes the frequency box directly; the read-back path in GetDGProperty sets the same
            // boxes inside its own Invoke instead of going through these setters.
            CH1FreqText.Text = text;
        }
        private void SetCH2FreqText(string text)
        {
            CH2FreqText.Text = text;
        }
        //////////////////////////////////////////////////////////////////////////////


        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1PhaseText(string text)
        {
            CH1PhaseText.Text = text;
        }
        private void SetCH2PhaseText(string text)
        {
            CH2PhaseText.Text = text;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1AmplText(string text)
        {
            CH1AmplText.Text = text;
        }
        private void SetCH2AmplText(string text)
        {
            CH2AmplText.Text = text;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1OffsetText(string text)
        {
            CH1OffsetText.Text = text;
        }
        private void SetCH2OffsetText(string text)
        {
            CH2OffsetText.Text = text;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1HightText(string text)
        {
            // SetCHxHightText and SetCHxLowText write the amplitude and offset boxes, so high/low
            // values and amplitude/offset values overwrite each other in the same two boxes.
            CH1AmplText.Text = text;
        }
        private void SetCH2HightText(string text)
        {
            CH2AmplText.Text = text;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1LowText(string text)
        {
            CH1OffsetText.Text = text;
        }
        private void SetCH2LowText(string text)
        {
            CH2OffsetText.Text = text;
        }
        //////////////////////////////////////////////////////////////////////////////
        private void SetCH1PictureBoxName(string name)
        {
            // Invoke lets this be called from a worker thread; on the UI thread the change runs
            // directly.
            this.Invoke(new Action(() =>
            {
                CH1PictureBoxText.Text = name;
            }));
        }
        private void SetCH2PictureBoxName(string name)
        {
            this.Invoke(new Action(() =>
            {
                CH2PictureBoxText.Text = name;
            }));
        }
        #endregion
        #endregion

        #region 功能函数
        /// <summary>
        /// 指令封包
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {
            //指令列表【交互方式：指令严格分解】
            List<string> cmdList = new List<string>();
            cmdList.Clear();
            // Splits the command on ';' into CmdList, so one string can carry several commands;
            // the strings built in this class join fields with commas, so "DG_GET_FREQ,SOUR1"
            // arrives as a one-entry list. The packet is a map with one-item lists under Factory,
            // Address (the session) and Describe, plus CmdList, and MsgPackUtils serializes it
            // into the request's byte payload.
            string[] cmdSplit = cmd.Split(';');
            for (int i = 0; i < cmdSplit.Count(); i++) cmdList.Add(cmdSplit[i]);
            Dictionary<string, List<string>> cmdObject = new Dictionary<string, List<string>>
            {
                {"Factory", new List<string> { factory } },
                {"Address", new List<string> { session } },
                {"Describe", new List<string> { describe } },
                {"CmdList", cmdList }
            };
            return MsgPackUtils.Serialize(cmdObject);
        }

        /// <summary>
        /// 读取通道输出状态
        /// </summary>
        private int GetChxState(string source)
        {
            // Asks for the state of one output ("OUT1" or "OUT2") with message code 522, the code
            // every query here uses. Returns -1 without sending if CheckEboxVaild fails, and
            // otherwise returns 0 right after sending, before any reply. The return value
            // therefore never carries the state, which is applied only when the Response handler
            // runs.
            int tag = 0;
            string str = "DG_GET_OUTPUT," + source;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)522, GetCmdObject(str), true);
            messageDG.Response += (resp) =>
            {
                // A null response is ignored. Each reply entry is split on ';' and used only if it
                // has exactly four fields and its first field contains "0". A fourth field
                // containing ON or 1 marks the output on, and one containing OFF or 0 marks it
                // off. The third field picks CH1 when it contains "1", otherwise CH2 when it
                // contains "2". For example, fields 0, any text, OUT2 and OFF clear MCh2OutState.
                if (resp == null) return;
                List<string> results = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                for (int i = 0; i < results.Count(); i++)
                {
                    string[] items = results[i].Split(';');
                    if (items[0].Contains("0") && items.Count() == 4)
                    {
                        if (items[3].ToUpper().Contains("ON") || items[3].ToUpper().Contains("1"))
                        {
                            if (items[2].Contains("1"))
                            {
                                TekAFGPageState.MCh1OutState = true;
                            }
                            else if (items[2].Contains("2"))
                            {
                                TekAFGPageState.MCh2OutState = true;
                            }
                        }
                        else if (items[3].ToUpper().Contains("OFF") || items[3].ToUpper().Contains("0"))
                        {
                            if (items[2].Contains("1"))
                            {
                                TekAFGPageState.MCh1OutState = false;
                            }
                            else if (items[2].Contains("2"))
                            {
                                TekAFGPageState.MCh2OutState = false;
                            }
                        }
                        // Repaints both output buttons from the flags on the UI thread, once for
                        // each accepted entry.
                        this.Invoke(new Action(() =>
                        {
                            RefreshChxControlState();
                        }));
                    }
                }
            };
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }

        /// <summary>
        /// 设置通道输出状态
        /// </summary>
        private int SetChxState(string source, string state)
        {
            // Sends "DG_OUTPUT,<output>,<state>" with message code 521, the code every setter here
            // uses, and attaches no Response handler, so nothing read back confirms the change.
            // The click handlers update the flag and button color themselves before calling.
            int tag = 0;
            string str = "DG_OUTPUT," + source + "," + state;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)521, GetCmdObject(str), true);
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }

        /// <summary>
        /// 读取波形类型
        /// </summary>
        private int GetSignalShape(string source)
        {
            // Queries the wave type of "SOUR1" or "SOUR2". For each accepted reply entry (first
            // field contains "0"), the fourth field, with "\r\n" removed, is stored as
            // MCh1WaveType or MCh2WaveType depending on whether the third field contains "1" or
            // "2". InitPageUIState is then called to repaint the buttons and preview. Returns -1
            // only when CheckEboxVaild fails, and otherwise returns 0 before any reply.
            int tag = 0;
            string str = "DG_GET_WAVE," + source;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)522, GetCmdObject(str), true);
            messageDG.Response += (resp) =>
            {
                if (resp == null) return;
                List<string> results = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                for (int i = 0; i < results.Count(); i++)
                {
                    string[] items = results[i].Split(';');
                    if (items[0].Contains("0"))
                    {
                        if (items[2].Contains("1"))
                        {
                            TekAFGPageState.MCh1WaveType = items[3].Replace("\r\n", "");
                            InitPageUIState();
                        }
                        else if (items[2].Contains("2"))
                        {
                            TekAFGPageState.MCh2WaveType = items[3].Replace("\r\n", "");
                            InitPageUIState();
                        }
                    }
                }
            };
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }

        /// <summary>
        /// 设置波形类型
        /// </summary>
        private int SetSignalShape(string source, string shape)
        {
            // Sends "DG_WAVE,<source>,<shape>" with code 521 and reads no reply. The click
            // handlers pass short forms such as SIN, SQU, RAMP, PULS, USER, NOISe or PRN and
            // record the same string in TekAFGPageState themselves.
            int tag = 0;
            string str = "DG_WAVE," + source + "," + shape;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)521, GetCmdObject(str), true);
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }

        /// <summary>
        /// 设置信号源属性
        /// </summary>
        private int SetDGProperty(string funcode, string source, string value)
        {
            // Generic setter that sends "<funcode>,<source>,<value>" as one command; for example
            // ("DG_SET_FREQ", "SOUR1", "1500") becomes "DG_SET_FREQ,SOUR1,1500". Returns -1 when
            // CheckEboxVaild fails and 0 once sent; no reply is read.
            int tag = 0;
            string str = funcode + "," + source + "," + value;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)521, GetCmdObject(str), true);
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }
        private int SetDGProperty(string funcode)
        {
            // Overload for commands with no arguments, such as the DG_DEFAULT reset sent from the
            // Load handler.
            int tag = 0;
            string str = funcode;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)521, GetCmdObject(str), true);
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }

        /// <summary>
        /// 读取信号源属性并更新到UI
        /// </summary>
        private int GetDGProperty(string funcode, string source)
        {
            // Sends "<funcode>,<source>" with code 522. The Response handler ignores a null
            // response and dispatches each reply entry on its second field, matched against the
            // function-code names, and on its third field, which must equal "SOUR1" or "SOUR2"
            // exactly. Entries whose first field lacks "0", or whose fourth field contains ERROR,
            // are skipped before any value is converted.
            int tag = 0;
            string str = funcode + "," + source;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id), (short)522, GetCmdObject(str), true);
            messageDG.Response += (resp) =>
            {
                if (resp == null) return;
                List<string> results = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                for (int i = 0; i < results.Count(); i++)
                {
                    string[] items = results[i].Split(';');
                    if (!items[0].Contains("0") || items[3].ToUpper().Contains("ERROR")) continue;
                    switch (items[1])
                    {
                        case "DG_GET_FREQ":
                            {
                                string strFinal = "";
                                string data = "";
                                // CheckErrorResult screens the raw value, and
                                // MeasDataToDoubleRetString converts it into strFinal only when
                                // the result is "ok". On any other result strFinal stays empty, so
                                // the state field becomes an empty string and the box shows only
                                // the unit, e.g. " Hz".
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                                if (items[2].Equals("SOUR1"))
                                {
                                    // Invoke puts the state write and the text-box update on the
                                    // UI thread together; every parameter case below does the
                                    // same.
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh1WaveFreg = strFinal;
                                        CH1FreqText.Text = TekAFGPageState.MCh1WaveFreg + " Hz";
                                    }));
                                }
                                else if (items[2].Equals("SOUR2"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh2WaveFreg = strFinal;
                                        CH2FreqText.Text = TekAFGPageState.MCh2WaveFreg + " Hz";
                                    }));
                                }
                            }
                            break;
                        case "DG_GET_PHASe":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok")
                                {
                                    result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                                    // The converted reading is treated as radians and turned into
                                    // degrees before display, so the phase box always shows
                                    // degrees with the " °" suffix, the same unit the Unit8 key
                                    // reads back from that box.
                                    double radians = Convert.ToDouble(strFinal);
                                    strFinal = AngleRadian.ConvertRadiansToDegrees(radians, 0).ToString();
                                }
                                if (items[2].Equals("SOUR1"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh1WavePhase = strFinal;
                                        CH1PhaseText.Text = TekAFGPageState.MCh1WavePhase + " °";
                                    }));
                                }
                                else if (items[2].Equals("SOUR2"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh2WavePhase = strFinal;
                                        CH2PhaseText.Text = TekAFGPageState.MCh2WavePhase + " °";
                                    }));
                                }
                            }
                            break;
                        case "DG_GET_VOLTage":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                                if (items[2].Equals("SOUR1"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh1WaveAmple = strFinal;
                                        CH1AmplText.Text = TekAFGPageState.MCh1WaveAmple + " Vpp";
                                    }));
                                }
                                else if (items[2].Equals("SOUR2"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh2WaveAmple = strFinal;
                                        CH2AmplText.Text = TekAFGPageState.MCh2WaveAmple + " Vpp";
                                    }));
                                }
                            }
                            break;
                        case "DG_GET_OFFSet":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                                if (items[2].Equals("SOUR1"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh1WaveOffset = strFinal;
                                        CH1OffsetText.Text = TekAFGPageState.MCh1WaveOffset + " V";
                                    }));
                                }
                                else if (items[2].Equals("SOUR2"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh2WaveOffset = strFinal;
                                        CH2OffsetText.Text = TekAFGPageState.MCh2WaveOffset + " V";
                                    }));
                                }
                            }
                            break;
                        // The duty reading goes to the duty box, which the square and pulse
                        // handlers make visible, with a " %" suffix.
                        case "DG_GET_PULSE_DUTY":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                                if (items[2].Equals("SOUR1"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh1WaveDuty = strFinal;
                                        CH1DutyText.Text = TekAFGPageState.MCh1WaveDuty + " %";
                                    }));
                                }
                                else if (items[2].Equals("SOUR2"))
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        TekAFGPageState.MCh2WaveDuty = strFinal;
                                        CH2DutyText.Text = TekAFGPageState.MCh2WaveDuty + " %";
                                    }));
                                }
                            }
                            break;
                        case "DG_GET_PULSE_RISE":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                            }
                            break;
                        case "DG_GET_PULSE_FAIL":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                            }
                            break;
                        case "DG_GET_PULSE_WIDTH":
                            {
                                string strFinal = "";
                                string data = "";
                                string result = CheckErrorResult(items[3], out data);
                                if (result == "ok") result = InstrumentCovert.MeasDataToDoubleRetString(data, out strFinal);
                            }
                            break;
                        default:
                            break;
                    }
                }
            };
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }

        /// <summary>
        /// 校验仪器回读数据
        /// </summary>
        private string CheckErrorResult(string strData, out string Data)
        {
            // Returns "ok" with the cleaned value in Data, or "MeasError" with Data = "*****".
            // Lowercase e is upper-cased first so the sentinel checks match either exponent case:
            // "9.9e37" becomes "9.9E37" and "measure error" becomes "mEasurE Error", and both are
            // rejected. An empty value, any "Error", "#9", "**" or the two fixed Chinese failure
            // texts are also rejected. Accepted values lose "\n", e.g. "1.5e3\n" gives Data
            // "1.5E3".
            Data = "*****";
            string tagResult = "MeasError";
            strData = strData.Replace("e", "E");
            if (strData == null || strData.Length <= 0)
            {
                Data = "*****";
                tagResult = "MeasError";
            }
            else if (strData.Contains("9.9E37") || strData.Contains("9.9E+37") || strData.Contains("9.9E-37")
                || strData.Contains("Error") || strData.Contains("mEasurE Error") || strData.Contains("#9")
                || strData.Contains("命令发送失败") || strData.Contains("**") || strData.Contains("不能识别"))
            {
                Data = "*****";
                tagResult = "MeasError";
            }
            else
            {
                strData = strData.Replace("\n", "");
                Data = strData;
                tagResult = "ok";
            }
            return tagResult;
        }

        #region 按键对UI影响
        /// <summary>
        /// Resets all six wave buttons to the control color, then paints the sender green-yellow
        /// when its Name is one of the six; any other name leaves none highlighted. The cast
        /// requires a Button sender, and a null sender only resets the colors and returns. The body
        /// runs under the lock on ch1.
        /// </summary>
        private void updateWaveButtonUIColor(object sender)
        {
            lock (ch1)
            {
                Button sendButton = (Button)sender;
                SineButton.BackColor = SystemColors.Control;
                SquareButton.BackColor = SystemColors.Control;
                RampButton.BackColor = SystemColors.Control;
                PulseButton.BackColor = SystemColors.Control;
                ArbButton.BackColor = SystemColors.Control;
                NoiseButton.BackColor = SystemColors.Control;
                if (sendButton == null) return;
                switch (sendButton.Name)
                {
                    case "SineButton":
                        sendButton.BackColor = Color.GreenYellow;
                        break;
                    case "SquareButton":
                        sendButton.BackColor = Color.GreenYellow;
                        break;
                    case "RampButton":
                        sendButton.BackColor = Color.GreenYellow;
                        break;
                    case "PulseButton":
                        sendButton.BackColor = Color.GreenYellow;
                        break;
                    case "ArbButton":
                        sendButton.BackColor = Color.GreenYellow;
                        break;
                    case "NoiseButton":
                        sendButton.BackColor = Color.GreenYellow;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Chooses the button and preview from TekChanState.MCh1WaveType by testing whether the
        /// upper-cased button name contains the upper-cased type, e.g. "SIN" is in "SINEBUTTON" and
        /// "PULS" is in "PULSEBUTTON". The tests run in the order sine, square, ramp, pulse,
        /// arbitrary list, noise, and the first hit wins, so "RAMP" picks the ramp button even
        /// though the list holds "NegRamp". The arbitrary test searches one long joined string, so
        /// a substring such as "SINC" or "DC" is enough. A type found nowhere leaves every button
        /// plain.
        /// </summary>
        private void retTypeUpdateCH1WaveButtonUIColor()
        {
            SineButton.BackColor = SystemColors.Control;
            SquareButton.BackColor = SystemColors.Control;
            RampButton.BackColor = SystemColors.Control;
            PulseButton.BackColor = SystemColors.Control;
            ArbButton.BackColor = SystemColors.Control;
            NoiseButton.BackColor = SystemColors.Control;
            if ("SineButton".ToUpper().Contains(TekChanState.MCh1WaveType.ToUpper()))
            {
                SineButton.BackColor = Color.GreenYellow;
                SetCH1DispWave("Sine", Color.Yellow, 50);
                SetCH1PictureBoxName("正弦波");
            }
            else if ("SquareButton".ToUpper().Contains(TekChanState.MCh1WaveType.ToUpper()))
            {
                SquareButton.BackColor = Color.GreenYellow;
                SetCH1DispWave("Square", Color.Yellow, 50);
                SetCH1PictureBoxName("方波");
            }
            else if ("RampButton".ToUpper().Contains(TekChanState.MCh1WaveType.ToUpper()))
            {
                RampButton.BackColor = Color.GreenYellow;
                SetCH1DispWave("Ramp", Color.Yellow, 50);
                SetCH1PictureBoxName("锯齿波");
            }
            else if ("PulseButton".ToUpper().Contains(TekChanState.MCh1WaveType.ToUpper()))
            {
                PulseButton.BackColor = Color.GreenYellow;
                SetCH1DispWave("Pulse", Color.Yellow, 50);
                SetCH1PictureBoxName("脉冲波");
            }
            else if (("StairDown|StairUp|Stair Up&Dwn|Trapezoid|RoundHalf" +
                    "|AbsSine | AbsHalfSine | ClippedSine | ChoppedSine | NegRamp | OscRise | OscDecay |" +
                    "CodedPulse | PosPulse | NegPulse | ExpRise | ExpDecay | Sinc | Tan | Cotan |" +
                    " SquareRoot | X^2 | HaverSine | Lorentz | Ln(x) | X^3 | CauchyDistr | BesselJ |" +
                    " BesselY | ErrorFunc | Airy | Rectangle | Gauss | Hamming | Hanning | Bartlett |" +
                    " Blackman | Laylight | Triangle | DC |Heart | Round | Chirp | Rhombus | Cardiac").ToUpper()
                  .Contains(TekChanState.MCh1WaveType.ToUpper()))
            {
                ArbButton.BackColor = Color.GreenYellow;
                SetCH1DispWave("Arb", Color.Yellow, 50);
                SetCH1PictureBoxName("任意波");
            }
            else if ("NoiseButton".ToUpper().Contains(TekChanState.MCh1WaveType.ToUpper()))
            {
                NoiseButton.BackColor = Color.GreenYellow;
                SetCH1DispWave("Noise", Color.Yellow, 50);
                SetCH1PictureBoxName("噪声");
            }
        }
        /// <summary>
        /// Mirror of the CH1 method for TekChanState.MCh2WaveType, drawing in aqua into the CH2
        /// preview. Both methods act on the same six wave buttons, so whichever runs last decides
        /// the highlight.
        /// </summary>
        private void retTypeUpdateCH2WaveButtonUIColor()
        {
            SineButton.BackColor = SystemColors.Control;
            SquareButton.BackColor = SystemColors.Control;
            RampButton.BackColor = SystemColors.Control;
            PulseButton.BackColor = SystemColors.Control;
            ArbButton.BackColor = SystemColors.Control;
            NoiseButton.BackColor = SystemColors.Control;
            if ("SineButton".ToUpper().Contains(TekChanState.MCh2WaveType.ToUpper()))
            {
                SineButton.BackColor = Color.GreenYellow;
                SetCH2DispWave("Sine", Color.Aqua, 50);
                SetCH2PictureBoxName("正弦波");
            }
            else if ("SquareButton".ToUpper().Contains(TekChanState.MCh2WaveType.ToUpper()))
            {
                SquareButton.BackColor = Color.GreenYellow;
                SetCH2DispWave("Square", Color.Aqua, 50);
                SetCH2PictureBoxName("方波");
            }
            else if ("RampButton".ToUpper().Contains(TekChanState.MCh2WaveType.ToUpper()))
            {
                RampButton.BackColor = Color.GreenYellow;
                SetCH2DispWave("Ramp", Color.Aqua, 50);
                SetCH2PictureBoxName("锯齿波");
            }
            else if ("PulseButton".ToUpper().Contains(TekChanState.MCh2WaveType.ToUpper()))
            {
                PulseButton.BackColor = Color.GreenYellow;
                SetCH2DispWave("Pulse", Color.Aqua, 50);
                SetCH2PictureBoxName("脉冲波");
            }
            else if (("StairDown|StairUp|Stair Up&Dwn|Trapezoid|RoundHalf" +
                    "|AbsSine | AbsHalfSine | ClippedSine | ChoppedSine | NegRamp | OscRise | OscDecay |" +
                    "CodedPulse | PosPulse | NegPulse | ExpRise | ExpDecay | Sinc | Tan | Cotan |" +
                    " SquareRoot | X^2 | HaverSine | Lorentz | Ln(x) | X^3 | CauchyDistr | BesselJ |" +
                    " BesselY | ErrorFunc | Airy | Rectangle | Gauss | Hamming | Hanning | Bartlett |" +
                    " Blackman | Laylight | Triangle | DC |Heart | Round | Chirp | Rhombus | Cardiac").ToUpper()
                  .Contains(TekChanState.MCh2WaveType.ToUpper()))
            {
                ArbButton.BackColor = Color.GreenYellow;
                SetCH2DispWave("Arb", Color.Aqua, 50);
                SetCH2PictureBoxName("任意波");
            }
            else if ("NoiseButton".ToUpper().Contains(TekChanState.MCh2WaveType.ToUpper()))
            {
                NoiseButton.BackColor = Color.GreenYellow;
                SetCH2DispWave("Noise", Color.Aqua, 50);
                SetCH2PictureBoxName("噪声");
            }
        }
        /// <summary>
        /// Colors each output button from its flag: the channel color when on, the default control
        /// color when off. It writes controls directly, so it must run on the UI thread;
        /// GetChxState calls it through Invoke.
        /// </summary>
        private void RefreshChxControlState()
        {
            if (TekAFGPageState.MCh1OutState)
            {
                Out1State.BackColor = UI_CH1Color;
                Out1State.BringToFront();
            }
            else
            {
                Out1State.BackColor = UI_DefaultColor;
                Out1State.BringToFront();
            }
            if (TekAFGPageState.MCh2OutState)
            {
                Out2State.BackColor = UI_CH2Color;
                Out2State.BringToFront();
            }
            else
            {
                Out2State.BackColor = UI_DefaultColor;
                Out2State.BringToFront();
            }
        }
        #endregion

        #region //Function Panel
        /// <summary>
        /// Every wave handler follows this pattern for the channel in TekAFGPageState.MCurrChxNum,
        /// and does nothing for values other than 1 and 2. It highlights the pressed button, shows
        /// only the parameter groups that apply to the shape, draws the preview with the channel's
        /// stored para, sends the shape and records it as the channel's wave type. Sine hides both
        /// duty and symmetry.
        /// </summary>
        private void SineButton_Click(object sender, EventArgs e)//正弦波
        {
            if (TekAFGPageState.MCurrChxNum == 1)
            {
                updateWaveButtonUIColor(sender);
                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = false;

                int para = Convert.ToInt16(TekAFGPageState.MCh1WavePara);
                SetCH1DispWave("Sine", UI_CH1Color, para);
                SetCH1PictureBoxName("正弦波");
                SetSignalShape("SOUR1", "SIN");
                TekAFGPageState.MCh1WaveType = "SIN";
            }
            else if (TekAFGPageState.MCurrChxNum == 2)
            {
                updateWaveButtonUIColor(sender);
                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = false;
                int para = Convert.ToInt16(TekAFGPageState.MCh2WavePara);
                SetCH2DispWave("Sine", UI_CH2Color, para);
                SetCH2PictureBoxName("正弦波");
                SetSignalShape("SOUR2", "SIN");
                TekAFGPageState.MCh2WaveType = "SIN";
            }
        }
        /// <summary>
        /// Square additionally shows the duty group, which GetDGProperty fills from
        /// DG_GET_PULSE_DUTY replies.
        /// </summary>
        private void SquareButton_Click(object sender, EventArgs e)//方波
        {
            if (TekAFGPageState.MCurrChxNum == 1)
            {
                updateWaveButtonUIColor(sender);
                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = true;
                CH1SymmetryGroupBox.Visible = false;

                int para = Convert.ToInt16(TekAFGPageState.MCh1WavePara);
                SetCH1DispWave("Square", UI_CH1Color, para);
                SetCH1PictureBoxName("方波");
                SetSignalShape("SOUR1", "SQU");
                TekAFGPageState.MCh1WaveType = "SQU";

            }
            else if (TekAFGPageState.MCurrChxNum == 2)
            {
                updateWaveButtonUIColor(sender);
                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = true;
                CH2SymmetryGroupBox.Visible = false;
                int para = Convert.ToInt16(TekAFGPageState.MCh2WavePara);
                SetCH2DispWave("Square", UI_CH2Color, para);
                SetCH2PictureBoxName("方波");
                SetSignalShape("SOUR2", "SQU");
                TekAFGPageState.MCh2WaveType = "SQU";
            }
        }
        /// <summary>
        /// Ramp shows neither duty nor symmetry; its preview comes from drawRamp, with the stored
        /// para as the percentage split of each half.
        /// </summary>
        private void RampButton_Click(object sender, EventArgs e)//锯齿波
        {
            if (TekAFGPageState.MCurrChxNum == 1)
            {
                updateWaveButtonUIColor(sender);
                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = false;

                int para = Convert.ToInt16(TekAFGPageState.MCh1WavePara);
                SetCH1DispWave("Ramp", UI_CH1Color, para);
                SetCH1PictureBoxName("锯齿波");
                SetSignalShape("SOUR1", "RAMP");
                TekAFGPageState.MCh1WaveType = "RAMP";
            }
            else if (TekAFGPageState.MCurrChxNum == 2)
            {
                updateWaveButtonUIColor(sender);
                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = false;
                int para = Convert.ToInt16(TekAFGPageState.MCh2WavePara);
                SetCH2DispWave("Ramp", UI_CH2Color, para);
                SetCH2PictureBoxName("锯齿波");
                SetSignalShape("SOUR2", "RAMP");
                TekAFGPageState.MCh2WaveType = "RAMP";
            }
        }
        /// <summary>
        /// Pulse shows the duty group; in the preview, the high part covers the stored para as a
        /// percentage of the width.
        /// </summary>
        private void PulseButton_Click(object sender, EventArgs e)//脉冲波
        {
            if (TekAFGPageState.MCurrChxNum == 1)
            {
                updateWaveButtonUIColor(sender);
                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = true;
                CH1SymmetryGroupBox.Visible = false;

                int para = Convert.ToInt16(TekAFGPageState.MCh1WavePara);
                SetCH1DispWave("Pulse", UI_CH1Color, para);
                SetCH1PictureBoxName("脉冲波");
                SetSignalShape("SOUR1", "PULS");
                TekAFGPageState.MCh1WaveType = "PULS";
            }
            else if (TekAFGPageState.MCurrChxNum == 2)
            {
                updateWaveButtonUIColor(sender);
                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = true;
                CH2SymmetryGroupBox.Visible = false;
                int para = Convert.ToInt16(TekAFGPageState.MCh2WavePara);
                SetCH2DispWave("Pulse", UI_CH2Color, para);
                SetCH2PictureBoxName("脉冲波");
                SetSignalShape("SOUR2", "PULS");
                TekAFGPageState.MCh2WaveType = "PULS";
            }
        }
        /// <summary>
        /// Arbitrary sends the "USER" shape and shows the symmetry group instead of duty.
        /// </summary>
        private void ArbButton_Click(object sender, EventArgs e)//任意波
        {
            if (TekAFGPageState.MCurrChxNum == 1)
            {
                updateWaveButtonUIColor(sender);
                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = true;

                int para = Convert.ToInt16(TekAFGPageState.MCh1WavePara);
                SetCH1DispWave("Arb", UI_CH1Color, para);
                SetCH1PictureBoxName("任意波");
                SetSignalShape("SOUR1", "USER");
                TekAFGPageState.MCh1WaveType = "USER";
            }
            else if (TekAFGPageState.MCurrChxNum == 2)
            {
                updateWaveButtonUIColor(sender);
                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = true;
                int para = Convert.ToInt16(TekAFGPageState.MCh2WavePara);
                SetCH2DispWave("Arb", UI_CH2Color, para);
                SetCH2PictureBoxName("任意波");
                SetSignalShape("SOUR2", "USER");
                TekAFGPageState.MCh2WaveType = "USER";
            }
        }
        /// <summary>
        /// Noise hides frequency and phase but keeps amplitude and offset. The shape string differs
        /// by channel: CH1 sends and records "NOISe", while CH2 sends and records "PRN".
        /// </summary>
        private void NoiseButton_Click(object sender, EventArgs e)//噪声
        {
            if (TekAFGPageState.MCurrChxNum == 1)
            {
                updateWaveButtonUIColor(sender);
                CH1FreqGroupBox.Visible = false;
                CH1PhaseGroupBox.Visible = false;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = false;

                int para = Convert.ToInt16(TekAFGPageState.MCh1WavePara);
                SetCH1DispWave("Noise", UI_CH1Color, para);
                SetCH1PictureBoxName("噪声");
                SetSignalShape("SOUR1", "NOISe");
                TekAFGPageState.MCh1WaveType = "NOISe";
            }
            else if (TekAFGPageState.MCurrChxNum == 2)
            {
                updateWaveButtonUIColor(sender);
                CH2FreqGroupBox.Visible = false;
                CH2PhaseGroupBox.Visible = false;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = false;
                int para = Convert.ToInt16(TekAFGPageState.MCh2WavePara);
                SetCH2DispWave("Noise", UI_CH2Color, para);
                SetCH2PictureBoxName("噪声");
                SetSignalShape("SOUR2", "PRN");
                TekAFGPageState.MCh2WaveType = "PRN";
            }
        }

        /// <summary>
        /// Toggles CH1 output: the flag and button color change first, then ON or OFF is sent
        /// through SetChxState, which waits for no reply. If CheckEboxVaild fails, nothing is sent,
        /// but the flag and color have already changed.
        /// </summary>
        private void Out1State_Click(object sender, EventArgs e)
        {
            if (TekAFGPageState.MCh1OutState == true)
            {
                TekAFGPageState.MCh1OutState = false;
                Out1State.BackColor = UI_DefaultColor;
                SetChxState("OUT1", "OFF");
            }
            else if (TekAFGPageState.MCh1OutState == false)
            {
                TekAFGPageState.MCh1OutState = true;
                Out1State.BackColor = UI_CH1Color;
                SetChxState("OUT1", "ON");
            }
        }
        /// <summary>
        /// Same toggle for CH2, using the aqua channel color.
        /// </summary>
        private void Out2State_Click(object sender, EventArgs e)
        {
            if (TekAFGPageState.MCh2OutState == true)
            {
                TekAFGPageState.MCh2OutState = false;
                Out2State.BackColor = UI_DefaultColor;
                SetChxState("OUT2", "OFF");
            }
            else if (TekAFGPageState.MCh2OutState == false)
            {
                TekAFGPageState.MCh2OutState = true;
                Out2State.BackColor = UI_CH2Color;
                SetChxState("OUT2", "ON");
            }
        }

        /// <summary>
        /// Changing tabs sets the page number used by InitUserSetting, the impedance keys and
        /// SamePhase (0 is the CH1 tab, 1 the CH2 tab), and the visible channel is read back again
        /// each time.
        /// </summary>
        private void Display_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TekAFGPageState.MCurrPageNum = Display_tabControl.SelectedIndex;
            //根据仪器会话实际回读仪表参数并更新到UI
            InitUserSetting();
        }

        /// <summary>
        /// Hz key: strips "Hz" and spaces. If what remains is empty or not a double, the box is
        /// cleared and editing ends with nothing sent. Otherwise negatives clamp to 0, the box
        /// shows the value in "G4" format and that text is sent as DG_SET_FREQ to "SOUR" plus the
        /// stored channel. G4 keeps four significant digits, so a typed 12345 shows "1.235E+04 Hz"
        /// and is sent as 1.235E+04.
        /// </summary>
        private void Unit1_Click(object sender, EventArgs e)
        {
            string str = TekAFGPageState.MCurrSelectTextBox.Text.Replace("Hz", "").Replace(" ", "");
            if (str == null || str.Length <= 0 || !double.TryParse(str, out _))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = "";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
            else
            {
                double minRange = 0.0;
                double tempDate = Convert.ToDouble(str);
                if (tempDate <= minRange) tempDate = minRange;

                TekAFGPageState.MCurrSelectTextBox.Text = tempDate.ToString("G4") + " Hz";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;

                String sour = TekAFGPageState.MCurrSelectTextBoxChan;
                SetDGProperty("DG_SET_FREQ", "SOUR" + sour, tempDate.ToString("G4"));
            }
        }
        /// <summary>
        /// kHz key: validates the same way, but the box keeps the kHz figure while the command
        /// carries hertz. A typed 1.5 shows "1.5 kHz" and is sent as (1500).ToString("G4"), which
        /// is "1500".
        /// </summary>
        private void Unit2_Click(object sender, EventArgs e)
        {
            string str = TekAFGPageState.MCurrSelectTextBox.Text.Replace("kHz", "").Replace(" ", "");
            if (str == null || str.Length <= 0 || !double.TryParse(str, out _))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = "";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
            else
            {
                double minRange = 0.0;
                double tempDate = Convert.ToDouble(str);
                if (tempDate <= minRange) tempDate = minRange;

                TekAFGPageState.MCurrSelectTextBox.Text = tempDate.ToString("G4") + " kHz";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
                String sour = TekAFGPageState.MCurrSelectTextBoxChan;
                SetDGProperty("DG_SET_FREQ", "SOUR" + sour, (tempDate * 1000).ToString("G4"));
            }
        }
        /// <summary>
        /// S key: validates and formats the entry with an " S" suffix like the other unit keys, but
        /// sends no command, so the instrument's frequency stays as it was.
        /// </summary>
        private void Unit3_Click(object sender, EventArgs e)
        {
            string str = TekAFGPageState.MCurrSelectTextBox.Text.Replace("S", "").Replace(" ", "");
            if (str == null || str.Length <= 0 || !double.TryParse(str, out _))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = "";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
            else
            {
                double minRange = 0.0;
                double tempDate = Convert.ToDouble(str);
                if (tempDate <= minRange) tempDate = minRange;

                TekAFGPageState.MCurrSelectTextBox.Text = tempDate.ToString("G4") + " S";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
        }
        /// <summary>
        /// Vpp key: clamps negatives to 0 and sends DG_SET_VOLTage with the G4 text; for example,
        /// 2.5 shows "2.5 Vpp" and is sent as 2.5.
        /// </summary>
        private void Unit4_Click(object sender, EventArgs e)
        {
            string str = TekAFGPageState.MCurrSelectTextBox.Text.Replace("Vpp", "").Replace(" ", "");
            if (str == null || str.Length <= 0 || !double.TryParse(str, out _))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = "";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
            else
            {
                double minRange = 0.0;
                double tempDate = Convert.ToDouble(str);
                if (tempDate <= minRange) tempDate = minRange;

                TekAFGPageState.MCurrSelectTextBox.Text = tempDate.ToString("G4") + " Vpp";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
                String sour = TekAFGPageState.MCurrSelectTextBoxChan;
                SetDGProperty("DG_SET_VOLTage", "SOUR" + sour, tempDate.ToString("G4"));
            }
        }
        /// <summary>
        /// V key for offset: unlike the other keys it has no lower clamp, so a negative entry such
        /// as -1.2, made with NumSign, is sent unchanged as DG_SET_OFFSet.
        /// </summary>
        private void Unit5_Click(object sender, EventArgs e)
        {
            string str = TekAFGPageState.MCurrSelectTextBox.Text.Replace("V", "").Replace(" ", "");
            if (str == null || str.Length <= 0 || !double.TryParse(str, out _))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = "";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
            else
            {
                double tempDate = Convert.ToDouble(str);
                TekAFGPageState.MCurrSelectTextBox.Text = tempDate.ToString("G4") + " V";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
                String sour = TekAFGPageState.MCurrSelectTextBoxChan;
                SetDGProperty("DG_SET_OFFSet", "SOUR" + sour, tempDate.ToString("G4"));
            }
        }
        /// <summary>
        /// Clear: empties the selected box but leaves editing on, so digits can be typed again.
        /// Unit6 is the one unit key that BothParaTextBoxSelectClick never disables.
        /// </summary>
        private void Unit6_Click(object sender, EventArgs e)
        {
            TekAFGPageState.MCurrSelectTextBox.Text = "";

        }
        /// <summary>
        /// % key: only restores the box color. The text and edit mode stay as they are, so later
        /// digit presses still append and no command is sent.
        /// </summary>
        private void Unit7_Click(object sender, EventArgs e)
        {
            TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
        }
        /// <summary>
        /// ° key for phase: the parsed value is truncated toward zero to an int and clamped to
        /// 0–360 before DG_SET_PHASe is sent. For example, 400.7 becomes 400 and then 360, and -30
        /// becomes 0.
        /// </summary>
        private void Unit8_Click(object sender, EventArgs e)
        {
            string str = TekAFGPageState.MCurrSelectTextBox.Text.Replace("°", "").Replace(" ", "");
            if (str == null || str.Length <= 0 || !double.TryParse(str, out _))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = "";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
            }
            else
            {
                int minRange = 0;
                int maxRange = 360;
                int tempDate = (int)Convert.ToDouble(str);
                if (tempDate >= maxRange) tempDate = maxRange;
                if (tempDate <= minRange) tempDate = minRange;
                TekAFGPageState.MCurrSelectTextBox.Text = tempDate.ToString("G4") + " °";
                TekAFGPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                TekAFGPageState.MCurrSelectTextBoxIsUpdata = false;
                String sour = TekAFGPageState.MCurrSelectTextBoxChan;
                SetDGProperty("DG_SET_PHASe", "SOUR" + sour, tempDate.ToString("G4"));
            }
        }

        /// <summary>
        /// Digit keys append to the selected box only while MCurrSelectTextBoxIsUpdata is true,
        /// that is after a box was clicked and before a unit key ended the edit; otherwise the
        /// press is ignored. The other digit handlers below differ only in the character they add.
        /// </summary>
        private void Num0_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "0";
            }
        }
        private void Num1_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "1";
            }
        }
        private void Num2_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "2";
            }
        }
        private void Num3_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "3";
            }
        }
        private void Num4_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "4";
            }
        }
        private void Num5_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "5";
            }
        }
        private void Num6_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "6";
            }
        }
        private void Num7_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "7";
            }
        }
        private void Num8_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "8";
            }
        }
        private void Num9_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + "9";
            }
        }
        /// <summary>
        /// A second decimal point is refused, so the entry stays parseable as a double when a unit
        /// key reads it.
        /// </summary>
        private void NumPoint_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata && !TekAFGPageState.MCurrSelectTextBox.Text.Contains("."))
            {
                TekAFGPageState.MCurrSelectTextBox.Text = strText + ".";
            }
        }
        private void NumSign_Click(object sender, EventArgs e)
        {
            String strText = TekAFGPageState.MCurrSelectTextBox.Text;
            if (TekAFGPageState.MCurrSelectTextBoxIsUpdata)
            {
                // Each press prepends another "-", so pressing twice gives "--5", which the unit
                // keys cannot parse, so they clear the box and send nothing.
                TekAFGPageState.MCurrSelectTextBox.Text = "-" + strText;
            }
        }

        /// <summary>
        /// Impedance keys act on the output of the current page (0 for OUT1, 1 for OUT2). The label
        /// changes at once, and DG_CHX_IMP is sent with "50" here or with "INFinity" by the
        /// high-impedance key, the same value the Load handler sends to both outputs.
        /// </summary>
        private void Imp50Button_Click(object sender, EventArgs e)//50欧
        {
            if (TekAFGPageState.MCurrPageNum == 0)
            {
                CH1ImpText.Text = "50 ohm";
                SetDGProperty("DG_CHX_IMP", "OUT1", "50");
            }
            else if (TekAFGPageState.MCurrPageNum == 1)
            {
                CH2ImpText.Text = "50 ohm";
                SetDGProperty("DG_CHX_IMP", "OUT2", "50");
            }
        }
        private void Imp1MButton_Click(object sender, EventArgs e)//高阻
        {
            if (TekAFGPageState.MCurrPageNum == 0)
            {
                CH1ImpText.Text = "High Z";
                SetDGProperty("DG_CHX_IMP", "OUT1", "INFinity");
            }
            else if (TekAFGPageState.MCurrPageNum == 1)
            {
                CH2ImpText.Text = "High Z";
                SetDGProperty("DG_CHX_IMP", "OUT2", "INFinity");
            }
        }

        #endregion

        #region 底层连接方法
        /// <summary>
        /// Sends "DG_SAMEPHASE,&lt;source&gt;,&lt;property&gt;" with code 521 and no reply
        /// handling; SamePhase_Click passes ":PHASe:INITiate" for the source of the current page.
        /// Returns -1 when CheckEboxVaild fails.
        /// </summary>
        private int SetDGSamePhase(string source, string property)
        {
            int tag = 0;
            string str = "DG_SAMEPHASE" + "," + source + "," + property;
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            TCPMessage messageDG = TCPMessage.ReqMessageEbox(Convert.ToInt32(Ebox.Id),
                                     (short)521, GetCmdObject(str), true);
            alrera.protocol.MessageContext.Instance.Send(messageDG);
            return tag;
        }
        private void SamePhase_Click(object sender, EventArgs e)
        {
            if (TekAFGPageState.MCurrPageNum == 0)
            {
                SetDGSamePhase("SOUR1", ":PHASe:INITiate");
            }
            else if (TekAFGPageState.MCurrPageNum == 1)
            {
                SetDGSamePhase("SOUR2", ":PHASe:INITiate");
            }
        }
        #endregion
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components container when disposing, then lets Form dispose the controls it
        /// owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the keypad (Num0–Num9, point, sign and Unit1–Unit8), the six wave
        /// buttons, the output and impedance keys, and one tab per channel with parameter groups
        /// and a 167×115 preview. Parameter boxes are ReadOnly, so their text changes only from
        /// code and the keypad. Duty and symmetry groups start hidden until a wave handler shows
        /// them, and texts such as "1000 Hz" and "High Z" stay until read-back or a key replaces
        /// them. The Mod, Sweep, Burst and copy buttons start disabled with no Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Unit5 = new System.Windows.Forms.Button();
            this.Unit3 = new System.Windows.Forms.Button();
            this.Unit1 = new System.Windows.Forms.Button();
            this.NumSign = new System.Windows.Forms.Button();
            this.NumPoint = new System.Windows.Forms.Button();
            this.Unit4 = new System.Windows.Forms.Button();
            this.Unit8 = new System.Windows.Forms.Button();
            this.Num0 = new System.Windows.Forms.Button();
            this.Num3 = new System.Windows.Forms.Button();
            this.Unit7 = new System.Windows.Forms.Button();
            this.Unit2 = new System.Windows.Forms.Button();
            this.Num2 = new System.Windows.Forms.Button();
            this.Num1 = new System.Windows.Forms.Button();
            this.Unit6 = new System.Windows.Forms.Button();
            this.Num6 = new System.Windows.Forms.Button();
            this.Num5 = new System.Windows.Forms.Button();
            this.Num4 = new System.Windows.Forms.Button();
            this.Num9 = new System.Windows.Forms.Button();
            this.Num8 = new System.Windows.Forms.Button();
            this.Num7 = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Out2State = new System.Windows.Forms.Button();
            this.Out1State = new System.Windows.Forms.Button();
            this.DispPanel = new System.Windows.Forms.Panel();
            this.Display_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.CH1GroupBox = new System.Windows.Forms.GroupBox();
            this.CH1SymmetryGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1SymmetryText = new System.Windows.Forms.TextBox();
            this.CH1SymmetryLable = new System.Windows.Forms.Label();
            this.CH1DutyGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1DutyText = new System.Windows.Forms.TextBox();
            this.CH1DutyLable = new System.Windows.Forms.Label();
            this.CH1AmpleGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1AmplText = new System.Windows.Forms.TextBox();
            this.CH1AmplLabel = new System.Windows.Forms.Label();
            this.CH1OffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1OffsetText = new System.Windows.Forms.TextBox();
            this.CH1OffsetLabel = new System.Windows.Forms.Label();
            this.CH1PictureBox = new System.Windows.Forms.PictureBox();
            this.CH1PictureBoxText = new System.Windows.Forms.Label();
            this.CH1FreqGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1FreqText = new System.Windows.Forms.TextBox();
            this.CH1FreqLabel = new System.Windows.Forms.Label();
            this.CH1PhaseGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1PhaseText = new System.Windows.Forms.TextBox();
            this.CH1PhaseLabel = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.CH2GroupBox = new System.Windows.Forms.GroupBox();
            this.CH2SymmetryGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2SymmetryText = new System.Windows.Forms.TextBox();
            this.CH2SymmetryLable = new System.Windows.Forms.Label();
            this.CH2DutyGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2DutyText = new System.Windows.Forms.TextBox();
            this.CH2DutyLable = new System.Windows.Forms.Label();
            this.CH2AmpleGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2AmplText = new System.Windows.Forms.TextBox();
            this.CH2AmplLabel = new System.Windows.Forms.Label();
            this.CH2PictureBox = new System.Windows.Forms.PictureBox();
            this.CH2OffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2OffsetText = new System.Windows.Forms.TextBox();
            this.CH2OffsetLabel = new System.Windows.Forms.Label();
            this.CH2PictureBoxText = new System.Windows.Forms.Label();
            this.CH2FreqGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2FreqText = new System.Windows.Forms.TextBox();
            this.CH2FreqLabel = new System.Windows.Forms.Label();
            this.CH2PhaseGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2PhaseText = new System.Windows.Forms.TextBox();
            this.CH2PhaseLabel = new System.Windows.Forms.Label();
            this.SineButton = new System.Windows.Forms.Button();
            this.ArbButton = new System.Windows.Forms.Button();
            this.SquareButton = new System.Windows.Forms.Button();
            this.NoiseButton = new System.Windows.Forms.Button();
            this.RampButton = new System.Windows.Forms.Button();
            this.PulseButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.CopyCH1ToCH2 = new System.Windows.Forms.Button();
            this.CopyCH2ToCH1 = new System.Windows.Forms.Button();
            this.SamePhase = new System.Windows.Forms.Button();
            this.Imp50Button = new System.Windows.Forms.Button();
            this.Imp1MButton = new System.Windows.Forms.Button();
            this.CH2ImpGroupBox = new System.Windows.Forms.GroupBox();
            this.CH2ImpLabel = new System.Windows.Forms.Label();
            this.CH1ImpGroupBox = new System.Windows.Forms.GroupBox();
            this.CH1ImpLabel = new System.Windows.Forms.Label();
            this.CH1ImpText = new System.Windows.Forms.Label();
            this.CH2ImpText = new System.Windows.Forms.Label();
            this.FormGroupBox.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.DispPanel.SuspendLayout();
            this.Display_tabControl.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.CH1GroupBox.SuspendLayout();
            this.CH1SymmetryGroupBox.SuspendLayout();
            this.CH1DutyGroupBox.SuspendLayout();
            this.CH1AmpleGroupBox.SuspendLayout();
            this.CH1OffsetGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH1PictureBox)).BeginInit();
            this.CH1FreqGroupBox.SuspendLayout();
            this.CH1PhaseGroupBox.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.CH2GroupBox.SuspendLayout();
            this.CH2SymmetryGroupBox.SuspendLayout();
            this.CH2DutyGroupBox.SuspendLayout();
            this.CH2AmpleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH2PictureBox)).BeginInit();
            this.CH2OffsetGroupBox.SuspendLayout();
            this.CH2FreqGroupBox.SuspendLayout();
            this.CH2PhaseGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.CH2ImpGroupBox.SuspendLayout();
            this.CH1ImpGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormGroupBox
            // 
            this.FormGroupBox.Controls.Add(this.groupBox22);
            this.FormGroupBox.Controls.Add(this.groupBox1);
            this.FormGroupBox.Controls.Add(this.groupBox11);
            this.FormGroupBox.Controls.Add(this.groupBox5);
            this.FormGroupBox.Controls.Add(this.DispPanel);
            this.FormGroupBox.Controls.Add(this.SineButton);
            this.FormGroupBox.Controls.Add(this.ArbButton);
            this.FormGroupBox.Controls.Add(this.SquareButton);
            this.FormGroupBox.Controls.Add(this.NoiseButton);
            this.FormGroupBox.Controls.Add(this.RampButton);
            this.FormGroupBox.Controls.Add(this.PulseButton);
            this.FormGroupBox.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormGroupBox.Location = new System.Drawing.Point(1, 2);
            this.FormGroupBox.Name = "FormGroupBox";
            this.FormGroupBox.Size = new System.Drawing.Size(596, 420);
            this.FormGroupBox.TabIndex = 1;
            this.FormGroupBox.TabStop = false;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.Imp1MButton);
            this.groupBox22.Controls.Add(this.Imp50Button);
            this.groupBox22.Controls.Add(this.SamePhase);
            this.groupBox22.Controls.Add(this.CopyCH2ToCH1);
            this.groupBox22.Controls.Add(this.CopyCH1ToCH2);
            this.groupBox22.ForeColor = System.Drawing.Color.Black;
            this.groupBox22.Location = new System.Drawing.Point(406, 197);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(183, 96);
            this.groupBox22.TabIndex = 17;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "常用功能";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Unit5);
            this.groupBox1.Controls.Add(this.Unit3);
            this.groupBox1.Controls.Add(this.Unit1);
            this.groupBox1.Controls.Add(this.NumSign);
            this.groupBox1.Controls.Add(this.NumPoint);
            this.groupBox1.Controls.Add(this.Unit4);
            this.groupBox1.Controls.Add(this.Unit8);
            this.groupBox1.Controls.Add(this.Num0);
            this.groupBox1.Controls.Add(this.Num3);
            this.groupBox1.Controls.Add(this.Unit7);
            this.groupBox1.Controls.Add(this.Unit2);
            this.groupBox1.Controls.Add(this.Num2);
            this.groupBox1.Controls.Add(this.Num1);
            this.groupBox1.Controls.Add(this.Unit6);
            this.groupBox1.Controls.Add(this.Num6);
            this.groupBox1.Controls.Add(this.Num5);
            this.groupBox1.Controls.Add(this.Num4);
            this.groupBox1.Controls.Add(this.Num9);
            this.groupBox1.Controls.Add(this.Num8);
            this.groupBox1.Controls.Add(this.Num7);
            this.groupBox1.Location = new System.Drawing.Point(406, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 183);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // Unit5
            // 
            this.Unit5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit5.Location = new System.Drawing.Point(138, 114);
            this.Unit5.Name = "Unit5";
            this.Unit5.Size = new System.Drawing.Size(40, 30);
            this.Unit5.TabIndex = 16;
            this.Unit5.Text = "V";
            this.Unit5.UseVisualStyleBackColor = true;
            this.Unit5.Click += new System.EventHandler(this.Unit5_Click);
            // 
            // Unit3
            // 
            this.Unit3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit3.Location = new System.Drawing.Point(51, 149);
            this.Unit3.Name = "Unit3";
            this.Unit3.Size = new System.Drawing.Size(40, 30);
            this.Unit3.TabIndex = 20;
            this.Unit3.Text = "S";
            this.Unit3.UseVisualStyleBackColor = true;
            this.Unit3.Click += new System.EventHandler(this.Unit3_Click);
            // 
            // Unit1
            // 
            this.Unit1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit1.Location = new System.Drawing.Point(7, 149);
            this.Unit1.Name = "Unit1";
            this.Unit1.Size = new System.Drawing.Size(40, 30);
            this.Unit1.TabIndex = 14;
            this.Unit1.Text = "Hz";
            this.Unit1.UseVisualStyleBackColor = true;
            this.Unit1.Click += new System.EventHandler(this.Unit1_Click);
            // 
            // NumSign
            // 
            this.NumSign.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NumSign.Location = new System.Drawing.Point(138, 80);
            this.NumSign.Name = "NumSign";
            this.NumSign.Size = new System.Drawing.Size(40, 30);
            this.NumSign.TabIndex = 11;
            this.NumSign.Text = "+/-";
            this.NumSign.UseVisualStyleBackColor = true;
            this.NumSign.Click += new System.EventHandler(this.NumSign_Click);
            // 
            // NumPoint
            // 
            this.NumPoint.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NumPoint.Location = new System.Drawing.Point(94, 80);
            this.NumPoint.Name = "NumPoint";
            this.NumPoint.Size = new System.Drawing.Size(40, 30);
            this.NumPoint.TabIndex = 10;
            this.NumPoint.Text = ".";
            this.NumPoint.UseVisualStyleBackColor = true;
            this.NumPoint.Click += new System.EventHandler(this.NumPoint_Click);
            // 
            // Unit4
            // 
            this.Unit4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit4.Location = new System.Drawing.Point(94, 114);
            this.Unit4.Name = "Unit4";
            this.Unit4.Size = new System.Drawing.Size(40, 30);
            this.Unit4.TabIndex = 21;
            this.Unit4.Text = "Vpp";
            this.Unit4.UseVisualStyleBackColor = true;
            this.Unit4.Click += new System.EventHandler(this.Unit4_Click);
            // 
            // Unit8
            // 
            this.Unit8.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit8.Location = new System.Drawing.Point(94, 149);
            this.Unit8.Name = "Unit8";
            this.Unit8.Size = new System.Drawing.Size(25, 30);
            this.Unit8.TabIndex = 15;
            this.Unit8.Text = "°";
            this.Unit8.UseVisualStyleBackColor = true;
            this.Unit8.Click += new System.EventHandler(this.Unit8_Click);
            // 
            // Num0
            // 
            this.Num0.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num0.Location = new System.Drawing.Point(51, 80);
            this.Num0.Name = "Num0";
            this.Num0.Size = new System.Drawing.Size(40, 30);
            this.Num0.TabIndex = 9;
            this.Num0.Text = "0";
            this.Num0.UseVisualStyleBackColor = true;
            this.Num0.Click += new System.EventHandler(this.Num0_Click);
            // 
            // Num3
            // 
            this.Num3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num3.Location = new System.Drawing.Point(51, 47);
            this.Num3.Name = "Num3";
            this.Num3.Size = new System.Drawing.Size(40, 30);
            this.Num3.TabIndex = 8;
            this.Num3.Text = "3";
            this.Num3.UseVisualStyleBackColor = true;
            this.Num3.Click += new System.EventHandler(this.Num3_Click);
            // 
            // Unit7
            // 
            this.Unit7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit7.Location = new System.Drawing.Point(51, 114);
            this.Unit7.Name = "Unit7";
            this.Unit7.Size = new System.Drawing.Size(40, 30);
            this.Unit7.TabIndex = 17;
            this.Unit7.Text = "%";
            this.Unit7.UseVisualStyleBackColor = true;
            this.Unit7.Click += new System.EventHandler(this.Unit7_Click);
            // 
            // Unit2
            // 
            this.Unit2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit2.Location = new System.Drawing.Point(7, 114);
            this.Unit2.Name = "Unit2";
            this.Unit2.Size = new System.Drawing.Size(40, 30);
            this.Unit2.TabIndex = 18;
            this.Unit2.Text = "kHz";
            this.Unit2.UseVisualStyleBackColor = true;
            this.Unit2.Click += new System.EventHandler(this.Unit2_Click);
            // 
            // Num2
            // 
            this.Num2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num2.Location = new System.Drawing.Point(7, 47);
            this.Num2.Name = "Num2";
            this.Num2.Size = new System.Drawing.Size(40, 30);
            this.Num2.TabIndex = 7;
            this.Num2.Text = "2";
            this.Num2.UseVisualStyleBackColor = true;
            this.Num2.Click += new System.EventHandler(this.Num2_Click);
            // 
            // Num1
            // 
            this.Num1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num1.Location = new System.Drawing.Point(7, 80);
            this.Num1.Name = "Num1";
            this.Num1.Size = new System.Drawing.Size(40, 30);
            this.Num1.TabIndex = 6;
            this.Num1.Text = "1";
            this.Num1.UseVisualStyleBackColor = true;
            this.Num1.Click += new System.EventHandler(this.Num1_Click);
            // 
            // Unit6
            // 
            this.Unit6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Unit6.Location = new System.Drawing.Point(124, 149);
            this.Unit6.Name = "Unit6";
            this.Unit6.Size = new System.Drawing.Size(56, 30);
            this.Unit6.TabIndex = 19;
            this.Unit6.Text = "Clear";
            this.Unit6.UseVisualStyleBackColor = true;
            this.Unit6.Click += new System.EventHandler(this.Unit6_Click);
            // 
            // Num6
            // 
            this.Num6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num6.Location = new System.Drawing.Point(7, 14);
            this.Num6.Name = "Num6";
            this.Num6.Size = new System.Drawing.Size(40, 30);
            this.Num6.TabIndex = 5;
            this.Num6.Text = "6";
            this.Num6.UseVisualStyleBackColor = true;
            this.Num6.Click += new System.EventHandler(this.Num6_Click);
            // 
            // Num5
            // 
            this.Num5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num5.Location = new System.Drawing.Point(138, 47);
            this.Num5.Name = "Num5";
            this.Num5.Size = new System.Drawing.Size(40, 30);
            this.Num5.TabIndex = 5;
            this.Num5.Text = "5";
            this.Num5.UseVisualStyleBackColor = true;
            this.Num5.Click += new System.EventHandler(this.Num5_Click);
            // 
            // Num4
            // 
            this.Num4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num4.Location = new System.Drawing.Point(94, 47);
            this.Num4.Name = "Num4";
            this.Num4.Size = new System.Drawing.Size(40, 30);
            this.Num4.TabIndex = 3;
            this.Num4.Text = "4";
            this.Num4.UseVisualStyleBackColor = true;
            this.Num4.Click += new System.EventHandler(this.Num4_Click);
            // 
            // Num9
            // 
            this.Num9.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num9.Location = new System.Drawing.Point(138, 14);
            this.Num9.Name = "Num9";
            this.Num9.Size = new System.Drawing.Size(40, 30);
            this.Num9.TabIndex = 2;
            this.Num9.Text = "9";
            this.Num9.UseVisualStyleBackColor = true;
            this.Num9.Click += new System.EventHandler(this.Num9_Click);
            // 
            // Num8
            // 
            this.Num8.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num8.Location = new System.Drawing.Point(94, 14);
            this.Num8.Name = "Num8";
            this.Num8.Size = new System.Drawing.Size(40, 30);
            this.Num8.TabIndex = 1;
            this.Num8.Text = "8";
            this.Num8.UseVisualStyleBackColor = true;
            this.Num8.Click += new System.EventHandler(this.Num8_Click);
            // 
            // Num7
            // 
            this.Num7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Num7.Location = new System.Drawing.Point(51, 14);
            this.Num7.Name = "Num7";
            this.Num7.Size = new System.Drawing.Size(40, 30);
            this.Num7.TabIndex = 0;
            this.Num7.Text = "7";
            this.Num7.UseVisualStyleBackColor = true;
            this.Num7.Click += new System.EventHandler(this.Num7_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.button3);
            this.groupBox11.Controls.Add(this.button1);
            this.groupBox11.Controls.Add(this.button2);
            this.groupBox11.ForeColor = System.Drawing.Color.Black;
            this.groupBox11.Location = new System.Drawing.Point(406, 295);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(185, 55);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "高级功能";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.Enabled = false;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new System.Drawing.Point(120, 25);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 30);
            this.button3.TabIndex = 19;
            this.button3.Text = "Burst";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Enabled = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(4, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(47, 30);
            this.button1.TabIndex = 17;
            this.button1.Text = "Mod";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.Enabled = false;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(55, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 30);
            this.button2.TabIndex = 18;
            this.button2.Text = "Sweep";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Out2State);
            this.groupBox5.Controls.Add(this.Out1State);
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Location = new System.Drawing.Point(406, 356);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(185, 55);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "输出通道";
            // 
            // Out2State
            // 
            this.Out2State.BackColor = System.Drawing.SystemColors.Control;
            this.Out2State.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Out2State.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out2State.ForeColor = System.Drawing.Color.Black;
            this.Out2State.Location = new System.Drawing.Point(60, 19);
            this.Out2State.Name = "Out2State";
            this.Out2State.Size = new System.Drawing.Size(50, 30);
            this.Out2State.TabIndex = 10;
            this.Out2State.Text = "CH2";
            this.Out2State.UseVisualStyleBackColor = false;
            this.Out2State.Click += new System.EventHandler(this.Out2State_Click);
            // 
            // Out1State
            // 
            this.Out1State.BackColor = System.Drawing.SystemColors.Control;
            this.Out1State.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Out1State.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Out1State.ForeColor = System.Drawing.Color.Black;
            this.Out1State.Location = new System.Drawing.Point(4, 19);
            this.Out1State.Name = "Out1State";
            this.Out1State.Size = new System.Drawing.Size(50, 30);
            this.Out1State.TabIndex = 10;
            this.Out1State.Text = "CH1";
            this.Out1State.UseVisualStyleBackColor = false;
            this.Out1State.Click += new System.EventHandler(this.Out1State_Click);
            // 
            // DispPanel
            // 
            this.DispPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DispPanel.Controls.Add(this.Display_tabControl);
            this.DispPanel.Location = new System.Drawing.Point(7, 20);
            this.DispPanel.Name = "DispPanel";
            this.DispPanel.Size = new System.Drawing.Size(396, 354);
            this.DispPanel.TabIndex = 0;
            // 
            // Display_tabControl
            // 
            this.Display_tabControl.Controls.Add(this.tabPage5);
            this.Display_tabControl.Controls.Add(this.tabPage6);
            this.Display_tabControl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Display_tabControl.ItemSize = new System.Drawing.Size(60, 22);
            this.Display_tabControl.Location = new System.Drawing.Point(0, 0);
            this.Display_tabControl.Name = "Display_tabControl";
            this.Display_tabControl.SelectedIndex = 0;
            this.Display_tabControl.Size = new System.Drawing.Size(394, 349);
            this.Display_tabControl.TabIndex = 2;
            this.Display_tabControl.SelectedIndexChanged += new System.EventHandler(this.Display_tabControl_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Highlight;
            this.tabPage5.Controls.Add(this.CH1GroupBox);
            this.tabPage5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(386, 319);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "CH1";
            // 
            // CH1GroupBox
            // 
            this.CH1GroupBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.CH1GroupBox.Controls.Add(this.CH1ImpGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1SymmetryGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1DutyGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1AmpleGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1OffsetGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1PictureBox);
            this.CH1GroupBox.Controls.Add(this.CH1PictureBoxText);
            this.CH1GroupBox.Controls.Add(this.CH1FreqGroupBox);
            this.CH1GroupBox.Controls.Add(this.CH1PhaseGroupBox);
            this.CH1GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CH1GroupBox.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1GroupBox.ForeColor = System.Drawing.Color.Yellow;
            this.CH1GroupBox.Location = new System.Drawing.Point(0, 0);
            this.CH1GroupBox.Name = "CH1GroupBox";
            this.CH1GroupBox.Size = new System.Drawing.Size(386, 319);
            this.CH1GroupBox.TabIndex = 3;
            this.CH1GroupBox.TabStop = false;
            this.CH1GroupBox.Text = "CH1";
            // 
            // CH1SymmetryGroupBox
            // 
            this.CH1SymmetryGroupBox.Controls.Add(this.CH1SymmetryText);
            this.CH1SymmetryGroupBox.Controls.Add(this.CH1SymmetryLable);
            this.CH1SymmetryGroupBox.Location = new System.Drawing.Point(4, 265);
            this.CH1SymmetryGroupBox.Name = "CH1SymmetryGroupBox";
            this.CH1SymmetryGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1SymmetryGroupBox.TabIndex = 160;
            this.CH1SymmetryGroupBox.TabStop = false;
            this.CH1SymmetryGroupBox.Visible = false;
            // 
            // CH1SymmetryText
            // 
            this.CH1SymmetryText.Location = new System.Drawing.Point(61, 13);
            this.CH1SymmetryText.Name = "CH1SymmetryText";
            this.CH1SymmetryText.ReadOnly = true;
            this.CH1SymmetryText.Size = new System.Drawing.Size(118, 30);
            this.CH1SymmetryText.TabIndex = 4;
            this.CH1SymmetryText.Text = "60 %";
            // 
            // CH1SymmetryLable
            // 
            this.CH1SymmetryLable.AutoSize = true;
            this.CH1SymmetryLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1SymmetryLable.ForeColor = System.Drawing.Color.White;
            this.CH1SymmetryLable.Location = new System.Drawing.Point(4, 18);
            this.CH1SymmetryLable.Name = "CH1SymmetryLable";
            this.CH1SymmetryLable.Size = new System.Drawing.Size(56, 16);
            this.CH1SymmetryLable.TabIndex = 2;
            this.CH1SymmetryLable.Text = "对称性";
            // 
            // CH1DutyGroupBox
            // 
            this.CH1DutyGroupBox.Controls.Add(this.CH1DutyText);
            this.CH1DutyGroupBox.Controls.Add(this.CH1DutyLable);
            this.CH1DutyGroupBox.Location = new System.Drawing.Point(4, 218);
            this.CH1DutyGroupBox.Name = "CH1DutyGroupBox";
            this.CH1DutyGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1DutyGroupBox.TabIndex = 159;
            this.CH1DutyGroupBox.TabStop = false;
            this.CH1DutyGroupBox.Visible = false;
            // 
            // CH1DutyText
            // 
            this.CH1DutyText.Location = new System.Drawing.Point(61, 13);
            this.CH1DutyText.Name = "CH1DutyText";
            this.CH1DutyText.ReadOnly = true;
            this.CH1DutyText.Size = new System.Drawing.Size(118, 30);
            this.CH1DutyText.TabIndex = 4;
            this.CH1DutyText.Text = "50 %";
            // 
            // CH1DutyLable
            // 
            this.CH1DutyLable.AutoSize = true;
            this.CH1DutyLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1DutyLable.ForeColor = System.Drawing.Color.White;
            this.CH1DutyLable.Location = new System.Drawing.Point(4, 18);
            this.CH1DutyLable.Name = "CH1DutyLable";
            this.CH1DutyLable.Size = new System.Drawing.Size(56, 16);
            this.CH1DutyLable.TabIndex = 2;
            this.CH1DutyLable.Text = "占空比";
            // 
            // CH1AmpleGroupBox
            // 
            this.CH1AmpleGroupBox.Controls.Add(this.CH1AmplText);
            this.CH1AmpleGroupBox.Controls.Add(this.CH1AmplLabel);
            this.CH1AmpleGroupBox.Location = new System.Drawing.Point(4, 121);
            this.CH1AmpleGroupBox.Name = "CH1AmpleGroupBox";
            this.CH1AmpleGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1AmpleGroupBox.TabIndex = 3;
            this.CH1AmpleGroupBox.TabStop = false;
            // 
            // CH1AmplText
            // 
            this.CH1AmplText.Location = new System.Drawing.Point(61, 13);
            this.CH1AmplText.Name = "CH1AmplText";
            this.CH1AmplText.ReadOnly = true;
            this.CH1AmplText.Size = new System.Drawing.Size(118, 30);
            this.CH1AmplText.TabIndex = 4;
            this.CH1AmplText.Text = "3 Vpp";
            // 
            // CH1AmplLabel
            // 
            this.CH1AmplLabel.AutoSize = true;
            this.CH1AmplLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1AmplLabel.ForeColor = System.Drawing.Color.White;
            this.CH1AmplLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1AmplLabel.Name = "CH1AmplLabel";
            this.CH1AmplLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1AmplLabel.TabIndex = 2;
            this.CH1AmplLabel.Text = "幅度";
            // 
            // CH1OffsetGroupBox
            // 
            this.CH1OffsetGroupBox.Controls.Add(this.CH1OffsetText);
            this.CH1OffsetGroupBox.Controls.Add(this.CH1OffsetLabel);
            this.CH1OffsetGroupBox.Location = new System.Drawing.Point(4, 170);
            this.CH1OffsetGroupBox.Name = "CH1OffsetGroupBox";
            this.CH1OffsetGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1OffsetGroupBox.TabIndex = 3;
            this.CH1OffsetGroupBox.TabStop = false;
            // 
            // CH1OffsetText
            // 
            this.CH1OffsetText.Location = new System.Drawing.Point(61, 13);
            this.CH1OffsetText.Name = "CH1OffsetText";
            this.CH1OffsetText.ReadOnly = true;
            this.CH1OffsetText.Size = new System.Drawing.Size(118, 30);
            this.CH1OffsetText.TabIndex = 4;
            this.CH1OffsetText.Text = "0 V";
            // 
            // CH1OffsetLabel
            // 
            this.CH1OffsetLabel.AutoSize = true;
            this.CH1OffsetLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1OffsetLabel.ForeColor = System.Drawing.Color.White;
            this.CH1OffsetLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1OffsetLabel.Name = "CH1OffsetLabel";
            this.CH1OffsetLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1OffsetLabel.TabIndex = 2;
            this.CH1OffsetLabel.Text = "偏移";
            // 
            // CH1PictureBox
            // 
            this.CH1PictureBox.BackColor = System.Drawing.Color.Black;
            this.CH1PictureBox.Location = new System.Drawing.Point(203, 52);
            this.CH1PictureBox.Name = "CH1PictureBox";
            this.CH1PictureBox.Size = new System.Drawing.Size(167, 115);
            this.CH1PictureBox.TabIndex = 6;
            this.CH1PictureBox.TabStop = false;
            // 
            // CH1PictureBoxText
            // 
            this.CH1PictureBoxText.AutoSize = true;
            this.CH1PictureBoxText.ForeColor = System.Drawing.Color.White;
            this.CH1PictureBoxText.Location = new System.Drawing.Point(242, 23);
            this.CH1PictureBoxText.Name = "CH1PictureBoxText";
            this.CH1PictureBoxText.Size = new System.Drawing.Size(72, 20);
            this.CH1PictureBoxText.TabIndex = 1;
            this.CH1PictureBoxText.Text = "正弦波";
            // 
            // CH1FreqGroupBox
            // 
            this.CH1FreqGroupBox.Controls.Add(this.CH1FreqText);
            this.CH1FreqGroupBox.Controls.Add(this.CH1FreqLabel);
            this.CH1FreqGroupBox.Location = new System.Drawing.Point(4, 27);
            this.CH1FreqGroupBox.Name = "CH1FreqGroupBox";
            this.CH1FreqGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1FreqGroupBox.TabIndex = 2;
            this.CH1FreqGroupBox.TabStop = false;
            // 
            // CH1FreqText
            // 
            this.CH1FreqText.BackColor = System.Drawing.SystemColors.Control;
            this.CH1FreqText.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH1FreqText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CH1FreqText.Location = new System.Drawing.Point(61, 13);
            this.CH1FreqText.Name = "CH1FreqText";
            this.CH1FreqText.ReadOnly = true;
            this.CH1FreqText.Size = new System.Drawing.Size(118, 30);
            this.CH1FreqText.TabIndex = 3;
            this.CH1FreqText.Text = "1000 Hz";
            // 
            // CH1FreqLabel
            // 
            this.CH1FreqLabel.AutoSize = true;
            this.CH1FreqLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1FreqLabel.ForeColor = System.Drawing.Color.White;
            this.CH1FreqLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1FreqLabel.Name = "CH1FreqLabel";
            this.CH1FreqLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1FreqLabel.TabIndex = 2;
            this.CH1FreqLabel.Text = "频率";
            // 
            // CH1PhaseGroupBox
            // 
            this.CH1PhaseGroupBox.Controls.Add(this.CH1PhaseText);
            this.CH1PhaseGroupBox.Controls.Add(this.CH1PhaseLabel);
            this.CH1PhaseGroupBox.Location = new System.Drawing.Point(4, 74);
            this.CH1PhaseGroupBox.Name = "CH1PhaseGroupBox";
            this.CH1PhaseGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1PhaseGroupBox.TabIndex = 4;
            this.CH1PhaseGroupBox.TabStop = false;
            // 
            // CH1PhaseText
            // 
            this.CH1PhaseText.Location = new System.Drawing.Point(61, 13);
            this.CH1PhaseText.Name = "CH1PhaseText";
            this.CH1PhaseText.ReadOnly = true;
            this.CH1PhaseText.Size = new System.Drawing.Size(118, 30);
            this.CH1PhaseText.TabIndex = 4;
            this.CH1PhaseText.Text = "0 °";
            // 
            // CH1PhaseLabel
            // 
            this.CH1PhaseLabel.AutoSize = true;
            this.CH1PhaseLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1PhaseLabel.ForeColor = System.Drawing.Color.White;
            this.CH1PhaseLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1PhaseLabel.Name = "CH1PhaseLabel";
            this.CH1PhaseLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1PhaseLabel.TabIndex = 2;
            this.CH1PhaseLabel.Text = "相位";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Highlight;
            this.tabPage6.Controls.Add(this.CH2GroupBox);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(386, 319);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "CH2";
            // 
            // CH2GroupBox
            // 
            this.CH2GroupBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.CH2GroupBox.Controls.Add(this.CH2ImpGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2SymmetryGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2DutyGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2AmpleGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2PictureBox);
            this.CH2GroupBox.Controls.Add(this.CH2OffsetGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2PictureBoxText);
            this.CH2GroupBox.Controls.Add(this.CH2FreqGroupBox);
            this.CH2GroupBox.Controls.Add(this.CH2PhaseGroupBox);
            this.CH2GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CH2GroupBox.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CH2GroupBox.ForeColor = System.Drawing.Color.Aqua;
            this.CH2GroupBox.Location = new System.Drawing.Point(0, 0);
            this.CH2GroupBox.Name = "CH2GroupBox";
            this.CH2GroupBox.Size = new System.Drawing.Size(386, 319);
            this.CH2GroupBox.TabIndex = 4;
            this.CH2GroupBox.TabStop = false;
            this.CH2GroupBox.Text = "CH2";
            // 
            // CH2SymmetryGroupBox
            // 
            this.CH2SymmetryGroupBox.Controls.Add(this.CH2SymmetryText);
            this.CH2SymmetryGroupBox.Controls.Add(this.CH2SymmetryLable);
            this.CH2SymmetryGroupBox.Location = new System.Drawing.Point(4, 265);
            this.CH2SymmetryGroupBox.Name = "CH2SymmetryGroupBox";
            this.CH2SymmetryGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2SymmetryGroupBox.TabIndex = 160;
            this.CH2SymmetryGroupBox.TabStop = false;
            this.CH2SymmetryGroupBox.Visible = false;
            // 
            // CH2SymmetryText
            // 
            this.CH2SymmetryText.Location = new System.Drawing.Point(61, 13);
            this.CH2SymmetryText.Name = "CH2SymmetryText";
            this.CH2SymmetryText.ReadOnly = true;
            this.CH2SymmetryText.Size = new System.Drawing.Size(118, 30);
            this.CH2SymmetryText.TabIndex = 4;
            this.CH2SymmetryText.Text = "60 %";
            // 
            // CH2SymmetryLable
            // 
            this.CH2SymmetryLable.AutoSize = true;
            this.CH2SymmetryLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2SymmetryLable.ForeColor = System.Drawing.Color.White;
            this.CH2SymmetryLable.Location = new System.Drawing.Point(4, 18);
            this.CH2SymmetryLable.Name = "CH2SymmetryLable";
            this.CH2SymmetryLable.Size = new System.Drawing.Size(56, 16);
            this.CH2SymmetryLable.TabIndex = 2;
            this.CH2SymmetryLable.Text = "对称性";
            // 
            // CH2DutyGroupBox
            // 
            this.CH2DutyGroupBox.Controls.Add(this.CH2DutyText);
            this.CH2DutyGroupBox.Controls.Add(this.CH2DutyLable);
            this.CH2DutyGroupBox.Location = new System.Drawing.Point(4, 218);
            this.CH2DutyGroupBox.Name = "CH2DutyGroupBox";
            this.CH2DutyGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2DutyGroupBox.TabIndex = 159;
            this.CH2DutyGroupBox.TabStop = false;
            this.CH2DutyGroupBox.Visible = false;
            // 
            // CH2DutyText
            // 
            this.CH2DutyText.Location = new System.Drawing.Point(61, 13);
            this.CH2DutyText.Name = "CH2DutyText";
            this.CH2DutyText.ReadOnly = true;
            this.CH2DutyText.Size = new System.Drawing.Size(118, 30);
            this.CH2DutyText.TabIndex = 4;
            this.CH2DutyText.Text = "50 %";
            // 
            // CH2DutyLable
            // 
            this.CH2DutyLable.AutoSize = true;
            this.CH2DutyLable.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2DutyLable.ForeColor = System.Drawing.Color.White;
            this.CH2DutyLable.Location = new System.Drawing.Point(4, 18);
            this.CH2DutyLable.Name = "CH2DutyLable";
            this.CH2DutyLable.Size = new System.Drawing.Size(56, 16);
            this.CH2DutyLable.TabIndex = 2;
            this.CH2DutyLable.Text = "占空比";
            // 
            // CH2AmpleGroupBox
            // 
            this.CH2AmpleGroupBox.Controls.Add(this.CH2AmplText);
            this.CH2AmpleGroupBox.Controls.Add(this.CH2AmplLabel);
            this.CH2AmpleGroupBox.Location = new System.Drawing.Point(4, 121);
            this.CH2AmpleGroupBox.Name = "CH2AmpleGroupBox";
            this.CH2AmpleGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2AmpleGroupBox.TabIndex = 144;
            this.CH2AmpleGroupBox.TabStop = false;
            // 
            // CH2AmplText
            // 
            this.CH2AmplText.Location = new System.Drawing.Point(61, 13);
            this.CH2AmplText.Name = "CH2AmplText";
            this.CH2AmplText.ReadOnly = true;
            this.CH2AmplText.Size = new System.Drawing.Size(118, 30);
            this.CH2AmplText.TabIndex = 4;
            this.CH2AmplText.Text = "3 Vpp";
            // 
            // CH2AmplLabel
            // 
            this.CH2AmplLabel.AutoSize = true;
            this.CH2AmplLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2AmplLabel.ForeColor = System.Drawing.Color.White;
            this.CH2AmplLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2AmplLabel.Name = "CH2AmplLabel";
            this.CH2AmplLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2AmplLabel.TabIndex = 2;
            this.CH2AmplLabel.Text = "幅度";
            // 
            // CH2PictureBox
            // 
            this.CH2PictureBox.BackColor = System.Drawing.Color.Black;
            this.CH2PictureBox.Location = new System.Drawing.Point(203, 52);
            this.CH2PictureBox.Name = "CH2PictureBox";
            this.CH2PictureBox.Size = new System.Drawing.Size(167, 115);
            this.CH2PictureBox.TabIndex = 147;
            this.CH2PictureBox.TabStop = false;
            // 
            // CH2OffsetGroupBox
            // 
            this.CH2OffsetGroupBox.Controls.Add(this.CH2OffsetText);
            this.CH2OffsetGroupBox.Controls.Add(this.CH2OffsetLabel);
            this.CH2OffsetGroupBox.Location = new System.Drawing.Point(4, 170);
            this.CH2OffsetGroupBox.Name = "CH2OffsetGroupBox";
            this.CH2OffsetGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2OffsetGroupBox.TabIndex = 145;
            this.CH2OffsetGroupBox.TabStop = false;
            // 
            // CH2OffsetText
            // 
            this.CH2OffsetText.Location = new System.Drawing.Point(61, 13);
            this.CH2OffsetText.Name = "CH2OffsetText";
            this.CH2OffsetText.ReadOnly = true;
            this.CH2OffsetText.Size = new System.Drawing.Size(118, 30);
            this.CH2OffsetText.TabIndex = 4;
            this.CH2OffsetText.Text = "0 V";
            // 
            // CH2OffsetLabel
            // 
            this.CH2OffsetLabel.AutoSize = true;
            this.CH2OffsetLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2OffsetLabel.ForeColor = System.Drawing.Color.White;
            this.CH2OffsetLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2OffsetLabel.Name = "CH2OffsetLabel";
            this.CH2OffsetLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2OffsetLabel.TabIndex = 2;
            this.CH2OffsetLabel.Text = "偏移";
            // 
            // CH2PictureBoxText
            // 
            this.CH2PictureBoxText.AutoSize = true;
            this.CH2PictureBoxText.ForeColor = System.Drawing.Color.White;
            this.CH2PictureBoxText.Location = new System.Drawing.Point(242, 23);
            this.CH2PictureBoxText.Name = "CH2PictureBoxText";
            this.CH2PictureBoxText.Size = new System.Drawing.Size(72, 20);
            this.CH2PictureBoxText.TabIndex = 142;
            this.CH2PictureBoxText.Text = "正弦波";
            // 
            // CH2FreqGroupBox
            // 
            this.CH2FreqGroupBox.Controls.Add(this.CH2FreqText);
            this.CH2FreqGroupBox.Controls.Add(this.CH2FreqLabel);
            this.CH2FreqGroupBox.Location = new System.Drawing.Point(4, 27);
            this.CH2FreqGroupBox.Name = "CH2FreqGroupBox";
            this.CH2FreqGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2FreqGroupBox.TabIndex = 143;
            this.CH2FreqGroupBox.TabStop = false;
            // 
            // CH2FreqText
            // 
            this.CH2FreqText.Location = new System.Drawing.Point(61, 13);
            this.CH2FreqText.Name = "CH2FreqText";
            this.CH2FreqText.ReadOnly = true;
            this.CH2FreqText.Size = new System.Drawing.Size(118, 30);
            this.CH2FreqText.TabIndex = 4;
            this.CH2FreqText.Text = "1000 Hz";
            // 
            // CH2FreqLabel
            // 
            this.CH2FreqLabel.AutoSize = true;
            this.CH2FreqLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2FreqLabel.ForeColor = System.Drawing.Color.White;
            this.CH2FreqLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2FreqLabel.Name = "CH2FreqLabel";
            this.CH2FreqLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2FreqLabel.TabIndex = 2;
            this.CH2FreqLabel.Text = "频率";
            // 
            // CH2PhaseGroupBox
            // 
            this.CH2PhaseGroupBox.Controls.Add(this.CH2PhaseText);
            this.CH2PhaseGroupBox.Controls.Add(this.CH2PhaseLabel);
            this.CH2PhaseGroupBox.Location = new System.Drawing.Point(4, 74);
            this.CH2PhaseGroupBox.Name = "CH2PhaseGroupBox";
            this.CH2PhaseGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2PhaseGroupBox.TabIndex = 146;
            this.CH2PhaseGroupBox.TabStop = false;
            // 
            // CH2PhaseText
            // 
            this.CH2PhaseText.Location = new System.Drawing.Point(61, 13);
            this.CH2PhaseText.Name = "CH2PhaseText";
            this.CH2PhaseText.ReadOnly = true;
            this.CH2PhaseText.Size = new System.Drawing.Size(118, 30);
            this.CH2PhaseText.TabIndex = 4;
            this.CH2PhaseText.Text = "0 °";
            // 
            // CH2PhaseLabel
            // 
            this.CH2PhaseLabel.AutoSize = true;
            this.CH2PhaseLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2PhaseLabel.ForeColor = System.Drawing.Color.White;
            this.CH2PhaseLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2PhaseLabel.Name = "CH2PhaseLabel";
            this.CH2PhaseLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2PhaseLabel.TabIndex = 2;
            this.CH2PhaseLabel.Text = "相位";
            // 
            // SineButton
            // 
            this.SineButton.BackColor = System.Drawing.SystemColors.Control;
            this.SineButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SineButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.SineButton.Location = new System.Drawing.Point(6, 376);
            this.SineButton.Name = "SineButton";
            this.SineButton.Size = new System.Drawing.Size(60, 36);
            this.SineButton.TabIndex = 3;
            this.SineButton.Text = "正弦波";
            this.SineButton.UseVisualStyleBackColor = false;
            this.SineButton.Click += new System.EventHandler(this.SineButton_Click);
            // 
            // ArbButton
            // 
            this.ArbButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ArbButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.ArbButton.Location = new System.Drawing.Point(270, 376);
            this.ArbButton.Name = "ArbButton";
            this.ArbButton.Size = new System.Drawing.Size(60, 36);
            this.ArbButton.TabIndex = 7;
            this.ArbButton.Text = "任意波";
            this.ArbButton.UseVisualStyleBackColor = true;
            this.ArbButton.Click += new System.EventHandler(this.ArbButton_Click);
            // 
            // SquareButton
            // 
            this.SquareButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SquareButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.SquareButton.Location = new System.Drawing.Point(72, 376);
            this.SquareButton.Name = "SquareButton";
            this.SquareButton.Size = new System.Drawing.Size(60, 36);
            this.SquareButton.TabIndex = 4;
            this.SquareButton.Text = "方波";
            this.SquareButton.UseVisualStyleBackColor = true;
            this.SquareButton.Click += new System.EventHandler(this.SquareButton_Click);
            // 
            // NoiseButton
            // 
            this.NoiseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NoiseButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.NoiseButton.Location = new System.Drawing.Point(341, 376);
            this.NoiseButton.Name = "NoiseButton";
            this.NoiseButton.Size = new System.Drawing.Size(60, 36);
            this.NoiseButton.TabIndex = 8;
            this.NoiseButton.Text = "噪声";
            this.NoiseButton.UseVisualStyleBackColor = true;
            this.NoiseButton.Click += new System.EventHandler(this.NoiseButton_Click);
            // 
            // RampButton
            // 
            this.RampButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RampButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.RampButton.Location = new System.Drawing.Point(138, 376);
            this.RampButton.Name = "RampButton";
            this.RampButton.Size = new System.Drawing.Size(60, 36);
            this.RampButton.TabIndex = 5;
            this.RampButton.Text = "三角波";
            this.RampButton.UseVisualStyleBackColor = true;
            this.RampButton.Click += new System.EventHandler(this.RampButton_Click);
            // 
            // PulseButton
            // 
            this.PulseButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.PulseButton.Font = new System.Drawing.Font("楷体", 10.5F);
            this.PulseButton.Location = new System.Drawing.Point(204, 376);
            this.PulseButton.Name = "PulseButton";
            this.PulseButton.Size = new System.Drawing.Size(60, 36);
            this.PulseButton.TabIndex = 6;
            this.PulseButton.Text = "脉冲";
            this.PulseButton.UseVisualStyleBackColor = true;
            this.PulseButton.Click += new System.EventHandler(this.PulseButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(601, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // CopyCH1ToCH2
            // 
            this.CopyCH1ToCH2.BackColor = System.Drawing.SystemColors.Control;
            this.CopyCH1ToCH2.Enabled = false;
            this.CopyCH1ToCH2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CopyCH1ToCH2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CopyCH1ToCH2.ForeColor = System.Drawing.Color.Black;
            this.CopyCH1ToCH2.Location = new System.Drawing.Point(57, 51);
            this.CopyCH1ToCH2.Name = "CopyCH1ToCH2";
            this.CopyCH1ToCH2.Size = new System.Drawing.Size(60, 40);
            this.CopyCH1ToCH2.TabIndex = 11;
            this.CopyCH1ToCH2.Text = "从CH1到CH2";
            this.CopyCH1ToCH2.UseVisualStyleBackColor = false;
            // 
            // CopyCH2ToCH1
            // 
            this.CopyCH2ToCH1.BackColor = System.Drawing.SystemColors.Control;
            this.CopyCH2ToCH1.Enabled = false;
            this.CopyCH2ToCH1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CopyCH2ToCH1.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CopyCH2ToCH1.ForeColor = System.Drawing.Color.Black;
            this.CopyCH2ToCH1.Location = new System.Drawing.Point(121, 51);
            this.CopyCH2ToCH1.Name = "CopyCH2ToCH1";
            this.CopyCH2ToCH1.Size = new System.Drawing.Size(60, 40);
            this.CopyCH2ToCH1.TabIndex = 12;
            this.CopyCH2ToCH1.Text = "从CH2到CH1";
            this.CopyCH2ToCH1.UseVisualStyleBackColor = false;
            // 
            // SamePhase
            // 
            this.SamePhase.BackColor = System.Drawing.SystemColors.Control;
            this.SamePhase.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SamePhase.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SamePhase.ForeColor = System.Drawing.Color.Black;
            this.SamePhase.Location = new System.Drawing.Point(3, 51);
            this.SamePhase.Name = "SamePhase";
            this.SamePhase.Size = new System.Drawing.Size(50, 40);
            this.SamePhase.TabIndex = 13;
            this.SamePhase.Text = "相位对齐";
            this.SamePhase.UseVisualStyleBackColor = false;
            this.SamePhase.Click += new System.EventHandler(this.SamePhase_Click);
            // 
            // Imp50Button
            // 
            this.Imp50Button.BackColor = System.Drawing.SystemColors.Control;
            this.Imp50Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Imp50Button.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Imp50Button.ForeColor = System.Drawing.Color.Black;
            this.Imp50Button.Location = new System.Drawing.Point(3, 20);
            this.Imp50Button.Name = "Imp50Button";
            this.Imp50Button.Size = new System.Drawing.Size(51, 30);
            this.Imp50Button.TabIndex = 14;
            this.Imp50Button.Text = "50欧";
            this.Imp50Button.UseVisualStyleBackColor = false;
            this.Imp50Button.Click += new System.EventHandler(this.Imp50Button_Click);
            // 
            // Imp1MButton
            // 
            this.Imp1MButton.BackColor = System.Drawing.SystemColors.Control;
            this.Imp1MButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Imp1MButton.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Imp1MButton.ForeColor = System.Drawing.Color.Black;
            this.Imp1MButton.Location = new System.Drawing.Point(57, 20);
            this.Imp1MButton.Name = "Imp1MButton";
            this.Imp1MButton.Size = new System.Drawing.Size(51, 30);
            this.Imp1MButton.TabIndex = 15;
            this.Imp1MButton.Text = "高阻";
            this.Imp1MButton.UseVisualStyleBackColor = false;
            this.Imp1MButton.Click += new System.EventHandler(this.Imp1MButton_Click);
            // 
            // CH2ImpGroupBox
            // 
            this.CH2ImpGroupBox.Controls.Add(this.CH2ImpText);
            this.CH2ImpGroupBox.Controls.Add(this.CH2ImpLabel);
            this.CH2ImpGroupBox.Location = new System.Drawing.Point(200, 170);
            this.CH2ImpGroupBox.Name = "CH2ImpGroupBox";
            this.CH2ImpGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH2ImpGroupBox.TabIndex = 161;
            this.CH2ImpGroupBox.TabStop = false;
            // 
            // CH2ImpLabel
            // 
            this.CH2ImpLabel.AutoSize = true;
            this.CH2ImpLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2ImpLabel.ForeColor = System.Drawing.Color.White;
            this.CH2ImpLabel.Location = new System.Drawing.Point(4, 18);
            this.CH2ImpLabel.Name = "CH2ImpLabel";
            this.CH2ImpLabel.Size = new System.Drawing.Size(40, 16);
            this.CH2ImpLabel.TabIndex = 2;
            this.CH2ImpLabel.Text = "阻抗";
            // 
            // CH1ImpGroupBox
            // 
            this.CH1ImpGroupBox.Controls.Add(this.CH1ImpText);
            this.CH1ImpGroupBox.Controls.Add(this.CH1ImpLabel);
            this.CH1ImpGroupBox.Location = new System.Drawing.Point(200, 170);
            this.CH1ImpGroupBox.Name = "CH1ImpGroupBox";
            this.CH1ImpGroupBox.Size = new System.Drawing.Size(182, 46);
            this.CH1ImpGroupBox.TabIndex = 162;
            this.CH1ImpGroupBox.TabStop = false;
            // 
            // CH1ImpLabel
            // 
            this.CH1ImpLabel.AutoSize = true;
            this.CH1ImpLabel.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1ImpLabel.ForeColor = System.Drawing.Color.White;
            this.CH1ImpLabel.Location = new System.Drawing.Point(4, 18);
            this.CH1ImpLabel.Name = "CH1ImpLabel";
            this.CH1ImpLabel.Size = new System.Drawing.Size(40, 16);
            this.CH1ImpLabel.TabIndex = 2;
            this.CH1ImpLabel.Text = "阻抗";
            // 
            // CH1ImpText
            // 
            this.CH1ImpText.AutoSize = true;
            this.CH1ImpText.Font = new System.Drawing.Font("宋体", 12F);
            this.CH1ImpText.ForeColor = System.Drawing.Color.White;
            this.CH1ImpText.Location = new System.Drawing.Point(60, 18);
            this.CH1ImpText.Name = "CH1ImpText";
            this.CH1ImpText.Size = new System.Drawing.Size(56, 16);
            this.CH1ImpText.TabIndex = 3;
            this.CH1ImpText.Text = "High Z";
            // 
            // CH2ImpText
            // 
            this.CH2ImpText.AutoSize = true;
            this.CH2ImpText.Font = new System.Drawing.Font("宋体", 12F);
            this.CH2ImpText.ForeColor = System.Drawing.Color.White;
            this.CH2ImpText.Location = new System.Drawing.Point(60, 18);
            this.CH2ImpText.Name = "CH2ImpText";
            this.CH2ImpText.Size = new System.Drawing.Size(56, 16);
            this.CH2ImpText.TabIndex = 4;
            this.CH2ImpText.Text = "High Z";
            // 
            // TekAFG1022
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 446);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.FormGroupBox);
            this.MaximizeBox = false;
            this.Name = "TekAFG1022";
            this.Text = "Gwins信号源控制台";
            this.Load += new System.EventHandler(this.TekAFG1022_Load);
            this.Shown += new System.EventHandler(this.EvdeniaMFG2230_Shown);
            this.FormGroupBox.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.DispPanel.ResumeLayout(false);
            this.Display_tabControl.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.CH1GroupBox.ResumeLayout(false);
            this.CH1GroupBox.PerformLayout();
            this.CH1SymmetryGroupBox.ResumeLayout(false);
            this.CH1SymmetryGroupBox.PerformLayout();
            this.CH1DutyGroupBox.ResumeLayout(false);
            this.CH1DutyGroupBox.PerformLayout();
            this.CH1AmpleGroupBox.ResumeLayout(false);
            this.CH1AmpleGroupBox.PerformLayout();
            this.CH1OffsetGroupBox.ResumeLayout(false);
            this.CH1OffsetGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH1PictureBox)).EndInit();
            this.CH1FreqGroupBox.ResumeLayout(false);
            this.CH1FreqGroupBox.PerformLayout();
            this.CH1PhaseGroupBox.ResumeLayout(false);
            this.CH1PhaseGroupBox.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.CH2GroupBox.ResumeLayout(false);
            this.CH2GroupBox.PerformLayout();
            this.CH2SymmetryGroupBox.ResumeLayout(false);
            this.CH2SymmetryGroupBox.PerformLayout();
            this.CH2DutyGroupBox.ResumeLayout(false);
            this.CH2DutyGroupBox.PerformLayout();
            this.CH2AmpleGroupBox.ResumeLayout(false);
            this.CH2AmpleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CH2PictureBox)).EndInit();
            this.CH2OffsetGroupBox.ResumeLayout(false);
            this.CH2OffsetGroupBox.PerformLayout();
            this.CH2FreqGroupBox.ResumeLayout(false);
            this.CH2FreqGroupBox.PerformLayout();
            this.CH2PhaseGroupBox.ResumeLayout(false);
            this.CH2PhaseGroupBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.CH2ImpGroupBox.ResumeLayout(false);
            this.CH2ImpGroupBox.PerformLayout();
            this.CH1ImpGroupBox.ResumeLayout(false);
            this.CH1ImpGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox FormGroupBox;
        private System.Windows.Forms.Panel DispPanel;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Out1State and Out2State are both toggle keys and indicators: RefreshChxControlState and
        /// their click handlers color them with the channel color when the output is on.
        /// </summary>
        private System.Windows.Forms.Button Out1State;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button Out2State;
        private System.Windows.Forms.Button NumSign;
        private System.Windows.Forms.Button NumPoint;
        private System.Windows.Forms.Button Num0;
        private System.Windows.Forms.Button Num3;
        private System.Windows.Forms.Button Num2;
        private System.Windows.Forms.Button Num1;
        private System.Windows.Forms.Button Num6;
        private System.Windows.Forms.Button Num5;
        private System.Windows.Forms.Button Num4;
        private System.Windows.Forms.Button Num9;
        private System.Windows.Forms.Button Num8;
        private System.Windows.Forms.Button Num7;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Unit keys by caption: Unit1 Hz, Unit2 kHz, Unit3 S, Unit4 Vpp, Unit5 V, Unit6 Clear,
        /// Unit7 %, Unit8 °. BothParaTextBoxSelectClick enables only those that fit the selected
        /// parameter.
        /// </summary>
        private System.Windows.Forms.Button Unit7;
        private System.Windows.Forms.Button Unit5;
        private System.Windows.Forms.Button Unit8;
        private System.Windows.Forms.Button Unit1;
        private System.Windows.Forms.Button Unit2;
        private System.Windows.Forms.Button Unit4;
        private System.Windows.Forms.Button Unit3;
        private System.Windows.Forms.Button Unit6;
        private System.Windows.Forms.Button NoiseButton;
        private System.Windows.Forms.Button ArbButton;
        private System.Windows.Forms.Button PulseButton;
        private System.Windows.Forms.Button RampButton;
        private System.Windows.Forms.Button SquareButton;
        private System.Windows.Forms.Button SineButton;
        /// <summary>
        /// Its SelectedIndex is the page number stored in TekAFGPageState.MCurrPageNum: 0 for
        /// tabPage5 (CH1) and 1 for tabPage6 (CH2).
        /// </summary>
        private System.Windows.Forms.TabControl Display_tabControl;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox CH1AmpleGroupBox;
        private System.Windows.Forms.TextBox CH1AmplText;
        private System.Windows.Forms.Label CH1AmplLabel;
        private System.Windows.Forms.GroupBox CH1OffsetGroupBox;
        private System.Windows.Forms.TextBox CH1OffsetText;
        private System.Windows.Forms.Label CH1OffsetLabel;
        private System.Windows.Forms.GroupBox CH1PhaseGroupBox;
        private System.Windows.Forms.TextBox CH1PhaseText;
        private System.Windows.Forms.Label CH1PhaseLabel;
        private System.Windows.Forms.GroupBox CH1GroupBox;
        /// <summary>
        /// Preview surfaces of 167×115 pixels, the size the worked examples in the draw methods
        /// assume.
        /// </summary>
        private System.Windows.Forms.PictureBox CH1PictureBox;
        private System.Windows.Forms.Label CH1PictureBoxText;
        private System.Windows.Forms.GroupBox CH1FreqGroupBox;
        private System.Windows.Forms.TextBox CH1FreqText;
        private System.Windows.Forms.Label CH1FreqLabel;
        private System.Windows.Forms.GroupBox CH2GroupBox;
        private System.Windows.Forms.GroupBox CH2AmpleGroupBox;
        private System.Windows.Forms.TextBox CH2AmplText;
        private System.Windows.Forms.Label CH2AmplLabel;
        private System.Windows.Forms.PictureBox CH2PictureBox;
        private System.Windows.Forms.GroupBox CH2OffsetGroupBox;
        private System.Windows.Forms.TextBox CH2OffsetText;
        private System.Windows.Forms.Label CH2OffsetLabel;
        private System.Windows.Forms.Label CH2PictureBoxText;
        private System.Windows.Forms.GroupBox CH2FreqGroupBox;
        private System.Windows.Forms.TextBox CH2FreqText;
        private System.Windows.Forms.Label CH2FreqLabel;
        private System.Windows.Forms.GroupBox CH2PhaseGroupBox;
        private System.Windows.Forms.TextBox CH2PhaseText;
        private System.Windows.Forms.Label CH2PhaseLabel;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Symmetry group, made visible only by the arbitrary-wave handler.
        /// </summary>
        private System.Windows.Forms.GroupBox CH1SymmetryGroupBox;
        private System.Windows.Forms.TextBox CH1SymmetryText;
        private System.Windows.Forms.Label CH1SymmetryLable;
        /// <summary>
        /// Duty group, made visible by the square and pulse handlers and filled from
        /// DG_GET_PULSE_DUTY read-back.
        /// </summary>
        private System.Windows.Forms.GroupBox CH1DutyGroupBox;
        private System.Windows.Forms.TextBox CH1DutyText;
        private System.Windows.Forms.Label CH1DutyLable;
        private System.Windows.Forms.GroupBox CH2SymmetryGroupBox;
        private System.Windows.Forms.TextBox CH2SymmetryText;
        private System.Windows.Forms.Label CH2SymmetryLable;
        private System.Windows.Forms.GroupBox CH2DutyGroupBox;
        private System.Windows.Forms.TextBox CH2DutyText;
        private System.Windows.Forms.Label CH2DutyLable;
        private System.Windows.Forms.Button SamePhase;
        private System.Windows.Forms.Button CopyCH2ToCH1;
        private System.Windows.Forms.Button CopyCH1ToCH2;
        private System.Windows.Forms.Button Imp1MButton;
        private System.Windows.Forms.Button Imp50Button;
        /// <summary>
        /// Impedance readouts, set by the Imp50Button and Imp1MButton handlers for the output of
        /// the current page.
        /// </summary>
        private System.Windows.Forms.GroupBox CH1ImpGroupBox;
        private System.Windows.Forms.Label CH1ImpText;
        private System.Windows.Forms.Label CH1ImpLabel;
        private System.Windows.Forms.GroupBox CH2ImpGroupBox;
        private System.Windows.Forms.Label CH2ImpText;
        private System.Windows.Forms.Label CH2ImpLabel;
        #endregion
    }
}

/*
 * Drives a two-channel signal generator with a separate pulse output from a WinForms panel. Each
 * query or setting becomes a comma-separated command, packed with the factory, session address and
 * description into a MessagePack map, and sent as a TCP request through MessageContext. Reads are
 * asynchronous: the Get methods return as soon as the request is sent, and their Response handlers
 * later parse semicolon-separated reply lines, store the values in the static EvdeniaMfgPageState
 * and push them into the text boxes and previews through Invoke. Changing tabs records the page
 * number and re-queries that page, while clicking one of the eight CH1/CH2 parameter boxes arms it
 * for keypad entry, and a unit key then parses, clamps, redisplays and sends the value. Waveform
 * and output buttons update the screen at once and send the new shape or state without reading a
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using eboxcore.util;
using eboxcore.model;
using eboxsocket.tcp;
using alrera.protocol;


namespace alrera
{
    public partial class EvdeniaMFG2230 : Form
    {
        /// <summary>
        /// Sent as the Address entry of every command map built by GetCmdObject; set once by the
        /// constructor and never changed afterwards.
        /// </summary>
        private String session;
        /// <summary>
        /// Sent as the Describe entry of every command map built by GetCmdObject.
        /// </summary>
        private String describe;
        /// <summary>
        /// Fixed value sent as the Factory entry of every command map built by GetCmdObject.
        /// </summary>
        private string factory = "Evdenia";

        /// <summary>
        /// The eight parameter boxes that accept keypad entry, filled in TekAFG1022_Load. Indices 0
        /// to 3 hold CH1 frequency, phase, amplitude and offset, and 4 to 7 the same four for CH2.
        /// The pulse boxes are not in this array, so they never receive the select handler and
        /// cannot be edited from the keypad.
        /// </summary>
        private TextBox[] UI_ParaTextBox = new TextBox[8];

        /// <summary>
        /// Lock objects for the button-colour and preview refreshes: updateWaveButtonUIColor and
        /// the CH1 refresh both take ch1, and the CH2 refresh takes pulse.
        /// </summary>
        private object ch1 = new object();
        private object ch2 = new object();
        private object pulse = new object();

        /// <summary>
        /// Colours for the preview traces and for the lit output buttons; UI_DefaultColor is what
        /// an output button returns to when its output is off.
        /// </summary>
        private static Color UI_CH1Color = Color.Yellow;
        private static Color UI_CH2Color = Color.Aqua;
        private static Color UI_PulseColor = Color.Magenta;
        private static Color UI_DefaultColor = SystemColors.Control;

        /// <summary>
        /// session and describe are only stored here, but they travel inside every later request,
        /// so the form must be built with the values the receiver expects for this instrument.
        /// </summary>
        public EvdeniaMFG2230(String session, String describe)
        {
            InitializeComponent();

            this.session = session;
            this.describe = describe;
        }

        /// <summary>
        /// Collects the eight editable parameter boxes and hooks each one to
        /// BothParaTextBoxSelectClick, which turns a click on a box into the start of a keypad
        /// entry for that box.
        /// </summary>
        private void TekAFG1022_Load(object sender, EventArgs e)
        {
            UI_ParaTextBox[0] = CH1FreqText;
            UI_ParaTextBox[1] = CH1PhaseText;
            UI_ParaTextBox[2] = CH1AmplText;
            UI_ParaTextBox[3] = CH1OffsetText;
            UI_ParaTextBox[4] = CH2FreqText;
            UI_ParaTextBox[5] = CH2PhaseText;
            UI_ParaTextBox[6] = CH2AmplText;
            UI_ParaTextBox[7] = CH2OffsetText;

            // Count() is the LINQ count of the array, so it is eight; every slot must be filled
            // above before the loop runs, or the += on a null slot would throw.
            for (int i = 0; i < UI_ParaTextBox.Count(); i++)
            {
                UI_ParaTextBox[i].Click += new EventHandler(BothParaTextBoxSelectClick);

            }
        }

        /// <summary>
        /// Records the tab that is open before the first query, because InitUserSetting reads
        /// MCurrPageNum to decide which channel's settings to fetch.
        /// </summary>
        private void EvdeniaMFG2230_Shown(object sender, EventArgs e)
        {
            EvdeniaMfgPageState.MCurrPageNum = Display_tabControl.SelectedIndex;
            InitUserSetting();

        }

        /// <summary>
        /// Queries the instrument for everything shown on the current tab: page 0 asks about SOUR1,
        /// page 1 about OUT2 and SOUR2, and page 2 about the pulse output and SOURPULSE. The
        /// requests are issued one after another from a thread-pool task; each Get call only sends
        /// its request and returns, and the replies later fill the screen through the Response
        /// handlers.
        /// </summary>
        private void InitUserSetting()
        {
            // StartNew keeps the sends off the UI thread; nothing waits for the task, so the tab
            // change or Shown handler returns at once.
            Task.Factory.StartNew(() =>
            {

                // The shape is queried first on the channel pages; its reply calls
                // InitPageUIState, which lights the matching waveform button and redraws the
                // preview.
                if (EvdeniaMfgPageState.MCurrPageNum == 0)
                {
                    GetSignalShape("SOUR1");

                    // Each code string here must equal a case label in GetDGProperty exactly,
                    // because the reply echoes it in its second field and the switch compares it
                    // by value; renaming one side means renaming the other.
                    GetDGProperty("DG_GET_FREQ", "SOUR1");
                    GetDGProperty("DG_GET_PHASe", "SOUR1");
                    GetDGProperty("DG_GET_VOLTage", "SOUR1");
                    GetDGProperty("DG_GET_OFFSet", "SOUR1");
                    GetDGProperty("DG_GET_SQUare", "SOUR1");
                    GetDGProperty("DG_GET_RAMP", "SOUR1");
                    // For SOUR1 and SOUR2 this only fills the duty box; the reply for SOURPULSE
                    // also redraws the pulse preview and sends a shape command.
                    GetDGProperty("DG_GET_PULSE_DUTY", "SOUR1");

                }

                // Page 1 also asks for OUT2's output state, whose reply recolours all three output
                // buttons through RefreshChxControlState.
                if (EvdeniaMfgPageState.MCurrPageNum == 1)
                {
                    GetChxState("OUT2");
                    GetSignalShape("SOUR2");

                    GetDGProperty("DG_GET_FREQ", "SOUR2");
                    GetDGProperty("DG_GET_PHASe", "SOUR2");
                    GetDGProperty("DG_GET_VOLTage", "SOUR2");
                    GetDGProperty("DG_GET_OFFSet", "SOUR2");
                    GetDGProperty("DG_GET_SQUare", "SOUR2");
                    GetDGProperty("DG_GET_RAMP", "SOUR2");
                    GetDGProperty("DG_GET_PULSE_DUTY", "SOUR2");


                }

                // The pulse page has no shape query; its preview is drawn when the SOURPULSE duty
                // reply arrives.
                if (EvdeniaMfgPageState.MCurrPageNum == 2)
                {
                    GetChxState("OUTPPULSE");

                    GetDGProperty("DG_GET_FREQ", "SOURPULSE");
                    GetDGProperty("DG_GET_VOLTage", "SOURPULSE");
                    GetDGProperty("DG_GET_OFFSet", "SOURPULSE");
                    GetDGProperty("DG_GET_PULSE_WIDTH", "SOURPULSE");
                    GetDGProperty("DG_GET_PULSE_DUTY", "SOURPULSE");
                    GetDGProperty("DG_GET_PULSE_RISE", "SOURPULSE");
                    GetDGProperty("DG_GET_PULSE_FAIL", "SOURPULSE");
                }
            });

        }

        /// <summary>
        /// Sets which waveform buttons are enabled for the current tab and repaints the selected
        /// one with its preview. It starts a task only to come straight back to the UI thread
        /// through Invoke, so it can be called from a reply handler on any thread; GetSignalShape
        /// calls it that way.
        /// </summary>
        private void InitPageUIState()
        {

            Task.Factory.StartNew(() =>
            {

                // Page numbers follow the designer's tab order: 0 is CH1, 1 is CH2 and 2 is Pulse.
                // Any other index leaves the buttons unchanged.
                switch (EvdeniaMfgPageState.MCurrPageNum)
                {
                    case 0:
                        // Invoke blocks the task until the UI thread has applied the changes, so
                        // the enable flags and colours are set before the task ends.
                        this.Invoke(new Action(() =>
                        {

                            SineButton.Enabled = true;
                            SquareButton.Enabled = true;
                            RampButton.Enabled = true;
                            PulseButton.Enabled = true;
                            TriaButton.Enabled = true;
                            NoiseButton.Enabled = true;

                            // Runs on the UI thread here, so the Invoke inside
                            // SetCH1PictureBoxName executes the caption change directly.
                            retTypeUpdateCH1WaveButtonUIColor();
                        }));

                        break;

                    case 1:
                        this.Invoke(new Action(() =>
                        {

                            SineButton.Enabled = true;
                            SquareButton.Enabled = true;
                            RampButton.Enabled = true;
                            PulseButton.Enabled = true;
                            TriaButton.Enabled = true;
                            NoiseButton.Enabled = true;
                            retTypeUpdateCH2WaveButtonUIColor();
                        }));

                        break;
                    case 2:
                        this.Invoke(new Action(() =>
                        {

                            // On the pulse page only the Pulse shape can be chosen, so the other
                            // five waveform buttons are disabled.
                            SineButton.Enabled = false;
                            SquareButton.Enabled = false;
                            RampButton.Enabled = false;
                            PulseButton.Enabled = true;
                            TriaButton.Enabled = false;
                            NoiseButton.Enabled = false;
                            retTypeUpdatePulseWaveButtonUIColor();
                        }));

                        break;

                }

            });
        }

        /// <summary>
        /// Starts keypad entry into the clicked parameter box. It returns all eight boxes to the
        /// default colour and disables the unit keys, then marks the clicked box, empties it and
        /// stores it as MCurrSelectTextBox with MCurrSelectTextBoxIsUpdata set, which is what lets
        /// the digit keys append. The channel comes from the box name, and only the unit keys that
        /// fit the parameter are enabled again.
        /// </summary>
        private void BothParaTextBoxSelectClick(object sender, EventArgs args)
        {
            for (int i = 0; i < UI_ParaTextBox.Count(); i++)
            {
                UI_ParaTextBox[i].BackColor = System.Drawing.SystemColors.Control;
            }

            // Unit6 (Clear) is not in this list, so it stays usable whichever box is selected.
            Unit1.Enabled = false;
            Unit2.Enabled = false;
            Unit3.Enabled = false;
            Unit4.Enabled = false;
            Unit5.Enabled = false;
            Unit7.Enabled = false;
            Unit8.Enabled = false;

            TextBox paraTextBox = (TextBox)sender;
            // Only one of the eight boxes is highlighted at a time, because the loop above has
            // just reset the others.
            paraTextBox.BackColor = Color.DodgerBlue;
            paraTextBox.Text = "";
            EvdeniaMfgPageState.MCurrSelectTextBox = paraTextBox;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = true;

            // ToUpper makes the test ignore case: CH1FreqText yields "1" and CH2AmplText yields
            // "2". The stored channel is later appended to SOUR in the command, giving SOUR1 or
            // SOUR2.
            if (paraTextBox.Name.ToUpper().Contains("CH1"))
            {
                EvdeniaMfgPageState.MCurrSelectTextBoxChan = "1";
            }
            else if (paraTextBox.Name.ToUpper().Contains("CH2"))
            {
                EvdeniaMfgPageState.MCurrSelectTextBoxChan = "2";
            }
            else if (paraTextBox.Name.ToUpper().Contains("PULSE"))
                EvdeniaMfgPageState.MCurrSelectTextBoxChan = "pulse";

            // Removing the channel and the Text suffix leaves the bare parameter name, so
            // CH2PhaseText becomes Phase. A name that reduces to anything else matches no case,
            // and then no unit key is enabled again.
            switch (paraTextBox.Name.Replace("CH1", "").Replace("CH2", "").Replace("Text", "").Replace("Single", ""))
            {

                case "Freq":
                    // Frequency accepts the Hz, kHz and S keys (Unit1 to Unit3).
                    EvdeniaMfgPageState.MCurrSelectTextBoxUnit = "HzS";

                    Unit1.Enabled = true;
                    Unit2.Enabled = true;
                    Unit3.Enabled = true;

                    break;

                case "Phase":
                    // Phase accepts the % and ° keys (Unit7 and Unit8).
                    EvdeniaMfgPageState.MCurrSelectTextBoxUnit = "°%";
                    Unit7.Enabled = true;
                    Unit8.Enabled = true;

                    break;
                case "Ampl":
                    EvdeniaMfgPageState.MCurrSelectTextBoxUnit = "Vpp";
                    Unit4.Enabled = true;

                    break;
                case "Offset":
                    EvdeniaMfgPageState.MCurrSelectTextBoxUnit = "V";
                    Unit5.Enabled = true;

                    break;
            }

        }

        /// <summary>
        /// Clears the preview and draws the named waveform. The kind is matched ignoring case,
        /// either exactly or as a substring of the full name, so "Sine", "SIN" and "puls" all work
        /// and the first matching branch wins; a lone "S" counts as sine because that test comes
        /// first. A kind that matches nothing leaves only the cleared axes. The drawing goes
        /// straight onto the control's surface from CreateGraphics rather than into its Image, so
        /// it lasts only until the control repaints.
        /// </summary>
        private void drawWave(PictureBox pb, string wavetype, Color color, double para)
        {
            Graphics g = pb.CreateGraphics();

            clearWave(pb, g);

            if (wavetype.ToUpper().Equals("SINE") || ("SINE").Contains(wavetype.ToUpper()))
            {
                drawSine(pb, g, color, para);
            }
            else if (wavetype.ToUpper().Equals("SQUARE") || ("SQUARE").Contains(wavetype.ToUpper()))
            {
                drawSquare(pb, g, color, para);
            }
            else if (wavetype.ToUpper().Equals("PULSE") || ("PULSE").Contains(wavetype.ToUpper()))
            {
                drawPulse(pb, g, color, para);
            }
            else if (wavetype.ToUpper().Equals("ARB") || ("ARB").Contains(wavetype.ToUpper()))
            {
                drawArb(pb, g, color, para);
            }
            else if (wavetype.ToUpper().Equals("RAMP") || ("RAMP").Contains(wavetype.ToUpper()))
            {
                drawRamp(pb, g, color, para);
            }
            else if (wavetype.ToUpper().Equals("NOISE") || ("NOISE").Contains(wavetype.ToUpper()))
            {
                drawNoise(pb, g, color, para);
            }

        }

        /// <summary>
        /// Wipes the box to black and draws the axes every preview shares: a white line down the
        /// left edge and one across the vertical middle. For the 167 by 115 boxes in the designer,
        /// the middle line lies at y = 57.
        /// </summary>
        private void clearWave(PictureBox pb, Graphics g)
        {
            g.Clear(Color.Black);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            int x1 = 0;
            int y1 = 0;
            int x2 = x1;
            int y2 = pbHight;
            g.DrawLine(new Pen(Color.White, 1), new Point(x1, y1), new Point(x2, y2));

            x1 = 0;
            y1 = pbHight / 2;
            x2 = pbWidth;
            y2 = y1;
            g.DrawLine(new Pen(Color.White, 1), new Point(x1, y1), new Point(x2, y2));//中间横线


        }

        /// <summary>
        /// Draws one sine period as a cardinal spline. Points are spaced a quarter of the width
        /// apart, and their heights follow sin(i·π/2), that is 0, +1, 0, −1, 0. For a width of 167
        /// the first five points fall at x = 0, 41, 82, 123 and 164 and span the box; the later
        /// points lie to its right and are clipped. para has no effect on the shape.
        /// </summary>
        private void drawSine(PictureBox pb, Graphics g, Color color, double para)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            int drawWidth = pbWidth;

            Point[] drawPoint = new Point[drawWidth];

            int amplHight = pbHight / 2 - 6;
            int pi = pbWidth / 4;

            for (int i = 0; i < drawWidth; i++)
            {
                // Screen y grows downward, so subtracting the sine from the middle puts positive
                // values above the middle line. amplHight leaves a 6-pixel margin, e.g. 115/2 − 6
                // = 51, so the peak lands at y = 6.
                drawPoint[i] = new Point(i * pi, pbHight / 2 - Convert.ToInt32(amplHight * Math.Sin(Math.PI / 2 * i)));
            }


            // A tension of 0.5 rounds the corners between the sparse sample points into a smooth
            // curve.
            g.DrawCurve(new Pen(color, 2), drawPoint, 0.5f);



        }

        /// <summary>
        /// Draws a single square period as one polyline: y = 0 (the top) for the first half of the
        /// width and y = pbHight − 6 for the rest. With a width of 167, x = 0 to 83 is high and x =
        /// 84 onward is low. para is not used.
        /// </summary>
        private void drawSquare(PictureBox pb, Graphics g, Color color, double para)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;



            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            // ampl is the y of the low level, 6 pixels above the bottom edge, e.g. 109 in a box
            // 115 pixels high.
            int ampl = pbHight - 6;
            int half = pbWidth / 2;
            int length = pbWidth;


            Point[] drawpoint = new Point[length];

            for (int i = 0; i < length; i++)
            {

                if (i <= length / 2)
                {
                    drawpoint[i] = new Point(i, 0);
                }
                else
                {
                    drawpoint[i] = new Point(i, ampl);
                }

            }


            // DrawLines joins consecutive points, so the jump from y = 0 to y = ampl at the
            // midpoint becomes the vertical edge.
            g.DrawLines(new Pen(color, 2), drawpoint);



        }

        /// <summary>
        /// Draws one pulse period whose high part covers para percent of the width. para is first
        /// clamped to 0..100, and the first three points are held low so that a rising edge shows
        /// at the left.
        /// </summary>
        private void drawPulse(PictureBox pb, Graphics g, Color color, double para)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;



            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            int ampl = pbHight - 6;
            int half = pbWidth / 2;
            int length = pbWidth;


            Point[] drawpoint = new Point[length];

            if (para >= 100)
                para = 100;

            if (para <= 0)
                para = 0;


            for (int i = 0; i < 3; i++)
            {
                drawpoint[i] = new Point(i, ampl);

            }

            for (int i = 3; i < length; i++)
            {

                // The split falls at length − length·(100 − para)/100, which equals
                // length·para/100. With a width of 167 and para 50 the split is 83.5, so x = 3 to
                // 83 is high (y = 0) and x = 84 to 166 is low (y = 109). At para 0 every point
                // stays low, and at 100 everything after the first three is high.
                if (i <= (length - (length * (100 - para) / 100)))
                {
                    drawpoint[i] = new Point(i, 0);
                }
                else
                {
                    drawpoint[i] = new Point(i, ampl);
                }
            }


            g.DrawLines(new Pen(color, 2), drawpoint);



        }

        /// <summary>
        /// Draws the preview used for arbitrary shapes. Points are half a width apart, with y =
        /// (pbHight − 6)·sin(i·π/2) measured from the top edge rather than the middle. In a 167 by
        /// 115 box this gives points at (0, 0), (83, 109) and (166, 0), joined by a tension-0.5
        /// spline; later points fall outside the box.
        /// </summary>
        private void drawArb(PictureBox pb, Graphics g, Color color, double para)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            int drawWidth = pbWidth;

            Point[] drawPoint = new Point[drawWidth];

            int amplHight = pbHight - 6;
            int pi = pbWidth / 2;

            for (int i = 0; i < drawWidth; i++)
            {
                drawPoint[i] = new Point(i * pi, Convert.ToInt32(amplHight * Math.Sin((Math.PI / 2 * i))));
            }


            g.DrawCurve(new Pen(color, 2), drawPoint, 0.5f);



        }

        /// <summary>
        /// Draws one triangle period whose rising share is set by para. half is half the width and
        /// per is para percent of half. The four loops trace the middle up to the top over per
        /// points, back down to the middle by half, down to the bottom over the next half − per
        /// points, and back up to the middle over the last per points.
        /// </summary>
        private void drawRamp(PictureBox pb, Graphics g, Color color, double para)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            int drawWidth = pbWidth;

            int ampl = (pbHight - 6) / 2;


            int half = pbWidth / 2;


            int length = drawWidth;


            // The loops fill indices 0 to 2·half − 1, which requires 2·half ≤ width − 1, so the
            // width must be odd. With the designer width of 167, half is 83 and exactly the 166
            // slots are filled.
            Point[] drawpoint = new Point[length - 1];

            if (para >= 100)
                para = 100;

            if (para <= 0)
                para = 0;

            // Worked with para 50 and a 167 by 115 box: per = 0.5·83 = 41.5, cast to 41, and ampl
            // = (115 − 6)/2 = 54. The slope is about 1.3 pixels per step, so the trace reaches y =
            // 2 at x = 40, y = 53 at x = 82, y = 107 at x = 124 and y = 56 at x = 165.
            int per = (int)((Convert.ToDouble(para) * 1 / Convert.ToDouble("100")) * Convert.ToDouble(half));





            // At para 0 or 100 the loops whose formula would divide by zero run no iterations,
            // because per is then 0 or equal to half.
            for (int i = 0; i < per; i++)
            {

                drawpoint[i] = new Point(i, ampl - Convert.ToInt32(Math.Abs((Convert.ToDouble(i) * 100 * ampl / (para * Convert.ToDouble(half))))));

            }

            for (int i = per; i < half; i++)
            {
                drawpoint[i] = new Point(i, Convert.ToInt32(Math.Abs(((Convert.ToDouble(i) - per) * 100 * ampl / (100 - para) / Convert.ToDouble(half)))));

            }

            for (int i = half; i < (2 * half - per); i++)
            {

                drawpoint[i] = new Point(i, ampl + Convert.ToInt32(Math.Abs(((Convert.ToDouble(i) - Convert.ToDouble(half)) * 100 * ampl / (100 - para) / Convert.ToDouble(half)))));

            }

            for (int i = (2 * half - per); i < (2 * half); i++)
            {

                drawpoint[i] = new Point(i, ampl * 2 - Convert.ToInt32(Math.Abs((Convert.ToDouble(i) - (2 * Convert.ToDouble(half) - per)) * 100 * ampl / (para * Convert.ToDouble(half)))));

            }


            // DrawLines joins the points in index order, so the four segments form one continuous
            // trace.
            g.DrawLines(new Pen(color, 2), drawpoint);


        }

        /// <summary>
        /// Draws a random trace. x advances by width/100 per point, which is 1 for widths from 100
        /// to 199, so each point gets its own pixel column; narrower boxes would give 0 and stack
        /// every point at x = 0. y is drawn from 0 to pbHight − 7, since Random.Next excludes its
        /// upper bound. A new Random is created on each call, and para is not used.
        /// </summary>
        private void drawNoise(PictureBox pb, Graphics g, Color color, double para)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int pbWidth = pb.Width;


            int pbHight = pb.Height;


            int drawWidth = pbWidth;

            Point[] drawPoint = new Point[drawWidth];

            int amplHight = pbHight - 6;
            int pi = pbWidth / 100;

            Random random = new Random();

            for (int i = 0; i < drawWidth; i++)
            {

                drawPoint[i] = new Point(i * pi, Convert.ToInt32(random.Next(0, amplHight)));

            }



            g.DrawLines(new Pen(color, 2), drawPoint);

        }

        /// <summary>
        /// The three SetXDispWave helpers only pick the picture box for drawWave; the caller
        /// supplies the kind, colour and parameter.
        /// </summary>
        private void SetCH1DispWave(string type, Color color, double para)
        {

            drawWave(CH1PictureBox, type, color, para);
        }

        private void SetCH2DispWave(string type, Color color, double para)
        {

            drawWave(CH2PictureBox, type, color, para);
        }

        private void SetPulseDispWave(string type, Color color, double para)
        {

            drawWave(PulsePictureBox, type, color, para);
        }

        /// <summary>
        /// Plain setters that write straight to a control without Invoke, so any caller must
        /// already be on the UI thread.
        /// </summary>
        private void SetCH1FreqLabel(String lable)
        {

            this.CH1FreqLabel.Text = lable;


        }

        private void SetCH2FreqLabel(String lable)
        {

            this.CH2FreqLabel.Text = lable;


        }

        private void SetCH1PhaseLabel(String lable)
        {

            this.CH1PhaseLabel.Text = lable;


        }

        private void SetCH2PhaseLabel(String lable)
        {

            this.CH2PhaseLabel.Text = lable;


        }

        private void SetCH1AmplLabel(String lable)
        {

            this.CH1AmplLabel.Text = lable;


        }

        private void SetCH2AmplLabel(String lable)
        {

            this.CH2AmplLabel.Text = lable;


        }

        private void SetCH1OffsetLabel(String lable)
        {

            this.CH1OffsetLabel.Text = lable;


        }

        private void SetCH2OffsetLabel(String lable)
        {

            this.CH2OffsetLabel.Text = lable;


        }

        /// <summary>
        /// The Hight and Low setters write the same amplitude and offset labels as the Ampl and
        /// Offset setters, so whichever of a pair runs last decides what is shown.
        /// </summary>
        private void SetCH1HightLabel(String lable)
        {

            this.CH1AmplLabel.Text = lable;


        }

        private void SetCH2HightLabel(String lable)
        {

            this.CH2AmplLabel.Text = lable;


        }

        private void SetCH1LowLabel(String lable)
        {

            this.CH1OffsetLabel.Text = lable;


        }

        private void SetCH2LowLabel(String lable)
        {

            this.CH2OffsetLabel.Text = lable;


        }

        /// <summary>
        /// Text setters with the same UI-thread rule as the label setters above.
        /// </summary>
        private void SetCH1FreqText(String text)
        {

            this.CH1FreqText.Text = text;


        }

        private void SetCH2FreqText(String text)
        {

            this.CH2FreqText.Text = text;


        }

        private void SetCH1PhaseText(String text)
        {

            this.CH1PhaseText.Text = text;


        }

        private void SetCH2PhaseText(String text)
        {

            this.CH2PhaseText.Text = text;


        }

        private void SetCH1AmplText(String text)
        {

            this.CH1AmplText.Text = text;


        }

        private void SetCH2AmplText(String text)
        {

            this.CH2AmplText.Text = text;


        }

        private void SetCH1OffsetText(String text)
        {

            this.CH1OffsetText.Text = text;


        }

        private void SetCH2OffsetText(String text)
        {

            this.CH2OffsetText.Text = text;


        }

        /// <summary>
        /// These share the amplitude and offset boxes with SetCH1AmplText and SetCH1OffsetText in
        /// the same way the Hight and Low label setters do.
        /// </summary>
        private void SetCH1HightText(String text)
        {

            this.CH1AmplText.Text = text;


        }

        private void SetCH2HightText(String text)
        {

            this.CH2AmplText.Text = text;


        }

        private void SetCH1LowText(String text)
        {

            this.CH1OffsetText.Text = text;


        }

        private void SetCH2LowText(String text)
        {

            this.CH2OffsetText.Text = text;


        }

        /// <summary>
        /// Marshals through Invoke so a worker thread can call it. When called on the UI thread,
        /// Invoke runs the delegate directly.
        /// </summary>
        private void SetCH1PictureBoxName(String name)
        {
            this.Invoke(new Action(() =>
            {

                this.CH1PictureBoxText.Text = name;

            }));

        }

        /// <summary>
        /// Same Invoke path as SetCH1PictureBoxName, for the CH2 caption.
        /// </summary>
        private void SetCH2PictureBoxName(String name)
        {
            this.Invoke(new Action(() =>
            {

                this.CH2PictureBoxText.Text = name;
            }));

        }

        /// <summary>
        /// Same Invoke path for the pulse caption, which the pulse duty reply and PulseButton_Click
        /// both set.
        /// </summary>
        private void SetPulsePictureBoxName(String name)
        {
            this.Invoke(new Action(() =>
            {

                this.PulsePictureBoxText.Text = name;
            }));

        }

        /// <summary>
        /// Packs one or more commands into a request body. The text is split on ';', so several
        /// commands can travel in one request, and each piece goes into CmdList beside the fixed
        /// Factory, Address and Describe entries before MsgPackUtils serializes the map. For
        /// "DG_GET_FREQ,SOUR1" there is no ';', so CmdList holds that single string, commas
        /// included.
        /// </summary>
        private byte[] GetCmdObject(String cmd)
        {
            List<string> CmdList = new List<string>();
            CmdList.Clear();
            String[] cmds = cmd.Split(';');


            for (int i = 0; i < cmds.Count(); i++)
                CmdList.Add(cmds[i]);


            Dictionary<String, List<String>> dicParams = new Dictionary<String, List<String>>();

            // Each key holds a list, even for single values, so that the whole map has one value
            // type.
            dicParams.Add("Factory", new List<String>() { factory });
            dicParams.Add("Address", new List<string>() { session });
            dicParams.Add("Describe", new List<String>() { describe });
            dicParams.Add("CmdList", CmdList);



            return MsgPackUtils.Serialize(dicParams);


        }

        /// <summary>
        /// Asks for one output's on/off state and returns at once: 0 once the request is handed to
        /// MessageContext, or −1 when InstrumentCovert.CheckEboxVaild fails, in which case nothing
        /// is sent. The state itself arrives later in the Response handler.
        /// </summary>
        private int GetChxState(String source)
        {
            int err = 0;
            String cmd = "DG_GET_OUTPUT" + "," + source;

            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            // Every request in this form is built by the same ReqMessageEbox call, with DM.Ebox's
            // id and 620 as its first two arguments; only the packed command differs.
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            // Attaching the handler before Send puts it in place for the reply. A null resp is
            // skipped, which leaves the stored state unchanged.
            reqMsg.Response += (resp) =>
            {

                if (resp != null)
                {

                    // The body is decoded as a list of reply strings, and each one is handled on
                    // its own.
                    List<String> cmdList = MsgPackUtils.Deserialize<List<String>>(resp.Data);

                    for (int index = 0; index < cmdList.Count(); index++)
                    {
                        String[] lastStrings = cmdList[index].Split(';');



                        // Reply lines are read as four ';'-separated fields: status, echoed code,
                        // output name and state. For example, "0;DG_GET_OUTPUT;OUT2;ON" passes,
                        // field 2 contains "2" and field 3 reads ON, so MCh2OutState becomes true.
                        // A line with any other field count is skipped.
                        if (lastStrings[0].Contains("0") && (lastStrings.Count() == 4))
                        {
                            // ON or 1 counts as on and is tested before OFF or 0. The output is
                            // chosen by field 2: a "1" means CH1, a "2" means CH2, and otherwise
                            // "pulse" in any case, as in OUTPPULSE.
                            if (lastStrings[3].ToUpper().Contains("ON") || lastStrings[3].ToUpper().Contains("1"))
                            {

                                if (lastStrings[2].Contains("1"))
                                {
                                    EvdeniaMfgPageState.MCh1OutState = true;
                                }
                                else if (lastStrings[2].Contains("2"))
                                {
                                    EvdeniaMfgPageState.MCh2OutState = true;
                                }
                                else if (lastStrings[2].ToLower().Contains("pulse"))
                                {
                                    EvdeniaMfgPageState.MPulseOutState = true;
                                }

                            }
                            else if (lastStrings[3].ToUpper().Contains("OFF") || lastStrings[3].ToUpper().Contains("0"))
                            {

                                if (lastStrings[2].Contains("1"))
                                {
                                    EvdeniaMfgPageState.MCh1OutState = false;
                                }
                                else if (lastStrings[2].Contains("2"))
                                {
                                    EvdeniaMfgPageState.MCh2OutState = false;
                                }
                                else if (lastStrings[2].ToLower().Contains("pulse"))
                                {
                                    EvdeniaMfgPageState.MPulseOutState = false;
                                }

                            }

                            // Invoke recolours the buttons on the form's UI thread, whichever
                            // thread raises Response. This runs once per accepted line and
                            // refreshes all three buttons.
                            this.Invoke(new Action(() =>
                            {
                                RefreshChxControlState();

                            }));

                        }
                    }
                }


            };

            // Send hands the request over, and the method returns 0 without waiting for the reply.
            MessageContext.Instance.Send(reqMsg);

            return (err);

        }

        /// <summary>
        /// Sends DG_OUTPUT with the output name and state, e.g. "DG_OUTPUT,OUT1,ON", and reads no
        /// reply. The caller has already changed the stored flag and the button colour.
        /// </summary>
        private int SetChxState(String source, String state)
        {
            int err = 0;
            String cmd = "DG_OUTPUT" + "," + source + "," + state;

            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(reqMsg);

            return (err);

        }

        /// <summary>
        /// Asks which waveform a source is producing. The trimmed field 3 of the reply becomes
        /// MCh1WaveType or MCh2WaveType, depending on whether field 2 contains "1" or "2", and
        /// InitPageUIState then repaints the buttons and preview from it. For example,
        /// "0;DG_GET_WAVE;SOUR1;SIN" stores SIN and lights the Sine button.
        /// </summary>
        private int GetSignalShape(String source)
        {
            int err = 0;
            String cmd = "DG_GET_WAVE" + "," + source;

            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            reqMsg.Response += (resp) =>
            {
                if (resp != null)
                {

                    List<String> cmdList = MsgPackUtils.Deserialize<List<String>>(resp.Data);

                    for (int index = 0; index < cmdList.Count(); index++)
                    {
                        String[] lastStrings = cmdList[index].Split(';');

                        // The status field must contain "0". A source with neither digit, such as
                        // SOURPULSE, matches neither branch and changes nothing.
                        if (lastStrings[0].Contains("0"))
                        {

                            if (lastStrings[2].Contains("1"))
                            {
                                EvdeniaMfgPageState.MCh1WaveType = lastStrings[3].Trim();
                                // InitPageUIState goes by the current tab rather than by which
                                // channel replied, so it repaints from whichever wave type that
                                // tab uses.
                                InitPageUIState();
                            }
                            else if (lastStrings[2].Contains("2"))
                            {
                                EvdeniaMfgPageState.MCh2WaveType = lastStrings[3].Trim();
                                InitPageUIState();

                            }

                        }
                    }

                }

            };

            MessageContext.Instance.Send(reqMsg);

            return (err);

        }


        /// <summary>
        /// Sends DG_WAVE with the source and shape code, e.g. "DG_WAVE,SOUR1,SQU", and reads no
        /// reply.
        /// </summary>
        private int SetSignalShape(String source, String shape)
        {
            int err = 0;
            String cmd = "DG_WAVE" + "," + source + "," + shape;

            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(reqMsg);

            return (err);
        }

        /// <summary>
        /// Four-part form "funcode,source,property,value", sent without reading a reply.
        /// </summary>
        private int SetDGProperty(String funcode, String source, String property, String value)
        {
            int err = 0;
            String cmd = funcode + "," + source + "," + property + "," + value;

            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(reqMsg);

            return (err);
        }

        /// <summary>
        /// Three-part form "funcode,source,value" used by the unit keys, e.g.
        /// "DG_SET_FREQ,SOUR1,2500"; no reply is read.
        /// </summary>
        private int SetDGProperty(String funcode, String source, String value)
        {
            int err = 0;
            String cmd = funcode + "," + source + "," + value;

            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(reqMsg);

            return (err);
        }

        /// <summary>
        /// Reads one property of one source and returns at once. The Response handler logs every
        /// reply line, then takes each line with a "0" status and no ERROR in field 3. It switches
        /// on the echoed code in field 1 and the source in field 2, cleans the value through
        /// CheckErrorResult and InstrumentCovert.MeasDataToDoubleRetString, and writes it into
        /// EvdeniaMfgPageState and the matching text box on the UI thread. Lines whose code has no
        /// case are dropped.
        /// </summary>
        private int GetDGProperty(String funcode, String source)
        {
            int err = 0;
            String cmd = funcode + "," + source;


            if (!InstrumentCovert.CheckEboxVaild())
            {

                return (-1);

            }
            TCPMessage reqMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 620, GetCmdObject(cmd), true);

            reqMsg.Response += (resp) =>
            {

                if (resp != null)
                {

                    List<String> cmdList = MsgPackUtils.Deserialize<List<String>>(resp.Data);

                    // Every reply line is written to the console before it is parsed.
                    for (int i = 0; i < cmdList.Count; i++)
                        Console.WriteLine(cmdList[i]);

                    for (int index = 0; index < cmdList.Count(); index++)
                    {
                        String[] lastStrings = cmdList[index].Split(';');


                        // Field 3 is read before any length test, so reply lines must carry at
                        // least four fields.
                        if (lastStrings[0].Contains("0") && (!lastStrings[3].ToUpper().Contains("ERROR")))
                        {

                            switch (lastStrings[1])
                            {

                                case "DG_GET_FREQ":

                                    string strFinal = "";

                                    string strResult = "";

                                    string retStatus = "";

                                    // strFinal keeps its initial value unless CheckErrorResult
                                    // returns "ok", and the text box below is written in either
                                    // case.
                                    retStatus = CheckErrorResult(lastStrings[3], out strResult);

                                    if (retStatus == "ok")
                                        retStatus = InstrumentCovert.MeasDataToDoubleRetString(strResult, out strFinal);





                                    // Sources are compared exactly here, unlike the Contains tests
                                    // in GetChxState and GetSignalShape, so the reply must echo
                                    // SOUR1, SOUR2 or SOURPULSE verbatim.
                                    if (lastStrings[2].Equals("SOUR1"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                // The stored value holds only the number; the unit
                                                // is appended just for display, so "1000" is shown
                                                // as "1000 Hz".
                                                EvdeniaMfgPageState.MCh1WaveFreg = strFinal;

                                                CH1FreqText.Text = EvdeniaMfgPageState.MCh1WaveFreg + " Hz";
                                            }

                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOUR2"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MCh2WaveFreg = strFinal;

                                                this.CH2FreqText.Text = EvdeniaMfgPageState.MCh2WaveFreg + " Hz";
                                            }


                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MPulseWaveFreg = strFinal;

                                                PulseFreqText.Text = EvdeniaMfgPageState.MPulseWaveFreg + " Hz";
                                            }


                                        }));

                                    }

                                    break;


                                // Same steps as the frequency case, but with numbered locals,
                                // because all case sections of one switch share a single scope and
                                // the names must differ.
                                case "DG_GET_PHASe":

                                    string strFinal1 = "";

                                    string strResult1 = "";

                                    string retStatus1 = "";

                                    retStatus1 = CheckErrorResult(lastStrings[3], out strResult1);

                                    if (retStatus1 == "ok")
                                        retStatus1 = InstrumentCovert.MeasDataToDoubleRetString(strResult1, out strFinal1);





                                    if (lastStrings[2].Equals("SOUR1"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                {
                                                    EvdeniaMfgPageState.MCh1WavePhase = strFinal1;

                                                    CH1PhaseText.Text = EvdeniaMfgPageState.MCh1WavePhase + " °";
                                                }

                                            }

                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOUR2"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                {
                                                    EvdeniaMfgPageState.MCh2WavePhase = strFinal1;

                                                    this.CH2PhaseText.Text = EvdeniaMfgPageState.MCh2WavePhase + " °";
                                                }

                                            }


                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                {
                                                    EvdeniaMfgPageState.MPulseWavePhase = strFinal1;

                                                    PulsePhaseText.Text = EvdeniaMfgPageState.MPulseWavePhase + " °";
                                                }

                                            }


                                        }));

                                    }

                                    break;

                                // Amplitude replies follow the same steps, and the value is shown
                                // in Vpp.
                                case "DG_GET_VOLTage":

                                    string strFinal2 = "";

                                    string strResult2 = "";

                                    string retStatus2 = "";

                                    retStatus2 = CheckErrorResult(lastStrings[3], out strResult2);

                                    if (retStatus2 == "ok")

                                        retStatus2 = InstrumentCovert.MeasDataToDoubleRetString(strResult2, out strFinal2);





                                    if (lastStrings[2].Equals("SOUR1"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                {
                                                    EvdeniaMfgPageState.MCh1WaveAmple = strFinal2;

                                                    CH1AmplText.Text = EvdeniaMfgPageState.MCh1WaveAmple + " Vpp";
                                                }

                                            }

                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOUR2"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                {
                                                    EvdeniaMfgPageState.MCh2WaveAmple = strFinal2;

                                                    this.CH2AmplText.Text = EvdeniaMfgPageState.MCh2WaveAmple + " Vpp";
                                                }

                                            }


                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                {
                                                    EvdeniaMfgPageState.MPulseWaveAmple = strFinal2;

                                                    PulseAmpleText.Text = EvdeniaMfgPageState.MPulseWaveAmple + " Vpp";
                                                }


                                            }


                                        }));

                                    }

                                    break;


                                case "DG_GET_OFFSet":

                                    string strFinal3 = "";

                                    string strResult3 = "";

                                    string retStatus3 = "";

                                    retStatus3 = CheckErrorResult(lastStrings[3], out strResult3);

                                    if (retStatus3 == "ok")

                                        retStatus3 = InstrumentCovert.MeasDataToDoubleRetString(strResult3, out strFinal3);





                                    if (lastStrings[2].Equals("SOUR1"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                EvdeniaMfgPageState.MCh1WaveOffset = strFinal3;

                                                CH1OffsetText.Text = EvdeniaMfgPageState.MCh1WaveOffset + " V";
                                            }

                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOUR2"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MCh2WaveOffset = strFinal3;

                                                this.CH2OffsetText.Text = EvdeniaMfgPageState.MCh2WaveOffset + " V";
                                            }


                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MPulseWaveOffset = strFinal3;

                                                PulseOffsetText.Text = EvdeniaMfgPageState.MPulseWaveOffset + " V";
                                            }


                                        }));

                                    }


                                    break;

                                // Duty replies fill the duty box of the named source; for
                                // SOURPULSE this case also redraws the pulse preview and sends a
                                // shape command.
                                case "DG_GET_PULSE_DUTY":

                                    string strFinal5 = "";

                                    string strResult5 = "";

                                    string retStatus5 = "";

                                    retStatus5 = CheckErrorResult(lastStrings[3], out strResult5);

                                    if (retStatus5 == "ok")
                                        retStatus5 = InstrumentCovert.MeasDataToDoubleRetString(strResult5, out strFinal5);





                                    if (lastStrings[2].Equals("SOUR1"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MCh1WaveDuty = strFinal5;

                                                CH1DutyText.Text = EvdeniaMfgPageState.MCh1WaveDuty + " %";
                                            }

                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOUR2"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MCh2WaveDuty = strFinal5;

                                                this.CH2DutyText.Text = EvdeniaMfgPageState.MCh2WaveDuty + " %";
                                            }


                                        }));

                                    }

                                    else if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {

                                            {
                                                EvdeniaMfgPageState.MPulseWaveDuty = strFinal5;

                                                PulseDutyText.Text = EvdeniaMfgPageState.MPulseWaveDuty + " %";
                                                // The redraw uses the stored MPulseWavePara, not the
                                                // duty just read, and Convert.ToInt16 requires that
                                                // value to fit in 16 bits.
                                                int pulsePara = Convert.ToInt16(EvdeniaMfgPageState.MPulseWavePara);
                                                SetPulseDispWave("Pulse", UI_PulseColor, pulsePara);
                                                SetPulsePictureBoxName("脉冲波");

                                                // Each pulse duty reply also sends
                                                // "DG_WAVE,Pulse,PULS" and records PULS as the pulse
                                                // wave type, so loading the pulse page sets the
                                                // pulse output's shape as well.
                                                SetSignalShape("Pulse", "PULS");
                                                EvdeniaMfgPageState.MPulseWaveType = "PULS";


                                            }


                                        }));

                                    }

                                    break;

                                // Rise, fall and width are shown only for SOURPULSE, in seconds,
                                // and are not kept in EvdeniaMfgPageState.
                                case "DG_GET_PULSE_RISE":

                                    string strFinal9 = "";

                                    string strResult9 = "";

                                    string retStatus9 = "";

                                    retStatus9 = CheckErrorResult(lastStrings[3], out strResult9);

                                    if (retStatus9 == "ok")

                                        retStatus9 = InstrumentCovert.MeasDataToDoubleRetString(strResult9, out strFinal9);




                                    if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                PulseRiseText.Text = strFinal9 + " S";
                                            }


                                        }));

                                    }

                                    break;

                                case "DG_GET_PULSE_FAIL":

                                    string strFinal10 = "";

                                    string strResult10 = "";

                                    string retStatus10 = "";

                                    retStatus10 = CheckErrorResult(lastStrings[3], out strResult10);

                                    if (retStatus10 == "ok")

                                        retStatus10 = InstrumentCovert.MeasDataToDoubleRetString(strResult10, out strFinal10);




                                    if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                PulseFallText.Text = strFinal10 + " S";
                                            }


                                        }));

                                    }

                                    break;

                                case "DG_GET_PULSE_WIDTH":

                                    string strFinal11 = "";

                                    string strResult11 = "";

                                    string retStatus11 = "";

                                    retStatus11 = CheckErrorResult(lastStrings[3], out strResult11);

                                    if (retStatus11 == "ok")

                                        retStatus11 = InstrumentCovert.MeasDataToDoubleRetString(strResult11, out strFinal11);







                                    if (lastStrings[2].Equals("SOURPULSE"))
                                    {

                                        this.Invoke(new Action(() =>
                                        {
                                            {
                                                PulseWeightText.Text = strFinal11 + " S";
                                            }


                                        }));

                                    }

                                    break;







                            }



                        }


                    }
                }



            };

            MessageContext.Instance.Send(reqMsg);

            return (err);

        }

        /// <summary>
        /// Screens a raw reply value. Data defaults to "*****" and the status to "MeasError"; only
        /// a non-empty value free of all listed markers returns "ok", with its line feeds removed.
        /// For example, "1.000000e+03\n" becomes "1.000000E+03" and is accepted.
        /// </summary>
        private String CheckErrorResult(String strData, out String Data)
        {
            Data = "*****";

            String retStatus = "MeasError";

            // Upper-casing every "e" lets one spelling of each marker catch both cases: "9.9e37"
            // becomes "9.9E37", and "measure error" becomes "mEasurE Error", the exact form tested
            // below.
            strData = strData.Replace("e", "E");

            if (strData == null || strData.Length <= 0)
            {

                Data = "*****";
                retStatus = "MeasError";

                return (retStatus);

            }

            // Each test is a substring search, so a marker anywhere in the text rejects the whole
            // value.
            if (strData.Contains("9.9E37") || strData.Contains("9.9E+37") || strData.Contains("9.9E-37") || strData.Contains("Error")
                || strData.Contains("mEasurE Error") || strData.Contains("#9") || strData.Contains("命令发送失败") || strData.Contains("不能识别") || strData.Contains("**"))
            {

                Data = "*****";
                retStatus = "MeasError";

                return (retStatus);

            }




            // Only line feeds are removed; other whitespace, such as a carriage return, stays in
            // the value.
            strData = strData.Replace("\n", "");

            Data = strData;

            retStatus = "ok";

            return (retStatus);
        }

        /// <summary>
        /// Lights the pressed waveform button: all six buttons go back to the default colour, then
        /// the one whose Name matches a case turns green-yellow. It holds the ch1 lock, which it
        /// shares with retTypeUpdateCH1WaveButtonUIColor.
        /// </summary>
        private void updateWaveButtonUIColor(Object sender)
        {

            lock (ch1)
            {
                {
                    Button senderBtn = (Button)sender;



                    SineButton.BackColor = SystemColors.Control;
                    SquareButton.BackColor = SystemColors.Control;
                    RampButton.BackColor = SystemColors.Control;
                    PulseButton.BackColor = SystemColors.Control;
                    TriaButton.BackColor = SystemColors.Control;
                    NoiseButton.BackColor = SystemColors.Control;

                    if (senderBtn == null)
                        return;

                    // Matching is on the control's Name, so renaming a button in the designer
                    // stops it lighting up here.
                    switch (senderBtn.Name)
                    {
                        case "SineButton":
                            {

                                SineButton.BackColor = Color.GreenYellow;


                                break;


                            }

                        case "SquareButton":
                            {

                                SquareButton.BackColor = Color.GreenYellow;

                                break;


                            }
                        case "RampButton":
                            {

                                RampButton.BackColor = Color.GreenYellow;


                                break;


                            }

                        case "PulseButton":
                            {

                                PulseButton.BackColor = Color.GreenYellow;


                                break;


                            }

                        case "ArbButton":
                            {

                                senderBtn.BackColor = Color.GreenYellow;


                                break;


                            }

                        case "NoiseButton":
                            {

                                NoiseButton.BackColor = Color.GreenYellow;


                                break;


                            }


                    }

                }
            }

        }

        /// <summary>
        /// Repaints the waveform buttons and the CH1 preview from MCh1WaveType, the code last
        /// stored by a reply or a button click. Each test asks, ignoring case, whether the stored
        /// code lies inside a fixed name, and the first hit wins: "SIN" lies in SINEBUTTON, "SQU"
        /// in SQUAREBUTTON and "PULS" in PULSEBUTTON. Codes found in the long list light the Tria
        /// button and draw the Arb preview.
        /// </summary>
        private void retTypeUpdateCH1WaveButtonUIColor()
        {

            lock (ch1)
            {
                {

                    SineButton.BackColor = SystemColors.Control;
                    SquareButton.BackColor = SystemColors.Control;
                    RampButton.BackColor = SystemColors.Control;
                    PulseButton.BackColor = SystemColors.Control;
                    TriaButton.BackColor = SystemColors.Control;
                    NoiseButton.BackColor = SystemColors.Control;

                    // Order matters: "POSPULSE" is not inside PULSEBUTTON, so it falls through to
                    // the long list; "SINC" likewise misses SINEBUTTON and is found in the list.
                    if (("SineButton").ToUpper().Contains(EvdeniaMfgPageState.MCh1WaveType.ToUpper()))
                    {

                        SineButton.BackColor = Color.GreenYellow;

                        // The preview parameter is fixed at 50 in these refreshes; only the button
                        // handlers pass the stored wave parameter.
                        SetCH1DispWave("Sine", UI_CH1Color, 50);

                        SetCH1PictureBoxName("正弦波");

                    }
                    else if (("SquareButton").ToUpper().Contains(EvdeniaMfgPageState.MCh1WaveType.ToUpper()))
                    {

                        SquareButton.BackColor = Color.GreenYellow;
                        SetCH1DispWave("Square", UI_CH1Color, 50);

                        SetCH1PictureBoxName("方波");

                    }
                    else if (("RampButton").ToUpper().Contains(EvdeniaMfgPageState.MCh1WaveType.ToUpper()))
                    {

                        RampButton.BackColor = Color.GreenYellow;

                        SetCH1DispWave("Ramp", UI_CH1Color, 50);
                        SetCH1PictureBoxName("锯齿波");

                    }
                    else if (("PulseButton").ToUpper().Contains(EvdeniaMfgPageState.MCh1WaveType.ToUpper()))
                    {

                        PulseButton.BackColor = Color.GreenYellow;

                        SetCH1DispWave("Pulse", UI_CH1Color, 50);
                        SetCH1PictureBoxName("脉冲波");

                    }
                    else if (("StairDown|StairUp|Stair Up&Dwn|Trapezoid|RoundHalf|AbsSine | AbsHalfSine | ClippedSine | ChoppedSine | NegRamp |" +
                        " OscRise | OscDecay |CodedPulse | PosPulse | NegPulse | ExpRise | ExpDecay | Sinc | Tan | Cotan |" +
                        " SquareRoot | X^2 | HaverSine | Lorentz | Ln(x) | X^3 | CauchyDistr | BesselJ | BesselY | ErrorFunc |" +
                        " Airy | Rectangle | Gauss | Hamming | Hanning | Bartlett | Blackman | Laylight | Triangle | DC |Heart | Round | Chirp | Rhombus | Cardiac").ToUpper().Contains(EvdeniaMfgPageState.MCh1WaveType.ToUpper()))
                    {

                        // The long list is a single string, so any piece of it matches, spaces and
                        // '|' included; "TRIANGLE" and "GAUSS" both light this button.
                        TriaButton.BackColor = Color.GreenYellow;

                        SetCH1DispWave("Arb", UI_CH1Color, 50);
                        SetCH1PictureBoxName("任意波");


                    }
                    else if (("NoiseButton").ToUpper().Contains(EvdeniaMfgPageState.MCh1WaveType.ToUpper()))
                    {

                        NoiseButton.BackColor = Color.GreenYellow;

                        SetCH1DispWave("Noise", UI_CH1Color, 50);
                        SetCH1PictureBoxName("噪声");

                    }



                }
            }

        }

        /// <summary>
        /// Same mapping for CH2 from MCh2WaveType, drawn in the CH2 colour, holding the pulse lock
        /// object.
        /// </summary>
        private void retTypeUpdateCH2WaveButtonUIColor()
        {

            lock (pulse)
            {
                {



                    SineButton.BackColor = SystemColors.Control;
                    SquareButton.BackColor = SystemColors.Control;
                    RampButton.BackColor = SystemColors.Control;
                    PulseButton.BackColor = SystemColors.Control;
                    TriaButton.BackColor = SystemColors.Control;
                    NoiseButton.BackColor = SystemColors.Control;

                    if (("SineButton").ToUpper().Contains(EvdeniaMfgPageState.MCh2WaveType.ToUpper()))
                    {

                        SineButton.BackColor = Color.GreenYellow;

                        SetCH2DispWave("Sine", UI_CH2Color, 50);

                        SetCH2PictureBoxName("正弦波");

                    }
                    else if (("SquareButton").ToUpper().Contains(EvdeniaMfgPageState.MCh2WaveType.ToUpper()))
                    {

                        SquareButton.BackColor = Color.GreenYellow;

                        SetCH2DispWave("Square", UI_CH2Color, 50);

                        SetCH2PictureBoxName("方波");
                    }
                    else if (("RampButton").ToUpper().Contains(EvdeniaMfgPageState.MCh2WaveType.ToUpper()))
                    {

                        RampButton.BackColor = Color.GreenYellow;

                        SetCH2DispWave("Ramp", UI_CH2Color, 50);
                        SetCH2PictureBoxName("锯齿波");

                    }
                    else if (("PulseButton").ToUpper().Contains(EvdeniaMfgPageState.MCh2WaveType.ToUpper()))
                    {

                        PulseButton.BackColor = Color.GreenYellow;

                        SetCH2DispWave("Pulse", UI_CH2Color, 50);
                        SetCH2PictureBoxName("脉冲波");

                    }
                    else if (("StairDown|StairUp|Stair Up&Dwn|Trapezoid|RoundHalf|AbsSine | AbsHalfSine | ClippedSine | ChoppedSine | NegRamp |" +
                        " OscRise | OscDecay |CodedPulse | PosPulse | NegPulse | ExpRise | ExpDecay | Sinc | Tan | Cotan |" +
                        " SquareRoot | X^2 | HaverSine | Lorentz | Ln(x) | X^3 | CauchyDistr | BesselJ | BesselY | ErrorFunc |" +
                        " Airy | Rectangle | Gauss | Hamming | Hanning | Bartlett | Blackman | Laylight | Triangle | DC |Heart | Round | Chirp | Rhombus | Cardiac").ToUpper().Contains(EvdeniaMfgPageState.MCh2WaveType.ToUpper()))
                    {

                        TriaButton.BackColor = Color.GreenYellow;

                        SetCH2DispWave("Arb", UI_CH2Color, 50);
                        SetCH2PictureBoxName("任意波");

                    }
                    else if (("NoiseButton").ToUpper().Contains(EvdeniaMfgPageState.MCh2WaveType.ToUpper()))
                    {

                        NoiseButton.BackColor = Color.GreenYellow;

                        SetCH2DispWave("Noise", UI_CH2Color, 50);
                        SetCH2PictureBoxName("噪声");

                    }



                }
            }
        }

        /// <summary>
        /// Same mapping for the pulse page from MPulseWaveType, with no lock. The pulse duty reply
        /// and PulseButton_Click both store PULS, which lights the Pulse button.
        /// </summary>
        private void retTypeUpdatePulseWaveButtonUIColor()
        {
            {
                {



                    SineButton.BackColor = SystemColors.Control;
                    SquareButton.BackColor = SystemColors.Control;
                    RampButton.BackColor = SystemColors.Control;
                    PulseButton.BackColor = SystemColors.Control;
                    TriaButton.BackColor = SystemColors.Control;
                    NoiseButton.BackColor = SystemColors.Control;

                    if (("SineButton").ToUpper().Contains(EvdeniaMfgPageState.MPulseWaveType.ToUpper()))
                    {

                        SineButton.BackColor = Color.GreenYellow;

                        SetPulseDispWave("Sine", UI_PulseColor, 50);

                        SetPulsePictureBoxName("正弦波");

                    }
                    else if (("SquareButton").ToUpper().Contains(EvdeniaMfgPageState.MPulseWaveType.ToUpper()))
                    {

                        SquareButton.BackColor = Color.GreenYellow;

                        SetPulseDispWave("Square", UI_PulseColor, 50);

                        SetPulsePictureBoxName("方波");
                    }
                    else if (("RampButton").ToUpper().Contains(EvdeniaMfgPageState.MPulseWaveType.ToUpper()))
                    {

                        RampButton.BackColor = Color.GreenYellow;

                        SetPulseDispWave("Ramp", UI_PulseColor, 50);
                        SetPulsePictureBoxName("锯齿波");

                    }
                    else if (("PulseButton").ToUpper().Contains(EvdeniaMfgPageState.MPulseWaveType.ToUpper()))
                    {

                        PulseButton.BackColor = Color.GreenYellow;

                        SetPulseDispWave("Pulse", UI_PulseColor, 50);
                        SetPulsePictureBoxName("脉冲波");

                    }
                    else if (("StairDown|StairUp|Stair Up&Dwn|Trapezoid|RoundHalf|AbsSine | AbsHalfSine | ClippedSine | ChoppedSine | NegRamp |" +
                        " OscRise | OscDecay |CodedPulse | PosPulse | NegPulse | ExpRise | ExpDecay | Sinc | Tan | Cotan |" +
                        " SquareRoot | X^2 | HaverSine | Lorentz | Ln(x) | X^3 | CauchyDistr | BesselJ | BesselY | ErrorFunc |" +
                        " Airy | Rectangle | Gauss | Hamming | Hanning | Bartlett | Blackman | Laylight | Triangle | DC |Heart | Round | Chirp | Rhombus | Cardiac").ToUpper().Contains(EvdeniaMfgPageState.MPulseWaveType.ToUpper()))
                    {

                        TriaButton.BackColor = Color.GreenYellow;

                        SetPulseDispWave("Arb", UI_PulseColor, 50);
                        SetPulsePictureBoxName("任意波");

                    }
                    else if (("NoiseButton").ToUpper().Contains(EvdeniaMfgPageState.MPulseWaveType.ToUpper()))
                    {

                        NoiseButton.BackColor = Color.GreenYellow;

                        SetPulseDispWave("Noise", UI_PulseColor, 50);
                        SetPulsePictureBoxName("噪声");

                    }



                }
            }
        }

        /// <summary>
        /// Recolours the three output buttons from the stored flags: the channel colour when on and
        /// the default colour when off. Each button is brought to the front in both cases.
        /// </summary>
        private void RefreshChxControlState()
        {

            if (EvdeniaMfgPageState.MCh1OutState == true)
            {
                Out1State.BackColor = UI_CH1Color;

                Out1State.BringToFront();

            }
            else
            {
                Out1State.BackColor = UI_DefaultColor;

                Out1State.BringToFront();
            }


            if (EvdeniaMfgPageState.MCh2OutState == true)
            {
                Out2State.BackColor = UI_CH2Color;

                Out2State.BringToFront();

            }
            else
            {
                Out2State.BackColor = UI_DefaultColor;

                Out2State.BringToFront();
            }

            if (EvdeniaMfgPageState.MPulseOutState == true)
            {
                PulseState.BackColor = UI_PulseColor;

                PulseState.BringToFront();

            }
            else
            {
                PulseState.BackColor = UI_DefaultColor;

                PulseState.BringToFront();
            }
        }

        /// <summary>
        /// Switches the current channel to sine. MCurrChxNum picks the channel, 1 or 2, and any
        /// other value does nothing. The waveform handlers all follow the same steps: light the
        /// button, show the parameter groups that apply (sine hides duty and symmetry), redraw the
        /// preview, set the caption, send the shape code and store it.
        /// </summary>
        private void SineButton_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCurrChxNum == 1)
            {

                updateWaveButtonUIColor(sender);


                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;

                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = false;

                // Convert.ToInt16 requires the stored wave parameter to fit in 16 bits, even
                // though drawSine does not use it.
                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh1WavePara);
                SetCH1DispWave("Sine", UI_CH1Color, singlePara);
                SetCH1PictureBoxName("正弦波");

                // The code sent here, SIN, is also what retTypeUpdateCH1WaveButtonUIColor later
                // matches against SINEBUTTON, so any change must keep it a piece of that name.
                SetSignalShape("SOUR1", "SIN");
                EvdeniaMfgPageState.MCh1WaveType = "SIN";





            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 2)
            {

                updateWaveButtonUIColor(sender);

                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;

                CH2DutyGroupBox.Visible = false; 
                CH2SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh2WavePara);

                SetCH2DispWave("Sine", UI_CH2Color, singlePara);
                SetCH2PictureBoxName("正弦波");

                SetSignalShape("SOUR2", "SIN");
                EvdeniaMfgPageState.MCh2WaveType = "SIN";



            }




        }

        /// <summary>
        /// Square also shows the duty group and sends the code SQU.
        /// </summary>
        private void SquareButton_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCurrChxNum == 1)
            {

                updateWaveButtonUIColor(sender);



                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = true;
                CH1SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh1WavePara);

                SetCH1DispWave("Square", UI_CH1Color, singlePara);
                SetCH1PictureBoxName("方波");

                SetSignalShape("SOUR1", "SQU");
                EvdeniaMfgPageState.MCh1WaveType = "SQU";



            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 2)
            {

                updateWaveButtonUIColor(sender);

                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = true;
                CH2SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh2WavePara);

                SetCH2DispWave("Square", UI_CH2Color, singlePara);
                SetCH2PictureBoxName("方波");

                SetSignalShape("SOUR2", "SQU");
                EvdeniaMfgPageState.MCh2WaveType = "SQU";

            }




        }

        /// <summary>
        /// Ramp shows the four basic groups, hides duty and symmetry, and sends the code RAMP.
        /// </summary>
        private void RampButton_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCurrChxNum == 1)
            {

                updateWaveButtonUIColor(sender);



                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh1WavePara);

                SetCH1DispWave("Ramp", UI_CH1Color, singlePara);
                SetCH1PictureBoxName("锯齿波");

                SetSignalShape("SOUR1", "RAMP");
                EvdeniaMfgPageState.MCh1WaveType = "RAMP";



            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 2)
            {

                updateWaveButtonUIColor(sender);


                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh2WavePara);

                SetCH2DispWave("Ramp", UI_CH2Color, singlePara);
                SetCH2PictureBoxName("锯齿波");

                SetSignalShape("SOUR2", "RAMP");
                EvdeniaMfgPageState.MCh2WaveType = "RAMP";

            }



        }

        /// <summary>
        /// Pulse shows the duty group and sends PULS. It also accepts MCurrChxNum 3, which targets
        /// the pulse output: that branch only redraws the pulse preview and sends
        /// "DG_WAVE,Pulse,PULS", leaving the group boxes alone.
        /// </summary>
        private void PulseButton_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCurrChxNum == 1)
            {

                updateWaveButtonUIColor(sender);


                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = true;
                CH1SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh1WavePara);

                SetCH1DispWave("Pulse", UI_CH1Color, singlePara);
                SetCH1PictureBoxName("脉冲波");

                SetSignalShape("SOUR1", "PULS");
                EvdeniaMfgPageState.MCh1WaveType = "PULS";



            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 2)
            {

                updateWaveButtonUIColor(sender);



                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = true;
                CH2SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh2WavePara);

                SetCH2DispWave("Pulse", UI_CH2Color, singlePara);
                SetCH2PictureBoxName("脉冲波");

                SetSignalShape("SOUR2", "PULS");
                EvdeniaMfgPageState.MCh2WaveType = "PULS";

            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 3)
            {

                updateWaveButtonUIColor(sender);


                int pulsePara = Convert.ToInt16(EvdeniaMfgPageState.MPulseWavePara);
                SetPulseDispWave("Pulse", UI_PulseColor, pulsePara);
                SetPulsePictureBoxName("脉冲波");

                SetSignalShape("Pulse", "PULS");
                EvdeniaMfgPageState.MPulseWaveType = "PULS";

            }









        }

        /// <summary>
        /// The designer wires this to TriaButton. It shows the symmetry group instead of duty,
        /// draws the Arb preview and sends USER as the shape code.
        /// </summary>
        private void ArbButton_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCurrChxNum == 1)
            {

                updateWaveButtonUIColor(sender);



                CH1FreqGroupBox.Visible = true;
                CH1PhaseGroupBox.Visible = true;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = true;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh1WavePara);

                SetCH1DispWave("Arb", UI_CH1Color, singlePara);
                SetCH1PictureBoxName("斜波");

                SetSignalShape("SOUR1", "USER");
                EvdeniaMfgPageState.MCh1WaveType = "USER";




            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 2)
            {

                updateWaveButtonUIColor(sender);

                CH2FreqGroupBox.Visible = true;
                CH2PhaseGroupBox.Visible = true;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = true;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh2WavePara);

                SetCH2DispWave("Arb", UI_CH2Color, singlePara);
                SetCH2PictureBoxName("斜波");

                SetSignalShape("SOUR2", "USER");
                EvdeniaMfgPageState.MCh2WaveType = "USER";



            }

        }

        /// <summary>
        /// Noise hides frequency and phase and keeps only amplitude and offset. The shape code
        /// differs by channel: NOISe for SOUR1 and PRN for SOUR2.
        /// </summary>
        private void NoiseButton_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCurrChxNum == 1)
            {

                updateWaveButtonUIColor(sender);



                CH1FreqGroupBox.Visible = false;
                CH1PhaseGroupBox.Visible = false;
                CH1AmpleGroupBox.Visible = true;
                CH1OffsetGroupBox.Visible = true;
                CH1DutyGroupBox.Visible = false;
                CH1SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh1WavePara);

                SetCH1DispWave("Noise", UI_CH1Color, singlePara);
                SetCH1PictureBoxName("噪声");

                SetSignalShape("SOUR1", "NOISe");
                EvdeniaMfgPageState.MCh1WaveType = "NOISe";




            }
            else if (EvdeniaMfgPageState.MCurrChxNum == 2)
            {

                updateWaveButtonUIColor(sender);

                CH2FreqGroupBox.Visible = false;
                CH2PhaseGroupBox.Visible = false;
                CH2AmpleGroupBox.Visible = true;
                CH2OffsetGroupBox.Visible = true;
                CH2DutyGroupBox.Visible = false;
                CH2SymmetryGroupBox.Visible = false;

                int singlePara = Convert.ToInt16(EvdeniaMfgPageState.MCh2WavePara);

                SetCH2DispWave("Noise", UI_CH2Color, singlePara);
                SetCH2PictureBoxName("噪声");

                SetSignalShape("SOUR2", "PRN");
                EvdeniaMfgPageState.MCh2WaveType = "PRN";

            }

        }

        /// <summary>
        /// Toggles CH1's output. The flag and button colour change first, and the command follows
        /// without any reply being read, so the screen shows the requested state.
        /// </summary>
        private void Out1State_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCh1OutState == true)
            {
                EvdeniaMfgPageState.MCh1OutState = false;
                Out1State.BackColor = UI_DefaultColor;

                SetChxState("OUT1", "OFF");



            }
            else if (EvdeniaMfgPageState.MCh1OutState == false)
            {
                EvdeniaMfgPageState.MCh1OutState = true;
                Out1State.BackColor = UI_CH1Color;
                SetChxState("OUT1", "ON");


            }
        }

        /// <summary>
        /// Same toggle for CH2, sent to OUT2.
        /// </summary>
        private void Out2State_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MCh2OutState == true)
            {
                EvdeniaMfgPageState.MCh2OutState = false;
                Out2State.BackColor = UI_DefaultColor;

                SetChxState("OUT2", "OFF");


            }
            else if (EvdeniaMfgPageState.MCh2OutState == false)
            {
                EvdeniaMfgPageState.MCh2OutState = true;
                Out2State.BackColor = UI_CH2Color;

                SetChxState("OUT2", "ON");



            }
        }

        /// <summary>
        /// Same toggle for the pulse output, named OUTPPULSE; the on colour is Magenta, the same
        /// value as UI_PulseColor.
        /// </summary>
        private void PulseState_Click(object sender, EventArgs e)
        {
            if (EvdeniaMfgPageState.MPulseOutState == true)
            {
                EvdeniaMfgPageState.MPulseOutState = false;
                PulseState.BackColor = UI_DefaultColor;

                SetChxState("OUTPPULSE", "OFF");



            }
            else if (EvdeniaMfgPageState.MPulseOutState == false)
            {
                EvdeniaMfgPageState.MPulseOutState = true;
                PulseState.BackColor = Color.Magenta;

                SetChxState("OUTPPULSE", "ON");


            }
        }

        /// <summary>
        /// Each tab change records the new page and runs its full set of queries again, so the
        /// instrument is re-read every time a tab is selected.
        /// </summary>
        private void Display_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

            EvdeniaMfgPageState.MCurrPageNum = Display_tabControl.SelectedIndex;
            InitUserSetting();


        }

        /// <summary>
        /// Enters the typed value in hertz. "Hz" and spaces are stripped, negatives are raised to
        /// 0, and the value is rounded to four significant digits with G4 for both the box and the
        /// command. For example, "2500" shows "2500 Hz" and sends "DG_SET_FREQ,SOUR1,2500", while
        /// "12345" becomes "1.235E+04" in both.
        /// </summary>
        private void Unit1_Click(object sender, EventArgs e)
        {
            String strSetValue = EvdeniaMfgPageState.MCurrSelectTextBox.Text.Replace("Hz", "").Replace(" ", "");

            // An empty entry, or one that is no number (a lone "-" or "."), cancels: the box is
            // cleared, edit mode ends, and nothing is sent.
            if (strSetValue == null || strSetValue.Length == 0 || !double.TryParse(strSetValue, out _))
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
                EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

                return;

            }

            double min = 0;
            double setValue = Convert.ToDouble(strSetValue);

            if (setValue <= min)
                setValue = min;

            // Entry mode ends here, so digit keys are ignored until a box is clicked again.
            EvdeniaMfgPageState.MCurrSelectTextBox.Text = setValue.ToString("G4") + " Hz";
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

            // The channel was stored when the box was clicked, so the command goes to the source
            // of the edited box rather than to the open tab.
            String channel = EvdeniaMfgPageState.MCurrSelectTextBoxChan;


            SetDGProperty("DG_SET_FREQ", "SOUR" + channel, setValue.ToString("G4"));
        }

        /// <summary>
        /// kHz entry: the box keeps the kHz figure and the command gets that figure times 1000. For
        /// example, "1.5" shows "1.5 kHz" and sends "1500", and "100" shows "100 kHz" and sends
        /// "1E+05".
        /// </summary>
        private void Unit2_Click(object sender, EventArgs e)
        {
            String strSetValue = EvdeniaMfgPageState.MCurrSelectTextBox.Text.Replace("kHz", "").Replace(" ", "");

            if (strSetValue == null || strSetValue.Length == 0 || !double.TryParse(strSetValue, out _))
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
                EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

                return;

            }

            double min = 0;
            double setValue = Convert.ToDouble(strSetValue);

            if (setValue <= min)
                setValue = min;

            EvdeniaMfgPageState.MCurrSelectTextBox.Text = setValue.ToString("G4") + " kHz";
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

            String channel = EvdeniaMfgPageState.MCurrSelectTextBoxChan;


            SetDGProperty("DG_SET_FREQ", "SOUR" + channel, (setValue * 1000).ToString("G4"));
        }

        /// <summary>
        /// Seconds entry: every capital S is stripped, negatives become 0, and the box shows the
        /// value followed by " S".
        /// </summary>
        private void Unit3_Click(object sender, EventArgs e)
        {
            String strSetValue = EvdeniaMfgPageState.MCurrSelectTextBox.Text.Replace("S", "").Replace(" ", "");

            if (strSetValue == null || strSetValue.Length == 0 || !double.TryParse(strSetValue, out _))
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
                EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

                return;

            }


            double min = 0;
            double setValue = Convert.ToDouble(strSetValue);

            if (setValue <= min)
                setValue = min;

            EvdeniaMfgPageState.MCurrSelectTextBox.Text = setValue.ToString("G4") + " S";
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;
        }

        /// <summary>
        /// Amplitude entry in Vpp: negatives become 0, the value is rounded with G4, and
        /// DG_SET_VOLTage goes to the edited box's source.
        /// </summary>
        private void Unit4_Click(object sender, EventArgs e)
        {
            String strSetValue = EvdeniaMfgPageState.MCurrSelectTextBox.Text.Replace("Vpp", "").Replace(" ", "");

            if (strSetValue == null || strSetValue.Length == 0 || !double.TryParse(strSetValue, out _))
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
                EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

                return;

            }

            double min = 0;
            double setValue = Convert.ToDouble(strSetValue);

            if (setValue <= min)
                setValue = min;


            EvdeniaMfgPageState.MCurrSelectTextBox.Text = setValue.ToString("G4") + " Vpp";
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

            String channel = EvdeniaMfgPageState.MCurrSelectTextBoxChan;


            SetDGProperty("DG_SET_VOLTage", "SOUR" + channel, setValue.ToString("G4"));


        }

        /// <summary>
        /// Offset entry in volts. There is no clamp, so a minus from the sign key passes through:
        /// "-1.5" shows "-1.5 V" and sends "DG_SET_OFFSet,SOUR1,-1.5".
        /// </summary>
        private void Unit5_Click(object sender, EventArgs e)
        {
            String strSetValue = EvdeniaMfgPageState.MCurrSelectTextBox.Text.Replace("V", "").Replace(" ", "");

            if (strSetValue == null || strSetValue.Length == 0 || !double.TryParse(strSetValue, out _))
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
                EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

                return;

            }

            double setValue = Convert.ToDouble(strSetValue);


            EvdeniaMfgPageState.MCurrSelectTextBox.Text = setValue.ToString("G4") + " V";
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

            String channel = EvdeniaMfgPageState.MCurrSelectTextBoxChan;


            SetDGProperty("DG_SET_OFFSet", "SOUR" + channel, setValue.ToString("G4"));
        }

        /// <summary>
        /// Empties the selected box and leaves entry mode as it is, so digits append only while a
        /// box is still armed by a click.
        /// </summary>
        private void Unit6_Click(object sender, EventArgs e)
        {
            EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
        }

        /// <summary>
        /// Returns the selected box to the default colour; its text and the entry mode stay
        /// unchanged.
        /// </summary>
        private void Unit7_Click(object sender, EventArgs e)
        {
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Phase entry in degrees. The value is truncated to a whole number and clamped to 0..360,
        /// so "45.9" gives 45, "370" gives 360 and "-5" gives 0. The result is shown with " °" and
        /// sent with DG_SET_PHASe.
        /// </summary>
        private void Unit8_Click(object sender, EventArgs e)
        {
            String strSetValue = EvdeniaMfgPageState.MCurrSelectTextBox.Text.Replace("°", "").Replace(" ", "");

            if (strSetValue == null || strSetValue.Length == 0 || !double.TryParse(strSetValue, out _))
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = "";
                EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
                EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;
                return;

            }

            // Truncation happens before the clamp, so "359.9" is sent as 359.
            int min = 0;
            int max = 360;
            int setValue = (int)Convert.ToDouble(strSetValue);

            if (setValue >= max)
                setValue = max;

            if (setValue <= min)
                setValue = min;

            EvdeniaMfgPageState.MCurrSelectTextBox.Text = setValue.ToString("G4") + " °";
            EvdeniaMfgPageState.MCurrSelectTextBox.BackColor = SystemColors.Control;
            EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata = false;

            String channel = EvdeniaMfgPageState.MCurrSelectTextBoxChan;


            SetDGProperty("DG_SET_PHASe", "SOUR" + channel, setValue.ToString("G4"));
        }

        private void Unit9_Click(object sender, EventArgs e)
        {

        }

        private void Unit10_Click(object sender, EventArgs e)
        {

        }

        private void Unit11_Click(object sender, EventArgs e)
        {

        }

        private void Unit12_Click(object sender, EventArgs e)
        {

        }

        private void Unit13_Click(object sender, EventArgs e)
        {

        }

        private void Unit14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The digit keys append only while the selected box is armed by
        /// BothParaTextBoxSelectClick; after a unit key ends the entry they do nothing.
        /// </summary>
        private void Num0_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "0");
            }
        }

        private void Num1_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "1");
            }
        }

        private void Num2_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "2");
            }
        }

        private void Num3_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "3");
            }
        }

        private void Num4_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "4");
            }
        }

        private void Num5_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "5");
            }
        }

        private void Num6_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "6");
            }
        }

        private void Num7_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "7");
            }
        }

        private void Num8_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "8");
            }
        }

        private void Num9_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {
                EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + "9");
            }
        }

        /// <summary>
        /// A second decimal point is refused, because the key adds "." only when the text has none
        /// yet.
        /// </summary>
        private void NumPoint_Click(object sender, EventArgs e)
        {
            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {

                if (EvdeniaMfgPageState.MCurrSelectTextBox.Text.Contains(".") == false)
                {
                    EvdeniaMfgPageState.MCurrSelectTextBox.Text = (val + ".");
                }

            }
        }

        /// <summary>
        /// Puts a minus in front on each press. The frequency, amplitude and phase keys raise
        /// negatives to 0, so the sign takes effect only for offset.
        /// </summary>
        private void NumSign_Click(object sender, EventArgs e)
        {

            String val = EvdeniaMfgPageState.MCurrSelectTextBox.Text;

            if (EvdeniaMfgPageState.MCurrSelectTextBoxIsUpdata == true)
            {

                EvdeniaMfgPageState.MCurrSelectTextBox.Text = ("-" + val);



            }
        }
    }
}

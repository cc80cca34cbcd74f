/*
 * Holds the oscilloscope form's per-control arrays and cached settings, and runs its lifecycle:
 * construction, load, close and the drawing of incoming wave messages. On load the form builds its
 * controls and subscribes ReceiveWaveDate to DM's wave-data event. It then sends start-up commands
 * and, for DS2/MSO2 models, creates the DSWaveData buffer sized from RigolDS2Para. Each message is
 * deserialized into a byte-array dictionary and routed by the text of its WaveCmd entry to channel
 * 1, channel 2, math, FFT or XY handling. The bytes are clamped into the display's Y range and
 * copied into the public x/y point lists, which DSTouchScreen or DSXYScreen then redraws.
 * DSWaveData keeps the latest buffer of each source, so XY mode can pair samples that arrived in
 * different messages; closing unsubscribes and sends the end and default commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using eboxsocket.tcp;
using eboxcore.model;
using LBSoft.IndustrialCtrls.Knobs;
using eboxcore.message;
using eboxcore.util;
using System.Linq;
using System.Windows;

namespace alrera
{
    public partial class RigolDS2000 : System.Windows.Forms.Form
    {

        /// <summary>
        /// A one-element knob array, following the same array-of-controls pattern as the fields
        /// below.
        /// </summary>
        private LBKnob[] UI_commonlbKnob = new LBKnob[1];
        RigolDSMath_FFT_LA MathFFTLa = new RigolDSMath_FFT_LA();
        // math软件控件
        System.Windows.Forms.ComboBox[] UI_MathStateComboBox = new System.Windows.Forms.ComboBox[6];
        /// <summary>
        /// The three math arrays hold 6, 21 and 24 entries, so any code that fills or indexes them
        /// must stay within those sizes.
        /// </summary>
        System.Windows.Forms.ComboBox[] UI_MathFFTComboBox = new System.Windows.Forms.ComboBox[6];
        System.Windows.Forms.ComboBox[] UI_MathCALComboBox = new System.Windows.Forms.ComboBox[21];
        System.Windows.Forms.Button[] UI_MathFFTCALButton = new System.Windows.Forms.Button[24];

        /// <summary>
        /// Channel-level controls are kept in two-element arrays. Elsewhere in this file, index 0
        /// is gated by the channel 1 switch state and index 1 by the channel 2 state.
        /// </summary>
        private System.Windows.Forms.ComboBox[] UI_couplingComboBox = new System.Windows.Forms.ComboBox[2];
        private System.Windows.Forms.ComboBox[] UI_bwLimitComboBox = new System.Windows.Forms.ComboBox[2];
        private System.Windows.Forms.ComboBox[] UI_ratioComboBox = new System.Windows.Forms.ComboBox[2];
        private System.Windows.Forms.ComboBox[] UI_impInputComboBox = new System.Windows.Forms.ComboBox[2];
        private System.Windows.Forms.ComboBox[] UI_verInvertComboBox = new System.Windows.Forms.ComboBox[2];
        private System.Windows.Forms.ComboBox[] UI_verScaleComboBox = new System.Windows.Forms.ComboBox[2];
        private System.Windows.Forms.TextBox[] UI_verOffsetTextBox = new System.Windows.Forms.TextBox[2];
        private SwitchButton[] UI_switchbutton = new SwitchButton[2];
        private LBKnob[] UI_ChanVerlbKnob = new LBKnob[2];
        /// <summary>
        /// Timebase and trigger controls exist once, so their arrays have a single element.
        /// </summary>
        private LBKnob[] UI_horTimeBaseOffsetlbKnob = new LBKnob[1];
        private System.Windows.Forms.ComboBox[] UI_horTimeBaseComboBox = new System.Windows.Forms.ComboBox[1];
        private System.Windows.Forms.TextBox[] UI_horOffsetTextBox = new System.Windows.Forms.TextBox[1];

        private LBKnob[] UI_tirgLevellbKnob = new LBKnob[1];
        private System.Windows.Forms.ComboBox[] UI_trigTypeComboBox = new System.Windows.Forms.ComboBox[1];
        private System.Windows.Forms.ComboBox[] UI_trigSourceComboBox = new System.Windows.Forms.ComboBox[1];
        private System.Windows.Forms.ComboBox[] UI_trigSlopeComboBox = new System.Windows.Forms.ComboBox[1];
        private System.Windows.Forms.ComboBox[] UI_trigSweepComboBox = new System.Windows.Forms.ComboBox[1];
        private System.Windows.Forms.TextBox[] UI_trigOffsetTextBox = new System.Windows.Forms.TextBox[1];

        /// <summary>
        /// Each measurement kind has a checkbox and a text box, in three-element arrays of matching
        /// size.
        /// </summary>
        private System.Windows.Forms.CheckBox[] UI_freqCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_freqTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_amplCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_amplTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_dutyCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_dutyTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_pwidCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_pwidTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_nwidCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_nwidTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_riseCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_riseTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_fallCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_fallTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_vavgCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_vavgTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_maxCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_maxTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_minCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_minTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_rmsCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_rmsTextBox = new System.Windows.Forms.TextBox[3];

        private System.Windows.Forms.CheckBox[] UI_vppCheckBox = new System.Windows.Forms.CheckBox[3];
        private System.Windows.Forms.TextBox[] UI_vppTextBox = new System.Windows.Forms.TextBox[3];

        /// <summary>
        /// Float, bool and string arrays from here on cache the current value of the matching
        /// control arrays above.
        /// </summary>
        private float[] CommonKnobsRollValue = new float[1];

        /// <summary>
        /// Gates drawing in DisplayReceiveWaveDate: channel 1 data is plotted only while entry 0 is
        /// true, and channel 2 only while entry 1 is true. So CH1 starts shown and CH2 starts
        /// hidden.
        /// </summary>
        private bool[] CurrSwitchButtonStatue = new bool[] { true, false };

        /// <summary>
        /// Each cached combo-box text starts as an empty string, one entry per channel.
        /// </summary>
        private string[] CurrCouplingComboBox = new string[] { "", "" };
        private string[] CurrBWLimitComboBox = new string[] { "", "" };
        private string[] CurrRatioComboBox = new string[] { "", "" };
        private string[] CurrImpInputComboBox = new string[] { "", "" };
        private string[] CurrInvertComboBox = new string[] { "", "" };
        private string[] CurrverScaleComboBox = new string[] { "", "" };
        private string[] CurrverOffsetComboBox = new string[] { "", "" };
        private float[] CurrVerRollValue = new float[2];

        private string[] CurrHorTimeBaseComBox = new string[] { "" };
        private string[] CurrHorTimeBaseOffset = new string[] { "" };
        private float[] CurrHorRollValue = new float[1];

        private string[] CurrTrigTypeComboBox = new string[] { "" };
        private string[] CurrTrigSourceComboBox = new string[] { "" };
        private string[] CurrTrigSlopeComboBox = new string[] { "" };
        private string[] CurrTrigSweepComboBox = new string[] { "" };
        /// <summary>
        /// This trigger cache has two entries, while the other trigger string caches have one.
        /// </summary>
        private string[] CurrTrigLevelOffset = new string[] { "", "" };
        private float[] CurrTrigRollValue = new float[2];

        /// <summary>
        /// Frequency and amplitude measurement states start true for all three entries; every other
        /// measurement state array starts all false by default.
        /// </summary>
        private bool[] CurrStatefreqCheckBox = new bool[] { true, true, true };
        private bool[] CurrStateamplCheckBox = new bool[] { true, true, true };
        private bool[] CurrStatedutyCheckBox = new bool[3];
        private bool[] CurrStatepwidCheckBox = new bool[3];
        private bool[] CurrStatenwidCheckBox = new bool[3];
        private bool[] CurrStateriseCheckBox = new bool[3];
        private bool[] CurrStatefallCheckBox = new bool[3];
        private bool[] CurrStatevavgCheckBox = new bool[3];
        private bool[] CurrStatemaxCheckBox = new bool[3];
        private bool[] CurrStateminCheckBox = new bool[3];
        private bool[] CurrStatermsCheckBox = new bool[3];
        private bool[] CurrStatevppCheckBox = new bool[3];


        /// <summary>
        /// In normal mode x1/y1 hold the CH1 trace as sample index against byte value. In XY mode
        /// the same lists are reused for the paired X-source and Y-source samples drawn on
        /// DSXYScreen.
        /// </summary>
        public List<float> x1 = new List<float>();
        public List<float> y1 = new List<float>();
        /// <summary>
        /// x2/y2 hold the CH2 trace, with X being the sample index after the two leading bytes are
        /// dropped.
        /// </summary>
        public List<float> x2 = new List<float>();
        public List<float> y2 = new List<float>();
        public List<float> x3 = new List<float>();
        public List<float> y3 = new List<float>();
        public List<float> x4 = new List<float>();
        public List<float> y4 = new List<float>();
        /// <summary>
        /// The math and FFT lists are filled by the MATH and FFT branches of
        /// DisplayReceiveWaveDate, and each branch clears both pairs. As a result, at most one of
        /// the two traces holds points after a message.
        /// </summary>
        public List<float> trig_x5 = new List<float>();
        public List<float> trig_y5 = new List<float>();
        public List<float> math_x6 = new List<float>();
        public List<float> math_y6 = new List<float>();
        public List<float> fft_x7 = new List<float>();
        public List<float> fft_y7 = new List<float>();
        /// <summary>
        /// The cursor-related point lists are declared here with the other plot lists.
        /// </summary>
        public List<float> ax_x8 = new List<float>();
        public List<float> ax_y8 = new List<float>();
        public List<float> bx_x9 = new List<float>();
        public List<float> bx_y9 = new List<float>();
        public List<float> ay_x10 = new List<float>();
        public List<float> ay_y10 = new List<float>();
        public List<float> by_x11 = new List<float>();
        public List<float> by_y11 = new List<float>();


        // DS Cursor 的初始化
        private System.Windows.Forms.RadioButton[] UI_CursorRadioButton = new System.Windows.Forms.RadioButton[6];
        /// <summary>
        /// Seven cursor labels go with the six cursor radio buttons that the constructor passes to
        /// DSCursor.
        /// </summary>
        private System.Windows.Forms.Label[] UI_CursorLabel = new System.Windows.Forms.Label[7];



        private string factory = "RIGOL";
        /// <summary>
        /// The first four timestamps start at 0 and the remaining seven at 1.
        /// </summary>
        public long timestamp = 0;
        public long ChxRefreshtimestamp = 0;
        public long TrigRefreshtimestamp = 0;
        public long TimeOffsetRefreshtimestamp = 0;
        public long DSScreenTimeStamp = 1;
        public long Meas1SnapShotTimeStamp = 1;
        public long Meas2SnapShotTimeStamp = 1;
        public long XYTimeStamp = 1;
        public long VerParaTimeStamp = 1;
        public long AutoTimeStamp = 1;
        public long VerStateTimeStamp = 1;
        /// <summary>
        /// Channel selectors stored as text, both starting at "1".
        /// </summary>
        private string setVerChan = "1";
        private string setMeasChan = "1";

        /// <summary>
        /// RigolDS2000_Load sets this to 1 before sending its first commands.
        /// </summary>
        private int EventStatusEnable = 0;  //  0 关闭   1 打开

        /// <summary>
        /// Trigger reference position and scale for the trigger display; the horizontal pair below
        /// is kept separately.
        /// </summary>
        private float TrigRefPosion = 0;
        private double TrigRefScale = 0;

        private double HorTrigRefScale = 0;// 水平触发参考高度
        private float HorTrigRefPosion = 0;// 水平触发参考位置


        /// <summary>
        /// A CSV helper kept for wave data.
        /// </summary>
        eboxcore.util.CSVHelper csvWaveData = new eboxcore.util.CSVHelper();

        //wave 波形窗体初始化
        DSScreenPara RigolDS2Para = new DSScreenPara(0, 1400, 26, 229, 14, 8);

        /// <summary>
        /// A counter of timer ticks in seconds.
        /// </summary>
        int timerTickSecond = 0;

        /// <summary>
        /// These are the standard Windows system-command message id and its maximize, minimize,
        /// restore and close codes, used to recognise window-state requests.
        /// </summary>
        private int WM_SYSCOMMAND = 0x0112;
        private Int64 SC_MAXIMIZE = 0xF030;
        private Int64 SC_MINIMIZE = 0xF020;
        private Int64 SC_RESTORE = 0xF120;
        private Int64 SC_CLOSE = 0xF060;
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool StateMaxMin = true;

        /// <summary>
        /// The designer-style component container, null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 必需的构造函数
        /// </summary>
        public RigolDS2000(string session, string describe)
        {
            // InitializeComponent must run first, because DSTouchScreen and the radio buttons
            // handed to DSCursor are created by it.
            InitializeComponent();
            // session and describe are kept for later use; describe decides in RigolDS2000_Load
            // whether the DS2/MSO2 display setup runs.
            this.session = session;
            this.describe = describe;
            UI_DSCursor = new DSCursor(DSTouchScreen, UI_CursorRadioButton);
            // Sets the cursor step to 0.002.
            UI_DSCursor.MStep = 0.002f;
        }

        /// <summary>The size limits are scaled with the layout (FormScale).</summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            // The size limits are scaled before base.ScaleControl applies the same factor to the
            // bounds.
            FormScale.ScaleLimits(this, factor);
            base.ScaleControl(factor, specified);
        }


        /// <summary>
        /// Invoke runs the change on the form's UI thread and blocks the caller until it completes,
        /// so it is callable from worker threads.
        /// </summary>
        private void EnableDSTouchScreen()
        {
            this.Invoke(new Action(() =>
            {
                DSTouchScreen_Panel.Enabled = true;
            }));
        }

        /// <summary>
        /// Blocking counterpart of EnableDSTouchScreen that disables the panel through the UI
        /// thread.
        /// </summary>
        private void DisEnableDSTouchScreen()
        {
            this.Invoke(new Action(() =>
            {
                DSTouchScreen_Panel.Enabled = false;
            }));
        }



        private void RigolDS2000_Load(object sender, EventArgs e)
        {
            // Controls are built before the event subscription, so that an early wave message
            // finds the form's controls already created.
            InitializeControls();
            InitializeUserViewControls();
            // Turns off WinForms' cross-thread access check for all controls, so touching a
            // control off the UI thread no longer throws. The drawing code still marshals its list
            // and screen updates through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            // From here on every wave message raised by DM reaches ReceiveWaveDate;
            // RigolDS2000_FormClosed removes this handler.
            DM.ReceiveDSWaveDataEvent += new ReceiveDSWaveDataHandler(ReceiveWaveDate);

            EventStatusEnable = 1;
            // Sends the SCPI command that sets the instrument's interface language to simplified
            // Chinese.
            SetDSProperty("DS_SET_CONSOLE", @":SYSTem:LANGuage SCHinese");
            DSXYDisplayInit();
            DSTouchScreenInit();

            // Begins wave display with three "0" arguments; SetEndDSWaveDisplayPara on close is
            // its counterpart.
            SetBeginDSWaveDisplayPara("0", "0", "0");

            // The model check is case-insensitive because describe is upper-cased first. Any
            // description containing DS2 or MSO2 gets the RigolDS2Para layout.
            if (describe.ToUpper().Contains("DS2") || describe.ToUpper().Contains("MSO2"))
            {
                DSWaveDisplayInit(RigolDS2Para);
                // The wave buffer is sized from the display length of the same parameters used for
                // the screen, and its update flag is switched on.
                DSWaveData = new DSWaveByteDataObj(RigolDS2Para.DisDataLen);
                DSWaveData.MUpdataRun = true;
            }


        }

        /// <summary>
        /// Turns one DM message into a display update. The message is cast to TCPMessage and its
        /// Data is MsgPack-deserialized into a name-to-bytes dictionary. Its WaveCmd entry is then
        /// decoded as UTF-8 text.
        /// </summary>
        private void ReceiveWaveDate(IMessage message)
        {
            try
            {
                TCPMessage msg = message as TCPMessage;
                Dictionary<string, Byte[]> tmpmessage = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(msg.Data);

                string dsstate = Encoding.GetEncoding("utf-8").GetString(tmpmessage["WaveCmd"]);
                // An empty command string is ignored and the status text is left unchanged.
                if (dsstate != "")
                {


                    DisplayReceiveWaveDate(tmpmessage);
                    // The status line shows the local time of the last message that carried a
                    // command.
                    RefreshStatusText("刷新时间: " + DateTime.Now.ToLocalTime().ToString());
                }
            }
            catch
            {
            }
        }

        //个数压缩 csv压缩   此法可满足
        private bool compressDataNormal(Byte[] yVector, out Byte[] returnY)
        {
            // Downsamples to exactly 255 bytes by taking every k-th sample, where k = length / 255
            // in integer division. For example, 1400 bytes give k = 5, so indices 0, 5, ..., 1270
            // are kept and the tail after 1270 is dropped. With fewer than 255 bytes, k is 0 and
            // all 255 outputs repeat the first sample. It has a single return path, which always
            // returns true.
            bool result = false;
            int length = yVector.Length;
            int returnYLength = 255;
            returnY = new byte[255];
            int dblDenom = length / returnYLength;
            for (int i = 0; i < (int)returnYLength; i++)
            {
                returnY[i] = yVector[dblDenom * i];
            }
            result = true;
            return result;
        }

        // 进行波形分量显示
        private void DisplayReceiveWaveDate(Dictionary<string, byte[]> wave)
        {

            try
            {
                // Dispatches on substrings of the command. CHAN1 is tested before CHAN2 with
                // else-if, so a command containing both is handled as channel 1. The MATH/FFT/XY
                // section below runs for every command independently of the channel branch.
                string eboxcmd = Encoding.GetEncoding("utf-8").GetString(wave["WaveCmd"]);


                // ch1刷新
                if (eboxcmd.Contains("CHAN1"))
                {
                    // Plots only when the CH1 data key is present and the CH1 switch state is on.
                    // Otherwise the else branch clears x1/y1 and redraws, which blanks the trace.
                    if (wave.Keys.Contains("WaveCH1Data") && CurrSwitchButtonStatue[0])
                    {
                        Byte[] ch1data = wave["WaveCH1Data"];
                        // The raw bytes are stored in DSWaveData before any size check, so XY mode
                        // can use them even when this message is too short to draw.
                        DSWaveData.MCH1ScreenData = ch1data;
                        int ch1dataLen = DSWaveData.MCH1ScreenData.Length;
                        if (ch1data != null)
                            this.Invoke(new Action(() =>
                            {
                                // Buffers under 20 bytes are stored but not drawn, and the
                                // previous trace stays on screen.
                                if (ch1dataLen < 20) return;

                                // Clamping edits the array in place, and that same array is the
                                // one stored in DSWaveData. Values at or above DisYMaxValue become
                                // DisYMaxValue - 2, and values at or below DisYMinValue become
                                // DisYMinValue + 2.
                                for (int i = 0; i < ch1data.Length; i++)
                                {
                                    if (!(ch1data[i] < RigolDS2Para.DisYMaxValue))
                                        ch1data[i] = (byte)(RigolDS2Para.DisYMaxValue - 2);
                                    if (!(ch1data[i] > RigolDS2Para.DisYMinValue))
                                        ch1data[i] = (byte)(RigolDS2Para.DisYMinValue + 2);
                                }

                                // Averages bytes 2 to 4 and expresses that average as a fraction
                                // of the span from DisYMinValue to DisYMaxValue. For example, an
                                // average exactly midway between the two limits gives 0.5.
                                float tmpRefPostion = (float)((ch1data[2] + ch1data[3] + ch1data[4] - RigolDS2Para.DisYMinValue * 3) * 1.0) / 3 / (RigolDS2Para.DisYMaxValue - RigolDS2Para.DisYMinValue);
                                // The label position is stored as 1 minus that fraction, so a
                                // higher byte value gives a smaller position value; f_Left_Refresh
                                // then redraws the label area.
                                DSTouchScreen.m_SySCH1LableDispPosition = 1.0f - tmpRefPostion;
                                DSTouchScreen.f_Left_Refresh();

                                x1.Clear();
                                y1.Clear();
                                // The first two and last two bytes are left out, and X starts at
                                // 0. A 1400-byte buffer therefore yields 1396 points with X from 0
                                // to 1395.
                                for (int i = 2; i < ch1dataLen - 2; i++)
                                {
                                    x1.Add((float)(i - 2));
                                    y1.Add((float)ch1data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                            }));
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            x1.Clear();
                            y1.Clear();
                            DSTouchScreen.f_Graph_Refresh();

                        }));
                    }
                }
                // ch2刷新
                else if (eboxcmd.Contains("CHAN2"))
                {
                    // Same flow as channel 1, gated by the CH2 switch state and drawn into x2/y2.
                    if (wave.Keys.Contains("WaveCH2Data") && CurrSwitchButtonStatue[1])
                    {

                        Byte[] ch2data = wave["WaveCH2Data"];
                        DSWaveData.MCH2ScreenData = ch2data;
                        // The length is taken before the size check, so buffers under 20 bytes are
                        // stored but not drawn.
                        int ch2dataLen = DSWaveData.MCH2ScreenData.Length;
                        if (ch2data != null)
                            this.Invoke(new Action(() =>
                            {
                                if (ch2dataLen < 20) return;

                                // Clamps in place into the open display range, as for channel 1.
                                for (int i = 0; i < ch2data.Length; i++)
                                {
                                    if (!(ch2data[i] < RigolDS2Para.DisYMaxValue))
                                        ch2data[i] = (byte)(RigolDS2Para.DisYMaxValue - 2);
                                    if (!(ch2data[i] > RigolDS2Para.DisYMinValue))
                                        ch2data[i] = (byte)(RigolDS2Para.DisYMinValue + 2);
                                }

                                // Label position comes from the average of bytes 2 to 4 as a
                                // fraction of the Y range, the same calculation as channel 1.
                                float tmpRefPostion = (float)((ch2data[2] + ch2data[3] + ch2data[4] - RigolDS2Para.DisYMinValue * 3) * 1.0) / 3 / (RigolDS2Para.DisYMaxValue - RigolDS2Para.DisYMinValue);

                                DSTouchScreen.m_SySCH2LableDispPosition = 1.0f - tmpRefPostion;
                                DSTouchScreen.f_Left_Refresh();
                                x2.Clear();
                                y2.Clear();
                                // Drops two bytes at each end, as channel 1 does.
                                for (int i = 2; i < ch2dataLen - 2; i++)
                                {
                                    x2.Add((float)(i - 2));
                                    y2.Add((float)ch2data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                            }));
                    }
                    else
                    {
                        // Missing data or a disabled CH2 clears the trace.
                        this.Invoke(new Action(() =>
                        {
                            x2.Clear();
                            y2.Clear();
                            DSTouchScreen.f_Graph_Refresh();

                        }));
                    }
                }

                // In XY mode, math data is stored only if present. The X and Y sources are then
                // read from DSWaveData, not from this message alone.
                if (DisplayXYMode)
                {
                    //xy 波形显示
                    if (eboxcmd.Contains("MATH") && wave.Keys.Contains("WaveMathData"))
                        DSWaveData.MMATHScreenData = wave["WaveMathData"];
                    Byte[] xdata = new Byte[0];
                    Byte[] ydata = new Byte[0];
                    Byte[] xnewdata = new Byte[0];
                    Byte[] ynewdata = new Byte[0];
                    int xdataLen = 0, ydataLen = 0;
                    // The combo boxes are read on the UI thread. Because Invoke blocks, xdata and
                    // ydata are filled before compressDataNormal runs below. If a box names no
                    // known source, its array stays empty.
                    this.Invoke(new Action(() =>
                    {
                        if (XSourceComboBox.Text.ToUpper().Equals("CH1"))
                        {
                            xdata = DSWaveData.MCH1ScreenData;
                            xdataLen = DSWaveData.MCH1ScreenData.Length;
                        }
                        else if (XSourceComboBox.Text.ToUpper().Equals("CH2"))
                        {
                            xdata = DSWaveData.MCH2ScreenData;
                            xdataLen = DSWaveData.MCH2ScreenData.Length;
                        }
                        else if (XSourceComboBox.Text.ToUpper().Equals("MATH"))
                        {
                            xdata = DSWaveData.MMATHScreenData;
                            xdataLen = DSWaveData.MMATHScreenData.Length;
                        }

                        if (YSourceComboBox.Text.ToUpper().Equals("CH1"))
                        {
                            ydata = DSWaveData.MCH1ScreenData;
                            ydataLen = DSWaveData.MCH1ScreenData.Length;
                        }
                        else if (YSourceComboBox.Text.ToUpper().Equals("CH2"))
                        {
                            ydata = DSWaveData.MCH2ScreenData;
                            ydataLen = DSWaveData.MCH2ScreenData.Length;
                        }
                        else if (YSourceComboBox.Text.ToUpper().Equals("MATH"))
                        {
                            ydata = DSWaveData.MMATHScreenData;
                            ydataLen = DSWaveData.MMATHScreenData.Length;
                        }

                    }));

                    // Both sources are reduced to 255 samples so that sample i of X pairs with
                    // sample i of Y.
                    if (compressDataNormal(xdata, out xnewdata) && compressDataNormal(ydata, out ynewdata))
                    {
                        // Skips the UI update when the form has already been disposed.
                        if (!this.IsDisposed)
                            this.Invoke(new Action(() =>
                            {
                                if (xnewdata.Length < 20) return;
                                // Clamps the compressed copies, not the arrays held in DSWaveData.
                                // X and Y are clamped in the same pass since both have 255
                                // entries.
                                for (int i = 0; i < xnewdata.Length; i++)
                                {
                                    if (!(xnewdata[i] < RigolDS2Para.DisYMaxValue))
                                        xnewdata[i] = (byte)(RigolDS2Para.DisYMaxValue - 2);
                                    if (!(xnewdata[i] > RigolDS2Para.DisYMinValue))
                                        xnewdata[i] = (byte)(RigolDS2Para.DisYMinValue + 2);

                                    if (!(ynewdata[i] < RigolDS2Para.DisYMaxValue))
                                        ynewdata[i] = (byte)(RigolDS2Para.DisYMaxValue - 2);
                                    if (!(ynewdata[i] > RigolDS2Para.DisYMinValue))
                                        ynewdata[i] = (byte)(RigolDS2Para.DisYMinValue + 2);
                                }

                                // x1/y1 are reused here for the XY pairs and drawn on DSXYScreen,
                                // not on DSTouchScreen.
                                x1.Clear();
                                y1.Clear();
                                for (int i = 0; i < xnewdata.Length; i++)
                                {
                                    x1.Add(xnewdata[i]);
                                    y1.Add(ynewdata[i]);
                                }
                                DSXYScreen.f_Graph_Refresh();
                            }));
                    }
                }
                else
                {
                    //math 波形显示
                    if (eboxcmd.Contains("MATH"))
                    {
                        // Math data is stored, then clamped and drawn after the same 20-byte check
                        // used for the channels.
                        if (wave.Keys.Contains("WaveMathData"))
                        {
                            Byte[] mathdata = wave["WaveMathData"];
                            DSWaveData.MMATHScreenData = mathdata;
                            int mathdataLen = DSWaveData.MMATHScreenData.Length;

                            this.Invoke(new Action(() =>
                            {
                                if (mathdataLen < 20) return;
                                for (int i = 0; i < mathdata.Length; i++)
                                {
                                    if (!(mathdata[i] < RigolDS2Para.DisYMaxValue))
                                        mathdata[i] = (byte)(RigolDS2Para.DisYMaxValue - 2);
                                    if (!(mathdata[i] > RigolDS2Para.DisYMinValue))
                                        mathdata[i] = (byte)(RigolDS2Para.DisYMinValue + 2);
                                }

                                float tmpRefPostion = (float)((mathdata[2] + mathdata[3] + mathdata[4] - RigolDS2Para.DisYMinValue * 3) * 1.0) / 3 / (RigolDS2Para.DisYMaxValue - RigolDS2Para.DisYMinValue);
                                // Shows the math label and hides the FFT label, so the two labels
                                // never show at once after a math update.
                                DSTouchScreen.m_SySisDispMathLable = true; DSTouchScreen.m_SySisDispFFTLable = false;
                                DSTouchScreen.m_SySMathLableDispPosition = 1.0f - tmpRefPostion;


                                // The FFT lists are cleared too, so the FFT trace disappears when
                                // math data arrives.
                                math_x6.Clear();
                                math_y6.Clear();
                                fft_x7.Clear();
                                fft_y7.Clear();

                                // Drops two bytes at each end, as for the channels.
                                for (int i = 2; i < mathdataLen - 2; i++)
                                {
                                    math_x6.Add((float)(i - 2));
                                    math_y6.Add((float)mathdata[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                                DSTouchScreen.f_Left_Refresh();
                            }));
                        }
                        else
                        {
                            // A MATH command with no data clears the math trace but keeps the math
                            // label shown.
                            this.Invoke(new Action(() =>
                            {
                                math_x6.Clear();
                                math_y6.Clear();
                                DSTouchScreen.m_SySisDispMathLable = true;
                                DSTouchScreen.f_Graph_Refresh();
                                DSTouchScreen.f_Left_Refresh();
                            }));

                        }
                    }
                    //fft 显示
                    else if (eboxcmd.Contains("FFT"))
                    {
                        // Mirror of the math branch: the data is stored, clamped and drawn into
                        // fft_x7/fft_y7.
                        if (wave.Keys.Contains("WaveFFTData"))
                        {
                            Byte[] fftdata = wave["WaveFFTData"];
                            DSWaveData.MFFTScreenData = fftdata;
                            int fftdataLen = DSWaveData.MFFTScreenData.Length;

                            this.Invoke(new Action(() =>
                            {
                                if (fftdataLen < 20) return;

                                for (int i = 0; i < fftdata.Length; i++)
                                {
                                    if (!(fftdata[i] < RigolDS2Para.DisYMaxValue))
                                        fftdata[i] = (byte)(RigolDS2Para.DisYMaxValue - 2);
                                    if (!(fftdata[i] > RigolDS2Para.DisYMinValue))
                                        fftdata[i] = (byte)(RigolDS2Para.DisYMinValue + 2);
                                }
                                // Label position uses the same average-of-bytes-2-to-4 fraction as
                                // the other sources.
                                float tmpRefPostion = (float)((fftdata[2] + fftdata[3] + fftdata[4] - RigolDS2Para.DisYMinValue * 3) * 1.0) / 3 / (RigolDS2Para.DisYMaxValue - RigolDS2Para.DisYMinValue);
                                // The FFT label is shown and the math label hidden.
                                DSTouchScreen.m_SySisDispMathLable = false; DSTouchScreen.m_SySisDispFFTLable = true;
                                DSTouchScreen.m_SySFFTTLableDispPosition = 1.0f - tmpRefPostion;

                                // The math lists are cleared so only the FFT trace remains.
                                math_x6.Clear();
                                math_y6.Clear();

                                fft_x7.Clear();
                                fft_y7.Clear();

                                // As with the other traces, two bytes are dropped at each end.
                                for (int i = 2; i < fftdataLen - 2; i++)
                                {
                                    fft_x7.Add((float)(i - 2));
                                    fft_y7.Add((float)fftdata[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                                DSTouchScreen.f_Left_Refresh();

                            }));
                        }
                        else
                        {
                            // An FFT command with no data clears the FFT trace and keeps the FFT
                            // label flag on.
                            this.Invoke(new Action(() =>
                            {
                                fft_x7.Clear();
                                fft_y7.Clear();
                                DSTouchScreen.m_SySisDispFFTLable = true;
                                DSTouchScreen.f_Graph_Refresh();
                                DSTouchScreen.f_Left_Refresh();
                            }));
                        }
                    }
                }




            }
            catch (Exception e)
            {
                // Any failure in dispatch or drawing is written to the console and that message is
                // dropped.
                Console.WriteLine(e.Message);
            }

        }



        private void RigolDS2000_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a newly created delegate still detaches the handler, because delegates
            // compare equal by target and method. After this no further wave messages reach the
            // form.
            DM.ReceiveDSWaveDataEvent -= new ReceiveDSWaveDataHandler(ReceiveWaveDate);
            // Ends the wave display started in RigolDS2000_Load, then sends DS_DEFAULT.
            SetEndDSWaveDisplayPara();
            SetDSProperty("DS_DEFAULT");

        }


    }
}

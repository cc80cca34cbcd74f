/*
 * Builds the form for a two-channel oscilloscope view and shows wave data that arrives as
 * messages. When the form loads, it sets up its controls, subscribes ReceiveWaveDate to
 * DM.ReceiveDSWaveDataEvent, and then starts the XY, time-axis and touch-screen displays. It sets
 * DSWaveData.MUpdataRun only after all of that is done. Each incoming message is unpacked from
 * MessagePack into a byte-array dictionary, and non-empty "WaveCmd" payloads go to
 * DisplayReceiveWaveDate along with a status-bar timestamp. Many fixed-size control arrays and
 * "Curr" state arrays hold per-slot UI state, and compressDataNormal reduces a byte vector to 255
 * evenly spaced samples.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using eboxcore.model;
using eboxsocket.tcp;
using eboxcore.util;
using LBSoft.IndustrialCtrls;
using Knobs = LBSoft.IndustrialCtrls.Knobs;
using Buttons = LBSoft.IndustrialCtrls.Buttons;


namespace alrera
{
    public partial class EvdeniaGDS1102 : Form
    {
        /// <summary>
        /// Control groups are kept in arrays so they can be indexed by slot. The lengths (5, 6, 16
        /// and 15 here) fix how many entries each group can hold, and any index past them throws
        /// IndexOutOfRangeException.
        /// </summary>
        private ComboBox[] UI_MathStateComboBox = new ComboBox[5];
        private ComboBox[] UI_MathFFTComboBox = new ComboBox[6];
        private ComboBox[] UI_MathCALComboBox = new ComboBox[16];
        private Button[] UI_MathFFTCALButton = new Button[15];
        /// <summary>
        /// These two-slot arrays line up with the two sets of CH1 and CH2 vertical controls
        /// declared further down, such as coupling, bandwidth limit, ratio, impedance, invert and
        /// scale.
        /// </summary>
        private ComboBox[] UI_couplingComboBox = new ComboBox[2];
        private ComboBox[] UI_bwLimitComboBox = new ComboBox[2];
        private ComboBox[] UI_ratioComboBox = new ComboBox[2];
        private ComboBox[] UI_impInputComboBox = new ComboBox[2];
        private ComboBox[] UI_verInvertComboBox = new ComboBox[2];
        private ComboBox[] UI_verScaleComboBox = new ComboBox[2];
        private TextBox[] UI_verOffsetTextBox = new TextBox[2];
        private SwitchButton[] UI_switchbutton = new SwitchButton[2];
        /// <summary>
        /// Single-slot arrays give the knob, the horizontal controls and the trigger controls the
        /// same array form as the per-channel groups.
        /// </summary>
        private Knobs.LBKnob[] UI_commonlbKnob = new Knobs.LBKnob[1];
        private Knobs.LBKnob[] UI_ChanVerlbKnob = new Knobs.LBKnob[2];
        private Knobs.LBKnob[] UI_horTimeBaseOffsetlbKnob = new Knobs.LBKnob[1];
        private ComboBox[] UI_horTimeBaseComboBox = new ComboBox[1];
        private TextBox[] UI_horOffsetTextBox = new TextBox[1];
        private Knobs.LBKnob[] UI_tirgLevellbKnob = new Knobs.LBKnob[1];
        private ComboBox[] UI_trigTypeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSourceComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSlopeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSweepComboBox = new ComboBox[1];
        private TextBox[] UI_trigOffsetTextBox = new TextBox[1];
        /// <summary>
        /// Each measurement quantity has three checkbox slots and three textbox slots, matching the
        /// three sets of CH1, CH2 and Math1 measurement controls declared below.
        /// </summary>
        private CheckBox[] UI_freqCheckBox = new CheckBox[3];
        private TextBox[] UI_freqTextBox = new TextBox[3];
        private CheckBox[] UI_amplCheckBox = new CheckBox[3];
        private TextBox[] UI_amplTextBox = new TextBox[3];
        private CheckBox[] UI_dutyCheckBox = new CheckBox[3];
        private TextBox[] UI_dutyTextBox = new TextBox[3];
        private CheckBox[] UI_pwidCheckBox = new CheckBox[3];
        private TextBox[] UI_pwidTextBox = new TextBox[3];
        private CheckBox[] UI_nwidCheckBox = new CheckBox[3];
        private TextBox[] UI_nwidTextBox = new TextBox[3];
        private CheckBox[] UI_riseCheckBox = new CheckBox[3];
        private TextBox[] UI_riseTextBox = new TextBox[3];
        private CheckBox[] UI_fallCheckBox = new CheckBox[3];
        private TextBox[] UI_fallTextBox = new TextBox[3];
        private CheckBox[] UI_vavgCheckBox = new CheckBox[3];
        private TextBox[] UI_vavgTextBox = new TextBox[3];
        private CheckBox[] UI_maxCheckBox = new CheckBox[3];
        private TextBox[] UI_maxTextBox = new TextBox[3];
        private CheckBox[] UI_minCheckBox = new CheckBox[3];
        private TextBox[] UI_minTextBox = new TextBox[3];
        private CheckBox[] UI_rmsCheckBox = new CheckBox[3];
        private TextBox[] UI_rmsTextBox = new TextBox[3];
        private CheckBox[] UI_vppCheckBox = new CheckBox[3];
        private TextBox[] UI_vppTextBox = new TextBox[3];
        /// <summary>
        /// CommonKnobsRollValue holds one float per common knob, and it starts at 0 as C# float
        /// arrays do.
        /// </summary>
        private float[] CommonKnobsRollValue = new float[1];
        /// <summary>
        /// The two switch-button states start as first slot on and second slot off.
        /// </summary>
        private bool[] CurrSwitchButtonStatue = new bool[2] { true, false };


        /// <summary>
        /// Every slot starts as an empty string rather than null, so string comparisons or
        /// concatenation on these values work before anything has been stored.
        /// </summary>
        private string[] CurrCouplingComboBox = new string[2] { "", "" };
        private string[] CurrBWLimitComboBox = new string[2] { "", "" };
        private string[] CurrRatioComboBox = new string[2] { "", "" };
        private string[] CurrImpInputComboBox = new string[2] { "", "" };
        private string[] CurrInvertComboBox = new string[2] { "", "" };
        private string[] CurrverScaleComboBox = new string[2] { "", "" };
        private string[] CurrverOffsetComboBox = new string[2] { "", "" };

        /// <summary>
        /// CurrVerRollValue holds one knob value per vertical channel, and both start at 0.
        /// </summary>
        private float[] CurrVerRollValue = new float[2];

        /// <summary>
        /// Horizontal state uses a single slot each for the time-base selection, its offset text
        /// and the knob value.
        /// </summary>
        private string[] CurrHorTimeBaseComBox = new string[1] { "" };
        private string[] CurrHorTimeBaseOffset = new string[1] { "" };
        private float[] CurrHorRollValue = new float[1];

        private string[] CurrTrigTypeComboBox = new string[1] { "" };
        private string[] CurrTrigSourceComboBox = new string[1] { "" };
        private string[] CurrTrigSlopeComboBox = new string[1] { "" };
        private string[] CurrTrigSweepComboBox = new string[1] { "" };
        /// <summary>
        /// Unlike the other trigger arrays, CurrTrigLevelOffset and CurrTrigRollValue have two
        /// slots. They also start as empty strings and zeros.
        /// </summary>
        private string[] CurrTrigLevelOffset = new string[2] { "", "" };
        private float[] CurrTrigRollValue = new float[2];

        private Color[] m_colors;
        private float m_fstyle;
        private int[] m_istyle;

        /// <summary>
        /// Frequency and amplitude start checked in all three measurement slots, and every other
        /// measurement starts unchecked.
        /// </summary>
        private bool[] CurrStatefreqCheckBox = new bool[3] { true, true, true };
        private bool[] CurrStateamplCheckBox = new bool[3] { true, true, true };
        private bool[] CurrStatedutyCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatepwidCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatenwidCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStateriseCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatefallCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatevavgCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatemaxCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStateminCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatermsCheckBox = new bool[3] { false, false, false };
        private bool[] CurrStatevppCheckBox = new bool[3] { false, false, false };

        /// <summary>
        /// Four public pairs of x/y float lists start empty. Each x list pairs with the y list of
        /// the same digit.
        /// </summary>
        public List<float> x1 = new List<float>();
        public List<float> y1 = new List<float>();

        public List<float> x2 = new List<float>();
        public List<float> y2 = new List<float>();

        public List<float> x3 = new List<float>();
        public List<float> y3 = new List<float>();

        public List<float> x4 = new List<float>();
        public List<float> y4 = new List<float>();

        /// <summary>
        /// factory is fixed to "Evdenia", while session and describe come from the constructor.
        /// </summary>
        private string factory = "Evdenia";
        private string session;
        private string describe;
        /// <summary>
        /// The Int64 timestamp fields are public and all start at 0.
        /// </summary>
        public Int64 timestamp = 0;
        public Int64 Chxrefreshtimestamp = 0;
        public Int64 Trigrefreshtimestamp = 0;
        public Int64 TimeOffsetrefreshtimestamp = 0;
        /// <summary>
        /// Channel selections are held as strings and both start at "1".
        /// </summary>
        private string setVerChan = "1";
        private string setMeasChan = "1";
        /// <summary>
        /// DisplayXYMode is not initialised, so it starts false.
        /// </summary>
        private bool DisplayXYMode;
        /// <summary>
        /// EventStatusEnable stays 0 until the Load handler sets it to 1, which happens after the
        /// wave-data event has been subscribed.
        /// </summary>
        private int EventStatusEnable = 0;

        private int timerTickSecond = 0;
        /// <summary>
        /// These are the Win32 WM_SYSCOMMAND message and its system-command codes in decimal. 274
        /// is 0x0112, 61488 is SC_MAXIMIZE (0xF030), 61472 is SC_MINIMIZE (0xF020), 61728 is
        /// SC_RESTORE (0xF120) and 61536 is SC_CLOSE (0xF060).
        /// </summary>
        private int WM_SYSCOMMAND = 274;
        private long SC_MAXIMIZE = 61488L;
        private long SC_MINIMIZE = 61472L;
        private long SC_RESTORE = 61728L;
        private long SC_CLOSE = 61536L;
        /// <summary>
        /// StateMaxMin starts true.
        /// </summary>
        private bool StateMaxMin = true;

        /// <summary>
        /// This is the standard WinForms container for components the designer creates. It stays
        /// null until InitializeComponent assigns it.
        /// </summary>
        private IContainer components = null;
        private StatusStrip StatusControlStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button MeasRefreshButton;
        private Timer timer;
        private Button AutoButton;
        private Label label25;
        private ComboBox HorTimeBaseComboBox;
        private Knobs.LBKnob Hor_IbKnob;
        private GroupBox Trig_GroupBox;
        private GroupBox Hor_GroupBox;
        private GroupBox Ver_GroupBox;
        private GroupBox Menu_GroupBox;
        private Label label14;
        private Button RunStopButton;
        private Button ClearButton;
        private Buttons.LBButton UtilityButton;
        private Buttons.LBButton DisplayButton;
        private Buttons.LBButton CursorButton;
        private Buttons.LBButton StorageButton;
        private Buttons.LBButton AcquireButton;
        private Buttons.LBButton MeasureButton;
        private Panel panel2;
        private TabControl Vertical_Channel_tabControl;
        private TabPage CH1_tabPage;
        private TabPage CH2_tabPage;
        private GroupBox MeasDisplay_GroupBox;
        private Panel panel3;
        private TabControl Measure_Channel_tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox ShortCutGroupBox;
        private Knobs.LBKnob CH1VerlbKnob;
        private Label label13;
        private ComboBox CH1CouplingComboBox;
        private ComboBox CH1BWLimitComboBox;
        private Label label15;
        private Label label16;
        private Label label17;
        private ComboBox CH1ImpInputComboBox;
        private ComboBox CH1RatioComboBox;
        private Label label18;
        private Label label86;
        private ComboBox CH1VerScaleComboBox;
        private Knobs.LBKnob CH2VerlbKnob;
        private Label label19;
        private ComboBox CH2CouplingComboBox;
        private ComboBox CH2BWLimitComboBox;
        private Label label20;
        private Label label21;
        private Label label22;
        private ComboBox CH2ImpInputComboBox;
        private ComboBox CH2RatioComboBox;
        private Label label23;
        private Label label85;
        private ComboBox CH2VerScaleComboBox;
        private ComboBox TrigSweepComboBox;
        private ComboBox TrigSlopeComboBox;
        private ComboBox TrigSourceComboBox;
        private ComboBox TrigTypeComboBox;
        private Label label91;
        private Label label90;
        private Label label89;
        private Label label88;
        private Label label87;
        private Knobs.LBKnob Trig_lbKnob;
        private TabPage tabPage5;
        private SwitchButton CH1SwitchButton;
        private SwitchButton CH2SwitchButton;
        private Button SingleButton;
        private TextBox CH1OffsetTextBox;
        private TextBox CH2OffsetTextBox;
        private ComboBox CH1InvertComboBox;
        private Label label104;
        private ComboBox CH2InvertComboBox;
        private Label label105;
        private TextBox TrigOffsetTextBox;
        private TextBox CH1MaxTextBox;
        private TextBox CH1DutyTextBox;
        private TextBox CH1AmplTextBox;
        private CheckBox CH1AmplCheckBox;
        private CheckBox CH1DutyCheckBox;
        private CheckBox CH1MaxCheckBox;
        private CheckBox CH1FreqCheckBox;
        private CheckBox CH1RiseCheckBox;
        private CheckBox CH1MinCheckBox;
        private CheckBox CH1PwidCheckBox;
        private CheckBox CH1FallCheckBox;
        private CheckBox CH1VavgCheckBox;
        private CheckBox CH1NwidCheckBox;
        private CheckBox CH1VppCheckBox;
        private CheckBox CH1RmsCheckBox;
        private TextBox CH1VavgTextBox;
        private TextBox CH1FallTextBox;
        private TextBox CH1PwidTextBox;
        private TextBox CH1RmsTextBox;
        private TextBox CH1VppTextBox;
        private TextBox CH1NwidTextBox;
        private TextBox CH1MinTextBox;
        private TextBox CH1RiseTextBox;
        private TextBox CH1FreqTextBox;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private TextBox CH2MaxTextBox;
        private TextBox CH2DutyTextBox;
        private TextBox CH2AmplTextBox;
        private CheckBox CH2AmplCheckBox;
        private CheckBox CH2DutyCheckBox;
        private CheckBox CH2MaxCheckBox;
        private CheckBox CH2FreqCheckBox;
        private CheckBox CH2RiseCheckBox;
        private CheckBox CH2MinCheckBox;
        private CheckBox CH2PwidCheckBox;
        private CheckBox CH2FallCheckBox;
        private CheckBox CH2VavgCheckBox;
        private CheckBox CH2NwidCheckBox;
        private CheckBox CH2VppCheckBox;
        private CheckBox CH2RmsCheckBox;
        private TextBox CH2VavgTextBox;
        private TextBox CH2FallTextBox;
        private TextBox CH2PwidTextBox;
        private TextBox CH2RmsTextBox;
        private TextBox CH2VppTextBox;
        private TextBox CH2NwidTextBox;
        private TextBox CH2MinTextBox;
        private TextBox CH2RiseTextBox;
        private TextBox CH2FreqTextBox;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private TextBox Math1MaxTextBox;
        private TextBox Math1DutyTextBox;
        private TextBox Math1AmplTextBox;
        private CheckBox Math1AmplCheckBox;
        private CheckBox Math1DutyCheckBox;
        private CheckBox Math1MaxCheckBox;
        private CheckBox Math1FreqCheckBox;
        private CheckBox Math1RiseCheckBox;
        private CheckBox Math1MinCheckBox;
        private CheckBox Math1PwidCheckBox;
        private CheckBox Math1FallCheckBox;
        private CheckBox Math1VavgCheckBox;
        private CheckBox Math1NwidCheckBox;
        private CheckBox Math1VppCheckBox;
        private CheckBox Math1RmsCheckBox;
        private TextBox Math1VavgTextBox;
        private TextBox Math1FallTextBox;
        private TextBox Math1PwidTextBox;
        private TextBox Math1RmsTextBox;
        private TextBox Math1VppTextBox;
        private TextBox Math1NwidTextBox;
        private TextBox Math1MinTextBox;
        private TextBox Math1RiseTextBox;
        private TextBox Math1FreqTextBox;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private Label label100;
        private Label label101;
        private Label label102;
        private Label label103;
        private Knobs.LBKnob lCommonlbKnob;
        private Panel DSTouchScreen_Panel;
        private UserForm DSTouchScreen;
        private TextBox HorOffsetTextBoxNew;
        private TabPage tabPage4;
        private TabPage tabPage3;
        private TextBox DDDelayTextBox;
        private TextBox UUDelayTextBox;
        private CheckBox UUDelayCheckBox;
        private CheckBox DDDelayCheckBox;
        private CheckBox UDDelayCheckBox;
        private CheckBox DUDelayCheckBox;
        private CheckBox UUPhaseCheckBox;
        private CheckBox DDPhaseCheckBox;
        private CheckBox UDPhaseCheckBox;
        private CheckBox DUPhaseCheckBox;
        private TextBox DDPhaseTextBox;
        private TextBox UUPhaseTextBox;
        private TextBox DUPhaseTextBox;
        private TextBox UDPhaseTextBox;
        private TextBox DUDelayTextBox;
        private TextBox UDDelayTextBox;
        private Label DUPhaseLable;
        private Label DDPhaseLable;
        private Label DUDelayLable;
        private Label UDPhaseLable;
        private Label DDDelayLable;
        private Label UUPhaseLable;
        private Label UDDelayLable;
        private Label UUDelayLable;
        private Button FFTButton;
        private Button MathButton;
        private GroupBox FFTGroupBox;
        private GroupBox groupBox1;
        private TabPage tabPage6;
        private ComboBox FFTStateComboBox;
        private Label label1;
        private ComboBox FFTAALiasComboBox;
        private Label label4;
        private ComboBox FFTFormFuncComboBox;
        private Label label3;
        private ComboBox FFTSourceComboBox;
        private Label label2;
        private Label FFT_MATH_ParaLabel;
        private Label FFT_MATH_Label;
        private ComboBox FFTVSCaleComboBox;
        private Label label6;
        private ComboBox FFTDisplayComboBox;
        private Label label7;
        private TabControl OutPut_Para_Display_tabControl;
        private TabPage tabPage7;
        private ComboBox MathADD_SourceB_comboBox;
        private Label label9;
        private ComboBox MathADD_SourceA_comboBox;
        private Label label8;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private Button ModeNameButton;
        private Label label24;
        private ComboBox FFTSCaleComboBox;
        private Label label12;
        private Label FFTOffsetLabel;
        private Button FFTOffsetDownButton;
        private Button FFTOffsetUpButton;
        private ComboBox MathADD_Invert_comboBox;
        private Label label26;
        private ComboBox MathADD_State_comboBox;
        private Label label27;
        private Label MathADD_Offset_Lable;
        private Button MathADD_Offset_Down_Button;
        private Label label29;
        private Button MathADD_Offset_Up_Button;
        private ComboBox MathADD_Scale_comboBox;
        private Label label30;
        private Label MathSUB_Offset_Lable;
        private Button MathSUB_Offset_Down_Button;
        private Label label32;
        private Button MathSUB_Offset_Up_Button;
        private ComboBox MathSUB_Scale_comboBox;
        private Label label33;
        private ComboBox MathSUB_Invert_comboBox;
        private Label label34;
        private ComboBox MathSUB_State_comboBox;
        private Label label35;
        private ComboBox MathSUB_SourceB_comboBox;
        private Label label60;
        private ComboBox MathSUB_SourceA_comboBox;
        private Label label61;
        private Label MathMULT_Offset_Lable;
        private Button MathMULT_Offset_Down_Button;
        private Label label63;
        private Button MathMULT_Offset_Up_Button;
        private ComboBox MathMULT_Scale_comboBox;
        private Label label64;
        private ComboBox MathMULT_Invert_comboBox;
        private Label label65;
        private ComboBox MathMULT_State_comboBox;
        private Label label66;
        private ComboBox MathMULT_SourceB_comboBox;
        private Label label67;
        private ComboBox MathMULT_SourceA_comboBox;
        private Label label68;
        private Label MathDIV_Offset_Lable;
        private Button MathDIV_Offset_Down_Button;
        private Label label70;
        private Button MathDIV_Offset_Up_Button;
        private ComboBox MathDIV_Scale_comboBox;
        private Label label71;
        private ComboBox MathDIV_Invert_comboBox;
        private Label label72;
        private ComboBox MathDIV_State_comboBox;
        private Label label73;
        private ComboBox MathDIV_SourceB_comboBox;
        private Label label74;
        private ComboBox MathDIV_SourceA_comboBox;
        private Label label75;
        private UserForm DSXYScreen;
        private Button FFTOffsetZeroButton;
        private Button MathADD_Offset_Zero_Button;
        private Button MathSUB_Offset_Zero_Button;
        private Button MathMULT_Offset_Zero_Button;
        private Button MathDIV_Offset_Zero_Button;
        private Button DataCSVExportButton;
        private TabPage tabPage11;
        private GroupBox groupBox3;
        private ComboBox YSourceComboBox;
        private Label label76;
        private ComboBox XSourceComboBox;
        private Label label77;
        private Button DSScreen;

        #region 数据
        /// <summary>
        /// A single CSVHelper instance is created with the form and shared by every member of this
        /// partial class.
        /// </summary>
        private CSVHelper csvWaveData = new CSVHelper();
        /// <summary>
        /// The buffer length comes from EvdeniaGDS1Para.DisDataLen.
        /// </summary>
        private DSWaveIntDataObj DSWaveData = new DSWaveIntDataObj(EvdeniaGDS1Para.DisDataLen);
        /// <summary>
        /// The FFT/math helper is created once per form instance, together with the wave-data
        /// buffer above.
        /// </summary>
        RigolDSMath_FFT_LA MathFFTLa = new RigolDSMath_FFT_LA();

        #endregion

        /// <summary>
        /// InitializeComponent runs first so that every designer control exists before the form is
        /// used. session and describe are then stored, and nothing else is done until Load.
        /// </summary>
        public EvdeniaGDS1102(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
        }

        /// <summary>The size limits are scaled with the layout (FormScale).</summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            // ScaleLimits runs before base.ScaleControl, so the size limits are rescaled first.
            // The base class then rescales the control's own bounds and its children by the same
            // factor.
            FormScale.ScaleLimits(this, factor);
            base.ScaleControl(factor, specified);
        }
        /// <summary>
        /// The order of steps matters here: controls are created and wired before the wave-data
        /// event is subscribed, and the displays are initialised before DSWaveData.MUpdataRun is
        /// set at the end.
        /// </summary>
        private void EvdeniaGDS1102_Load(object sender, EventArgs e)
        {
            // Both initialisers run before the subscription below, so the controls already exist
            // when the first wave-data message can arrive.
            InitializeControls();
            InitializeUserViewControls();
            //应答事件
            DM.ReceiveDSWaveDataEvent += ReceiveWaveDate;
            // EventStatusEnable is set to 1 right after the handler is attached.
            EventStatusEnable = 1;
            // The XY display is initialised before the time-axis display, which receives the
            // EvdeniaGDS1Para parameters that also size DSWaveData.
            DSXYDisplayInit();            //xy初始化
            DSWaveDisplayInit(EvdeniaGDS1Para);   //时间显示初始化
            DSTouchScreenInit();
            // The starting channel display values are passed as three "0" strings.
            SetBeginDSWaveDisplayPara("0", "0", "0");     //初始化通道显示
            // The update-run flag is raised last, after every display has been initialised.
            DSWaveData.MUpdataRun = true;
        }
        #region 接收数据 旧 实时时间显示==========
        /// <summary>
        /// This is the wave-data event handler. It casts the message, deserialises its payload,
        /// decodes the "WaveCmd" entry and, only when that entry is not empty, displays the data
        /// and stamps the refresh time. Any exception along this path is swallowed, so a bad
        /// message is dropped without any sign.
        /// </summary>
        private void ReceiveWaveDate(eboxcore.message.IMessage message)
        {
            try
            {
                // The "as" cast yields null for any message that is not a TCPMessage. Reading
                // m.Data then throws NullReferenceException, which the catch below swallows.
                TCPMessage m = message as TCPMessage;
                // The payload must be a MessagePack map from strings to byte arrays. If the
                // "WaveCmd" key is missing, the indexer below throws KeyNotFoundException, which
                // is also swallowed.
                Dictionary<string, byte[]> dictionary = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(m.Data);
                // The command bytes are decoded as UTF-8. For example, the bytes 0x52 0x55 0x4E
                // give "RUN".
                string stringWaveCmd = System.Text.Encoding.GetEncoding("utf-8").GetString(dictionary["WaveCmd"]);
                // An empty command skips both the display call and the status-bar update, so the
                // previous refresh time stays visible.
                if (stringWaveCmd != "")
                {
                    // The whole dictionary, not just the command, is handed on to
                    // DisplayReceiveWaveDate.
                    DisplayReceiveWaveDate(dictionary);
                    string str = "刷新时间：";
                    DateTime currentTime = new DateTime();
                    // The refresh time is read from the system clock at the moment the message is
                    // handled, not taken from the message.
                    currentTime = System.DateTime.Now;
                    currentTime = currentTime.ToLocalTime();                
                    // The status text is the label followed by the time in the current culture's
                    // default DateTime format.
                    this.RefreshStatusText(str + currentTime.ToString());               
                }
            }
            catch { }                   
        }
        #endregion
        #region 压缩
        /// <summary>
        /// This reduces yVector to exactly 255 bytes by taking every num-th byte, where num is yLen
        /// / 255 with integer division. For example, with yLen 1020, num is 4 and indices 0, 4, …,
        /// 1016 are taken. With yLen 1000, num is 3 and indices 0 to 762 are taken, so the tail is
        /// never sampled. If yLen is below 255, num is 0 and all 255 outputs copy yVector[0]. An
        /// empty array throws IndexOutOfRangeException, and a null array throws
        /// NullReferenceException, and neither is caught here.
        /// </summary>
        private bool compressDataNormal(byte[] yVector, out byte[] returnY)  //压缩
        {
            bool result = false;
            int yLen = yVector.Length;
            // step is both the output length and the divisor for the stride, so the highest index
            // read is num*254, which always stays below yLen.
            int step = 255;
            returnY = new byte[255];
            int num = (int)(yLen / step);
            for (int m = 0; m < step; m++)
            {                
                    returnY[m] = yVector[num * m];               
            }
            // The result is true whenever the loop finishes; the only other outcome is an
            // exception thrown from the loop.
            result = true;
            return result;
        }

        #endregion
    }
}

/*
 * Implements a window that drives a remote measuring instrument through text commands and shows
 * the waveforms it sends back. Fields are grouped by panel: vertical per-channel settings,
 * horizontal time base, trigger, measurement check boxes, cursors and trace point lists. Each
 * group keeps arrays of its controls next to matching "Curr" arrays that cache the last applied
 * values, so code can address settings by channel index. On load the controls are built, a
 * wave-data event handler is attached, a console language command is sent, the displays are
 * initialized and a background thread starts. Incoming wave messages are decoded from a
 * MessagePack dictionary of byte arrays and passed to the display code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using eboxcore;
using LBSoft.IndustrialCtrls.Knobs;
using System.Threading;
using System.Net.Sockets;
using eboxcore.util;
using eboxcore.message;
using eboxcore.model;
using eboxsocket.tcp;

namespace alrera
{
    public partial class RigolMSO5000E : Form
    {
        #region 自定义部分 
        /// <summary>
        /// Holds one knob; any index other than 0 throws IndexOutOfRangeException.
        /// </summary>
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_commonlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[1];
        private Color[] m_colors;
        private float m_fstyle;
        private int[] m_istyle;

        /// <summary>
        /// The session and describe strings are only stored by the constructor; nothing in this
        /// part of the class reads them.
        /// </summary>
        private string session;
        private string describe;
        /// <summary>
        /// Has one slot, parallel to UI_commonlbKnob.
        /// </summary>
        private float[] CommonKnobsRollValue = new float[1];
        #region 垂直系统自定义数据
        /// <summary>
        /// The vertical arrays have two slots each, matching the CH1 and CH2 control sets declared
        /// among the controls below.
        /// </summary>
        private ComboBox[] UI_couplingComboBox = new ComboBox[2];
        private ComboBox[] UI_bwLimitComboBox = new ComboBox[2];
        private ComboBox[] UI_ratioComboBox = new ComboBox[2];
        private ComboBox[] UI_impInputComboBox = new ComboBox[2];
        private ComboBox[] UI_verInvertComboBox = new ComboBox[2];
        private ComboBox[] UI_verScaleComboBox = new ComboBox[2];
        private TextBox[] UI_verOffsetTextBox = new TextBox[2];

        private SwitchButton[] UI_switchbutton = new SwitchButton[2];
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_ChanVerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[2];
        /// <summary>
        /// The first channel starts switched on and the second starts off.
        /// </summary>
        private bool[] CurrSwitchButtonStatue = { true, false };
        /// <summary>
        /// The cached per-channel values start as empty strings, one for each of the two channels.
        /// </summary>
        private string[] CurrCouplingComboBox = { "", "" };
        private string[] CurrBWLimitComboBox = { "", "" };
        private string[] CurrRatioComboBox = { "", "" };
        private string[] CurrImpInputComboBox = { "", "" };
        private string[] CurrInvertComboBox = { "", "" };
        private string[] CurrverScaleComboBox = { "", "" };
        private string[] CurrverOffsetComboBox = { "", "" };
        /// <summary>
        /// Holds one float per channel and is parallel to UI_ChanVerlbKnob.
        /// </summary>
        private float[] CurrVerRollValue = new float[2];
        /// <summary>
        /// The channel is kept as text ("1") rather than as an index.
        /// </summary>
        private string setVerChan = "1";

        /// <summary>
        /// The vertical refresh stamps start at 0, while the status stamps further down start at 1.
        /// </summary>
        public long timestamp = 0;
        public long ChxRefreshtimestamp = 0;
        #endregion

        #region 水平系统自定义数据
        /// <summary>
        /// The horizontal group has one slot per array because there is a single time base.
        /// </summary>
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_horTimeBaseOffsetlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[1];
        private ComboBox[] UI_horTimeBaseComboBox = new ComboBox[1];
        private TextBox[] UI_horOffsetTextBox = new TextBox[1];
        private string[] CurrHorTimeBaseComBox = { "" };
        private string[] CurrHorTimeBaseOffset = { "" };
        private float[] CurrHorRollValue = new float[1];
        public long TimeOffsetRefreshtimestamp = 0;
        #endregion 
        #region 触发系统自定义数据
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_tirgLevellbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[1];
        private ComboBox[] UI_trigTypeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSourceComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSlopeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSweepComboBox = new ComboBox[1];
        private TextBox[] UI_trigOffsetTextBox = new TextBox[1];

        /// <summary>
        /// The trigger type, source, slope and sweep caches have one slot each.
        /// </summary>
        private string[] CurrTrigTypeComboBox = { "" };
        private string[] CurrTrigSourceComboBox = { "" };
        private string[] CurrTrigSlopeComboBox = { "" };
        private string[] CurrTrigSweepComboBox = { "" };
        /// <summary>
        /// Unlike the other trigger caches, the level offset and roll value arrays have two slots.
        /// </summary>
        private string[] CurrTrigLevelOffset = { "", "" };
        private float[] CurrTrigRollValue = new float[2];
        public long TrigRefreshtimestamp = 0;
        #endregion

        #region 简化视图自定义变量数据
        /// <summary>
        /// The simplified-view arrays have three slots, matching the CH1, CH2 and Math1 measurement
        /// control sets declared below.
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
        /// Frequency and amplitude start checked for all three sources; every other measurement
        /// starts unchecked because bool arrays default to false.
        /// </summary>
        private bool[] CurrStatefreqCheckBox = { true, true, true };
        private bool[] CurrStateamplCheckBox = { true, true, true };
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
        /// The measurement channel is kept as text, like setVerChan.
        /// </summary>
        private string setMeasChan = "1";
        #endregion

        #region 常规显示自定义变量数据
        /// <summary>
        /// Each numbered trace keeps its points in a pair of parallel lists, one for x and one for
        /// y; they are public so other code can fill or read them.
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
        /// Separate point lists are kept for the trigger marker, the math trace and the FFT trace.
        /// </summary>
        public List<float> trig_x5 = new List<float>();
        public List<float> trig_y5 = new List<float>();
        public List<float> math_x6 = new List<float>();
        public List<float> math_y6 = new List<float>();
        public List<float> fft_x7 = new List<float>();
        public List<float> fft_y7 = new List<float>();
        #endregion

        #region 状态刷新自定义数据
        /// <summary>
        /// This string is kept for the status refresh code.
        /// </summary>
        private string factory = "RIGOL";
        /// <summary>
        /// These stamps start at 1, unlike the vertical stamps, which start at 0.
        /// </summary>
        public long VerParaTimeStamp = 1;
        public long DSScreenTimeStamp = 1;
        public long Meas1SnapShotTimeStamp = 1;
        public long Meas2SnapShotTimeStamp = 1;
        public long XYTimeStamp = 1;
        public long AutoTimeStamp = 1;
        public long VerStateTimeStamp = 1;
        #endregion

        #region 应用按钮自定义变量数据
        /// <summary>
        /// Set to 1 in RigolMSO5000E_Load once the wave-data handler is attached and before the
        /// first command is sent.
        /// </summary>
        private int EventStatusEnable = 0;
        #endregion

        #region 触发标线自定义变量数据
        /// <summary>
        /// The trigger reference line starts at position 128 with scale 1; the horizontal marker
        /// starts at 0 for both values.
        /// </summary>
        private float TrigRefPosion = 128;
        private double TrigRefScale = 1;
        private double HorTrigRefScale = 0;
        private float HorTrigRefPosion = 0;
        #endregion

        #region 波形显示数据自定义变量数据 
        /// <summary>
        /// Stays null until RigolMSO5000E_Load creates it with DSPara.DisDataLen points.
        /// </summary>
        private DSWaveByteDataObj DSWaveData;
        private CSVHelper csvWaveData = new CSVHelper();
        #endregion

        #region 波形显示参数自定义变量数据
        /// <summary>
        /// Built once with fixed arguments. RigolMSO5000E_Load uses it both for DSWaveDisplayInit
        /// and for the sample count of DSWaveData.
        /// </summary>
        private DSScreenPara DSPara = new DSScreenPara(0, 1000, 26, 229, 10, 8);
        #endregion

        #region USER VIEW自定义变量数据
        /// <summary>
        /// Holds six cursor radio buttons and seven value labels.
        /// </summary>
        private RadioButton[] UI_CursorRadioButton = new RadioButton[6];
        /// <summary>
        /// The constructor passes this array object, not a copy, to DSCursor, so elements stored in
        /// it later are seen through the same reference.
        /// </summary>
        private Label[] UI_CursorLabel = new Label[7];
        DSCursor UI_DSCursor;
        /// <summary>
        /// Starts false, so the normal time display is the default rather than the XY display.
        /// </summary>
        private bool DisplayXYMode = false;

        /// <summary>
        /// Cursor lines: AX, BX, AY and BY each keep their own x/y point lists.
        /// </summary>
        public List<float> ax_x8 = new List<float>();
        public List<float> ax_y8 = new List<float>();
        public List<float> bx_x9 = new List<float>();
        public List<float> bx_y9 = new List<float>();
        public List<float> ay_x10 = new List<float>();
        public List<float> ay_y10 = new List<float>();
        public List<float> by_x11 = new List<float>();
        public List<float> by_y11 = new List<float>();
        #endregion

        #region 计时器自定义数据
        private int timerTickSecond = 0;
        #endregion

        #region 放大缩小自定义数据
        /// <summary>
        /// These are the standard Windows WM_SYSCOMMAND message number and the SC_MAXIMIZE,
        /// SC_MINIMIZE, SC_RESTORE and SC_CLOSE command values used with it.
        /// </summary>
        private int WM_SYSCOMMAND = 0x112;
        private long SC_MAXIMIZE = 0xF030;
        private long SC_MINIMIZE = 0xF020;
        private long SC_RESTORE = 0xF120;
        private long SC_CLOSE = 0xF060;
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool StateMaxMin = true;
        #endregion
        #endregion

        #region 控件
        /// <summary>
        /// This is the designer container for components, and it stays null unless
        /// InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip StatusControlStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button MeasRefreshButton;
        private System.Windows.Forms.Timer timer;
        private Button AutoButton;
        private Label label25;
        private ComboBox HorTimeBaseComboBox;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob Hor_IbKnob;
        private GroupBox Trig_GroupBox;
        private GroupBox Hor_GroupBox;
        private GroupBox Ver_GroupBox;
        private GroupBox Menu_GroupBox;
        private Label label14;
        private Button RunStopButton;
        private Button ClearButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton UtilityButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton DisplayButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CursorButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton StorageButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton AcquireButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton MeasureButton;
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
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH1VerlbKnob;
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
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH2VerlbKnob;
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
        private LBSoft.IndustrialCtrls.Knobs.LBKnob Trig_lbKnob;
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
        private LBSoft.IndustrialCtrls.Knobs.LBKnob lCommonlbKnob;
        private Panel DSTouchScreen_Panel;
        private UserForm DSTouchScreen;
        private TextBox HorOffsetTextBoxNew;
        private TabPage tabPage4;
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
        private GroupBox FFTGroupBox;
        private Label FFT_MATH_ParaLabel;
        private Label FFT_MATH_Label;
        private Button ModeNameButton;
        private UserForm DSXYScreen;
        private Button DataCSVExportButton;
        private TabPage tabPage11;
        private GroupBox groupBox3;
        private ComboBox YSourceComboBox;
        private Label label76;
        private ComboBox XSourceComboBox;
        private Label label77;
        private Button DSScreen;
        private Button DSMeas2Screen;
        private Button DSMeas1Screen;
        private GroupBox CursorDisCtrlGroupBox;
        private Label label28;
        private ComboBox CursorSourceComboBox;
        private RadioButton ABYRadioButton;
        private RadioButton BYRadioButton;
        private RadioButton AYRadioButton;
        private RadioButton ABXRadioButton;
        private RadioButton BXRadioButton;
        private RadioButton AXRadioButton;
        private GroupBox CursorDisValueGroupBox;
        private Label Mult_AX_BX_Label;
        private Label label81;
        private Label AY_BY_Label;
        private Label label78;
        private Label AX_BX_Label;
        private Label label80;
        private Label label11;
        private Label AX_Label;
        private Label label10;
        private Label label79;
        private Label label5;
        private Label BX_Label;
        private Label AY_Label;
        private Label BY_Label;
        #endregion

        #region 系统代码
        /// <summary>
        /// Calls InitializeComponent first, so DSTouchScreen exists before it is given to DSCursor.
        /// The cursor step is set to 0.002 right after construction.
        /// </summary>
        public RigolMSO5000E(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
            UI_DSCursor = new DSCursor(DSTouchScreen, UI_CursorRadioButton);
            UI_DSCursor.MStep = 0.002f;
        }

        /// <summary>The size limits are scaled with the layout (FormScale).</summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            // ScaleLimits runs before base.ScaleControl, so the size limits are already adjusted
            // when the base class rescales the bounds.
            FormScale.ScaleLimits(this, factor);
            base.ScaleControl(factor, specified);
        }
        /// <summary>
        /// Invoke runs the change on the UI thread and blocks the caller until it completes. It
        /// throws if the window handle has not been created yet.
        /// </summary>
        private void EnableDSTouchScreen()
        {
            this.Invoke(new Action(() =>
            {
                this.DSTouchScreen_Panel.Enabled = true;
            }));
        }
        /// <summary>
        /// Disables the panel through Invoke in the same way as EnableDSTouchScreen.
        /// </summary>
        private void DisEnableDSTouchScreen()
        {
            this.Invoke(new Action(() =>
            {
                this.DSTouchScreen_Panel.Enabled = false;
            }));
        }
        /// <summary>
        /// The order matters. Control arrays are filled before the handler is attached, and the
        /// first command is sent only after EventStatusEnable is set. The display parameters are
        /// set before DSWaveDisplayInit, and DSWaveData is sized only after the display is
        /// initialized.
        /// </summary>
        private void RigolMSO5000E_Load(object sender, EventArgs e)
        {

            InitializeControls();
            InitializeUserViewControls();
            // This is a static switch, so it turns off cross-thread checks for every control in
            // the process, not just this form. That lets ReceiveWaveDate and the background thread
            // touch controls directly.
            Control.CheckForIllegalCrossThreadCalls = false;
            // From here on, ReceiveWaveDate may be called from whatever thread raises the DM
            // event.
            DM.ReceiveDSWaveDataEvent += ReceiveWaveDate;
            EventStatusEnable = 1;
            // Sends the SCPI system-language command under the "DS_SET_CONSOLE" key.
            SetDSProperty("DS_SET_CONSOLE", ":SYSTem:LANGuage SCHinese");


            DSXYDisplayInit();
            DSTouchScreenInit();
            // Called with "0" for all three arguments before the screen parameters are applied by
            // DSWaveDisplayInit.
            SetBeginDSWaveDisplayPara("0", "0", "0");
            DSWaveDisplayInit(DSPara);
            DSWaveData = new DSWaveByteDataObj(DSPara.DisDataLen);
            // MUpdataRun is set to true only after construction, when the buffer already has
            // DSPara.DisDataLen points.
            DSWaveData.MUpdataRun = true;
            // the query replies (GetDSProperty, VerChangeToRefreshUIcontrol) are applied by this loop
            new Thread(CheckDSReturnValueDataThread) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Handles each wave message. Any failure is swallowed by the empty catch, and the status
        /// text is then not updated. Failures include a message that is not a TCPMessage (the cast
        /// yields null), a payload that does not deserialize, a missing "WaveCmd" key
        /// (KeyNotFoundException) and an exception inside DisplayReceiveWaveDate.
        /// </summary>
        private void ReceiveWaveDate(IMessage message)
        {
            try
            {
                TCPMessage TCPmessages = message as TCPMessage;
                // The payload is a MessagePack map from string keys to raw byte arrays. The whole
                // dictionary is passed on so DisplayReceiveWaveDate can read its other entries.
                var dict = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(TCPmessages.Data);
                // The "WaveCmd" bytes are decoded as UTF-8. The variable's name does not match its
                // content, which is the command text.
                string Factory = Encoding.GetEncoding("utf-8").GetString(dict["WaveCmd"]);
                // The display and the status text are updated only when the decoded command text
                // is not empty.
                if (Factory != "")
                {
                    DisplayReceiveWaveDate(dict);
                    string tempText = "刷新时间: ";
                    DateTime DT = DateTime.Now;
                    // DateTime.Now already has Kind Local, so ToLocalTime returns the same value.
                    DT = DT.ToLocalTime();
                    // The status line shows the refresh label followed by the local time in the
                    // current culture's default format.
                    RefreshStatusText(tempText + DT.ToString());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Downsamples yVector to exactly 255 bytes by taking every reduceRatio-th sample from the
        /// start. For example, 1000 input bytes give a ratio of 1000 / 255 = 3 (integer division),
        /// so indices 0, 3, …, 762 are kept and bytes 763 to 999 are dropped. The method returns
        /// true whenever it completes.
        /// </summary>
        private bool compressDataNormal(byte[] yVector, out byte[] returnY)
        {
            bool bResult = false;
            int iRealLength = yVector.Length;
            int iTypicalLength = 255;
            returnY = new byte[255];
            // Because of integer division, the ratio is 0 when there are fewer than 255 samples,
            // and then all 255 outputs copy yVector[0]. An empty input throws
            // IndexOutOfRangeException, and a null input throws NullReferenceException.
            int reduceRatio = iRealLength / iTypicalLength;

            for (int i = 0; i < iTypicalLength; i++)
            {
                // The largest index read is reduceRatio * 254. Since reduceRatio is at most Length
                // / 255, this index stays below Length for any non-empty input.
                returnY[i] = yVector[reduceRatio * i];
            }
            bResult = true;
            return bResult;
        }
        #endregion
    }
}

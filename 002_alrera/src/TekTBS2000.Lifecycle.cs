using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using LBSoft.IndustrialCtrls.Knobs;

namespace alrera
{
    /// <summary>
    /// The TBS2000 console's state, its start and end, and the joins of its controls to the handlers
    /// (laid out as RigolDS2000, which this console was made from).
    /// </summary>
    public partial class TekTBS2000 : Form
    {
        private string factory = "TEK";
        private string session;
        private string describe;

        private LBKnob[] UI_commonlbKnob = new LBKnob[1];
        private ComboBox[] UI_couplingComboBox = new ComboBox[2];
        private ComboBox[] UI_bwLimitComboBox = new ComboBox[2];
        private ComboBox[] UI_ratioComboBox = new ComboBox[2];
        private ComboBox[] UI_impInputComboBox = new ComboBox[2];
        private ComboBox[] UI_verInvertComboBox = new ComboBox[2];
        private ComboBox[] UI_verScaleComboBox = new ComboBox[2];
        private TextBox[] UI_verOffsetTextBox = new TextBox[2];
        private SwitchButton[] UI_switchbutton = new SwitchButton[2];
        private LBKnob[] UI_ChanVerlbKnob = new LBKnob[2];
        private LBKnob[] UI_horTimeBaseOffsetlbKnob = new LBKnob[1];
        private ComboBox[] UI_horTimeBaseComboBox = new ComboBox[1];
        private TextBox[] UI_horOffsetTextBox = new TextBox[1];
        private LBKnob[] UI_tirgLevellbKnob = new LBKnob[1];
        private ComboBox[] UI_trigTypeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSourceComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSlopeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSweepComboBox = new ComboBox[1];
        private TextBox[] UI_trigOffsetTextBox = new TextBox[1];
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
        private RadioButton[] UI_CursorRadioButton = new RadioButton[6];
        private DSCursor UI_DSCursor;

        private float[] CommonKnobsRollValue = new float[1];
        private bool[] CurrSwitchButtonStatue = new bool[] { true, false };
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
        private string[] CurrTrigLevelOffset = new string[] { "", "" };
        private float[] CurrTrigRollValue = new float[2];
        private bool[] CurrStatefreqCheckBox = new bool[3];
        private bool[] CurrStateamplCheckBox = new bool[3];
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

        // probe ratios as the instrument takes them and as the ratio box shows them, by position
        private string[] ControlRatio = new string[] { "0.2", "1", "2", "5", "10", "50", "100", "1000" };
        private string[] UIRatio = new string[] { "0.2X", "1X", "2X", "5X", "10X", "50X", "100X", "1000X" };

        public long ChxRefreshtimestamp = 0;
        public long TrigRefreshtimestamp = 0;
        public long TimeOffsetrefreshtimestamp = 0;
        public long ManualOperateTimeStamp = 1;
        public long DSScreenTimeStamp = 1;
        public long Meas1SnapShotTimeStamp = 1;
        public long Meas2SnapShotTimeStamp = 1;
        public long XYTimeStamp = 1;
        public long VerParaTimeStamp = 1;
        public long AutoTimeStamp = 1;
        public long VerStateTimeStamp = 1;
        private string setVerChan = "1";
        private string setMeasChan = "1";
        private int EventStatusEnable = 0;  //  0 关闭   1 打开

        private string TrigRefSource = "CH1";
        private double TrigRefCH1Scale = 0;
        private double TrigRefCH2Scale = 0;
        private double HorTrigRefScale = 0;
        private float HorTrigRefPosion = 0;
        private bool DisplayXYMode = false;

        // traces: CH1-CH4, trigger marker, math, FFT and the four cursors
        private List<float> x1 = new List<float>(), y1 = new List<float>(), x2 = new List<float>(), y2 = new List<float>();
        private List<float> x3 = new List<float>(), y3 = new List<float>(), x4 = new List<float>(), y4 = new List<float>();
        private List<float> trig_x5 = new List<float>(), trig_y5 = new List<float>(), math_x6 = new List<float>(), math_y6 = new List<float>();
        private List<float> fft_x7 = new List<float>(), fft_y7 = new List<float>(), ax_x8 = new List<float>(), ax_y8 = new List<float>();
        private List<float> bx_x9 = new List<float>(), bx_y9 = new List<float>(), ay_x10 = new List<float>(), ay_y10 = new List<float>();
        private List<float> by_x11 = new List<float>(), by_y11 = new List<float>();

        private DSWaveByteDataObj DSWaveData;
        private CSVHelper csvWaveData = new CSVHelper();

        // 1000 points across 10 divisions; Tek's 25 counts a division put 8 divisions on 28..228
        private DSScreenPara TekTBS2Para = new DSScreenPara(0, 1000, 28, 228, 10, 8);

        public TekTBS2000(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
            UI_DSCursor = new DSCursor(DSTouchScreen, UI_CursorRadioButton);
            UI_DSCursor.MStep = 0.002f;
        }

        private void EnableDSTouchScreen()
        {
            this.Invoke(new Action(() => { DSTouchScreen_Panel.Enabled = true; }));
        }

        private void DisEnableDSTouchScreen()
        {
            this.Invoke(new Action(() => { DSTouchScreen_Panel.Enabled = false; }));
        }

        private void TekTBS2000_Load(object sender, EventArgs e)
        {
            InitializeControls();
            InitializeUserViewControls();
            Control.CheckForIllegalCrossThreadCalls = false;
            DSWaveDisplayInit(TekTBS2Para);
            DSWaveData = new DSWaveByteDataObj(TekTBS2Para.DisDataLen);
            DSWaveData.MUpdataRun = true;
            DM.ReceiveDSWaveDataEvent += new ReceiveDSWaveDataHandler(ReceiveWaveDate);

            EventStatusEnable = 1;
            DSXYDisplayInit();
            SetBeginDSWaveDisplayPara("0", "0", "0");
        }

        private void TekTBS2000_FormClosed(object sender, FormClosedEventArgs e)
        {
            DM.ReceiveDSWaveDataEvent -= new ReceiveDSWaveDataHandler(ReceiveWaveDate);
            SetEndDSWaveDisplayPara();
        }

        private void InitializeUserViewControls()
        {
            UtilityButton.Enabled = false;
            DisplayButton.Enabled = false;
            CursorButton.Enabled = true;
            StorageButton.Enabled = true;
            AcquireButton.Enabled = false;
            MeasureButton.Enabled = false;
            lCommonlbKnob.Visible = false;
            this.Left = Screen.GetWorkingArea(this).Width - Width;
            this.Top = Height / 40;
            AutoChangeVerChannel();
            AutoChangeHorTimeBase();
        }

        /// <summary>One frame of the live wave (api 514 raised by LocalContext): CH1/CH2 bytes as CURVe? gave them.</summary>
        private void ReceiveWaveDate(IMessage message)
        {
            try
            {
                Dictionary<string, byte[]> wave = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(((eboxsocket.tcp.TCPMessage)message).Data);
                if (!DSWaveData.MUpdataRun) return;  // paused while the CSV export reads the buffers
                this.Invoke(new Action(() =>
                {
                    if (wave.TryGetValue("WaveCH1Data", out byte[] ch1) && ch1 != null && CurrSwitchButtonStatue[0]) refreshCh1Wave(ch1, ch1.Length);
                    if (wave.TryGetValue("WaveCH2Data", out byte[] ch2) && ch2 != null && CurrSwitchButtonStatue[1]) refreshCh2Wave(ch2, ch2.Length);
                }));
                RefreshStatusText("刷新时间: " + DateTime.Now.ToLocalTime().ToString());
            }
            catch
            {
            }
        }

        /// <summary>CURVe? samples are signed bytes, 0 at the screen centre: shifted to 0..255, 128 at the centre.</summary>
        private byte[] ConvertDispCoord(byte[] data)
        {
            return data.Select(b => (byte)((sbyte)b + 128)).ToArray();
        }

        /// <summary>The record resampled to the screen's DisDataLen points.</summary>
        private byte[] ConvertDispDataAlign(byte[] data)
        {
            int len = TekTBS2Para.DisDataLen;
            byte[] aligned = new byte[len];
            for (int i = 0; i < len; i++)
                aligned[i] = data[(long)i * data.Length / len];
            return aligned;
        }

        /// <summary>The channel's offset knob takes the range of its scale and the offset read back.</summary>
        private void ControlVerOffsetAndTrigOffset(int ch, double offset, double max, double min, double step)
        {
            UI_ChanVerlbKnob[ch].MaxValue = (float)max;
            UI_ChanVerlbKnob[ch].MinValue = (float)min;
            UI_ChanVerlbKnob[ch].StepValue = (float)step;
            CurrVerRollValue[ch] = (float)offset;
            UI_verOffsetTextBox[ch].Tag = offset;
            VerScaleAndOffsetChangeRefreshTrigUIControls(ch, 0);
        }

        /// <summary>
        /// Fills the control arrays (index 0 CH1, 1 CH2, 2 Math1 for the measurements), puts the
        /// defaults in the boxes, and only then subscribes the handlers, so the defaults send nothing.
        /// </summary>
        private void InitializeControls()
        {
            UI_commonlbKnob[0] = lCommonlbKnob;
            UI_switchbutton[0] = CH1SwitchButton; UI_switchbutton[1] = CH2SwitchButton;
            UI_couplingComboBox[0] = CH1CouplingComboBox; UI_couplingComboBox[1] = CH2CouplingComboBox;
            UI_bwLimitComboBox[0] = CH1BWLimitComboBox; UI_bwLimitComboBox[1] = CH2BWLimitComboBox;
            UI_ratioComboBox[0] = CH1RatioComboBox; UI_ratioComboBox[1] = CH2RatioComboBox;
            UI_impInputComboBox[0] = CH1ImpInputComboBox; UI_impInputComboBox[1] = CH2ImpInputComboBox;
            UI_verInvertComboBox[0] = CH1InvertComboBox; UI_verInvertComboBox[1] = CH2InvertComboBox;
            UI_verScaleComboBox[0] = CH1VerScaleComboBox; UI_verScaleComboBox[1] = CH2VerScaleComboBox;
            UI_ChanVerlbKnob[0] = CH1VerlbKnob; UI_ChanVerlbKnob[1] = CH2VerlbKnob;
            UI_verOffsetTextBox[0] = CH1OffsetTextBox; UI_verOffsetTextBox[1] = CH2OffsetTextBox;
            UI_horTimeBaseOffsetlbKnob[0] = Hor_IbKnob;
            UI_horTimeBaseComboBox[0] = HorTimeBaseComboBox;
            UI_horOffsetTextBox[0] = HorOffsetTextBoxNew;
            UI_tirgLevellbKnob[0] = Trig_lbKnob;
            UI_trigTypeComboBox[0] = TrigTypeComboBox;
            UI_trigSourceComboBox[0] = TrigSourceComboBox;
            UI_trigSlopeComboBox[0] = TrigSlopeComboBox;
            UI_trigSweepComboBox[0] = TrigSweepComboBox;
            UI_trigOffsetTextBox[0] = TrigOffsetTextBox;
            UI_freqCheckBox = new[] { CH1FreqCheckBox, CH2FreqCheckBox, Math1FreqCheckBox };
            UI_freqTextBox = new[] { CH1FreqTextBox, CH2FreqTextBox, Math1FreqTextBox };
            UI_amplCheckBox = new[] { CH1AmplCheckBox, CH2AmplCheckBox, Math1AmplCheckBox };
            UI_amplTextBox = new[] { CH1AmplTextBox, CH2AmplTextBox, Math1AmplTextBox };
            UI_dutyCheckBox = new[] { CH1DutyCheckBox, CH2DutyCheckBox, Math1DutyCheckBox };
            UI_dutyTextBox = new[] { CH1DutyTextBox, CH2DutyTextBox, Math1DutyTextBox };
            UI_pwidCheckBox = new[] { CH1PwidCheckBox, CH2PwidCheckBox, Math1PwidCheckBox };
            UI_pwidTextBox = new[] { CH1PwidTextBox, CH2PwidTextBox, Math1PwidTextBox };
            UI_nwidCheckBox = new[] { CH1NwidCheckBox, CH2NwidCheckBox, Math1NwidCheckBox };
            UI_nwidTextBox = new[] { CH1NwidTextBox, CH2NwidTextBox, Math1NwidTextBox };
            UI_riseCheckBox = new[] { CH1RiseCheckBox, CH2RiseCheckBox, Math1RiseCheckBox };
            UI_riseTextBox = new[] { CH1RiseTextBox, CH2RiseTextBox, Math1RiseTextBox };
            UI_fallCheckBox = new[] { CH1FallCheckBox, CH2FallCheckBox, Math1FallCheckBox };
            UI_fallTextBox = new[] { CH1FallTextBox, CH2FallTextBox, Math1FallTextBox };
            UI_vavgCheckBox = new[] { CH1VavgCheckBox, CH2VavgCheckBox, Math1VavgCheckBox };
            UI_vavgTextBox = new[] { CH1VavgTextBox, CH2VavgTextBox, Math1VavgTextBox };
            UI_maxCheckBox = new[] { CH1MaxCheckBox, CH2MaxCheckBox, Math1MaxCheckBox };
            UI_maxTextBox = new[] { CH1MaxTextBox, CH2MaxTextBox, Math1MaxTextBox };
            UI_minCheckBox = new[] { CH1MinCheckBox, CH2MinCheckBox, Math1MinCheckBox };
            UI_minTextBox = new[] { CH1MinTextBox, CH2MinTextBox, Math1MinTextBox };
            UI_rmsCheckBox = new[] { CH1RmsCheckBox, CH2RmsCheckBox, Math1RmsCheckBox };
            UI_rmsTextBox = new[] { CH1RmsTextBox, CH2RmsTextBox, Math1RmsTextBox };
            UI_vppCheckBox = new[] { CH1VppCheckBox, CH2VppCheckBox, Math1VppCheckBox };
            UI_vppTextBox = new[] { CH1VppTextBox, CH2VppTextBox, Math1VppTextBox };
            // filled in place: the cursor made in the constructor holds this array
            UI_CursorRadioButton[0] = AXRadioButton; UI_CursorRadioButton[1] = BXRadioButton; UI_CursorRadioButton[2] = ABXRadioButton;
            UI_CursorRadioButton[3] = AYRadioButton; UI_CursorRadioButton[4] = BYRadioButton; UI_CursorRadioButton[5] = ABYRadioButton;

            for (var i = 0; i < UI_switchbutton.Length; i++)
            {
                UI_switchbutton[i].Checked = CurrSwitchButtonStatue[i];
                UI_verScaleComboBox[i].Text = CurrverScaleComboBox[i].Length > 0 ? CurrverScaleComboBox[i] : "1V";
                UI_verOffsetTextBox[i].Text = "0V";
                UI_couplingComboBox[i].Text = CurrCouplingComboBox[i].Length > 0 ? CurrCouplingComboBox[i] : "DC";
                UI_bwLimitComboBox[i].Text = CurrBWLimitComboBox[i].Length > 0 ? CurrBWLimitComboBox[i] : "满带宽";
                UI_ratioComboBox[i].Text = CurrRatioComboBox[i].Length > 0 ? CurrRatioComboBox[i] : "1X";
                UI_impInputComboBox[i].Text = CurrImpInputComboBox[i].Length > 0 ? CurrImpInputComboBox[i] : "1MΩ";
                UI_verInvertComboBox[i].Text = CurrInvertComboBox[i].Length > 0 ? CurrInvertComboBox[i] : "OFF";
                UI_ChanVerlbKnob[i].Tag = 0;
            }
            for (var i = 0; i < UI_ChanVerlbKnob.Length; i++)
                VerScaleChangeRefreshUIControls(i, 0);
            UI_horTimeBaseComboBox[0].Text = CurrHorTimeBaseComBox[0].Length > 0 ? CurrHorTimeBaseComBox[0] : "1ms";
            UI_horOffsetTextBox[0].Text = CurrHorTimeBaseOffset[0].Length > 0 ? CurrHorTimeBaseOffset[0] : "0s";
            UI_horTimeBaseOffsetlbKnob[0].Tag = 0;
            HorScaleChangeRefreshHorOffsetUIControls(0, UI_horTimeBaseComboBox[0].SelectedIndex);
            UI_trigTypeComboBox[0].Text = CurrTrigTypeComboBox[0].Length > 0 ? CurrTrigTypeComboBox[0] : "边沿触发";
            UI_trigSourceComboBox[0].Text = CurrTrigSourceComboBox[0].Length > 0 ? CurrTrigSourceComboBox[0] : "CH1";
            UI_trigSlopeComboBox[0].Text = CurrTrigSlopeComboBox[0].Length > 0 ? CurrTrigSlopeComboBox[0] : "上升沿";
            UI_trigSweepComboBox[0].Text = CurrTrigSweepComboBox[0].Length > 0 ? CurrTrigSweepComboBox[0] : "自动";
            UI_trigOffsetTextBox[0].Text = CurrTrigLevelOffset[0].Length > 0 ? CurrTrigLevelOffset[0] : "0V";
            UI_tirgLevellbKnob[0].Tag = 0;
            VerScaleAndOffsetChangeRefreshTrigUIControls(0, 0);
            // every measurement starts off
            foreach (CheckBox[] boxes in new[] { UI_freqCheckBox, UI_amplCheckBox, UI_dutyCheckBox, UI_pwidCheckBox, UI_nwidCheckBox, UI_riseCheckBox,
                                                 UI_fallCheckBox, UI_vavgCheckBox, UI_maxCheckBox, UI_minCheckBox, UI_rmsCheckBox, UI_vppCheckBox })
                foreach (CheckBox box in boxes)
                    box.Checked = false;

            DisplayXYMode = false;
            ModeNameButton.Enabled = true;
            DSTouchScreen.Visible = true;
            DSXYScreen.Visible = false;
            CursorSourceComboBox.Text = "CH1";
            EventStatusEnable = 0;

            foreach (var t in UI_commonlbKnob) t.MouseWheel += CommonKnobMouseWheelChange;
            foreach (var t in UI_switchbutton) t.Click += VerChanStatueChange;
            foreach (var t in UI_couplingComboBox.Concat(UI_bwLimitComboBox).Concat(UI_ratioComboBox).Concat(UI_impInputComboBox)
                             .Concat(UI_verInvertComboBox).Concat(UI_verScaleComboBox))
                t.SelectedIndexChanged += VerChanCheckboxChange;
            foreach (var t in UI_ChanVerlbKnob)
            {
                t.MouseWheel += VerChanbKnobMouseWheelChange;
                t.Click += VerChanbKnobClickEvent;
            }
            foreach (var t in UI_horTimeBaseComboBox) t.SelectedIndexChanged += HorTimeBaseChange;
            foreach (var t in UI_horTimeBaseOffsetlbKnob) t.MouseWheel += HorTimeBaseKnobMouseWheelChange;
            foreach (var t in UI_trigTypeComboBox.Concat(UI_trigSourceComboBox).Concat(UI_trigSlopeComboBox).Concat(UI_trigSweepComboBox))
                t.SelectedIndexChanged += TrigParaChange;
            foreach (var t in UI_tirgLevellbKnob)
            {
                t.MouseWheel += TriggLevelbKnobMouseWheelChange;
                t.Click += TriggLevelbKnobClickEvent;
            }
            foreach (var t in UI_freqCheckBox.Concat(UI_amplCheckBox).Concat(UI_dutyCheckBox).Concat(UI_pwidCheckBox).Concat(UI_nwidCheckBox)
                             .Concat(UI_riseCheckBox).Concat(UI_fallCheckBox).Concat(UI_vavgCheckBox).Concat(UI_maxCheckBox)
                             .Concat(UI_minCheckBox).Concat(UI_rmsCheckBox).Concat(UI_vppCheckBox))
                t.CheckedChanged += MeasCheckStateChange;
            foreach (var t in UI_CursorRadioButton)
            {
                t.CheckedChanged += CursorCheckStateChange;
                t.MouseWheel += CursorMouseWheelChange;
            }
        }
    }
}

/*
 * Runs the oscilloscope window's lifecycle and draws incoming waveform data. On load it sets up
 * the controls, subscribes to the DM wave-data event, sends console commands and initialises the
 * waveform display. Each incoming message is deserialized by MsgPackUtils into a dictionary of
 * byte arrays. For every channel named in its WaveCmd string, the samples are clamped to the
 * display range and copied into that channel's point lists on the UI thread, and DSTouchScreen is
 * then refreshed. CurrSwitchButtonStatue decides which channels are drawn, and closing the form
 * unsubscribes before sending the end and default settings.
 */
using System;
using System.Windows.Forms;
using eboxcore.message;
using eboxcore.util;
using eboxcore.model;
using eboxsocket.tcp;
using System.Collections.Generic;
using System.Linq;

namespace alrera
{
    public partial class RigolDS1000Z : Form
    {

        /// <summary>
        /// Control arrays sized 4 hold one control per channel, and arrays sized 1 hold a single
        /// shared control, so both kinds can be reached by index in the same way.
        /// </summary>
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_commonlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[1];
        private ComboBox[] UI_couplingComboBox = new ComboBox[4];
        private ComboBox[] UI_bwLimitComboBox = new ComboBox[4];
        private ComboBox[] UI_ratioComboBox = new ComboBox[4];
        private ComboBox[] UI_impInputComboBox = new ComboBox[4];
        private ComboBox[] UI_verInvertComboBox = new ComboBox[4];
        private ComboBox[] UI_verScaleComboBox = new ComboBox[4];
        private TextBox[] UI_verOffsetTextBox = new TextBox[4];
        private SwitchButton[] UI_Switchbutton = new SwitchButton[4];
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_ChanVerlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[4];
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_horTimeBaseOffsetlbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[1];
        private ComboBox[] UI_horTimeBaseComboBox = new ComboBox[1];
        private TextBox[] UI_horOffsetTextBox = new TextBox[1];
        private LBSoft.IndustrialCtrls.Knobs.LBKnob[] UI_tirgLevellbKnob = new LBSoft.IndustrialCtrls.Knobs.LBKnob[1];
        private ComboBox[] UI_trigTypeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSourceComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSlopeComboBox = new ComboBox[1];
        private ComboBox[] UI_trigSweepComboBox = new ComboBox[1];
        private TextBox[] UI_trigOffsetTextBox = new TextBox[1];
        /// <summary>
        /// Each measurement has a checkbox array and a textbox array of the same length 5, paired
        /// by index.
        /// </summary>
        private CheckBox[] UI_freqCheckBox = new CheckBox[5];
        private TextBox[] UI_freqTextBox = new TextBox[5];
        private CheckBox[] UI_amplCheckBox = new CheckBox[5];
        private TextBox[] UI_amplTextBox = new TextBox[5];
        private CheckBox[] UI_dutyCheckBox = new CheckBox[5];
        private TextBox[] UI_dutyTextBox = new TextBox[5];
        private CheckBox[] UI_pwidCheckBox = new CheckBox[5];
        private TextBox[] UI_pwidTextBox = new TextBox[5];
        private CheckBox[] UI_nwidCheckBox = new CheckBox[5];
        private TextBox[] UI_nwidTextBox = new TextBox[5];
        private CheckBox[] UI_riseCheckBox = new CheckBox[5];
        private TextBox[] UI_riseTextBox = new TextBox[5];
        private CheckBox[] UI_fallCheckBox = new CheckBox[5];
        private TextBox[] UI_fallTextBox = new TextBox[5];
        private CheckBox[] UI_vavgCheckBox = new CheckBox[5];
        private TextBox[] UI_vavgTextBox = new TextBox[5];
        private CheckBox[] UI_maxCheckBox = new CheckBox[5];
        private TextBox[] UI_maxTextBox = new TextBox[5];
        private CheckBox[] UI_minCheckBox = new CheckBox[5];
        private TextBox[] UI_minTextBox = new TextBox[5];
        private CheckBox[] UI_rmsCheckBox = new CheckBox[5];
        private TextBox[] UI_rmsTextBox = new TextBox[5];
        private CheckBox[] UI_vppCheckBox = new CheckBox[5];
        private TextBox[] UI_vppTextBox = new TextBox[5];

        private float[] CommonKnobsRollValue = new float[1] { 0 };//用于保存滚轮权重
        /// <summary>
        /// Channel 1 starts switched on and channels 2 to 4 off; DisplayReceiveWaveDate reads these
        /// flags, and a channel whose flag is false has its trace cleared instead of drawn.
        /// </summary>
        private bool[] CurrSwitchButtonStatue = new bool[4] { true, false, false, false };
        /// <summary>
        /// Last known control values per channel, starting as empty strings.
        /// </summary>
        private string[] CurrCouplingComboBox = new string[4] { "", "", "", "" };
        private string[] CurrBWLimitComboBox = new string[4] { "", "", "", "" };
        private string[] CurrRatioComboBox = new string[4] { "", "", "", "" };
        private string[] CurrImpInputComboBox = new string[4] { "", "", "", "" };
        private string[] CurrInvertComboBox = new string[4] { "", "", "", "" };
        private string[] CurrverScaleComboBox = new string[4] { "", "", "", "" };
        private string[] CurrverOffsetComboBox = new string[4] { "", "", "", "" };
        private float[] CurrVerRollValue = new float[4];

        private string[] CurrHorTimeBaseComBox = new string[1] { "" };
        private string[] CurrHorTimeBaseOffset = new string[1] { "" };
        private float[] CurrHorRollValue = new float[1];

        private string[] CurrTrigTypeComboBox = new string[1] { "" };
        private string[] CurrTrigSourceComboBox = new string[1] { "" };
        private string[] CurrTrigSlopeComboBox = new string[1] { "" };
        private string[] CurrTrigSweepComboBox = new string[1] { "" };
        /// <summary>
        /// Unlike the other trigger fields, the level offset and its roll value keep two slots.
        /// </summary>
        private string[] CurrTrigLevelOffset = new string[2] { "", "" };
        private float[] CurrTrigRollValue = new float[2];

        /// <summary>
        /// Frequency and amplitude start enabled for all five slots; every other measurement flag
        /// array defaults to false.
        /// </summary>
        private bool[] CurrStatefreqCheckBox = new bool[5] { true, true, true, true, true };
        private bool[] CurrStateamplCheckBox = new bool[5] { true, true, true, true, true };
        private bool[] CurrStatedutyCheckBox = new bool[5];
        private bool[] CurrStatepwidCheckBox = new bool[5];
        private bool[] CurrStatenwidCheckBox = new bool[5];
        private bool[] CurrStateriseCheckBox = new bool[5];
        private bool[] CurrStatefallCheckBox = new bool[5];
        private bool[] CurrStatevavgCheckBox = new bool[5];
        private bool[] CurrStatemaxCheckBox = new bool[5];
        private bool[] CurrStateminCheckBox = new bool[5];
        private bool[] CurrStatermsCheckBox = new bool[5];
        private bool[] CurrStatevppCheckBox = new bool[5];
        /// <summary>
        /// Point lists for the traces. In this file only x1 to y4 are written: x holds the sample
        /// position counted from 0 and y the clamped byte value. They are cleared and refilled
        /// inside Invoke, so they change only on the UI thread.
        /// </summary>
        public List<float> x1 = new List<float>();
        public List<float> y1 = new List<float>();
        public List<float> x2 = new List<float>();
        public List<float> y2 = new List<float>();
        public List<float> x3 = new List<float>();
        public List<float> y3 = new List<float>();
        public List<float> x4 = new List<float>();
        public List<float> y4 = new List<float>();
        public List<float> trig_x5 = new List<float>();
        public List<float> trig_y5 = new List<float>();
        public List<float> math_x6 = new List<float>();
        public List<float> math_y6 = new List<float>();
        public List<float> fft_x7 = new List<float>();
        public List<float> fft_y7 = new List<float>();
        public List<float> la_x8 = new List<float>();
        public List<float> la_y8 = new List<float>();

        private RadioButton[] UI_CursorRadioButton = new RadioButton[6];
        private Label[] UI_CursorLabel = new Label[7];

        /*******************************************
         * 初始化数据
         * ****************************************/
        private string factory = "RIGOL";

        /// <summary>
        /// Refresh timestamps shared with the rest of the class; the screen and snapshot stamps
        /// start at 1, the others at 0.
        /// </summary>
        public long timestamp = 0;
        public long Chxrefreshtimestamp = 0;
        public long Trigrefreshtimestamp = 0;
        public long TimeOffsetrefreshtimestamp = 0;
        public long DSScreenTimeStamp = 1;
        public long Meas1SnapShotTimeStamp = 1;
        public long Meas2SnapShotTimeStamp = 1;

        /// <summary>
        /// Channel numbers kept as strings, starting at channel "1".
        /// </summary>
        private string setVerChan = "1";
        private string setMeasChan = "1";
        /// <summary>
        /// Set to 1 in RigolDS1000Z_Load right after the wave-data handler is subscribed.
        /// </summary>
        private int EventStatusEnable = 0;

        /*******************************************
         * 界面缩放数据
         * ****************************************/
        private float TrigRefPosion = 0;
        /// <summary>
        /// Scale and position values for the trigger and horizontal references, all starting at 0.
        /// </summary>
        private double TrigRefScale = 0;
        private double HorTrigRefScale = 0;
        private float HorTrigRefPosion = 0;

        /*******************************************
         * 界面缩放功能
         * ****************************************/
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Standard Win32 system-command values, used together with WM_SYSCOMMAND.
        /// </summary>
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_RESTORE = 0xF120;
        private const int SC_CLOSE = 0xF060;
        private bool StateMaxMin = true;

        /// <summary>
        /// Designer container for components, null until the designer code creates one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// session and describe are stored for later use. RigolDS1000Z_Load reads describe when
        /// choosing the display setup.
        /// </summary>
        public RigolDS1000Z(string session, string describe)
        {
            // Must run first, because the next lines use DSTouchScreen and UI_CursorRadioButton.
            this.InitializeComponent();

            this.session = session;
            this.describe = describe;
            UI_DSCursor = new DSCursor(DSTouchScreen, UI_CursorRadioButton);
            // Each wheel step moves the cursor by 2/1000 = 0.002.
            UI_DSCursor.MStep = 2.0f / 1000.0f;//光标滚轮细调精度
        }

        /// <summary>The size limits are scaled with the layout (FormScale).</summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            FormScale.ScaleLimits(this, factor);
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Invoke marshals the change onto the UI thread and blocks until it is done, so this can
        /// be called from a worker thread, provided the form's handle already exists.
        /// </summary>
        private void EnableDSTouchScreen()
        {
            this.Invoke(new Action(() =>
            {
                DSTouchScreen_Panel.Enabled = true;
            }));
        }
        /// <summary>
        /// Counterpart of EnableDSTouchScreen: it disables the same panel through the same blocking
        /// Invoke.
        /// </summary>
        private void DisEnableDSTouchScreen()
        {
            this.Invoke(new Action(() =>
            {
                DSTouchScreen_Panel.Enabled = false;
            }));
        }

        /*******************************************
        * 接收数显消息
        * ****************************************/
        private DSScreenPara RigolDS1ZPara = new DSScreenPara(
            0, //DSSCREEN_X
            1200,//DSSCREEN_Width
            26,//DSSCREEN_Y
            229,//DSSCREEN_Height
            12,//Grid_Div_Hor
            8//Grid_Div_Ver
        );

        /// <summary>
        /// Runs when the form loads. Controls are set up before the handler is subscribed, so the
        /// first wave callback finds them ready.
        /// </summary>
        private void RigolDS1000Z_Load(object sender, EventArgs e)
        {
            InitializeControls();
            InitializeUserViewControls();
            DM.ReceiveDSWaveDataEvent += ReceiveWaveDate;
            EventStatusEnable = 1;

            // Sends the SCPI command that sets the instrument's system language to simplified
            // Chinese.
            SetDSProperty("DS_SET_CONSOLE", ":SYSTem:LANGuage SCHinese");

            // Passes RigolDS1ZPara, which describes a display 1200 wide and 229 high at y 26 with
            // a 12 by 8 grid, after the begin parameters are set and before the touch screen is
            // initialised.
            SetBeginDSWaveDisplayPara();
            DSWaveDisplayInit(RigolDS1ZPara);
            DSTouchScreenInit();

            // describe is upper-cased before the check, so "ds1" and "DS1" both match.
            if (describe.ToUpper().Contains("DS1") || describe.ToUpper().Contains("MSO1"))
            {
                DSWaveDisplayInit(RigolDS1ZPara);
            }
        }
        /// <summary>
        /// Event handler for DM.ReceiveDSWaveDataEvent. Any failure is swallowed without a trace: a
        /// message that is not a TCPMessage, a payload that fails to deserialize, or a missing
        /// "WaveCmd" key. The message is then dropped.
        /// </summary>
        private void ReceiveWaveDate(IMessage message)
        {

            try
            {
                var n = (TCPMessage)message;

                var wave = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(n.Data);

                // The command bytes are decoded as UTF-8. An empty command means there is nothing
                // to draw, so neither the display nor the status text changes.
                string WaveCmd = System.Text.Encoding.GetEncoding("utf-8").GetString(wave["WaveCmd"]);
                if (WaveCmd != string.Empty)
                {
                    DisplayReceiveWaveDate(wave);
                    RefreshStatusText("刷新时间：" + DateTime.Now.ToLocalTime());
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Handles the four channels one after another with the same steps. Because each check is a
        /// substring test on WaveCmd, one message can update several channels. A channel whose name
        /// is absent from the command keeps its current trace untouched.
        /// </summary>
        private void DisplayReceiveWaveDate(Dictionary<string, byte[]> wave)
        {
            try
            {
                string str = System.Text.Encoding.GetEncoding("utf-8").GetString(wave["WaveCmd"]);

                // When CHAN1 is named but its data key is missing or the channel is switched off,
                // the else branch clears the lists and redraws, so no stale trace stays on screen.
                if (str.Contains("CHAN1"))
                {
                    if (wave.Keys.Contains("WaveCH1Data") && CurrSwitchButtonStatue[0])
                    {
                        var data = wave["WaveCH1Data"];
                        if (data != null)
                        {

                            // The length is read before the clamp loop, and the loop changes the
                            // array in place, including the copy still held in the wave
                            // dictionary.
                            int datalenth = wave["WaveCH1Data"].Length;

                            this.Invoke(new Action(() =>
                            {
                                //显示数据不能低于20
                                if (datalenth < 20)
                                {
                                    // Fewer than 20 bytes is ignored without clearing, so the
                                    // previous trace stays on screen. This check also guarantees
                                    // that bytes 2 to 4 used below exist.
                                    return;
                                }
                                // Clamps each sample inside the display range. A value at or above
                                // DisYMaxValue becomes DisYMaxValue - 2, and one at or below
                                // DisYMinValue becomes DisYMinValue + 2. For example, with min 20
                                // and max 220, a sample of 230 becomes 218 and one of 10 becomes
                                // 22.
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (data[i] >= RigolDS1ZPara.DisYMaxValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMaxValue - 2);
                                    if (data[i] <= RigolDS1ZPara.DisYMinValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMinValue + 2);
                                }
                                // Averages bytes 2 to 4, takes off the minimum, and divides by the
                                // range to get a value from 0 to 1. For example, with min 0 and
                                // max 200 and samples 100, 110 and 120, this gives 330 / 3 / 200 =
                                // 0.55. The label position is 1 - 0.55 = 0.45, so higher samples
                                // give a smaller position.
                                float tempavg = (float)((data[2] + data[3] + data[4] - RigolDS1ZPara.DisYMinValue * 3) * 1.0 / 3.0 / (RigolDS1ZPara.DisYMaxValue - RigolDS1ZPara.DisYMinValue));
                                DSTouchScreen.m_SySCH1LableDispPosition = (float)(1 - tempavg);
                                DSTouchScreen.f_Left_Refresh();

                                x1.Clear();
                                y1.Clear();
                                // Skips the first two and last two bytes and shifts x to start at
                                // 0. For example, 100 bytes give indices 2 to 97, which become 96
                                // points with x from 0 to 95.
                                for (int i = 2; i < datalenth - 2; i++)
                                {
                                    x1.Add(i - 2);
                                    y1.Add(data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                            }));
                        }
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

                // Same steps as channel 1, using the WaveCH2Data key, switch flag 1, the CH2 label
                // position and the x2/y2 lists.
                if (str.Contains("CHAN2"))
                {
                    if (wave.Keys.Contains("WaveCH2Data") && CurrSwitchButtonStatue[1])
                    {
                        var data = wave["WaveCH2Data"];
                        if (data != null)
                        {
                            int datalenth = wave["WaveCH2Data"].Length;

                            this.Invoke(new Action(() =>
                            {
                                //显示数据不能低于20
                                if (datalenth < 20)
                                {
                                    return;
                                }
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (data[i] >= RigolDS1ZPara.DisYMaxValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMaxValue - 2);
                                    if (data[i] <= RigolDS1ZPara.DisYMinValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMinValue + 2);
                                }
                                float tempavg = (float)((data[2] + data[3] + data[4] - RigolDS1ZPara.DisYMinValue * 3) * 1.0 / 3.0 / (RigolDS1ZPara.DisYMaxValue - RigolDS1ZPara.DisYMinValue));
                                DSTouchScreen.m_SySCH2LableDispPosition = (float)(1 - tempavg);
                                DSTouchScreen.f_Left_Refresh();

                                x2.Clear();
                                y2.Clear();
                                for (int i = 2; i < datalenth - 2; i++)
                                {
                                    x2.Add(i - 2);
                                    y2.Add(data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                            }));
                        }
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            x2.Clear();
                            y2.Clear();
                            DSTouchScreen.f_Graph_Refresh();
                        }));
                    }
                }

                // Same steps as channel 1, using the WaveCH3Data key, switch flag 2, the CH3 label
                // position and the x3/y3 lists.
                if (str.Contains("CHAN3"))
                {
                    if (wave.Keys.Contains("WaveCH3Data") && CurrSwitchButtonStatue[2])
                    {
                        var data = wave["WaveCH3Data"];
                        if (data != null)
                        {
                            int datalenth = wave["WaveCH3Data"].Length;

                            this.Invoke(new Action(() =>
                            {
                                //显示数据不能低于20
                                if (datalenth < 20)
                                {
                                    return;
                                }
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (data[i] >= RigolDS1ZPara.DisYMaxValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMaxValue - 2);
                                    if (data[i] <= RigolDS1ZPara.DisYMinValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMinValue + 2);
                                }
                                float tempavg = (float)((data[2] + data[3] + data[4] - RigolDS1ZPara.DisYMinValue * 3) * 1.0 / 3.0 / (RigolDS1ZPara.DisYMaxValue - RigolDS1ZPara.DisYMinValue));
                                DSTouchScreen.m_SySCH3LableDispPosition = (float)(1 - tempavg);
                                DSTouchScreen.f_Left_Refresh();

                                x3.Clear();
                                y3.Clear();
                                for (int i = 2; i < datalenth - 2; i++)
                                {
                                    x3.Add(i - 2);
                                    y3.Add(data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();
                            }));
                        }
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            x3.Clear();
                            y3.Clear();
                            DSTouchScreen.f_Graph_Refresh();
                        }));
                    }
                }

                // Same steps as channel 1, using the WaveCH4Data key, switch flag 3, the CH4 label
                // position and the x4/y4 lists.
                if (str.Contains("CHAN4"))
                {
                    if (wave.Keys.Contains("WaveCH4Data") && CurrSwitchButtonStatue[3])
                    {
                        var data = wave["WaveCH4Data"];
                        if (data != null)
                        {
                            int datalenth = wave["WaveCH4Data"].Length;

                            this.Invoke(new Action(() =>
                            {
                                //显示数据不能低于20
                                if (datalenth < 20)
                                {
                                    return;
                                }
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (data[i] >= RigolDS1ZPara.DisYMaxValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMaxValue - 2);
                                    if (data[i] <= RigolDS1ZPara.DisYMinValue)
                                        data[i] = (byte)(RigolDS1ZPara.DisYMinValue + 2);
                                }
                                float tempavg = (float)((data[2] + data[3] + data[4] - RigolDS1ZPara.DisYMinValue * 3) * 1.0 / 3.0 / (RigolDS1ZPara.DisYMaxValue - RigolDS1ZPara.DisYMinValue));
                                DSTouchScreen.m_SySCH4LableDispPosition = (float)(1 - tempavg);
                                DSTouchScreen.f_Left_Refresh();

                                x4.Clear();
                                y4.Clear();
                                for (int i = 2; i < datalenth - 2; i++)
                                {
                                    x4.Add(i - 2);
                                    y4.Add(data[i]);
                                }
                                DSTouchScreen.f_Graph_Refresh();

                            }));
                        }
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            x4.Clear();
                            y4.Clear();
                            DSTouchScreen.f_Graph_Refresh();

                        }));
                    }
                }
            }
            catch (Exception tmp)
            {
                // Invoke rethrows exceptions raised inside its delegate on the calling thread, so
                // drawing failures also end up here. Only the message is written to the console,
                // and any channels after the failing one are skipped for this message.
                Console.WriteLine(tmp.Message);
            }
        }
        /// <summary>
        /// Unsubscribes first, so no further wave callback tries to Invoke on the closing form.
        /// After that it sends the end display parameters and then the "DS_DEFAULT" property.
        /// </summary>
        private void RigolDS1000Z_FormClosed(object sender, FormClosedEventArgs e)
        {
            DM.ReceiveDSWaveDataEvent -= ReceiveWaveDate;
            //EndReceiveWaveData
            SetEndDSWaveDisplayPara();
            SetDSProperty("DS_DEFAULT");
        }

    }
}

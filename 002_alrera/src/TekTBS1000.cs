/*
 * Runs a soft front panel for a remote oscilloscope reached through an ebox. Each request is a
 * MessagePack dictionary naming this instrument's factory, address and description, sent through
 * the shared TCP message context: api 510 starts or stops the wave stream, 511 sets properties and
 * 512 queries them. Query replies arrive on a callback and are marshalled to the form's thread,
 * where AsyncReadDSONormalWaveData handles them and an optional follow-up then runs. Wave frames
 * come through DM's ReceiveDSWaveDataEvent, are filtered by address and channel, and are scaled
 * into the CH1 and CH2 point lists that the touch-screen graph draws. Loading subscribes and
 * starts the stream; closing unsubscribes and stops it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using eboxsocket;
using eboxcore;
using alrera.instrument;
using alrera.protocol;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;


namespace alrera
{
    public partial class TekTBS1000 : System.Windows.Forms.Form
    {
        private System.Drawing.Color[] UI_M_colors = (System.Drawing.Color[])null;
        private float UI_M_fstyle;
        private int[] UI_M_istyle;
        /// <summary>
        /// Sent as the Address entry of every request, and compared with the Address of each
        /// incoming wave frame so that frames for other instruments are ignored.
        /// </summary>
        private string session = "softdriver";
        private string describe;
        /// <summary>
        /// Sent as the Factory entry of every request body built by GetCmdObject.
        /// </summary>
        private string factory = "TEK";
        private MenuAccordion acdMenu;
        private MenuAccordion acdSubMenu;
        private AcdItemClickEvent acdItemClickHandler;
        private StatusStrip StatusControlStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button MeasRefreshButton;
        private GroupBox MeasDisplay_GroupBox;
        private Panel panel3;
        private TabControl Measure_Channel_tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox ShortCutGroupBox;
        private TabPage tabPage5;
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
        private Panel DSTouchScreen_Panel;
        private UserForm DSTouchScreen;
        private Button MeasUnSlectedAllButton;
        private Button MeasSlectedAllButton;
        private GroupBox groupBox1;
        private SwitchButton MathSwitchButton;
        private GroupBox groupBox3;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private Panel panel6;
        private Button button4;
        private Button TriggerButton;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob Trig_lbKnob;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        private Panel panel5;
        private Button AcquireButton;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob Hor_IbKnob;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob HorScaleKnob;
        private GroupBox groupBox6;
        private Panel panel1;
        private SwitchButton CH1SwitchButton;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH1VerOffsetKnob;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH1VerScaleKnob;
        private GroupBox groupBox5;
        private SwitchButton RefSwitchButton;
        private GroupBox groupBox4;
        private SwitchButton FFTSwitchButton;
        private GroupBox groupBox12;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob ComKnob;
        private Button FunctionButton;
        private Button SaveButton;
        private Button MeasureButton;
        private Button UtilityButton;
        private Button DefaultButton;
        private Button button10;
        private Button AutoButton;
        private Button SingleButton;
        private Button RunStopButton;
        private GroupBox groupBox7;
        private Panel panel4;
        private SwitchButton CH2SwitchButton;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH2VerOffsetKnob;
        private LBSoft.IndustrialCtrls.Knobs.LBKnob CH2VerScaleKnob;
        private Label UI_VerChanPosionLabel;
        private Panel HorScaleLablesPanel;
        private Label HorOffsetLabel;
        private Label HorScaleLabel;
        private Panel VerChanScaleLablesPanel;
        private Label CH4VerScaleLabel;
        private Label CH4VerStateLabel;
        private Label CH2VerScaleLabel;
        private Label CH2VerStateLabel;
        private Label CH3VerScaleLabel;
        private Label CH3VerStateLabel;
        private Label CH1VerScaleLabel;
        private Label CH1VerStateLabel;
        private Panel tableSubPanelLeft;
        private Panel tablePanelLeft;
        private Button MenuOff;
        private Label UI_TrigPosionTextLabel;
        private System.Windows.Forms.Timer MenuShowTimer;

        public TekTBS1000(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
            // RPS is a shared singleton, so switch states and knob values written through it
            // persist beyond this form instance.
            RPS = TekTBS1RunParaState.Instance();
            // one sample per screen unit: the record the scope sends is DisDataLen points, 10 x 8 divisions
            TekTBS1Para = new DSScreenPara(0, 2500, 0, 255, TekTBS1RunParaState.mHorGridNum, TekTBS1RunParaState.mVerGridNum);
        }

        private void TekTBS1000_Load(object sender, EventArgs e)
        {
            // The display is built from TekTBS1Para before the wave handler is subscribed, so
            // frames cannot arrive before the trace lists and graph exist.
            DSWaveDisplayInit(TekTBS1Para);
            InitializeControls();
            InitializeUserViewControls();
            DM.ReceiveDSWaveDataEvent += new ReceiveDSWaveDataHandler(ReceiveWaveData);
            // CommonKnobMouseWheelChange acts only while this is 1, so the flag is raised after
            // all controls are initialised; wheel events during setup are ignored.
            EventStatusEnable = 1;
            // Runs last, so the stream request uses the channel switch states as they stand once
            // initialisation has finished.
            SetBeginDSWaveDisplayPara();
        }

        private void TekTBS1000_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a fresh delegate instance works because delegate equality compares target
            // and method; without this, a closed form would stay subscribed to DM's event.
            DM.ReceiveDSWaveDataEvent -= new ReceiveDSWaveDataHandler(ReceiveWaveData);
            // Sends Refresh,0 with every channel off, so the ebox stops streaming frames for this
            // instrument.
            SetEndDSWaveDisplayPara();
        }

        /// <summary>
        /// The request body: CmdList is cmd split on ';', with this instrument's factory, address and description.
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {
            var dict = new Dictionary<string, List<string>>();
            dict.Add("Factory", new List<string>() { factory });
            dict.Add("Address", new List<string>() { session });
            dict.Add("Describe", new List<string>() { describe });
            // For example, "A,1;B" becomes CmdList ["A,1", "B"]. This is how a single call such as
            // VerChangeToRefreshUIcontrol carries several commands in one request.
            dict.Add("CmdList", new List<string>(cmd.Split(';')));
            return MsgPackUtils.Serialize(dict);
        }

        private int SendDS(short api, string cmd)
        {
            // Returns -1 without sending when the ebox check fails. Otherwise it returns 0 once
            // the request has been handed to the message context, which says nothing about whether
            // the instrument accepted it.
            if (!InstrumentCovert.CheckEboxVaild()) return -1;
            MessageContext.Instance.Send(TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), api, GetCmdObject(cmd), true));
            return 0;
        }

        private int SetDSProperty(string function)
        {
            return SendDS(511, function);
        }

        private int SetDSProperty(string function, string state)
        {
            // Parts are joined with commas, so ("DS_X", "CH1", "ON") becomes "DS_X,CH1,ON".
            // Semicolons inside any part would split it into separate commands.
            return SetDSProperty(function + "," + state);
        }

        private int SetDSProperty(string function, string source, string state)
        {
            return SetDSProperty(function + "," + source + "," + state);
        }

        /// <summary>
        /// Queries the instrument (api 512); the replies ("err;cmd;params;reply") go to AsyncReadDSONormalWaveData on
        /// the form's thread, then replied runs.
        /// </summary>
        private void GetDSProperty(string function, Action replied = null)
        {
            if (!InstrumentCovert.CheckEboxVaild()) return;
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 512, GetCmdObject(function), true);
            // The response handler may run off the UI thread. It returns early if the reply is
            // null or the form is disposed or has no handle, because BeginInvoke would fail in
            // those cases.
            req.Response += resp =>
            {
                if (resp == null || IsDisposed || !IsHandleCreated) return;
                List<string> list = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                // BeginInvoke queues the work without blocking the receiving thread. The follow-up
                // runs only after AsyncReadDSONormalWaveData, so it sees any state that method
                // updated from the reply.
                BeginInvoke(new Action(() =>
                {
                    AsyncReadDSONormalWaveData(list);
                    replied?.Invoke();
                }));
            };
            MessageContext.Instance.Send(req);
        }

        /// <summary>
        /// The channel's on/off state; a channel that is on then has its vertical settings read back.
        /// </summary>
        private void GetDSChanStateRefreshVerProperty(string function, string source)
        {
            // "CH1" gives index 0 and "CH2" gives index 1. A source without a number after "CH"
            // makes Convert throw before any request is sent.
            int index = Convert.ToInt16(source.Replace("CH", "")) - 1;
            GetDSProperty(function + "," + source, () =>
            {
                // Checked inside the callback rather than before the query, so the decision uses
                // the on/off state as updated from this reply.
                if (RPS.MCurrSwitchButtonStatue[index]) VerChangeToRefreshUIcontrol(source.Replace("CH", ""));
            });
        }

        /// <summary>
        /// Reads back the vertical settings of channel chanx ("1", "2") in one request.
        /// </summary>
        private void VerChangeToRefreshUIcontrol(string chanx)
        {
            string ch = ",CH" + chanx;
            // For chanx "2" the body holds six commands, from "DS_VER_GET_COUP,CH2" to
            // "DS_VER_GET_OFFSET,CH2", all answered through a single 512 request.
            GetDSProperty("DS_VER_GET_COUP" + ch + ";DS_VER_GET_BW" + ch + ";DS_VER_GET_PROBe" + ch + ";DS_VER_GET_INVert" + ch
                + ";DS_VER_GET_SCALe" + ch + ";DS_VER_GET_OFFSET" + ch);
        }

        private void AutoChangeHorTimeBase()
        {
            InitializeHorUsedState();
        }

        private void AutoChangeVerChannel()
        {
            InitializeVerUsedState();
        }

        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Only the first common knob is handled, and only after loading has enabled events.
            if (sender == UI_CommonlbKnob[0] && EventStatusEnable == 1)
            {
                // Wheel up (Delta > 0) lowers the value by one step and wheel down raises it.
                RPS.MCommonKnobsRollValue[0] += args.Delta > 0 ? -UI_CommonlbKnob[0].StepValue : UI_CommonlbKnob[0].StepValue;
                // The result is clamped to the knob's range. For example, with minimum 0, step 1
                // and value 0, a wheel-up gives -1, which clamps back to 0.
                RPS.MCommonKnobsRollValue[0] = Math.Max(UI_CommonlbKnob[0].MinValue, Math.Min(UI_CommonlbKnob[0].MaxValue, RPS.MCommonKnobsRollValue[0]));
            }
        }

        /// <summary>
        /// Starts the wave stream (api 510) for the channels switched on; the traces of the others are cleared.
        /// </summary>
        private void SetBeginDSWaveDisplayPara()
        {
            string c1 = UI_Switchbutton[0].Checked ? "1" : "0";
            string c2 = UI_Switchbutton[1].Checked ? "1" : "0";
            // Switched-off channels have their traces cleared here, because ReceiveWaveData
            // receives no frames for them and would otherwise leave the old trace on screen.
            if (c1 == "0") { UI_x1.Clear(); UI_y1.Clear(); }
            if (c2 == "0") { UI_x2.Clear(); UI_y2.Clear(); }
            DSTouchScreen.f_Graph_Refresh();
            // Only CH1 and CH2 follow their switches. CHAN3, CHAN4, MATH, FFT and LA are always
            // requested off.
            SendDS(510, "Refresh,1;Time,3;CHAN1," + c1 + ";CHAN2," + c2 + ";CHAN3,0;CHAN4,0;MATH,0;FFT,0;LA,0");
        }

        private void SetEndDSWaveDisplayPara()
        {
            SendDS(510, "Refresh,0;Time,3;CHAN1,0;CHAN2,0;CHAN3,0;CHAN4,0;MATH,0;FFT,0;LA,0");
        }

        /// <summary>
        /// A wave frame of this instrument: {Address, Factory, WaveCmd "DS_WAVE_SOUR,CHANn", WaveCHnData}. The CURVe?
        /// samples are signed bytes, 25 a division, 0 at the centre; the screen is 0..255 over 8 divisions.
        /// </summary>
        private void ReceiveWaveData(IMessage message)
        {
            try
            {
                Dictionary<string, byte[]> wave = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(((TCPMessage)message).Data);
                // The event is shared by all instruments, so frames whose Address differs from
                // this form's session are dropped. A frame without an Address key throws and is
                // caught below.
                if (System.Text.Encoding.UTF8.GetString(wave["Address"]) != session) return;
                string cmd = System.Text.Encoding.UTF8.GetString(wave["WaveCmd"]);
                // Any command naming neither CHAN1 nor CHAN2 gives -1 and the frame is ignored.
                int chx = cmd.Contains("CHAN1") ? 0 : cmd.Contains("CHAN2") ? 1 : -1;
                if (chx < 0 || !wave.ContainsKey("WaveCH" + (chx + 1) + "Data")) return;
                byte[] data = wave["WaveCH" + (chx + 1) + "Data"];
                // Invoke blocks the receiving thread until the lists are updated, so the graph
                // never draws a half-filled list. Exceptions thrown on the UI thread are rethrown
                // here and land in the catch below.
                Invoke(new Action(() =>
                {
                    List<float> x = chx == 0 ? UI_x1 : UI_x2, y = chx == 0 ? UI_y1 : UI_y2;
                    // The channel's lists are cleared before the switch check, so a frame for a
                    // switched-off channel leaves that trace empty instead of stale.
                    x.Clear(); y.Clear();
                    if (!UI_Switchbutton[chx].Checked) return;
                    // At most DisDataLen points are plotted. A shorter frame plots only the
                    // samples it has, and the x values are simply the sample indices.
                    for (int i = 0; i < Math.Min(data.Length, TekTBS1Para.DisDataLen); i++)
                    {
                        x.Add(i);
                        // Reading the byte as sbyte makes 200 become -56. With 8 vertical
                        // divisions the divisor is 200, so a sample of 50 (two divisions up) plots
                        // at 128 + 50 × 255 / 200 = 191.75, and -100 plots at 0.5.
                        y.Add(128 + (sbyte)data[i] * 255f / (TekTBS1RunParaState.mVerGridNum * 25));
                    }
                    DSTouchScreen.f_Graph_Refresh();
                    // Stamps the status bar with the local time of the last frame drawn.
                    RefreshStatusText("刷新时间: " + DateTime.Now.ToLocalTime().ToString());
                }));
            }
            catch (Exception ex)
            {
                // Malformed frames, missing keys and failures of Invoke on a closing form are all
                // only written to the console. The frame is then dropped.
                Console.WriteLine(ex.Message);
            }
        }
    }
}

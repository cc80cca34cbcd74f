/*
 * Runs a window that remotely controls a two-channel waveform source and shows its screen image.
 * Every command goes out the same way: a comma-separated command string is packed by GetCmdObject
 * into a MessagePack dictionary along with the factory name, address and description, and is then
 * sent as a TCPMessage. The getters attach a Response callback that splits each reply string on
 * ';' and updates the per-channel flags and controls through Invoke. Screen images arrive either
 * pushed through ReceiveDGImageDataEvent or pulled by ManualGetDGImage, and both paths decode into
 * DisDGimage and the picture box background. Loading the form subscribes to the image event and
 * queries the current settings, and closing it unsubscribes and sends another refresh setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using eboxcore.util;
using eboxcore.model;
using eboxcore.message;
using alrera.protocol;
using eboxsocket.tcp;
using eboxdraw;
using System.IO;

namespace alrera
{
    public partial class RigolDG4000 : Form
    {

        /// <summary>
        /// Sent as the single entry of the "Address" list in every command dictionary built by
        /// GetCmdObject.
        /// </summary>
        private string session;//仪器地址
        /// <summary>
        /// Sent as the single entry of the "Describe" list in every command dictionary.
        /// </summary>
        private string describe;//仪器描述

        private GroupBox FormGroupBox;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button RefreshDGParaButton;
        private Panel panel1;
        private PictureBox pictureBox1;
        private LBSoft.IndustrialCtrls.Buttons.LBButton SineIbButton;
        private GroupBox ControlGroupBox;
        private GroupBox WaveFormGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton ArblbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton HarmoniolbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton UserlbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton NoiselbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton SquarelbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton RamplbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton PulselbButton;
        private GroupBox ChxGroupBox;
        private LBSoft.IndustrialCtrls.Buttons.LBButton OutPut1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH1lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton OutPut2lbButton;
        private LBSoft.IndustrialCtrls.Buttons.LBButton CH2lbButton;
        private GroupBox groupBox5;
        private TabControl OutPut_Para_Display_tabControl;
        private TabPage tabPage1;
        private TextBox DutytextBox0;
        private TextBox SymmetrytextBox0;
        private TextBox OffsetTextBox0;
        private TextBox AmplTextBox0;
        private TextBox FreqTextBox0;
        private TextBox TypeTextBox0;
        private TextBox PhaseTextBox0;
        private Label PhaseLabel0;
        private Label OffsetLabel0;
        private Label AmplLabel0;
        private Label Dutylabel0;
        private Label SymmetryLabel0;
        private Label FreqLabel0;
        private Label TypeLabel0;
        private GroupBox ShortCutGroupBox;
        private TabPage tabPage2;
        private TextBox DutytextBox1;
        private TextBox SymmetrytextBox1;
        private TextBox OffsetTextBox1;
        private TextBox AmplTextBox1;
        private TextBox FreqTextBox1;
        private TextBox TypeTextBox1;
        private TextBox PhaseTextBox1;
        private Label PhaseLabel1;
        private Label OffsetLabel1;
        private Label AmplLabel1;
        private Label Dutylabel1;
        private Label SymmetryLabel1;
        private Label FreqLabel1;
        private Label TypeLabel1;
        private Button Same2Phase;
        private Button Same1Phase;
        private Button Output2Imp;
        private Button Output1Imp;
        private Label SymmetryLabel00;
        private Label Dutylabel00;
        private Label OffsetLabel00;
        private Label AmplLabel00;
        private Label PhaseLabel00;
        private Label FreqLabel00;
        private Label SymmetryLabel11;
        private Label Dutylabel11;
        private Label OffsetLabel11;
        private Label AmplLabel11;
        private Label PhaseLabel11;
        private Label FreqLabel11;
        private Button ModeSweep1Button;
        private TabPage tabPage4;
        private Button ModeSweep2Button;
        private TabPage tabPage3;
        private Label label12;
        private Label label13;
        private TextBox Sweep1_Start_KeepTextBox;
        private TextBox Sweep1_Stop_KeepTextBox;
        private Label label14;
        private Label label15;
        private Label label5;
        private TextBox Sweep1_Mark_Freq_TextboBox;
        private Label label8;
        private Label label9;
        private TextBox Sweep1_Start_FreqTextBox;
        private TextBox Sweep1_Stop_FreqTextBox;
        private Label label10;
        private Label label11;
        private ComboBox Sweep1_TrigSource_comboBox;
        private Label label7;
        private ComboBox Sweep1_TrigOutput_comboBox;
        private Label label6;
        private Label label1;
        private Label label2;
        private TextBox Sweep1_Scan_TimeTextBox;
        private TextBox Sweep1_Return_TimeTextBox;
        private Label label3;
        private Label label4;
        private ComboBox Sweep1_Mark_FreqTextBox;
        private Label Sweep1_Mark_Freq_Label;
        private ComboBox Sweep1_State_comboBox;
        private Label label27;
        private TextBox Sweep1_StepNum_TextboBox;
        private Label Sweep1_StepNum_Label;
        private ComboBox Sweep1_Type_comboBox;
        private Label label16;
        private TextBox Sweep2_StepNum_TextboBox;
        private Label Sweep2_StepNum_Label;
        private ComboBox Sweep2_Type_comboBox;
        private Label label19;
        private Label label20;
        private Label label21;
        private TextBox Sweep2_Start_KeepTextBox;
        private TextBox Sweep2_Stop_KeepTextBox;
        private Label label22;
        private Label label23;
        private Label label24;
        private TextBox Sweep2_Mark_Freq_TextboBox;
        private Label label25;
        private Label label28;
        private TextBox Sweep2_Start_FreqTextBox;
        private TextBox Sweep2_Stop_FreqTextBox;
        private Label label29;
        private Label label30;
        private ComboBox Sweep2_TrigSource_comboBox;
        private Label label31;
        private ComboBox Sweep2_TrigOutput_comboBox;
        private Label label32;
        private Label label33;
        private Label label34;
        private TextBox Sweep2_Scan_TimeTextBox;
        private TextBox Sweep2_Return_TimeTextBox;
        private Label label35;
        private Label label36;
        private ComboBox Sweep2_Mark_FreqTextBox;
        private Label Sweep2_Mark_Freq_Label;
        private ComboBox Sweep2_State_comboBox;
        private Label label38;
        private Button DGScreen;
        private Label label17;
        private TextBox AmplRmsTextBox0;
        private Label AmplRmsLabel0;
        private Label label26;
        private TextBox AmplRmsTextBox1;
        private Label AmplRmsLabel1;

        ////////Sweep//////////
        //////////////////////////////////////////////////////////////
        /////////模块和UI类/////////////////////////////////////////////
        LBSoft.IndustrialCtrls.Buttons.LBButton[] waveFormLBButton = new LBSoft.IndustrialCtrls.Buttons.LBButton[8];

        ComboBox[] SweepComboBox = new ComboBox[10];
        TextBox[] SweepParaTextBox = new TextBox[16];
        /// <summary>
        /// Held for the form's lifetime, so a single RigolDGSweep instance serves both sweep tabs.
        /// </summary>
        RigolDGSweep DGSweep = new RigolDGSweep();  


        /// <summary>
        /// Each UI_ array holds one entry per channel: index 0 for channel 1 and index 1 for
        /// channel 2, as the reply handling in GetSignalShape shows. Entries start out null until
        /// they are assigned.
        /// </summary>
        TextBox[] UI_typeTextBox = new TextBox[2];
        TextBox[] UI_freqTextBox = new TextBox[2];
        TextBox[] UI_phaseTextBox = new TextBox[2];
        TextBox[] UI_amplTextBox = new TextBox[2];
        TextBox[] UI_amplRmsTextBox = new TextBox[2];
        TextBox[] UI_offsetTextBox = new TextBox[2];
        TextBox[] UI_hiAmpltextBox = new TextBox[2];
        TextBox[] UI_loAmpltextBox = new TextBox[2];
        TextBox[] UI_dutytextBox = new TextBox[2];
        TextBox[] UI_symmetrytextBox = new TextBox[2];


        Label[] UI_typeLabel = new Label[2];
        Label[] UI_freqLabel = new Label[2];
        Label[] UI_phaseLabel = new Label[2];
        Label[] UI_amplLabel = new Label[2];
        Label[] UI_amplRmsLabel = new Label[2];
        Label[] UI_offsetLabel = new Label[2];
        Label[] UI_dutylabel = new Label[2];
        Label[] UI_symmetryLabel = new Label[2];

        Label[] UI_freqUnitLabel = new Label[2];
        Label[] UI_phaseUnitLabel = new Label[2];
        Label[] UI_amplUnitLabel = new Label[2];
        Label[] UI_offsetUnitLabel = new Label[2];
        Label[] UI_dutyUnitlabel = new Label[2];
        Label[] UI_symmetryUnitLabel = new Label[2];
        /////////////////////////////////////////////////////////////

        private bool CurrWaveFormSineState = false;
        private bool CurrWaveFormSquareState = false;
        private bool CurrWaveFormRampState = false;
        private bool CurrWaveFormPulseState = false;
        private bool CurrWaveFormNoiseState = false;
        private bool CurrWaveFormArbState = false;
        private bool CurrWaveFormHarmonioState = false;
        private bool CurrWaveFormUserState = false;

        /// <summary>
        /// Channel 1 starts out selected and channel 2 does not.
        /// </summary>
        private bool CurrCH1State = true;
        private bool CurrCH2State = false;

        /// <summary>
        /// Rewritten by GetChxState replies whenever the reported state contains ON or OFF, and
        /// otherwise left unchanged.
        /// </summary>
        private bool CurrOutPut1State = false;
        private bool CurrOutPut2State = false;

        /// <summary>
        /// Rewritten by GetSweepChxState replies using the same ON/OFF rule as the output flags.
        /// </summary>
        private bool CurrCH1SweepState = false;
        private bool CurrCH2SweepState = false;

        /// <summary>
        /// Holds one waveform name per channel, and both channels start as "Sine".
        /// </summary>
        private string[] CurrTypeWave = {"Sine", "Sine"};
        private string setOutPutChan = "1";

        //图像显示类///
        private string factory = "RIGOL";

        /// <summary>
        /// Holds the most recently decoded screen image. Each new image replaces the reference, and
        /// the picture box background points at the same object.
        /// </summary>
        private Image DisDGimage = null;
        public long DGScreenTimeStamp = 1;//下载数据的时间戳         

        private System.ComponentModel.IContainer components = null;
        //////////////////////////////////////////////////////////////////////
        public RigolDG4000(string session, string describe)
        {
            // The designer-created controls must exist before the Load handler reaches into them.
            InitializeComponent();

            this.session = session;
            this.describe = describe;
        }

        //交互界面初始化//
        private void RigolDG4000_Load(object sender, EventArgs e)
        {
            // Runs first on load, before the image refresh setting and the event subscription, so
            // that the default command precedes every other request this form sends.
            SetDGProperty("DG_DEFAULT");
            // Sends state "0", time "5" and ratio "50". GetCmdObject turns these into three
            // separate CmdList entries.
            SetDGImageRefreshCmd("0", "5", "50");   
            // From here on, pushed images go to ReceiveImageDate. The handler is removed again in
            // FormClosed.
            DM.ReceiveDGImageDataEvent += ReceiveImageDate;    
            

            // The whole string, comma and all, travels as the single CmdList entry because it
            // contains no ';'.
            SetDGProperty("DG_SET_CONSOLE,:SYSTem:LANGuage SCHinese");

            // The setting queries come after these two initialisation calls because their replies
            // write into the UI_ arrays and the sweep combo boxes, whose array entries start out
            // null.
            InitializeControls();            
            InitializeUserViewControls();
            // Sends six independent queries. Each reply updates its controls whenever it arrives,
            // in no guaranteed order.
            RefreshGetDGSetting();
            // Pulls one screenshot right away so the picture box is not blank while it waits for
            // the next pushed image.
            ManualGetDGImage();
        }

        private void RigolDG4000_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After this unsubscription, pushed images no longer call Invoke on a form that is
            // closing.
            DM.ReceiveDGImageDataEvent -= ReceiveImageDate;
            // Sends the same state and ratio as on load but with time "10", and it uses a fresh
            // command message.
            SetDGImageRefreshCmd("0", "10", "50");
        }
        private void EnableDG4000Form()
        {
            // Invoke runs the change on the form's UI thread and blocks until it is done. Inside a
            // Response callback that is already running under Invoke, it simply runs inline.
            this.Invoke((Action)(() =>
            {
                FormGroupBox.Enabled = true;
            }));
        }
        private void DisEnableDG4000Form()
        {
            this.Invoke((Action)(() =>
            {
                FormGroupBox.Enabled = false;
            }));
        } 

        //手动刷新/自动刷新/出图设置  
        private void ReceiveImageDate(IMessage message)
        {
            // Any failure in here, such as a non-TCP message, a missing "WaveCmd" key or bytes
            // that are not an image, is swallowed, and the image shown stays unchanged.
            try
            {
                TCPMessage req = message as TCPMessage;
                // The payload is a MessagePack map from string keys to raw byte arrays.
                Dictionary<string, byte[]> dicTest = (Dictionary<string, byte[]>)MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(req.Data);
                // The "WaveCmd" key must be present. Without it the indexer throws and the catch
                // drops the message.
                string cmd = System.Text.Encoding.GetEncoding("utf-8").GetString(dicTest["WaveCmd"]);

                // An empty command name means the message is ignored even if it carries image
                // bytes.
                if (cmd != "")
                {
                    if (dicTest.Keys.Contains("ImageData"))
                    {
                        byte[] ImageByte = dicTest["ImageData"];

                        // Payloads of 100 bytes or fewer are skipped rather than decoded.
                        if (ImageByte != null && ImageByte.Length > 100)
                        {                       
                            // The picture box may only be touched on the UI thread, so decoding
                            // and assignment happen inside Invoke.
                            this.Invoke((Action)(() =>
                            {
                                MemoryStream stream = new MemoryStream(ImageByte);
                                using (Image decoded = Image.FromStream(stream)) DisDGimage = new Bitmap(decoded);
                                this.pictureBox1.BackgroundImage = DisDGimage;
                                // The decoded image is copied into a Bitmap of its own, so the
                                // stream can be disposed while the background image lives on.
                                stream.Dispose();
                            }));
                            
                            // Updated only after a successful Invoke. A payload that fails to
                            // decode throws first, so the status text is not touched.
                            this.RefreshStatusText("刷新时间:  " + DateTime.Now.ToLocalTime().ToString());
                        }
                    }
                }
            }
            catch { }
        }

        //数据结构
        private byte[] GetCmdObject(string cmd)
        {
            // Splitting on ';' lets one call carry several instrument commands. For example,
            // "Refresh,0;Time,5;Ratio,50" becomes the three entries "Refresh,0", "Time,5" and
            // "Ratio,50".
            List<string> CmdList = new List<string>();
            CmdList.Clear();
            var temp = cmd.Split(';');
            for (int i = 0; i < temp.Count(); i++)
                CmdList.Add(temp[i]);

            // Every message carries the same four keys. Only CmdList differs between calls.
            var cmdDic = new Dictionary<string, List<string>>();
            cmdDic.Add("Factory", new List<string>() { factory });
            cmdDic.Add("Address", new List<string>() { session });
            cmdDic.Add("Describe", new List<string>() { describe });
            cmdDic.Add("CmdList", CmdList);
            // The returned bytes become the payload of the TCPMessage built by each caller.
            return MsgPackUtils.Serialize(cmdDic);
        }

        ////设置DG的属性(图像刷新状态，更新时间，更新比率)/////////
        private int SetDGProperty(string funcode)
        {
            // The result stays 0 after sending. A return of 0 means only that the message was
            // handed to MessageContext, not that the instrument acted on it.
            int result = 0;
            string cmd = funcode;
            // If this check fails, nothing is sent and the caller gets -1.
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }            
            // The message is addressed by the integer form of DM.Ebox.Id and carries
            // ModelCode.EboxCMD. It has no Response handler, so no reply is processed.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.EboxCMD, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(msg);
            return result;
        }
        //设置DG的属性(图像刷新状态，更新时间，更新比率)/////////
        private int SetDGProperty(string funcode, string source, string value)
        {
            int result = 0;
            // For example, funcode "DG_WAVE", source "SOUR1" and value "SIN" would produce
            // "DG_WAVE,SOUR1,SIN".
            string cmd = funcode + "," + source + "," + value;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.EboxCMD, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(msg);
            return result;
        }
        //设置DG的属性(图像刷新状态，更新时间，更新比率)/////////
        private int SetDGProperty(string source, string property)
        {
            int result = 0;
            // This two-argument overload always prefixes "DG_SAMEPHASE", so the three-argument
            // form must be used for any other function code.
            string cmd = "DG_SAMEPHASE," + source + "," + property;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.EboxCMD, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(msg);
            return result;
        }

        //获取信号形状////
        private int GetSignalShape(string source, string cmd)
        {
            int result = 0;
            // The incoming cmd argument is overwritten, so only source affects the query. "SOUR1"
            // gives "DG_GET_WAVE,SOUR1".
            cmd = "DG_GET_WAVE," + source;

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            // Queries use ModelCode.GetProperty instead of EboxCMD, and the reply is handled by
            // the Response callback set below.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.GetProperty, GetCmdObject(cmd), true);
            // The callback runs when the reply arrives, after this method has already returned 0.
            // A null reply leaves every control untouched.
            msg.Response = new Action<TCPMessage>(resp =>
            {
                if (resp != null)
                {
                    // The reply is a list of strings, and each one is expected to hold at least
                    // four ';'-separated fields.
                    var req = (List<string>)MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    
                    for (int i = 0; i < req.Count(); i++)
                    {
                        var test = req[i].Split(';');                        
                        // Only entries whose first field contains "0" are applied. All others are
                        // skipped.
                        if (test[0].Contains("0"))
                        {
                            this.Invoke((Action)(() =>
                            {
                                // The third field selects the channel. For example, "0;x;2;SQU\n"
                                // matches "2" and fills index 1 and the channel 2 sweep combo with
                                // "SQU". A field containing "1" is tested first and wins.
                                if (test[2].Contains("1"))
                                {                                    
                                    // The newline is removed before display so the value fits a
                                    // single-line text box. The same value is also written as the
                                    // sweep state combo text.
                                    UI_typeTextBox[0].Text = test[3].Replace("\n", ""); 
                                    Sweep1_State_comboBox.Text = test[3].Replace("\n", "");
                                }
                                else if (test[2].Contains("2"))
                                {                                    
                                    UI_typeTextBox[1].Text = test[3].Replace("\n", "");
                                    Sweep2_State_comboBox.Text = test[3].Replace("\n", "");
                                }
                            }));
                        }
                    }
                }
            });

            MessageContext.Instance.Send(msg);
            return result;
        }

        //设置信号形状////
        private int SetSignalShape(string source, string shape)
        {
            int result = 0;             
            string cmd = "DG_WAVE," + source + "," + shape;

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.EboxCMD, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(msg);
            return result;
        }

        //获取通道状态///
        private int GetChxState(string source, string cmd)
        {
            int result = 0;
            // The cmd argument is replaced here too. "OUT1" gives "DG_GET_OUTPUT,OUT1".
            cmd = "DG_GET_OUTPUT," + source;

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.GetProperty, GetCmdObject(cmd), true);
            msg.Response = new Action<TCPMessage>(resp =>
            {
                if (resp != null)
                {
                    var req = (List<string>)MsgPackUtils.Deserialize<List<string>>(resp.Data);

                    for (int i = 0; i < req.Count(); i++)
                    {
                        var test = req[i].Split(';');
                        
                        // Unlike GetSignalShape, this also requires exactly four fields, so longer
                        // or shorter entries are ignored.
                        if (test[0].Contains("0") && test.Count() == 4)
                        {
                            // ON is tested before OFF, and "OFF" does not contain "ON". A reply of
                            // "0;x;1;on" sets CurrOutPut1State to true, and any other text in the
                            // fourth field leaves the flag as it was.
                            if (test[3].ToUpper().Contains("ON"))
                            {
                                if (test[2].Contains("1")) CurrOutPut1State = true;
                                else if (test[2].Contains("2")) CurrOutPut2State = true;
                            }
                            else if (test[3].ToUpper().Contains("OFF"))
                            {
                                if (test[2].Contains("1")) CurrOutPut1State = false;
                                else if (test[2].Contains("2")) CurrOutPut2State = false;
                            }

                            // The flag is set on the callback's thread, and then the controls are
                            // redrawn on the UI thread once for each matching entry.
                            this.Invoke((Action)(() =>
                            {
                                RefreshChxControlState();
                            }));
                        }
                    }
                }
            });

            MessageContext.Instance.Send(msg);
            return result;
        }

        //获取信号源扫描状态///
        private int GetSweepChxState(string source, string cmd)
        {
            int result = 0;
            // Builds "DG_GET_SWEEP," plus the source, for example "DG_GET_SWEEP,SOUR2". The reply
            // is parsed with the same four-field ON/OFF rule as GetChxState.
            cmd = "DG_GET_SWEEP," + source;

            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.GetProperty, GetCmdObject(cmd), true);
            msg.Response = new Action<TCPMessage>(resp =>
            {
                if (resp != null)
                {
                    var req = (List<string>)MsgPackUtils.Deserialize<List<string>>(resp.Data);

                    for (int i = 0; i < req.Count(); i++)
                    {
                        var test = req[i].Split(';');

                        // A matching entry whose third field contains "2" updates
                        // CurrCH2SweepState, and the same control refresh then follows.
                        if (test[0].Contains("0") && test.Count() == 4)
                        {
                            if (test[3].ToUpper().Contains("ON"))
                            {
                                if (test[2].Contains("1")) CurrCH1SweepState = true;
                                else if (test[2].Contains("2")) CurrCH2SweepState = true;
                            }
                            else if (test[3].ToUpper().Contains("OFF"))
                            {
                                if (test[2].Contains("1")) CurrCH1SweepState = false;
                                else if (test[2].Contains("2")) CurrCH2SweepState = false;
                            }

                            this.Invoke((Action)(() =>
                            {
                                RefreshChxControlState();
                            }));
                        }
                    }
                }
            });

            MessageContext.Instance.Send(msg);
            return result;
        }

        //设置信号源输出状态///
        private int SetChxState(string source, string state)
        {
            int result = 0;
            // For example, source "OUT1" and state "ON" produce "DG_OUTPUT,OUT1,ON". No reply is
            // processed, so the flags change only on the next GetChxState.
            string cmd = "DG_OUTPUT," + source + "," + state;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.EboxCMD, GetCmdObject(cmd), true);
            MessageContext.Instance.Send(msg);
            return result;
        }
        //设置信号源阻抗///
        private int SetChxIMP(string source, string value)
        {
            int result = 0;
            // Produces "DG_CHX_IMP," plus the source and value, sent without a Response handler.
            string cmd = "DG_CHX_IMP," + source + "," + value;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.EboxCMD, GetCmdObject(cmd), true);

            MessageContext.Instance.Send(msg);
            return result;
        }
        //图像刷新命令设置////
        private int SetDGImageRefreshCmd(string state, string time, string ratio)
        {
            int result = 0;

            // With no Ebox this returns 0 before the validity check, so the caller cannot tell
            // this case apart from a sent request.
            if (DM.Ebox == null) return result;

            // Uses ';' between the three settings, so GetCmdObject sends them as three CmdList
            // entries.
            string cmd = "Refresh," + state + ";Time," + time + ";Ratio," + ratio;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            // Goes out under ModelCode.ImageRefreshParamSet. The Response handler below is empty,
            // so any reply is accepted and ignored.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.ImageRefreshParamSet, GetCmdObject(cmd), true);
            msg.Response = new Action<TCPMessage>(resp =>
            {
            });

            MessageContext.Instance.Send(msg);
            return result;
        }
        //手动获取屏幕截图//////////////////////
        private void ManualGetDGImage()
        {
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return;
            }
            // Disables the whole form group while a screenshot request is outstanding, so the user
            // cannot send overlapping commands during the download.
            DisEnableDG4000Form();
            // Sends "DG_SCREEN" under ModelCode.DOWNLOAD_DG_IMAGE. The reply body is expected to
            // be the raw image bytes, not a MessagePack map.
            TCPMessage msg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)ModelCode.DOWNLOAD_DG_IMAGE, GetCmdObject("DG_SCREEN"), true);
            msg.Response = new Action<TCPMessage>(resp =>
            {
                // Re-enables the form for every reply, including a null or empty one, before
                // checking the data.
                this.Invoke((Action)(() =>
                {
                    EnableDG4000Form();
                }));

                // Unlike the pushed-image path, any non-empty reply is decoded here, with no
                // 100-byte minimum and no try/catch.
                if (resp != null && resp.Data.Length != 0)
                {
                    this.Invoke((Action)(() =>
                    {
                        byte[] data = resp.Data;
                        MemoryStream stream = new MemoryStream(data);
                        // This uses the same Bitmap copy as ReceiveImageDate, so the stream can be
                        // disposed right afterwards.
                        using (Image decoded = Image.FromStream(stream)) DisDGimage = new Bitmap(decoded);
                        this.pictureBox1.BackgroundImage = DisDGimage;
                        stream.Dispose();
                    }));

                    this.RefreshStatusText("刷新时间:  " + DateTime.Now.ToLocalTime().ToString());
                }
            });
            MessageContext.Instance.Send(msg);
        }
        
        //刷新信号源参数
        private void RefreshGetDGSetting()
        {
            // Queries the waveform for both sources, then the output state and sweep state of each
            // channel. Each query sends only when the validity check passes.
            GetSignalShape("SOUR1", ""); GetSignalShape("SOUR2", "");  //CH1 CH2信号类型            
            GetChxState("OUT1", ""); GetSweepChxState("SOUR1", "");
            GetChxState("OUT2", ""); GetSweepChxState("SOUR2", "");
        }
    }
}

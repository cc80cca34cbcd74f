/*
 * Drives a two-channel signal generator: each button, knob gesture or parameter send becomes a
 * comma-separated command, which GetCmdObject packs with the factory, session and describe strings
 * into a MsgPack map for MessageContext to send. Most key handlers then call ManualGetDGImage. It
 * disables the display area and queries status, and on a matching reply it loads a screen image
 * and re-enables the area. The chosen waveform type decides which per-channel boxes are enabled,
 * and the send button pushes only enabled, non-empty boxes for the channel in setOutPutChan. Menu
 * and output states are local flags shown as button colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using alrera.protocol;
using eboxcore;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using LBSoft.IndustrialCtrls.Buttons;
using LBSoft.IndustrialCtrls.Knobs;

namespace alrera
{
    public partial class SiglentDG2042X : Form
    {
        /// <summary>
        /// The constructor stores both strings. GetCmdObject sends session as the "Address" entry
        /// and describe as the "Describe" entry of every command object. The load and close
        /// handlers also pass session to SetDGImageRefreshCmd.
        /// </summary>
        private string session;
        private string describe;

        //状态信息
        private bool CurrModState = false;
        /// <summary>
        /// Together with CurrModState above, these seven flags track the menu keys locally. Each
        /// menu handler either makes its own flag the only true one or clears just its own, so at
        /// most one is true at a time. RefreshMenuState colors the buttons from them, and nothing
        /// reads them back from the instrument.
        /// </summary>
        private bool CurrSweepState = false;
        private bool CurrBurstState = false;
        private bool CurrUtilityState = false;
        private bool CurrStoreState = false;
        private bool CurrWaveState = false;
        private bool CurrParaState = false;

        /// <summary>
        /// GetChxState replies seed these at load, and the output button handlers flip them
        /// locally. RefreshChxControlState paints OutPut1lbButton and OutPut2lbButton from these
        /// two flags.
        /// </summary>
        private bool CurrOutPut1State = false;
        private bool CurrOutPut2State = false;
        /// <summary>
        /// True selects tab 0 and false selects tab 1. Only CH1CH2lbButton_Click flips it, so a tab
        /// picked by hand leaves it unchanged.
        /// </summary>
        private bool CurrSelectChx = true;
        /// <summary>
        /// The channel that parameter commands address. The tab change handler, the send button and
        /// each type combo write it, always as "SOUR1" or "SOUR2" in the code shown.
        /// ConfigUserSettingPara turns it into array index 0 or 1.
        /// </summary>
        private string setOutPutChan = "SOUR1";
        /// <summary>
        /// Gate for the knob handlers, which act only when it equals 1. InitializeControls sets it
        /// to 0 and SiglentDG_Load sets it to 1 after setup, so knob events raised during
        /// initialization send nothing.
        /// </summary>
        private int EventStatusEnable = 0;
        /// <summary>
        /// True while the mouse pointer is over CommonlbKnob1; its MouseEnter sets it and
        /// MouseLeave clears it. The wheel and click commands need it together with
        /// EventStatusEnable.
        /// </summary>
        private bool EnterLeaveStatusEnable = false;

        /// <summary>
        /// Stamp of the last accepted screenshot click, in InstrumentCovert.GetTimestamp units.
        /// DGScreen_Click ignores clicks that come less than 1000 of those units after it. A value
        /// of 0 is special: the next click only sets it to 1 and returns.
        /// </summary>
        public long DGScreenTimeStamp = 1;

        /// <summary>
        /// Sent as the "Factory" entry of every command object built by GetCmdObject.
        /// </summary>
        private string factory = "Siglent";

        /// <summary>
        /// Last screen bitmap decoded by ReceiveImageDate or ManualGetDGImage. It becomes
        /// pictureBox1's background image, so each new capture replaces the one displayed.
        /// </summary>
        private Image DisDGimage = null;

        //缓存参数
        private RigolDGSweep DGProperty = new RigolDGSweep();

        /// <summary>
        /// These arrays let channel code pick controls by index: slot 0 holds the controls on the
        /// "OutPut1" tab and slot 1 those on "OutPut2", so index = channel number - 1.
        /// InitializeControls fills them, and the knob array has a single slot for CommonlbKnob1.
        /// The unit labels such as FreqLabel00 are in no array, so TypePropertyEnable never
        /// disables them.
        /// </summary>
        private LBKnob[] UI_commonlbKnob = new LBKnob[1];
        private ComboBox[] UI_typeComboBox = new ComboBox[2];
        private TextBox[] UI_freqTextBox = new TextBox[2];
        private TextBox[] UI_phaseTextBox = new TextBox[2];
        private TextBox[] UI_amplTextBox = new TextBox[2];
        private TextBox[] UI_amplRmsTextBox = new TextBox[2];
        private TextBox[] UI_offsetTextBox = new TextBox[2];
        private TextBox[] UI_dutytextBox = new TextBox[2];
        private TextBox[] UI_symmetrytextBox = new TextBox[2];
        private Label[] UI_typeLabel = new Label[2];
        private Label[] UI_freqLabel = new Label[2];
        private Label[] UI_phaseLabel = new Label[2];
        private Label[] UI_amplLabel = new Label[2];
        private Label[] UI_amplRmsLabel = new Label[2];
        private Label[] UI_offsetLabel = new Label[2];
        private Label[] UI_dutylabel = new Label[2];
        private Label[] UI_symmetryLabel = new Label[2];

        /// <summary>
        /// Builds the designer controls first, then keeps session and describe for GetCmdObject. No
        /// command is sent until SiglentDG_Load runs.
        /// </summary>
        public SiglentDG2042X(string session, string describe)
        {
            InitializeComponent();
            this.session = session;
            this.describe = describe;
        }

        /// <summary>
        /// Goes through Invoke so network response callbacks can call it. FormGroupBox holds every
        /// control except the status strip, which therefore stays live while the area is disabled.
        /// </summary>
        private void EnableSiglentDG2042XForm()
        {
            this.Invoke(new Action(() =>
            {
                FormGroupBox.Enabled = true;
            }));
        }

        /// <summary>
        /// Counterpart of EnableSiglentDG2042XForm. ManualGetDGImage and DGScreen_Click call it
        /// while a screen request is outstanding.
        /// </summary>
        private void DisEnableSiglentDG2042XForm()
        {
            this.Invoke(new Action(() =>
            {
                FormGroupBox.Enabled = false;
            }));
        }

        #region Form界面显示--按键和通道控制---事件函数(SiglentDG_Load)
        /// <summary>
        /// The order matters. InitializeControls fills the UI arrays before the combo handlers it
        /// triggers index them. InitializeUserViewControls positions the form, the image event is
        /// hooked before any refresh, and EventStatusEnable is raised to 1 only after setup.
        /// RefreshGetDGSetting then resets the instrument and queries both outputs, and the first
        /// screen is fetched last.
        /// </summary>
        private void SiglentDG_Load(object sender, EventArgs e)
        {
            InitializeControls();
            InitializeUserViewControls();

            // SiglentDG_FormClosed unhooks this again. ReceiveImageDate does its control updates
            // through Invoke, so the event need not be raised on the UI thread.
            DM.ReceiveDGImageDataEvent += new ReceiveDGImageDataHandler(ReceiveImageDate);

            // Enables the knob handlers; nothing sets it back to 0 after this.
            EventStatusEnable = 1;
            RefreshGetDGSetting();

            // Sent before the first screen fetch; SiglentDG_FormClosed repeats the same call with
            // the same three values.
            SetDGImageRefreshCmd(session, "0", "10", "50");
            ManualGetDGImage();
        }

        //信号源-Close
        private void SiglentDG_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Close sends the same refresh command as load, unhooks the image event and finally
            // sends "DG_DEFAULT", the command RefreshGetDGSetting also sends at load.
            SetDGImageRefreshCmd(session, "0", "10", "50");
            // Removing a freshly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance. This detaches the handler added in
            // SiglentDG_Load.
            DM.ReceiveDGImageDataEvent -= new ReceiveDGImageDataHandler(ReceiveImageDate);

            SetDGProperty("DG_DEFAULT");
        }


        #region SiglentDG命令对象

        /// <summary>
        /// Builds the payload every request carries. The command string is split on ';' into
        /// "CmdList", and "Factory", "Address" and "Describe" are added from the form's fields
        /// before MsgPackUtils.Serialize turns the map into bytes. A command without ';', such as
        /// "DG_SCREEN", becomes a one-item list.
        /// </summary>
        private byte[] GetCmdObject(string cmd)
        {

            //cmd拆成list
            List<string> list = new List<string>();
            list.Clear();
            // For example, "Refresh,0;Time,10;Ratio,50" yields three items: "Refresh,0", "Time,10"
            // and "Ratio,50". Commas stay inside the items, and an empty string yields one empty
            // item.
            string[] cmds = cmd.Split(new char[] { ';' });
            for (int i = 0; i < cmds.Count(); i++)
                list.Add(cmds[i]);
            //cmdobject实体
            Dictionary<string, List<string>> cmdObject = new Dictionary<string, List<string>>();
            cmdObject.Clear();
            cmdObject.Add("Factory", new List<string>() { factory });
            cmdObject.Add("Address", new List<string>() { session });
            cmdObject.Add("Describe", new List<string>() { describe });
            cmdObject.Add("CmdList", list);
            return MsgPackUtils.Serialize(cmdObject);
        }
        #endregion

        #region SiglentDG控制台-显示区刷新
        //刷新时间和比例
        private int SetDGImageRefreshCmd(string address, string state, string time, string ratio)
        {
            // Returns 0 without sending when DM.Ebox is null, and -1 when
            // InstrumentCovert.CheckEboxVaild() fails. Otherwise it returns 0 once the request is
            // queued.
            int ret = 0;
            if (DM.Ebox == null) return ret;
            // Joins state, time and ratio as three ';'-separated pairs: state "0", time "10" and
            // ratio "50" give "Refresh,0;Time,10;Ratio,50".
            string cmd = "Refresh," + state + ";" + "Time," + time + ";" + "Ratio," + ratio;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            byte[] data = GetCmdObject(cmd);
            // Code 520 goes only with this command. Elsewhere, 512 carries "DG_GET_SYSERROE", 521
            // the setting and key commands, 522 the output queries and 523 "DG_SCREEN".
            TCPMessage request = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)520, data, true);
            // The response handler is empty, so any reply is dropped and the method returns before
            // the instrument answers.
            request.Response = (TCPMessage resp) =>
            {
            };
            MessageContext.Instance.Send(request);
            return ret;
        }

        /// <summary>
        /// 响应图像
        /// </summary>
        /// <param name="message"></param>
        private void ReceiveImageDate(IMessage message)
        {
            // Handles image pushes raised through DM.ReceiveDGImageDataEvent. The payload is a
            // MsgPack map of byte arrays. The image is shown only when "WaveCmd" decodes to
            // non-empty UTF-8 text and "ImageData" holds more than 200 bytes. The empty catch
            // swallows anything that throws here, such as a message that is not a TCPMessage, a
            // missing "WaveCmd" key or undecodable image bytes, and the previous picture stays in
            // place.
            try
            {
                TCPMessage resp = message as TCPMessage;
                Dictionary<string, byte[]> RespData = MsgPackUtils.Deserialize<Dictionary<string, byte[]>>(resp.Data);

                string addrCmd = System.Text.Encoding.GetEncoding("utf-8").GetString(RespData["WaveCmd"]);

                if (addrCmd != "")
                {
                    if (RespData.Keys.Contains("ImageData"))
                    {
                        byte[] imageData = RespData["ImageData"];

                        // Payloads of 200 bytes or fewer, and a null array, are ignored without
                        // touching the picture or the status text.
                        if (imageData != null && imageData.Length > 200)
                        {
                            this.Invoke(new Action(() =>
                            {
                                MemoryStream stream = new MemoryStream(imageData);
                                // Image.FromStream needs its stream for the image's lifetime.
                                // Copying into a new Bitmap cuts that tie, so the stream can be
                                // disposed two lines later. The using disposes the decoded image,
                                // while the copy stays in DisDGimage.
                                using (Image decoded = Image.FromStream(stream)) DisDGimage = new Bitmap(decoded);
                                pictureBox1.BackgroundImage = DisDGimage;
                                stream.Dispose();
                            }));

                            string strCMD = "刷新时间：";
                            DateTime dt = System.DateTime.Now;
                            dt = dt.ToLocalTime();
                            // Runs outside the Invoke; RefreshStatusText marshals to the UI thread
                            // itself when needed.
                            RefreshStatusText(strCMD + dt.ToString());
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 手动刷新
        /// </summary>
        private void ManualGetDGImage()
        {
            // The screen response below re-enables the group box, as does the early return that
            // follows. A status reply whose lines fail both checks leaves it disabled.
            DisEnableSiglentDG2042XForm();
            if (!InstrumentCovert.CheckEboxVaild()) { EnableSiglentDG2042XForm(); return; }
            // First step of the refresh is a status query with code 512. Only its reply decides
            // whether a screen capture is requested, so nothing is fetched if no reply arrives.
            byte[] data = GetCmdObject("DG_GET_SYSERROE");
            var req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)512, data, true);
            req.Response += (TCPMessage resp) =>
            {
                if (resp != null)
                {
                    List<string> PropertyInfo = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    // Each reply item is a ';'-separated line. Every line whose field 0 and field
                    // 3 both contain "0" sends its own "DG_SCREEN" request, so a reply with two
                    // matching lines fetches the screen twice.
                    for (int i = 0; i < PropertyInfo.Count(); i++)
                    {
                        string[] outputChris = PropertyInfo[i].Split(new char[] { ';' });
                        // Contains is a substring test, so "10" passes as well as "0". Once field
                        // 0 passes, the line must have at least four fields, since field 3 is read
                        // without a count check.
                        if (outputChris[0].Contains("0"))
                        {
                            if (outputChris[3].ToUpper().Contains("0"))
                            {
                                if (!InstrumentCovert.CheckEboxVaild())
                                { return; }
                                // Waits 300 ms on the thread that runs the response callback
                                // before asking for the screen.
                                System.Threading.Thread.Sleep(300);
                                data = GetCmdObject("DG_SCREEN");
                                var reqImage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)523, data, true);
                                reqImage.Response += (TCPMessage resp0) =>
                                {
                                    // Re-enables the screenshot button and the display area as
                                    // soon as any screen reply arrives, null included and before
                                    // the data is checked. An empty reply therefore still unlocks
                                    // the form.
                                    this.Invoke(new Action(() =>
                                    {
                                        DGScreen.Enabled = true;
                                        EnableSiglentDG2042XForm();
                                    }));
                                    if (resp0 != null)
                                    {
                                        // An empty payload leaves the previous picture and status
                                        // text unchanged.
                                        if (resp0.Data.Length != 0)
                                        {
                                            this.Invoke(new Action(() =>
                                            {
                                                byte[] getimageData = resp0.Data;
                                                MemoryStream streamread = new MemoryStream(getimageData);
                                                // Same decode-and-copy as in ReceiveImageDate, so
                                                // the memory stream can be disposed right after.
                                                using (Image decoded = Image.FromStream(streamread)) DisDGimage = new Bitmap(decoded);
                                                pictureBox1.BackgroundImage = DisDGimage;
                                                streamread.Dispose();
                                            }));

                                            string strCMD = "刷新时间:  ";
                                            DateTime dt = System.DateTime.Now;
                                            dt = dt.ToLocalTime();
                                            RefreshStatusText(strCMD + dt.ToString());
                                        }
                                    }
                                };
                                MessageContext.Instance.Send(reqImage);
                            }
                        }
                    }
                }
            };
            MessageContext.Instance.Send(req);
        }

        #endregion

        /// <summary>
        /// 查询通道输出状态
        /// </summary>
        /// <param name="source"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private int GetChxState(string source, string cmd)
        {
            // Asks for one output's state with code 522 and returns at once: -1 when
            // InstrumentCovert.CheckEboxVaild() fails, otherwise 0 before any reply. The answer
            // arrives later in the callback, which sets CurrOutPut1State or CurrOutPut2State and
            // repaints the output buttons.
            int ret = 0;

            // The cmd argument is overwritten, so only source matters: "OUT1" gives
            // "DG_GET_OUTPUT,OUT1".
            cmd = "DG_GET_OUTPUT," + source;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            byte[] data = GetCmdObject(cmd);
            TCPMessage request = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)522, data, true);
            request.Response += (TCPMessage resp) =>
            {
                if (resp != null)
                {
                    List<string> PropertyInfo = MsgPackUtils.Deserialize<List<string>>(resp.Data);
                    for (int i = 0; i < PropertyInfo.Count(); i++)
                    {
                        string[] outputChris = PropertyInfo[i].Split(new char[] { ';' });
                        // A line counts only if field 0 contains "0" and it has exactly four
                        // ';'-separated fields. Field 3 is then read as the state and field 2 as
                        // the channel.
                        if (outputChris[0].Contains("0"))
                        {
                            if ((outputChris.Count() == 4))
                            {
                                // "ON" is tested before "OFF", and uppercasing makes "on" and "On"
                                // match too. A field 3 with neither leaves both flags as they
                                // were.
                                if (outputChris[3].ToUpper().Contains("ON"))
                                {
                                    // A field 2 containing "1" is checked first, so a field such
                                    // as "12" counts as output 1.
                                    if (outputChris[2].Contains("1"))
                                    {
                                        CurrOutPut1State = true;
                                    }

                                    else if (outputChris[2].Contains("2"))
                                    {
                                        CurrOutPut2State = true;
                                    }
                                }
                                else if (outputChris[3].ToUpper().Contains("OFF"))
                                {

                                    if (outputChris[2].Contains("1"))
                                    {
                                        CurrOutPut1State = false;
                                    }
                                    else if (outputChris[2].Contains("2"))
                                    {
                                        CurrOutPut2State = false;
                                    }
                                }
                                // Repaints after every accepted line, even when the state field
                                // matched neither "ON" nor "OFF".
                                this.Invoke(new Action(() =>
                                {
                                    RefreshChxControlState();
                                }));
                            }
                        }
                    }
                }
            };
            MessageContext.Instance.Send(request);
            return ret;
        }

        #region DG设置屏幕功能参数
        /// <summary>
        /// 面板按键设置
        /// </summary>
        private int SetPanelDGProperty(string funcode, string source, string value)
        {
            // Sends a front-panel key as "funcode,source,value", e.g.
            // "DG_SET_KEYPANEL,KB_FUNC1,1", with code 521 and no response handler. Returns -1 when
            // InstrumentCovert.CheckEboxVaild() fails and 0 once the request is queued, so 0 does
            // not mean the key took effect.
            int ret = 0;

            string cmd = funcode + "," + source + "," + value;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            byte[] data = GetCmdObject(cmd);
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)521, data, true);
            MessageContext.Instance.Send(req);
            return ret;
        }

        /// <summary>
        /// "DG_DEFAULT" 默认
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        private int SetDGProperty(string function)
        {
            // Sends a bare command such as "DG_DEFAULT", using code 521 and the same return values
            // as SetPanelDGProperty. GetCmdObject still splits it on ';'.
            int ret = 0;

            string cmd = function;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }
            byte[] data = GetCmdObject(cmd);
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)521, data, true);
            MessageContext.Instance.Send(req);
            return ret;
        }

        /// <summary>
        /// 信号参数设置
        /// </summary>
        private int SetDGProperty(string funcode, string source, string value)
        {
            // Builds the same three-part command as SetPanelDGProperty, but callers pack a
            // parameter name into source, so the result has four fields. For example,
            // "DG_SET_FREQ", "SOUR1,FRQ" and "1000" give "DG_SET_FREQ,SOUR1,FRQ,1000".
            int ret = 0;

            string cmd = funcode + "," + source + "," + value;
            if (!InstrumentCovert.CheckEboxVaild())
            {
                return -1;
            }

            byte[] data = GetCmdObject(cmd);
            TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)521, data, true);
            MessageContext.Instance.Send(req);
            return ret;
        }
        #endregion
        #endregion

        //通道状态
        private void RefreshGetDGSetting()
        {
            // "DG_DEFAULT" is sent before the two output queries. All three go out without
            // waiting, and the output flags are filled in as the query replies arrive.
            SetDGProperty("DG_DEFAULT");
            GetChxState("OUT1", "");
            GetChxState("OUT2", "");
        }
        #region DG设置信号参数
        //输出信号参数配置
        private void ConfigUserSettingPara()
        {
            // Strips "OUT", "SOUR" or "CH" and subtracts one, so "SOUR2" gives 2 - 1 = 1 and
            // "SOUR1" gives 0. Convert.ToInt16 throws if the text left after stripping is not a
            // number, so setOutPutChan must keep one of these forms.
            int index = Convert.ToInt16(setOutPutChan.Replace("OUT", "").Replace("SOUR", "").Replace("CH", "")) - 1;//0 or 1

            // Any other index returns before the image refresh, so nothing is sent.
            if ((index != 0) && (index != 1))
            {
                return;
            }

            // Requires one of the two tabs to be selected; their texts are "OutPut1" and
            // "OutPut2". The channel itself comes from setOutPutChan, not from the tab shown. If
            // this check fails, no parameter is sent, but the screen is still refreshed.
            string selectTag = OutPut_Para_Display_tabControl.SelectedTab.Text.ToUpper();

            if (selectTag.Contains("OUTPUT1") || selectTag.Contains("OUTPUT2"))
            {
                // Only enabled, non-empty boxes are sent, and TypePropertyEnable decides which are
                // enabled for the current waveform type; for "Noise" only amplitude goes out.
                // Commands follow a fixed order: frequency, phase, amplitude, offset, duty,
                // symmetry. The RMS box is never sent itself; its value reaches the instrument
                // through the amplitude box it fills.
                if (UI_freqTextBox[index].Enabled && (UI_freqTextBox[index].Text != ""))
                {
                    // The box's Tag is read as a RigolDGProperty and given the raw text with false
                    // before the command is sent. The command carries the box text as typed.
                    RigolDGProperty sp = UI_freqTextBox[index].Tag as RigolDGProperty;
                    String freqtextBox_str = UI_freqTextBox[index].Text;
                    sp.SetValue(freqtextBox_str, false);
                    SetDGProperty("DG_SET_FREQ", setOutPutChan + ",FRQ", UI_freqTextBox[index].Text);//freq
                }
                if (UI_phaseTextBox[index].Enabled && (UI_phaseTextBox[index].Text != ""))
                {
                    RigolDGProperty sp = UI_phaseTextBox[index].Tag as RigolDGProperty;
                    String phasetextBox_str = UI_phaseTextBox[index].Text;
                    sp.SetValue(phasetextBox_str, false);
                    SetDGProperty("DG_SET_PHASe", setOutPutChan + ",PHSE", UI_phaseTextBox[index].Text);
                }
                if (UI_amplTextBox[index].Enabled && (UI_amplTextBox[index].Text != ""))
                {
                    RigolDGProperty sp = UI_amplTextBox[index].Tag as RigolDGProperty;
                    String ampltextBox_str = UI_amplTextBox[index].Text;
                    sp.SetValue(ampltextBox_str, false);
                    SetDGProperty("DG_SET_VOLTage", setOutPutChan + ",AMP", UI_amplTextBox[index].Text);
                }
                if (UI_offsetTextBox[index].Enabled && (UI_offsetTextBox[index].Text != ""))
                {
                    RigolDGProperty sp = UI_offsetTextBox[index].Tag as RigolDGProperty;
                    String offsettextBox_str = UI_offsetTextBox[index].Text;
                    sp.SetValue(offsettextBox_str, false);
                    SetDGProperty("DG_SET_OFFSet", setOutPutChan + ",OFST", UI_offsetTextBox[index].Text);
                }
                if (UI_dutytextBox[index].Enabled && (UI_dutytextBox[index].Text != ""))
                {
                    RigolDGProperty sp = UI_dutytextBox[index].Tag as RigolDGProperty;
                    String dutytextBox_str = UI_dutytextBox[index].Text;
                    sp.SetValue(dutytextBox_str, false);
                    SetDGProperty("DG_SET_SQUare", setOutPutChan + ",DUTY", UI_dutytextBox[index].Text);
                }
                if (UI_symmetrytextBox[index].Enabled && (UI_symmetrytextBox[index].Text != ""))
                {
                    RigolDGProperty sp = UI_symmetrytextBox[index].Tag as RigolDGProperty;
                    String symmetrytextBox_str = UI_symmetrytextBox[index].Text;
                    sp.SetValue(symmetrytextBox_str, false);
                    SetDGProperty("DG_SET_RAMP", setOutPutChan + ",SYM", UI_symmetrytextBox[index].Text);
                }
            }
            // The screen refresh is queued after every parameter command.
            ManualGetDGImage();
        }

        #endregion
        //单行文本刷新
        private void RefreshStatusText(string doc)
        {
            // Callable from network callbacks as well as from UI handlers. Off the UI thread it
            // marshals through Invoke; on the UI thread it writes the label directly.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                toolStripStatusLabel1.Text = doc;
            }
        }

        //单行文本刷新-发布消息
        private void RefreshStatusTextAndPubMssage(string doc)
        {
            // Same as RefreshStatusText, but it also hands the text to DM.PubMessage with
            // MessageState.Info, on the UI thread in both branches.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    DM.PubMessage(doc, MessageState.Info);
                    toolStripStatusLabel1.Text = doc;
                }));
            }
            else
            {
                DM.PubMessage(doc, MessageState.Info);
                toolStripStatusLabel1.Text = doc;
            }
        }

        /// <summary>
        /// Points setOutPutChan at the visible tab's channel before sending, because the type combo
        /// handlers may have left it on the other channel. Tab index 0 gives "SOUR1" and index 1
        /// gives "SOUR2".
        /// </summary>
        private void RefreshDGParaButton_Click(object sender, EventArgs e)
        {
            switch (OutPut_Para_Display_tabControl.SelectedIndex)
            {
                case 0:
                    {
                        setOutPutChan = "SOUR1";
                        break;
                    }
                case 1:
                    {
                        setOutPutChan = "SOUR2";
                        break;
                    }
            }

            // The commands are only queued when this status text appears. ManualGetDGImage later
            // overwrites it with the refresh time once a screen arrives.
            ConfigUserSettingPara();
            RefreshStatusText("正在更新 " + setOutPutChan + "参数...");
        }

        #region  SiglentDG控制台--Form界面的显示
        //界面控制描述符数组
        private void InitializeControls()
        {
            //commolknob描述数组初始化
            UI_commonlbKnob[0] = CommonlbKnob1;

            //下拉菜单控件描述符初始化
            UI_typeComboBox[0] = TypeComboBox0;
            // Each pair maps channel 1's control into slot 0 and channel 2's into slot 1. All
            // handlers index these arrays, so each pair must stay matched to the tab its controls
            // sit on.
            UI_typeComboBox[1] = TypeComboBox1;

            //信号TextBox控件描述符初始化
            UI_dutytextBox[0] = DutytextBox0;
            UI_dutytextBox[1] = DutytextBox1;
            UI_symmetrytextBox[0] = SymmetrytextBox0;
            UI_symmetrytextBox[1] = SymmetrytextBox1;

            UI_offsetTextBox[0] = OffsetTextBox0;
            UI_offsetTextBox[1] = OffsetTextBox1;
            UI_amplTextBox[0] = AmplTextBox0;
            UI_amplTextBox[1] = AmplTextBox1;
            UI_amplRmsTextBox[0] = AmplRmsTextBox0;
            UI_amplRmsTextBox[1] = AmplRmsTextBox1;
            UI_freqTextBox[0] = FreqTextBox0;
            UI_freqTextBox[1] = FreqTextBox1;
            UI_phaseTextBox[0] = PhaseTextBox0;
            UI_phaseTextBox[1] = PhaseTextBox1;

            //信号Lable控件描述符初始化
            UI_phaseLabel[0] = PhaseLabel0;
            UI_phaseLabel[1] = PhaseLabel1;
            UI_offsetLabel[0] = OffsetLabel0;
            UI_offsetLabel[1] = OffsetLabel1;
            UI_amplLabel[0] = AmplLabel0;
            UI_amplLabel[1] = AmplLabel1;
            UI_amplRmsLabel[0] = AmplRmsLabel0;
            UI_amplRmsLabel[1] = AmplRmsLabel1;
            UI_dutylabel[0] = Dutylabel0;
            UI_dutylabel[1] = Dutylabel1;
            UI_symmetryLabel[0] = SymmetryLabel0;
            UI_symmetryLabel[1] = SymmetryLabel1;
            UI_freqLabel[0] = FreqLabel0;
            UI_freqLabel[1] = FreqLabel1;
            UI_typeLabel[0] = TypeLabel0;
            UI_typeLabel[1] = TypeLabel1;

            // Knob events stay ignored until SiglentDG_Load sets this back to 1.
            EventStatusEnable = 0;

            //旋钮滚轮事件
            for (int i = 0; i < UI_commonlbKnob.Count(); i++)
            {
                // The wheel handler is hooked here rather than in InitializeComponent. It serves
                // every knob in the array by comparing sender.
                UI_commonlbKnob[i].MouseWheel += CommonKnobMouseWheelChange;
            }

            // Each channel gets six RigolDGProperty objects, each bound to one of that channel's
            // text boxes. Channels 0 and 1 receive identical arguments apart from the box.
            DGProperty.spFrq0 = new RigolDGProperty(0, 40 * 1000000, 0.000001, "HZ", 0, "FRQ", UI_freqTextBox[0]);
            DGProperty.spPhse0 = new RigolDGProperty(0, 360, 0.0001, "", 0, "PHSE", UI_phaseTextBox[0]);
            DGProperty.spAmp0 = new RigolDGProperty(0.002, 10, 0.001, "V", 0, "AMP", UI_amplTextBox[0]);
            DGProperty.spOfst0 = new RigolDGProperty(-9.999, 9.999, 0.001, "V", 0, "OFST", UI_offsetTextBox[0]);
            DGProperty.spDuty0 = new RigolDGProperty(1, 99.999, 0.001, "%", 0, "DUTY", UI_dutytextBox[0]);
            DGProperty.spSymmetry0 = new RigolDGProperty(1, 99.999, 0.001, "%", 0, "SYMMETRY", UI_symmetrytextBox[0]);

            DGProperty.spFrq1 = new RigolDGProperty(0, 40 * 1000000, 0.000001, "HZ", 0, "FRQ", UI_freqTextBox[1]);
            DGProperty.spPhse1 = new RigolDGProperty(0, 360, 0.0001, "", 0, "PHSE", UI_phaseTextBox[1]);
            DGProperty.spAmp1 = new RigolDGProperty(0.002, 10, 0.001, "V", 0, "AMP", UI_amplTextBox[1]);
            DGProperty.spOfst1 = new RigolDGProperty(-9.999, 9.999, 0.001, "V", 0, "OFST", UI_offsetTextBox[1]);
            DGProperty.spDuty1 = new RigolDGProperty(1, 99.999, 0.001, "%", 0, "DUTY", UI_dutytextBox[1]);
            DGProperty.spSymmetry1 = new RigolDGProperty(1, 99.999, 0.001, "%", 0, "SYMMETRY", UI_symmetrytextBox[1]);

            // With a drop-down list, assigning Text selects the matching "Sine" item and raises
            // SelectedIndexChanged. Each combo handler then sends "DG_WAVE" for its channel and
            // enables the sine fields. Channel 2 is handled last, which leaves setOutPutChan at
            // "SOUR2".
            TypeComboBox0.Text = "Sine";
            TypeComboBox1.Text = "Sine";
        }

        //界面参数初始化
        private void InitializeUserViewControls()
        {
            // Turns every menu button on and shows the knob before the form is moved.
            ModlbButton.Enabled = true;
            SweeplbButton.Enabled = true;
            BurstlbButton.Enabled = true;
            ParalbButton.Enabled = true;
            UtilitylbButton.Enabled = true;
            StorelbButton.Enabled = true;
            WavelbButton.Enabled = true;
            CommonlbKnob1.Visible = true;

            // Moves the form to the right edge of the working area, replacing the centered start
            // position. With a working area 1920 wide and the form's fixed width of 790, Left =
            // 1920 - 790 = 1130, and Top = 790 / 30 = 26 under integer division.
            int w = Screen.GetWorkingArea(this).Width;
            int h = Screen.GetWorkingArea(this).Height;
            this.Left = w - this.Width;
            this.Top = this.Width / 30;
        }
        #endregion 控制台默认界面。

        #region  SiglentDG控制台--按键消息响应
        /// 控制指令与界面线程状态的的确认，以及直接控制\
        private void F1lbButton_Click(object sender, EventArgs e)
        {
            // Each soft key shows its name in the status strip, sends "DG_SET_KEYPANEL,KB_FUNCn,1"
            // and then refreshes the screen image. That refresh disables the display area until a
            // screen reply arrives. F2 through F6 follow the same pattern.
            RefreshStatusText("F1 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_FUNC1", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void F2lbButton_Click(object sender, EventArgs e)
        {
            RefreshStatusText("F2 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_FUNC2", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void F3lbButton_Click(object sender, EventArgs e)
        {
            RefreshStatusText("F3 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_FUNC3", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void F4lbButton_Click(object sender, EventArgs e)
        {
            RefreshStatusText("F4 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_FUNC4", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void F5lbButton_Click(object sender, EventArgs e)
        {
            RefreshStatusText("F5 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_FUNC5", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void F6lbButton_Click(object sender, EventArgs e)
        {
            RefreshStatusText("F6 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_FUNC6", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void PointlbButton_Click(object sender, EventArgs e)
        {
            // The keypad and arrow handlers below send their key with value 1 and refresh the
            // screen the same way, but leave the status text alone.
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_POINT", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num0lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_0", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void NegativelbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NEGATIVE", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num1lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_1", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num2lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_2", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num3lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_3", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num4lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_4", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num5lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_5", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num6lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_6", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num7lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_7", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num8lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_8", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void Num9lbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_NUMBER_9", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void LeftlbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_LEFT", Convert.ToString(1));
            ManualGetDGImage();
        }

        private void RightlbButton_Click(object sender, EventArgs e)
        {
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_RIGHT", Convert.ToString(1));
            ManualGetDGImage();
        }

        //菜单按键操作
        private void RefreshMenuState()
        {
            // Called from click handlers already on the UI thread, where Invoke runs the body
            // synchronously. An active flag paints its button GreenYellow and an inactive one
            // LightGray.
            this.Invoke(new Action(() =>
            {
                if (CurrUtilityState)
                {
                    UtilitylbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    UtilitylbButton.ButtonColor = Color.LightGray;
                }
                if (CurrStoreState)
                {
                    StorelbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    StorelbButton.ButtonColor = Color.LightGray;
                }
                if (CurrWaveState)
                {
                    WavelbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    WavelbButton.ButtonColor = Color.LightGray;
                }
                if (CurrModState)
                {
                    ModlbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    ModlbButton.ButtonColor = Color.LightGray;
                }
                if (CurrSweepState)
                {
                    SweeplbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    SweeplbButton.ButtonColor = Color.LightGray;
                }

                if (CurrBurstState)
                {
                    BurstlbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    BurstlbButton.ButtonColor = Color.LightGray;
                }
                if (CurrParaState)
                {
                    ParalbButton.ButtonColor = Color.GreenYellow;
                }
                else
                {
                    ParalbButton.ButtonColor = Color.LightGray;
                }
            }));
        }

        //Utility
        private void UtilitylbButton_Click(object sender, EventArgs e)
        {
            // Pressing an inactive menu makes it the only active flag; pressing the active one
            // clears it and leaves no menu marked. The key is sent either way. The other menu
            // handlers follow the same pattern with their own flag and key.
            if (!CurrUtilityState)
            {
                CurrModState = false;
                CurrSweepState = false;
                CurrBurstState = false;
                CurrUtilityState = true;
                CurrStoreState = false;
                CurrWaveState = false;
                CurrParaState = false;
            }
            else
            {
                CurrUtilityState = false;
            }

            RefreshMenuState();
            RefreshStatusText("Utility ...");
            // The colors change before the key is sent, and no reply confirms them.
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_UTILITY", Convert.ToString(1));
            ManualGetDGImage();
        }

        //Store
        private void StorelbButton_Click(object sender, EventArgs e)
        {
            if (!CurrStoreState)
            {
                CurrModState = false;
                CurrSweepState = false;
                CurrBurstState = false;
                CurrUtilityState = false;
                CurrStoreState = true;
                CurrWaveState = false;
                CurrParaState = false;
            }
            else
            {
                CurrStoreState = false;
            }
            RefreshMenuState();
            RefreshStatusText("Store ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_STORE_RECALL", Convert.ToString(1));
            ManualGetDGImage();
        }

        //Mod
        private void ModlbButton_Click(object sender, EventArgs e)
        {
            if (!CurrModState)
            {
                CurrModState = true;
                CurrSweepState = false;
                CurrBurstState = false;
                CurrUtilityState = false;
                CurrStoreState = false;
                CurrWaveState = false;
                CurrParaState = false;
            }
            else
            {
                CurrModState = false;
            }

            RefreshMenuState();
            RefreshStatusText("Mod ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_MOD", Convert.ToString(1));
            ManualGetDGImage();
        }

        //Sweep
        private void SweeplbButton_Click(object sender, EventArgs e)
        {
            if (!CurrSweepState)
            {
                CurrModState = false;
                CurrSweepState = true;
                CurrBurstState = false;
                CurrUtilityState = false;
                CurrStoreState = false;
                CurrWaveState = false;
                CurrParaState = false;
            }
            else
            {
                CurrSweepState = false;
            }
            RefreshMenuState();
            RefreshStatusText("Sweep ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_SWEEP", Convert.ToString(1));
            ManualGetDGImage();
        }

        //Burst
        private void BurstlbButton_Click(object sender, EventArgs e)
        {
            if (!CurrBurstState)
            {
                CurrModState = false;
                CurrSweepState = false;
                CurrBurstState = true;
                CurrUtilityState = false;
                CurrStoreState = false;
                CurrWaveState = false;
                CurrParaState = false;
            }
            else
            {
                CurrBurstState = false;
            }

            RefreshMenuState();
            RefreshStatusText("Burst ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_BURST", Convert.ToString(1));
            ManualGetDGImage();
        }

        //Para
        private void ParalbButton_Click(object sender, EventArgs e)
        {
            if (!CurrParaState)
            {
                CurrModState = false;
                CurrSweepState = false;
                CurrBurstState = false;
                CurrUtilityState = false;
                CurrStoreState = false;
                CurrWaveState = false;
                CurrParaState = true;
            }
            else
            {
                CurrParaState = false;
            }

            RefreshMenuState();
            RefreshStatusText("Para ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_PARAMETER", Convert.ToString(1));
            ManualGetDGImage();
        }

        //Wave
        private void WaveformlbButton_Click(object sender, EventArgs e)
        {
            if (!CurrWaveState)
            {
                CurrModState = false;
                CurrSweepState = false;
                CurrBurstState = false;
                CurrUtilityState = false;
                CurrStoreState = false;
                CurrWaveState = true;
                CurrParaState = false;
            }
            else
            {
                CurrWaveState = false;
            }

            RefreshMenuState();
            RefreshStatusText("Waveform ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_WAVES", Convert.ToString(1));
            ManualGetDGImage();
        }

        //CH1CH2
        private void CH1CH2lbButton_Click(object sender, EventArgs e)
        {
            // Sends the channel key, then flips CurrSelectChx and selects the matching tab. The
            // first click after load goes from true to false and shows tab 1.
            RefreshStatusText("CH1/CH2 ...");
            SetPanelDGProperty("DG_SET_KEYPANEL", "KB_CHANNEL", Convert.ToString(1));
            CurrSelectChx = !CurrSelectChx;
            if (CurrSelectChx)
            {
                // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
                // changes; that handler then sets setOutPutChan to match.
                OutPut_Para_Display_tabControl.SelectedIndex = 0;
            }
            else
            {
                OutPut_Para_Display_tabControl.SelectedIndex = 1;
            }
            ManualGetDGImage();
        }

        //输出参数label标签控制
        private void OutPut_Para_Display_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps setOutPutChan on the visible tab's channel: index 0 gives "SOUR1" and index 1
            // gives "SOUR2". Any other index leaves it unchanged.
            switch (OutPut_Para_Display_tabControl.SelectedIndex)
            {
                case 0:
                    {
                        setOutPutChan = "SOUR1";
                        break;
                    }
                case 1:
                    {
                        setOutPutChan = "SOUR2";
                        break;
                    }
            }
        }

        private int GetIndexSelectedToControlIndex(string setOutPutChan)
        {
            // Inverse of the tab handler's mapping: "SOUR1" gives 0, "SOUR2" gives 1 and any other
            // text gives -1.
            int index = -1;
            switch (setOutPutChan)
            {
                case "SOUR1":
                    {
                        index = 0;
                        break;
                    }
                case "SOUR2":
                    {
                        index = 1;
                        break;
                    }
            }
            return index;
        }

        //showsinal按键状态更新
        private void RefreshChxControlState()
        {
            // Paints from the flags alone. The output handlers call it directly, and GetChxState
            // replies call it through Invoke.
            if (CurrOutPut1State)
            {
                OutPut1lbButton.ButtonColor = Color.GreenYellow;
            }
            else
            {
                OutPut1lbButton.ButtonColor = Color.LightGray;
            }
            if (CurrOutPut2State)
            {
                OutPut2lbButton.ButtonColor = Color.GreenYellow;
            }
            else
            {
                OutPut2lbButton.ButtonColor = Color.LightGray;
            }
        }

        //Output1
        private void OutPut1lbButton_Click(object sender, EventArgs e)
        {
            // Flips the local flag without reading any reply, and sends the same KB_OUTPUT1 key in
            // both directions. Turning it on also shows tab 0. Unlike the menu keys, no screen
            // refresh follows.
            if (!CurrOutPut1State)
            {
                CurrOutPut1State = true;
                OutPut_Para_Display_tabControl.SelectedIndex = 0;
                RefreshStatusText("OutPut1 ...");
                SetPanelDGProperty("DG_SET_KEYPANEL", "KB_OUTPUT1", Convert.ToString(1));
            }
            else
            {
                CurrOutPut1State = false;
                RefreshStatusText("OutPut1 ...");
                SetPanelDGProperty("DG_SET_KEYPANEL", "KB_OUTPUT1", Convert.ToString(1));
            }
            RefreshChxControlState();
        }

        //Output2
        private void OutPut2lbButton_Click(object sender, EventArgs e)
        {
            // Same as the output-1 handler, for output 2 and tab 1. The else-if condition is
            // always true when reached.
            if (!CurrOutPut2State)
            {
                CurrOutPut2State = true;
                OutPut_Para_Display_tabControl.SelectedIndex = 1;
                RefreshStatusText("OutPut2 ...");
                SetPanelDGProperty("DG_SET_KEYPANEL", "KB_OUTPUT2", Convert.ToString(1));
            }
            else if (CurrOutPut2State)
            {
                CurrOutPut2State = false;
                RefreshStatusText("OutPut2 ...");
                SetPanelDGProperty("DG_SET_KEYPANEL", "KB_OUTPUT2", Convert.ToString(1));
            }
            RefreshChxControlState();
        }
        #endregion //控制台按键消息响应及直接控制

        #region  SiglentDG控制台--Knob控制及取消选择
        //Common knob-多控件消息响应
        private void CommonKnobMouseWheelChange(object sender, MouseEventArgs args)
        {
            // Wheel movement sends a knob key only when the sender is CommonlbKnob1,
            // EventStatusEnable is 1 and the pointer is over the knob. The console lines trace
            // each call.
            Console.WriteLine("EnterLeave: " + Convert.ToString(EnterLeaveStatusEnable));
            if (sender == UI_commonlbKnob[0])
            {
                if ((EventStatusEnable == 1) && EnterLeaveStatusEnable)
                {
                    Console.WriteLine("args.Delta: " + Convert.ToString(args.Delta));
                    // A positive Delta sends KB_KNOB_LEFT, and zero or negative sends
                    // KB_KNOB_RIGHT, so a notch of 120 maps to left and -120 to right. No screen
                    // refresh follows.
                    if (args.Delta > 0)
                    {
                        RefreshStatusText("向左 ...");
                        SetPanelDGProperty("DG_SET_KEYPANEL", "KB_KNOB_LEFT", Convert.ToString(1));
                    }

                    else
                    {
                        RefreshStatusText("向右 ...");
                        SetPanelDGProperty("DG_SET_KEYPANEL", "KB_KNOB_RIGHT", Convert.ToString(1));
                    }
                }
            }
        }

        private void CommonlbKnob1_MouseEnter(object sender, EventArgs e)
        {
            // Arms the wheel and click handlers; MouseLeave disarms them.
            EnterLeaveStatusEnable = true;
        }

        private void CommonlbKnob1_MouseLeave(object sender, EventArgs e)
        {
            EnterLeaveStatusEnable = false;

        }

        //Common knob鼠标点击
        private void CommonlbKnob1_MouseClick(object sender, MouseEventArgs e)
        {
            // A click sends KB_KNOB_DOWN under the same three conditions as the wheel handler,
            // with no screen refresh.
            if (sender == UI_commonlbKnob[0])
            {
                if ((EventStatusEnable == 1) && EnterLeaveStatusEnable)
                {
                    RefreshStatusText("按下 ...");
                    SetPanelDGProperty("DG_SET_KEYPANEL", "KB_KNOB_DOWN", Convert.ToString(1));
                }
            }
        }


        #endregion
        #region  SiglentDG控制台【快捷键】窗口--设置下载和截图

        //截屏
        private void DGScreen_Click(object sender, EventArgs e)
        {
            // A zero stamp is only reset to 1, and the click is ignored. Otherwise, a click less
            // than 1000 GetTimestamp units after the last accepted one is ignored, and an accepted
            // click stores the current stamp.
            if (DGScreenTimeStamp == 0)
            {
                DGScreenTimeStamp = 1;
                return;
            }
            else
            {
                long curTimes;
                curTimes = InstrumentCovert.GetTimestamp();
                if ((curTimes - DGScreenTimeStamp) < 1000)
                {
                    return;
                }
                else
                {
                    DGScreenTimeStamp = InstrumentCovert.GetTimestamp();
                }
            }

            // The button and the display area stay disabled until one of three things re-enables
            // them: a screen reply, a cancelled dialog or a failed
            // InstrumentCovert.CheckEboxVaild().
            DGScreen.Enabled = false;
            DisEnableSiglentDG2042XForm();
            SaveFileDialog savedialog = new SaveFileDialog();
            savedialog.Filter = "Jpg 图片|*.jpg";
            savedialog.FilterIndex = 0;
            savedialog.RestoreDirectory = true;
            savedialog.CheckPathExists = true;
            // The default name is "DG" followed by 14 digits from the pattern yyyyMMddHHmmss, and
            // the Jpg filter is the only choice offered.
            savedialog.FileName = "DG" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            if (savedialog.ShowDialog() == DialogResult.OK)
            {
                Image image = null;
                string strCmd = "DG_SCREEN";
                if (!InstrumentCovert.CheckEboxVaild())
                {
                    this.Invoke(new Action(() =>
                    {
                        DGScreen.Enabled = true;
                        EnableSiglentDG2042XForm();
                    }));
                    return;
                }
                byte[] data = GetCmdObject(strCmd);
                TCPMessage request = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)523, data, true);
                // The callback reuses savedialog.FileName chosen above, so the file is written
                // only after the reply arrives. Any reply, even null, re-enables the controls
                // first; a null reply then shows no message.
                request.Response += (TCPMessage resp) =>
                {
                    this.Invoke(new Action(() =>
                    {
                        DGScreen.Enabled = true;
                        EnableSiglentDG2042XForm();
                    }));
                    if (resp != null)
                    {
                        if (resp.Data != null && resp.Data.Length != 0)
                        {
                            byte[] getimageData = resp.Data;
                            MemoryStream streamread = new MemoryStream(getimageData);
                            image = Image.FromStream(streamread);
                            Image img = (Image)image;

                            // ImageUtil.AddWaterMark stamps DM.User.UserName and the local time
                            // onto the saved JPEG only; the picture shown on screen is not
                            // changed.
                            image = ImageUtil.AddWaterMark(img, DM.User.UserName + " " + DateTime.Now.ToLocalTime().ToString());
                            image.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                            RefreshStatusTextAndPubMssage("信号源截图，保存成功!");

                        }
                        else
                        {
                            // A null or empty payload reports failure and writes no file.
                            RefreshStatusTextAndPubMssage("信号源截图，保存失败!");
                        }
                    }
                };
                MessageContext.Instance.Send(request);
            }
            else
            {
                // Cancelling re-enables the button and the area. FormGroupBox is enabled directly
                // here and again through EnableSiglentDG2042XForm.
                DGScreen.Enabled = true;
                FormGroupBox.Enabled = true;
                EnableSiglentDG2042XForm();
            }
        }

        #endregion

        #region DG信号参数改变
        //TextBox0
        private void AmplRmsTextBox0_TextChanged(object sender, EventArgs e)
        {
            // The text is trimmed and passed through InstrumentCovert.CheckDataValid before
            // parsing. When MeasDataToDouble fails, the amplitude box keeps its text.
            double ampRms = 0;
            String amptextBox_str = AmplRmsTextBox0.Text.Trim();

            amptextBox_str = InstrumentCovert.CheckDataValid(amptextBox_str);
            bool ret = InstrumentCovert.MeasDataToDouble(amptextBox_str, out ampRms);
            if (ret)
            {
                // 2.828 approximates 2√2, the ratio of a sine's peak-to-peak value to its RMS
                // value, so typing 1 here puts "2.828" in the amplitude box. Writing AmplTextBox0
                // raises its TextChanged, which writes back into this box with this handler
                // detached, so the exchange stops there.
                AmplTextBox0.Text = (ampRms * 2.828).ToString("G4");
            }
        }
        //TextBox1
        private void AmplRmsTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Channel 2 copy of the RMS handler, with the same 2.828 factor and the same round
            // trip. Because the amplitude handler rewrites this box, RMS text that parses to 0.5
            // becomes amplitude 1.414 and returns as 1.414 / 2.828 = 0.5. The box then shows
            // "0.5", so text like "0.50" comes back shortened.
            double ampRms = 0;
            String amptextBox_str = AmplRmsTextBox1.Text.Trim();
            amptextBox_str = InstrumentCovert.CheckDataValid(amptextBox_str);
            bool ret = InstrumentCovert.MeasDataToDouble(amptextBox_str, out ampRms);
            if (ret)
            {
                AmplTextBox1.Text = (ampRms * 2.828).ToString("G4");
            }
        }

        //幅度改变0
        private void AmplTextBox0_TextChanged(object sender, EventArgs e)
        {
            // Runs both for typed amplitudes and for values the RMS handler writes. Whenever the
            // amplitude parses, the RMS box is rewritten from it.
            double amp = 0;
            String amptextBox_str = AmplTextBox0.Text.Trim();
            amptextBox_str = InstrumentCovert.CheckDataValid(amptextBox_str);
            bool ret = InstrumentCovert.MeasDataToDouble(amptextBox_str, out amp);
            if (ret)
            {
                // This is the inverse of the RMS handler: 2.828 gives "1". "G4" keeps four
                // significant digits, so 5 gives "1.768". The RMS handler is detached meanwhile,
                // so it does not write back into the amplitude box being typed in.
                AmplRmsTextBox0.TextChanged -= AmplRmsTextBox0_TextChanged;
                AmplRmsTextBox0.Text = (amp / 2.828).ToString("G4");
                AmplRmsTextBox0.TextChanged += AmplRmsTextBox0_TextChanged;
            }
        }
        //幅度改变1
        private void AmplTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Channel 2 copy of the amplitude handler, detaching AmplRmsTextBox1_TextChanged
            // around the write in the same way.
            double amp = 0;
            String amptextBox_str = AmplTextBox1.Text.Trim();
            amptextBox_str = InstrumentCovert.CheckDataValid(amptextBox_str);
            bool ret = InstrumentCovert.MeasDataToDouble(amptextBox_str, out amp);
            if (ret)
            {
                AmplRmsTextBox1.TextChanged -= AmplRmsTextBox1_TextChanged;
                AmplRmsTextBox1.Text = (amp / 2.828).ToString("G4");
                AmplRmsTextBox1.TextChanged += AmplRmsTextBox1_TextChanged;
            }
        }

        //类型改变0
        private void TypeComboBox0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a type sends "DG_WAVE,SOUR1,WVTP,<type>", e.g. "DG_WAVE,SOUR1,WVTP,Square",
            // and then enables that type's fields. setOutPutChan stays at "SOUR1" even while the
            // other tab is shown, until a tab change or the send button resets it.
            setOutPutChan = "SOUR1";
            string typeCombox_str = TypeComboBox0.Text;
            SetDGProperty("DG_WAVE", setOutPutChan + ",WVTP", typeCombox_str);
            TypePropertyEnable(setOutPutChan, typeCombox_str);
        }

        //类型改变1
        private void TypeComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Channel 2 counterpart: sends "DG_WAVE,SOUR2,WVTP,<type>" and leaves setOutPutChan at
            // "SOUR2".
            setOutPutChan = "SOUR2";
            string typeCombox_str = TypeComboBox1.Text;
            SetDGProperty("DG_WAVE", setOutPutChan + ",WVTP", typeCombox_str);
            TypePropertyEnable(setOutPutChan, typeCombox_str);
        }

        private void TypePropertyEnable(string source, string type)
        {
            // Same prefix-stripping as ConfigUserSettingPara: "SOUR1" gives index 0 and "SOUR2"
            // gives index 1.
            int index = Convert.ToInt16(source.Replace("OUT", "").Replace("SOUR", "").Replace("CH", "")) - 1;//0 or 1

            // Everything is disabled first, so switching types never leaves the previous type's
            // fields enabled; the switch then turns on only what the new type uses. A type name
            // not listed leaves all fields disabled.
            UI_freqTextBox[index].Enabled = false;
            UI_freqLabel[index].Enabled = false;
            UI_phaseTextBox[index].Enabled = false;
            UI_phaseLabel[index].Enabled = false;
            UI_amplTextBox[index].Enabled = false;
            UI_amplLabel[index].Enabled = false;
            UI_amplRmsTextBox[index].Enabled = false;
            UI_amplRmsLabel[index].Enabled = false;
            UI_offsetTextBox[index].Enabled = false;
            UI_offsetLabel[index].Enabled = false;
            UI_dutytextBox[index].Enabled = false;
            UI_dutylabel[index].Enabled = false;
            UI_symmetrytextBox[index].Enabled = false;
            UI_symmetryLabel[index].Enabled = false;

            // Sine enables frequency, phase, amplitude, RMS amplitude and offset. Square and Pulse
            // add duty, and Ramp adds symmetry instead. Matching is exact and case-sensitive,
            // against the combo items as written.
            switch (type)
            {
                case "Sine":
                    {
                        UI_freqTextBox[index].Enabled = true;
                        UI_freqLabel[index].Enabled = true;
                        UI_phaseTextBox[index].Enabled = true;
                        UI_phaseLabel[index].Enabled = true;
                        UI_amplTextBox[index].Enabled = true;
                        UI_amplLabel[index].Enabled = true;
                        UI_amplRmsTextBox[index].Enabled = true;
                        UI_amplRmsLabel[index].Enabled = true;
                        UI_offsetTextBox[index].Enabled = true;
                        UI_offsetLabel[index].Enabled = true;
                        break;
                    }
                case "Square":
                    {
                        UI_freqTextBox[index].Enabled = true;
                        UI_freqLabel[index].Enabled = true;
                        UI_phaseTextBox[index].Enabled = true;
                        UI_phaseLabel[index].Enabled = true;
                        UI_amplTextBox[index].Enabled = true;
                        UI_amplLabel[index].Enabled = true;
                        UI_amplRmsTextBox[index].Enabled = true;
                        UI_amplRmsLabel[index].Enabled = true;
                        UI_offsetTextBox[index].Enabled = true;
                        UI_offsetLabel[index].Enabled = true;
                        UI_dutytextBox[index].Enabled = true;
                        UI_dutylabel[index].Enabled = true;
                        break;
                    }
                case "Ramp":
                    {
                        UI_freqTextBox[index].Enabled = true;
                        UI_freqLabel[index].Enabled = true;
                        UI_phaseTextBox[index].Enabled = true;
                        UI_phaseLabel[index].Enabled = true;
                        UI_amplTextBox[index].Enabled = true;
                        UI_amplLabel[index].Enabled = true;
                        UI_amplRmsTextBox[index].Enabled = true;
                        UI_amplRmsLabel[index].Enabled = true;
                        UI_offsetTextBox[index].Enabled = true;
                        UI_offsetLabel[index].Enabled = true;
                        UI_symmetrytextBox[index].Enabled = true;
                        UI_symmetryLabel[index].Enabled = true;
                        break;
                    }
                case "Pulse":
                    {
                        UI_freqTextBox[index].Enabled = true;
                        UI_freqLabel[index].Enabled = true;
                        UI_phaseTextBox[index].Enabled = true;
                        UI_phaseLabel[index].Enabled = true;
                        UI_amplTextBox[index].Enabled = true;
                        UI_amplLabel[index].Enabled = true;
                        UI_amplRmsTextBox[index].Enabled = true;
                        UI_amplRmsLabel[index].Enabled = true;
                        UI_offsetTextBox[index].Enabled = true;
                        UI_offsetLabel[index].Enabled = true;
                        UI_dutytextBox[index].Enabled = true;
                        UI_dutylabel[index].Enabled = true;
                        break;
                    }
                // Noise enables amplitude alone, without the RMS box, so only the amplitude
                // handler can change the RMS box.
                case "Noise":
                    {
                        UI_amplTextBox[index].Enabled = true;
                        UI_amplLabel[index].Enabled = true;
                        break;
                    }
                // DC enables offset alone, so for a DC channel ConfigUserSettingPara sends only
                // the offset.
                case "DC":
                    {
                        UI_offsetTextBox[index].Enabled = true;
                        UI_offsetLabel[index].Enabled = true;
                        break;
                    }
            }
        }
        #endregion
    }
}

/*
 * Builds and runs the client's main window. The constructor reads ./main.json into a MainConfig
 * and builds the menu bar, toolbar, left accordion and drawing canvas, then checks for a client
 * update on a background task. MainForm_Load wires global DM events to the status strip and
 * registers either a TCP context (online) or local USB and serial contexts with the shared
 * MessageContext, before any request goes out. Menu and toolbar clicks all reach MenuClick, which
 * dispatches on the item's Tag string to dialogs or to methods that send box requests. Canvas
 * events keep CmptAcdItemMap in step, and UI changes made from callbacks go through Invoke.
 */
using alrera.model;
using alrera.protocol;
using alrera.toolui;
using alrera.usercontrol;
using eboxcore.httpserver;
using eboxcore.model;
using eboxcore.route;
using eboxcore.util;
using eboxdraw.component;
using eboxsocket.tcp;
using eboxusb;
using capturecard.serial;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace alrera.userui
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Parsed from ./main.json in the constructor; only its Menus and Tools lists are read in
        /// this class.
        /// </summary>
        private MainConfig config;
        /// <summary>
        /// Created by BuildDrawCanvas, which the constructor calls after BuildLeftAccordion. Every
        /// canvas handler, and every MenuClick case that passes it to a form, relies on it being
        /// set by then.
        /// </summary>
        private DrawCanvas drawCanvas;
        /// <summary>
        /// The left-column accordion of modules and instruments; an item is disabled while its
        /// component sits on the canvas and enabled again when the component leaves.
        /// </summary>
        private MenuAccordion acdMenu;
        /// <summary>
        /// Created lazily on the first click of the status message label and reused afterwards. Its
        /// Tag doubles as the shown flag: 1 while shown, null while hidden.
        /// </summary>
        private MessageViewForm messageViewForm;
        /// <summary>
        /// Set only when logging in online; it holds the TCP client whose disconnect, reconnect and
        /// send events are wired in MainForm_Load.
        /// </summary>
        private TCPContext tcpContext;
        /// <summary>
        /// Copied from the picked project's MonitorTemplate, or set to null when that project has
        /// none. The monitorTemplate toolbar case does nothing while it is null.
        /// </summary>
        public MonitorTemplate monitorTemplate;
        /// <summary>
        /// Both are captured in BuildToolBar, by a name containing "监测点" and by the code
        /// "saveProject". They are set only when the toolbar config has such entries, and the
        /// project-pick handler assumes both exist.
        /// </summary>
        private ToolStripButton monitorTemplateButton, saveProjectButton;
        /// <summary>
        /// Created on the first reallocation start and reused; the same instance is added to and
        /// removed from the status strip each time.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBar;
        /// <summary>
        /// Time of the last message, taken from DateUtil.ConvertDateTimeToLong. The one-second
        /// timer in MainForm_Load clears the status label once the current value is more than 5 *
        /// 1000 past it. It is written on the publishing thread and read on the timer thread.
        /// </summary>
        private long lastPubMessageTime = 0;

        /// <summary>
        /// Maps each component placed on the canvas to the accordion item it came from, so cancel
        /// and remove handlers can re-enable that item. A component found here counts as already
        /// placed, and a second click on its item does nothing. Reset clears the whole map at once.
        /// </summary>
        public Dictionary<DrawCmpt, AcdItem> CmptAcdItemMap { get; set; } = new Dictionary<DrawCmpt, AcdItem>(16);
        /// <summary>
        /// Holds at most one detail form per drawn element. ShowCmptViewForm reuses a live form and
        /// replaces a disposed one, and the canvas remove handler drops the entry, though it does
        /// not close the form.
        /// </summary>
        public Dictionary<IDraw, Form> DetailFormMap { get; set; } = new Dictionary<IDraw, Form>(16);

        /// <summary>
        /// Indexed by (int)DM.LoginState in MainForm_Load, so this order must follow the numeric
        /// values of LoginState, one label for each.
        /// </summary>
        private string[] LoginModel = new string[] { "远程", "本地", "单机", "调试" };

        /// <summary>
        /// The order matters. InitializeComponent must create the strips and panels before the
        /// builders add items to them. BuildMenuBar and BuildToolBar need config already parsed.
        /// main.json is read relative to the working directory, so a missing file or malformed JSON
        /// throws out of the constructor. The update check runs on a thread-pool task, so a slow
        /// server cannot hold up the window.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            string path = "./main.json";
            string strJson = File.ReadAllText(path, Encoding.UTF8);
            config = JsonUtil.toObj<MainConfig>(strJson);
            // New menu entries are appended after the right-aligned item already added by
            // InitializeComponent.
            BuildMenuBar(config.Menus, menuStrip.Items);
            BuildToolBar(config.Tools);
            BuildLeftAccordion();
            BuildDrawCanvas();
            Task.Factory.StartNew(() =>
            {
                CheckClientUpdate();
            });
        }

        /// <summary>
        /// Compares the local "version" setting with the server's version, part by part, after
        /// removing the "EB-CV" prefix from both. For example, local EB-CV1.2.3 against server
        /// EB-CV1.3.0 gives [1,2,3] and [1,3,0]. The first parts are equal, so the loop continues;
        /// at the second, 2 &lt; 3, so the updater starts and the method returns. A larger local
        /// part returns at once, and equal versions end the loop without action. It runs on a
        /// background task, and that task blocks while it waits for the request.
        /// </summary>
        private void CheckClientUpdate()
        {
            string currVersion = ConfigUtil.GetValue("Static", "version");

            string newVersion = "";
            Task t1 = Task.Factory.StartNew(() =>
            {
                Dictionary<string, string> headers = new Dictionary<string, string>();
                // Only the text after the first ",$" in the clientVersion setting is used as the
                // address to post to. A value without that separator makes the index 1 lookup
                // throw inside the task.
                string json = HttpUtil.Post(ConfigUtil.GetValue("clientVersion", false).Split(new string[] { ",$" }, StringSplitOptions.None)[1], headers);
                R r = JsonUtil.toObj<R>(json);
                // Only Code 200 stores a version, taken from r.Msg. Any other code leaves
                // newVersion empty and logs the code and message.
                if (r.Code == 200)
                {
                    newVersion = r.Msg;
                }
                else
                {
                    LogUtil.Error(r.Code, r.Msg);
                }

            });
            // Blocks this background thread until the request task ends, so newVersion is final
            // before the comparison. An exception thrown inside t1 comes out here wrapped in an
            // AggregateException.
            Task.WaitAll(t1);

            // If newVersion stayed empty, splitting it gives a single empty element. A multi-part
            // local version then fails the length test and is logged, not compared. For example,
            // "1.2.3" gives 3 parts and "" gives 1.
            string[] tempVerison = currVersion.Replace("EB-CV", "").Split('.');
            string[] server_tempVerison = newVersion.Replace("EB-CV", "").Split('.');
            // Versions with different part counts are never compared; "1.2" against "1.2.0" is
            // logged as a mismatch even though the parts agree.
            if (tempVerison.Length != server_tempVerison.Length)
            {
                LogUtil.Info(server_tempVerison, "版本号比较错误！");
            }
            else if (newVersion != null && newVersion != "")
            {
                // The parts are compared from left to right, and the first unequal pair decides:
                // an older local part updates, a newer one stops.
                for (var i = 0; i < tempVerison.Length; ++i)
                {
                    // Each part goes through int.Parse, so a part that is not a whole number
                    // throws and aborts the check.
                    if (int.Parse(tempVerison[i]) == int.Parse(server_tempVerison[i]))
                    {
                        continue;
                    }
                    else if (int.Parse(tempVerison[i]) < int.Parse(server_tempVerison[i]))
                    {
                        // The update address is the text after ",$" in the Config/upClient
                        // setting, with "?fileName=" appended. The updater also receives
                        // "update_c.xml", the WinForm update type and the server's version string,
                        // and updater_Stat is called right after construction.
                        updateUtil updater = new updateUtil(ConfigUtil.GetValue("Config", "upClient").Split(new string[] { ",$" }, StringSplitOptions.None)[1] + "?fileName=", "update_c.xml", updateUtil.updateType.WinForm, newVersion);
                        updater.updater_Stat();
                        return;
                    }
                    else if (int.Parse(tempVerison[i]) > int.Parse(server_tempVerison[i]))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once, when the form first loads after the constructor. It subscribes handlers to DM
        /// and TCP events, registers the message context that every later
        /// MessageContext.Instance.Send depends on, and starts the status-message timer. It also
        /// optionally starts the local web server. In local and standalone modes it then sends
        /// three command tables to the box from a background task, and finally publishes the
        /// configured version string.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Appends the user name and the LoginModel label chosen by the numeric login state to
            // the designer title, in the form "(name·label)".
            this.Text = this.Text + String.Format("({0}·{1})", DM.User.UserName, LoginModel[(int)DM.LoginState]);
            TCPApiHandler.LoggedInOtherEvent += new LoggedInOtherHandler(delegate (TCPMessage msg)
            {
                // The static isHandlering flag drops further notifications while a confirm dialog
                // is already open. It is set before the dialog and cleared after the dialog
                // closes, whatever the result.
                if (LoginConfirmForm.isHandlering)
                    return;
                LoginConfirmForm.isHandlering = true;
                DM.PubMessage("账号被其他人登录!", MessageState.ERROR);
                // Invoke is synchronous, so the thread that raised the event waits here until the
                // modal dialog closes.
                this.Invoke(new Action(() =>
                {
                    LoginConfirmForm form = new LoginConfirmForm();
                    form.ShowDialog(this);

                    // An OK result keeps the window open. Any other result closes it, which runs
                    // FormClosing and then FormClosed, unless the running-experiment prompt
                    // cancels.
                    if (form.DialogResult == DialogResult.OK)
                    {
                    }
                    else
                    {
                        Close();
                    }
                    LoginConfirmForm.isHandlering = false;
                }));
            });

            // A null project changes nothing. A project with a MonitorTemplate enables the monitor
            // button, and one without it clears the field and disables the button again.
            DM.PickProjectEvent += new PickProjectHandler(delegate (ProjectInfo project)
            {
                this.Invoke(new Action(() =>
                {
                    if (project != null)
                    {
                        tsbLabelPro.Text = String.Format("当前实验：{0}·{1}",
                            project.ProName, project.DefName);
                        saveProjectButton.Enabled = true;
                        if (project.MonitorTemplate != null)
                        {
                            monitorTemplate = project.MonitorTemplate;
                            monitorTemplateButton.Enabled = true;
                        }
                        else
                        {
                            monitorTemplate = null;
                            monitorTemplateButton.Enabled = false;
                        }
                    }

                }));
            });
            DM.PubPopMessageEvent += new PubPopMessageHandler(delegate (string msg)
            {
                this.Invoke(new Action(() =>
                {
                    MessageForm.Show(LoadMode.Prompt, msg);
                }));
            });

            // Maps the state to a color and an icon: NORMAL gives black and the Info image, WARN
            // gives brown and the Warn image, and any other state gives red and the Error image.
            // Text longer than 30 characters is cut to its first 30 plus "...", while the tooltip
            // keeps the full text. A 45-character message, for example, shows 30 characters and an
            // ellipsis. The handler checks InvokeRequired because it can be raised both on the UI
            // thread and from callbacks.
            DM.PubMessageEvent += new PubMessageHandler(delegate (string msg, MessageState state)
            {
                // The timestamp is updated before the label, so the idle timer sees the new
                // message and does not clear it at once.
                lastPubMessageTime = DateUtil.ConvertDateTimeToLong(DateTime.Now);
                var color = state == MessageState.NORMAL ? Color.Black : (state == MessageState.WARN ? Color.Brown : Color.Red);
                var img = state == MessageState.NORMAL ? "imgs/提醒Info.png" : (state == MessageState.WARN ? "imgs/提醒Warn.png" : "imgs/提醒Error.png");

                string msgCopy = msg;

                if (msg != null && msg.Length > 30)
                {
                    msgCopy = msg.Substring(0, 30) + "...";
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        // The icon is reloaded from a relative path for every message, so a
                        // missing image file throws at this point.
                        tsbLabelInfo.Image = Image.FromFile(img);
                        tsbLabelInfo.ForeColor = color;
                        tsbLabelInfo.Text = msgCopy;
                        tsbLabelInfo.ToolTipText = msg;
                    }));
                }
                else
                {
                    tsbLabelInfo.Image = Image.FromFile(img);
                    tsbLabelInfo.ForeColor = color;
                    tsbLabelInfo.Text = msgCopy;
                    tsbLabelInfo.ToolTipText = msg;
                }
            });

            // Fires every 1000 ms on a thread-pool thread. Once more than 5 * 1000 has passed
            // since the last message, it resets the label to "暂无消息" without an icon. For example,
            // a message at time t is cleared by the first tick after t + 5000. The reset then
            // repeats on every tick while no message arrives.
            System.Timers.Timer timer = new System.Timers.Timer(1000);
            timer.Elapsed += new ElapsedEventHandler(delegate (object obj, ElapsedEventArgs et)
            {
                if (DateUtil.ConvertDateTimeToLong(DateTime.Now) - lastPubMessageTime > 5 * 1000)
                {
                    this.Invoke(new Action(() =>
                    {
                        tsbLabelInfo.Image = null;
                        tsbLabelInfo.ForeColor = Color.Black;
                        tsbLabelInfo.Text = "暂无消息";
                    }));
                }
            });
            timer.Start();

            // Each click toggles the message view. The screen point is the status strip's location
            // plus its client width, which is the strip's right end. The first click creates the
            // form there; any click that finds it hidden repositions and shows it, and the next
            // click hides it.
            tsbLabelInfo.Click += new EventHandler(delegate (object obj, EventArgs me)
            {
                var point = this.PointToScreen(statusStrip.Location);
                point.X += statusStrip.ClientSize.Width;
                if (messageViewForm == null) messageViewForm = new MessageViewForm(point);
                if (messageViewForm.Tag == null)
                {
                    messageViewForm.SetPos(point);
                    messageViewForm.Show();
                    messageViewForm.Tag = 1;
                }
                else
                {
                    messageViewForm.Hide();
                    messageViewForm.Tag = null;
                }
            });

            // Online login builds the TCP context from the user's Id, converted to an int. The
            // context is registered before the modal EboxIssueForm opens, so that form can already
            // send through MessageContext.
            if (DM.LoginState == LoginState.ONLINE)
            {
                tcpContext = new TCPContext(Convert.ToInt32(DM.User.Id), new TCPApiHandler());
                tcpContext.TCPClient.DisconnectEvent += new DisconnectHandler(this.Disconnect);
                tcpContext.TCPClient.ReconnectEvent += new ReConnectHandler(this.Reconnect);
                tcpContext.TCPClient.SendEvent += new SendHandler(this.TCPSend);
                MessageContext.Instance.RegistTCPContext(tcpContext);
                new EboxIssueForm().ShowDialog(this);//强制发送命令，否则无法操作模块！
            }
            else
            {
                // Any other login state builds a local context from a new USBContext, the card
                // serial singleton and the two request handlers, and registers it instead of a TCP
                // context.
                USBContext usbContext = new USBContext();
                var serialContext = CardSerialContext.Instance;
                var localContext = new LocalContext(usbContext, serialContext, new TCPApiHandler(), new LocalRequestHandler());
                MessageContext.Instance.RegistLocalContext(localContext);
                var evdeniaDSContext = EvdeniaDSContext.Instance;
                // The card and instrument contexts forward their responses into the shared
                // MessageContext, which was registered just above.
                evdeniaDSContext.Response = resp => { MessageContext.Instance?.Response(resp); };
                var evdeniaDGContext = EvdeniaDGContext.Instance;
                evdeniaDGContext.Response = resp => { MessageContext.Instance?.Response(resp); };
                serialContext.Response = resp => { MessageContext.Instance?.Response(resp); };
                EvdeniaDMContext.Instance.Response = resp => { MessageContext.Instance?.Response(resp); };
                EvdeniaDPContext.Instance.Response = resp => { MessageContext.Instance?.Response(resp); };
            }

            // Called after a context has been registered, on either branch.
            AtlasFactory.Instance.Init();

            // The red warning label in the toolbar shows while the raised value is true. Canvas
            // edits set DM.SendState to true, and Issue and SetEboxSourceMode set it to false
            // after a reply.
            DM.SendStateEvent += new SendStateHandler(delegate (bool send)
            {
                this.Invoke(new Action(() =>
                {
                    tsbLabelWarn.Visible = send;
                }));
            });

            // The web server starts only when this setting is exactly "1". It binds to the
            // loopback address, and GetEboxDataFunction is subscribed to DM.ReceiveEBoxDataEvent,
            // which FormClosed unsubscribes.
            var isOpen = ConfigUtil.GetValue("Static", "isOpenwWebServer");
            if (isOpen.Equals("1"))
            {
                // Values above 32767 overflow Int16 and throw.
                var port = Convert.ToInt16(ConfigUtil.GetValue("Static", "WebDrivePort"));
                HttpServer.Instrance.Start("127.0.0.1", port);
                DM.ReceiveEBoxDataEvent += new GetEBoxDataHandler(GetEboxDataFunction);
            }

            // Type 0 starts the progress bar with count as its maximum, type 1 moves it to count,
            // and any other type hides it and enables the canvas again.
            DM.ReAllocateLogicLineEvent += new ReAllocateLogicLineHandler(delegate (int type, int count)
            {
                if (type == 0)
                    ShowReAllocateStatus(count);
                else if (type == 1)
                    UpdateReAllocateStatus(count);
                else
                    HideReAllocateStatus();
            });

            // Runs on a background task, and in local and standalone modes only. It builds three
            // tables from CSV files under DM.InstrumentConfigPath and sends them with request
            // codes 502, 503 and 504 in that order. Each table holds one dictionary per CSV row
            // and is serialized with MessagePack. No send is awaited; replies come back later
            // through each message's Response callback.
            Task t2 = Task.Factory.StartNew(() =>
            {

                if (DM.LoginState == LoginState.OFFLINE || DM.LoginState == LoginState.STANDALONE)
                {//本地or单机连接时,发送仪表资源文件
                 //仪表连接配置
                    var mt = new CmdManagerFormat();
                    Dictionary<string, List<string>> list = new Dictionary<string, List<string>>();
                    // The parser returns column name to column values. The row count comes from
                    // mPseudoCmd, so each of the other five columns must exist and be at least
                    // that long, or the loop throws. For example, 10 rows give 10 dictionaries
                    // with six keys each.
                    list = CsvHelper.AnalysisCsvByFile(DM.InstrumentConfigPath + "instrument.csv");
                    mt.CmdManagerList = new List<Dictionary<string, string>>();
                    mt.CmdManagerList.Clear();
                    for (var i = 0; i < list["mPseudoCmd"].Count; i++)
                    {
                        Dictionary<string, string> temp = new Dictionary<string, string>();
                        temp["mPseudoCmd"] = list["mPseudoCmd"][i];
                        temp["mRigolCmd"] = list["mRigolCmd"][i];
                        temp["mKeysightCmd"] = list["mKeysightCmd"][i];
                        temp["mTekCmd"] = list["mTekCmd"][i];
                        temp["mSiglentCmd"] = list["mSiglentCmd"][i];
                        temp["mEvdeniaCmd"] = list["mEvdeniaCmd"][i];
                        mt.CmdManagerList.Add(temp);
                    }

                    // DM.Ebox must already be set here, because its Id is converted for the
                    // request. Otherwise the task throws before anything is sent.
                    var tcpMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 502, MsgPackUtils.Serialize<CmdManagerFormat>(mt));
                    tcpMessage.Response += new Action<TCPMessage>(delegate (TCPMessage resp)
                    {
                        // A null or empty reply is ignored. A first data byte of 255 is reported
                        // as a load failure, at NORMAL level.
                        if (resp != null && resp.Data.Length != 0)
                        {
                            if (resp.Data[0] == 255)
                                DM.PubMessage("仪器资源加载失败！", MessageState.NORMAL);
                        }
                    });
                    MessageContext.Instance.Send(tcpMessage);
                }

                if (DM.LoginState == LoginState.OFFLINE || DM.LoginState == LoginState.STANDALONE)
                {//本地or单机连接时,发送仪表资源文件
                 //仪表连接配置
                    var mt = new CmdManagerFormat();
                    Dictionary<string, List<string>> list = new Dictionary<string, List<string>>();
                    // Same shape as the instrument table, plus five unit columns, so each row
                    // dictionary has eleven keys and all eleven columns must reach the mPseudoCmd
                    // length.
                    list = CsvHelper.AnalysisCsvByFile(DM.InstrumentConfigPath + "measure.csv");
                    mt.CmdManagerList = new List<Dictionary<string, string>>();
                    mt.CmdManagerList.Clear();
                    for (var i = 0; i < list["mPseudoCmd"].Count; i++)
                    {
                        Dictionary<string, string> temp = new Dictionary<string, string>();
                        temp["mPseudoCmd"] = list["mPseudoCmd"][i];
                        temp["mRigolCmd"] = list["mRigolCmd"][i];
                        temp["mKeysightCmd"] = list["mKeysightCmd"][i];
                        temp["mTekCmd"] = list["mTekCmd"][i];
                        temp["mSiglentCmd"] = list["mSiglentCmd"][i];
                        temp["mEvdeniaCmd"] = list["mEvdeniaCmd"][i];
                        temp["mRigolUnit"] = list["mRigolUnit"][i];
                        temp["mKeysightUnit"] = list["mKeysightUnit"][i];
                        temp["mTekUnit"] = list["mTekUnit"][i];
                        temp["mSiglentUnit"] = list["mSiglentUnit"][i];
                        temp["mEvdeniaUnit"] = list["mEvdeniaUnit"][i];
                        mt.CmdManagerList.Add(temp);
                    }

                    // Sent with code 503, right after the 502 request and without waiting for its
                    // reply.
                    var tcpMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 503, MsgPackUtils.Serialize<CmdManagerFormat>(mt));
                    tcpMessage.Response += new Action<TCPMessage>(delegate (TCPMessage resp)
                    {
                        if (resp != null && resp.Data.Length != 0)
                        {
                            if (resp.Data[0] == 255)
                                DM.PubMessage("通用测量资源加载失败！", MessageState.NORMAL);
                        }
                    });
                    MessageContext.Instance.Send(tcpMessage);
                }

                if (DM.LoginState == LoginState.OFFLINE || DM.LoginState == LoginState.STANDALONE)
                {//本地or单机连接时,发送仪表资源文件
                 //仪表连接配置
                    var mt = new CmdManagerFormat();
                    Dictionary<string, List<string>> list = new Dictionary<string, List<string>>();
                    // The row count is taken from mDrive, so the four mEvdenia columns must be at
                    // least that long.
                    list = CsvHelper.AnalysisCsvByFile(DM.InstrumentConfigPath + "drive.csv");
                    mt.CmdManagerList = new List<Dictionary<string, string>>();
                    mt.CmdManagerList.Clear();
                    // A row here has five keys. For example, a drive.csv with 4 rows produces 4
                    // dictionaries.
                    for (var i = 0; i < list["mDrive"].Count; i++)
                    {
                        Dictionary<string, string> temp = new Dictionary<string, string>();
                        temp["mDrive"] = list["mDrive"][i];
                        temp["mEvdeniaDS"] = list["mEvdeniaDS"][i];
                        temp["mEvdeniaDG"] = list["mEvdeniaDG"][i];
                        temp["mEvdeniaDM"] = list["mEvdeniaDM"][i];
                        temp["mEvdeniaDP"] = list["mEvdeniaDP"][i];
                        mt.CmdManagerList.Add(temp);
                    }

                    // Sent with code 504, and its failure reply is reported like the other two
                    // tables.
                    var tcpMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 504, MsgPackUtils.Serialize<CmdManagerFormat>(mt));
                    tcpMessage.Response += new Action<TCPMessage>(delegate (TCPMessage resp)
                    {
                        if (resp != null && resp.Data.Length != 0)
                        {
                            if (resp.Data[0] == 255)
                                DM.PubMessage("Gwins驱动资源加载失败！", MessageState.NORMAL);
                        }
                    });
                    MessageContext.Instance.Send(tcpMessage);
                }

            });
            // The configured version string goes to DM.PubMessage as the last step of loading,
            // after every handler above has been subscribed.
            DM.PubMessage(ConfigUtil.GetValue("Static", "version"), MessageState.NORMAL);
        }

        /// <summary>
        /// Fills the left column with the accordion and subscribes its three events. A click on a
        /// disabled item is ignored. The item whose text is the box title opens the modal issue
        /// dialog. Any other item is turned into a DrawCmpt and handed to the canvas to place with
        /// the item's icon, unless that component is already in CmptAcdItemMap.
        /// </summary>
        private void BuildLeftAccordion()
        {
            acdMenu = new MenuAccordion();
            acdMenu.Dock = DockStyle.Fill;
            tablePanelLeft.Controls.Add(acdMenu);
            acdMenu.AcdItemClick += new AcdItemClickEvent(delegate (AcdItem item, MouseEventArgs e)
            {
                if (!item.Enabled) return;
                if (item.Text.Equals("ELF-BOX2"))
                {
                    new EboxIssueForm().ShowDialog(this);
                }
                else
                {
                    DrawCmpt cmpt = acdMenu.ToDrawCmpt(item);
                    if (!CmptAcdItemMap.ContainsKey(cmpt))
                    {
                        drawCanvas.SetAddCmpting(cmpt, item.Icon);
                    }
                }
            });

            // Refresh failures are only reported; the position and id are not used in this
            // message.
            acdMenu.FailRefreshModule += new FailRefreshModuleEvent(delegate (int pos, long id)
            {
                DM.PubMessage("模块列表更新失败!请执行重置操作！", MessageState.ERROR);
            });

            // Unidentified modules are reported with their position and id, for example "(3,1024)"
            // for position 3 and id 1024.
            acdMenu.UnidentifiedModule += new UnidentifiedModuleEvent(delegate (int pos, long id)
            {
                DM.PubMessage(String.Format("未识别的模块({0},{1})。", pos, id), MessageState.ERROR);
            });
        }

        /// <summary>
        /// Creates a new T when given null or a disposed form, then shows it modelessly. The
        /// caller's own reference is not replaced.
        /// </summary>
        private void ShowWindow<T>(T f) where T : Form, new()
        {
            if (f == null || f.IsDisposed) f = new T();
            f.Show();
        }

        /// <summary>
        /// Publishes an error message, then disables the whole toolbar through Invoke, so toolbar
        /// actions stay unavailable until Reconnect runs.
        /// </summary>
        private void Disconnect()
        {
            //客户端工具栏不可用
            DM.PubMessage("网络连接已断开!", MessageState.ERROR);
            this.Invoke(new Action(() =>
            {
                toolStrip.Enabled = false;
            }));
        }

        /// <summary>
        /// Enables the toolbar again, then sends a UserReconnect request with a single zero byte. A
        /// reply whose data string is empty clears DM.Ebox. After that, box actions stop at
        /// IsEboxChecked until a box is chosen again.
        /// </summary>
        private void Reconnect()
        {
            DM.PubMessage("网络成功重连!", MessageState.NORMAL);
            this.Invoke(new Action(() =>
            {
                toolStrip.Enabled = true;
            }));
            TCPMessage msg = TCPMessage.ReqMessage(RequesetApi.ToSystem, RequesetApi.UserReconnect, new byte[1]);
            msg.Response = new Action<TCPMessage>(resp =>
            {//ELF-BOX重启，断开连接
                if (resp != null && "".Equals(resp.DataToString))
                {
                    DM.Ebox = null;
                    DM.PubMessage("BOX已断开!", MessageState.NORMAL);
                }
            });
            MessageContext.Instance.Send(msg);
        }

        private void TCPSend(TCPMessage message)
        {
        }

        /// <summary>
        /// Online with a box selected, it queues three requests in order: the reset command with
        /// code 400 for the box, then system requests 203 (carrying the box id) and 204. None is
        /// awaited. Stop is called on the HTTP server even when it was never started. The -= works
        /// with a new delegate because delegates compare equal when target and method match. Last,
        /// the named external process is killed if it is running.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DM.LoginState == LoginState.ONLINE)
            {
                if (DM.Ebox != null)
                {
                    MessageContext.Instance.Send(
                        TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, ByteCmdManager.Instance.GetResetCmd()));
                    MessageContext.Instance.Send(
                        TCPMessage.ReqMessage(0, 203, DM.Ebox.Id, false));
                    MessageContext.Instance.Send(
                        TCPMessage.ReqMessage(0, 204, "", false));
                }
            }
            HttpServer.Instrance.Stop();
            DM.ReceiveEBoxDataEvent -= new GetEBoxDataHandler(GetEboxDataFunction);
            if (ProcessUtil.SearchProcess("Electronics Pioneer"))
            {
                ProcessUtil.KillProcess("Electronics Pioneer");
            }
        }

        /// <summary>
        /// Asks only while DM.Project is set. Answering No sets Cancel, so the form stays open and
        /// FormClosed does not run.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DM.Project != null)
            {
                DialogResult result = MessageBox.Show("当前正在进行实验确定退出吗？", "确认信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        #region 工具栏菜单
        /// <summary>
        /// Turns config entries into menu items recursively. An entry named "|" becomes a
        /// separator, and the item already created for it is dropped. Icons load from file paths
        /// and throw if a file is missing. Entries with a Code get it as their Tag and route clicks
        /// to MenuClick. Submenus are built into the item's drop-down before the item is added to
        /// its parent.
        /// </summary>
        private void BuildMenuBar(List<EboxMenu> list, ToolStripItemCollection parent)
        {
            ToolStripMenuItem item;
            foreach (var menu in list)
            {
                item = new ToolStripMenuItem(menu.Name);
                if (menu.Name.Equals("|"))
                {
                    parent.Add(new ToolStripSeparator());
                }
                else
                {
                    if (!string.IsNullOrEmpty(menu.Icon))
                    {
                        item.Image = Image.FromFile(menu.Icon);
                    }
                    if (!menu.Enabled) item.Enabled = false;
                    if (!string.IsNullOrEmpty(menu.Code))
                    {
                        item.Tag = menu.Code;
                        item.Click += new EventHandler(MenuClick);
                    }
                    if (menu.SubMenus != null && menu.SubMenus.Count > 0)
                    {
                        BuildMenuBar(menu.SubMenus, item.DropDownItems);
                    }
                    parent.Add(item);
                }
            }
        }

        /// <summary>
        /// The eboxSourceMode setting decides which of two entries appears. When it is true, names
        /// containing "采集卡" are skipped; when false, names containing "找仪器" are skipped.
        /// Convert.ToBoolean accepts "true" or "false" in any case, turns null into false, and
        /// throws on other text. A type that is empty or "button" gives a ToolStripButton, and any
        /// other type gives a label.
        /// </summary>
        private void BuildToolBar(List<EboxTool> list)
        {
            ToolStripItem item = null;
            string val = ConfigUtil.GetValue("Static", "eboxSourceMode");

            var vals = Convert.ToBoolean(val);
            foreach (var menu in list)
            {
                if (menu.Name.Equals("|"))
                {
                    item = new ToolStripSeparator();
                }
                else
                {
                    if (string.IsNullOrEmpty(menu.Type) || menu.Type.Equals("button"))
                    {
                        item = new ToolStripButton(menu.Name);
                    }
                    else
                    {
                        item = new ToolStripLabel(menu.Name);
                    }

                    // Skipped entries never reach toolStrip.Items.Add, so the hidden mode's button
                    // does not exist at all rather than being disabled.
                    if (menu.Name.Contains("找仪器") || menu.Name.Contains("采集卡"))
                    {
                        if (vals && menu.Name.Contains("采集卡"))
                        {
                            continue;
                        }
                        if (!vals && menu.Name.Contains("找仪器"))
                        {
                            continue;
                        }
                    }

                    // The monitor entry is always built disabled and enabled later by the
                    // project-pick handler. Both casts here need the entry's type to produce a
                    // button, or they throw InvalidCastException.
                    if (menu.Name.Contains("监测点"))
                    {
                        menu.Enabled = false;
                        monitorTemplateButton = (ToolStripButton)item;
                    }
                    // Every non-separator tool entry needs a non-null Code, because Equals is
                    // called on it before the empty check below.
                    if (menu.Code.Equals("saveProject"))
                    {
                        saveProjectButton = (ToolStripButton)item;
                    }
                    if (!string.IsNullOrEmpty(menu.Icon))
                    {
                        item.Image = Image.FromFile(menu.Icon);
                    }
                    if (!menu.Enabled) item.Enabled = false;
                    if (!string.IsNullOrEmpty(menu.Code))
                    {
                        item.Tag = menu.Code;
                        item.Click += new EventHandler(MenuClick);
                    }
                }
                // Separators and built items share this single Add.
                toolStrip.Items.Add(item);
            }
        }

        /// <summary>
        /// Shared click handler for menu and toolbar items, keyed on the Tag string.
        /// ToolStripMenuItem derives from ToolStripItem, so it must be tested first, or menu tags
        /// would fall into the toolbar switch. A tag without a matching case does nothing. Any
        /// exception thrown by a case is shown in a message box instead of leaving the event.
        /// </summary>
        private void MenuClick(object obj, EventArgs e)
        {
            try
            {
                if (obj is ToolStripMenuItem)
                {
                    ToolStripMenuItem o = (ToolStripMenuItem)obj;
                    switch (Convert.ToString(o.Tag))
                    {
                        case "selectProject":
                            // Modal, and it receives the clicked menu item.
                            new PickProjectForm(o).ShowDialog(this);
                            break;
                        case "userInfo":
                            new UserInfoForm(o).Show(this);
                            break;
                        case "userProject":
                            // Receives this form, the accordion and the canvas, and opens
                            // modelessly.
                            new UserProjectForm(this, acdMenu, drawCanvas).Show(this);
                            break;
                        case "systemConfig":
                            new AppConfigForm().Show(this);
                            break;
                        case "upgradeLibary":
                            new UpLibaryForm().Show(this);
                            break;
                        case "upgradeProject":
                            new UpProjectForm().Show(this);
                            break;
                        case "addModule":
                            new IdImportForm().Show(this);
                            break;
                        case "officalWebsite":
                            ProcessUtil.Open(ConfigUtil.GetValue("Static", "officalWebSite"));
                            break;
                        case "upgradeOnline":
                            ClientUpgradeForm form = new ClientUpgradeForm();
                            form.ShowDialog(this);
                            break;
                        case "goWebsite":
                            new GoWebForm().Show(this);
                            break;
                        case "hotKeySet":
                            new HotKeySetForm().Show(this);
                            break;
                        case "checkVersionInfo":
                            new CheckVersionForm().Show(this);
                            break;
                        case "makeCmpt":
                            // The executable name is relative, so it resolves against the
                            // process's current environment.
                            Process.Start("MakeCmpt.exe");
                            break;
                        case "appExit":
                            DialogResult result = MessageBox.Show("确定退出吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                // Close raises FormClosing, so the running-experiment prompt can
                                // cancel it, and FormClosed, which releases the box.
                                Close();
                            }
                            break;
                    }
                }
                else if (obj is ToolStripItem)
                {
                    ToolStripItem o = (ToolStripItem)obj;
                    switch (Convert.ToString(o.Tag))
                    {
                        // Every box action checks for a selected box first and returns after
                        // showing the prompt when there is none.
                        case "scanModule":
                            if (!IsEboxChecked()) return;
                            ScanId(o);
                            break;
                        case "reset":
                            if (!IsEboxChecked()) return;
                            Reset(o);
                            break;
                        case "send":
                            if (!IsEboxChecked()) return;
                            Issue(o);
                            break;
                        case "findInstrument":
                            if (!IsEboxChecked()) return;
                            // Both findInstrument and CardTest send the source-mode command first
                            // and go on without waiting for its reply.
                            SetEboxSourceMode();
                            SearchInstrument(o);
                            break;
                        case "CardTest":
                            if (!IsEboxChecked()) return;
                            SetEboxSourceMode();
                            var runCard = new RunCard(o, this);
                            runCard.Start();
                            break;
                        case "camera":
                            // Works only in online login; in other modes the click does nothing.
                            if (DM.LoginState == LoginState.ONLINE)
                            {
                                new CameraForm(o).Show(this);
                            }
                            break;
                        case "instructor":
                            Instructor();
                            break;
                        case "schematicDiagram":
                            SchematicDiagram();
                            break;
                        case "projectTemplate":
                            // Modal, and only while a project is picked.
                            if (DM.Project != null)
                                new PickTemplateForm(o, acdMenu, drawCanvas).ShowDialog(this);
                            break;
                        case "monitorTemplate":
                            // Needs both a picked project and a template; obj is passed as the
                            // sender, so the monitor form receives the toolbar item.
                            if (DM.Project != null && monitorTemplate != null) OpenMonitorForm(obj, null);
                            break;
                        case "saveProject":
                            // Modal; it receives the canvas and the save button captured in
                            // BuildToolBar.
                            seldeto.userui.SaveProjectForm saveProjectForm = new seldeto.userui.SaveProjectForm(drawCanvas, saveProjectButton);
                            saveProjectForm.ShowDialog(this);
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Shows only the exception's message, owned by this form.
                MessageBox.Show(this, ex.Message, "提示信息");
            }
        }

        /// <summary>
        /// Scans Application.OpenForms linearly and returns the first form whose Name matches, or
        /// null. OpenInstrument uses it to keep one console per model. That check only works if
        /// each console form's Name equals the string passed in.
        /// </summary>
        private Form FindForm(string formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == formName)
                {
                    return form;
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses a console by upper-cased substring tests on instr.Type and instr.Vender, and for
        /// some types on instr.Desc. The first matching branch wins. An open console of the same
        /// model gets a notice instead of a second window. For example, Type "ds" with Desc "ds1
        /// scope" matches "DS1" in the first vendor's DS branch. A Desc matching none of its three
        /// tests opens nothing. Type, Vender and Desc must be non-null, because ToUpper is called
        /// on them.
        /// </summary>
        private void OpenInstrument(Instrument instr)
        {
            if (instr.Type.ToUpper().Contains("DG") && instr.Vender.ToUpper().Contains("RIGOL"))
            {
                if (this.FindForm("RigolDG4000") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                    RigolDG4000 rigol_dg = new RigolDG4000(instr.Address, instr.Desc);
                    rigol_dg.Show(this);
                }
            }
            else if (instr.Type.ToUpper().Contains("DS") && instr.Vender.ToUpper().Contains("RIGOL"))
            {
                // Tested in order: DS1 or MSO1, then DS2 or MSO2, then MSO5. A Desc containing
                // both "MSO1" and "MSO5" gets the first console.
                if (instr.Desc.ToUpper().Contains("DS1") || instr.Desc.ToUpper().Contains("MSO1"))
                {
                    if (this.FindForm("RigolDS1000Z") != null)
                    {
                        DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                    }
                    else
                    {
                        DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                        RigolDS1000Z rigol_ds = new RigolDS1000Z(instr.Address, instr.Desc);
                        rigol_ds.Show(this);
                    }
                }
                else if ((instr.Desc.ToUpper().Contains("DS2") || instr.Desc.ToUpper().Contains("MSO2")) && instr.Vender.ToUpper().Contains("RIGOL"))
                {
                    if (this.FindForm("RigolDS2000") != null)
                    {
                        DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                    }
                    else
                    {
                        DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                        RigolDS2000 rigol_ds = new RigolDS2000(instr.Address, instr.Desc);
                        rigol_ds.Show(this);
                    }
                }
                else if (instr.Desc.ToUpper().Contains("MSO5") && instr.Vender.ToUpper().Contains("RIGOL"))
                {
                    if (this.FindForm("RigolMSO5000E") != null)
                    {
                        DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                    }
                    else
                    {
                        DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                        RigolMSO5000E rigol_ds = new RigolMSO5000E(instr.Address, instr.Desc);
                        rigol_ds.Show(this);
                    }
                }

            }
            else if (instr.Type.ToUpper().Contains("DM") && instr.Vender.ToUpper().Contains("RIGOL"))
            {

            }
            else if (instr.Type.ToUpper().Contains("DP") && instr.Vender.ToUpper().Contains("RIGOL"))
            {
                if (this.FindForm("RigolDP832") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                }
            }
            else if (instr.Type.ToUpper().Contains("DG") && instr.Vender.ToUpper().Contains("SIGLENT"))
            {
                if (this.FindForm("SiglentDG2042X") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                    SiglentDG2042X siglent_ds = new SiglentDG2042X(instr.Address, instr.Desc);
                    siglent_ds.Show(this);
                }
            }
            else if (instr.Type.ToUpper().Contains("DS") && instr.Vender.ToUpper().Contains("SIGLENT"))
            {
                if (this.FindForm("SiglentDS2000XE") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                    SiglentDS2000XE siglent_ds = new SiglentDS2000XE(instr.Address, instr.Desc);
                    siglent_ds.Show(this);
                }
            }
            else if (instr.Type.ToUpper().Contains("DS") && instr.Vender.ToUpper().Contains("TEKTRONIX"))
            {
                // Spaces are removed before the test, so a Desc of "tbs 1xyz" matches "TBS1". TBS1
                // wins over TBS2 and MSO2 when more than one is present.
                if (instr.Desc.ToUpper().Replace(" ", "").Contains("TBS1"))
                {
                    if (this.FindForm("TekTBS1000") != null)
                    {
                        DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                    }
                    else
                    {
                        DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                        TekTBS1000 tek_ds = new TekTBS1000(instr.Address, instr.Desc);
                        tek_ds.Show(this);
                    }
                }
                else if (instr.Desc.ToUpper().Replace(" ", "").Contains("TBS2"))
                {
                    if (this.FindForm("TekTBS2000") != null)
                    {
                        DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                    }
                    else
                    {
                        DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                        TekTBS2000 tek_ds = new TekTBS2000(instr.Address, instr.Desc);
                        tek_ds.Show(this);
                    }
                }
                else if (instr.Desc.ToUpper().Replace(" ", "").Contains("MSO2"))
                {
                    if (this.FindForm("TekMSO2000") != null)
                    {
                        DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                    }
                    else
                    {
                        DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                        TekMSO2000 tek_ds = new TekMSO2000(instr.Address, instr.Desc);
                        tek_ds.Show(this);
                    }
                }
            }
            else if (instr.Type.ToUpper().Contains("DG") && instr.Vender.ToUpper().Contains("TEKTRONIX"))
            {
                if (this.FindForm("TekAFG1022") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                    TekAFG1022 tek_dg = new TekAFG1022(instr.Address, instr.Desc);
                    tek_dg.Show(this);
                }
            }
            else if (instr.Type.ToUpper().Contains("DS") && instr.Vender.ToUpper().Contains("GWINSTEK"))
            {
                if (this.FindForm("EvdeniaGDS1102") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                    EvdeniaGDS1102 evdenia_ds = new EvdeniaGDS1102(instr.Address, instr.Desc);
                    evdenia_ds.Show(this);
                }
            }
            else if (instr.Type.ToUpper().Contains("DG") && instr.Vender.ToUpper().Contains("GWINSTEK"))
            {
                if (this.FindForm("EvdeniaMFG2230") != null)
                {
                    DM.PubMessage(instr.Name + "已经打开!!!", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("打开 " + instr.Name + "控制台", MessageState.NORMAL);
                    EvdeniaMFG2230 evdenia_dg = new EvdeniaMFG2230(instr.Address, instr.Desc);
                    evdenia_dg.Show(this);
                }
            }
        }

        /// <summary>
        /// Uses DM.Project.MonitorTemplate, not the monitorTemplate field, and places the form near
        /// the main window's top-right corner. For a main window at (0,0) that is 904 wide and a
        /// monitor form 300 wide, the location is (594, 60).
        /// </summary>
        private void OpenMonitorForm(object sender, EventArgs e)
        {
            var toolItem = sender as ToolStripItem;
            var monitorForm = new SaveMonitorForm(DM.Project.MonitorTemplate, drawCanvas, toolItem);
            monitorForm.StartPosition = FormStartPosition.Manual;
            monitorForm.Location =
                new Point(Location.X + this.Width - monitorForm.Width - 10, Location.Y + 60);
            monitorForm.Show(this);
        }

        /// <summary>
        /// Control.Invoke waits for the delegate, so the calling thread gets the finished bitmap,
        /// or sees the exception if drawing fails.
        /// </summary>
        private Bitmap GetEboxDataFunction()
        {
            // The HTTP server asks from its own thread; the canvas is drawn on the UI thread.
            var bitmap = (Bitmap)drawCanvas.Invoke(new Func<Bitmap>(() => drawCanvas.ToBitmap(true)));
            return bitmap;
        }
        #endregion

        #region 工具栏事件处理
        /// <summary>
        /// A two-step exchange. It sends the scan command with code 410, and on any non-null reply
        /// sends the stop-scan command with code 400. It then logs the scan bytes in debug mode and
        /// refreshes the accordion from the reply data. The button comes back after the stop reply
        /// arrives, even when that reply is null, or right away when the scan reply is null.
        /// </summary>
        private void ScanId(ToolStripItem item)
        {
            if (DM.Ebox == null) return;
            item.Enabled = false;
            TCPMessage tcpMessage = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 410, ByteCmdManager.Instance.CmdScan);
            tcpMessage.Response += new Action<TCPMessage>(delegate (TCPMessage resp)
            {
                if (resp != null)
                {
                    TCPMessage tcpMessage2 = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, ByteCmdManager.Instance.CmdStopScan);
                    tcpMessage2.Response += new Action<TCPMessage>(delegate (TCPMessage resp2)
                    {
                        if (resp2 == null)
                        {
                            DM.PubMessage("停止扫描失败！", MessageState.ERROR);
                        }
                        this.Invoke(new Action(() =>
                        {
                            item.Enabled = true;
                        }));
                    });
                    MessageContext.Instance.Send(tcpMessage2);
                    if (LogUtil.IsDebug())
                    {
                        StringBuilder sbr = new StringBuilder("result of id scan： \r\n");
                        for (var i = 0; i < resp.Data.Length; ++i)
                        {
                            // Writes each byte as two hex digits, with a line break after every
                            // ninth byte (i + 1 divisible by 9); 18 bytes therefore give two lines
                            // of nine.
                            sbr.Append(resp.Data[i].ToString("X2") + (((i + 1) % 9 == 0) ? "\r\n" : " "));
                        }

                        LogUtil.Debug(this, sbr.ToString());
                    }

                    acdMenu.RefreshModule(resp.Data);
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        item.Enabled = true;
                    }));
                }
            });
            MessageContext.Instance.Send(tcpMessage);
        }

        /// <summary>
        /// After OK, it clears all local state first: the map, the send flag, the accordion and its
        /// instruments, the canvas and the logic lines. Only then does it send the reset command
        /// with code 400. If DM.Ebox has become null since the first check, the local reset still
        /// happens and the button is enabled again without sending. Any reply, null included,
        /// enables the button.
        /// </summary>
        private void Reset(ToolStripItem item)
        {
            if (DM.Ebox == null) return;
            DialogResult result = MessageBox.Show("确认重置吗？", "确认信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                #region
                item.Enabled = false;
                CmptAcdItemMap.Clear();
                DM.SendState = false;//重置后不需要发送
                acdMenu.Reset();
                acdMenu.ResetInstrument(new List<Instrument>());
                drawCanvas.Reset();
                LogicLineManager.Instance.Reset();
                if (DM.Ebox == null)
                {
                    item.Enabled = true;
                }
                else
                {
                    byte[] resetCmd = ByteCmdManager.Instance.GetResetCmd();
                    TCPMessage req = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, resetCmd);
                    req.Response = new Action<TCPMessage>(delegate (TCPMessage resp)
                    {
                        this.Invoke(new Action(() =>
                        {
                            item.Enabled = true;
                        }));
                    });
                    MessageContext.Instance.Send(req);
                }
                #endregion
            }
        }

        /// <summary>
        /// Sends request 500 and parses the reply text. Records are split on ';' and fields on '_',
        /// and only records with exactly five fields become instruments. The last piece is never
        /// parsed, so records need a trailing ';'. For example, "a_b_c_d_e;f_g_h_i_j;" splits into
        /// three pieces, and the first two are read. A reply without ';' yields no instruments.
        /// </summary>
        private void SearchInstrument(ToolStripItem item)
        {
            if (DM.Ebox == null) return;
            item.Enabled = false;
            TCPMessage req500 = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 500, "InstrumentSearch");
            List<Instrument> list = new List<Instrument>();
            req500.Response += new Action<TCPMessage>(delegate (TCPMessage resp)
            {
                if (resp != null)
                {
                    string[] arr_dev = resp.DataToString.Split(';');
                    for (var i = 0; i < arr_dev.Length - 1; i++)
                    {
                        if (arr_dev.Length < 2) break;
                        string[] arr = arr_dev[i].Split('_');
                        if (arr.Length == 5)
                        {
                            list.Add(new Instrument(arr[0], arr[1], arr[2], arr[3], arr[4]));
                        }
                    }
                    // Called even when the list is empty. A null reply skips it but still enables
                    // the button again.
                    acdMenu.AddInstrument(list);
                }
                this.Invoke(new Action(() =>
                {
                    item.Enabled = true;
                }));
            });
            MessageContext.Instance.Send(req500);
        }
        /// <summary>
        /// Sends one five-byte command with code 400, whose only variable part is the fourth byte:
        /// 0x01 when eboxSourceMode is true and 0x00 otherwise. A non-null reply sets DM.SendState
        /// to false on the UI thread.
        /// </summary>
        private void SetEboxSourceMode()
        {
            if (DM.Ebox == null) return;
            string val = ConfigUtil.GetValue("Static", "eboxSourceMode");

            var vals = Convert.ToBoolean(val);
            byte[] cmd = new byte[] { };
            if (vals)
            {
                cmd = new Byte[] { 0xFF, 0x01, 0x04, 0x01, 0xEE };
            }
            else
            {
                cmd = new Byte[] { 0xFF, 0x01, 0x04, 0x00, 0xEE };
            }
            TCPMessage req400 = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, cmd);
            req400.Response = new Action<TCPMessage>(delegate (TCPMessage resp)
            {
                this.Invoke(new Action(() =>
                {
                    if (resp != null)
                    {
                        DM.SendState = false;
                    }
                }));
            });
            MessageContext.Instance.Send(req400);
        }

        /// <summary>
        /// Shows a prompt and returns false when no box is selected. Callers return at once in that
        /// case.
        /// </summary>
        private bool IsEboxChecked()
        {
            if (DM.Ebox == null)
            {
                MessageBox.Show("请选择Box设备！", "提示信息");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Builds a single payload: the reset command and the generated command are merged first,
        /// and the source-mode command is then merged in as the first argument. The source-mode
        /// command starts with byte 0x01 at index 3 and is switched to 0x00 when the setting is
        /// false. Everything goes in one request with code 400. The reply enables the button again,
        /// and a non-null reply also clears DM.SendState.
        /// </summary>
        private void Issue(ToolStripItem item)
        {
            if (DM.Ebox == null) return;
            item.Enabled = false;

            byte[] cmds = ArrayUtil.Merge(
                ByteCmdManager.Instance.GetResetCmd(), ByteCmdManager.Instance.GenerateCmd());

            string val = ConfigUtil.GetValue("Static", "eboxSourceMode");

            var vals = Convert.ToBoolean(val);
            byte[] sourceModeCmds = new byte[] {
                ByteCmdManager.CMD_PREFIX, 0x01, 0x04, 0x01, ByteCmdManager.CMD_SUBFIX };
            if (!vals)
            {
                sourceModeCmds[3] = 0x00;
            }
            cmds = ArrayUtil.Merge(sourceModeCmds, cmds);

            TCPMessage req400 = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), 400, cmds);
            req400.Response = new Action<TCPMessage>(delegate (TCPMessage resp)
            {
                this.Invoke(new Action(() =>
                {
                    item.Enabled = true;
                    if (resp != null)
                    {
                        DM.SendState = false;
                    }
                }));
            });
            MessageContext.Instance.Send(req400);
        }

        #endregion

        /// <summary>
        /// Needs a picked project and an existing guide file. The path is DM.TheoryPath
        /// concatenated directly with the file name, so TheoryPath has to end with a separator.
        /// </summary>
        private void Instructor()
        {
            if (DM.Project == null) return;
            if (string.IsNullOrEmpty(DM.Project.GuideBook) || !File.Exists(DM.TheoryPath + DM.Project.GuideBook))
            {
                DM.PubMessage("未找到指导书文件!", MessageState.WARN);
                return;
            }

            ProcessUtil.Open(DM.TheoryPath + DM.Project.GuideBook);
        }

        /// <summary>
        /// Same checks as Instructor, on TheoryImg. The image is loaded with Image.FromFile and
        /// handed to a modeless form.
        /// </summary>
        private void SchematicDiagram()
        {
            if (DM.Project == null) return;
            if (string.IsNullOrEmpty(DM.Project.TheoryImg) || !File.Exists(DM.TheoryPath + DM.Project.TheoryImg))
            {
                DM.PubMessage("未找到原理图文件!", MessageState.WARN);
                return;
            }

            ProjectTheoryForm form = new ProjectTheoryForm(Image.FromFile(DM.TheoryPath + DM.Project.TheoryImg));
            form.Show(this);
        }

        /// <summary>
        /// When the element already has a live form, that form is activated and the form argument
        /// is never shown. So a second double-click on a device builds a new CmptDetailForm but
        /// brings the first one forward. A missing or disposed entry is replaced by the new form.
        /// </summary>
        private void ShowCmptViewForm(IDraw cmpt, Form form)
        {
            if (DetailFormMap.ContainsKey(cmpt))
            {
                var f = DetailFormMap[cmpt];
                if (f != null && !f.IsDisposed)
                {
                    DetailFormMap[cmpt].Activate();
                    return;
                }
            }

            DetailFormMap[cmpt] = form;
            form.Show(this);
        }

        /// <summary>
        /// Sets the bar's Maximum to count, Step to 1 and Value to 0, adds it to the status strip,
        /// and disables the canvas until HideReAllocateStatus runs.
        /// </summary>
        private void ShowReAllocateStatus(int count)
        {
            this.Invoke(new Action(() =>
            {
                if (toolStripProgressBar == null)
                {
                    toolStripProgressBar = new ToolStripProgressBar("正在计算");
                }
                toolStripProgressBar.Maximum = count;
                toolStripProgressBar.Step = 1;
                toolStripProgressBar.Value = 0;
                statusStrip.Items.Add(toolStripProgressBar);
                drawCanvas.Enabled = false;
            }));
        }

        /// <summary>
        /// Removes the bar from the strip but keeps the instance for the next run, and enables the
        /// canvas again.
        /// </summary>
        private void HideReAllocateStatus()
        {
            this.Invoke(new Action(() =>
            {
                if (toolStripProgressBar != null)
                {
                    statusStrip.Items.Remove(toolStripProgressBar);
                }
                drawCanvas.Enabled = true;
            }));
        }

        /// <summary>
        /// Values above the maximum are clamped; with a maximum of 100, a count of 120 shows 100.
        /// Updates that arrive before any start are ignored.
        /// </summary>
        private void UpdateReAllocateStatus(int count)
        {
            this.Invoke(new Action(() =>
            {
                if (toolStripProgressBar != null)
                {
                    if (count > toolStripProgressBar.Maximum) count = toolStripProgressBar.Maximum;
                    toolStripProgressBar.Value = count;
                }
            }));
        }

        /// <summary>
        /// The designer's right-aligned menu item opens the same configured website as the
        /// officalWebsite menu case.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ProcessUtil.Open(ConfigUtil.GetValue("Static", "officalWebSite"));
        }

        /// <summary>
        /// Fills the right column with the canvas and subscribes its events. Add, remove and cancel
        /// keep the accordion items, CmptAcdItemMap and logic Vss allocation in step. Property,
        /// replace, template, setting and click events open the matching forms or report an
        /// unsupported action.
        /// </summary>
        private void BuildDrawCanvas()
        {
            drawCanvas = new DrawCanvas();
            drawCanvas.Dock = DockStyle.Fill;
            tablePanelRight.Controls.Add(drawCanvas);

            // The component was never placed, so its accordion item is enabled and unmapped again.
            drawCanvas.CancelAddCmptHandler += new CancelAddCmptEvent(delegate (DrawCmpt cmpt)
            {
                if (CmptAcdItemMap.ContainsKey(cmpt))
                {
                    CmptAcdItemMap[cmpt].Enabled = true;
                    CmptAcdItemMap.Remove(cmpt);
                }
                acdMenu.Invalidate();
            });

            // DrawVss components are skipped entirely. A double switch that fails OnAddToCanvas is
            // reported but still counts as added. A device whose LogicVss is open is allocated and
            // marks DM.SendState as true. The accordion item is then disabled, either from the map
            // or from GetAcditem. A null lookup leaves no item greyed and no map entry.
            drawCanvas.AddCmptHandler += new AddCmptEvent(delegate (DrawCmpt cmpt)
            {
                if (!(cmpt is DrawVss))
                {
                    if (cmpt is DrawSingleSwitch)
                    {
                        (cmpt as DrawSingleSwitch).OnAddToCanvas();
                    }
                    else if (cmpt is DrawDoubleSwitch)
                    {
                        if (!(cmpt as DrawDoubleSwitch).OnAddToCanvas())
                            DM.PubMessage("器件初始化失败，不能正常工作！", MessageState.WARN);
                    }

                    if (cmpt is DrawDevice)
                    {
                        LogicVss vss = (cmpt as DrawDevice).LogicVss;
                        if (vss.IsOpen())
                        {
                            vss.Allocate();
                            DM.SendState = true;
                        }
                    }

                    if (CmptAcdItemMap.ContainsKey(cmpt))
                        CmptAcdItemMap[cmpt].Enabled = false;
                    else
                    {
                        var acd = acdMenu.GetAcditem(cmpt);
                        if (acd != null)
                        {
                            CmptAcdItemMap.Add(cmpt, acd);
                            acd.Enabled = false;
                        }
                    }

                    acdMenu.Invalidate();
                }
            });

            // Mirrors the add handler: switches are detached, an open LogicVss is released and
            // marks DM.SendState as true, and the accordion item is enabled and unmapped. The
            // DetailFormMap entry is dropped for every element, DrawVss included, but the form is
            // left open.
            drawCanvas.RemoveDrawCmptHandler += new RemoveDrawCmptEvent(delegate (DrawCmpt cmpt)
            {
                if (!(cmpt is DrawVss))
                {
                    if (cmpt is DrawSingleSwitch)
                    {
                        (cmpt as DrawSingleSwitch).OnRemoveToCanvas();
                    }
                    else if (cmpt is DrawDoubleSwitch)
                    {
                        (cmpt as DrawDoubleSwitch).OnRemoveToCanvas();
                    }

                    if (cmpt is DrawDevice)
                    {
                        LogicVss vss = (cmpt as DrawDevice).LogicVss;
                        if (vss.IsOpen())
                        {
                            vss.Release();
                            DM.SendState = true;
                        }
                    }

                    if (CmptAcdItemMap.ContainsKey(cmpt))
                    {
                        CmptAcdItemMap[cmpt].Enabled = true;
                        CmptAcdItemMap.Remove(cmpt);
                    }

                    acdMenu.Invalidate();
                }

                if (DetailFormMap.ContainsKey(cmpt))
                    DetailFormMap.Remove(cmpt);
            });

            // Any element change marks DM.SendState as true, which shows the warning label until
            // the next Issue or source-mode reply.
            drawCanvas.ElementChangeHandler += new ElementChangeEvent(delegate ()
            {
                DM.SendState = true;
            });

            // Instrument elements open their console through OpenInstrument, except default input
            // and output elements, which get a notice. Device elements get one detail form each,
            // through ShowCmptViewForm. Lines and all other elements get the not-supported notice.
            drawCanvas.ElementPropertyHandler += new ElementPropertyEvent(delegate (IDraw draw)
            {
                if (draw is DrawInstrument)
                {
                    if (draw is DrawInput || draw is DrawOutput)
                    {
                        DM.PubMessage("默认输入输出，不支持此操作", MessageState.NORMAL);
                    }
                    else
                    {
                        DrawInstrument instrument = (DrawInstrument)draw as DrawInstrument;
                        Instrument instr = instrument.Instrument as Instrument;
                        OpenInstrument(instr);
                    }
                }
                else if (draw is DrawDevice)
                {
                    CmptDetailForm form = new CmptDetailForm(draw as DrawCmpt);
                    ShowCmptViewForm(draw, form);
                }
                else if (draw is DrawLine)
                {
                    DM.PubMessage("不支持此操作！", MessageState.NORMAL);
                }
                else
                {
                    DM.PubMessage("不支持此操作！", MessageState.NORMAL);
                }
            });

            // Only components whose Type equals CmptFactory.Cap or CmptFactory.Resistor open the
            // replacement form; everything else, including non-components, gets the warning.
            drawCanvas.ReplaceElementHandler += new ReplaceElementEvent(delegate (IDraw draw)
            {
                if (draw is DrawCmpt)
                {
                    DrawCmpt cmpt = draw as DrawCmpt;
                    if (CmptFactory.Cap.Equals(cmpt.Type)||CmptFactory.Resistor.Equals(cmpt.Type))
                    {
                        CmptReplaceForm form = new CmptReplaceForm(drawCanvas, cmpt, acdMenu);
                        form.Show(this);
                        return;
                    }
                }
                DM.PubMessage("该器件不支持替换操作！", MessageState.WARN);
            });

            // Refuses to open while no project is picked; otherwise it opens a modeless form
            // without an owner.
            drawCanvas.SaveTemplateHandler += new SaveTmplateEvent(delegate (DrawCanvas canvas)
            {
                if (DM.Project == null)
                {
                    DM.PubMessage("保存模板前请先选择实验！", MessageState.ERROR);
                    return;
                }
                SaveUserTemplateForm form = new SaveUserTemplateForm(canvas);
                form.Show();
            });

            // Modal, and the canvas argument is not passed on to the form.
            drawCanvas.CanvasSettingHandler += new CanvasSettingEvent(delegate (DrawCanvas canvas)
            {
                CanvasSettingForm form = new CanvasSettingForm();
                form.ShowDialog(this);
            });

            // Only switch elements react to clicks; clicks on other element types are ignored.
            drawCanvas.CanvasDrawCmptClickHandler += new CanvasDrawCmptClickEvent(delegate (IDraw draw, MouseEventArgs e)
            {
                if (draw is DrawSingleSwitch)
                    OnSingleSwitchClick(draw as DrawSingleSwitch, e);
                else if (draw is DrawDoubleSwitch)
                    OnDoubleSwitchClick(draw as DrawDoubleSwitch, e);
            });
        }

        /// <summary>
        /// Toggle returning false publishes an error, and the canvas is repainted in either case,
        /// so the drawn state always follows the switch.
        /// </summary>
        private void OnSingleSwitchClick(DrawSingleSwitch dss, MouseEventArgs e)
        {
            if (dss == null) return;
            if (!dss.Toggle())
            {
                DM.PubMessage("无效操作！", MessageState.ERROR);
            }

            drawCanvas.Invalidate();
        }

        /// <summary>
        /// Same flow as the single switch, for DrawDoubleSwitch.
        /// </summary>
        private void OnDoubleSwitchClick(DrawDoubleSwitch dds, MouseEventArgs e)
        {
            if (dds == null) return;
            if (!dds.Toggle())
            {
                DM.PubMessage("无效操作！", MessageState.ERROR);
            }

            drawCanvas.Invalidate();
        }
    }
}

/*
 * Acts as one shared gateway between byte-encoded requests and bench instruments reached through
 * VisaControl. Each public handler decodes its request with MsgPackUtils, turns pseudo-commands
 * into device command strings through InstrumentCovert, sends them, and encodes the replies or
 * compressed screen images back to bytes. Search and GetMoreDescribe fill four static slots (DS,
 * DG, DM, DP), each holding a resource address and an identity reply, and GetComMeasAndImageResult
 * reads those slots to route each request. Every device exchange opens the resource, talks and
 * closes it while holding the lock object o, so no two exchanges overlap. The first read of
 * Instance builds the object, which starts a 100 ms timer that queues refresh tasks and a
 * background loop that runs them.
 */
using capturecard.serial;
using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;


namespace eboxinstrument
{
    /// <summary>
    /// Objects are made only through Instance, so the lock object o, the task queue and the timer
    /// exist once per process and are shared by every caller and by the timer thread.
    /// </summary>
    public class InstrumentContext
    {
        /// <summary>
        /// Holds the resource strings from the last scan; Search clears it and then replaces it
        /// with the list that SearchAllVisa hands back.
        /// </summary>
        private static List<string> session = new List<string>();
        /// <summary>
        /// Shared by every method here and assigned in the constructor, so it stays null until
        /// Instance has been read once.
        /// </summary>
        public static VisaControl visa;
        private static InstrumentContext context;

        /// <summary>
        /// Each entry is a resource string, an underscore, then that device's identity reply.
        /// GetDetailInfo adds the entries and GetMoreDescribe splits them on '_' again.
        /// </summary>
        private static List<string> SessionAndDescribe = new List<string>();

        /// <summary>
        /// The four session/describe pairs hold, per slot, the resource address and identity text
        /// of the last device GetMoreDescribe put there. They start empty and are only ever
        /// overwritten in this class, so a slot keeps its last value between scans.
        /// RetSessionAndDescribe reads an empty value as "no device".
        /// </summary>
        private static string DSsession = "";
        private static string DSdescribe = "";

        private static string DGsession = "";
        private static string DGdescribe = "";

        private static string DMsession = "";
        private static string DMdescribe = "";

        private static string DPsession = "";
        private static string DPdescribe = "";
        /// <summary>
        /// Kept in a field so the timer stays referenced for as long as the single instance lives;
        /// its Elapsed handler runs on thread-pool threads, not on the caller's thread.
        /// </summary>
        private System.Timers.Timer timer;

        private InstrumentContext()
        {
            // Created before the timer starts, so the field is set before any timer callback can
            // run.
            visa = new VisaControl();

            #region 自动刷新
            timer = new System.Timers.Timer(100);//实例化Timer类，设置间隔时间为100毫秒；
            timer.Elapsed += new System.Timers.ElapsedEventHandler(theout);//到达时间的时候执行事件；
            timer.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            timer.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
            timer.Start();//启动计时器；
            #endregion 
            // Single consumer for UserTaskQueue. Take blocks until the timer handler adds a task,
            // and tasks then run one at a time on this thread in the order they were added. The
            // loop never ends, so this task holds one pool thread for the life of the process.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // Blocks while the queue is empty, so the loop does not spin between timer
                    // ticks.
                    UserTask task = UserTaskQueue.Take();
                    task.Work();
                }
            });
        }
        /// <summary>
        /// Lock taken around every open, exchange and close sequence on VisaControl in this class.
        /// Holding it keeps one device conversation from interleaving with another, whether the
        /// caller is a request handler or work reached from the timer queue.
        /// </summary>
        private object o = new object();
        /// <summary>
        /// Timer callback, raised every 100 ms. Builds a fresh task named Refresh and advances
        /// DM.TimerCount, which wraps before reaching 500: a count of 499 becomes 500 and is reset
        /// to 0.
        /// </summary>
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {
            UserTask task = new UserTask();
            task.Name = "Refresh";
            DM.TimerCount++;
            if (DM.TimerCount >= 500)
            {
                DM.TimerCount = 0;
            }

            // The task was created a few lines above, so whether it is queued depends on the
            // ExecTime value that UserTask gives a new instance; if it is queued, the loop started
            // in the constructor runs it.
            if (DateTime.Now.CompareTo(task.ExecTime) > 0)
            {
                UserTaskQueue.Add(task);
            }
           
        }

        /// <summary>
        /// BlockingCollection with no bound and its default ConcurrentQueue store, so Add never
        /// blocks the timer thread and tasks come out first in, first out.
        /// </summary>
        BlockingCollection<UserTask> UserTaskQueue = new BlockingCollection<UserTask>();


        /// <summary>
        /// Guards only the lazy creation in Instance; device traffic uses o instead.
        /// </summary>
        private static object lockobj = new object();

        /// <summary>
        /// Creates the instance on first use while holding lockobj. Two threads reading Instance at
        /// the same moment therefore cannot both run the constructor and start two timers and two
        /// consumer loops.
        /// </summary>
        public static InstrumentContext Instance
        {
            get
            {
                lock (lockobj)
                {
                    if (context == null)
                    {

                        context = new InstrumentContext();

                    }
                    return context;
                }
            }
        }

        /// <summary>
        /// EvdeniaD的搜索
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // The result holds one ';'-terminated entry per instrument that answered the identity
            // query, followed by the text of the four Evdenia context searches, which is appended
            // as returned with no separator added.
            string strx = "";
            
            // Both lists are cleared first, so afterwards SessionAndDescribe holds only devices
            // found in this scan; GetMoreDescribe depends on that when it is called next.
            session.Clear();
            SessionAndDescribe.Clear();

            // The out parameter replaces the list object just cleared with the one SearchAllVisa
            // returns.
            visa.SearchAllVisa(out session);
            for (int i = 0; i < session.Count(); i++)
            {
                // The upper-cased copy is used only for the tests; the original string is what
                // gets queried and stored.
                string ses = session[i].ToUpper();

                // Serial (ASRL) resources get no identity query and add nothing to the result.
                if (ses.Contains("ASRL"))
                {
                }
                else if (ses.Contains("TCPIP") && ses.Contains("INST0") || ses.Contains("USB"))
                {
                    // && binds tighter than ||, so the test reads as (TCPIP and INST0) or USB. Any
                    // USB resource qualifies on its own, while a TCPIP resource qualifies only
                    // when it also contains INST0, so a TCPIP socket resource is skipped.
                    // GetDetailInfo returns null when the identity reply is missing or under five
                    // characters, and such devices add nothing.
                    string ipidn = GetDetailInfo(session[i]);
                    if (ipidn != null)
                        strx = strx + ipidn + ";";
                }
            }

            // These four searches run after the scan loop has released lock o, and their text is
            // appended whatever the scan found.
            string str1 = EvdeniaDSContext.Instance.Search();
            string str2 = EvdeniaDGContext.Instance.Search();
            string str3 = EvdeniaDMContext.Instance.Search();
            string str4 = EvdeniaDPContext.Instance.Search();

            return strx + str1 + str2 + str3 + str4;

        }

        /// <summary>
        /// Sorts each "resource_identity" entry into a slot. The vendor name found in the entry
        /// picks a group of model-prefix tests, and the first test in that group that matches the
        /// identity text decides whether the DS, DG, DM or DP pair is set. Entries are taken in
        /// list order, so when two devices would fill the same slot the later one wins. An entry
        /// naming none of the three vendors, or matching no prefix, changes nothing, and a slot
        /// filled by an earlier scan keeps its value.
        /// </summary>
        public void GetMoreDescribe(List<string> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ToUpper().Contains("RIGOL"))
                {
                    // Split('_') puts the resource in element 0 and the identity text in element
                    // 1, which is the only part the prefix tests read.
                    string[] retStr = list[i].Split('_');
                    // MSO and MS5E are classed as oscilloscopes along with DS models.
                    if (retStr[1].ToUpper().Contains("DS") || retStr[1].ToUpper().Contains("MSO") || retStr[1].ToUpper().Contains("MS5E"))
                    {
                        DSsession = retStr[0];
                        DSdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("DG"))
                    {
                        DGsession = retStr[0];
                        DGdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("DM"))
                    {
                        DMsession = retStr[0];
                        DMdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("DP"))
                    {
                        DPsession = retStr[0];
                        DPdescribe = retStr[1];
                    }
                }
                else if (list[i].ToUpper().Contains("TEKTRONIX"))
                {
                    // Same split as above; this vendor's group has its own model prefixes, tested
                    // in the same slot order, DS first.
                    string[] retStr = list[i].Split('_');
                    if (retStr[1].ToUpper().Contains("TBS") || retStr[1].ToUpper().Contains("MSO"))
                    {
                        DSsession = retStr[0];
                        DSdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("AFG"))
                    {
                        DGsession = retStr[0];
                        DGdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("DM"))
                    {
                        DMsession = retStr[0];
                        DMdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("DP"))
                    {
                        DPsession = retStr[0];
                        DPdescribe = retStr[1];
                    }
                }
                else if (list[i].ToUpper().Contains("SIGLENT"))
                {
                    // Third vendor group, with the same split and the same slot order; its
                    // prefixes are checked only when the first two vendor names were absent from
                    // the entry.
                    string[] retStr = list[i].Split('_');
                    if (retStr[1].ToUpper().Contains("SDS"))
                    {
                        DSsession = retStr[0];
                        DSdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("SDG"))
                    {
                        DGsession = retStr[0];
                        DGdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("SDM"))
                    {
                        DMsession = retStr[0];
                        DMdescribe = retStr[1];
                    }
                    else if (retStr[1].ToUpper().Contains("SPD"))
                    {
                        DPsession = retStr[0];
                        DPdescribe = retStr[1];
                    }

                }
            }
        }
        /// <summary>
        /// Maps a command name to a slot by substring, tested in the order DS, DG, DM, DP. For
        /// example, "DSFreq" returns the DS pair and "DMVdc" the DM pair. It returns -2 when the
        /// name matches no slot or the slot is still empty, and 0 otherwise. ses and des are set to
        /// "" first, so they are never null.
        /// </summary>
        public int RetSessionAndDescribe(string type, out string ses, out string des)
        {
            int ret = 0;
            ses = "";
            des = "";

            if (type.ToUpper().Contains("DS"))
            {
                ses = DSsession;
                des = DSdescribe;
            }
            else if (type.ToUpper().Contains("DG"))
            {
                ses = DGsession;
                des = DGdescribe;
            }
            else if (type.ToUpper().Contains("DM"))
            {
                ses = DMsession;
                des = DMdescribe;
            }
            else if (type.ToUpper().Contains("DP"))
            {
                ses = DPsession;
                des = DPdescribe;
            }

            // Both parts must be present; a slot whose address was set but whose description is
            // empty still counts as no device.
            if (ses == "" || des == "")
            {
                ret = -2;
            }
            else
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Answers a batch of measurement and screenshot requests in one call. It rescans the bus
        /// and re-sorts devices into slots, then fills Data and Code on each entry in place and
        /// returns the same list re-encoded. DM.IsStopRefresh is false while the batch runs and is
        /// set true after the loop.
        /// </summary>
        public byte[] GetComMeasAndImageResult(byte[] cmdData)
        {
            DM.IsStopRefresh = false;
            // Order is required: Search refills SessionAndDescribe, and only then can
            // GetMoreDescribe read it to update the slots. The text Search returns is not used
            // here.
            Search();
            GetMoreDescribe(SessionAndDescribe);

            // The request is a MsgPackUtils list of string-to-bytes maps. MonitorConvert turns it
            // into entries that have Cmd, Param, Unit, Data and Code, and those same entries are
            // sent back.
            var cmdList = MonitorConvert.FromCommonObj(MsgPackUtils.Deserialize<List<Dictionary<string, byte[]>>>(cmdData));
            // An exception marks only the current entry as failed, with null Data and code 400,
            // and the list is still returned.
            for (int i = 0; i < cmdList.Count; i++)
            {
                try
                {
                    string Session = "";
                    string description = "";
                    string key = "";
                    string value = "";
                    string unit = "";
                    int error = 200;

                    // key joins command and parameter with a comma; for example, Cmd "DSFreq" with
                    // Param "P" gives "DSFreq,P". The slot lookup uses Cmd alone, while the IMAGE
                    // test and the measurement use the whole key.
                    key = cmdList[i].Cmd + "," + cmdList[i].Param;
                    value = cmdList[i].Param;
                    unit = cmdList[i].Unit;

                    // RetSessionAndDescribe returns 0 exactly when both strings are non-empty, so
                    // the length test below picks the same branch its return code would.
                    error = RetSessionAndDescribe(cmdList[i].Cmd, out Session, out description);

                    if (Session.Length>0 && description.Length>0)
                    {
                        string getValue = "";
                        string getUnit = "";
                        // Any key containing IMAGE, in any letter case, goes to the screenshot
                        // path; every other key is read as a measurement.
                        if (key.ToUpper().Contains("IMAGE"))
                        {
                            byte[] getByteValue;
                            // GetInstrumentImage hands back bytes already compressed for the
                            // device's vendor, and Data takes them as they are, including an empty
                            // array.
                            error = GetInstrumentImage(Session, description, key, out getByteValue);
                            cmdList[i].Data = getByteValue;
                            cmdList[i].Code = ConvertErrorCode(error);
                        }
                        else
                        {
                            // Code takes the status of the read through ConvertErrorCode: 0
                            // becomes 200 and -1 becomes 400.
                            error = GetMeasValue(Session, description, key, out getValue, out getUnit);
                            cmdList[i].Code = ConvertErrorCode(error);
                            // When both Unit and Param are null, only Code is set here and Data is
                            // not assigned in this loop.
                            if (unit != null || value != null)
                            {
                                string retData = "";
                                string retUnit = "";
                                // A null reading, or one with '*' anywhere in it, gives null Data
                                // while Code keeps the read status, so an entry can carry 200 with
                                // no data.
                                if (getValue == null || getValue.Contains("*"))
                                {
                                    retData = null;
                                    cmdList[i].Data = null;
                                    cmdList[i].Code = ConvertErrorCode(error);
                                }
                                else
                                {
                                    if (unit != null)
                                    {

                                        // With a requested unit, GetUnitChangeEvt converts the
                                        // reading from the device unit getUnit into the requested
                                        // unit, with the identity text as input. Its result is
                                        // sent as UTF-8 text, or as null Data when it produces
                                        // none.
                                        InstrumentCovert.GetUnitChangeEvt(description, getValue, unit, getUnit, out retData, out retUnit);
                                        if (retData != null)
                                        {
                                            cmdList[i].Data = Encoding.UTF8.GetBytes(retData);
                                        }
                                        else
                                        {
                                            cmdList[i].Data = null;

                                        }
                                    }
                                    else
                                    {
                                        if (getValue != null)
                                        {
                                            // Without a requested unit, the raw reading is sent as
                                            // UTF-8 with line feeds removed.
                                            cmdList[i].Data = Encoding.UTF8.GetBytes(getValue.Replace("\n", ""));
                                        }
                                        else
                                        {
                                            cmdList[i].Data = null;
                                        }
                                    }

                                }
                            }


                        }
                    }
                    else
                    {
                        // No device fills the slot for this command: Data is an empty, non-null
                        // array and Code is 300 from ConvertErrorCode(-2). A receiver can tell
                        // this apart from a failed read, which has null Data and 400.
                        cmdList[i].Data = new byte[0];
                        cmdList[i].Code = ConvertErrorCode(-2);
                    }
                }
                catch { cmdList[i].Data = null; cmdList[i].Code = ConvertErrorCode(-1); }
            }
            // Set back to true only once every entry has been answered.
            DM.IsStopRefresh = true;
            // The reply is encoded by JsonUtil.ObjToBinary, whereas the request was decoded by
            // MsgPackUtils.
            cmdData = JsonUtil.ObjToBinary(cmdList);

            return cmdData;

        }

        /// <summary>
        /// Replaces EquipControl.PseudoCmdManager with a table decoded from the request. The reply
        /// is one byte: 0 on success and 0xFF when decoding throws.
        /// </summary>
        public byte[] GetComCmdManagerFormat(byte[] cmdData)
        {
            try
            {
                // These lines run before decoding, so when decoding fails the old manager object
                // stays in place but its CmdManagerList has already been replaced by an empty
                // list.
                EquipControl.PseudoCmdManager.CmdManagerList = new List<Dictionary<string, string>>();
                EquipControl.PseudoCmdManager.CmdManagerList.Clear();
                EquipControl.PseudoCmdManager = MsgPackUtils.Deserialize<CmdManagerFormat>(cmdData);
            }
            catch
            {
                return new byte[] { 0xff };//解码失败，返回255
            }

            // A new one-element byte array holds 0, which is the success reply.
            return new byte[1];

        }
        /// <summary>
        /// Same scheme for EquipControl.MeasPseudoCmdManager, kept apart from PseudoCmdManager. The
        /// reply is the same one byte, 0 or 0xFF, and a failed decode likewise leaves the existing
        /// manager with an empty CmdManagerList.
        /// </summary>
        public byte[] GetPseudoCmdManagerFormat(byte[] cmdData)
        {
            try
            {
                EquipControl.MeasPseudoCmdManager.CmdManagerList = new List<Dictionary<string, string>>();
                EquipControl.MeasPseudoCmdManager.CmdManagerList.Clear();
                EquipControl.MeasPseudoCmdManager = MsgPackUtils.Deserialize<CmdManagerFormat>(cmdData);
            }
            catch
            {
                return new byte[] { 0xff };//解码失败，返回255
            }

            return new byte[1];

        }
        /// <summary>
        /// Sends pseudo-commands to one instrument without reading any replies. The request map
        /// supplies Factory, Address and CmdList lists, but only element 0 of Factory and of
        /// Address is used, so every command in one request goes to one device. The answer is a
        /// MsgPackUtils list with one string for each device command sent.
        /// </summary>
        public byte[] SendCmd(byte[] cmd)
        {
            int error = 0;
            string Cmd = "";
            List<string> myParaList = new List<string>();

            List<string> cmdstr = new List<string>();

            Dictionary<string, List<string>> data = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);

            // GetCmdKeyValue pulls one named list out of the decoded map; Factory[0] and
            // Address[0] below assume those lists are not empty.
            List<string> Factory = CmdCommonFormat.GetCmdKeyValue(data, "Factory");
            List<string> Address = CmdCommonFormat.GetCmdKeyValue(data, "Address");
            List<string> Describe = CmdCommonFormat.GetCmdKeyValue(data, "Describe");
            List<string> CmdList = CmdCommonFormat.GetCmdKeyValue(data, "CmdList");


            List<string> varstr = new List<string>();
            // Each pseudo-command is translated for the factory into a device command template
            // plus a parameter list, and ParaConvert fills the '#' placeholders with those
            // parameters. Entries whose translation is null are left out of varstr.
            for (int i = 0; i < CmdList.Count; i++)
            {
                Cmd = InstrumentCovert.PseudoCmdConvert(Factory[0], CmdList[i], out myParaList);
                if (Cmd != null)
                {
                    varstr.Add(InstrumentCovert.ParaConvert(Cmd, "#", myParaList));
                }
            }
            cmdstr.Clear();
            for (int i = 0; i < varstr.Count(); i++)
            {
                // One converted entry may hold several device commands separated by ';', and the
                // original pseudo-command text is split the same way so each device command can be
                // paired with its own part.
                string[] vmystr = varstr[i].Split(new char[] { ';' });
                string[] mystr = CmdList[i].Split(new char[] { ';' });

                for (int j = 0; j < vmystr.Length; j++)
                {
                    // When both splits have the same count, m pairs each device command with its
                    // own part; otherwise every device command is paired with the last part. For
                    // example, "A;B" translated into three commands gives m = 1 for all three,
                    // while two commands give m = 0 and then 1.
                    int m = (vmystr.Length != mystr.Length) ? (mystr.Length - 1) : j;
                    error = SendCmdStr(Factory[0], Address[0], mystr[m], vmystr[j]);
                    // No separator is inserted, so status 0 with command "X" is reported as "0X",
                    // and a negative status puts its minus sign in front.
                    cmdstr.Add(error + vmystr[j]);
                   
                }
            }

            return MsgPackUtils.Serialize<List<string>>(cmdstr);

        }
        /// <summary>
        /// Opens the resource, writes cmd and closes it, all while holding lock o, so each call is
        /// a complete connection of its own. Returns the status from visa.SendStr.
        /// </summary>
        public int SendCmdStr(string factory, string session, string cmdFunc, string cmd)
        {
            int error = 0;
            int handle = 0;
            int index = 0;

            lock (o)
            {

                // The handle and index from OpenDevice must be passed back to CloseDevice, and
                // both calls stay inside the lock so no other exchange can use the bus in between.
                visa.OpenDevice(session, out handle, out index);
                error = visa.SendStr(handle, cmd);
                visa.CloseDevice(handle, index);
            }

            return error;

        }

        /// <summary>
        /// Sends pseudo-commands and collects the replies. Each reply becomes one string of the
        /// form "status;command;parameters;reply", where command is the pseudo-command text before
        /// its first ',' and parameters comes from ParaSumAdd. The result is a MsgPackUtils list of
        /// those strings, holding only the parts that were read back.
        /// </summary>
        public byte[] SendCmdAndMoreRead(byte[] cmd)
        {
            int error = 0;
            string retStr = "";
            string[] Ramlist = null;
            string Cmd = "";

            List<string> myParaList = new List<string>();
            List<string> Command = new List<string>();

            List<string> varstr = new List<string>();
            List<string> funstr = new List<string>();
            List<string> strdata = new List<string>();


            Dictionary<string, List<string>> data = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);

            List<string> Factory = CmdCommonFormat.GetCmdKeyValue(data, "Factory");
            List<string> Address = CmdCommonFormat.GetCmdKeyValue(data, "Address");
            List<string> Describe = CmdCommonFormat.GetCmdKeyValue(data, "Describe");
            List<string> CmdList = CmdCommonFormat.GetCmdKeyValue(data, "CmdList");


            for (int i = 0; i < CmdList.Count; i++)
            {
                // ';' is removed from the pseudo-command before translation, so any ';' in the
                // device command can only come from the translated template.
                Cmd = InstrumentCovert.PseudoCmdConvert(Factory[0], CmdList[i].Replace(";", ""), out myParaList);
                if (Cmd != null)
                {
                    varstr.Add(InstrumentCovert.ParaConvert(Cmd, "#", myParaList));
                    // varstr, Command and funstr are appended together only when translation
                    // succeeds, so the three lists share indexes in the loop below.
                    Ramlist = CmdList[i].Split(new char[] { ',' });
                    Command.Add(Ramlist[0]);
                    funstr.Add(InstrumentCovert.ParaSumAdd(CmdList[i], myParaList));
                }
            }
            strdata.Clear();

            for (int i = 0; i < varstr.Count(); i++)
            {
                // For an entry holding several commands, the parts that contain '?' are queries
                // and are read back and reported; the other parts are written with SendCmdStr and
                // leave no entry in the result.
                if (varstr[i].Contains(";"))
                {
                    string[] vmystr = varstr[i].Split(new char[] { ';' });
                    for (int j = 0; j < vmystr.Length; j++)
                    {
                        // Func rebuilds "command,parameters"; SendAndReadStrData splits it on ','
                        // and uses the first field to pick which measurement to return.
                        string Func = Command[i] + "," + funstr[i];
                        if (vmystr[j].Contains("?"))
                        {
                            error = SendAndReadStrData(Factory[0], Address[0], Func, vmystr[j], out retStr);
                            strdata.Add(error + ";" + Command[i] + ";" + funstr[i] + ";" + retStr);
                        }
                        else
                        {
                            // SendCmdStr takes lock o itself, and its status is not recorded.
                            SendCmdStr(Factory[0], Address[0], Func, vmystr[j]);
                        }
                    }
                }
                else
                {
                    // A single-command entry is always sent and read back as a query, whether or
                    // not it contains '?'.
                    string Func = Command[i] + "," + funstr[i];
                    error = SendAndReadStrData(Factory[0], Address[0], Func, varstr[i], out retStr);
                    strdata.Add(error + ";" + Command[i] + ";" + funstr[i] + ";" + retStr);
                }
            }
            return MsgPackUtils.Serialize<List<string>>(strdata);
        }
        /// <summary>
        /// Runs each translated command for one device through SendMoreCmdAndReadWaveImage and
        /// returns the bytes from the last one, compressed according to the factory. The first
        /// three names tested use quality 30 and the TEK match uses 40; a factory matching none of
        /// them gets the bytes back uncompressed.
        /// </summary>
        public byte[] SendAndReadImage(byte[] cmd)
        {
            byte[] getvalue = null;

            string Cmd = "";

            List<string> myParaList = new List<string>();
            List<string> varstr = new List<string>();


            Dictionary<string, List<string>> data = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);

            List<string> Factory = CmdCommonFormat.GetCmdKeyValue(data, "Factory");
            List<string> Address = CmdCommonFormat.GetCmdKeyValue(data, "Address");
            List<string> Describe = CmdCommonFormat.GetCmdKeyValue(data, "Describe");
            List<string> CmdList = CmdCommonFormat.GetCmdKeyValue(data, "CmdList");


            for (int i = 0; i < CmdList.Count; i++)
            {
                Cmd = InstrumentCovert.PseudoCmdConvert(Factory[0], CmdList[i], out myParaList);
                if (Cmd != null)
                {
                    varstr.Add(InstrumentCovert.ParaConvert(Cmd, "#", myParaList));
                }
            }

            for (int i = 0; i < varstr.Count(); i++)
            {
                // getvalue is replaced on every pass, so only the bytes from the final command are
                // kept.
                getvalue = SendMoreCmdAndReadWaveImage(Factory[0], Address[0], CmdList[i], varstr[i]);
            }

            // The factory is matched by substring here, and the tests run in this order, so the
            // first name found decides which compressor is used.
            if (Factory[0].ToUpper().Contains("RIGOL")) getvalue = InstrumentCovert.RigolCompressionImage(getvalue, 30);
            else if (Factory[0].ToUpper().Contains("SIGLENT")) getvalue = InstrumentCovert.SiglentCompressionImage(getvalue, 30);
            else if (Factory[0].ToUpper().Contains("KEYSIGHT")) getvalue = InstrumentCovert.KeysightCompressionImage(getvalue, 30);
            else if (Factory[0].ToUpper().Contains("TEK")) getvalue = InstrumentCovert.TekCompressionImage(getvalue, 40);

            return getvalue;

        }
        /// <summary>
        /// Same flow as SendAndReadImage, but the answer is a MsgPackUtils map rather than bare
        /// bytes. The map carries the address and factory that EquipControl holds as current, the
        /// first raw pseudo-command as WaveCmd, and the read bytes under a key chosen from that
        /// command.
        /// </summary>
        public byte[] AutoReadWaveData(byte[] cmd)
        {
            byte[] getvalue = null;

            string Cmd = "";

            List<string> myParaList = new List<string>();
            List<string> varstr = new List<string>();


            Dictionary<string, List<string>> data = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);

            List<string> Factory = CmdCommonFormat.GetCmdKeyValue(data, "Factory");
            List<string> Address = CmdCommonFormat.GetCmdKeyValue(data, "Address");
            List<string> Describe = CmdCommonFormat.GetCmdKeyValue(data, "Describe");
            List<string> CmdList = CmdCommonFormat.GetCmdKeyValue(data, "CmdList");

            // WaveCmd is the first pseudo-command before translation, so it names the request even
            // when translation drops that entry.
            string WaveCmd = CmdCommonFormat.GetCmdKeyValue(data, "CmdList")[0];

            for (int i = 0; i < CmdList.Count; i++)
            {
                Cmd = InstrumentCovert.PseudoCmdConvert(Factory[0], CmdList[i], out myParaList);
                if (Cmd != null)
                {
                    varstr.Add(InstrumentCovert.ParaConvert(Cmd, "#", myParaList));
                }
            }

            for (int i = 0; i < varstr.Count(); i++)
            {
                // As in SendAndReadImage, only the bytes of the last command survive the loop.
                getvalue = SendMoreCmdAndReadWaveImage(Factory[0], Address[0], CmdList[i], varstr[i]);
            }

            #region modify

            Dictionary<string, byte[]> retdata = new Dictionary<string, byte[]>();
            // Address and Factory are read from EquipControl.CurrDSAddress and CurrDSFactory, not
            // from this request's Address and Factory lists.
            retdata["Address"] = Encoding.GetEncoding("utf-8").GetBytes(EquipControl.CurrDSAddress);
            retdata["Factory"] = Encoding.GetEncoding("utf-8").GetBytes(EquipControl.CurrDSFactory);
            retdata["WaveCmd"] = Encoding.GetEncoding("utf-8").GetBytes(WaveCmd);
            // The data key follows the first channel name found in WaveCmd, tested in the order
            // CHAN1, CHAN2, CHAN3, CHAN4, MATH, FFT; for example, a command containing CHAN2 is
            // stored under WaveCH2Data. When none is found, the map has no data key at all.
            if (WaveCmd.Contains("CHAN1"))
            {
                retdata["WaveCH1Data"] = getvalue;
            }
            else if (WaveCmd.Contains("CHAN2"))
            {
                retdata["WaveCH2Data"] = getvalue;
            }
            else if (WaveCmd.Contains("CHAN3"))
            {
                retdata["WaveCH3Data"] = getvalue;
            }
            else if (WaveCmd.Contains("CHAN4"))
            {
                retdata["WaveCH4Data"] = getvalue;
            }
            else if (WaveCmd.Contains("MATH"))
            {
                retdata["WaveMathData"] = getvalue;
            }
            else if (WaveCmd.Contains("FFT"))
            {
                retdata["WaveFFTData"] = getvalue;
            }
            #endregion 

            return MsgPackUtils.Serialize<Dictionary<string, byte[]>>(retdata);

        }
        /// <summary>
        /// Same flow as AutoReadWaveData for a screen capture. The last read bytes are compressed
        /// according to the factory and stored as ImageData, and the capture command is reported
        /// under the WaveCmd key.
        /// </summary>
        public byte[] AutoReadImageData(byte[] cmd)
        {
            byte[] getvalue = null;

            string Cmd = "";

            List<string> myParaList = new List<string>();
            List<string> varstr = new List<string>();


            Dictionary<string, List<string>> data = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);

            List<string> Factory = CmdCommonFormat.GetCmdKeyValue(data, "Factory");
            List<string> Address = CmdCommonFormat.GetCmdKeyValue(data, "Address");
            List<string> Describe = CmdCommonFormat.GetCmdKeyValue(data, "Describe");
            List<string> CmdList = CmdCommonFormat.GetCmdKeyValue(data, "CmdList");

            string ImageCmd = CmdCommonFormat.GetCmdKeyValue(data, "CmdList")[0];

            for (int i = 0; i < CmdList.Count; i++)
            {
                Cmd = InstrumentCovert.PseudoCmdConvert(Factory[0], CmdList[i], out myParaList);
                if (Cmd != null)
                {
                    varstr.Add(InstrumentCovert.ParaConvert(Cmd, "#", myParaList));
                }
            }

            for (int i = 0; i < varstr.Count(); i++)
            {
                getvalue = SendMoreCmdAndReadWaveImage(Factory[0], Address[0], CmdList[i], varstr[i]);
            }

            #region modify 

            Dictionary<string, byte[]> retdata = new Dictionary<string, byte[]>();
            retdata["Address"] = Encoding.GetEncoding("utf-8").GetBytes(EquipControl.CurrDSAddress);
            retdata["Factory"] = Encoding.GetEncoding("utf-8").GetBytes(EquipControl.CurrDSFactory);
            retdata["WaveCmd"] = Encoding.GetEncoding("utf-8").GetBytes(ImageCmd);


            // The substring tests run in this order with the same qualities as SendAndReadImage.
            // When the factory matches none of the four, ImageData is never set and the map holds
            // only Address, Factory and WaveCmd.
            if (Factory[0].ToUpper().Contains("RIGOL")) retdata["ImageData"] = getvalue = InstrumentCovert.RigolCompressionImage(getvalue, 30);
            else if (Factory[0].ToUpper().Contains("SIGLENT")) retdata["ImageData"] = getvalue = InstrumentCovert.SiglentCompressionImage(getvalue, 30);
            else if (Factory[0].ToUpper().Contains("KEYSIGHT")) retdata["ImageData"] = getvalue = InstrumentCovert.KeysightCompressionImage(getvalue, 30);
            else if (Factory[0].ToUpper().Contains("TEK")) retdata["ImageData"] = getvalue = InstrumentCovert.TekCompressionImage(getvalue, 40);


            #endregion 

            return MsgPackUtils.Serialize<Dictionary<string, byte[]>>(retdata);

        }
        /// <summary>
        /// Runs one translated command string, which may hold several ';'-separated commands,
        /// against one device and returns the bytes of the binary reply. The factory decides which
        /// parts count as reads and how replies are trimmed. Factories outside the three branches,
        /// and the DG, DM and DP screen functions in the last branch, return an empty array. When
        /// several parts are reads, only the last reply is returned.
        /// </summary>
        public byte[] SendMoreCmdAndReadWaveImage(string factory, string session, string cmdFunc, string vaildCmd)
        {
            byte[] strbyte = new byte[0];//实际值
            byte[] errStrbyte = new byte[0];//错误码+实际值

            if (factory.ToUpper().Contains("RIGOL"))
            {
                string[] vmystr = vaildCmd.Split(new char[] { ';' });
                for (int j = 0; j < vmystr.Length; j++)
                {

                    // First branch: parts with '?' are read as binary, and the rest are written
                    // through SendCmdStr, which takes lock o on its own and so is called outside
                    // this lock.
                    if (vmystr[j].Contains("?"))
                    {
                        int delay = 100;
                        int timeout = 60000;
                        int handle = 0;
                        int index = 0;
                        int byteCnt = 0;
                        int error = 0;
                        lock (o)
                        {

                            visa.OpenDevice(session, out handle, out index);
                            // 60000 is passed as the read timeout and 100 as the delay, both
                            // straight to VisaControl, and the same pair is used in every read in
                            // this method.
                            errStrbyte = visa.SendStrAndReadByte(handle, vmystr[j], (int)timeout, delay, out byteCnt, out error);
                            visa.CloseDevice(handle, index);
                            // The reply begins with an IEEE 488.2 definite-length block header:
                            // '#', one ASCII digit n, then n length digits. errStrbyte[1] - 0x30
                            // turns that digit into n, and 2 more covers the '#' and the digit
                            // itself. For "#9000123456..." n is 9, so 11 bytes are skipped. On a
                            // failed read, strbyte keeps its earlier value.
                            if (error == 0) strbyte = errStrbyte.Skip(Convert.ToInt32(errStrbyte[1]) - 0x30 + 2).ToArray();

                        }
                    }
                    else
                    {
                        SendCmdStr(factory, session, cmdFunc, vmystr[j]);
                    }
                }


            }
            else if (factory.ToUpper().Contains("SIGLENT"))
            {
                string[] vmystr = vaildCmd.Split(new char[] { ';' });
                for (int j = 0; j < vmystr.Length; j++)
                {

                    // Second branch: a part also counts as a read when it contains SCDP, even
                    // without '?'.
                    if (vmystr[j].Contains("?") || vmystr[j].Contains("SCDP"))
                    {
                        int delay = 100;
                        int timeout = 60000;
                        int handle = 0;
                        int index = 0;
                        int byteCnt = 0;
                        int error = 0;
                        lock (o)
                        {

                            visa.OpenDevice(session, out handle, out index);
                            // This reply is returned as read, with no block header removed, and no
                            // status test decides whether strbyte is replaced.
                            strbyte = visa.SendStrAndReadByte(handle, vmystr[j], timeout, delay, out error, out byteCnt);
                            visa.CloseDevice(handle, index);
                        }
                    }
                    else
                    {
                        SendCmdStr(factory, session, cmdFunc, vmystr[j]);
                    }
                }


            }
            else if (factory.ToUpper().Contains("TEKTRONIX") || factory.ToUpper().Contains("TEK"))
            {
                // Last branch: a screen capture is chosen by the function name, not by the command
                // text. Only the part containing "Hardcopy Start" is read back.
                if (cmdFunc.Contains("DS_SCREEN") || cmdFunc.Contains("DSImage"))
                {
                    string[] vmystr = vaildCmd.Split(new char[] { ';' });
                    for (int j = 0; j < vmystr.Length; j++)
                    {

                        if (vmystr[j].Contains("Hardcopy Start"))
                        {
                            int delay = 100;
                            int timeout = 60000;
                            int handle = 0;
                            int index = 0;
                            int byteCnt = 0;
                            int error = 0;
                            lock (o)
                            {

                                visa.OpenDevice(session, out handle, out index);
                                errStrbyte = visa.SendStrAndReadByte(handle, vmystr[j], (int)timeout, delay, out byteCnt, out error);
                                visa.CloseDevice(handle, index);
                                // On success the whole reply, header included, is returned as a
                                // new array copied from errStrbyte.
                                if (error == 0) strbyte = errStrbyte.ToArray();

                            }
                        }
                        else
                        {
                            SendCmdStr(factory, session, cmdFunc, vmystr[j]);
                        }
                    }
                }
                else if (cmdFunc.Contains("DG_SCREEN") || cmdFunc.Contains("DGImage"))
                {
                }
                else if (cmdFunc.Contains("DM_SCREEN") || cmdFunc.Contains("DMImage"))
                {
                }
                else if (cmdFunc.Contains("DP_SCREEN") || cmdFunc.Contains("DPImage"))
                {
                }
                else
                {
                    // Any other function in this branch treats the whole command string as one
                    // command: it is read with header trimming when it contains '?', and written
                    // otherwise.
                    if (vaildCmd.Contains("?"))
                    {
                        int delay = 100;
                        int timeout = 60000;
                        int handle = 0;
                        int index = 0;
                        int byteCnt = 0;
                        int error = 0;
                        lock (o)
                        {

                            visa.OpenDevice(session, out handle, out index);
                            errStrbyte = visa.SendStrAndReadByte(handle, vaildCmd, (int)timeout, delay, out byteCnt, out error);
                            visa.CloseDevice(handle, index);
                            // Same header arithmetic as in the first branch: skip '#', the digit
                            // n, and n length digits.
                            if (error == 0) strbyte = errStrbyte.Skip(Convert.ToInt32(errStrbyte[1]) - 0x30 + 2).ToArray();
                        }
                    }
                    else
                    {
                        SendCmdStr(factory, session, cmdFunc, vaildCmd);
                    }
                }


            }
            // The result is never null: it starts as an empty array and is only replaced by read
            // results.
            return strbyte;

        }

        /// <summary>
        /// 回读字符型的数据
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="session"></param>
        /// <param name="cmdFunc"></param>
        /// <param name="cmd"></param>
        /// <param name="retStr"></param>
        /// <returns></returns>
        public int SendAndReadStrData(string factory, string session, string cmdFunc, string cmd, out string retStr)
        {
            // Reads a text reply and reduces it to the value the caller asked for. The exchange
            // runs under lock o with a delay of 10, and parsing happens after the lock is
            // released. The returned code is VisaControl's status, which the parsing below never
            // changes.
            int ret = 0;
            int delay = 10;
            retStr = "";
            int handle = 0;
            int index = 0;
            string tmpData = "";

            lock (o)
            {

                visa.OpenDevice(session, out handle, out index);
                tmpData = visa.SendStrAndReadStr(handle, cmd, delay, out ret);
                visa.CloseDevice(handle, index);
            }

            // retV[0] is the command name before the first ','; only the DS_ measurement lookup
            // below reads it.
            string[] retV = cmdFunc.Split(new char[] { ',' });
            // Factory names here are compared exactly after ToUpper, unlike the Contains checks
            // elsewhere. Callers must pass RIGOL, KEYSIGHT, TEK, SIGLENT or EVDENIA verbatim.
            if (factory.ToUpper() == "RIGOL")
            {
                retStr = tmpData;
            }
            else if (factory.ToUpper() == "KEYSIGHT")
            {
                retStr = tmpData;
            }
            else if (factory.ToUpper() == "TEK")
            {
                retStr = tmpData;
                if (cmdFunc.Contains("DS"))
                {
                }
                else if (cmdFunc.Contains("DG"))
                {
                }
                else if (cmdFunc.Contains("DM"))
                {
                }
                else if (cmdFunc.Contains("DP"))
                {
                }
            }
            else if (factory.ToUpper() == "SIGLENT")
            {
                // The reply lists measurements as name,value pairs behind a channel prefix. Once
                // the newline and the "Cn:PAVA " prefix are removed, splitting on ',' gives names
                // and values in turn. For example, "FREQ,1.00E+03Hz,AMPL,2.0V" maps FREQ to
                // "1.00E+03Hz" and AMPL to "2.0V".
                if (cmdFunc.Contains("DS_"))
                {
                    tmpData = tmpData.Replace("\n", "");
                    tmpData = tmpData.Replace("C1:PAVA ", "");
                    tmpData = tmpData.Replace("C2:PAVA ", "");
                    tmpData = tmpData.Replace("C3:PAVA ", "");
                    tmpData = tmpData.Replace("C4:PAVA ", "");
                    string[] curRet = tmpData.Split(new char[] { ',' });
                    Dictionary<string, string> siglentPara = new Dictionary<string, string>();
                    // Stepping by 2 while i < Length - 1 drops an unpaired last element, and a
                    // repeated name keeps its last value because the indexer overwrites.
                    for (int i = 0; i < curRet.Length - 1; i += 2)
                    {
                        siglentPara[curRet[i]] = curRet[i + 1];
                    }
                    // Each known name reads one key. A missing key gives "", and an unknown name
                    // returns the whole cleaned reply.
                    switch (retV[0])
                    {
                        case "DS_MEAS_FREQ":
                            if (siglentPara.ContainsKey("FREQ")) retStr = siglentPara["FREQ"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_VAMP":
                            if (siglentPara.ContainsKey("AMPL")) retStr = siglentPara["AMPL"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_DUTY":
                            if (siglentPara.ContainsKey("DUTY")) retStr = siglentPara["DUTY"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_PWIDTH":
                            if (siglentPara.ContainsKey("PWID")) retStr = siglentPara["PWID"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_NWIDTH":
                            if (siglentPara.ContainsKey("NWID")) retStr = siglentPara["NWID"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_RTIME":
                            if (siglentPara.ContainsKey("RISE")) retStr = siglentPara["RISE"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_FTIME":
                            if (siglentPara.ContainsKey("FALL")) retStr = siglentPara["FALL"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_VAVG":
                            if (siglentPara.ContainsKey("MEAN")) retStr = siglentPara["MEAN"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_MAX":
                            if (siglentPara.ContainsKey("MAX")) retStr = siglentPara["MAX"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_MIN":
                            if (siglentPara.ContainsKey("MIN")) retStr = siglentPara["MIN"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_VRMS":
                            if (siglentPara.ContainsKey("RMS")) retStr = siglentPara["RMS"];
                            else retStr = "";
                            break;
                        case "DS_MEAS_VPP":
                            if (siglentPara.ContainsKey("PKPK")) retStr = siglentPara["PKPK"];
                            else retStr = "";
                            break;
                        default:
                            retStr = tmpData;
                            break;
                    }
                    // RemoveUnit is applied in every case, including the default whole-reply text
                    // and the "" from a missing key.
                    retStr = InstrumentCovert.RemoveUnit(retStr);
                }
                else if (cmdFunc.Contains("DG_"))
                {
                    retStr = tmpData;
                }
                else if (cmdFunc.Contains("DM_"))
                {
                }
                else if (cmdFunc.Contains("DP_"))
                {

                }
            }
            else if (factory.ToUpper() == "EVDENIA")
            {
                retStr = tmpData;
            }
            return ret;
        }
        /// <summary>
        /// 监视接口发送读字符串接口,可接收数字，数字+单位类型
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="session"></param>
        /// <param name="cmdFunc"></param>
        /// <param name="cmd"></param>
        /// <param name="retStr"></param>
        /// <returns></returns>
        public int MonitorSendAndReadStrData(string factory, string session, string cmdFunc, string cmd, out string retStr)
        {
            // Variant of SendAndReadStrData for the monitoring batch. It uses a delay of 50 and
            // keys such as DSFreq or DGPhase, reshapes the reply per factory and group, then
            // strips the unit and runs a numeric check through InstrumentCovert. Returns the
            // VisaControl status, or -1 with retStr set to "" when the final value does not
            // convert.
            retStr="";
            string tmpData = "";
            int ret = 0;
            int delay = 50;
            retStr = "";
            int handle = 0;
            int index = 0;
            lock (o)
            {

                visa.OpenDevice(session, out handle, out index);
                tmpData = visa.SendStrAndReadStr(handle, cmd, delay, out ret);
                visa.CloseDevice(handle, index);
            }
            string[] retV = cmdFunc.Split(new char[] { ',' });
            // The unit is looked up from the command name before the first ',' and removed from
            // the reply text at the end of the method.
            string carryUnit = InstrumentCovert.MeasPseudoCmdUnit(factory, retV[0]);//获取数值的对应单位

            if (factory.ToUpper() == "RIGOL")
            {
                if (cmdFunc.Contains("DS"))
                {
                    retStr = tmpData;
                    // Line feeds and carriage returns are stripped here only for this factory's DS
                    // group; other groups keep them, and GetMeasValue later removes only '\n'.
                    if (retStr != "") retStr = retStr.Replace("\n", "").Replace("\r", "");
                    switch (retV[0])
                    {
                        case "DSFreq":
                            break;
                        case "DSAmpl":
                            break;
                        case "DSPwid":
                            break;
                        case "DSNwid":
                            break;
                        case "DSRise":
                            break;
                        case "DSFall":
                            break;
                        case "DSDuty":
                            double tmpDoub = Convert.ToDouble(retStr);
                            retStr = (tmpDoub * 100).ToString();
                            break;
                        case "DSPkpk":
                            break;
                        case "DSMax":
                            break;
                        case "DSMin":
                            break;
                        case "DSRms":
                            break;
                        case "DSVavg":
                            break;
                    }
                }
                else if (cmdFunc.Contains("DG"))
                {
                    // For this group the reply passes through unchanged; the switch names are
                    // matched but none of them alters retStr.
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DGType":
                            break;
                        case "DGFreq":
                            break;
                        case "DGAmpl":
                            break;
                        case "DGOffset":
                            break;
                        case "DGPhase":
                            break;
                        case "DGPeriod":
                            break;
                        case "DGDuty":
                            break;
                        case "DGHlevel":
                            break;
                        case "DGLlevel":
                            break;
                        case "DGSymmetry":
                            break;
                        case "DGStdev":
                            break;
                        case "DGMean":
                            break;
                        case "DGDly":
                            break;
                        case "DGFall":
                            break;
                        case "DGRise":
                            break;
                        case "DGWidth":
                            break;
                        case "DGRms":
                            break;
                    }
                }
                else if (cmdFunc.Contains("DM"))
                {
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DMAdc":
                            break;
                        case "DMAac":
                            break;
                        case "DMVdc":
                            break;
                        case "DMVac":
                            break;
                        case "DMDiode":
                            break;
                        case "DMPeriod":
                            break;
                        case "DMFreq":
                            break;
                        case "DMCap":
                            break;
                        case "DMTemp":
                            break;
                    }
                }
                else if (cmdFunc.Contains("DP"))
                {
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DPOutA":
                            break;
                        case "DPOutV":
                            break;
                        case "DPOutW":
                            break;
                        case "DPAset":
                            break;
                        case "DPVset":
                            break;
                    }
                }
            }
            else if (factory.ToUpper() == "KEYSIGHT")
            {
                // The whole reply passes through, and unit stripping and the numeric check at the
                // end still apply.
                retStr = tmpData;
            }
            else if (factory.ToUpper() == "TEK")
            {
                if (cmdFunc.Contains("DS"))
                {
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DSFreq":
                            break;
                        case "DSAmpl":
                            break;
                        case "DSPwid":
                            break;
                        case "DSNwid":
                            break;
                        case "DSRise":
                            break;
                        case "DSFall":
                            break;
                        case "DSDuty":
                            break;
                        case "DSPkpk":
                            break;
                        case "DSMax":
                            break;
                        case "DSMin":
                            break;
                        case "DSRms":
                            break;
                        case "DSVavg":
                            break;
                    }
                }
                else if (cmdFunc.Contains("DG"))
                {
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DGType":
                            break;
                        case "DGFreq":
                            break;
                        case "DGAmpl":
                            break;
                        case "DGOffset":
                            break;
                        case "DGPhase":
                            double radians = Convert.ToDouble(tmpData);
                            retStr = AngleRadian.ConvertRadiansToDegrees(radians, 0).ToString();
                            break;
                        case "DGPeriod":
                            break;
                        case "DGDuty":
                            break;
                        case "DGHlevel":
                            break;
                        case "DGLlevel":
                            break;
                        case "DGSymmetry":
                            break;
                        case "DGStdev":
                            break;
                        case "DGMean":
                            break;
                        case "DGDly":
                            break;
                        case "DGFall":
                            break;
                        case "DGRise":
                            break;
                        case "DGWidth":
                            break;
                        case "DGRms":
                            break;
                    }
                }
                else if (cmdFunc.Contains("DM"))
                {
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DMAdc":
                            break;
                        case "DMAac":
                            break;
                        case "DMVdc":
                            break;
                        case "DMVac":
                            break;
                        case "DMDiode":
                            break;
                        case "DMPeriod":
                            break;
                        case "DMFreq":
                            break;
                        case "DMCap":
                            break;
                        case "DMTemp":
                            break;
                    }
                }
                else if (cmdFunc.Contains("DP"))
                {
                    retStr = tmpData;
                    switch (retV[0])
                    {
                        case "DPOutA":
                            break;
                        case "DPOutV":
                            break;
                        case "DPOutW":
                            break;
                        case "DPAset":
                            break;
                        case "DPVset":
                            break;
                    }

                }
            }
            else if (factory.ToUpper() == "SIGLENT")
            {
                if (cmdFunc.Contains("DS"))
                {
                    // Same name,value parsing as in SendAndReadStrData, but keyed by the monitor
                    // names: DSFreq reads FREQ, DSVavg reads MEAN and DSPkpk reads PKPK. A name
                    // not listed leaves retStr as "", since this switch has no default.
                    tmpData = tmpData.Replace("\n", "");
                    tmpData = tmpData.Replace("C1:PAVA ", "");
                    tmpData = tmpData.Replace("C2:PAVA ", "");
                    tmpData = tmpData.Replace("C3:PAVA ", "");
                    tmpData = tmpData.Replace("C4:PAVA ", "");
                    string[] curRet = tmpData.Split(new char[] { ',' });
                    Dictionary<string, string> siglentPara = new Dictionary<string, string>();
                    for (int i = 0; i < curRet.Length - 1; i += 2)
                    {
                        siglentPara[curRet[i]] = curRet[i + 1];
                    }

                    switch (retV[0])
                    {

                        case "DSPeriod":
                            if (siglentPara.ContainsKey("PER")) retStr = siglentPara["PER"];
                            else retStr = "";
                            break;
                        case "DSFreq":
                            if (siglentPara.ContainsKey("FREQ")) retStr = siglentPara["FREQ"];
                            else retStr = "";
                            break;
                        case "DSAmpl":
                            if (siglentPara.ContainsKey("AMPL")) retStr = siglentPara["AMPL"];
                            else retStr = "";
                            break;
                        case "DSDuty":
                            if (siglentPara.ContainsKey("DUTY")) retStr = siglentPara["DUTY"];
                            else retStr = "";
                            break;
                        case "DSPwid":
                            if (siglentPara.ContainsKey("PWID")) retStr = siglentPara["PWID"];
                            else retStr = "";
                            break;
                        case "DSNwid":
                            if (siglentPara.ContainsKey("NWID")) retStr = siglentPara["NWID"];
                            else retStr = "";
                            break;
                        case "DSRise":
                            if (siglentPara.ContainsKey("RISE")) retStr = siglentPara["RISE"];
                            else retStr = "";
                            break;
                        case "DSFall":
                            if (siglentPara.ContainsKey("FALL")) retStr = siglentPara["FALL"];
                            else retStr = "";
                            break;
                        case "DSVavg":
                            if (siglentPara.ContainsKey("MEAN")) retStr = siglentPara["MEAN"];
                            else retStr = "";
                            break;
                        case "DSMax":
                            if (siglentPara.ContainsKey("MAX")) retStr = siglentPara["MAX"];
                            else retStr = "";
                            break;
                        case "DSMin":
                            if (siglentPara.ContainsKey("MIN")) retStr = siglentPara["MIN"];
                            else retStr = "";
                            break;
                        case "DSRms":
                            if (siglentPara.ContainsKey("RMS")) retStr = siglentPara["RMS"];
                            else retStr = "";
                            break;
                        case "DSPkpk":
                            if (siglentPara.ContainsKey("PKPK")) retStr = siglentPara["PKPK"];
                            else retStr = "";
                            break;

                    }
                }
                else if (cmdFunc.Contains("DG"))
                {
                    //C1: BSWV WVTP,SINE,FRQ,1E3HZ,AMP,3.3V,OFST,0V,
                    tmpData = tmpData.Replace("\n", "");
                    // With the "Cn:BSWV " prefix removed, a reply laid out like the sample above
                    // maps WVTP to SINE, FRQ to 1E3HZ, AMP to 3.3V and OFST to 0V. The trailing
                    // ',' yields an empty last element, which the Length - 1 bound skips.
                    tmpData = tmpData.Replace("C1:BSWV ", "");
                    tmpData = tmpData.Replace("C2:BSWV ", "");
                    string[] curRet = tmpData.Split(new char[] { ',' });
                    Dictionary<string, string> siglentPara = new Dictionary<string, string>();
                    for (int i = 0; i < curRet.Length - 1; i += 2)
                    {
                        siglentPara[curRet[i]] = curRet[i + 1];
                    }
                    // Each generator name reads one key, and a missing key gives "". For example,
                    // DGRms reads AMPVRMS and DGPeriod reads PERI.
                    switch (retV[0])
                    {
                        case "DGType":
                            if (siglentPara.ContainsKey("WVTP")) retStr = siglentPara["WVTP"];
                            else retStr = "";
                            break;
                        case "DGFreq":
                            if (siglentPara.ContainsKey("FRQ")) retStr = siglentPara["FRQ"];
                            else retStr = "";
                            break;
                        case "DGAmpl":
                            if (siglentPara.ContainsKey("AMP")) retStr = siglentPara["AMP"];
                            else retStr = "";
                            break;
                        case "DGOffset":
                            if (siglentPara.ContainsKey("OFST")) retStr = siglentPara["OFST"];
                            else retStr = "";
                            break;
                        case "DGPhase":
                            if (siglentPara.ContainsKey("PHSE")) retStr = siglentPara["PHSE"];
                            else retStr = "";
                            break;
                        case "DGPeriod":
                            if (siglentPara.ContainsKey("PERI")) retStr = siglentPara["PERI"];
                            else retStr = "";
                            break;
                        case "DGDuty":
                            if (siglentPara.ContainsKey("DUTY")) retStr = siglentPara["DUTY"];
                            else retStr = "";
                            break;
                        case "DGHlevel":
                            if (siglentPara.ContainsKey("HLEV")) retStr = siglentPara["HLEV"];
                            else retStr = "";
                            break;
                        case "DGLlevel":
                            if (siglentPara.ContainsKey("LLEV")) retStr = siglentPara["LLEV"];
                            else retStr = "";
                            break;
                        case "DGSymmetry":
                            if (siglentPara.ContainsKey("SYM")) retStr = siglentPara["SYM"];
                            else retStr = "";
                            break;
                        case "DGStdev":
                            if (siglentPara.ContainsKey("STDEV")) retStr = siglentPara["STDEV"];
                            else retStr = "";
                            break;
                        case "DGMean":
                            if (siglentPara.ContainsKey("MEAN")) retStr = siglentPara["MEAN"];
                            else retStr = "";
                            break;
                        case "DGDly":
                            if (siglentPara.ContainsKey("DLY")) retStr = siglentPara["DLY"];
                            else retStr = "";
                            break;
                        case "DGFall":
                            if (siglentPara.ContainsKey("FALL")) retStr = siglentPara["FALL"];
                            else retStr = "";
                            break;
                        case "DGRise":
                            if (siglentPara.ContainsKey("RISE")) retStr = siglentPara["RISE"];
                            else retStr = "";
                            break;
                        case "DGWidth":
                            if (siglentPara.ContainsKey("WIDTH")) retStr = siglentPara["WIDTH"];
                            else retStr = "";
                            break;
                        case "DGRms":
                            if (siglentPara.ContainsKey("AMPVRMS")) retStr = siglentPara["AMPVRMS"];
                            else retStr = "";
                            break;
                    }
                }
                else if (cmdFunc.Contains("DM"))
                {
                    tmpData = tmpData.Replace("\n", "");
                    tmpData = tmpData.Replace("C1:PAVA ", "");
                    tmpData = tmpData.Replace("C2:PAVA ", "");
                    string[] curRet = tmpData.Split(new char[] { ',' });
                    Dictionary<string, string> siglentPara = new Dictionary<string, string>();
                    for (int i = 0; i < curRet.Length - 1; i += 2)
                    {
                        siglentPara[curRet[i]] = curRet[i + 1];
                    }
                    switch (retV[0])
                    {
                        case "DMAdc":
                            // The meter replies with the bare number, which these cases take as it is.
                            retStr = tmpData;
                            break;
                        case "DMAac":
                            retStr = tmpData;
                            break;
                        case "DMVdc":
                            retStr = tmpData;
                            break;
                        case "DMVac":
                            retStr = tmpData;
                            break;
                        case "DMDiode":
                            retStr = tmpData;
                            break;
                        case "DMPeriod":
                            retStr = tmpData;
                            break;
                        case "DMFreq":
                            retStr = tmpData;
                            break;
                        case "DMCap":
                            retStr = tmpData;
                            break;
                        case "DMTemp":
                            retStr = tmpData;
                            break;

                    }
                }
                else if (cmdFunc.Contains("DP"))
                {
                    tmpData = tmpData.Replace("\n", "");
                    tmpData = tmpData.Replace("C1:PAVA ", "");
                    tmpData = tmpData.Replace("C2:PAVA ", "");
                    string[] curRet = tmpData.Split(new char[] { ',' });
                    Dictionary<string, string> siglentPara = new Dictionary<string, string>();
                    for (int i = 0; i < curRet.Length - 1; i += 2)
                    {
                        siglentPara[curRet[i]] = curRet[i + 1];
                    }
                    switch (retV[0])
                    {
                        case "DPOutA":
                            // The supply replies with the bare number, which these cases take as it is.
                            retStr = tmpData;
                            break;
                        case "DPOutV":
                            retStr = tmpData;
                            break;
                        case "DPOutW":
                            retStr = tmpData;
                            break;
                        case "DPAset":
                            retStr = tmpData;
                            break;
                        case "DPVset":
                            retStr = tmpData;
                            break;
                    }
                }
            }
            //EVDENIA 新器件 回读的是数字型，直接返回即可
            else if (factory.ToUpper() == "EVDENIA")
            {
                // The reply is used as read, and the unit and numeric steps below still run on it.
                retStr = tmpData;
            }
            // Unit stripping runs only when a unit is known; for example, carryUnit "Hz" turns
            // "1000Hz" into "1000". isSuccess, which is true only in that case, is passed to
            // MeasDataToDoubleString with the text.
            bool isSuccess = false;
            if (carryUnit != null && carryUnit != "" && carryUnit.Length > 0)
            {
                isSuccess = true;
                retStr = retStr.Replace(carryUnit, "");
            }
            // A value that fails this conversion is reported as "" with -1, which ConvertErrorCode
            // maps to 400.
            bool isParseSuccess = InstrumentCovert.MeasDataToDoubleString(isSuccess, retStr, out  retStr);
            if (!isParseSuccess)
            {
                retStr = "";
                ret = -1;
            }
            return ret;
        }

        private string GetDetailInfo(string strdata)
        {
            // Queries one resource for its identity. A reply of at least five characters is stored
            // in SessionAndDescribe as resource + "_" + reply, and FactoryInfo's text for it is
            // returned. A null or shorter reply returns null and is not stored, so GetMoreDescribe
            // never sees it.
            string idn = "";
            string ret = null;
            int error = -1;

            // A delay of 50 is passed down to SendStrAndReadStr for the identity read.
            error = GetIDN(strdata, out idn, 50);
            if ((idn == null || idn.Length < 5))
            {
                ret = null;
                return ret;
            }
            else
            {
                ret = FactoryInfo.GetFactoryInfo(strdata, idn);

                SessionAndDescribe.Add(strdata + "_" + idn);//把对应的地址跟IDN 存储
            }

            return ret;
        }
        /// <summary>
        /// 读取IDN
        /// </summary>
        /// <param name="session"></param>
        /// <param name="idn"></param>
        /// <returns></returns>
        public int GetIDN(string session, out string idn, int delay)
        {
            // Sends the IEEE 488.2 *IDN? identity query and then *CLS within one open and close.
            // The 200 ms sleep happens while lock o is held, so each probed device holds up all
            // other device traffic for at least that long during Search. The returned status is
            // that of the *IDN? exchange; the *CLS status is discarded.
            int ret = 0;
            idn = "";
            int handle = 0;
            int index = 0;

            lock (o)
            {

                visa.OpenDevice(session, out handle, out index);
                idn = visa.SendStrAndReadStr(handle, "*IDN?", delay, out ret);
                Thread.Sleep(200);
                visa.SendStr(handle, "*CLS");//新增此命令，解决重复连接导致错误的问题
                visa.CloseDevice(handle, index);
            }
            return ret;
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="data"></param>
        /// <param name="quality">质量压缩比例【1-100】优：80-100，中80-50，差50-20【质量V图片的压缩大小】</param>
        public byte[] CompressionImage(byte[] data, long quality)
        {
            // Re-encodes an image in its own format with the given quality; an empty input returns
            // an empty array.
            if (data.Length == 0) return new byte[0];
            System.Drawing.Image image = null;
            // Image.FromStream needs its stream to stay open while the image is in use, which is
            // why ms is disposed only after Save has finished.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
            image = System.Drawing.Image.FromStream(ms);
           
            using (System.Drawing.Image original = image)
            {               
                using (System.Drawing.Bitmap copyBitmap = new System.Drawing.Bitmap(original))
                {
                    // The codec is looked up from the decoded image's own format, so the output
                    // keeps the input's format. The quality value goes in as the single
                    // Encoder.Quality parameter.
                    System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = GetEncoder(original.RawFormat);
                    System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                    System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                    System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, quality);
                    myEncoderParameters.Param[0] = myEncoderParameter;
                    using (System.IO.MemoryStream curms = new System.IO.MemoryStream())
                    {
                        copyBitmap.Save(curms, myImageCodecInfo, myEncoderParameters);
                        myEncoderParameters.Dispose();
                        myEncoderParameter.Dispose();
                        ms.Dispose();
                        // ToArray copies the encoded bytes out before the using blocks dispose the
                        // stream and bitmaps.
                        return curms.ToArray();
                    }
                }
            }
        }

        private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            // Searches the decoder list and matches by FormatID against the format's Guid,
            // returning null when no installed codec matches.
            System.Drawing.Imaging.ImageCodecInfo[] encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in encoders)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns></returns>
        private int ConvertErrorCode(int error)
        {
            // Maps internal results to status codes: 0 to 200, -2 (no device in the slot) to 300,
            // and -1 or any other value to 400.
            int retCode = 0;
            switch (error)
            {
                case 0:
                    retCode = 200;
                    break;
                case -1:
                    retCode = 400;
                    break;
                case -2:
                    retCode = 300;
                    break;
                default:
                    retCode = 400;
                    break;
            }
            return retCode;
        }
        public int GetMeasValue(string Session, string description, string key, out string getValue, out string unit)
        {
            // Reads one measurement for the monitoring batch. It derives a factory name from the
            // identity text, translates the key through MeasPseudoCmdConvert and runs the
            // resulting device commands through MonitorSendAndReadStrData. Returns the status of
            // the last query, or -1 when a multi-part command holds no query at all.
            int error = -1;

            string factory = "";
            string cmdFun = "";
            string cmd = "";
            string measUnit = "";

            getValue = "";
            unit = "";


            // The order matters: the first matching name wins. "GW" maps to EVDENIA. If nothing
            // matches, factory stays "", and that is passed to the converters.
            if (description.ToUpper().Contains("RIGOL"))
            {
                factory = "RIGOL";
            }
            else if (description.ToUpper().Contains("SIGLENT"))
            {
                factory = "SIGLENT";
            }
            else if (description.ToUpper().Contains("KEYSIGHT"))
            {
                factory = "KEYSIGHT";
            }
            else if (description.ToUpper().Contains("TEK"))
            {
                factory = "TEK";
            }
            else if (description.ToUpper().Contains("GW"))
            {
                factory = "EVDENIA";
            }
            cmdFun = key;

            List<string> paraList = new List<string>();
            string rspCmd = InstrumentCovert.MeasPseudoCmdConvert(factory, cmdFun, out paraList);
            // When translation returns null, cmd stays "" and the single-command branch below
            // sends that empty string as the query.
            if (rspCmd != null) cmd = InstrumentCovert.ParaConvert(rspCmd, "#", paraList);

            if (cmd.Contains(";"))
            {
                string[] vcmds = cmd.Split(';');
                string[] funcs = cmdFun.Split(';');
                for (int i = 0; i < vcmds.Length; i++)
                {
                    // Same pairing rule as in SendCmd: equal counts pair by index, and otherwise
                    // each device command goes with the last part of the key.
                    int m = vcmds.Length != funcs.Length ? (funcs.Length - 1) : i;
                    if (vcmds[i].Contains("?"))
                    {
                        // getValue is overwritten by each query, so with several queries only the
                        // last reading is returned.
                        error = MonitorSendAndReadStrData(factory, Session, funcs[m], vcmds[i], out getValue);
                        getValue = getValue.Replace("\n", "");
                    }
                    else
                    {
                        // Parts without '?' are written through SendCmdStr, and their status is
                        // not recorded.
                        SendCmdStr(factory, Session, funcs[m], vcmds[i]);
                    }
                }
            }
            else
            {
                error = MonitorSendAndReadStrData(factory, Session, cmdFun, cmd, out getValue);
                getValue = getValue.Replace("\n", "");
            }
            // The unit is looked up with the whole key, for example "DSFreq,P", whereas
            // MonitorSendAndReadStrData looks its unit up with the part before the comma.
            measUnit = InstrumentCovert.MeasPseudoCmdUnit(factory, cmdFun);
            unit = measUnit;

            return error;
        }

        public int GetInstrumentImage(string Session, string description, string key, out byte[] getValue)
        {
            // Captures a screen from the device in one slot. It derives the factory as
            // GetMeasValue does, translates the key with MeasPseudoCmdConvert, runs the commands
            // through SendMoreCmdAndReadWaveImage and compresses the bytes according to the
            // factory. error is never reassigned, so the method returns 0 and the batch reports
            // 200 for image entries.
            int error = 0;
            string factory = "";
            string cmdFun = "";
            string cmd = "";
            getValue = new byte[0];

            // Factory is chosen the same way as in GetMeasValue, in the same order, with GW
            // mapping to EVDENIA.
            if (description.ToUpper().Contains("RIGOL"))
            {
                factory = "RIGOL";
            }
            else if (description.ToUpper().Contains("SIGLENT"))
            {
                factory = "SIGLENT";
            }
            else if (description.ToUpper().Contains("KEYSIGHT"))
            {
                factory = "KEYSIGHT";
            }
            else if (description.ToUpper().Contains("TEK"))
            {
                factory = "TEK";
            }
            else if (description.ToUpper().Contains("GW"))
            {
                factory = "EVDENIA";
            }
            cmdFun = key;

            List<string> paraList = new List<string>();
            string rspCmd = InstrumentCovert.MeasPseudoCmdConvert(factory, cmdFun, out paraList);
            if (rspCmd != null) cmd = InstrumentCovert.ParaConvert(rspCmd, "#", paraList);
            // An EVDENIA or empty factory matches none of the capture branches, so getValue comes
            // back as an empty array.
            getValue = SendMoreCmdAndReadWaveImage(factory, Session, cmdFun, cmd);

            // Quality 30, or 40 for the TEK match, is passed to the InstrumentCovert compressor
            // chosen by the factory; an EVDENIA or empty factory skips compression and keeps the
            // bytes as read.
            if (factory.ToUpper().Contains("RIGOL")) getValue = InstrumentCovert.RigolCompressionImage(getValue, 30);
            else if (factory.ToUpper().Contains("SIGLENT")) getValue = InstrumentCovert.SiglentCompressionImage(getValue, 30);
            else if (factory.ToUpper().Contains("KEYSIGHT")) getValue = InstrumentCovert.KeysightCompressionImage(getValue, 30);
            else if (factory.ToUpper().Contains("TEK")) getValue = InstrumentCovert.TekCompressionImage(getValue, 40);

            return error;
        }

    }
}

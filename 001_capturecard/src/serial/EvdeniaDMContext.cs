/*
 * Drives serial instruments for queued control messages and answers identification probes.
 * AddMsgToSerialQueue puts a TCPMessage on a static queue and wakes a background task, which the
 * private constructor starts. That task unpacks the message payload in SendCmdAndMoreRead, sends
 * each command frame over the one static serial port, and collects the query replies. It then
 * passes the packed result to Response through ToResponese. Search and GetIDN query every
 * configured drive with *IDN? under the same lock the sender task holds. SerialSend and
 * SerialSendAndRead reopen the port whenever another port name is asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using eboxsocket.tcp;
using eboxcore.util;
using System.Threading;
using System.Threading.Tasks;
using eboxcore.model;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace capturecard.serial
{
    /// <summary>
    /// 工装驱动器上下文
    /// </summary>
    public class EvdeniaDMContext
    {
        /// <summary>
        /// Runs once, through Instance. Only the port made here carries the 1,024,000-byte buffers.
        /// SerialSend and SerialSendAndRead replace it with a new 115200 8N1 port that keeps the
        /// SerialPort default buffer sizes.
        /// </summary>
        private EvdeniaDMContext()
        {
            serialPort = new SerialPort();
            serialPort.ReadBufferSize = 1024000;
            serialPort.WriteBufferSize = 1024000;
            serialPort.BaudRate = Convert.ToInt32("115200", 10);
            Control.CheckForIllegalCrossThreadCalls = false;// 设置可以允许调动其他线程的控件

            // The loop never ends and handles one message per pass, so commands reach the port in
            // enqueue order and never overlap.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {

                    try
                    {
                        // The task sleeps only when the queue is empty; producers signal after
                        // every enqueue.
                        if (SendQueue.IsEmpty)
                        {
                            sendArt.WaitOne();

                        }
                        TCPMessage TempValue = null;
                        // TryDequeue can come up empty after a wake-up. This happens when sendArt
                        // was set for a message that an earlier pass already took. TempValue then
                        // stays null and the pass does nothing.
                        SendQueue.TryDequeue(out TempValue);
                        // art is non-null only while a message is being handled, and that is the
                        // only window in which ToResponese forwards a reply.
                        art = null;
                        if (TempValue != null)
                        {
                            art = new AutoResetEvent(false);        //进行控制命令操作时：让收发不能异步，会丢指令发送                          
                            byte[] bret;
                            //先发送指令
                            lock (o)
                            {
                                bret = SendCmdAndMoreRead(TempValue.Data);
                            }
                            // ParseResponse builds the reply TCPMessage from the packed list. The
                            // call sits outside the lock, so GetIDN can use the port while the
                            // Response handler runs.
                            ToResponese(TempValue.ParseResponse(bret));
                            art = null;     //收发解耦
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including one thrown by the Response handler, is only
                        // logged and the loop moves on. A message that failed before ToResponese
                        // gets no reply.
                        LogUtil.Error(Instance, ex.Message);

                    }

                }
            });
        }

        /// <summary>
        /// Creates the instance lazily. The first read of Instance also starts the sender task.
        /// </summary>
        public static EvdeniaDMContext Instance
        {
            get
            {
                if (context == null)
                    context = new EvdeniaDMContext();
                return context;
            }
        }

        /// <summary>
        /// 直接发送串口类指令
        /// </summary>
        /// <param name="devPortName"></param>
        /// <param name="strdata"></param>
        /// <returns></returns>
        public bool SerialSend(string devPortName, string strdata)
        {
            // An empty name returns false before the port is touched.
            if (devPortName == "")
                return false;

            try
            {

                // Only one port is open at a time. Asking for another name closes the current one
                // first, so alternating between two drives reopens the port on every call.
                if ((serialPort.IsOpen == false) || (serialPort.PortName != devPortName))  //串口没打开或者串口号错误

                {
                    serialPort.Close();
                    serialPort = new SerialPort(devPortName, 115200, Parity.None, 8, StopBits.One);
                    serialPort.Open();
                }
                // Bytes already waiting are read and discarded, so a stale reply cannot be taken
                // as the answer to this command.
                int n = serialPort.BytesToRead;
                //清空缓存
                if (n != 0)
                {
                    byte[] trash = new byte[n];
                    int count = serialPort.Read(trash, 0, n);
                }

                if (serialPort.IsOpen)
                {
                    // Every command goes out as text followed by CR LF.
                    serialPort.Write(strdata + "\r\n");
                }

                // true means the write was issued, not that the device accepted it.
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发送串口类指令，并且进行回读。
        /// </summary>
        /// <param name="devPortName"></param>
        /// <param name="strdata"></param>
        /// <param name="retValue"></param>
        /// <returns></returns>
        public bool SerialSendAndRead(string devPortName, string strdata, out string retValue)
        {
            // This text reaches only direct callers of SerialSendAndRead; EvdeniaDSRead replaces
            // it with an empty string on failure.
            retValue = "read error!";
            if (devPortName == "")
                return false;
            try
            {
                if ((serialPort.IsOpen == false) || (serialPort.PortName != devPortName))
                {
                    serialPort.Close();
                    serialPort = new SerialPort(devPortName, 115200, Parity.None, 8, StopBits.One);
                    serialPort.Open();
                }
                int n = serialPort.BytesToRead;
                //清空缓存
                if (n != 0)
                {
                    byte[] trash = new byte[n];
                    int count = serialPort.Read(trash, 0, n);
                }
                if (serialPort.IsOpen)
                {
                    serialPort.Write(strdata + "\r\n");
                }
                // The first reply byte is awaited for at most 3 s; a silent device gives false.
                DateTime end = DateTime.Now.AddSeconds(3);
                while (serialPort.BytesToRead == 0)
                {
                    if (DateTime.Now > end) return false;
                    Thread.Sleep(1);
                }

                //可以是读数，可以是读序号//收发都在一个线程里面，回读首字节最多等3秒，超时返回失败，迟到的回复由下次发送前的清空缓存丢弃
                Thread.Sleep(50);
                // The buffer is sized after the 50 ms pause. At 115200 baud with 10 bits per 8N1
                // byte, that pause covers about 576 more bytes; anything slower stays unread.
                byte[] byteValue = new byte[serialPort.BytesToRead];
                serialPort.Read(byteValue, 0, byteValue.Length);
                // The chunk is decoded as UTF-8 as is, including any line ending the device sends.
                retValue = Encoding.GetEncoding("utf-8").GetString(byteValue);
                return true;
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Shared by every method of the class; it is replaced rather than reconfigured when the
        /// port name changes.
        /// </summary>
        static SerialPort serialPort;
        static EvdeniaDMContext context;
        /// <summary>
        /// devConfigID, devPortName and devPortDes hold the drive most recently probed by Search
        /// and are overwritten on each iteration.
        /// </summary>
        static string devConfigID = "";
        static string devPortName = "";
        static string devPortDes = "";
        static List<string> PortList = new List<string>();
        /// <summary>
        /// Config IDs of the drives that Search walks; set by SetEvdeniaDMResources.
        /// </summary>
        static List<string> EvdeniaDrives = new List<string>();
        /// <summary>
        /// Filled by AddMsgToSerialQueue from any thread and drained only by the constructor's
        /// task.
        /// </summary>
        static ConcurrentQueue<TCPMessage> SendQueue = new ConcurrentQueue<TCPMessage>();
        /// <summary>
        /// 将消息加入串口发送队列
        /// </summary>
        /// <returns></returns>
        public void AddMsgToSerialQueue(TCPMessage message)
        {
            SendQueue.Enqueue(message);
            // sendArt is auto-reset, so a Set made while the task is busy stays pending and the
            // next WaitOne returns at once. Several Sets collapse into one, and every message is
            // still handled, because the task empties the queue before waiting again.
            sendArt.Set();
        }
        static AutoResetEvent art = null;
        static AutoResetEvent sendArt = new AutoResetEvent(false);
        ///将驱动器返回消息放到最老消息队列，待调度
        void ToResponese(TCPMessage msg, bool artSet = true)
        {
            // Outside message handling art is null, so msg is dropped.
            if (art != null)
            {
                lock (art)
                {
                    Response?.Invoke(msg);
                    if (artSet)
                        art.Set();
                }
            }

        }
        #region 驱动接口
        /// <summary>
        /// 设置驱动资源
        /// </summary>
        /// <param name="res"></param>
        public void SetEvdeniaDMResources(List<string> res)
        {
            // Clear empties the list object given earlier. The caller's list is then kept by
            // reference, so later changes the caller makes show up in Search.
            EvdeniaDrives.Clear();
            EvdeniaDrives = res;
        }

        /// <summary>
        /// 获取设备ID
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="idn">ID</param>
        public void GetIDN(string portName, out string idn)
        {
            idn = "";
            // IDN queries and the sender task both take this lock around port use.
            lock (o)
            {
                // If the read fails, idn ends up empty because EvdeniaDSRead clears it.
                EvdeniaDSRead(portName, "*IDN?", out idn);
            }
        }
        object o = new object();
        /// <summary>
        /// 查询单个驱动器
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // Builds a semicolon-terminated list. Drives yielding "A", null and "B" give "A;B;";
            // no drives give an empty string.
            string factoryDes = "";
            for (int i = 0; i < EvdeniaDrives.Count; i++)
            {

                devConfigID = EvdeniaDrives[i];

                devPortName = DevManager.GetPortName(devConfigID);

                GetIDN(devPortName, out devPortDes);

                // Underscores are stripped from the IDN reply before the lookup; a failed read
                // passes an empty string.
                string factoryInfo = FactoryInfo.GetFactoryInfo(devPortName, devPortDes.Replace("_", ""));
                if (factoryInfo != null)
                {
                    factoryDes = factoryDes + factoryInfo + ";";
                }
            }

            return factoryDes;
        }

        int EvdeniaDSWrite(string portName, string cmd)
        {
            // Maps the bool result to 0 for success and -1 for failure.
            if (SerialSend(portName, cmd))
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        int EvdeniaDSRead(string portName, string cmd, out string retValue)
        {
            if (SerialSendAndRead(portName, cmd, out retValue))
            {
                return 0;
            }
            else
            {
                retValue = "";
                return -1;
            }
        }
        #endregion
        /// <summary>
        /// Invoked synchronously on the sender task's thread, so a slow handler delays the next
        /// queued message.
        /// </summary>
        public Action<TCPMessage> Response;
        /// <summary>
        /// 发送控制命令，回复消息
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        byte[] SendCmdAndMoreRead(byte[] cmd)
        {
            // Runs on the sender task under lock o. It unpacks a dictionary of string lists from
            // cmd and turns each CmdList entry into a device frame for the first Factory value. It
            // sends every frame to the first Address value and returns the packed list of query
            // results.
            int ret = 0;
            string strRet = "";
            List<string> cmdParas = new List<string>();
            string pseudoCmd = "";
            //发送控制命令，获取驱动返回信息

            List<string> cmdFrames = new List<string>();       //实时解析命令列表
            List<string> sdStr = new List<string>();          //存放sdk命令
            List<string> sdStrPara = new List<string>();      //存放sdk命令参数
            #region 解析保存：工厂、地址、功能描述、命令列表
            // factory[0] and address[0] are indexed directly, so an empty Factory or Address list
            // throws; the sender task catches and logs it.
            Dictionary<string, List<string>> dic = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);
            List<string> factory = CmdCommonFormat.GetCmdKeyValue(dic, "Factory");
            List<string> address = CmdCommonFormat.GetCmdKeyValue(dic, "Address");
            List<string> tempdescribe = CmdCommonFormat.GetCmdKeyValue(dic, "Describe");
            List<string> controlCmds = CmdCommonFormat.GetCmdKeyValue(dic, "CmdList");

            //用于后续回读判断是否需要回复
            for (int i = 0; i < controlCmds.Count(); i++)
            {
                // Entries whose conversion returns null are skipped, so cmdFrames, sdStr and
                // sdStrPara share one index per kept command.
                pseudoCmd = InstrumentCovert.PseudoCmdConvert(factory[0], controlCmds[i].Replace(";", ""), out cmdParas);
                if (pseudoCmd != null)
                {
                    cmdFrames.Add(InstrumentCovert.ParaConvert(pseudoCmd, "#", cmdParas));
                    // sdStr keeps the text before the first comma, e.g. "X,1,2" gives "X".
                    string[] strs = controlCmds[i].Split(',');
                    sdStr.Add(strs[0]);
                    sdStrPara.Add(InstrumentCovert.ParaSumAdd(controlCmds[i], cmdParas));
                }
            }

            // From here on controlCmds is reused as the result list.
            controlCmds.Clear();
            #endregion

            for (int i = 0; i < cmdFrames.Count(); i++)   //对于不同命令循环下发
            {
                // A frame can hold several device commands separated by semicolons. Each part is
                // sent on its own, and only parts containing ? wait for a reply.
                if (cmdFrames[i].Contains(";"))         //对于多条命令首先分开
                {
                    string[] strFrame = cmdFrames[i].Split(';');
                    for (int k = 0; k < strFrame.Length; k++)
                    {
                        if (strFrame[k].Contains(@"?"))
                        {
                            ret = EvdeniaDSRead(address[0], strFrame[k], out strRet);     //读机制，读完成后返回，只能同步读，同一个收发机制


                            // Each query adds "ret;sdk;params;reply": a good read gives
                            // "0;X;P;<reply>", a failed one "-1;X;P;". Two queries in one frame
                            // add two entries with the same sdk and params.
                            controlCmds.Add(ret + ";" + sdStr[i] + ";" + sdStrPara[i] + ";" + strRet);
                        }
                        else
                        {
                            // Write results are not checked and add no entry, so a frame without ?
                            // parts contributes nothing.
                            EvdeniaDSWrite(address[0], strFrame[k]);                    //写机制  
                        }
                    }
                }
                else
                {

                    if (cmdFrames[i].Contains(@"?"))
                    {
                        ret = EvdeniaDSRead(address[0], cmdFrames[i], out strRet);    //读机制，读完成后返回，只能同步读，同一个收发机制


                        controlCmds.Add(ret + ";" + sdStr[i] + ";" + sdStrPara[i]
                         + ";" + strRet);

                    }
                    else
                    {
                        EvdeniaDSWrite(address[0], cmdFrames[i]);                      //写机制
                    }
                }
            }
            //打印控制命令
            for (int i = 0; i < cmdFrames.Count; i++)
            {

                Console.WriteLine("SendCmdAndMoreRead控制命令：" + cmdFrames[i]);
            }
            // Only query entries, in send order, are returned; a message made only of writes
            // returns a packed empty list.
            byte[] obj = MsgPackUtils.Serialize(controlCmds);
            return obj;

        }

    }
}

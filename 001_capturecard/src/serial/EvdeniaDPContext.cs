/*
 * Sends queued control messages to serial drives and answers identification queries, with its own
 * static port, queue and events apart from EvdeniaDMContext. The private constructor starts a task
 * that waits for AddMsgToSerialQueue to signal, then takes one TCPMessage at a time.
 * SendCmdAndMoreRead unpacks that message's payload, writes each command frame to the port and
 * reads back the replies to queries. The packed results return through ParseResponse and
 * ToResponese to the Response delegate. Search walks the configured drives with *IDN? under the
 * lock the sender task holds.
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
    /// 驱动器上下文
    /// </summary>
    public class EvdeniaDPContext
    {
        /// <summary>
        /// Reached only through Instance. The 1,024,000-byte buffers set here last until SerialSend
        /// or SerialSendAndRead swaps in a new 115200 8N1 port with default buffers.
        /// </summary>
        private EvdeniaDPContext()
        {
            serialPort = new SerialPort();
            serialPort.ReadBufferSize = 1024000;
            serialPort.WriteBufferSize = 1024000;
            serialPort.BaudRate = Convert.ToInt32("115200", 10);
            Control.CheckForIllegalCrossThreadCalls = false;// 设置可以允许调动其他线程的控件

            // One message per pass in an endless loop, so frames are written in enqueue order and
            // never interleave.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {

                    try
                    {
                        // The task sleeps only on an empty queue; AddMsgToSerialQueue signals on
                        // every message it adds.
                        if (SendQueue.IsEmpty)
                        {
                            sendArt.WaitOne();

                        }
                        TCPMessage TempValue = null;
                        // The queue can be empty after a wake-up, because a Set left over from a
                        // message already handled still releases WaitOne. TempValue then stays
                        // null and nothing is sent.
                        SendQueue.TryDequeue(out TempValue);
                        // While art is null, ToResponese drops replies; it is set only for the
                        // duration of one message.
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
                            // ParseResponse builds the reply TCPMessage from the packed list. This
                            // runs after the lock is released, so GetIDN is not blocked while
                            // Response runs.
                            ToResponese(TempValue.ParseResponse(bret));
                            art = null;     //收发解耦
                        } 
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and the loop continues. A message that failed before
                        // ToResponese never gets a reply.
                        LogUtil.Error(Instance, ex.Message);

                    }

                }
            });
        }

        /// <summary>
        /// Lazy creation; the first read also starts the sender task.
        /// </summary>
        public static EvdeniaDPContext Instance
        {
            get
            {
                if (context == null)
                    context = new EvdeniaDPContext();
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
            // An empty port name fails immediately.
            if (devPortName == "")
                return false;

            try
            {

                // Only one port is held, so a request for a different name closes the current port
                // and opens a new one.
                if ((serialPort.IsOpen == false) || (serialPort.PortName != devPortName))  

                {
                    serialPort.Close();
                    serialPort = new SerialPort(devPortName, 115200, Parity.None, 8, StopBits.One);
                    serialPort.Open();
                }
                // Discards leftover input so an earlier, late reply is not read as this command's
                // answer.
                int n = serialPort.BytesToRead;
                //清空缓存
                if (n != 0)
                {
                    byte[] trash = new byte[n];
                    int count = serialPort.Read(trash, 0, n);
                }

                if (serialPort.IsOpen)
                {
                    // Commands are sent as text with CR LF appended.
                    serialPort.Write(strdata + "\r\n");
                }

                // Success means the bytes were handed to the port, not that the device acted on
                // them.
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
            // Callers going through EvdeniaDSRead see an empty string instead of this text on
            // failure.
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
                // The first reply byte is awaited for at most 3 s; a silent instrument gives false.
                DateTime end = DateTime.Now.AddSeconds(3);
                while (serialPort.BytesToRead == 0)
                {
                    if (DateTime.Now > end) return false;
                    Thread.Sleep(1);
                }

                //可以是读数，可以是读序号//收发都在一个线程里面，回读首字节最多等3秒，超时返回失败，迟到的回复由下次发送前的清空缓存丢弃
                Thread.Sleep(50);       //等待驱动返回字符串(解决ZWV读取命令会不完整)          
                // Sized after the pause: at 115200 baud and 10 bits per byte, 50 ms covers about
                // 576 more bytes, and later bytes stay in the buffer.
                byte[] byteValue = new byte[serialPort.BytesToRead];
                serialPort.Read(byteValue, 0, byteValue.Length);
                // Decoded as UTF-8 without trimming, so any line ending from the device is kept.
                retValue = Encoding.GetEncoding("utf-8").GetString(byteValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Static and separate from EvdeniaDMContext's port; replaced whenever the port name
        /// changes.
        /// </summary>
        static SerialPort serialPort;
        static EvdeniaDPContext context;
        /// <summary>
        /// devConfigID, devPortName and devPortDes describe the last drive Search probed and change
        /// on each pass of its loop.
        /// </summary>
        static string devConfigID = "";
        static string devPortName = "";
        static string devPortDes = "";
        static List<string> PortList = new List<string>();
        /// <summary>
        /// Config IDs Search iterates over; replaced by SetEvdeniaDPResources.
        /// </summary>
        static List<string> EvdeniaDrives = new List<string>();
        /// <summary>
        /// Written by AddMsgToSerialQueue on any thread; only the sender task dequeues.
        /// </summary>
        static ConcurrentQueue<TCPMessage> SendQueue = new ConcurrentQueue<TCPMessage>();
        /// <summary>
        /// 将消息加入串口发送队列
        /// </summary>
        /// <returns></returns>
        public void AddMsgToSerialQueue(TCPMessage message)
        {
            SendQueue.Enqueue(message);
            // Auto-reset: a Set while the task is busy stays pending for its next WaitOne.
            // Repeated Sets merge into one, and every message is still handled because the task
            // drains the queue before waiting.
            sendArt.Set();
        }
        static AutoResetEvent art = null;
        static AutoResetEvent sendArt = new AutoResetEvent(false);
        ///将驱动器返回消息放到最老消息队列，待调度
        void ToResponese(TCPMessage msg, bool artSet = true)
        {
            // Replies arriving while no message is in progress are dropped.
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
        public void SetEvdeniaDPResources(List<string> res)
        {
            // The previously given list is emptied, then the caller's list is held by reference
            // and later caller edits affect Search.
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
            // The lock is shared with the sender task, so IDN queries and queued commands do not
            // use the port at the same time.
            lock (o)
            {
                // idn is left empty when the query fails, since EvdeniaDSRead clears the reply.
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
            // Result is each non-null factory info followed by a semicolon, e.g. "A;B;"; an empty
            // drive list gives "".
            string factoryDes = "";
            for (int i = 0; i < EvdeniaDrives.Count; i++)
            {

                devConfigID = EvdeniaDrives[i];

                devPortName = DevManager.GetPortName(devConfigID);

                GetIDN(devPortName, out devPortDes);

                // Underscores are removed from the IDN text before the lookup.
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
            // 0 on success, -1 on failure.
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
        /// Called on the sender task's thread; the next queued message waits until it returns.
        /// </summary>
        public Action<TCPMessage> Response;
        /// <summary>
        /// 发送控制命令，回复消息
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        byte[] SendCmdAndMoreRead(byte[] cmd)
        {
            // Runs under lock o on the sender task. It unpacks the string-list dictionary from cmd
            // and converts each CmdList entry for the first Factory value. It sends the frames to
            // the first Address value and returns the packed query results.
            int ret = 0;
            string strRet = "";
            List<string> cmdParas = new List<string>();
            string pseudoCmd = "";
            //发送控制命令，获取驱动返回信息

            List<string> cmdFrames = new List<string>();       //实时解析命令列表
            List<string> sdStr = new List<string>();          //存放sdk命令
            List<string> sdStrPara = new List<string>();      //存放sdk命令参数
            #region 解析保存：工厂、地址、功能描述、命令列表
            // factory[0] and address[0] are indexed directly; an empty Factory or Address list
            // throws, and the sender task logs it.
            Dictionary<string, List<string>> dic = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);
            List<string> factory = CmdCommonFormat.GetCmdKeyValue(dic, "Factory");
            List<string> address = CmdCommonFormat.GetCmdKeyValue(dic, "Address");
            List<string> tempdescribe = CmdCommonFormat.GetCmdKeyValue(dic, "Describe");
            List<string> controlCmds = CmdCommonFormat.GetCmdKeyValue(dic, "CmdList");

            //用于后续回读判断是否需要回复
            for (int i = 0; i < controlCmds.Count(); i++)
            {
                // Entries that fail conversion (null) are skipped, keeping cmdFrames, sdStr and
                // sdStrPara aligned by index.
                pseudoCmd = InstrumentCovert.PseudoCmdConvert(factory[0], controlCmds[i].Replace(";", ""), out cmdParas);
                if (pseudoCmd != null)
                {
                    cmdFrames.Add(InstrumentCovert.ParaConvert(pseudoCmd, "#", cmdParas));
                    // sdStr takes the text before the first comma, e.g. "X,1,2" gives "X".
                    string[] strs = controlCmds[i].Split(',');
                    sdStr.Add(strs[0]);
                    sdStrPara.Add(InstrumentCovert.ParaSumAdd(controlCmds[i], cmdParas));
                }
            }

            // controlCmds is emptied and reused to collect the results.
            controlCmds.Clear();
            #endregion

            for (int i = 0; i < cmdFrames.Count(); i++)   //对于不同命令循环下发
            {
                // Multi-command frames are split on semicolons, and each part goes out separately.
                // Parts with ? are read back synchronously; the rest are only written.
                if (cmdFrames[i].Contains(";"))         //对于多条命令首先分开
                {                    
                    string[] strFrame = cmdFrames[i].Split(';');
                    for (int k = 0; k < strFrame.Length; k++)
                    {
                        if (strFrame[k].Contains(@"?"))
                        {
                            ret = EvdeniaDSRead(address[0], strFrame[k], out strRet);     //读机制，读完成后返回，只能同步读，同一个收发机制


                            // One entry per query: "0;X;P;<reply>" on success, "-1;X;P;" on
                            // failure. Queries from the same frame repeat that frame's sdk and
                            // params.
                            controlCmds.Add(ret + ";" + sdStr[i] + ";" + sdStrPara[i] + ";" + strRet);
                        }
                        else
                        {
                            // The write's return value is not checked, and writes add no entry.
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




            // Holds only query results in send order; a message with no queries yields a packed
            // empty list.
            byte[] obj = MsgPackUtils.Serialize(controlCmds);
            return obj;

        }

    }
}

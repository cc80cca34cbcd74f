/*
 * Keeps one shared serial port at 115200 baud and uses it to run queued instrument commands and
 * identification queries. Callers enqueue TCPMessage objects with AddMsgToSerialQueue. A
 * background worker started by the first Instance access takes one message at a time. It decodes a
 * MessagePack dictionary of commands, converts each pseudo command into a real one and writes it
 * to the port. Query replies are collected as strings, serialized, parsed back into a message and
 * handed to the Response callback. Search sends "*IDN?" to each configured device. That query and
 * the worker share the lock o, so only one of them uses the port at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using System.Linq;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace capturecard.serial
{
    public class EvdeniaDGContext
    {
        //serial port file 
        private static string devConfigID = "";
        /// <summary>
        /// Search overwrites this with the port of each configured device in turn, so after a
        /// search it holds the last device's port.
        /// </summary>
        private static string devPortName = "";
        /// <summary>
        /// Receives the "*IDN?" reply of the device Search is currently checking; it is "" when
        /// that query failed.
        /// </summary>
        private static string devPortDes = "";
        private static List<string> PortList = new List<string>();
        /// <summary>
        /// The only port in use; opening a different port name closes this one and replaces the
        /// instance, so one device is open at a time.
        /// </summary>
        private static SerialPort serialPort;
        private static EvdeniaDGContext context;
        /// <summary>
        /// Set to a new event for each dequeued message and cleared afterwards; ToResponese
        /// delivers only while it is non-null, so replies are passed on only during worker
        /// processing.
        /// </summary>
        private static AutoResetEvent art = null;
        /// <summary>
        /// Auto-reset signal that wakes the worker when the queue was empty; each Set releases one
        /// WaitOne.
        /// </summary>
        private static AutoResetEvent sendArt = new AutoResetEvent(false);
        private static List<string> EvdeniaDrives = new List<string>();
        private static ConcurrentQueue<TCPMessage> SendQueue = new ConcurrentQueue<TCPMessage>();
        /// <summary>
        /// Receives each parsed reply message; when no handler is attached, replies are dropped.
        /// </summary>
        public Action<TCPMessage> Response;

        /// <summary>
        /// Held by the worker around a whole command batch and by GetIDN, so their serial traffic
        /// does not interleave.
        /// </summary>
        private object o = new object();
        private EvdeniaDGContext()
        {
            // This default instance is never opened, so the first SerialSend or SerialSendAndRead
            // replaces it with a port opened on the requested name.
            serialPort = new SerialPort();
            serialPort.ReadBufferSize = 1024000;
            serialPort.WriteBufferSize = 1024000;
            //初始化串口参数
            //初始化波特率
            serialPort.BaudRate = Convert.ToInt32("115200", 10);
            Control.CheckForIllegalCrossThreadCalls = false;

            // Runs for the life of the process. It waits when the queue is empty, takes one
            // message, runs its commands under lock o, then passes the parsed reply on.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    try
                    {
                        if (SendQueue.IsEmpty)
                        {
                            sendArt.WaitOne();
                        }
                        TCPMessage tmsg = null;
                        SendQueue.TryDequeue(out tmsg);
                        art = null;

                        if (tmsg != null)
                        {
                            art = new AutoResetEvent(false);
                            byte[] res;
                            lock (o)
                            {
                                res = SendCmdAndMoreRead(tmsg.Data);
                            }
                            // ParseResponse builds the reply message from the serialized result
                            // list, and ToResponese forwards it to Response.
                            ToResponese(tmsg.ParseResponse(res));
                            art = null;
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception is logged and the loop goes on, so a failing message does
                        // not stop later ones.
                        LogUtil.Error(Instance, e.Message);
                    }
                }
            });
        }

        /// <summary>
        /// The first access builds the instance, which also starts the worker task.
        /// </summary>
        public static EvdeniaDGContext Instance
        {
            get
            {
                if (context == null)
                {
                    context = new EvdeniaDGContext();
                }
                return context;
            }
        }

        /// <summary>
        /// Returns true once the line is written and does not wait for a reply; returns false for
        /// an empty port name or when opening or writing throws.
        /// </summary>
        public Boolean SerialSend(String devPortName, String strdata)
        {
            if (devPortName == "")
            {
                return false;
            }
            try
            {

                if (!serialPort.IsOpen || serialPort.PortName != devPortName)
                {
                    serialPort.Close();
                    serialPort = new SerialPort(devPortName, 115200, Parity.None, 8, StopBits.One);
                    serialPort.Open();
                }
                // Bytes already waiting are read and thrown away, so the next reply read does not
                // start with leftovers from an earlier command.
                int n = serialPort.BytesToRead;
                if (n != 0)
                {
                    byte[] recvBytes = new byte[n];
                    int x = serialPort.Read(recvBytes, 0, n);
                }
                if (serialPort.IsOpen)
                {
                    // Each command is ended with CR LF.
                    serialPort.Write(strdata + "\r\n");
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// retValue stays "read error!" on an empty port name, on timeout or on an exception, and
        /// each of these returns false.
        /// </summary>
        public Boolean SerialSendAndRead(String devPortName, String strdata, out String retValue)
        {
            retValue = "read error!";
            if (devPortName == "")
            {
                return false;
            }
            try
            {

                if (!serialPort.IsOpen || serialPort.PortName != devPortName)
                {
                    serialPort.Close();
                    serialPort = new SerialPort(devPortName, 115200, Parity.None, 8, StopBits.One);
                    serialPort.Open();
                }
                int n = serialPort.BytesToRead;
                if (n != 0)
                {
                    byte[] recvBytes = new byte[n];
                    int x = serialPort.Read(recvBytes, 0, n);
                }
                if (serialPort.IsOpen)
                {
                    serialPort.Write(strdata + "\r\n");
                }

                // The first reply byte is awaited for at most 3 s; a command that draws no reply
                // gives false.
                DateTime end = DateTime.Now.AddSeconds(3);
                while (serialPort.BytesToRead == 0)
                {
                    if (DateTime.Now > end) return false;
                    Thread.Sleep(1);
                }
                // The 50 ms pause lets more of the reply arrive; only what is buffered after it is
                // read, so a longer reply is cut at that point.
                Thread.Sleep(50);
                byte[] tmpArr = new byte[serialPort.BytesToRead];
                serialPort.Read(tmpArr, 0, tmpArr.Length);
                retValue = Encoding.GetEncoding("utf-8").GetString(tmpArr);
                return true;
            }
            catch
            {
                return false;
            }

        }

        public void AddMsgToSerialQueue(TCPMessage message)
        {
            SendQueue.Enqueue(message);
            // The signal is always raised; a wake-up with an empty queue simply loops back to wait.
            sendArt.Set();
            Console.WriteLine("SendQueue.Count:" + SendQueue.Count);
        }

        private void ToResponese(TCPMessage msg, bool artSet = true)
        {

            if (art != null)
                lock (art)
                {
                    if (Response != null)
                        Response(msg);

                    if (artSet)
                        art.Set();
                }
        }

        /// <summary>
        /// The list passed in becomes the one Search walks; the previous list object is emptied
        /// first.
        /// </summary>
        public void SetEvdeniaResources(List<string> res)
        {
            EvdeniaDrives.Clear();
            EvdeniaDrives = res;
        }

        /// <summary>
        /// idn is "" when the query fails, because EvdeniaRead clears it.
        /// </summary>
        public void GetIDN(string portName, out string idn)
        {
            idn = "";
            // The lock is shared with the worker thread, so identification queries and queued
            // commands do not use the port at the same time.
            lock (o)
            {
                EvdeniaRead(portName, "*IDN?", out idn);
            }
        }

        /// <summary>
        /// For each configured id, looks up its port, sends "*IDN?", strips underscores from the
        /// reply and asks FactoryInfo for a description. Non-null results are joined with a
        /// trailing ";", so two matches give "a;b;" and none gives "".
        /// </summary>
        public string Search()
        {
            string retIdns = "";
            for (int i = 0; i < EvdeniaDrives.Count; i++)
            {
                devConfigID = EvdeniaDrives[i];
                devPortName = DevManager.GetPortName(devConfigID);
                GetIDN(devPortName, out devPortDes);
                string idn = FactoryInfo.GetFactoryInfo(devPortName, devPortDes.Replace("_", ""));
                if (idn != null)
                {
                    retIdns += idn + ";";
                }

            }
            return retIdns;
        }

        /// <summary>
        /// 写数据到串口
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private int EvdeniaWrite(string portName, string cmd)
        {

                // Turns the bool result into 0 for success and -1 for failure.
                if (SerialSend(portName, cmd))
                    return 0;
                else
                    return -1;

        }

        /// <summary>
        /// On failure retValue becomes "" instead of "read error!", so the text in the result list
        /// is empty for failed reads.
        /// </summary>
        private int EvdeniaRead(String portName, String cmd, out string retValue)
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


        /// <summary>
        /// cmd is a MessagePack dictionary whose "Factory" and "Address" lists supply their first
        /// entries: the converter key and the port name. Its "CmdList" holds the pseudo commands.
        /// The result is a serialized list with one entry per query.
        /// </summary>
        private byte[] SendCmdAndMoreRead(byte[] cmd)
        {
            int retValue = 0;
            string strdata = "";

            string[] strtmp = null;
            string s;
            List<String> returnA = new List<string>();
            List<String> cmdA = new List<string>();
            List<String> readFunc = new List<string>();
            List<String> crcList = new List<string>();
            var dic = MsgPackUtils.Deserialize<Dictionary<string, List<string>>>(cmd);
            List<string> factory = CmdCommonFormat.GetCmdKeyValue(dic, "Factory");
            List<string> evdenia = CmdCommonFormat.GetCmdKeyValue(dic, "Address");
            List<string> descList = CmdCommonFormat.GetCmdKeyValue(dic, "Describe");
            List<string> clist = CmdCommonFormat.GetCmdKeyValue(dic, "CmdList");

            //将伪指令转换成真实指令
            for (int i = 0; i < clist.Count(); i++)
            {
                // Entries that convert to null are skipped in all three lists, so cmdA, readFunc
                // and crcList stay aligned by index.
                s = InstrumentCovert.PseudoCmdConvert(factory[0], clist[i].Replace(";", ""), out returnA);
                if (s != null)
                {
                    cmdA.Add(InstrumentCovert.ParaConvert(s, "#", returnA));
                    strtmp = clist[i].Split(',');
                    // The function name is the text before the first comma of the original entry.
                    readFunc.Add(strtmp[0]);
                    crcList.Add(InstrumentCovert.ParaSumAdd(clist[i], returnA));
                }

            }

            // clist is emptied and reused to collect the reply strings.
            clist.Clear();

            //根据指令的类型，用不同的指令选取方式获得返回值
            //每次传回来的数据只有一个值
            for (int i = 0; i < cmdA.Count(); i++)
            {
                // A converted command holding ';' is run part by part; each query part adds its
                // own entry but shares the function name and checksum of its source entry.
                if (cmdA[i].Contains(";"))
                {
                    string[] arrCmd = cmdA[i].Split(';');
                    foreach (var driverDr in arrCmd)
                    {
                        //普通读
                        if (driverDr.Contains("?"))
                        {
                            retValue = EvdeniaRead(evdenia[0], driverDr, out strdata);
                            // An entry reads "<code>;<func>;<sum>;<reply>": for example
                            // "0;<func>;<sum>;<text>" on success or "-1;<func>;<sum>;" on failure.
                            clist.Add(retValue + ";" + readFunc[i] + ";" + crcList[i] + ";" + strdata);
                        }
                        //普通写
                        else
                        {
                            // Write results are not recorded; only queries add entries to the
                            // list.
                            EvdeniaWrite(evdenia[0], driverDr);
                        }
                    }
                }
                else
                {
                    //普通读
                    if (cmdA[i].Contains("?"))
                    {
                        retValue = EvdeniaRead(evdenia[0], cmdA[i], out strdata);
                        clist.Add(retValue + ";" + readFunc[i] + ";" + crcList[i] + ";" + strdata);
                    }
                    //普通写
                    else
                    {
                        EvdeniaWrite(evdenia[0], cmdA[i]);
                    }
                }
            }
            return MsgPackUtils.Serialize<List<String>>(clist);


        }





    }
}

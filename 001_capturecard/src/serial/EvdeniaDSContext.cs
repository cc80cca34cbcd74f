/*
 * Drives an oscilloscope over one shared serial port at 115200 baud, with the same
 * queue-and-worker design as the DG context plus a 100 ms timer. The timer queues "Refresh" tasks
 * that a second worker runs from UserTaskQueue. The command worker decodes each queued MessagePack
 * batch and turns its pseudo commands into real ones. Screen commands return a rebuilt bitmap, and
 * plain commands return reply strings through Response. Wave-data commands read a binary block
 * that is forwarded through DM.ReceiveDSWaveDataEvent, and for them no Response reply is made.
 * Every batch and the identification query are serialized by lock o.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;
using Timer = System.Timers.Timer;
using System.IO.Ports;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace capturecard.serial
{
    public class EvdeniaDSContext
    {
        //serial port file 
        private static string devConfigID = "";
        /// <summary>
        /// Search overwrites this with the port of each configured device in turn.
        /// </summary>
        private static string devPortName = "";
        /// <summary>
        /// Receives the "*IDN?" reply of the device being checked by Search.
        /// </summary>
        private static string devPortDes = "";
        private static List<string> PortList = new List<string>();
        /// <summary>
        /// The single open port; opening a different port name closes and replaces it, so one
        /// device is open at a time.
        /// </summary>
        private static SerialPort serialPort;
        private static EvdeniaDSContext context;
        /// <summary>
        /// Exists only while the command worker handles a message; ToResponese delivers nothing
        /// when it is null.
        /// </summary>
        private static AutoResetEvent art = null;
        private static AutoResetEvent sendArt = new AutoResetEvent(false);
        private static List<string> EvdeniaDrives = new List<string>();
        private static ConcurrentQueue<TCPMessage> SendQueue = new ConcurrentQueue<TCPMessage>();
        /// <summary>
        /// Filled by the timer and drained by the first worker task, which blocks on Take until a
        /// task arrives.
        /// </summary>
        private BlockingCollection<EvdeniaUserTask> UserTaskQueue = new BlockingCollection<EvdeniaUserTask>();

        /// <summary>
        /// Receives parsed replies of non-wave commands; when no handler is attached, they are
        /// dropped.
        /// </summary>
        public Action<TCPMessage> Response;

        private Timer timer;
        private object o = new object();
        private EvdeniaDSContext()
        {
            serialPort = new SerialPort();
            serialPort.ReadBufferSize = 1024000;
            serialPort.WriteBufferSize = 1024000;
            //初始化串口参数
            //初始化波特率
            serialPort.BaudRate = Convert.ToInt32("115200", 10);
            // The same setting is applied by EvdeniaDGContext; it is a process-wide switch.
            Control.CheckForIllegalCrossThreadCalls = false;


            // Fires every 100 ms and repeats because AutoReset is true.
            timer = new Timer(100);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(theout);

            timer.AutoReset = true;//设置是执行一次（false）还是一直执行(true)

            timer.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件
            timer.Start();

            // Runs queued user tasks one at a time in arrival order.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    var msg = UserTaskQueue.Take();
                    msg.Work();
                }
            });
            // Command worker: waits on sendArt when the queue is empty, runs one message under
            // lock o and replies only when the batch asks for it.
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
                            // SendCmdAndMoreRead sets this to false for wave-data batches, whose
                            // data has already been forwarded, so no Response call is made for
                            // them.
                            var more = true;
                            art = new AutoResetEvent(false);
                            byte[] res;
                            lock (o)
                            {
                                res = SendCmdAndMoreRead(tmsg.Data, out more);
                            }
                            if (more)
                            {
                                ToResponese(tmsg.ParseResponse(res));
                            }
                            art = null;
                        }
                    }
                    catch (Exception e)
                    {
                        // The error is logged and the loop continues with the next message.
                        LogUtil.Error(Instance, e.Message);
                    }
                }
            });
        }

        //定时器
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {

            // Each tick builds a fresh "Refresh" task; it is queued only when the current time is
            // later than the task's ExecTime.
            var ms = new EvdeniaUserTask();
            ms.Name = "Refresh";
            GWDM.TimerCount++;
            // Wraps the shared counter so it stays in the range 0 to 499.
            if (GWDM.TimerCount >= 500) GWDM.TimerCount = 0;
            if (DateTime.Now.CompareTo(ms.ExecTime) > 0)
            {

                UserTaskQueue.Add(ms);
            }
        }

        /// <summary>
        /// The first access creates the instance, which starts the timer and both worker tasks.
        /// </summary>
        public static EvdeniaDSContext Instance
        {
            get
            {
                if (context == null)
                {
                    context = new EvdeniaDSContext();
                }
                return context;
            }
        }

        /// <summary>
        /// Unlike the read methods, this write does not drain pending input first; it returns true
        /// once written and false on an empty port name or an exception.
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
                if (serialPort.IsOpen)
                {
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
        /// Polls every 5 ms for up to 3 s for the first reply byte. It then waits 50 ms and decodes
        /// whatever is buffered as UTF-8. Failure leaves "read error!" and returns false.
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
                DateTime end = DateTime.Now.AddSeconds(3);
                while (serialPort.BytesToRead == 0)
                {
                    if (DateTime.Now > end) return false;
                    Thread.Sleep(5);
                }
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
            // The send timestamp is stamped before queuing, so it records when the message entered
            // the queue.
            message.SendTime = InstrumentCovert.GetTimestamp();
            SendQueue.Enqueue(message);
            // Wakes the worker; a signal that finds the queue empty just sends it back to waiting.
            sendArt.Set();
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
        /// 识别示波器
        /// </summary>
        /// <returns></returns>
        public void EvdeniaGetIDN(string portName, out string idn)
        {
            // Taking lock o keeps this query from running inside a queued batch; idn is "" on
            // failure.
            idn = "";
            lock (o)
            {
                // EvdeniaRead uses only the port name and command; the factory and function
                // arguments do not affect the result.
                EvdeniaRead("Evdenia", portName, "", "*IDN?", out idn);
            }
        }

        /// <summary>
        /// Queries each configured device with "*IDN?", strips underscores and asks FactoryInfo for
        /// a description. Non-null results are joined with a trailing ";".
        /// </summary>
        public string Search()
        {
            string retIdns = "";
            for (int i = 0; i < EvdeniaDrives.Count; i++)
            {
                devConfigID = EvdeniaDrives[i];
                devPortName = DevManager.GetPortName(devConfigID);
                EvdeniaGetIDN(devPortName, out devPortDes);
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
        private int EvdeniaWrite(string factory, string portName, string cmdFunc, string cmd)
        {


                // The factory and function arguments are not used; the result is 0 when the write
                // succeeds and -1 otherwise.
                if (SerialSend(portName, cmd))
                    return 0;
                else
                    return -1;

        }

        private int EvdeniaRead(string factory, String portName, string cmdFunc, String cmd, out string retValue)
        {

                // On failure retValue becomes "" and the result is -1.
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
        /// 获取屏幕数据大小
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int EvdeniaGetImageSize(byte[] data)
        {
            // The header is '#' followed by a width digit and then that many ASCII digits of
            // length; with a width of 5, bytes 2 through 6 are decoded.
            byte[] arrData = data.Take(2 + data[1] - 48).ToArray();
            // Drops the '#' and the width digit, keeping only the length digits.
            arrData = arrData.Skip(2).ToArray();

            String imgSize = "";
            // Each ASCII digit becomes its value and is appended as text: bytes '0','1','2' give
            // "012", which converts to 12. A width of 0 leaves "", which makes Convert.ToInt32
            // throw.
            for (var i = 0; i < arrData.Length; i++)
            {
                imgSize += (Convert.ToInt32(arrData[i]) - 48).ToString();
            }
            return Convert.ToInt32(imgSize);
        }

        /// <summary>
        /// 获取波形长度
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="paraLen"></param>
        /// <param name="dataLen"></param>
        /// <returns></returns>
        private bool EvdeniaGetWaveSize(string strData, out int paraLen, out int dataLen)
        {
            paraLen = 0;
            dataLen = 0;
            // An empty string returns false with both lengths at 0.
            if (strData == "" && strData.Length == 0) return false;
            try
            {
                // paraLen is the index of '#', the length of the parameter text before it. For
                // "1,2,3#3100", n is 5, the width digit is 3, and "100" gives dataLen 100.
                int n = strData.IndexOf("#");
                int width = Convert.ToInt32(strData[n + 1]) - 48;
                paraLen = n;
                string temp = strData.Substring(n + 2, width);
                dataLen = Convert.ToInt32(temp);
                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// 读指定指令返回值
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public int EvdeniaReadScreen(string factory, String portName, string cmdFunc, String cmd, out byte[] retValue)
        {
            // Returns 0 with only the image bytes, without header and last byte. It returns -1
            // with an empty array for an empty port name, for no reply within 3 s, for a first
            // chunk under 7 bytes, and for any exception.
            retValue = new byte[] { };
            if (portName == "")
            {
                return -1;
            }
            try
            {

                if (!serialPort.IsOpen || serialPort.PortName != portName)
                {
                    serialPort.Close();
                    serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
                    serialPort.Open();
                }
                // Stale input is discarded so the header parse starts at the reply's '#'.
                int n = serialPort.BytesToRead;
                if (n != 0)
                {
                    byte[] recvBytes = new byte[n];
                    int x = serialPort.Read(recvBytes, 0, n);
                }
                if (serialPort.IsOpen)
                {
                    serialPort.Write(cmd + "\r\n");
                }
                var retList = new List<byte>();
                DateTime end = DateTime.Now.AddSeconds(3);
                while (serialPort.BytesToRead == 0)
                {
                    if (DateTime.Now > end) return -1;
                    // Polls every 50 ms for the first chunk, giving up after 3 s.
                    Thread.Sleep(50);
                }
                byte[] tmpArr = new byte[serialPort.BytesToRead];
                serialPort.Read(tmpArr, 0, tmpArr.Length);
                retList.AddRange(tmpArr);

                int dataLen = 0;
                if (tmpArr.Length >= 7)
                {
                    dataLen = EvdeniaGetImageSize(tmpArr);
                }
                else
                {
                    retValue = new byte[] { };
                    return -1;
                }
                int breakFlag = 0;
                // The read continues until header, data and terminator are in, or until 10
                // consecutive empty polls (about 200 ms of silence) have passed.
                while (retList.Count < dataLen + retList[1] - 48 + 2 + 1)
                {
                    // Each empty poll sleeps 20 ms and counts toward the break; any arriving data
                    // resets the count.
                    if (serialPort.BytesToRead == 0)
                    {
                        Thread.Sleep(20);
                        breakFlag++;
                        if (breakFlag >= 10)
                        {
                            break;
                        }
                    }
                    else
                    {
                        breakFlag = 0;
                        tmpArr = new byte[serialPort.BytesToRead];
                        serialPort.Read(tmpArr, 0, tmpArr.Length);
                        retList.AddRange(tmpArr);
                    }
                }
                tmpArr = retList.ToArray();
                // Skips '#', the width digit and the length digits: with a width of 5, the first 7
                // bytes go.
                tmpArr = tmpArr.Skip(Convert.ToInt32(tmpArr[1]) - 48 + 2).ToArray();
                // The last byte, the terminator, is dropped.
                retValue = tmpArr.Take(tmpArr.Length - 1).ToArray();

                return 0;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 读取波形数据量
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private byte[] EvdeniaReadWaveData(string factory, String portName, string cmdFunc, String cmd, out byte[] retPara)
        {
            // Returns the data block and puts the text before '#' in retPara. An empty command, an
            // empty port, no reply within 3 s, a failed header parse or an exception give empty
            // arrays.
            retPara = new byte[] { };
            byte[] retValue = new byte[] { };
            if (cmd == "") return new byte[] { };
            if (portName == "")
            {
                return new byte[] { };
            }
            try
            {

                if (!serialPort.IsOpen || serialPort.PortName != portName)
                {
                    serialPort.Close();
                    serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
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
                    // A compound command is sent part by part with a 1 ms gap; one reply is
                    // collected for the whole sequence.
                    if (cmd.Contains(';'))
                    {
                        string[] arrCmd = cmd.Split(';');
                        foreach (var driverDr in arrCmd)
                        {
                            serialPort.Write(driverDr + "\r\n");
                            Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        serialPort.Write(cmd + "\r\n");
                    }
                }



                DateTime end = DateTime.Now.AddSeconds(3);
                while (serialPort.BytesToRead == 0)
                {
                    if (DateTime.Now > end) return new byte[] { };
                    Thread.Sleep(50);
                }
                List<byte> retList = new List<byte>();
                byte[] tmpArr = new byte[serialPort.BytesToRead];
                serialPort.Read(tmpArr, 0, tmpArr.Length);
                retList.AddRange(tmpArr);
                int paraLen = 0;
                int dataLen = 0;
                int breakFlag = 0;
                // The bytes so far are decoded as UTF-8 so the header marker can be searched for.
                String temp = Encoding.GetEncoding("utf-8").GetString(retList.ToArray());
                // When the first chunk has no '#', one more chunk is awaited for up to 3 s and
                // appended before parsing.
                if (!temp.Contains("#"))
                {
                    end = DateTime.Now.AddSeconds(3);
                    while (serialPort.BytesToRead == 0)
                    {
                        if (DateTime.Now > end) return new byte[] { };
                        Thread.Sleep(50);
                    }
                    tmpArr = new byte[serialPort.BytesToRead];
                    serialPort.Read(tmpArr, 0, tmpArr.Length);
                    retList.AddRange(tmpArr);
                    temp = Encoding.GetEncoding("utf-8").GetString(retList.ToArray());
                }

                if (EvdeniaGetWaveSize(temp, out paraLen, out dataLen))
                {
                    // The whole reply: the parameter text, '#', the width digit, the length
                    // digits, the data and the terminator.
                    while (retList.Count < paraLen + 2 + (retList[paraLen + 1] - 48) + dataLen + 1)
                    {
                        // Polls every 50 ms; ten empty polls in a row, about 500 ms, end the read
                        // with what has arrived.
                        if (serialPort.BytesToRead == 0)
                        {
                            Thread.Sleep(50);
                            breakFlag++;
                            if (breakFlag >= 10)
                            {
                                break;
                            }
                        }
                        else
                        {
                            breakFlag = 0;
                            tmpArr = new byte[serialPort.BytesToRead];
                            serialPort.Read(tmpArr, 0, tmpArr.Length);
                            retList.AddRange(tmpArr);
                        }
                    }
                    retValue = retList.ToArray();
                    // The parameter bytes are the first paraLen bytes, everything before '#'.
                    retPara = retValue.Take(paraLen).ToArray();
                    // The data is cut from the end: the last dataLen + 1 bytes are kept, then the
                    // final terminator byte is dropped. With dataLen 100, that keeps 101 bytes and
                    // returns 100.
                    retValue = retValue.Skip(retValue.Length - dataLen - 1).ToArray();
                    return retValue = retValue.Take(retValue.Length - 1).ToArray();
                }
                else
                {
                    return new byte[] { };
                }

            }
            catch
            {
                return new byte[] { };
            }
        }


        /// <summary>
        /// noReqflag starts true and is cleared only by a wave-data entry. A screen or wave entry
        /// returns at once, so entries after it in the same batch are not run.
        /// </summary>
        public byte[] SendCmdAndMoreRead(byte[] cmd, out bool noReqflag)
        {
            int retValue = 0;
            string strdata = "";
            noReqflag = true;
            string[] strtmp = null;
            String s;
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
                // Entries that convert to null are skipped in all three lists, keeping them
                // aligned by index.
                s = InstrumentCovert.PseudoCmdConvert(factory[0], clist[i].Replace(";", ""), out returnA);
                if (s != null)
                {
                    cmdA.Add(InstrumentCovert.ParaConvert(s, "#", returnA));
                    strtmp = clist[i].Split(',');
                    readFunc.Add(strtmp[0]);
                    crcList.Add(InstrumentCovert.ParaSumAdd(clist[i], returnA));
                }

            }

            // clist is emptied and reused for the reply strings.
            clist.Clear();

            //根据指令的类型，用不同的指令选取方式获得返回值
            //每次传回来的数据只有一个值
            for (int i = 0; i < cmdA.Count(); i++)
            {
                // The routing key is the function name and checksum joined by a comma; DS_SCREEN
                // and DS_WAVE_DATA are matched anywhere in it.
                string temp = readFunc[i] + "," + crcList[i];

                if (temp.Contains("DS_SCREEN"))
                {
                    Dictionary<string, byte[]> bitmapDic = new Dictionary<string, byte[]>();
                    byte[] outData;
                    retValue = EvdeniaReadScreen(factory[0], evdenia[0], temp, cmdA[i], out outData);
                    // The decoded pixels are read as an 800 by 480 RGB24 image, 1,152,000 bytes,
                    // and returned under the key "SCREEN".
                    outData = InstrumentCovert.EvdeniaRleDecodeImage(outData);
                    var bitmap = ImageUtil.RGB24ToBitmap(800, 480, outData);
                    bitmapDic["SCREEN"] = ImageUtil.BitmapToBytes(bitmap);
                    return MsgPackUtils.Serialize<Dictionary<string, byte[]>>(bitmapDic);

                }
                else if (temp.Contains("DS_WAVE_DATA"))
                {
                    // Tells the worker to skip the Response call, since the data goes out through
                    // DM instead.
                    noReqflag = false;
                    byte[] para;
                    Dictionary<string, byte[]> waveChData = new Dictionary<string, byte[]>();
                    // The first channel name found in the key wins, checked in the order CHAN1,
                    // CHAN2, CHAN3, CHAN4.
                    if (temp.Contains("CHAN1"))
                    {
                        waveChData["WaveCH1Data"] = EvdeniaReadWaveData(factory[0], evdenia[0], temp, cmdA[i], out para);
                        waveChData["WavePara"] = para;
                        waveChData["WaveCmd"] = Encoding.GetEncoding("utf-8").GetBytes(temp);
                        // The data, parameters and key are sent as a type 514 message for
                        // DM.Ebox.Id only when CheckEboxVaild returns true; otherwise the read
                        // data is discarded.
                        if (InstrumentCovert.CheckEboxVaild())
                        {
                            TCPMessage tmpMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)514, MsgPackUtils.Serialize<Dictionary<string, byte[]>>(waveChData), false);
                            DM.ReceiveDSWaveDataEvent(tmpMsg);
                        }
                    }
                    else if (temp.Contains("CHAN2"))
                    {
                        waveChData["WaveCH2Data"] = EvdeniaReadWaveData(factory[0], evdenia[0], temp, cmdA[i], out para);
                        waveChData["WavePara"] = para;
                        waveChData["WaveCmd"] = Encoding.GetEncoding("utf-8").GetBytes(temp);
                        if (InstrumentCovert.CheckEboxVaild())
                        {
                            TCPMessage tmpMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)514, MsgPackUtils.Serialize<Dictionary<string, byte[]>>(waveChData), false);
                            DM.ReceiveDSWaveDataEvent(tmpMsg);
                        }
                    }
                    else if (temp.Contains("CHAN3"))
                    {
                        waveChData["WaveCH3Data"] = EvdeniaReadWaveData(factory[0], evdenia[0], temp, cmdA[i], out para);
                        waveChData["WavePara"] = para;
                        waveChData["WaveCmd"] = Encoding.GetEncoding("utf-8").GetBytes(temp);
                        if (InstrumentCovert.CheckEboxVaild())
                        {
                            TCPMessage tmpMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)514, MsgPackUtils.Serialize<Dictionary<string, byte[]>>(waveChData), false);
                            DM.ReceiveDSWaveDataEvent(tmpMsg);
                        }
                    }
                    else if (temp.Contains("CHAN4"))
                    {
                        waveChData["WaveCH4Data"] = EvdeniaReadWaveData(factory[0], evdenia[0], temp, cmdA[i], out para);
                        waveChData["WavePara"] = para;
                        waveChData["WaveCmd"] = Encoding.GetEncoding("utf-8").GetBytes(temp);
                        if (InstrumentCovert.CheckEboxVaild())
                        {
                            TCPMessage tmpMsg = TCPMessage.ReqMessageEbox(Convert.ToInt32(DM.Ebox.Id), (short)514, MsgPackUtils.Serialize<Dictionary<string, byte[]>>(waveChData), false);
                            DM.ReceiveDSWaveDataEvent(tmpMsg);
                        }
                    }
                    // The returned empty string is not passed on, because noReqflag is false.
                    return MsgPackUtils.Serialize<string>("");
                }

                //普通读
                else if (cmdA[i].Contains(";"))
                {
                    // Compound commands are split on ';' and run part by part; each query part
                    // adds an entry sharing the source entry's function name and checksum.
                    string[] arrCmd = cmdA[i].Split(';');
                    foreach (var driverDr in arrCmd)
                    {
                        //普通读
                        if (driverDr.Contains("?"))
                        {
                            // Entries have the form "<code>;<func>;<sum>;<reply>", with code 0 for
                            // success or -1 and an empty reply on failure.
                            retValue = EvdeniaRead(factory[0], evdenia[0], temp, driverDr, out strdata);
                            clist.Add(retValue + ";" + readFunc[i] + ";" + crcList[i] + ";" + strdata);
                        }
                        //普通写
                        else
                        {
                            // Write results are not recorded in the list.
                            EvdeniaWrite(factory[0], evdenia[0], temp, driverDr);
                        }
                    }
                }
                else
                {
                    //普通读
                    if (cmdA[i].Contains("?"))
                    {
                        retValue = EvdeniaRead(factory[0], evdenia[0], temp, cmdA[i], out strdata);
                        clist.Add(retValue + ";" + readFunc[i] + ";" + crcList[i] + ";" + strdata);
                    }
                    //普通写
                    else
                    {
                        EvdeniaWrite(factory[0], evdenia[0], temp, cmdA[i]);
                    }
                }
            }
            // Only query replies are in the list; a batch of writes only serializes an empty list.
            return MsgPackUtils.Serialize<List<String>>(clist);


        }

    }
}

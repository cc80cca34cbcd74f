/*
 * Queues TCPMessage requests and sends them one at a time over a serial port. Each device reply,
 * timeout or send failure becomes a response passed to the Response callback. Callers enqueue
 * through AddMsgToSerialQueue on the shared Instance. A background loop started by the constructor
 * dequeues each message, calls SerialSend, starts SerialDataReceived to poll for the reply, and
 * waits up to two seconds on the per-message event art. The loop and the reader coordinate through
 * the static CurrMessage, art and the DoWell flag, so only one request is in flight at a time.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using eboxsocket.tcp;
using System.IO.Ports;
using eboxcore.util;

using System.Collections;
using System.Collections.Generic;


namespace capturecard.serial
{
    public class CardSerialContext
    {
        private static string devConfigID = "";
        private static string devPortName = "";
        private static TCPMessage CurrMessage = null;
        private static List<string> PortList = new List<string>();
        /// <summary>
        /// Per-message event: created before each send and set by ToResponese when the reply is
        /// delivered. It is null between messages, so ToResponese drops anything that arrives then.
        /// </summary>
        private static AutoResetEvent art = null;
        /// <summary>
        /// Wakes the send loop when it is idle on an empty queue.
        /// </summary>
        private static AutoResetEvent sendArt = new AutoResetEvent(false);
        private static SerialPort serialPort = null;
        private static CardSerialContext context = null;

        private static ConcurrentQueue<TCPMessage> SendQueue = new ConcurrentQueue<TCPMessage>();

        public Action<TCPMessage> Response;
        private SerialDataReceivedEventHandler serialDataReceiveHandler;
        private Thread sendThread;
        /// <summary>
        /// True while the send loop is idle or about to wait on sendArt, and AddMsgToSerialQueue
        /// signals only then. It starts true, so a message queued before the loop first runs leaves
        /// sendArt signaled.
        /// </summary>
        private bool isLock = true;
        /// <summary>
        /// Set once the current reply is complete or has timed out; the polling loops in
        /// SerialDataReceived spin until it is true.
        /// </summary>
        private bool DoWell = false;

        private CardSerialContext()
        {
            devConfigID = ConfigUtil.GetValue("Static", "CardID");
            int port = DevManager.GetPortNum(devConfigID);
            // DevManager returns -1 when no port is mapped. The name then stays empty, and
            // SerialSend looks the port up again on every call.
            if (port != -1)
            {
                devPortName = "COM" + Convert.ToString(port);
            }
            else
            {
                devPortName = "";
            }
            serialPort = new SerialPort();
            serialPort.ReadBufferSize = 1024000;
            serialPort.WriteBufferSize = 1024000;
            serialPort.BaudRate = Convert.ToInt32("115200", 10);
            serialPort.Encoding = System.Text.Encoding.GetEncoding("GB2312");
            serialDataReceiveHandler = new SerialDataReceivedEventHandler(SerialDataReceived);
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            // Endless worker loop that owns the sending. Any exception is logged and the loop goes
            // on to the next message.
            Task.Factory.StartNew(() =>
            {
                sendThread = Thread.CurrentThread;
                while (true)
                {
                    try
                    {
                        if (SendQueue.IsEmpty)
                        {
                            // isLock is raised before the queue is checked a second time, so a
                            // message enqueued between the two checks either is seen here or
                            // signals sendArt; it is never missed.
                            isLock = true;
                            Thread.MemoryBarrier();
                            if (SendQueue.IsEmpty)
                                sendArt.WaitOne();
                            isLock = false;
                        }
                        TCPMessage msg = null;
                        SendQueue.TryDequeue(out msg);
                        art = null;
                        if (msg != null)
                        {
                            // A fresh event and a cleared DoWell for each message, so state from
                            // the previous message cannot complete this one.
                            art = new AutoResetEvent(false);
                            DoWell = false;
                            CurrMessage = msg;
                            // On a send failure the caller gets the reply parsed from bytes
                            // 255,239 straight away, and no reader is started.
                            if (!SerialSend(CurrMessage.Data))
                            {
                                Response(CurrMessage.ParseResponse(new byte[] { 255, 239 }));
                                art = null;
                                continue;
                            }
                            // Mono never raises DataReceived: the handler is started here and reads the reply as it comes.
                            Task.Factory.StartNew(() => SerialDataReceived(serialPort, null));
                            // Timeout path: the reply is built from 255,223 without setting art,
                            // because nothing waits on it any more. Leftover input is drained, and
                            // DoWell ends the reader's polling loop.
                            if (!art.WaitOne(TimeSpan.FromSeconds(2)))
                            {
                                LogUtil.Debug(CardSerialContext.Instance, "采集卡响应：超时" + msg.Uuid);
                                serialPort.DataReceived -= serialDataReceiveHandler;
                                ToResponese(CurrMessage.ParseResponse(new byte[] { 255, 223 }), false);
                                int r_len = serialPort.BytesToRead;
                                byte[] r_buff = new byte[r_len];
                                // Mono's Read waits for input when asked for 0 bytes, so an empty buffer is left alone.
                                int read_len = r_len == 0 ? 0 : serialPort.Read(r_buff, 0, r_len);
                                DoWell = true;
                            }
                        }

                    }catch(Exception e)
                    {
						LogUtil.Error(CardSerialContext.Instance, e.Message);
					}
                }
            });
        }




        public static CardSerialContext Instance
        {
            get
            {
                if (context == null)
                    context = new CardSerialContext();
                return context;
            }
        }

        /// <summary>
        /// Reads two bytes at offset as a big-endian unsigned 16-bit value; the upper header bytes
        /// stay zero. For example, src bytes 0x01,0x00 give header 00 00 01 00, which is 256. The
        /// initial 0x13,0x88 are always overwritten.
        /// </summary>
        public int bytesToInt(byte[] src, int offset)
        {
            byte[] header = { 0x00, 0x00, 0x13, 0x88 };
            for (int i = 0; i < 2; i++)
            {
                header[i + 2] = src[offset + i];
            }
            if (BitConverter.IsLittleEndian)
                Array.Reverse(header);
            return BitConverter.ToInt32(header, 0);
        }


        /// <summary>
        /// 串口发送数据
        /// </summary>
        /// <param name="data"></param>
        public bool SerialSend(byte[] data)
        {
            // Returns true once the bytes are written, or skipped for the 0x10 command type, and
            // false when no port is mapped or any step throws. data[0..1] hold the expected reply
            // length, and the low nibble of data[2] selects the mode. Bytes from index 4 on are
            // the wire payload.
            if (devPortName == "" && DevManager.GetPortNum(devConfigID) == -1)
                return false;
            try
            {
                if (!serialPort.IsOpen)
                {
                    int port = DevManager.GetPortNum(devConfigID);
                    if (port == -1)
                        return false;
                    devPortName = DevManager.GetPortName(devConfigID);
                    serialPort.PortName = devPortName;
                    serialPort.Open();
                }
                int recBytes = serialPort.BytesToRead; //读取串口缓存中的数据，并计算数量
                // Mode 0 throws away stale input first, so old bytes are not read as part of this
                // reply.
                if ((data[2] & 0x0F) == 0) //清除缓存，必须写在SerialPort_DataReceived之前
                {
                    if (recBytes != 0)
                    {
                        byte[] cleanBuff = new byte[recBytes];
                        int clean_len = serialPort.Read(cleanBuff, 0, recBytes);
                    }
                }
                if (serialPort.IsOpen)
                {
                    ArrayList al = new ArrayList();
                    // Only the bytes after the four-byte header are sent.
                    for (int i = 4; i < data.Length; i++)
                    {
                        al.Add(data[i]);
                    }
                    byte[] src_buffer = (byte[])al.ToArray(typeof(byte));
                    // The handler is attached before writing so a fast reply can raise it.
                    serialPort.DataReceived += serialDataReceiveHandler; //串口接受数据 
                    //发送
                    if ((data[2] & 0xF0) == 0x10)//wifi重启命令
                    {
                    }
                    else
                    {
                        serialPort.Write(src_buffer, 0, src_buffer.Count());
                    }
                    return true;
                }
            }
            catch
            {
                // Any exception, including data shorter than three bytes, detaches the handler and
                // falls through to return false.
                serialPort.DataReceived -= serialDataReceiveHandler;
            }
            return false;
        }

        /// <summary>
        /// Polls BytesToRead until payload_len bytes are gathered or DoWell is set by the timeout
        /// path. It then delivers the reply through ToResponese.
        /// </summary>
        private void SerialDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int rec_len = 0;
            bool haveLen = false; // 有数据长度标识
            List<byte> rec_buff = new List<byte>(); //存放收到的数据
            try
            {
                // The expected reply length comes from the first two bytes of the request.
                int payload_len = bytesToInt(CurrMessage.Data, 0);
                if (((CurrMessage.Data[2] & 0x0F) == 1)) //配置为上报数据长度
                {
                    haveLen = true;
                }
                else
                {
                    haveLen = false;
                }

                if (haveLen) //配置为上报数据长度
                {
                    // Length mode waits until the whole reply is buffered, then reads exactly
                    // payload_len bytes in one call.
                    while (!DoWell)
                    {
                        rec_len = serialPort.BytesToRead;
                        if (rec_len <= 0) //串口中的数据为空
                        {

                        }
                        else if (rec_len < payload_len) //串口中的数据长度小于要读取的字节数
                        {

                        }
                        else
                        {
                            byte[] data_buff = new byte[payload_len];
                            int read_len = serialPort.Read(data_buff, 0, payload_len);
                            rec_buff.AddRange(data_buff);
                            if (rec_buff.Count >= payload_len)
                            {
                                DoWell = true;
                                byte[] rec_buffer = rec_buff.ToArray();
                                if (rec_buff.Count > payload_len)
                                {
                                    rec_buffer = rec_buff.Take(payload_len).ToArray();  //丢弃多余数据
                                }
                                // Spins until the send thread leaves the Running state, that is,
                                // until it blocks in art.WaitOne, before the response is
                                // delivered.
                                while (sendThread != null && sendThread.ThreadState == ThreadState.Running)
                                {
                                }
                                serialPort.DataReceived -= serialDataReceiveHandler;
                                ToResponese(CurrMessage.ParseResponse(rec_buffer));
                                break;
                            }

                        }

                    }
                }
                else //不带数据长度，下位机通过空闲时间来判定是否包结束，多次读取缓存直到没有了为止，此方法数据会很不稳定有问题,推荐使用长度
                {

                    // Idle-time mode reads whatever has arrived and keeps adding to it. For
                    // example, with payload_len 6, reads of 4 and then 5 bytes give 9, and only
                    // the first 6 are kept.
                    while (!DoWell)
                    {
                        int reclen = serialPort.BytesToRead;
                        if (reclen <= 0)
                        {

                        }
                        else
                        {
                            byte[] data_buff = new byte[reclen];
                            int read_len = serialPort.Read(data_buff, 0, reclen);
                            rec_buff.AddRange(data_buff);
                            if (rec_buff.Count >= payload_len)
                            {
                                DoWell = true;
                                byte[] rec_buffer = rec_buff.ToArray();
                                if (rec_buff.Count > payload_len)
                                {
                                    rec_buffer = rec_buff.Take(payload_len).ToArray();
                                }
                                while (sendThread != null && sendThread.ThreadState == ThreadState.Running)
                                {

                                }
                                serialPort.DataReceived -= serialDataReceiveHandler;
                                ToResponese(CurrMessage.ParseResponse(rec_buffer));
                                break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(CardSerialContext.Instance, ex.Message);
            }
        }


        /// <summary>
        /// The send loop is signaled only while it may be waiting. Otherwise it will find the
        /// message on its next pass.
        /// </summary>
        public void AddMsgToSerialQueue(TCPMessage message)
        {
            SendQueue.Enqueue(message);
            if (isLock)
                sendArt.Set();
        }


        /// <summary>
        /// Passes msg to Response under a lock on art, and optionally sets art to release the send
        /// loop. Nothing is delivered when art is null.
        /// </summary>
        private void ToResponese(TCPMessage msg, bool artSet = true)
        {
            if (art != null)
            {
                lock (art)
                {
                    if (Response != null)
                    {
                        Response(msg);
                    }
                    if (artSet)
                        art.Set();
                }
            }
        }
    }
}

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
    /// <summary>
    /// Single serial link to the capture card: one background loop sends queued messages one at a
    /// time and waits up to two seconds for each reply.
    /// </summary>
    public class CardSerialContext
    {
        private static string devConfigID = "";
        private static string devPortName = "";
        private static TCPMessage CurrMessage = null;
        private static List<string> PortList = new List<string>();
        private static AutoResetEvent art = null;
        private static AutoResetEvent sendArt = new AutoResetEvent(false);
        private static SerialPort serialPort = null;
        private static CardSerialContext context = null;

        private static ConcurrentQueue<TCPMessage> SendQueue = new ConcurrentQueue<TCPMessage>();

        public Action<TCPMessage> Response;
        private bool isLock = true;

        private CardSerialContext()
        {
            devConfigID = ConfigUtil.GetValue("Static", "CardID");
            devPortName = DevManager.GetPortName(devConfigID);
            serialPort = new SerialPort();
            // Large buffers let a whole waveform reply sit in the driver until the receive handler
            // reads it in one piece.
            serialPort.ReadBufferSize = 1024000;
            serialPort.WriteBufferSize = 1024000;
            serialPort.BaudRate = Convert.ToInt32("115200", 10);
            serialPort.Encoding = System.Text.Encoding.GetEncoding("GB2312");
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            // The send loop never exits; any exception is logged and the next message is taken.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    try
                    {
                        // isLock tells AddMsgToSerialQueue whether the loop is parked and needs a
                        // signal to wake.
                        if (SendQueue.IsEmpty)
                        {
                            isLock = true;
                            sendArt.WaitOne();
                            isLock = false;
                        }
                        TCPMessage msg = null;
                        SendQueue.TryDequeue(out msg);
                        art = null;
                        if (msg != null)
                        {
                            art = new AutoResetEvent(false);
                            CurrMessage = msg;
                            if (!SerialSend(CurrMessage.Data))
                            {
                                // Send failure answers the caller straight away with the fixed
                                // two-byte error reply and moves on without waiting.
                                ToResponese(CurrMessage.ParseResponse(new byte[] { 255, 239 }));
                                art = null;
                                continue;
                            }
                            // Each reply must arrive within two seconds; after that a timeout reply
                            // is sent without signalling art, and leftover input is drained so it is
                            // not read as the next reply.
                            byte[] reply = SerialRead(DateTime.Now.AddSeconds(2));
                            if (reply != null)
                            {
                                ToResponese(CurrMessage.ParseResponse(reply));
                            }
                            else
                            {
                                LogUtil.Debug(CardSerialContext.Instance, "采集卡响应：超时" + msg.Uuid);
                                ToResponese(CurrMessage.ParseResponse(new byte[] { 255, 223 }), false);
                                // Mono's Read waits for input when asked for 0 bytes, so an empty
                                // buffer is left alone.
                                int r_len = serialPort.BytesToRead;
                                if (r_len != 0)
                                {
                                    byte[] r_buff = new byte[r_len];
                                    int read_len = serialPort.Read(r_buff, 0, r_len);
                                }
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
        /// Copies bytes offset and offset+1 into the low half of a big-endian 4-byte value, so
        /// bytes 0x01 0x00 give 256; the upper two bytes are always overwritten with zero.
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
            try
            {
                if (!serialPort.IsOpen)
                {
                    // Looked up again at each open, so a card plugged in later is found.
                    devPortName = DevManager.GetPortName(devConfigID);
                    if (devPortName == "")
                        return false;
                    serialPort.PortName = devPortName;
                    serialPort.Open();
                }
                int recBytes = serialPort.BytesToRead; //读取串口缓存中的数据，并计算数量
                // A low nibble of 0 in byte 2 means stale input is cleared before writing, so it
                // cannot be taken as this reply.
                if ((data[2] & 0x0F) == 0) //清除缓存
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
                    // The first four bytes are a local header (length and mode flags) and are not
                    // sent; only data[4..] goes to the card.
                    for (int i = 4; i < data.Length; i++)
                    {
                        al.Add(data[i]);
                    }
                    byte[] src_buffer = (byte[])al.ToArray(typeof(byte));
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
            catch { }
            return false;
        }

        /// <summary>
        /// Polls the port for the reply of CurrMessage until the deadline (Mono never raises
        /// DataReceived) and returns exactly the expected length, or null when it is not complete
        /// in time.
        /// </summary>
        private byte[] SerialRead(DateTime deadline)
        {
            bool haveLen = false; // 有数据长度标识
            List<byte> rec_buff = new List<byte>(); //存放收到的数据
            // Expected reply length comes from the first two header bytes of the message being
            // served.
            int payload_len = bytesToInt(CurrMessage.Data, 0);
            // A low nibble of 1 means the card reports a fixed length, so the reader waits until
            // that many bytes are buffered and reads them in one go.
            if (((CurrMessage.Data[2] & 0x0F) == 1)) //配置为上报数据长度
            {
                haveLen = true;
            }
            while (DateTime.Now < deadline)
            {
                int rec_len = serialPort.BytesToRead;
                if (rec_len <= 0 || (haveLen && rec_len < payload_len)) //串口中的数据为空或长度不足
                {
                    Thread.Sleep(5);
                    continue;
                }
                // Without a length flag the card ends a packet by falling idle, so the buffer is
                // read repeatedly until enough has come (不带数据长度，推荐使用长度).
                byte[] data_buff = new byte[haveLen ? payload_len : rec_len];
                int read_len = serialPort.Read(data_buff, 0, data_buff.Length);
                rec_buff.AddRange(data_buff.Take(read_len));
                if (rec_buff.Count >= payload_len)
                {
                    //丢弃多余数据
                    return rec_buff.Take(payload_len).ToArray();
                }
            }
            return null;
        }


        /// <summary>
        /// Wakes the send loop only when it is parked; if it is busy it picks up the message on its
        /// next pass.
        /// </summary>
        public void AddMsgToSerialQueue(TCPMessage message)
        {
            SendQueue.Enqueue(message);
            if (isLock)
                sendArt.Set();
        }


        /// <summary>
        /// Does nothing when art is null, meaning no message is waiting; the lock keeps the reply
        /// callback and the signal together so they cannot interleave with another.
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

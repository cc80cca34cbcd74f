using eboxcore.util;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace eboxsocket.tcp
{
    /// <summary>
    /// The link to the E-Box server. One background thread connects, reads frames in the layout
    /// TCPMessage.ToBytes writes and hands each to ReceiveAction. A lost link raises
    /// DisconnectEvent and is retried every second; the next connection raises
    /// ReconnectEvent.
    /// </summary>
    public class TCPClient
    {
        /// <summary>
        /// 帧头：8 session, 19 uuid, 1 type, 4 from, 4 to, 2 api, 4 length（网络字节序）
        /// </summary>
        private const int UUID_LENGTH = 19;
        private const int HEAD_LENGTH = 8 + UUID_LENGTH + 1 + 4 + 4 + 2 + 4;

        public string Ip { get; }
        public int Port { get; }
        private const int ReconnectInterval = 1000;

        public event DisconnectHandler DisconnectEvent;
        public event ReConnectHandler ReconnectEvent;
        public event SendHandler SendEvent;

        /// <summary>
        /// Called on the reading thread for every frame received.
        /// </summary>
        public Action<TCPMessage> ReceiveAction;

        private Socket socket;
        private readonly object sendLock = new object();

        public TCPClient(string ip, int port)
        {
            Ip = ip;
            Port = port;
        }

        public bool Connected => socket != null;

        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = "TCPClient" }.Start();
        }

        private void Run()
        {
            // down: DisconnectEvent was raised and no connection has been made since.
            bool down = false;
            while (true)
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    s.Connect(new IPEndPoint(IPAddress.Parse(Ip), Port));
                }
                catch (Exception ex)
                {
                    s.Close();
                    if (!down)
                    {
                        LogUtil.Error(this, "无法连接到服务器 " + Ip + ":" + Port + "，" + ex.Message);
                        down = true;
                        Raise(() => DisconnectEvent?.Invoke());
                    }
                    Thread.Sleep(ReconnectInterval);
                    continue;
                }
                lock (sendLock) socket = s;
                if (down) Raise(() => ReconnectEvent?.Invoke());
                down = false;
                try
                {
                    NetworkStream stream = new NetworkStream(s);
                    while (true)
                    {
                        TCPMessage message = Read(stream);
                        Raise(() => ReceiveAction?.Invoke(message));
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Debug(this, ex.Message);
                }
                lock (sendLock) socket = null;
                s.Close();
                down = true;
                Raise(() => DisconnectEvent?.Invoke());
                Thread.Sleep(ReconnectInterval);
            }
        }

        /// <summary>
        /// Writes the frame; false when there is no link or the write fails (a pending request
        /// then ends by its timeout).
        /// </summary>
        public bool Send(TCPMessage message)
        {
            try
            {
                byte[] bytes = message.ToBytes();
                lock (sendLock)
                {
                    if (socket == null) return false;
                    socket.Send(bytes);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(this, ex.Message);
                return false;
            }
            Raise(() => SendEvent?.Invoke(message));
            return true;
        }

        /// <summary>
        /// Reads one frame; throws at the end of the stream.
        /// </summary>
        private static TCPMessage Read(Stream stream)
        {
            byte[] head = ReadFully(stream, HEAD_LENGTH);
            long sessionId = IPAddress.NetworkToHostOrder(BitConverter.ToInt64(head, 0));
            string uuid = Encoding.UTF8.GetString(head, 8, UUID_LENGTH);
            byte type = head[8 + UUID_LENGTH];
            int from = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 28));
            int to = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 32));
            short api = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(head, 36));
            int length = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(head, 38));
            return new TCPMessage(sessionId, uuid, type, from, to, api, length, ReadFully(stream, length));
        }

        private static byte[] ReadFully(Stream stream, int length)
        {
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(buffer, read, length - read);
                if (n <= 0) throw new EndOfStreamException("服务器断开连接");
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// A throwing handler is logged and keeps the link.
        /// </summary>
        private void Raise(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                LogUtil.Error(this, ex.Message);
            }
        }
    }
}

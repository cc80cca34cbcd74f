/*
 * Exchanges framed messages with a TCP peer on 127.0.0.1. Connect opens the socket and starts
 * Receive on a task. Receive reads a 9-byte header and then the body, and raises ReceiveEvent with
 * each CardTCPMessage. Send writes request bytes asynchronously and raises SendEvent from the
 * completion callback. A failure on either side closes and nulls the socket, and the next Send
 * connects again.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using eboxcore.model;
using System.Threading;
using System.Threading.Tasks;
using eboxcore.util;

namespace capturecard.tcp
{
    public class CardTCPClient
    {
        public string Ip { get; } = "127.0.0.1";
        public int Port { get; set; } = 7366;
        public Socket socket = null;
        Task RecevieTask;


        public event SendHandler SendEvent;
        public event ReceiveHandler ReceiveEvent;


        /// <summary>
        /// A null port keeps the default 7366.
        /// </summary>
        public CardTCPClient(int? port)
        {
            if (port != null)
                Port = port.Value;
        }
        /// <summary>
        /// 用于接收者连接
        /// </summary>
        public void Connect()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(new IPEndPoint(IPAddress.Parse(Ip), Port));
                // Receive works on the socket current at this moment.
                RecevieTask = Task.Factory.StartNew(Receive);
            }
            catch
            {
                // A failed connect is reported and swallowed, so the caller does not see an
                // exception; socket is left null so a later Send connects again.
                socket?.Close();
                socket = null;
                DM.PubMessage("无法连接到采集卡！", MessageState.Warn);
            }
        }
        public void Send(CardTCPMessage message)
        {
            try
            {
                // If this Connect fails, socket stays null and the next line throws. The catch
                // then disposes and calls Connect once more without sending message again.
                if (socket == null) Connect();
                // The byte count is 9 + 2 + data length, e.g. 20 data bytes send 31 bytes.
                if (socket.Connected)
                    socket.BeginSend(message.ToRequestBytes(), 0, 9 + 2 + message.Data.Length, SocketFlags.None, (ar) =>
                   {
                       SendEvent?.Invoke(message);
                   }, socket);
            }
            catch (Exception)
            {
                Dispose();
                Connect();
            }
        }
        public void Dispose()
        {
            try
            {
                socket?.Close();
            }
            catch { }
            finally
            {
                socket = null;
            }
        }
        private void Receive()
        {
            int receiveType = 0;
            int receiveLen = 0;
            byte receiveMode = 0;
            int messagehead = 0;
            byte[] messbody = null;
            int readhadsize = 0;
            // Captured so that a reconnect replacing the field does not change the socket this
            // loop reads.
            Socket sock = socket;
            while (true)
            {
                try
                {
                    if (receiveType == 0)
                    {
                        byte[] responseBuffer = new byte[9];
                        // Waits until the full header is buffered, so a header is never read in
                        // pieces.
                        if (sock.Available < responseBuffer.Length)
                        {
                            // Readable with nothing available means the peer closed the
                            // connection; the throw ends the loop through the catch.
                            if (sock.Poll(0, SelectMode.SelectRead) && sock.Available == 0)
                                throw new SocketException((int)SocketError.ConnectionReset);
                            Thread.Sleep(10);
                            continue;
                        }
                        sock.Receive(responseBuffer, responseBuffer.Length, SocketFlags.None);
                        var buffArray = responseBuffer.Skip(0).Take(4).ToArray();

                        receiveMode = responseBuffer[4];
                        var buffArray2 = responseBuffer.Skip(5).Take(4).ToArray();
                        // Header fields are big-endian, so they are reversed on little-endian
                        // hosts: bytes 00 00 00 10 give length 16.
                        if (BitConverter.IsLittleEndian)
                        {
                            Array.Reverse(buffArray);
                            Array.Reverse(buffArray2);
                        }
                        receiveLen = BitConverter.ToInt32(buffArray, 0);
                        messagehead = BitConverter.ToInt32(buffArray2, 0);
                        receiveType = 1;
                        messbody = null;

                    }
                    else
                    {
                        // A length of 0 gives an empty body, and the message is raised at once.
                        if (messbody == null)
                            messbody = new byte[receiveLen];

                        int len = sock.Available;
                        if (len > 0)
                        {

                            // Reads no more than the body still needs, so bytes of the next
                            // message stay in the socket for the header step.
                            if (len + readhadsize > receiveLen)
                                len = receiveLen - readhadsize;

                            byte[] dataBuffer = new byte[len];
                            sock.Receive(dataBuffer);
                            Array.Copy(dataBuffer, 0, messbody, readhadsize, len);
                            readhadsize += len;
                        }
                        if (readhadsize == receiveLen)
                        {
                            CardTCPMessage msg = new CardTCPMessage(receiveMode, messagehead, messbody);
                            try
                            {
                                // Subscriber exceptions are swallowed so one bad handler does not
                                // end the receive loop.
                                ReceiveEvent?.Invoke(msg);
                            }
                            catch { }

                            receiveType = 0;
                            readhadsize = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Debug(this, ex.Message);
                    if (sock != null)
                        sock.Close();
                    // Clears the field only if it still holds this socket, so a newer connection
                    // made meanwhile is kept.
                    Interlocked.CompareExchange(ref socket, null, sock);
                    return;
                }
            }
        }
    }
}

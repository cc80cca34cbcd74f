/*
 * Runs the same queued request and reply scheme as CardTCPContext on its own client bound to port
 * 7367, with separate static queue, slot and events, so the two contexts run independently.
 * Replies reach ResponseToBox through HandlerMessage, and card requests go to RequestCardAction.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace capturecard.tcp
{
    /// <summary>
    /// 采集卡上下文 - 回复采集卡请求
    /// </summary>
    public class CardTCPContext2
    {
        static CardTCPContext2 context;
        CardTCPClient tcpClient;
        static AutoResetEvent art;
        static CardTCPMessage request;

        public CardTCPClient TCPClient => tcpClient;
        public Action<byte[]> RequestCardAction;

        bool isLock = true;

        static AutoResetEvent sendArt = new AutoResetEvent(false);
        static ConcurrentQueue<CardTCPMessage> SendQueue = new ConcurrentQueue<CardTCPMessage>();
        public bool Disposed = false;


        CardTCPContext2()
        {
            Init();
        }

        public static CardTCPContext2 Instance
        {
            get
            {
                if (context == null)
                    context = new CardTCPContext2();
                return context;
            }
        }

        public void AddMessage(CardTCPMessage req)
        {
            if (req.IsRequestFromBox())
            {
                SendQueue.Enqueue(req);
                if (isLock)
                    sendArt.Set();
            }
            else
            {
                tcpClient.Send(req);
            }
        }

        public void HandlerMessage(CardTCPMessage resp)
        {
            try
            {
                if (resp.IsRequestToCard())
                {
                    RequestCard(resp);
                }
                else if (resp.IsResponseToBox())
                {
                    ResponseToBox(resp);
                }
            }
            catch { }
        }
        void Init()
        {
            // 7367 keeps this client apart from CardTCPContext's default 7366.
            tcpClient = new CardTCPClient(7367);
            tcpClient.ReceiveEvent += HandlerMessage;

            Task.Factory.StartNew(() =>
            {
                while (true)
                {

                    try
                    {
                        if (SendQueue.IsEmpty)
                        {
                            // Tells AddMessage to set the event only while the task is idle.
                            isLock = true;
                            sendArt.WaitOne();
                            isLock = false;

                        }
                        CardTCPMessage item = null;
                        SendQueue.TryDequeue(out item);
                        // Stored before sending so ResponseToBox can reach the callback of the
                        // message in flight; it is not cleared after a reply.
                        request = item;
                        if (!Disposed)
                        {
                            tcpClient.Send(item);
                            art = new AutoResetEvent(false);
                            // Timeout is in seconds, e.g. 3 gives a 3 s wait; ResponseToBox ends
                            // it early by setting art.
                            if (!art.WaitOne(TimeSpan.FromSeconds(item.Timeout)))
                            {
                                //超时
                                request?.Response?.Invoke(null);
                                art.Set();
                            }

                        }




                    }
                    catch
                    {

                    }
                }
            });
        }

        public void RequestCard(CardTCPMessage resp)
        {
            if (resp != null)
                RequestCardAction?.Invoke(resp.Data);
        }

        public void ResponseToBox(CardTCPMessage resp)
        {
            // Passes the reply to the in-flight request's callback and releases the sender's wait.
            request?.Response?.Invoke(resp);
            art.Set();
        }
        public void DisposeSocket()
        {
            // Only the field is cleared; the next Send connects anew.
            tcpClient.socket = null;
            Disposed = true;
        }
        public void ActiveSocket(int port)
        {
            Disposed = false;
        }
    }

}

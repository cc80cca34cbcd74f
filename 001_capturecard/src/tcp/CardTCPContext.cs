/*
 * Sends requests from the box to the TCP peer on the default port one at a time. AddMessage queues
 * them, and a background task sends each and waits up to its Timeout for the reply. Incoming
 * messages arrive at HandlerMessage through the client's ReceiveEvent, which routes card requests
 * to RequestCardAction and replies to ResponseToBox. The static request slot is claimed atomically
 * by either the reply or the timeout, so each request's Response runs at most once, with null on
 * timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace capturecard.tcp
{
    /// <summary>
    /// 采集卡上下文
    /// </summary>
    public class CardTCPContext
    {
        static CardTCPContext context;
        CardTCPClient tcpClient;
        static AutoResetEvent art;
        static CardTCPMessage request;

        public CardTCPClient TCPClient => tcpClient;
        public Action<byte[]> RequestCardAction;

        bool isLock = true;

        static AutoResetEvent sendArt = new AutoResetEvent(false);
        static ConcurrentQueue<CardTCPMessage> SendQueue = new ConcurrentQueue<CardTCPMessage>();

        public bool Disposed = false;


        CardTCPContext()
        {
            Init();
        }

        public static CardTCPContext Instance
        {
            get
            {
                if (context == null)
                    context = new CardTCPContext();
                return context;
            }
        }
        
        /// <summary>
        /// Anything not a request from the box skips the queue and is sent at once on the caller's
        /// thread.
        /// </summary>
        public void AddMessage(CardTCPMessage req)
        {
            if (req.IsRequestFromBox())
            {
                SendQueue.Enqueue(req);
                // isLock is true only while the task is idle or about to wait, so the event is set
                // only then.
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
            tcpClient = new CardTCPClient(null);
            tcpClient.ReceiveEvent += HandlerMessage;

            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    
                    try
                    {
                        if (SendQueue.IsEmpty)
                        {
                            // isLock is set before the queue is checked a second time, with the
                            // barrier between. A message enqueued after the first check is then
                            // either seen by the recheck or signals the event, so the task does
                            // not sleep with work queued.
                            isLock = true;
                            Thread.MemoryBarrier();
                            if (SendQueue.IsEmpty) sendArt.WaitOne();
                            isLock = false;

                        }
                        CardTCPMessage item = null;
                        SendQueue.TryDequeue(out item);
                        // Kept statically so the reply handler knows which request's callback to
                        // invoke.
                        // A new event per request stops a late reply from releasing a later
                        // request.
                        art = new AutoResetEvent(false);
                        request = item;
                        // While Disposed, the dequeued item is dropped unsent and no reply wait
                        // takes place.
                        if (!Disposed)
                        {
                            tcpClient.Send(item);
                            // Timeout is in seconds; a Timeout of 5 holds later requests back for
                            // up to 5 s when no reply comes.
                            if (!art.WaitOne(TimeSpan.FromSeconds(item.Timeout)))
                            {
                                //超时
                                Interlocked.Exchange(ref request, null)?.Response?.Invoke(null);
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
            {
                RequestCardAction?.Invoke(resp.Data);
        
            }
        }

        public void ResponseToBox(CardTCPMessage resp)
        {
            // Only one of this reply and the timeout path gets the request; a reply with no
            // request pending is ignored.
            var pending = Interlocked.Exchange(ref request, null);
            if (pending == null)
                return;
            pending.Response?.Invoke(resp);
            art.Set();  
        }
        public void DisposeSocket()
        {
            // Clears the field without closing the socket; the next Send opens a new connection.
            tcpClient.socket = null;
            Disposed = true;
        }
        public void ActiveSocket(int port)
        {
            Disposed = false;
        }
    }

}

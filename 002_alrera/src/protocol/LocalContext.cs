/*
 * Runs the local request pipeline. AddMessage stamps a message and puts it on a bounded queue, and
 * the first such call starts three background loops. One loop records requests that expect a reply
 * in a pending pool, then passes each message to the request-handler method whose TCPAPIAttribute
 * code matches message.Api. Response completes a pooled request through its callback, and a second
 * loop sweeps the pool every 200 ms and fails expired requests with a null reply. The third loop
 * drains a separate instrument queue filled by AddMsgToInstrumentMsgQueue, talks to the instrument
 * according to MsgWRType, and sends each result either back as a reply or to a display event.
 */
using eboxcore.model;
using eboxcore.util;
using eboxinstrument;
using eboxsocket.tcp;
using eboxusb;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using capturecard.serial;

namespace alrera.protocol
{
    public class LocalContext
    {
        /// <summary>
        /// The message the instrument loop is working on; static, so one value is shared by every
        /// LocalContext instance.
        /// </summary>
        private static TCPMessage CurrMessage = null;
        private static AutoResetEvent art = null;

        private Thread? sendThread;
        private object? ApiHandlerObj;
        private object? ApiRequestHandlerObj;
        /// <summary>
        /// Tables from API code to handler method, filled by reflection in Start; the dispatch loop
        /// looks codes up in ApiRequestMapping.
        /// </summary>
        private Dictionary<short, MethodInfo> ApiMapping = new Dictionary<short, MethodInfo>();
        private Dictionary<short, MethodInfo> ApiRequestMapping = new Dictionary<short, MethodInfo>();

        /// <summary>
        /// USB控制器
        /// </summary>
        public USBContext UsbContext { get; private set; }

        /// <summary>
        /// 仪器控制接口
        /// </summary>
        public CardSerialContext SerialComContext { get; private set; }

        /// <summary>
        /// Wakes the instrument loop when it waits on an empty queue; an AutoResetEvent keeps a Set
        /// made before WaitOne, so a wake-up that arrives ahead of the wait is not lost.
        /// </summary>
        private static AutoResetEvent sendArt = new AutoResetEvent(false);

        /// <summary>
        /// Instrument work queue, filled by AddMsgToInstrumentMsgQueue and drained by a single send
        /// loop, so instrument commands run one at a time in arrival order.
        /// </summary>
        private static ConcurrentQueue<TCPMessage> InstrumentMsgQueue = new ConcurrentQueue<TCPMessage>();
        /// <summary>
        /// Incoming requests, bounded at 100: once 100 messages wait for the dispatch loop,
        /// AddMessage blocks its caller.
        /// </summary>
        private static BlockingCollection<TCPMessage> NatureQueue = new BlockingCollection<TCPMessage>(100);

        /// <summary>
        /// True while the send loop is waiting or about to wait, and AddMsgToInstrumentMsgQueue
        /// signals sendArt only when it is set. It starts true so the first enqueue signals; the
        /// event then stays set until the loop waits.
        /// </summary>
        private bool isLock = true;
        /// <summary>
        /// Requests awaiting a reply, keyed by Uuid; an entry leaves either through Response or
        /// through the timeout sweep.
        /// </summary>
        private static readonly ConcurrentDictionary<string, TCPMessage> ReqPool = new ConcurrentDictionary<string, TCPMessage>();

        public LocalContext(USBContext usbCtx, 
            CardSerialContext serialCtx,
            object? apiObj, 
            object? apiReqObj)
        {
            this.UsbContext = usbCtx;
            this.SerialComContext = serialCtx;
            this.ApiHandlerObj = apiObj;
            this.ApiRequestHandlerObj = apiReqObj;
            // Gives the handler a back reference so its queueing handlers can call
            // AddMsgToInstrumentMsgQueue; without it those handlers find LocalContext null.
            if (ApiRequestHandlerObj != null && ApiRequestHandlerObj is LocalRequestHandler)
            {
                ((LocalRequestHandler) ApiRequestHandlerObj).LocalContext = this;
            }
        }

        private bool isStart = false;

        public void AddMessage(TCPMessage message)
        {
           
            if (message == null) return;
            // Lazy start: the first message builds the handler tables and launches the background
            // loops.
            if(!isStart) Start();
            // SendTime is the base for the timeout sweep; handlers that queue instrument work
            // later overwrite it with InstrumentCovert's timestamp.
            message.SendTime = DateUtil.ConvertDateTimeToLong(DateTime.Now);
            NatureQueue.Add(message);
        }

        /// <summary>
        /// Matches the reply to a pooled request by Uuid, removes the entry and hands the reply to
        /// its Response callback. A reply with no pooled entry is dropped, for example when the
        /// request already timed out or was never pooled.
        /// </summary>
        public void Response(TCPMessage message)
        {
            // The timeout sweep takes the same lock, so a request gets either this reply or the
            // sweep's null callback, not both.
            lock(ReqPool)
            {
                if(ReqPool.ContainsKey(message.Uuid))
                {
                    try
                    {
                        TCPMessage msg;
                        if (ReqPool.TryRemove(message.Uuid, out msg))
                            msg.Response?.Invoke(message);
                    } catch (Exception ex)
                    {
                        // An exception thrown by the caller's callback is logged and not rethrown.
                        LogUtil.Error(this, ex.Message);
                    }
                }
            }
        }

        private void Start()
        {
            isStart = true;
            if(ApiHandlerObj!=null)
            {
                // GetMethods() returns public methods only, and each method's first
                // TCPAPIAttribute gives its code; two methods with the same code make
                // Dictionary.Add throw here.
                MethodInfo[] methodInfos = ApiHandlerObj.GetType().GetMethods();
                foreach(MethodInfo methodInfo in methodInfos)
                {
                    object[] attributes = methodInfo.GetCustomAttributes(false);
                    foreach (object obj in attributes)
                    {
                        if (obj is TCPAPIAttribute)
                        {
                            this.ApiMapping.Add((obj as TCPAPIAttribute)!.Value, methodInfo);
                            break;
                        }
                    }
                }
            }

            if (ApiRequestHandlerObj != null)
            {
                MethodInfo[] methodInfos = ApiRequestHandlerObj.GetType().GetMethods();
                foreach (MethodInfo methodInfo in methodInfos)
                {
                    object[] attributes = methodInfo.GetCustomAttributes(false);
                    foreach (object obj in attributes)
                    {
                        if (obj is TCPAPIAttribute)
                        {
                            this.ApiRequestMapping.Add((obj as TCPAPIAttribute)!.Value, methodInfo);
                            break;
                        }
                    }
                }
            }

            // Dispatch loop; Take blocks until a message arrives.
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    TCPMessage message = NatureQueue.Take();
                    if (message != null)
                    {
                        // A message whose Type has bit 0 clear is pooled before its handler runs,
                        // so a reply produced inside the handler finds the entry. For example,
                        // Type 2 is pooled and Type 3 is not.
                        if ((message.Type & 0x01) == 0) ReqPool.TryAdd(message.Uuid, message);
                        if (ApiRequestMapping.ContainsKey(message.Api))
                        {
                            try
                            {
                                // The handler runs on this loop's thread, so a slow handler delays
                                // every later request; an exception it throws is logged and the
                                // loop goes on.
                                ApiRequestMapping[message.Api].Invoke(ApiRequestHandlerObj, new object[] { message });
                            }
                            catch (Exception ex)
                            {
                                LogUtil.Error(this, ex.Message);
                            }
                        }
                        else
                        {
                            LogUtil.Error(this, "请求的API不存在！");
                        }
                    }
                    message = null;
                }
            });

            // Timeout sweep, repeated every 200 ms.
            Task.Factory.StartNew(() =>
            {
                TCPMessage tempMessage = null;
                while (true)
                {
                    foreach (string item in ReqPool.Keys)
                    {
                        tempMessage = null;
                        ReqPool.TryGetValue(item, out tempMessage);
                        if (tempMessage != null) 
                        {
                            // Time left equals the deadline minus now, with Timeout multiplied by
                            // 1000. For example, SendTime 10000 and Timeout 5 give a deadline of
                            // 15000; at now 15200 the result is -200, so the request expires.
                            long sendTag = (tempMessage.SendTime + tempMessage.Timeout * 1000L) - DateUtil.ConvertDateTimeToLong(DateTime.Now);
                            if (sendTag < 0)
                            {
                                tempMessage.IsTimeout = true;
                                try
                                {
                                    lock (ReqPool)
                                    {
                                        // Checked again under the lock because Response may have
                                        // removed the entry since the read above.
                                        if (ReqPool.ContainsKey(tempMessage.Uuid))
                                        {
                                            ReqPool.TryRemove(tempMessage.Uuid, out var msg);
                                            // A null reply tells the callback that the request
                                            // timed out; IsTimeout has also been set on the
                                            // request.
                                            tempMessage.Response?.Invoke(null);
                                            DM.PubMessage(tempMessage.Api + ",请求超时！", MessageState.ERROR);                                         
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogUtil.Error(this, ex.Message);
                                }
                            }
                        }
                    }
                    Thread.Sleep(200);
                }
                
            });
            //队列处理
            Task.Factory.StartNew(() =>
            {
                // Instrument send loop.
                sendThread = Thread.CurrentThread;
                while (true)
                {
                    try
                    {
                        // The loop checks the queue, publishes isLock, places a barrier and checks
                        // again. An enqueue made during the first check is then either found by
                        // the second check or sees isLock and sets sendArt, so the loop does not
                        // sleep past it.
                        if (InstrumentMsgQueue.IsEmpty)
                        {
                            isLock = true;
                            Thread.MemoryBarrier();
                            if (InstrumentMsgQueue.IsEmpty) sendArt.WaitOne();
                            isLock = false;
                        }
                        TCPMessage message = null;
                        InstrumentMsgQueue.TryDequeue(out message);
                        //如刷新中，且即将发送的信息也是刷新，则排队暂不发送
                        //发送消息分两种状态，一种是组合查询，一种是单个查询
                        if (!DM.IsPauseRefresh && message.MsgIsAutoCmd)
                        {
                            // Reached when IsPauseRefresh is false and the message is an
                            // auto-refresh poll. The dequeued message is not put back, so the poll
                            // is discarded; types 1–4 set IsPauseRefresh to true once their reply
                            // is sent, and polls pass again after that.
                            continue;
                        }
                        Console.WriteLine(InstrumentMsgQueue.Count);

                        art = null;
                        if (message != null)
                        {
                            CurrMessage = message;
                            //仪器发送超时，则取消发送
                            long sendTag = InstrumentCovert.GetTimestamp()-CurrMessage.SendTime;
                            // Stale check: with Timeout 3 the limit is 3000 timestamp units, so a
                            // message enqueued 3500 units ago is skipped without being sent. The
                            // timeout sweep then ends any pooled request for it.
                            if (sendTag > CurrMessage.Timeout * 1000)
                            {
                                continue;
                            }
                            ///分不同类型返回，如写入数据没有返回值
                            ///普通读取发送，且读取一次即返回，
                            if (CurrMessage.MsgWRType == 1)
                            {
                                // Types 1–4 answer the caller through MessageContext.Response and
                                // set IsPauseRefresh to true, which lets auto-refresh polls
                                // through again.
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.SendCmd(CurrMessage.Data));
                                MessageContext.Instance.Response(returnMessage);
                                DM.IsPauseRefresh = true;
                            }
                            else if (CurrMessage.MsgWRType == 2)
                            {
                                //读取数据。发送数据，更多数据读取，停止刷新
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.SendCmdAndMoreRead(CurrMessage.Data));
                                MessageContext.Instance.Response(returnMessage);
                                DM.IsPauseRefresh = true;
                            }
                            else if (CurrMessage.MsgWRType == 3)
                            {
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.GetComMeasAndImageResult(CurrMessage.Data));
                                MessageContext.Instance.Response(returnMessage);
                                DM.IsPauseRefresh = true;
                            }
                            else if (CurrMessage.MsgWRType == 4)
                            {
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.SendAndReadImage(CurrMessage.Data));
                                MessageContext.Instance.Response(returnMessage);
                                DM.IsPauseRefresh = true;
                            }
                            else if (CurrMessage.MsgWRType == 5)
                            {
                                //示波界面直接采用队列读取，然后直接返回
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.AutoReadWaveData(CurrMessage.Data));
                                // Types 5–8 pass their result to a display event instead of
                                // replying and leave IsPauseRefresh unchanged.
                                DM.ReceiveDSWaveDataEvent(returnMessage);
                            }
                            else if (CurrMessage.MsgWRType == 6)
                            {
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.AutoReadImageData(CurrMessage.Data));
                                DM.ReceiveDSImageDataEvent(returnMessage);
                            }
                            else if (CurrMessage.MsgWRType == 8)
                            {
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.AutoReadWaveData(CurrMessage.Data));
                                DM.ReceiveDGParaDataEvent(returnMessage);
                            }
                            else if (CurrMessage.MsgWRType == 7)
                            {
                                TCPMessage returnMessage = CurrMessage.ParseResponse(InstrumentContext.Instance.AutoReadImageData(CurrMessage.Data));
                                DM.ReceiveDGImageDataEvent(returnMessage);
                            }
                            //搜索兼容问题
                            else if (CurrMessage.DataToString.Equals("InstrumentSearch"))
                            {
                                // Reached only when MsgWRType is none of 1–8 and the payload text
                                // is "InstrumentSearch"; newlines are removed from the search
                                // result before it is sent back.
                                string addresses = InstrumentContext.Instance.Search().Replace("\n", "");
                                TCPMessage returnMessage = CurrMessage.ParseResponse(addresses);
                                MessageContext.Instance.Response(returnMessage);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        
                    }
                }
            });
        }
        /// <summary>
        /// Stamps SendTime with InstrumentCovert's clock, which both the stale check and the
        /// timeout sweep then read. It then enqueues the message and signals the loop only while
        /// the loop is parked.
        /// </summary>
        public void AddMsgToInstrumentMsgQueue(TCPMessage message)
        {
            //加入指令超时，自动取消检察
            message.SendTime = InstrumentCovert.GetTimestamp();
            InstrumentMsgQueue.Enqueue(message);
            if(isLock) sendArt.Set();
        }
    }
}

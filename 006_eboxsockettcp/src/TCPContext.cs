using eboxcore.model;
using eboxcore.util;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace eboxsocket.tcp
{
    /// <summary>
    /// ONLINE message routing: messages go to the server ([Online] serverIp/serverPort of
    /// config.ini) through TCPClient. Replies are matched to their request by Uuid and answer
    /// the request's Response, or null once its Timeout (s) has passed. Requests from the server
    /// go to the TCPApiHandler method whose TCPAPIAttribute carries their Api.
    /// </summary>
    public class TCPContext
    {
        private readonly int userId;
        private readonly TCPApiHandler apiHandler;
        private readonly Dictionary<short, MethodInfo> ApiMapping = new Dictionary<short, MethodInfo>();

        /// <summary>
        /// Keyed by Uuid. Response and the timeout scan both remove an entry under lock(ReqPool),
        /// so a Response callback runs once: with the reply, or with null on timeout.
        /// </summary>
        private readonly ConcurrentDictionary<string, TCPMessage> ReqPool = new ConcurrentDictionary<string, TCPMessage>();

        public TCPClient TCPClient { get; }

        public TCPContext(int userId, TCPApiHandler apiHandler)
        {
            this.userId = userId;
            this.apiHandler = apiHandler;
            if (apiHandler != null)
            {
                foreach (MethodInfo methodInfo in apiHandler.GetType().GetMethods())
                {
                    foreach (object obj in methodInfo.GetCustomAttributes(false))
                    {
                        if (obj is TCPAPIAttribute)
                        {
                            ApiMapping.Add((obj as TCPAPIAttribute).Value, methodInfo);
                            break;
                        }
                    }
                }
            }
            TCPClient = new TCPClient(ConfigUtil.GetValue("Online", "serverIp"),
                Convert.ToInt32(ConfigUtil.GetValue("Online", "serverPort")));
            TCPClient.ReceiveAction = Receive;
            TCPClient.Start();
            Task.Factory.StartNew(ScanTimeout, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// A null message is ignored. The session id carries the user; a message whose Type bit 0
        /// is clear waits in ReqPool for its reply.
        /// </summary>
        public void AddMessage(TCPMessage message)
        {
            if (message == null) return;
            message.SessionId = userId;
            message.SendTime = DateUtil.ConvertDateTimeToLong(DateTime.Now);
            if ((message.Type & 0x01) == 0) ReqPool.TryAdd(message.Uuid, message);
            TCPClient.Send(message);
        }

        /// <summary>
        /// Replies with an unknown Uuid (late or unasked) are ignored.
        /// </summary>
        public void Response(TCPMessage message)
        {
            lock (ReqPool)
            {
                try
                {
                    if (ReqPool.TryRemove(message.Uuid, out TCPMessage msg))
                        msg.Response?.Invoke(message);
                }
                catch (Exception ex)
                {
                    LogUtil.Error(this, ex.Message);
                }
            }
        }

        private void Receive(TCPMessage message)
        {
            if (!message.IsRequest())
            {
                Response(message);
                return;
            }
            // Each server request runs on its own task: a handler that waits (a dialog) holds
            // neither the replies nor a later request.
            if (ApiMapping.TryGetValue(message.Api, out MethodInfo method))
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        method.Invoke(apiHandler, new object[] { message });
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error(this, ex.Message);
                    }
                });
            else
                LogUtil.Error(this, "请求的API不存在！" + message.Api);
        }

        /// <summary>
        /// Every 200 ms: a request past SendTime + Timeout * 1000 gets Response(null).
        /// </summary>
        private void ScanTimeout()
        {
            while (true)
            {
                long now = DateUtil.ConvertDateTimeToLong(DateTime.Now);
                foreach (TCPMessage message in ReqPool.Values)
                {
                    if (message.SendTime + message.Timeout * 1000L - now >= 0) continue;
                    message.IsTimeout = true;
                    try
                    {
                        lock (ReqPool)
                        {
                            if (ReqPool.TryRemove(message.Uuid, out _))
                            {
                                message.Response?.Invoke(null);
                                DM.PubMessage(message.Api + ",请求超时！", MessageState.ERROR);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error(this, ex.Message);
                    }
                }
                Thread.Sleep(200);
            }
        }
    }
}

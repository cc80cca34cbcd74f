using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Drawing;
using eboxcore.model;
using System.Collections.Generic;

namespace eboxcore.httpserver
{
    /// <summary>
    /// Http服务
    /// </summary>
    public class HttpServer
    {
        public static readonly string CRLF = "\r\n";

        private static string _IP;
        private static int _Port;
        private static Thread _Thread;
        private static Socket _Listener;
        private static object o = new object();
        public Bitmap retBitmap;
        public readonly static byte[] BYTES_CRLF;

        private static HttpServer instrance;
        public static HttpServer Instrance
        {
            get
            {
                lock (o)
                {
                    if (instrance == null) instrance = new HttpServer();
                }
                return instrance;
            }
            set
            {
                instrance = value;
            }

        }

        public bool TraceInConsole = false;
        public int retTypeCode = 0;
        public string retValue = "";

        /// <summary>
        /// 建立连接队列
        /// </summary>
        private Queue<Socket> ListQueue = new Queue<Socket>();

        private HttpServer()
        {
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        public void Start(string ip, int port)
        {
            _IP = ip;
            _Port = port;

            // net socket连接
            _Listener = new Socket(AddressFamily.InterNetwork,SocketType.Stream, ProtocolType.Tcp);
            _Listener.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.ReuseAddress,true);
            IPAddress locaIP = IPAddress.Parse(ip);
            IPEndPoint endPoint = new IPEndPoint(locaIP, port);
            _Listener.Bind(endPoint);
            _Listener.Listen(int.MaxValue);

            // 监听建立连接
            _Thread = new Thread(ThreadHandler);
            _Thread.IsBackground = true;
            _Thread.Start();
            Thread thread = new Thread(threadStart);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Stop()
        {
            try
            {
                if (_Listener != null)
                {
                    _Listener.Close();
                    _Listener = null;
                }
                if (_Thread != null)
                {
                    _Thread.Abort();
                    _Thread = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 线程控制
        /// </summary>
        private void ThreadHandler()
        {
            try
            {
                while (true)
                {
                    Socket client = _Listener.Accept();
                    ListQueue.Enqueue(client);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // Stop closed the listener: the accept loop ends
            }
        }

        /// <summary>
        /// 处理请求连接线程
        /// </summary>
        private void threadStart()
        {
            while (true)
            {
                if (ListQueue.Count > 0)
                {
                    try
                    {
                        ScanQueue();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// 处理连接队列
        /// </summary>
        private void ScanQueue()
        {
            while (ListQueue.Count > 0)
            {
                try
                {
                    Socket client = ListQueue.Dequeue();
                    HttpRequest request = new HttpRequest(this, client);
                    request.Start();
                }
                catch (Exception)
                {
                }
            }
        }


        #region 解析请求内容
        /// <summary>
        /// 读取Request请求行
        /// </summary>
        /// <param name="request"></param>
        /// <param name="line"></param>
        private void ReadRequestLine(HttpRequest request, string line)
        {
            string[] arr = line.Split(' ');

            request.Method = arr[0];
            if (arr.Length > 1) request.Url = Uri.UnescapeDataString(arr[1]);
            if (arr.Length > 2) request.Version = arr[2];
        }

        /// <summary>
        /// 读取Request头信息
        /// </summary>
        private void ReadHeader(HttpRequest request, string line)
        {
            if (line.IndexOf(":") > 0)
            {
                string[] arr = line.Split(':');
                request.Headers.Add(new RequestUri(arr[0]), arr[1]);
            }

        }

        /// <summary>
        /// 读取URL及Form的参数
        /// </summary>
        private void ReadParams(HttpRequest request)
        {
            int i;
            // URL参数
            if (request.Url != null)
            {
                i = request.Url.IndexOf('?');
                if (i >= 0)
                {
                    AddParams(request, request.Url.Substring(i + 1));
                }
            }

            if (request.Body != null)
            {
                // Form参数
                i = request.Body.IndexOf('&');
                if (i >= 0)
                {
                    AddParams(request, request.Body);
                }
            }
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        public void AddParams(HttpRequest request, string line)
        {
            int i;
            string[] arr = line.Split('&');
            foreach (string str in arr)
            {
                i = str.IndexOf('=');
                if (i > 0)
                {
                    request.Params.Add(str.Substring(0, i), str.Substring(i + 1));
                }
            }
        }
        #endregion

        #region 重载方法
        /// <summary>
        /// 读取请求内容
        /// </summary>
        public virtual void ReadRequest(HttpRequest request, string receive)
        {
            // 解析Header
            string[] lines = receive.Split(new string[] { CRLF }, StringSplitOptions.None);
            ReadRequestLine(request, lines[0]);
            StringBuilder content = new StringBuilder();
            // 是否存在header
            int headerEnd = lines.Length;
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line == "")
                {
                    headerEnd = i + 1;
                }
                else if (i < headerEnd && line.IndexOf(":") > 0)
                {
                    ReadHeader(request, line);
                }
                else if (i >= headerEnd)
                {
                    content.Append(line);
                    if (i < lines.Length - 1) content.Append(CRLF);
                }
            }
            request.Body = content.ToString();
            ReadParams(request);
        }

        /// <summary>
        /// 响应请求内容
        /// </summary>
        public virtual void GetResponse(HttpRequest request)
        {
            if (request.Url.Replace("/", "").Contains("getEBoxScreen"))
            {
                retTypeCode = 1;
                retBitmap = DM.ReceiveEBoxDataEvent?.Invoke();
            }
            else
            {
                retTypeCode = 2;
                retValue = "HTTP ERROR 404";
            }

        }

        /// <summary>
        /// 响应结束
        /// </summary>
        public virtual void ResponseFinished(HttpRequest request)
        {
        }

        #endregion
    }
}

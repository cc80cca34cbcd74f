using System;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using eboxcore.util;

namespace eboxcore.httpserver
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public class HttpRequest
    {
        private const int SIZE = 1024;        // 缓存区大小

        private HttpServer _Server;
        private Socket _Client;               // 请求客户端
        private Thread _Thread;

        public string Method;                              // 请求方法
        public string Url;                                 // 请求URL
        public string Version;                             // HTTP版本
        public IDictionary<RequestUri, string> Headers;   // 请求Header
        public string Body;                                // 请求内容
        public IDictionary<string, string> Params;        // 请求参数
        public List<DriveInfo> DriveList = new List<DriveInfo>();
        /// <summary>
        /// 构造方法
        /// </summary>
        public HttpRequest
        (
            HttpServer server,
            Socket listener
        )
        {
            _Server = server;
            _Client = listener;
            Headers = new Dictionary<RequestUri, string>();
            Params = new Dictionary<string, string>();
        }

        /// <summary>
        /// 启动Http请求
        /// </summary>
        public void Start()
        {
            _Thread = new Thread(ThreadHandler);
            _Thread.Start();
        }

        /// <summary>
        /// 关闭Http请求
        /// </summary>
        public void Close()
        {
            if (_Thread != null)
            {
                _Thread.Abort();
                _Thread = null;
            }

            CloseSocket();
        }

        private void CloseSocket()
        {
            if (_Client != null)
            {
                _Client.Shutdown(SocketShutdown.Both);
                _Client.Close();
                _Client = null;
            }
        }

        /// <summary>
        /// 接收Http请求
        /// </summary>
        public string Receive()
        {
            if (_Client == null) return null;

            List<string> list = new List<string>();
            try
            {
                byte[] buffer = new byte[SIZE];
                _Client.Poll(4000000, SelectMode.SelectRead);
                int size = _Client.Available;
                int readSize = 0;
                int total = 0;
                if (size > 0)
                {
                    do
                    {
                        readSize = _Client.Receive(buffer);
                        total += readSize;
                        if (readSize > 0)
                        {
                            list.Add(System.Text.Encoding.UTF8.GetString(buffer, 0, readSize));
                        }
                    }
                    while (readSize > 0 && total < size);
                }
            }
            catch(SocketException)
            {
                _Client.Shutdown(SocketShutdown.Both);
                _Client.Close();
                _Client = null;
            }
            return string.Join("", list);
        }

        /// <summary>
        /// 响应Http请求
        /// </summary>
        private int Send(byte[] bytes)
        {
            if (_Client == null) return 0;

            int position = 0;
            try
            {
                int count = 0;
                if (bytes.Length != 0)
                {
                    do
                    {
                        count = _Client.Send(bytes, position, bytes.Length - position, SocketFlags.None);
                        position += count;
                    }
                    while (position < bytes.Length);
                }
            }
            catch(SocketException)
            {
                _Client.Shutdown(SocketShutdown.Both);
                _Client.Close();
                _Client = null;
            }
            finally
            {
                if (_Client != null)
                {
                    _Client.Shutdown(SocketShutdown.Both);
                    _Client.Close();
                    _Client = null;
                }
            }
            return position;
        }

        public int Send(string response)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("HTTP/1.1 200 OK\r\n");
            sb.Append("Content-Type:application/json;charset=UTF-8\r\n");
            //获得CORS响应头        
            sb.Append("Access-Control-Allow-Origin:*\r\n");
            sb.Append("Access-Control-Allow-Methods:POST,GET\r\n");
            sb.Append("\r\n");
            sb.Append(response);
            
            if (_Client == null) return 0;

            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
            return Send(bytes);
        }

        public int Send(Bitmap bmp)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("HTTP/1.1 200 OK\r\n");
            sb.Append("Content-Type:application/x-jpg;charset=UTF-8\r\n");
            sb.Append("Content-Disposition:attachment;filename=" + Guid.NewGuid().ToString("N") + ".jpg\r\n" );
            //获得CORS响应头        
            sb.Append("Access-Control-Allow-Origin:*\r\n");
            sb.Append("Access-Control-Allow-Methods:POST,GET\r\n");
            sb.Append("\r\n");
            byte[] bHeader = Encoding.UTF8.GetBytes(sb.ToString());
            byte[] bytes ;
            if (_Client == null) return 0;
            bytes = ImageUtil.ImageToBytes(bmp);
            return Send(ArrayUtil.Merge(bHeader, bytes ));
        }

        /// <summary>
        /// 线程控制
        /// </summary>
        private void ThreadHandler()
        {
            if (_Server.TraceInConsole)
            {
                Console.WriteLine("Begin HttpRequest...");
            }
            try
            {
                string receive = Receive();
                string response = "";
                if (!string.IsNullOrEmpty(receive))
                {
                    if (_Server.TraceInConsole)
                    {
                        Console.WriteLine("Receive: " + receive);
                    }
                    _Server.ReadRequest(this, receive);
                    watch = new Stopwatch();
                    Timeout t = new Timeout();
                    t.Do = new DoHandler(this.DoSomething);
                    
                    watch.Start();
                    timer = new Timer(timerCallBack, null, 0, 500);
                    bool isTimeOut = t.DoWithTimeout(new TimeSpan(0, 0, 0, 4));
                    watch.Stop();
                    timer.Dispose();
                    if (isTimeOut)
                    {
                        response = "";
                        Send(response);
                    }
                    else
                    {
                        response = _Server.retValue;
                        switch (_Server.retTypeCode)
                        {                                
                            case 1:
                                Send(_Server.retBitmap);
                                break;
                            case 2:
                                Send(_Server.retValue);
                                break;                            
                        }
                    }
                    if (_Server.TraceInConsole)
                    {
                        Console.WriteLine("Send: " + response);
                    }
                    _Server.ResponseFinished(this);		// 请求结束通知
                }
            }
            catch (Exception ex)
            {
                if (_Server.TraceInConsole) Console.WriteLine(ex.Message);
            }
            if (_Server.TraceInConsole)
            {
                Console.WriteLine("End HttpRequest...");
            }
        }

        /// <summary>
        /// 获取参数值
        /// </summary>
        public string GetParam(string key, bool ignoreCase = false)
        {
            if (ignoreCase)
            {
                foreach (string k in Params.Keys)
                {
                    if (k.ToLower() == key.ToLower()) return Params[k];
                }
            }
            else
            {
                if (Params.ContainsKey(key)) return Params[key];
            }

            return "";
        }

        /// <summary>
        /// 耗时计时器
        /// </summary>
        private static System.Diagnostics.Stopwatch watch;
        
        /// <summary>
        /// 计时器
        /// </summary>
        private static System.Threading.Timer timer;
        
        /// <summary>
        /// 计时器回调
        /// </summary>
        private static void timerCallBack(object obj)
        {
            Console.WriteLine(string.Format("运行时间:{0}秒",watch.Elapsed.TotalSeconds.ToString("F2")));
        }

        /// <summary>
        /// 方法实质是由委托调用
        /// </summary>
        public void DoSomething()
        {
            _Server.GetResponse(this);
        }

    }
}

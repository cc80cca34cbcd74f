using System;
using System.Threading;

namespace eboxcore.httpserver
{
    /// <summary>
    /// 超时执行
    /// </summary>
    public class Timeout
    {
        public DoHandler Do;

        /// <summary>
        /// 在工作线程上执行 Do，超时返回 true
        /// </summary>
        public bool DoWithTimeout(TimeSpan timeSpan)
        {
            if (Do == null) return false;
            ManualResetEvent done = new ManualResetEvent(false);
            Thread worker = new Thread(() =>
            {
                Do();
                done.Set();
            });
            worker.IsBackground = true;
            worker.Start();
            return !done.WaitOne(timeSpan);
        }
    }
}

using eboxcore.util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace ebox.tests.online
{
    /// <summary>
    /// Runs stubs/online/server.py on a free port, which is written to [Online] serverPort of the
    /// test program folder's config.ini, its state file in that folder (none at first, kept across
    /// Stop and Start); collects the lines it prints and feeds it stdin commands.
    /// </summary>
    public sealed class OnlineStandIn : IDisposable
    {
        private readonly string script, state = Path.Combine(TestEnv.Dir, "online-boxes.json");
        private readonly List<string> lines = new List<string>();
        private Process process;

        public OnlineStandIn()
        {
            _ = TestEnv.Dir;
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "online", "server.py"))) root = Path.GetDirectoryName(root);
            script = Path.Combine(root, "stubs", "online", "server.py");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ConfigUtil.Save("Online", "serverPort", port.ToString());
            File.Delete(state);
            Start();
        }

        public void Start()
        {
            int before = Count("listening");
            process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --config \"{1}\" --state \"{2}\" --stdin",
                script, Path.Combine(TestEnv.Dir, "config.ini"), state))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            process.StandardInput.AutoFlush = true;
            Wait(() => Count("listening") > before);
        }

        public void Stop()
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
            process.WaitForExit();
        }

        public void Command(string line)
        {
            process.StandardInput.WriteLine(line);
        }

        public int Count(string start)
        {
            lock (lines) return lines.Count(l => l.StartsWith(start));
        }

        /// <summary>Runs the UI loop until the condition holds.</summary>
        public static bool Wait(Func<bool> done, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}

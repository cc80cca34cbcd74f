using eboxcore.util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace ebox.tests.formsapp
{
    /// <summary>
    /// Starts stubs/web/webserver.py on a free port for the test run: the [Config] URLs of the
    /// test program folder's config.ini are pointed at that port while it runs, then restored.
    /// </summary>
    public sealed class WebStandIn : IDisposable
    {
        public readonly string Data = Path.Combine(Path.GetTempPath(), "ebox-web-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();
        private readonly Process process;

        public WebStandIn()
        {
            _ = TestEnv.Dir;
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "web", "webserver.py"))) root = Path.GetDirectoryName(root);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            foreach (string key in ConfigUtil.GetKeys())
            {
                string val = ConfigUtil.GetValue(key, false);
                saved[key] = val;
                ConfigUtil.Save(key, new UriBuilder(val.Substring(val.IndexOf(",$") + 2)) { Port = port }.Uri.ToString()
                    .Insert(0, val.Substring(0, val.IndexOf(",$") + 2)));
            }
            Directory.CreateDirectory(Data);
            process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --config \"{1}\" --data \"{2}\"", Path.Combine(root, "stubs", "web", "webserver.py"),
                    Path.Combine(TestEnv.Dir, "config.ini"), Data)) { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
        }

        public void Write(string relative, string text)
        {
            string path = Path.Combine(Data, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>Runs the UI loop until the condition holds (the forms work on tasks and Invoke back).</summary>
        public static bool Pump(Func<bool> done, int ms = 15000)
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
            try { process.Kill(); } catch (InvalidOperationException) { }
            process.WaitForExit();
            foreach (var pair in saved) ConfigUtil.Save(pair.Key, pair.Value);
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}

// Stand-in for NI-VISA, which cannot be had here: the members InstrumentContext calls, done as SCPI
// over a TCP socket (TCPIP0::host::port::SOCKET) or over a /dev/usbtmc* device file.
// The resources to search are the /dev/usbtmc* devices and the [Visa] Resources list of config.ini:
// "name" or "name=TCPIP0::host::port::SOCKET" (a VISA alias: the name is listed, the SCPI goes to host:port).
using eboxcore.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace eboxinstrument
{
    public class VisaControl
    {
        private const int ReadTimeout = 3000;
        private readonly Dictionary<int, Stream> devices = new Dictionary<int, Stream>();
        private int nextHandle = 1;

        /// <summary>Lists the /dev/usbtmc* instruments and the configured resources.</summary>
        public void SearchAllVisa(out List<string> list)
        {
            list = UsbTmcDevices().Keys.ToList();
            foreach (string name in Aliases().Keys)
                if (!list.Contains(name)) list.Add(name);
        }

        /// <summary>Opens a session; handle and index are 0 when the resource cannot be reached.</summary>
        public void OpenDevice(string rsrc, out int handle, out int index)
        {
            handle = index = 0;
            Stream stream = null;
            try
            {
                string target = Aliases().TryGetValue(rsrc, out string t) && t != "" ? t : rsrc;
                string[] part = target.Split(new[] { "::" }, StringSplitOptions.None);
                if (part[0].ToUpper().StartsWith("TCPIP") && part.Length == 4 && part[3].ToUpper() == "SOCKET")
                {
                    TcpClient client = new TcpClient();
                    client.Connect(part[1], int.Parse(part[2]));
                    client.NoDelay = true;
                    stream = client.GetStream();
                    stream.ReadTimeout = ReadTimeout;
                }
                else if (UsbTmcDevices().TryGetValue(target, out string path))
                    stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (Exception ex)
            {
                LogUtil.Error(this, "VISA open " + rsrc + ": " + ex.Message);
            }
            if (stream == null) return;
            lock (devices)
            {
                handle = index = nextHandle++;
                devices[handle] = stream;
            }
        }

        public void CloseDevice(int handle, int index)
        {
            lock (devices)
            {
                if (devices.TryGetValue(handle, out Stream s)) s.Dispose();
                devices.Remove(handle);
            }
        }

        /// <summary>Writes one command line; 0 on success, -1 on failure.</summary>
        public int SendStr(int handle, string cmd)
        {
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(cmd + "\n");
                Device(handle).Write(data, 0, data.Length);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>Writes a query and reads one reply line (with its "\n").</summary>
        public string SendStrAndReadStr(int handle, string cmd, int delay, out int error)
        {
            error = SendStr(handle, cmd);
            if (error != 0) return "";
            Thread.Sleep(delay);
            List<byte> reply = new List<byte>();
            try
            {
                Stream s = Device(handle);
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    reply.Add((byte)b);
                    if (b == '\n') break;
                }
                if (reply.Count == 0) error = -1;
            }
            catch (Exception)
            {
                error = -1;
            }
            return Encoding.ASCII.GetString(reply.ToArray());
        }

        /// <summary>
        /// Writes a query and reads a binary reply: an IEEE-488.2 block "#N&lt;len&gt;&lt;data&gt;" is read to its
        /// end, anything else (a raw image file) until the device has been quiet for a while.
        /// </summary>
        public byte[] SendStrAndReadByte(int handle, string cmd, int timeout, int delay, out int byteCnt, out int error)
        {
            byteCnt = 0;
            error = SendStr(handle, cmd);
            if (error != 0) return new byte[0];
            Thread.Sleep(delay);
            MemoryStream reply = new MemoryStream();
            try
            {
                Stream s = Device(handle);
                if (s.CanTimeout) s.ReadTimeout = timeout;
                byte[] buf = new byte[65536];
                int n = s.Read(buf, 0, buf.Length);
                reply.Write(buf, 0, n);
                long want = -1;
                if (n > 1 && buf[0] == '#' && buf[1] > '0' && buf[1] <= '9')
                {
                    int digits = buf[1] - '0';
                    while (reply.Length < 2 + digits && (n = s.Read(buf, 0, buf.Length)) > 0) reply.Write(buf, 0, n);
                    want = 2 + digits + long.Parse(Encoding.ASCII.GetString(reply.ToArray(), 2, digits));
                }
                if (s.CanTimeout) s.ReadTimeout = want < 0 ? 300 + delay : timeout;
                while (want < 0 || reply.Length < want)
                {
                    try { n = s.Read(buf, 0, buf.Length); }
                    catch (IOException) when (want < 0) { break; }
                    if (n <= 0) break;
                    reply.Write(buf, 0, n);
                }
                if (want > 0 && reply.Length < want) error = -1;
            }
            catch (Exception)
            {
                error = -1;
            }
            byteCnt = (int)reply.Length;
            return reply.ToArray();
        }

        private Stream Device(int handle)
        {
            lock (devices)
            {
                if (!devices.TryGetValue(handle, out Stream s)) throw new IOException("no VISA session " + handle);
                return s;
            }
        }

        /// <summary>[Visa] Resources of config.ini: name → target ("" when the name is the target).</summary>
        private static Dictionary<string, string> Aliases()
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            foreach (string item in ConfigUtil.GetValue("Visa", "Resources").Split(';'))
            {
                string[] kv = item.Split(new[] { '=' }, 2);
                if (kv[0].Trim() != "") map[kv[0].Trim()] = kv.Length > 1 ? kv[1].Trim() : "";
            }
            return map;
        }

        /// <summary>/dev/usbtmcN named as USB0::vid::pid::serial::INSTR from sysfs.</summary>
        private static Dictionary<string, string> UsbTmcDevices()
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            const string cls = "/sys/class/usbmisc";
            if (!Directory.Exists(cls)) return map;
            foreach (string dir in Directory.GetDirectories(cls, "usbtmc*"))
            {
                try
                {
                    string usb = Path.GetFullPath(Path.Combine(dir, "device", ".."));
                    Func<string, string> read = f => File.Exists(Path.Combine(usb, f)) ? File.ReadAllText(Path.Combine(usb, f)).Trim() : "";
                    string name = string.Format("USB0::0x{0}::0x{1}::{2}::INSTR", read("idVendor").ToUpper(), read("idProduct").ToUpper(), read("serial"));
                    map[name] = "/dev/" + Path.GetFileName(dir);
                }
                catch (Exception)
                {
                }
            }
            return map;
        }
    }
}

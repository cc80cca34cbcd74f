using eboxcore.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace eboxusb
{
    /// <summary>
    /// The E-Box on USB. On Linux the box is a hidraw device file whose path is config.ini
    /// [Usb] Device. Each output report is written as 65 bytes (report id 0 and 64 data bytes);
    /// each input report is read as 64 bytes and handed to the registered handlers as a report.
    /// The device is opened on the first Send and again after it was lost. The newest context
    /// (Instance) owns the device: creating one closes the device of the one before.
    /// </summary>
    public class USBContext
    {
        public const int REPORT_SIZE = 64;
        private const int O_RDONLY = 0, O_WRONLY = 1, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")]
        private static extern int poll([In, Out] pollfd[] fds, uint nfds, int timeout);

        private static USBContext instance;
        private readonly object gate = new object();
        private int writeFd = -1;
        // The reader thread of this descriptor runs while readFd holds it, and closes it itself.
        private int readFd = -1;
        private event EventHandler DataReceived;

        /// <summary>
        /// The context MainForm creates, or one made on first use.
        /// </summary>
        public static USBContext Instance
        {
            get
            {
                if (instance == null) instance = new USBContext();
                return instance;
            }
        }

        public USBContext()
        {
            if (instance != null)
            {
                lock (instance.gate) instance.Close();
            }
            instance = this;
        }

        public void RegistReceive(EventHandler handler)
        {
            DataReceived += handler;
        }

        public void UnRegistReceive(EventHandler handler)
        {
            DataReceived -= handler;
        }

        /// <summary>
        /// Writes the bytes as 64-byte reports, the last one padded with zeros. Returns "0", or
        /// "-1" when the device cannot be opened or written.
        /// </summary>
        public string Send(byte[] data)
        {
            lock (gate)
            {
                try
                {
                    if (writeFd < 0) Open();
                    for (int i = 0; i < data.Length; i += REPORT_SIZE)
                    {
                        byte[] buff = new byte[REPORT_SIZE + 1];
                        Array.Copy(data, i, buff, 1, Math.Min(REPORT_SIZE, data.Length - i));
                        if ((long)write(writeFd, buff, (IntPtr)buff.Length) != buff.Length)
                            throw new IOException("write failed, errno " + Marshal.GetLastWin32Error());
                    }
                    return "0";
                }
                catch (Exception ex)
                {
                    LogUtil.Error(this, "E-Box USB: " + ex.Message);
                    Close();
                    return "-1";
                }
            }
        }

        private void Open()
        {
            string path = ConfigUtil.GetValue("Usb", "Device");
            writeFd = open(path, O_WRONLY | O_NOCTTY);
            int fd = writeFd < 0 ? -1 : open(path, O_RDONLY | O_NOCTTY);
            if (fd < 0) throw new IOException("cannot open " + path + ", errno " + Marshal.GetLastWin32Error());
            readFd = fd;
            Thread thread = new Thread(() => ReadLoop(fd));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Close()
        {
            if (writeFd >= 0) close(writeFd);
            writeFd = -1;
            readFd = -1;
        }

        /// <summary>
        /// Reads whole reports (a pty hands them over in pieces) until the device is gone or
        /// closed.
        /// </summary>
        private void ReadLoop(int fd)
        {
            byte[] buff = new byte[REPORT_SIZE];
            pollfd[] fds = { new pollfd { fd = fd, events = POLLIN } };
            int count = 0;
            while (readFd == fd)
            {
                fds[0].revents = 0;
                if (poll(fds, 1, 100) <= 0) continue;
                byte[] part = new byte[REPORT_SIZE - count];
                int n = (int)read(fd, part, (IntPtr)part.Length);
                if (n <= 0) break;
                Array.Copy(part, 0, buff, count, n);
                count += n;
                if (count < REPORT_SIZE) continue;
                count = 0;
                try
                {
                    DataReceived?.Invoke(this, new report(0, (byte[])buff.Clone()));
                }
                catch (Exception ex)
                {
                    LogUtil.Error(this, ex.Message);
                }
            }
            close(fd);
            lock (gate)
            {
                if (readFd == fd) Close();
            }
        }

        /// <summary>
        /// Byte and id-record helpers.
        /// </summary>
        public static class hid
        {
            public static string ByteToHexString(byte[] data)
            {
                StringBuilder sb = new StringBuilder(data.Length * 2);
                foreach (byte b in data) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }

            public static byte[] HexStringToByte(string hex)
            {
                byte[] data = new byte[hex.Length / 2];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                return data;
            }

            /// <summary>
            /// The id reports of a scan, as hex: each 64-byte report holds its sequence number,
            /// 9-byte records (8-byte hardware id, little endian, and the 1-based position) and a
            /// last byte. A record is valid when id byte 0 is 1 and id bytes 5 and 6 are 0; the
            /// zero padding is not. dst gets the valid records one after another.
            /// </summary>
            public static bool CheckGetValidIDData(string hexData, ref byte[] dst)
            {
                byte[] data = HexStringToByte(hexData);
                List<byte> valid = new List<byte>();
                for (int r = 0; r + REPORT_SIZE <= data.Length; r += REPORT_SIZE)
                {
                    for (int i = r + 1; i + 9 <= r + REPORT_SIZE - 1; i += 9)
                    {
                        if (data[i] == 1 && data[i + 5] == 0 && data[i + 6] == 0)
                            valid.AddRange(data.Skip(i).Take(9));
                    }
                }
                dst = valid.ToArray();
                return dst.Length > 0;
            }
        }

        /// <summary>
        /// Collects the id reports of one scan. Report byte 0 is its sequence number (1..n) and
        /// byte 63 the number n of reports of the scan; reports that are not part of a scan are
        /// skipped. When report n has come in, finalData holds all of them as hex and curState is
        /// NORMAL again.
        /// </summary>
        public static class myState
        {
            public static string inputData;
            public static string finalData;
            public static STATE curState = STATE.NORMAL;
            private static StringBuilder scanData = new StringBuilder();

            public static void ReadScanGetData()
            {
                byte[] data = hid.HexStringToByte(inputData);
                if (data.Length != REPORT_SIZE) return;
                int seq = data[0], total = data[REPORT_SIZE - 1];
                if (seq == 0 || seq > total) return;
                if (seq == 1)
                {
                    scanData.Clear();
                    curState = STATE.READING;
                }
                if (curState != STATE.READING) return;
                scanData.Append(inputData);
                if (seq == total)
                {
                    finalData = scanData.ToString();
                    curState = STATE.NORMAL;
                }
            }
        }
    }
}

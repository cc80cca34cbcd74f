using System;
using System.IO;
using System.Text.RegularExpressions;

namespace eboxcore.util
{
    public class DevManager
    {
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// The port of a USB id ("VID_1A86&amp;PID_7523") off Windows: the path that config.ini
        /// [SerialPort] sets for the id when that path exists (such as a stand-in's pty link), else
        /// the /dev/ttyUSB* or /dev/ttyACM* of the first USB device with that VID and PID. "" when
        /// none is found.
        /// </summary>
        private static string FindPort(string vid_pid)
        {
            string set = ConfigUtil.GetValue("SerialPort", vid_pid);
            if (set != "" && File.Exists(set))
                return set;
            Match id = Regex.Match(vid_pid ?? "", "VID_([0-9A-F]{4}).*PID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
            if (!id.Success || !Directory.Exists("/sys/bus/usb/devices"))
                return "";
            foreach (string dev in Directory.GetDirectories("/sys/bus/usb/devices"))
            {
                string vid = Path.Combine(dev, "idVendor"), pid = Path.Combine(dev, "idProduct");
                if (!File.Exists(vid) || !File.Exists(pid)
                    || !File.ReadAllText(vid).Trim().Equals(id.Groups[1].Value, StringComparison.OrdinalIgnoreCase)
                    || !File.ReadAllText(pid).Trim().Equals(id.Groups[2].Value, StringComparison.OrdinalIgnoreCase))
                    continue;
                // The tty sits under one of the device's interfaces ("1-1:1.0"): ttyUSBn directly,
                // ttyACMn in its tty folder.
                foreach (string intf in Directory.GetDirectories(dev, "*:*"))
                {
                    foreach (string dir in new[] { intf, Path.Combine(intf, "tty") })
                    {
                        if (!Directory.Exists(dir)) continue;
                        foreach (string tty in Directory.GetDirectories(dir, "tty*"))
                        {
                            string name = Path.GetFileName(tty);
                            if (name.StartsWith("ttyUSB") || name.StartsWith("ttyACM"))
                                return "/dev/" + name;
                        }
                    }
                }
            }
            return "";
        }

        public static string SubstringSingle(string source, string startStr, string endStr)
        {
            // startStr and endStr are inserted as regex patterns, so literal parentheses must be
            // passed escaped, as "\\(". Only the first match is returned, or "" when there is
            // none.
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex("(?<=(" + startStr + "))[.\\s\\S]*?(?=(" + endStr + "))", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Singleline);
            string result = rg.Match(source).Value;
            return result;
        }

        /// <summary>
        /// Returns the COM number of the first USB device whose PnP ID contains vid_pid, or -1 when
        /// none is found.
        /// </summary>
        public static int GetPortNum(string vid_pid)
        {
            if (!IsWindows)
            {
                // The number that ends the port's name (/dev/ttyUSB3 gives 3), 0 for a name
                // without one.
                string port = FindPort(vid_pid);
                if (port == "") return -1;
                Match num = Regex.Match(port, "[0-9]+$");
                return num.Success ? System.Convert.ToInt32(num.Value) : 0;
            }
            System.Management.ManagementObjectSearcher mosUSBControllerDevice = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_USBControllerDevice");
            System.Management.ManagementObjectCollection moc_USBCD = mosUSBControllerDevice.Get();

            if (moc_USBCD != null)
            {
                foreach (System.Management.ManagementObject mo_USBCD in moc_USBCD)
                {
                    // Dependent is a WMI path like ...DeviceID="USB\\VID_xxxx...". The part after
                    // '=' keeps its quotes, which makes it usable directly in the WQL WHERE clause
                    // below.
                    string strDependent = ((string)mo_USBCD["Dependent"]).Split('=')[1];
                    // This is a plain substring match, so vid_pid must be written in the same case
                    // and form as the device ID.
                    if (strDependent.Contains(vid_pid))
                    {
                        System.Management.ManagementObjectSearcher mosPnPEntity = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE DeviceID=" + strDependent);
                        System.Management.ManagementObjectCollection moc_PnPE = mosPnPEntity.Get();
                        if (moc_PnPE != null)
                        {
                            foreach (System.Management.ManagementObject mo_PnPE in moc_PnPE)
                            {
                                string strName = ((string)mo_PnPE["Name"]) ?? "";
                                // Takes the text inside the first parentheses of the device name:
                                // "USB-SERIAL CH340 (COM55)" gives COM55, then 55. A name without
                                // parentheses gives "", and the result is then -1.
                                string strPortNum = SubstringSingle(strName, "\\(", "\\)").ToUpper().Replace("COM", "");
                                // Returns on the first PnP entity, and further matches are
                                // ignored.
                                int portNum;
                                return int.TryParse(strPortNum, out portNum) ? portNum : -1;
                            }
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetPortNum, but it returns the port text such as "COM55" (a path such as
        /// "/dev/ttyUSB0" off Windows), or "" when no device matches.
        /// </summary>
        public static string GetPortName(string vid_pid)
        {
            if (!IsWindows)
                return FindPort(vid_pid);
            System.Management.ManagementObjectSearcher mosUSBControllerDevice = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_USBControllerDevice");
            System.Management.ManagementObjectCollection moc_USBCD = mosUSBControllerDevice.Get();

            if (moc_USBCD != null)
            {
                foreach (System.Management.ManagementObject mo_USBCD in moc_USBCD)
                {
                    // The first '=' splits off the quoted DeviceID, which is reused as a WQL
                    // literal.
                    string strDependent = ((string)mo_USBCD["Dependent"]).Split('=')[1];
                    if (strDependent.Contains(vid_pid))
                    {
                        System.Management.ManagementObjectSearcher mosPnPEntity = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE DeviceID=" + strDependent);
                        //"Name": "USB-SERIAL CH340 (COM55)"
                        System.Management.ManagementObjectCollection moc_PnPE = mosPnPEntity.Get();
                        if (moc_PnPE != null)
                        {
                            foreach (System.Management.ManagementObject mo_PnPE in moc_PnPE)
                            {
                                string strName = ((string)mo_PnPE["Name"]) ?? "";
                                // The result is upper-cased. A device name without parentheses
                                // yields "", the same as no device found.
                                return SubstringSingle(strName, "\\(", "\\)").ToUpper();
                            }
                        }
                    }
                }
            }

            return "";
        }
    }
}

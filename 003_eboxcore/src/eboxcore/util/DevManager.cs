namespace eboxcore.util
{
    public class DevManager
    {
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
                                string strName = ((string)mo_PnPE["Name"]);
                                // Takes the text inside the first parentheses of the device name:
                                // "USB-SERIAL CH340 (COM55)" gives COM55, then 55. A name without
                                // parentheses gives "" and Convert.ToInt32 throws.
                                string strPortNum = SubstringSingle(strName, "\\(", "\\)").ToUpper().Replace("COM", "");
                                // Returns on the first PnP entity, and further matches are
                                // ignored.
                                return System.Convert.ToInt32(strPortNum);
                            }
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetPortNum, but it returns the port text such as "COM55", or "" when no
        /// device matches.
        /// </summary>
        public static string GetPortName(string vid_pid)
        {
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
                                string strName = ((string)mo_PnPE["Name"]);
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

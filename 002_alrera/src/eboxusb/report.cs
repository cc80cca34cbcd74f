using System;

namespace eboxusb
{
    /// <summary>
    /// One input report of the E-Box, handed to the handlers registered with
    /// USBContext.RegistReceive.
    /// </summary>
    public class report : EventArgs
    {
        public readonly byte reportID;
        public readonly byte[] reportBuff;

        public report(byte id, byte[] buff)
        {
            reportID = id;
            reportBuff = buff;
        }
    }

    /// <summary>
    /// State of the scan reader (USBContext.myState): NORMAL when no scan is being read,
    /// READING while the reports of one scan come in.
    /// </summary>
    public enum STATE
    {
        NORMAL,
        READING
    }
}

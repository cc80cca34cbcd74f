namespace alrera
{
    /// <summary>
    /// Names of the wave records TekMSO2000ValueChanged01 tells apart (field 2 of a reply record):
    /// the length record and the data record of the first and of the second trace.
    /// </summary>
    public static class CMD_CONTROLLIST
    {
        public const string DS_SET_VIEW_WAVE = "DS_SET_VIEW_WAVE";
        public const string DS_GET_DATA = "DS_GET_DATA";
        public const string DS_SET_VIEW_WAVE13 = "DS_SET_VIEW_WAVE13";
        public const string DS_GET_DATA13 = "DS_GET_DATA13";
    }
}

namespace DS1000Z
{
    /// <summary>Status texts of the E-Box replies: a reply field holding this text is an error.</summary>
    public static class CMDStatusCode
    {
        public const string EBOX_RETURN_ERROR = "ERROR";
    }
}

namespace alrera
{
    /// <summary>
    /// Generator api codes sent with TCPMessage.ReqMessageEbox (LocalRequestHandler 520-523).
    /// </summary>
    public enum ModelCode : short
    {
        ImageRefreshParamSet = 520,
        EboxCMD = 521,
        GetProperty = 522,
        DOWNLOAD_DG_IMAGE = 523,
    }

    /// <summary>
    /// Scope api codes (LocalRequestHandler 510-512): wave display state, write, write and read.
    /// </summary>
    public enum HandlerCommand : short
    {
        CIL_setWave = 510,
        CIL_remotecallsa = 511,
        CIL_remotecall = 512,
    }

    public enum CommandType : short
    {
        Get = 512,
    }

    /// <summary>
    /// Indexes into the Rigol consoles' control arrays: channels and Math for the channel and
    /// measure arrays, the cursor entries for the cursor radio button and label arrays.
    /// </summary>
    public enum EBoxRigol
    {
        CH1 = 0,
        CH2 = 1,
        CH3 = 2,
        CH4 = 3,
        MATH1 = 4,
        CURSOR_T_AX = 0,
        CURSOR_T_BX = 1,
        CURSOR_T_ABX = 2,
        CURSOR_V_AY = 3,
        CURSOR_V_BY = 4,
        CURSOR_V_ABY = 5,
        CURSOR_MULT = 6,
    }

    /// <summary>
    /// EventStatusEnable values: the consoles' handlers act only at 1.
    /// </summary>
    public enum RigolEvent
    {
        INVALID = 0,
    }

    public enum ChannelNum
    {
        CHANNEL1 = 0,
        CHANNEL2 = 1,
    }
}

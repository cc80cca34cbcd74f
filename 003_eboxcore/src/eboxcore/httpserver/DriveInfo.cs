namespace eboxcore.httpserver
{
    public class DriveInfo
    {
        ///<summary>
        ///地址
        ///</summary>
        public string mAddress { get; set; }

        ///<summary>
        ///设备名称
        ///</summary>
        public string mIDN { get; set; }

        ///<summary>
        ///工作模式
        ///</summary>
        public string mState { get; set; }


    }
}

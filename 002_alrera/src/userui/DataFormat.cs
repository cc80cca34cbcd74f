namespace alrera.userui
{
    /// <summary>
    /// 数据格式
    /// </summary>
    class DataFormat
    {
        /// <summary>
        /// Holds the format codes 0 to 3 that GetItemVal compares against. An item with any other
        /// code uploads an empty value.
        /// </summary>
        public DataFormat()
        {

        }
        /// <summary>
        ///  数字型 
        /// </summary>
        public static int Digit = 0;
        /// <summary>
        ///  字符串
        /// </summary>
        public static int Str = 1;
        /// <summary>
        ///  图片
        /// </summary>
        public static int Image = 2;
        /// <summary>
        ///  算法
        /// </summary>
        public static int Formula = 3;
    }
}

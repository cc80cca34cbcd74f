/*
 * Holds a name, an id and two integers, all set by the constructor and changeable afterwards
 * through read-write properties without any checks.
 */
namespace alrera
{
    /// <summary>
    /// 用于TEK示波器
    /// </summary>
    public class TekChanObj
    {
        private string mName;
        private string mId;
        private int mIndex;
        private int mSelectedIndex;

        /// <summary>
        /// Stores each argument as given, so null strings and negative numbers are kept as they
        /// are.
        /// </summary>
        public TekChanObj(string name, string id, int index, int selectIndex)
        {
            mName = name;
            mId = id;
            mIndex = index;
            mSelectedIndex = selectIndex;
        }

        /// <summary>
        /// Each property reads and writes its backing field directly.
        /// </summary>
        public string MName { get => mName; set => mName = value; }
        public string MId { get => mId; set => mId = value; }
        public int MIndex { get => mIndex; set => mIndex = value; }
        public int MSelectedIndex { get => mSelectedIndex; set => mSelectedIndex = value; }
    }
}

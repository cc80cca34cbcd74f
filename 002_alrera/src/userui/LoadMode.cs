using System.Drawing.Drawing2D;
using System.Windows.Forms;
using alrera.instrument;

namespace alrera.userui
{
    /// <summary>
    /// 加载模式
    /// </summary>
    public enum LoadMode
    {
        /// <summary>
        ///  警示加载
        /// </summary>
        Warning =0,
        /// <summary>
        ///  优先加载
        /// </summary>
        Error =1,  
        /// <summary>
        /// （默认）提示加载
        /// </summary>
        Prompt =2,
    }
}

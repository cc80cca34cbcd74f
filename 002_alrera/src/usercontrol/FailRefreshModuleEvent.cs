using System.Windows.Forms;

namespace alrera.usercontrol
{
    /// <summary>
    /// 当有模块在页面加载时刷新失败便会触发该事件。
    ///   如：WiFi模块在不连接WiFi时其在线状态无法关闭等情况。
    ///       此时需要在失败后关闭该模块在线状态。
    /// </summary>
    /// <param name="pos">模块位置</param>
    /// <param name="id">模块id</param>
    public delegate void FailRefreshModuleEvent(int pos, long id);

    /// <summary>
    /// 当一个未知id的模块刷新成功时触发该事件
    /// </summary>
    /// <param name="pos">模块位置</param>
    /// <param name="id">模块id</param>
    public delegate void UnidentifiedModuleEvent(int pos, long id);
}

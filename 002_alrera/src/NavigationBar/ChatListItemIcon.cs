/*
 * Two icon size options, Large and Small, each carrying a Description attribute.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NavigationBar
{
    public enum ChatListItemIcon
    {
        [Description("大图标")]
        Large = 50,

        [Description("小图标")]
        Small = 30
    }
}

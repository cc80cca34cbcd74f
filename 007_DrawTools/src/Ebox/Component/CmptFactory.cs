using eboxcore.util;
using eboxdraw.component;

namespace Ebox.Component
{
    /// <summary>
    /// Builds an editor DrawCmpt from component JSON; empty text gives null.
    /// </summary>
    public class CmptFactory
    {
        public static DrawCmpt CreateCmptByJson(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            DrawCmpt dc = JsonUtil.toObj<DrawCmpt>(json);
            dc.InitFoot();
            return dc;
        }
    }
}

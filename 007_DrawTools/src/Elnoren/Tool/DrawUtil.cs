namespace Elnoren.Tool
{
    /// <summary>
    /// The same helpers under the name the capacitor, inductor, LED, PMOS and pencil shapes
    /// import; static members and the shared xMin/yMin come from Ebox.Tool.DrawUtil.
    /// </summary>
    public class DrawUtil : Ebox.Tool.DrawUtil
    {
    }
}

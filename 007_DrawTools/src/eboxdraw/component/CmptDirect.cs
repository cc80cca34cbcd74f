namespace eboxdraw.component
{
    /// <summary>
    /// 朝向枚举
    /// </summary>
    public enum CmptDirect
    {
        /// <summary>
        /// Four orientations a component can face.
        /// </summary>
        LEFT,
        UP,
        RIGHT,
        DOWN
    }
}

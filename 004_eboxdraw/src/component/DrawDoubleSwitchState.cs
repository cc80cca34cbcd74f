namespace eboxdraw.component
{
    /// <summary>
    /// 绘图双向开关类型
    /// </summary>
    public enum DrawDoubleSwitchState
    {
        /// <summary>
        /// Neither Up nor Down.
        /// </summary>
        Default,
        Up,
        Down
    }
}

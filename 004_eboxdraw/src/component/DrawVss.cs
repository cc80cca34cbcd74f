namespace eboxdraw.component
{
    /// <summary>
    /// 电源基类
    /// </summary>
    public class DrawVss : DrawCmpt
    {
        /// <summary>
        /// Plain power source with no extra state.
        /// </summary>
        public DrawVss()
        {

        }

        /// <summary>
        /// Subclasses override this to create their own type.
        /// </summary>
        public virtual DrawVss NewInstance()
        {
            return new DrawVss();
        }
    }
}

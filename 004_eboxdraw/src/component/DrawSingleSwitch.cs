using eboxcore.model;

namespace eboxdraw.component
{
    /// <summary>
    /// 单向开关
    /// </summary>
    public class DrawSingleSwitch : DrawDevice
    {
        /// <summary>
        /// New switches start open, so no supply or line is reserved.
        /// </summary>
        private DrawSingleSwitchState state = DrawSingleSwitchState.DisConnect;

        /// <summary>
        /// 电源逻辑线
        /// </summary>
        public LogicLineVss LogicLineVss { get; set; }

        /// <summary>
        /// 开关状态
        /// </summary>
        public DrawSingleSwitchState State
        {
            get => state;
            set
            {
                state = value;
                // 造型更改
                if (state == DrawSingleSwitchState.DisConnect)
                {
                    // Lines[2] is the moving blade; the switch must have at least three lines.
                    Lines[2].Points = new string[] { "2,1.5", "5,0" };
                }
                else
                {
                    Lines[2].Points = new string[] { "2,1.5", "5,1.5" };
                }
            }
        }

        /// <summary>
        /// 改变开关状态
        /// </summary>
        public bool Toggle()
        {
            // Any earlier reservation is freed before a new one is made so counters are not taken
            // twice.
            if (State == DrawSingleSwitchState.DisConnect)
            {
                LogicLineVss?.Release();
                LogicLineVss = new LogicLineVss(DrawFoots[0], DrawFoots[1]);
                // When validation fails, nothing has been allocated, so clearing the reference is
                // enough.
                if (LogicLineVss.Validate())
                {
                    LogicLineVss.Allocate(); // 分配
                    State = DrawSingleSwitchState.Connect;
                }
                else
                {
                    // The state stays DisConnect and SendState is left unchanged on failure.
                    LogicLineVss = null;
                    return false;
                }
            }
            else
            {
                LogicLineVss?.Release();
                LogicLineVss = null;
                State = DrawSingleSwitchState.DisConnect;
            }
            // Flags the new switch state for sending.
            DM.SendState = true;
            return true;
        }
        public void OnAddToCanvas()
        {
            DM.SendState = true;
        }

        public void OnRemoveToCanvas()
        {
            State = DrawSingleSwitchState.DisConnect;
            LogicLineVss?.Release();
            LogicLineVss = null;
            DM.SendState = true;
        }
    }

    /// <summary>
    /// 绘图开关状态
    /// </summary>
    public enum DrawSingleSwitchState
    {
        /// <summary>
        /// 闭合
        /// </summary>
        Connect,

        /// <summary>
        /// 断开
        /// </summary>
        DisConnect
    }
}

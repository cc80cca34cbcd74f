using eboxcore.model;

namespace eboxdraw.component
{
    /// <summary>
    /// 双向开关: foot 0 is the common pin, foot 1 the upper and foot 2 the lower contact. The
    /// blade Lines[2] joins the common pin to the contact of State; LogicLineVss is the routing
    /// held for that pair. Default is the unplaced position, with neither contact reserved.
    /// </summary>
    public class DrawDoubleSwitch : DrawDevice
    {
        private DrawDoubleSwitchState state = DrawDoubleSwitchState.Default;

        /// <summary>
        /// 电源逻辑线
        /// </summary>
        public LogicLineVss LogicLineVss { get; set; }

        /// <summary>
        /// 开关状态
        /// </summary>
        public DrawDoubleSwitchState State
        {
            get => state;
            set
            {
                state = value;
                // 造型更改
                if (state == DrawDoubleSwitchState.Up)
                    Lines[2].Points = new string[] { "2,2", "5,0.5" };
                else if (state == DrawDoubleSwitchState.Down)
                    Lines[2].Points = new string[] { "2,2", "5,3.5" };
                else
                    Lines[2].Points = new string[] { "2,2", "5,2" };
            }
        }

        /// <summary>
        /// Reserves common-to-contact for the given position; the old reservation is freed first.
        /// </summary>
        private bool Connect(DrawDoubleSwitchState to)
        {
            LogicLineVss line = new LogicLineVss(DrawFoots[0], DrawFoots[to == DrawDoubleSwitchState.Up ? 1 : 2]);
            if (!line.Validate())
                return false;
            line.Allocate(); // 分配
            LogicLineVss = line;
            State = to;
            DM.SendState = true;
            return true;
        }

        /// <summary>
        /// 改变开关状态: moves the blade to the other contact. When the other contact cannot be
        /// routed, the old position is taken back and false is returned.
        /// </summary>
        public bool Toggle()
        {
            DrawDoubleSwitchState from = State;
            LogicLineVss?.Release();
            LogicLineVss = null;
            if (Connect(from == DrawDoubleSwitchState.Up ? DrawDoubleSwitchState.Down : DrawDoubleSwitchState.Up))
                return true;
            if (from != DrawDoubleSwitchState.Default)
                Connect(from);
            return false;
        }

        /// <summary>
        /// A placed switch starts in the upper position; false when that cannot be routed.
        /// </summary>
        public bool OnAddToCanvas()
        {
            return Connect(DrawDoubleSwitchState.Up);
        }

        public void OnRemoveToCanvas()
        {
            State = DrawDoubleSwitchState.Default;
            LogicLineVss?.Release();
            LogicLineVss = null;
            DM.SendState = true;
        }
    }
}

using System.ComponentModel;
using System.Drawing;

namespace eboxdraw.component
{
    /// <summary>
    /// PNP transistor: the NPN symbol with the emitter arrow pointing in.
    /// </summary>
    class DrawPNP : DrawNPN
    {
        [Browsable(false)]
        public override string Drawtype
        {
            get { return "PNP"; }
        }

        public DrawPNP()
        {
        }

        public DrawPNP(PointF p) : base(p)
        {
        }

        protected override PointF[] Arrow()
        {
            return ArrowAt(pts[8], pts[7]);
        }
    }
}

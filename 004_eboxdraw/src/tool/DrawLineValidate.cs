/*
 * Decides whether two connection feet may be joined by a wire.
 */
using eboxdraw.component;

namespace eboxdraw.tool
{
    public class DrawLineValidate
    {
        /// <summary>
        /// Returns null when f1 and f2 are the same foot, when their parent types form no allowed
        /// pair, or when the new line's own Validate fails. The allowed pairs, in either order, are
        /// device–device, device–Vss, device–instrument, input–output and Ds–Dg. The is tests also
        /// match subclasses.
        /// </summary>
        public static LogicLineVss Validate(DrawFoot f1, DrawFoot f2)
        {
            if (f1 != f2 && ((f1.Parent is DrawDevice && f2.Parent is DrawDevice)
                || (f1.Parent is DrawDevice && f2.Parent is DrawVss)
                 || (f2.Parent is DrawDevice && f1.Parent is DrawVss)
                 || (f1.Parent is DrawDevice && f2.Parent is DrawInstrument)
                 || (f2.Parent is DrawDevice && f1.Parent is DrawInstrument)
                 || (f1.Parent is DrawInput && f2.Parent is DrawOutput)
                 || (f2.Parent is DrawInput && f1.Parent is DrawOutput)
                 || (f1.Parent is DrawDs && f2.Parent is DrawDg) || (f2.Parent is DrawDs && f1.Parent is DrawDg)))
            {
                LogicLineVss line = new LogicLineVss(f1, f2);
                if (line.Validate())
                    return line;


            }

            return null;
        }
    }
}

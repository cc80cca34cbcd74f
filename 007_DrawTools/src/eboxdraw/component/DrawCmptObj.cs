/*
 * Declares an empty component class whose only member is a parameterless constructor.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using Elnoren.Json;

namespace eboxdraw.component
{
    class DrawCmptObj
    {
        public DrawCmptObj()
        {
        }
    }
}

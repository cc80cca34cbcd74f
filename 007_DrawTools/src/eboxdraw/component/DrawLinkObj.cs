using System;

namespace eboxdraw.component
{
    /// <summary>
    /// A connection held by a pin (DrawFoot.LinkObjs); the editor keeps no wires, so it has no
    /// members.
    /// </summary>
    [Serializable]
    public class DrawLinkObj
    {
    }
}

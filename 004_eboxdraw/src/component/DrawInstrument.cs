namespace eboxdraw.component
{
    /// <summary>
    /// 仪器: the built-in instrument symbols (DrawDg, DrawDs, DrawDm, DrawDp, DrawInput,
    /// DrawOutput, DrawEbox). Instrument holds the client's instrument record.
    /// </summary>
    public class DrawInstrument : DrawCmpt
    {
        public object Instrument { get; set; }

        /// <summary>
        /// Puts pin i on the box's signal endpoint nodeIndexArray[i] (input 1025-1032, output
        /// 1033-1040).
        /// </summary>
        public override void AllotInstrumentFoot(int[] nodeIndexArray)
        {
            for (int i = 0; i < DrawFoots.Count && i < nodeIndexArray.Length; i++)
            {
                DrawFoots[i].LogicIndex = nodeIndexArray[i];
                DrawFoots[i].NodeIndex = (nodeIndexArray[i] - 1) % 16 + 1;
            }
        }
    }
}

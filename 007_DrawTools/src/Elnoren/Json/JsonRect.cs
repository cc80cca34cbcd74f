namespace Elnoren.Json
{
    /// <summary>
    /// Rectangle record for JSON output; location holds "x,y" text of the top-left corner.
    /// </summary>
    public class JsonRect
    {
        public string location { get; set; }
        public float width { get; set; }
        public float height { get; set; }
        public float stroke { get; set; }
        public string strokeColor { get; set; }
        public bool fill { get; set; }
        public string fillColor { get; set; }
    }
}

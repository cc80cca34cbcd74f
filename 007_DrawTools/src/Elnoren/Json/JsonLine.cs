namespace Elnoren.Json
{
    /// <summary>
    /// Polyline record for JSON output; points hold "x,y" text.
    /// </summary>
    public class JsonLine
    {
        public string[] points { get; set; }
        public float stroke { get; set; }
        public string strokeColor { get; set; }
    }
}

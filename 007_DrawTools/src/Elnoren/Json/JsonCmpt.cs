using System.Collections.Generic;

namespace Elnoren.Json
{
    /// <summary>
    /// A whole component symbol as written to the component library: its size and the shape
    /// records in grid units, and the pins in order. The client reads the keys case-insensitively.
    /// </summary>
    public class JsonCmpt
    {
        public string name { get; set; }
        public string type { get; set; }
        public string group { get; set; }
        public string value { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// "w,h" in grid units.
        /// </summary>
        public string size { get; set; }
        public List<JsonLine> lines { get; set; } = new List<JsonLine>();
        public List<JsonRect> rects { get; set; } = new List<JsonRect>();
        public List<JsonArc> arcs { get; set; } = new List<JsonArc>();
        public List<JsonCircle> circles { get; set; } = new List<JsonCircle>();
        public List<Elnoren.Draw.Polygon> polygons { get; set; } = new List<Elnoren.Draw.Polygon>();
        public List<JsonImage> images { get; set; } = new List<JsonImage>();
        public List<Elnoren.Draw.Text> texts { get; set; } = new List<Elnoren.Draw.Text>();
        public List<string> foots { get; set; } = new List<string>();
    }
}

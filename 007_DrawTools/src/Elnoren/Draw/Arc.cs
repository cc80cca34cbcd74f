namespace Elnoren.Draw
{
    /// <summary>
    /// Arc shape; Location is a "x,y" string.
    /// </summary>
    [System.Serializable]
    public class Arc
    {
        public string Location
        {
            get;
            set;
        }

        public float Width
        {
            get;
            set;
        }

        public float Height
        {
            get;
            set;
        }

        /// <summary>
        /// Angles are in degrees, as GDI+ arcs use them.
        /// </summary>
        public float startAngle
        {
            get;
            set;
        }

        public float sweepAngle
        {
            get;
            set;
        }

        /// <summary>
        /// Stroke width defaults to 2 and colour to blue.
        /// </summary>
        public float Stroke
        {
            get;
            set;
        }=2;

        public string StrokeColor
        {
            get;
            set;
        }= "#0000FF";
    }
}

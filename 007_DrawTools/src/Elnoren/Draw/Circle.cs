namespace Elnoren.Draw
{
    /// <summary>
    /// Circle or ellipse fitted in the Width by Height box at Location.
    /// </summary>
    [System.Serializable]
    public class Circle
    {
        /// <summary>
        /// Only used when Fill is true; Fill defaults to false.
        /// </summary>
        public string FillColor;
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
        /// Defaults match the other shapes: width 2, blue.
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
        } = "#0000FF";

        public bool Fill
        {
            get;
            set;
        }= false;

    }
}

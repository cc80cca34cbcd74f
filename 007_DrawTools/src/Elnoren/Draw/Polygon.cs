namespace Elnoren.Draw
{
    /// <summary>
    /// Closed shape from "x,y" point strings.
    /// </summary>
    [System.Serializable]
    public class Polygon
    {
        public string[] Points
        {
            get;
            set;
        }

        public float Stroke
        {
            get;
            set;
        }= 2;

        public string StrokeColor
        {
            get;
            set;
        }= "#0000FF";

        /// <summary>
        /// FillColor is only meaningful when Fill is true; neither has a default.
        /// </summary>
        public bool Fill
        {
            get;
            set;
        }

        public string FillColor
        {
            get;
            set;
        }
    }
}

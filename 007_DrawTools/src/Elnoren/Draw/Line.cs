namespace Elnoren.Draw
{
    /// <summary>
    /// Polyline whose points are "x,y" strings.
    /// </summary>
    [System.Serializable]
    public class Line
    {
        public string[] Points
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults: width 2, blue.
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

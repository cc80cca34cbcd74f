namespace Elnoren.Draw
{
    /// <summary>
    /// Rectangle at Location with the given size.
    /// </summary>
    [System.Serializable]
    public class Rect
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

        /// <summary>
        /// True only when no location was set and both sizes are zero; a zero sized rectangle with
        /// a location is not empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return Height == 0 && Width == 0 && Location == null;
            }
        }

        /// <summary>
        /// Defaults: width 2, blue.
        /// </summary>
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
    }
}

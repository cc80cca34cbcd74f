namespace Elnoren.Draw
{
    /// <summary>
    /// Image shape placed at Location with the given size.
    /// </summary>
    [System.Serializable]
    public class Image
    {
        /// <summary>
        /// Source of the picture.
        /// </summary>
        public string Url
        {
            get;
            set;
        }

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
      
    }
}

/*
 * Text label data: a string Location, font family, colour and size defaults, Roate and the Note
 * string.
 */
namespace eboxdraw.draw
{
    public class Text
    {
        public string Location
        {
            get;
            set;
        }

        public string FontFamily
        {
            get;
            set;
        }= "宋体";

        public string Color
        {
            get;
            set;
        }= "#0000FF";

        /// <summary>
        /// Defaults to 8; the unit is whatever the drawing code applies.
        /// </summary>
        public float FontSize
        {
            get;
            set;
        }= 8;

        public float Roate
        {
            get;
            set;
        }

        public string Note
        {
            get;
            set;
        }
    }
}

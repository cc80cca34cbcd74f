/*
 * Wraps a string array, sixteen null entries by default; the setter replaces it with any array.
 */
namespace Elnoren.Json
{
    class JsonFoot
    {
        string[] foot;
        public JsonFoot()
        {
            foot = new string[16];
        }


        public string[] foots
        {
            get { return foot; }
            set { foot = value; }
        }
    }
}

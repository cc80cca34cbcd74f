/*
 * Carries one image entry as four settable values: url and location strings plus width and height.
 * Each property maps one to one onto a private field with no parsing, so Location stays a raw
 * string.
 */
using System;

namespace Elnoren.Json
{
    [Serializable]
    public class JsonImage
    {
        string url;//图片的绝对点的url
        string location;//放置点的相对url相差
        float width;//宽度
        float height;//高度

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        public float Height
        {
            get { return height; }
            set { height = value; }
        }

    }
}

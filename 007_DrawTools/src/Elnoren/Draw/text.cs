/*
 * Holds the settings for one drawn text item (font family, location, rotation, content, color and
 * size); each private field is exposed through a property that just reads or assigns it.
 */
using System;

/// <summary>
///文本
/// </summary>
namespace Elnoren.Draw
{
    /// <summary>
    /// Field-based serializers such as BinaryFormatter store the private fields below, not the
    /// properties.
    /// </summary>
    [Serializable]
    public class Text
    {
        private string fontFamily;

        /// <summary>
        /// Location and Color are plain strings; nothing here parses or checks their format.
        /// </summary>
        private string location;

        /// <summary>
        /// No range checks: zero or negative values are stored unchanged.
        /// </summary>
        private float roate;

        private string note;

        private string color;

        private float fontSize;

        /// <summary>
        /// 字体
        /// </summary>
        public string FontFamily
        {
            get { return fontFamily; }
            set { fontFamily = value; }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// 旋转
        /// </summary>
        public float Roate
        {
            get { return roate; }
            set { roate = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public string Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 字符大小
        /// </summary>
        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }
    }
}

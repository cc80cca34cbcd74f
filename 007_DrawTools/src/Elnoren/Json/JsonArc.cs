/*
 * Holds one arc's values as plain get/set properties: a location string, bounding width and
 * height, start and sweep angles, stroke width and a stroke colour string. Each property reads and
 * writes its own private field with no checks or conversion, so any value, including null strings,
 * passes through unchanged.
 */
namespace Elnoren.Json
{
    public class JsonArc
    {
        string _location;
        float _startAngle;
        float _sweepAngle;
        float _stroke;
        string _strokeColor;
        float _width;
        float _height;

        public string location{
            get { return _location; }
            set { _location = value; }
        }
        public float width
        {
            get { return _width; }
            set { _width = value; }
        }
        public float height
        {
            get { return _height; }
            set { _height = value; }
        }
        public float startAngle
        {
            get { return _startAngle; }
            set { _startAngle = value; }
        }
        public float sweepAngle
        {
            get { return _sweepAngle; }
            set { _sweepAngle = value; }
        }
        public float stroke
        {
            get { return _stroke; }
            set { _stroke = value; }
        }
        public string strokeColor
        {
            get { return _strokeColor; }
            set { _strokeColor = value; }
        }
    }
}

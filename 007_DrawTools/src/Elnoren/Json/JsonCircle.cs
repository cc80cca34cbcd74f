/*
 * Holds one circle or ellipse for serialisation: a location string, width, height, stroke width
 * and colour, and a fill flag with its fill colour. The class is marked [Serializable], and each
 * property only reads or writes its backing field, so nothing in the class checks fillColor
 * against fill.
 */
using System;

namespace Elnoren.Json
{
    [Serializable]
    public class JsonCircle
    {
        string _location;
        float _width;
        float _height;
        float _stroke;
        string _strokeColor;
        bool _fill;
        string _fillColor;
        public string location
        {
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
        public bool fill
        {
            get { return _fill; }
            set { _fill = value; }
        }
        public string fillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }
       
      }
}

/*
 * Fills the shape lists inherited from DrawInstrument with a fixed picture. The picture has a body
 * rectangle and four numbered terminal columns, each with a circle, a number and two strokes, plus
 * a title label. The constructor runs Init once, so every new instance carries the same set of
 * shapes. This class adds no foot points of its own before it calls InitFoot.
 */
using eboxdraw.draw;
using System.Collections.Generic;

namespace eboxdraw.component
{
    public class DrawDm:DrawInstrument
    {
        /// <summary>
        /// The base class constructor runs before this body, so Init adds its shapes to whatever
        /// lists the base has already set up.
        /// </summary>
        public DrawDm()
        {
            Init();
        }
        private void Init()
        {
            Size = "5,5";
            // Coordinates are "x,y" strings in the units of Size. The body spans x 0.1 to 4.9 and
            // y 0.1 to 3.9 inside the 5 by 5 area.
            Rect rect = new Rect();
            rect.Location = "0.1,0.1";
            rect.Width = 4.8f;
            rect.Height = 3.8f;
            this.Rects.Add(rect);

            // Each column x = 1, 2, 3, 4 gets two strokes. The straight stroke runs from (x,3) to
            // (x,4) and crosses the body's lower edge at y 3.9. The bent stroke goes from (x,3) to
            // (x+0.3,3.2), then straight to (x+0.3,3.7).
            Line line1 = new Line();
            line1.Points = new string[] { "1,3", "1,4" };
            Line line2 = new Line();
            line2.Points = new string[] { "1,3", "1.3,3.2", "1.3,3.7" };

            Line line3 = new Line();
            line3.Points = new string[] { "2,3", "2,4" };
            Line line4 = new Line();
            line4.Points = new string[] { "2,3", "2.3,3.2", "2.3,3.7" };

            Line line5 = new Line();
            line5.Points = new string[] { "3,3", "3,4" };
            Line line6 = new Line();
            line6.Points = new string[] { "3,3", "3.3,3.2", "3.3,3.7" };


            Line line7 = new Line();
            line7.Points = new string[] { "4,3", "4,4" };
            Line line8 = new Line();
            line8.Points = new string[] { "4,3", "4.3,3.2", "4.3,3.7" };

            this.Lines.AddRange(new Line[]{line1,line2,line3,line4,line5,line6,line7,line8 });


            // Each circle's Location sits 0.2 left of its column, which is half of its 0.4 width.
            // For column 1 it spans x 0.8 to 1.2 and y 2.6 to 3.0, ending where both strokes start
            // at y 3.
            Circle circle1 = new Circle();
            circle1.Location = "0.8,2.6";
            circle1.Width = 0.4f;
            circle1.Height = 0.4f;
            this.Circles.Add(circle1);

            Circle circle2 = new Circle();
            circle2.Location = "1.8,2.6";
            circle2.Width = 0.4f;
            circle2.Height = 0.4f;
            this.Circles.Add(circle2);

            Circle circle3 = new Circle();
            circle3.Location = "2.8,2.6";
            circle3.Width = 0.4f;
            circle3.Height = 0.4f;
            this.Circles.Add(circle3);

            Circle circle4 = new Circle();
            circle4.Location = "3.8,2.6";
            circle4.Width = 0.4f;
            circle4.Height = 0.4f;
            this.Circles.Add(circle4);

            // The numbers 1 to 4 use the same 0.2 left offset as the circles and sit at y 2, which
            // is 0.6 short of the circle tops.
            Text text1 = new Text();
            text1.Location = "0.8,2";
            text1.Note = "1";
            this.Texts.Add(text1);

            Text text2 = new Text();
            text2.Location = "1.8,2";
            text2.Note = "2";
            this.Texts.Add(text2);

            Text text3 = new Text();
            text3.Location = "2.8,2";
            text3.Note = "3";
            this.Texts.Add(text3);

            Text text4 = new Text();
            text4.Location = "3.8,2";
            text4.Note = "4";
            this.Texts.Add(text4);

            // The title 万用表 (multimeter) is set to FontSize 16, while the number labels leave
            // FontSize unset.
            Text text5 = new Text();
            text5.Note = "万用表";
            text5.Location = "1,0.5";
            text5.FontSize = 16;
            this.Texts.Add(text5);
            InitFoot();
        }

    
    }
}

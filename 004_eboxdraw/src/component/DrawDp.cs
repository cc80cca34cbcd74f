/*
 * Fills the shape lists inherited from DrawInstrument with a fixed picture whose title label reads
 * 电源 (power supply). The picture has a body rectangle and four numbered terminal columns at x 1 to
 * 4, each drawn with a circle, a number and two strokes. Every instance gets identical shapes from
 * one Init call in the constructor. This class adds no foot points before it calls InitFoot.
 */
using eboxdraw.draw;
using System.Collections.Generic;

namespace eboxdraw.component
{
    public class DrawDp:DrawInstrument
    {
        public DrawDp()
        {
            Init();

        }
        private void Init()
        {
            Size = "5,5";
            Rect rect = new Rect();
            // The rectangle covers x 0.1 to 4.9 and y 0.1 to 3.9 in the 5 by 5 Size units.
            rect.Location = "0.1,0.1";
            rect.Width = 4.8f;
            rect.Height = 3.8f;
            this.Rects.Add(rect);

            // For each column x, one stroke drops straight from (x,3) to (x,4). A second stroke
            // slants to (x+0.3,3.2) and then runs straight to (x+0.3,3.7). Both strokes start at
            // the circle's lower edge.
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
            

            this.Lines.AddRange(new Line[] { line1, line2, line3, line4, line5, line6, line7, line8 });


            // Each circle is 0.4 wide and placed 0.2 left of its column, so for x = 2 it spans 1.8
            // to 2.2. In y it spans 2.6 to 3.0.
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

            // Each number label uses the circle's x offset and sits at y 2, one label per column
            // in the order 1 to 4.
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

            // The title starts at (1,0.5) inside the body and uses FontSize 16, while the number
            // labels keep whatever FontSize the Text class gives them.
            Text text5 = new Text();
            text5.Note = "电源";
            text5.Location = "1,0.5";
            text5.FontSize = 16;
            this.Texts.Add(text5);
            InitFoot();
        }


    }
}

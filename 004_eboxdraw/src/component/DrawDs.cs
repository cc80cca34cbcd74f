/*
 * Fills the inherited DrawInstrument shape lists with a fixed picture whose title label reads 示波器
 * (oscilloscope). The picture has a body rectangle and four numbered terminal columns at x 1 to 4.
 * Unlike the two other four-column pictures that end their straight strokes at y 4, here each
 * straight stroke runs to y 5, the bottom of the 5 by 5 Size. A foot point is registered at each
 * stroke end, and only then is InitFoot called.
 */
using eboxdraw.draw;
using System.Collections.Generic;

namespace eboxdraw.component
{
    public class DrawDs:DrawInstrument
    {
        public DrawDs()
        {
            Init();
        }
        private void Init()
        {
            Size = "5,5";
            Rect rect = new Rect();
            rect.Location = "0.1,0.1";
            // The body spans x 0.1 to 4.9 and y 0.1 to 3.9, so the lower 1.1 units stay free for
            // the leads.
            rect.Width = 4.8f;
            rect.Height = 3.8f;
            this.Rects.Add(rect);

            // The straight stroke for column x goes from (x,3) to (x,5) and leaves the body at y
            // 3.9. The bent stroke reaches (x+0.3,3.2) and stops at (x+0.3,3.7), inside the body.
            Line line1 = new Line();
            line1.Points = new string[] { "1,3", "1,5" };
            Line line2 = new Line();
            line2.Points = new string[] { "1,3", "1.3,3.2", "1.3,3.7" };

            Line line3 = new Line();
            line3.Points = new string[] { "2,3", "2,5" };
            Line line4 = new Line();
            line4.Points = new string[] { "2,3", "2.3,3.2", "2.3,3.7" };

            Line line5 = new Line();
            line5.Points = new string[] { "3,3", "3,5" };
            Line line6 = new Line();
            line6.Points = new string[] { "3,3", "3.3,3.2", "3.3,3.7" };


            Line line7 = new Line();
            line7.Points = new string[] { "4,3", "4,5" };
            Line line8 = new Line();
            line8.Points = new string[] { "4,3", "4.3,3.2", "4.3,3.7" };

            this.Lines.AddRange(new Line[] { line1, line2, line3, line4, line5, line6, line7, line8 });


            // Circles are 0.4 wide and offset 0.2 to the left, so each is centred on its column.
            // For column 3 it spans x 2.8 to 3.2 and y 2.6 to 3.0.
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

            // Number labels 1 to 4 share the circles' x positions and sit at y 2.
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


            // The title label at (1,0.5) uses FontSize 16.
            Text text5 = new Text();
            text5.Note = "示波器";
            text5.Location = "1,0.5";
            text5.FontSize = 16;
            this.Texts.Add(text5);

            // The four foot points equal the lower ends (x,5) of the straight strokes. They are
            // added before InitFoot runs, so that call sees all four. Moving a stroke end without
            // moving its foot point would separate the two.
            this.Foots.Add("1,5");
            this.Foots.Add("2,5");
            this.Foots.Add("3,5");
            this.Foots.Add("4,5");
            InitFoot();
        }
    }
}

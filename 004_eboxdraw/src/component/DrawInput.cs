/*
 * Fills the inherited DrawInstrument shape lists with a fixed picture titled 输入 (input). The
 * picture has a body rectangle and four numbered terminal columns at x 1 to 4, each drawn with a
 * circle, a number, a bent stroke and a straight lead. The leads extend to y 5, the bottom of the
 * 5 by 5 Size. Their ends are registered as foot points before InitFoot is called. All shapes come
 * from one Init call in the constructor.
 */
using System.Collections.Generic;
using eboxdraw.draw;
using System.Drawing;
namespace eboxdraw.component
{
    public class DrawInput : DrawInstrument
    {
        public DrawInput()
        {
            Init();
        }
        private void Init()
        {
            Size = "5,5";
            Rect rect = new Rect();
            // The body occupies x 0.1 to 4.9 and y 0.1 to 3.9, leaving y 3.9 to 5 for the leads.
            rect.Location = "0.1,0.1";
            rect.Width = 4.8f;
            rect.Height = 3.8f;
            this.Rects.Add(rect);

           
            // The lead for column x runs straight from (x,3) to (x,5), crossing the body edge at
            // 3.9. The bent stroke goes to (x+0.3,3.2) and then down to (x+0.3,3.7).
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


            // Each 0.4-wide circle starts 0.2 left of its column, so for x = 4 it spans 3.8 to
            // 4.2. In y it spans 2.6 to 3.0, meeting the strokes at y 3.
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

            // The numbers 1 to 4 follow the circles' x positions at y 2.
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


            // This title starts at x 1.5, further right than the x 1 used by the other four-column
            // pictures, and uses FontSize 16.
            Text text5 = new Text();
            text5.Note = "输入";
            text5.Location = "1.5,0.5";
            text5.FontSize = 16;
            this.Texts.Add(text5);

            // The foot points (1,5) to (4,5) equal the lead ends, and they must be in place before
            // InitFoot is called. A lead moved without its matching foot point would no longer end
            // at that point.
            this.Foots.Add("1,5");
            this.Foots.Add("2,5");
            this.Foots.Add("3,5");
            this.Foots.Add("4,5");
            InitFoot();
        }
    }
}

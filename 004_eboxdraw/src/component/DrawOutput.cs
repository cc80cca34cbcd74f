/*
 * Builds a fixed output symbol on a 5 by 5 grid from coordinate strings put into the inherited
 * shape lists. The symbol has a box, four numbered terminals and a caption, and each terminal is
 * drawn as a lead, a bent stroke and a small circle. The constructor runs Init once, which fills
 * every list, then registers four foot points and calls InitFoot.
 */
using eboxdraw.draw;

namespace eboxdraw.component
{
    public class DrawOutput : DrawInstrument
    {

        public DrawOutput()
        {
            this.Init();
        }

        private void Init()
        {
            this.Size = "5,5";
            Rect rect = new Rect();
            rect.Location = "0.1,0.1";
            // The box spans 0.1 to 4.9 across and 0.1 to 3.9 down, so leads starting at y 3 begin
            // inside it and cross its lower edge.
            rect.Width = 4.8f;
            rect.Height = 3.8f;


            Rects.Add(rect);


            Line line1 = new Line();
            // Each terminal at x = 1, 2, 3 or 4 gets a straight lead from y 3 to the grid's edge
            // at y 5. It also gets a bent stroke from the same start, shifted 0.3 right and ending
            // at y 3.7.
            line1.Points = new string[] { "1,3", "1,5" };
            Line line12 = new Line();
            line12.Points = new string[] { "1,3", "1.3,3.2","1.3,3.7" };

            Line line21 = new Line();
            line21.Points = new string[] { "2,3", "2,5" };
            Line line22 = new Line();
            line22.Points = new string[] { "2,3", "2.3,3.2", "2.3,3.7" };


            Line line31 = new Line();
            line31.Points = new string[] { "3,3", "3,5" };
            Line line32 = new Line();
            line32.Points = new string[] { "3,3", "3.3,3.2", "3.3,3.7" };

            Line line41 = new Line();
            line41.Points = new string[] { "4,3", "4,5" };
            Line line42 = new Line();
            line42.Points = new string[] { "4,3", "4.3,3.2", "4.3,3.7" };
            Lines.AddRange(new Line[] { line1, line12, line21, line22, line31, line32, line41, line42 });

            Circle circle1 = new Circle();
            // Each circle's x is 0.2, half its 0.4 width, left of its lead, and its 0.4 height
            // runs from y 2.6 to 3.0.
            circle1.Location = "0.8,2.6";
            circle1.Width = 0.4f;
            circle1.Height = 0.4f;

            Circle circle2 = new Circle();
            circle2.Location = "1.8,2.6";
            circle2.Width = 0.4f;
            circle2.Height = 0.4f;

            Circle circle3 = new Circle();
            circle3.Location = "2.8,2.6";
            circle3.Width = 0.4f;
            circle3.Height = 0.4f;

            Circle circle4 = new Circle();
            circle4.Location = "3.8,2.6";
            circle4.Width = 0.4f;
            circle4.Height = 0.4f;

            Circles.Add(circle1);
            Circles.Add(circle2);
            Circles.Add(circle3);
            Circles.Add(circle4);

            Text text1 = new Text();
            text1.Location = "0.8,2";
            text1.Note = "1";

            Text text2 = new Text();
            text2.Location = "1.8,2";
            text2.Note = "2";

            Text text3 = new Text();
            text3.Location = "2.8,2";
            text3.Note = "3";

            Text text4 = new Text();
            text4.Location = "3.8,2";
            text4.Note = "4";

            Texts.Add(text1);
            Texts.Add(text2);
            Texts.Add(text3);
            Texts.Add(text4);

            Text textOut = new Text();
            textOut.Note = "输出";
            textOut.Location = "1.5,0.5";
            textOut.FontSize = 16f;
            Texts.Add(textOut);

            // The four foot points equal the lower ends of the leads at y 5, and all of them are
            // added before InitFoot is called.
            this.Foots.Add("1,5");
            this.Foots.Add("2,5");
            this.Foots.Add("3,5");
            this.Foots.Add("4,5");
            this.InitFoot();
        }

        


    }
}

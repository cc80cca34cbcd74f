/*
 * Builds a fixed signal source panel drawing on a 5 by 5 grid from "x,y" coordinate strings. It
 * adds a background rectangle, four numbered button circles with labels, a title, and lead lines
 * ending at four foot points, all placed in collections inherited through DrawInstrument. The
 * constructor runs Init once, and Init finishes by calling InitFoot after every foot point is
 * added.
 */
using eboxdraw.draw;
using System.Collections.Generic;

namespace eboxdraw.component
{
    /// <summary>
    /// 信号发生器面板
    /// </summary>
    public class DrawDg:DrawInstrument
    {
        public DrawDg()
        {
            // Every shape is set up at construction, so each instance starts with the full panel.
            Init();
        }

        private void Init()
        {
            // Every coordinate used below stays within this 5 by 5 area.
            Size = "5,5";
            //背景
            Rect rect = new Rect();
            // With a 4.8 width and 3.8 height, the background spans x 0.1 to 4.9 and y 0.1 to 3.9,
            // leaving a 0.1 margin.
            rect.Location = "0.1,0.1";
            rect.Width = 4.8f;
            rect.Height = 3.8f;
            Rects.Add(rect);
            //连接线
            Line line0 = new Line();
            // Each column x = 1 to 4 gets two lines. One is straight from (x,3) down to the foot
            // at (x,5), and one bends through (x+0.3,3.2) to (x+0.3,3.7).
            line0.Points = new string[] { "1,3", "1,5" };
            Line line1 = new Line();
            line1.Points = new string[] { "1,3","1.3,3.2","1.3,3.7" };
            Line line2 = new Line();
            line2.Points = new string[] { "2,3","2,5"};
            Line line3 = new Line();
            line3.Points = new string[] { "2,3","2.3,3.2","2.3,3.7" };

            Line line4 = new Line();
            line4.Points = new string[] { "3,3", "3,5" };
            Line line5 = new Line();
            line5.Points = new string[] { "3,3", "3.3,3.2", "3.3,3.7" };
            Line line6 = new Line();
            line6.Points = new string[] { "4,3","4,5"};
            Line line7 = new Line();
            line7.Points = new string[] { "4,3","4.3,3.2","4.3,3.7"};
            Lines.AddRange(new Line[]{line0,line1,line2,line3,line4,line5,line6,line7});
            //按钮
            Circle cir1 = new Circle();
            // Each circle's x is 0.2 less than its column, for example 0.8 for column 1.
            cir1.Location = "0.8,2.6";
            cir1.Width = 0.4f;
            cir1.Height = 0.4f;
            Circles.Add(cir1);
            Circle cir2 = new Circle();
            cir2.Location = "1.8,2.6";
            cir2.Width = 0.4f;
            cir2.Height = 0.4f;
            Circles.Add(cir2);
            Circle cir3 = new Circle();
            cir3.Location = "2.8,2.6";
            cir3.Width = 0.4f;
            cir3.Height = 0.4f;
            Circles.Add(cir3);
            Circle cir4 = new Circle();
            cir4.Location = "3.8,2.6";
            cir4.Width = 0.4f;
            cir4.Height = 0.4f;
            Circles.Add(cir4);
            //标签
            Text txt1 = new Text();
            // Number labels use the same x as the circles, with y at 2 instead of 2.6.
            txt1.Location = "0.8,2";
            txt1.Note = "1";
            Texts.Add(txt1);
            Text txt2 = new Text();
            txt2.Location = "1.8,2";
            txt2.Note = "2";
            Texts.Add(txt2);
            Text txt3 = new Text();
            txt3.Location = "2.8,2";
            txt3.Note = "3";
            Texts.Add(txt3);
            Text txt4 = new Text();
            txt4.Location = "3.8,2";
            txt4.Note = "4";
            Texts.Add(txt4);
            Text txt5 = new Text();
            txt5.Note = "信号源";
            txt5.Location = "1,0.5";
            txt5.FontSize = 16;
            Texts.Add(txt5);
            //焊盘
            Foots.Add("1,5");
            Foots.Add("2,5");
            Foots.Add("3,5");
            Foots.Add("4,5");
            // Called only after all four foot points are in Foots.
            InitFoot();
        }
    }
}

/*
 * Draws a -5V supply symbol on a 3 by 3 grid, with a bar at y 1, a stem from its middle down to
 * (1.5,3) and a label. Its single foot is the stem's lower end.
 */
using eboxdraw.draw;

namespace eboxdraw.component
{
    public class DrawVee : DrawVss
    {

        public DrawVee()
        {
            this.Init();
        }

        private void Init()
        {
            this.Size = "3,3";

            Line line1 = new Line();
            line1.Points = new string[] { "0.3,1", "2.7,1" };


            Line line2 = new Line();
            line2.Points = new string[] { "1.5,1", "1.5,3" };

            this.Lines.Add(line1);
            this.Lines.Add(line2);

            Text textV = new Text();
            textV.Note = "-5V";
            textV.Location = "0.6,0.1";
            textV.FontSize = 14f;
            this.Texts.Add(textV);

            this.Foots.Add("1.5,3");
            this.InitFoot();
        }

        /// <summary>
        /// Code holding a DrawVss reference gets a fresh object of this exact supply type.
        /// </summary>
        public override DrawVss NewInstance()
        {
            return new DrawVee();
        }
    }
}

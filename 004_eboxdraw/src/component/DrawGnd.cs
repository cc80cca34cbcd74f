/*
 * Builds a fixed ground-style symbol from one vertical stem and three horizontal bars that get
 * shorter as they go down. It adds one foot point at the top of the stem. NewInstance lets code
 * that holds a DrawVss create a new copy of this same shape.
 */
using eboxdraw.draw;

namespace eboxdraw.component
{
    public class DrawGnd:DrawVss
    {
        public DrawGnd()
        {
            Init();
        }
        private void Init()
        {
            this.Size = "3,3";
            Line line1 = new Line();
            // The stem runs from (1.5,0) to (1.5,1.5). The three bars are centred on x 1.5 and
            // shrink from 2.4 to 1.6 to 0.8 units wide at y 1.5, 2 and 2.5.
            line1.Points = new string[] { "1.5,0", "1.5,1.5" };
            this.Lines.Add(line1);

            Line line2 = new Line();
            line2.Points = new string[] { "0.3,1.5", "2.7,1.5" };
            this.Lines.Add(line2);

            Line line3 = new Line();
            line3.Points = new string[] { "0.7,2", "2.3,2" };
            this.Lines.Add(line3);

            Line line4 = new Line();
            line4.Points = new string[] { "1.1,2.5", "1.9,2.5" };
            this.Lines.Add(line4);

            // The foot point is the stem's top end, and it is added before InitFoot runs.
            Foots.Add("1.5,0");
            InitFoot();
        }
        /// <summary>
        /// Returns a fresh DrawGnd, whose constructor rebuilds all the shapes, instead of sharing
        /// this instance's lists.
        /// </summary>
        public override DrawVss NewInstance()
        {
            return new DrawGnd();
        }
    }
}

/*
 * Adds a single labelled square to the inherited shape lists. It has no terminal shapes and adds
 * no foot points.
 */
using eboxdraw.draw;
using System.Drawing;
namespace eboxdraw.component
{
    public class DrawEbox:DrawInstrument
    {
        public DrawEbox()
        {
            this.Init();
        }
        private void Init()
        {
               this.Size = "5,5";
            Rect rect = new Rect();
            // The square starts at the origin and spans 0 to 4.8 on both axes, inside the 5 by 5
            // Size.
            rect.Location = "0,0";
            rect.Width = 4.8f;
            rect.Height = 4.8f;
            this.Rects.Add(rect);
            Text text = new Text();
            text.Note = "ELF-BOX2";
            text.Location = "1,2";
            text.FontSize = 12;
            this.Texts.Add(text);
        }
    }
}

/*
 * Places a text box through the rectangle tool's flow. Mouse-down always uses the
 * getUnit-converted pointer, ignoring CurrentPoint, and adds a DrawText. A left drag moves handle
 * 5 of GraphicsList[0]. Mouse-up stores the text in textList, then calls ToolRectangle.OnMouseUp,
 * which ends in ToolObject.OnMouseUp.
 */
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using eboxdraw.component;
using Ebox.Tool;

namespace DrawTools
{
    /// <summary>
    /// Draws a Text object
    /// </summary>
    /// 
    public class ToolText : ToolRectangle
    {

        /// <summary>
        /// Separate from the inherited rect field, so ToolRectangle's mouse-up does not add this
        /// text object to rectList.
        /// </summary>
        private DrawText text;


        private List<DrawText> textList = new List<DrawText>();


        public ToolText()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "ELFLECT.Resources.Text.cur"));

            
            MinSize = new Size(40, 20);
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            int x = DrawUtil.getUnit(e.X, drawArea.unit);
            int y = DrawUtil.getUnit(e.Y, drawArea.unit);
            text = new DrawText(new PointF(x,y));
            AddNewObject(drawArea,text);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor =Cursor;
            // The Count check avoids indexing an empty list when a drag arrives with nothing
            // added.
            if (e.Button == MouseButtons.Left && drawArea.GraphicsList.Count > 0)
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                Point mv = new Point(x, y);
                drawArea.GraphicsList[0].MoveHandleTo(mv,5);
                drawArea.Refresh();   
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {

            if (text != null)
            {
                textList.Add(text);
                text = null;
            }
            base.OnMouseUp(drawArea, e);

        }


    }
}

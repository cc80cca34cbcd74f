/*
 * Draws a rectangle. Mouse-down creates a 100 by 100 DrawRec at CurrentPoint or at the converted
 * pointer, remembers that corner in mouseDownPoint and adds the rectangle. A left drag moves
 * handle 5 of GraphicsList[0] to the converted pointer. Mouse-up stores the rectangle in rectList
 * before ToolObject normalizes it and completes the tool.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using eboxdraw.component;




namespace DrawTools
{
    /// <summary>
    /// Draws a Rectangle object
    /// </summary>
    /// 
    public class ToolRectangle : ToolObject
    {
        public DrawRec rect;
        public PointF mouseDownPoint;

        public List<DrawRec> rectList = new List<DrawRec>();
        public ToolRectangle()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "ELFLECT.Resources.Rectangle.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        
        {
            if (drawArea.CurrentPoint != new PointF(0, 0))
            { 
                rect = new DrawRec(drawArea.CurrentPoint,100,100);
                mouseDownPoint = drawArea.CurrentPoint; }
            else
            {
                int x = Ebox.Tool.DrawUtil.getUnit(e.X, drawArea.unit);
                int y = Ebox.Tool.DrawUtil.getUnit(e.Y, drawArea.unit);
                mouseDownPoint = new PointF(x,y);
                rect = new DrawRec(mouseDownPoint, 100, 100);
            }

            

            AddNewObject(drawArea, rect);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            int x = Ebox.Tool.DrawUtil.getUnit(e.X,drawArea.unit);
            int y = Ebox.Tool.DrawUtil.getUnit(e.Y, drawArea.unit);


            // Checking Count keeps the drag from indexing an empty list.
            if (e.Button == MouseButtons.Left && drawArea.GraphicsList.Count > 0)
            {
                Point mv = new Point(x, y);
                drawArea.GraphicsList[0].MoveHandleTo(mv,5);
                drawArea.Refresh();
            }
            
        }

        /// <summary>
        /// IsComplete is not set here; ToolObject.OnMouseUp sets it. ToolText reaches this method
        /// through base.OnMouseUp, and the null check skips the add when rect was not set.
        /// </summary>
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (rect != null)
            {
                rectList.Add(rect);

                rect = null;
            }
            base.OnMouseUp(drawArea, e);
        }
    }
}

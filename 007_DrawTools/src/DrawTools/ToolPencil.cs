/*
 * Builds a multi-point pencil line across several clicks: the first mouse-down creates it and adds
 * it through AddNewObject, later left clicks append points, and a right click or a click with a
 * nonzero CurrentPoint finishes it. IsComplete stays false until then, so OnMouseUp skips
 * ToolObject's closing steps and the mouse stays captured between clicks. Mouse moves update a
 * preview end point and an axis-aligned helper point taken from the last stored point.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using eboxdraw.component;
using Ebox.Tool;

namespace DrawTools
{
    /// <summary>
    /// Draws a Pencil object
    /// </summary>
    /// 
    class ToolPencil : ToolObject
    {
       public DrawPencil pencil;
       public PointF sP;

       public List<DrawPencil> pencilList = new List<DrawPencil>();

        public ToolPencil()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "ELFLECT.Resources.zLines.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (pencil == null)
            {
                
                if (drawArea.CurrentPoint != new PointF(0, 0))
                    pencil = new DrawPencil(drawArea.CurrentPoint);
                else
                {
                    int x = DrawUtil.getUnit(e.X, drawArea.unit);
                    int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                    pencil = new DrawPencil(new PointF(x,y));
                }

                // Marks the tool as mid-drawing so OnMouseUp leaves capture and completion alone.
                IsComplete = false;
                pencil.isFirst = true;
                AddNewObject(drawArea, pencil);

            }
            else if (!pencil.isComplete)
            {

                if (e.Button == MouseButtons.Right && !pencil.isComplete)
                {

                    // A right click with only the starting point removes the selection
                    // AddNewObject made, so a single-point line is not kept.
                    if (pencil.linePList.Count == 1)
                    {
                        drawArea.GraphicsList.DeleteSelection();
                    }
                    pencil.isComplete = true;
                    IsComplete = true;
                    pencil = null;
                }
                else if (drawArea.CurrentPoint != new PointF(0, 0) && !pencil.isComplete)
                {
                    // Snaps the final point to CurrentPoint and ends the line.
                    pencil.AddEndPoint(drawArea.CurrentPoint);
                    pencil.isComplete = true;
                    IsComplete = true;
                    pencil=null;
                }
                else if (!pencil.isComplete)
                {
                    int x = DrawUtil.getUnit(e.X, drawArea.unit);
                    int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                    pencil.AddPoint(new PointF(x, y));
                }

                if (pencil != null)
                {
                    // isFirst only lasts until the first follow-up click.
                    if (pencil.isFirst)
                    {
                        pencil.isFirst = false;
                    }
                }
            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            int x = DrawUtil.getUnit(e.X, drawArea.unit);
            int y = DrawUtil.getUnit(e.Y, drawArea.unit);

            if (pencil != null && !pencil.isComplete)
            {
                // When getNum for X exceeds that for Y, nearP keeps the last point's Y, a
                // horizontal step; otherwise it keeps the last point's X, a vertical step.
                if (DrawUtil.getNum(e.X, pencil.linePList.Last().X) > DrawUtil.getNum(e.Y, pencil.linePList.Last().Y))
                {
                    pencil.nearP = new PointF(x, pencil.linePList.Last().Y);
                }
                else
                {
                    pencil.nearP = new PointF(pencil.linePList.Last().X, y);
                }

                pencil._endPoint = new PointF(x, y);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Runs the closing steps only once a mouse-down has finished the line; the finishing
            // branches already set pencil to null, so in that path only base.OnMouseUp runs here.
            if (IsComplete)
            {
                if (pencil != null)
                {
                    pencilList.Add(pencil);
                    pencil = null;
                }
                base.OnMouseUp(drawArea, e);
            }
        }
    }
}

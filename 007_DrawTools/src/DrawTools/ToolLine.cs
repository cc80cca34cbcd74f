/*
 * Draws a DrawLine by press-drag-release. Mouse-down creates a short line at CurrentPoint or at
 * the converted click and adds it to the area. A left-button drag moves handle 2 of
 * GraphicsList[0], constrained by drawArea.lineStyle. Mouse-up fixes the end and clears endpoint
 * marks on earlier lines. It also records in straight whether the line is vertical or horizontal,
 * then stores it in lineList.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using eboxdraw;
using eboxdraw.component;
using Ebox.Tool;


namespace DrawTools
{
    public class ToolLine : ToolObject
    {
        public DrawLine line;

        public List<DrawLine> lineList = new List<DrawLine>();

        public ToolLine()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Line.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            //平铺线段
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                line = new DrawLine(drawArea.CurrentPoint.X, drawArea.CurrentPoint.Y, drawArea.CurrentPoint.X + 10, drawArea.CurrentPoint.Y + 10);
            else
            {
                // A click converted to (30,50) gives an initial end of (40,50).
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                line = new DrawLine(x, y, x + 10, y);
            }
            this.AddNewObject(drawArea, line);

        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                PointF pf;
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                // The 水平线 style keeps the start's Y and the 垂直线 style keeps its X, so the drag
                // moves along one axis only. Any other style follows the pointer freely.
                if (drawArea.lineStyle == DrawLine.Drawdirect.水平线)
                    pf = new PointF(x, line._startPoint.Y);
                else if (drawArea.lineStyle == DrawLine.Drawdirect.垂直线)
                    pf = new PointF(line._startPoint.X, y);
                else
                    pf = new PointF(x, y);



                drawArea.GraphicsList[0].MoveHandleTo((PointF)pf, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // A CurrentPoint equal to the start would make the line zero-length, so in that case
            // the dragged end is kept.
            if (drawArea.CurrentPoint != new PointF(0f, 0f) && drawArea.CurrentPoint != line._startPoint)
                line._endPoint = drawArea.CurrentPoint;
            //删除上一次的选中样式------
            foreach (DrawLine l in lineList)
            {
                l.isEndPoint = false;
                l.isStartPoint = false;


            }
            if (line != null)
            {
                // Equal X is tested first, so start (20,40) with end (20,90) gives 垂直线, and so
                // does a zero-length line. A slanted line leaves straight unchanged.
                if (line._endPoint.X == line._startPoint.X)
                    line.straight = DrawLine.Drawdirect.垂直线;
                else if (line._endPoint.Y == line._startPoint.Y)
                    line.straight = DrawLine.Drawdirect.水平线;
                lineList.Add(line);
                line = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }

    }


}

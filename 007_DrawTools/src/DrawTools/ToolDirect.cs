/*
 * Draws a DrawDirect segment by press-drag-release. Mouse-down creates it with a short default end
 * and adds it to the area. A left-button drag moves handle 2 of GraphicsList[0] along the start's
 * row. Mouse-up appends the segment to directList, clears the field and sets IsComplete.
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
    class ToolDirect : ToolObject
    {
        public DrawDirect direct;

        public List<DrawDirect> directList = new List<DrawDirect>();
        public ToolDirect()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.direct.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            //平铺线段
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                direct = new DrawDirect(drawArea.CurrentPoint, new PointF(drawArea.CurrentPoint.X + 10, drawArea.CurrentPoint.Y + 10));
            else
            {
                // With no CurrentPoint the end sits 10 units right of the converted click, so
                // (30,50) gets end (40,50). With a CurrentPoint it sits 10 right and 10 down.
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                direct = new DrawDirect(new PointF(x, y), new PointF(x + 10, y));
            }
            this.AddNewObject(drawArea, direct);

        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                // Y is pinned to the start point, so vertical pointer movement does not tilt the
                // segment.
                PointF pf = new PointF(e.X, direct._startPoint.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)pf, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (directList != null)
            {
                directList.Add(direct);
                direct = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

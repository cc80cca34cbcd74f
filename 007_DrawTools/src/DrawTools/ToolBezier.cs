/*
 * Draws a DrawBezier with a press-drag-release gesture. Each mouse-down creates a new curve whose
 * end starts 10 units right of its start and adds it to the area. Moves drag the end to the
 * pointer. Mouse-up fixes the end, stores the curve in bezierList and clears the field, so later
 * moves stop at the null check.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using eboxdraw.component;
using Ebox.Tool;
using eboxdraw;


namespace DrawTools
{
    class ToolBezier : ToolObject
    {

        public DrawBezier bezier;
        PointF tan;
        bool isTan1;
        bool isTan2;
        bool isEndPoint;


        public List<DrawBezier> bezierList = new List<DrawBezier>();

        public ToolBezier()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Bezier.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            // The pointer position is used as is, with no getUnit step; a click at (40,60) gives
            // start (40,60) and end (50,60).
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                bezier = new DrawBezier(drawArea.CurrentPoint, new PointF(drawArea.CurrentPoint.X + 10, drawArea.CurrentPoint.Y));
            else
                bezier = new DrawBezier((PointF)e.Location, new PointF(e.Location.X + 10, e.Location.Y));
            this.AddNewObject(drawArea, bezier);

        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            // The end follows the pointer while a curve is in progress.
            if (bezier == null) return;
            bezier.endPoint = (PointF)e.Location;
            if (e.Button == MouseButtons.Left)
            {
                Point point = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {


            // A non-zero CurrentPoint replaces the dragged end.
            if (bezier != null && drawArea.CurrentPoint != new PointF(0f, 0f))
                bezier.endPoint = drawArea.CurrentPoint;
            if (bezier != null)
            {
                bezierList.Add(bezier);
                bezier = null;
            }
            // Set even when no curve was in progress.
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }

    }
}

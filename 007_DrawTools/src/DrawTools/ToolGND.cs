/*
 * Places a DrawGND with one click, at drawArea.CurrentPoint or, when that is (0,0), at the pointer
 * passed through DrawUtil.getUnit, and adds it to the area. A left-button drag moves handle 2 of
 * GraphicsList[0] to the raw pointer and repaints. Mouse-up appends gnd to gndList, clears the
 * field and sets IsComplete.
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
    class ToolGND : ToolObject
    {
        public DrawGND gnd;

        public List<DrawGND> gndList = new List<DrawGND>();
        public ToolGND()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.GND.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            // A (0,0) CurrentPoint counts as unset, so the click position is converted and used.
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                gnd = new DrawGND(drawArea.CurrentPoint);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                gnd = new DrawGND(new PointF(x, y));



            }
            this.AddNewObject(drawArea, gnd);

        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                // The drag uses raw pointer coordinates, unlike the getUnit-converted placement.
                Point point = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (gndList != null)
            {
                gndList.Add(gnd);
                gnd = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

/*
 * Places a DrawDiode with one click, at drawArea.CurrentPoint or, when that is (0,0), at the
 * pointer run through DrawUtil.getUnit. A left-button drag moves handle 2 of GraphicsList[0] and
 * repaints. Mouse-up appends the diode to diodeList, clears the field and sets IsComplete.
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
    class ToolDiode : ToolObject
    {
        public DrawDiode diode;
        public List<DrawDiode> diodeList = new List<DrawDiode>();
        public ToolDiode()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Diode.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                diode = new DrawDiode(drawArea.CurrentPoint);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                diode = new DrawDiode(new PointF(x, y));
            }
            this.AddNewObject(drawArea, diode);

        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                // The drag uses raw pointer coordinates, not getUnit ones.
                Point point = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // The null check makes a second mouse-up, or one with no preceding mouse-down, leave
            // the list unchanged.
            if (diode != null)
            {
                diodeList.Add(diode);
                diode = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

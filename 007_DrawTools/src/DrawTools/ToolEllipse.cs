/*
 * Draws a DrawEllipse. Mouse-down creates one with radius 10, centred on CurrentPoint or on the
 * getUnit-converted click. A left-button drag resets the radius from the pointer, moves handle 2
 * of GraphicsList[0] and repaints. Mouse-up is inherited from ToolRectangle.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using eboxdraw.component;
using Ebox.Tool;
using eboxdraw;


namespace DrawTools
{
    public class ToolEllipse : ToolRectangle
    {
        DrawEllipse el;
        public ToolEllipse()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Ellipse.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                el = new DrawEllipse(drawArea.CurrentPoint, 10);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                el = new DrawEllipse(new PointF(x, y), 10);
            }
            this.AddNewObject(drawArea, el);

        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {


            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                // Only horizontal distance counts: centre X 100 and pointer X 130 give radius 30.
                el.radius = e.X - el.center.X;
                Point point = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

    }
}

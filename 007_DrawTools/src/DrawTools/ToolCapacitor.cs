/*
 * Places a DrawCapacitor with one click. Mouse-down creates it at drawArea.CurrentPoint, or at the
 * pointer passed through DrawUtil.getUnit when CurrentPoint is (0,0), and adds it to the area. A
 * left-button drag moves handle 2 of GraphicsList[0] and repaints. Mouse-up stores the part in
 * capacitorList, clears the field and sets IsComplete.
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
    class ToolCapacitor : ToolObject
    {
        public DrawCapacitor capacitor;
        public List<DrawCapacitor> capacitorList = new List<DrawCapacitor>();
        public ToolCapacitor()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Capacitator.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // A CurrentPoint of (0,0) is treated as unset, so the click position is used instead.
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                capacitor = new DrawCapacitor(drawArea.CurrentPoint);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                capacitor = new DrawCapacitor(new PointF(x, y));
            }

            this.AddNewObject(drawArea, capacitor);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {

                // The drag position goes through getUnit as well, the same conversion the
                // placement point gets.
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);


                Point point = new Point(x, y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (capacitor != null)
            {
                capacitorList.Add(capacitor);
                capacitor = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

/*
 * Places a DrawPMOS with one click, at drawArea.CurrentPoint or, when that is (0,0), at the
 * pointer converted by DrawUtil.getUnit, and adds it to the area. A left-button drag moves handle
 * 2 of GraphicsList[0] to the raw pointer and repaints. Mouse-up appends it to pmosList, clears
 * the field and sets IsComplete.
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
    class ToolPMOS : ToolObject
    {
        public DrawPMOS pmos;


        public List<DrawPMOS> pmosList = new List<DrawPMOS>();
        public ToolPMOS()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.PMOS.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            // A (0,0) CurrentPoint counts as unset, so the click position is converted and used.
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                pmos = new DrawPMOS(drawArea.CurrentPoint);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                pmos = new DrawPMOS(new PointF(x, y));
            }
            this.AddNewObject(drawArea, pmos);


        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                Point point = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (pmosList != null)
            {
                pmosList.Add(pmos);
                pmos = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

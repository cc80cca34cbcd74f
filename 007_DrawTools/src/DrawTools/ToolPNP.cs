/*
 * Places a PNP object. Mouse-down creates it at the area's current point, or at the pointer
 * converted by DrawUtil.getUnit when that point is (0,0), and hands it to AddNewObject. A
 * left-button drag moves handle 2 of GraphicsList[0], and mouse-up records the object in pnpList
 * and finishes through ToolObject.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eboxdraw.component;

namespace DrawTools
{
    /// <summary>
    /// Draws a PNP object
    /// </summary>
    /// 
    class ToolPNP : ToolObject
    {
        public DrawPNP pnp;
        public List<DrawPNP> pnpList = new List<DrawPNP>();

        public ToolPNP()
        {
            Cursor = new Cursor(System.Reflection.Assembly.GetExecutingAssembly().
                GetManifestResourceStream("ELFLECT.Resources.PNP.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.CurrentPoint != new PointF(0, 0))
                pnp = new DrawPNP(drawArea.CurrentPoint);
            else
            {
                int x = Ebox.Tool.DrawUtil.getUnit(e.X, drawArea.unit);
                int y = Ebox.Tool.DrawUtil.getUnit(e.Y, drawArea.unit);
                pnp = new DrawPNP(new PointF(x, y));
            }
            
            AddNewObject(drawArea, pnp);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                Point mv = new Point(e.X, e.Y);
                // Uses the raw pointer position, not the getUnit-converted one used for placement.
                drawArea.GraphicsList[0].MoveHandleTo(mv,2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {


            if (pnpList != null)
            {
                pnpList.Add(pnp);
                // Cleared so the next mouse-down starts a new object.
                pnp = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }

    }
}

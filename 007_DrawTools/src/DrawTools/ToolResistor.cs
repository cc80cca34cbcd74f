/*
 * Places a resistor. Mouse-down builds a DrawResistor at CurrentPoint, or at the getUnit-converted
 * pointer when CurrentPoint is (0,0), and adds it through AddNewObject. A left drag moves handle 2
 * of GraphicsList[0], and mouse-up records the resistor in resistorList and finishes through
 * ToolObject.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using eboxdraw.component;

namespace DrawTools
{
    /// <summary>
    /// Draws a Resistor object
    /// </summary>
    /// 
    class ToolResistor : ToolObject
    {
        public DrawResistor resistor;
        

        public List<DrawResistor> resistorList = new List<DrawResistor>();

        public ToolResistor()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                "ELFLECT.Resources.Resistor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.CurrentPoint != new PointF(0, 0))
                resistor = new DrawResistor(drawArea.CurrentPoint);
            else {
                int x = Ebox.Tool.DrawUtil.getUnit(e.X, drawArea.unit);
                int y = Ebox.Tool.DrawUtil.getUnit(e.Y, drawArea.unit);
                resistor = new DrawResistor(new PointF(x, y));
            }
           
            AddNewObject(drawArea, resistor);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                // Unlike the placement point, the drag target is the raw pointer position.
                Point mv = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo(mv,2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {


            // The null check keeps a release with no matching press from adding null to the list.
            if (resistor != null)
            {
                resistorList.Add(resistor);
                resistor = null;
            }
            // Set before base.OnMouseUp, which sets it again after normalizing.
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }

}

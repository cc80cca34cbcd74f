/*
 * Places a power object. Mouse-down builds a DrawPower at CurrentPoint, or at the
 * getUnit-converted pointer when CurrentPoint is (0,0), and adds it via AddNewObject. A left drag
 * moves handle 2 of GraphicsList[0], and mouse-up stores the object in powerList and hands off to
 * ToolObject.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using eboxdraw.component;



namespace DrawTools
{
    /// <summary>
    /// Draws a Power object
    /// </summary>
    /// 
    class ToolPower : ToolObject
    {
        public DrawPower power;
       

        public List<DrawPower> powerList = new List<DrawPower>();
        


        public ToolPower()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().
                        GetManifestResourceStream("ELFLECT.Resources.power.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            // (0,0) is treated as no current point, so the converted pointer position is used
            // instead.
            if (drawArea.CurrentPoint != new PointF(0, 0))
                power = new DrawPower(drawArea.CurrentPoint);
            else
            {
                int x = Ebox.Tool.DrawUtil.getUnit(e.X, drawArea.unit);
                int y = Ebox.Tool.DrawUtil.getUnit(e.Y, drawArea.unit);
                power = new DrawPower(new PointF(x, y));
            }
            AddNewObject(drawArea, power);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                // The drag target is the raw pointer position, not a converted one.
                Point mv = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo(mv,2);
                drawArea.Refresh();
            }
            
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {


            if (powerList != null)
            {
                powerList.Add(power);
                // Cleared so the next press creates a fresh object.
                power = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

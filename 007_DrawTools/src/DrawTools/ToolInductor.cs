/*
 * Places a DrawInductor with one click, at drawArea.CurrentPoint or, when that is (0,0), at the
 * pointer converted through DrawUtil.getUnit, and adds it to the area. A left-button drag moves
 * handle 2 of GraphicsList[0] to the raw pointer and repaints. Mouse-up appends it to itList,
 * clears the field and sets IsComplete.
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
    class ToolInductor : ToolObject
    {
        /// <summary>
        /// The inductor placed by the latest mouse-down; mouse-up moves it into itList and clears
        /// it.
        /// </summary>
        public DrawInductor it;
        public List<DrawInductor> itList = new List<DrawInductor>();
        public ToolInductor()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Inductor.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                it = new DrawInductor(drawArea.CurrentPoint);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                it = new DrawInductor(new PointF(x, y));
            }
            this.AddNewObject(drawArea, it);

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
            if (itList != null)
            {
                itList.Add(it);
                it = null;
            }
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }
    }
}

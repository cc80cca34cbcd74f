/*
 * Places numbered pins, at most sixteen. Mouse-down creates a DrawFooter numbered one past the
 * current list size and adds it to the area. Mouse-up truncates its location to multiples of 10,
 * appends it to footList and assigns that list to drawArea.FootList. Each mouse move first removes
 * pins flagged haveDel and then renumbers the rest from 1, so the numbering stays continuous after
 * deletions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using eboxdraw;
using eboxdraw.component;
using Ebox.Tool;


namespace DrawTools
{
    class ToolFooter : ToolObject
    {
        public DrawFooter foot;
        /// <summary>
        /// Set when a move removes a pin, so renumbering runs once after the removal loop.
        /// </summary>
        bool hasDel;
        public List<DrawFooter> footList = new List<DrawFooter>();
        public ToolFooter()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.redP.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.CurrentPoint != new PointF(0f, 0f))
                foot = new DrawFooter(drawArea.CurrentPoint);
            else
            {
                int x = DrawUtil.getUnit(e.X, drawArea.unit);
                int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                foot = new DrawFooter(new PointF(x, y));
            }

            // Three stored pins give this one Index 4. The number is set before the limit check.
            foot.Index = footList.Count + 1;
            // At sixteen pins a warning is shown and the pin is dropped, so mouse-up adds nothing.
            if (footList.Count < 16)
            {
                this.AddNewObject(drawArea, foot);
            }
            else
            {
                foot = null;
                MessageBox.Show("引脚已达上限！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Renumbers pins in list order; pins 1, 3 and 4 left after a deletion become 1, 2 and 3.
        /// </summary>
        private void resetList()
        {
            int i = 1;
            foreach (DrawFooter f in footList)
            {
                f.Index = i;
                i++;

            }
        }
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;



            for (int i = 0; i < footList.Count; i++)
            {
                if (footList[i].haveDel)
                {
                    footList.RemoveAt(i);
                    hasDel = true;
                }
            }
            if (hasDel)
            {
                resetList();
                hasDel = false;
            }


            if (e.Button == MouseButtons.Left)
            {
                Point point = new Point(e.X, e.Y);
                drawArea.GraphicsList[0].MoveHandleTo((PointF)point, 2);
                drawArea.Refresh();
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (foot != null)
            {
                // Integer division truncates, so a release at (37,52) stores (30,50).
                int _x = e.X / 10;
                int _y = e.Y / 10;
                foot.location = new PointF(10 * _x, 10 * _y);

                footList.Add(foot);
                drawArea.FootList = footList;
                foot = null;
            }
            // base.OnMouseUp is not called here.
            IsComplete = true;
        }
    }
}

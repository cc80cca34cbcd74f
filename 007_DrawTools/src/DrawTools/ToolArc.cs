/*
 * Builds an arc over three clicks on a DrawArea. The first click creates a DrawArc and adds it to
 * the area. While isFirst holds, moves drag startP, and the second click fixes it and sets
 * isSecond. Moves then drag endP, and the third click fixes it and marks the arc complete. The
 * mouse-up after that click stores the arc in arcList and clears the field, so the next click
 * starts a new arc. At each click a non-zero drawArea.CurrentPoint is used in preference to the
 * pointer position.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using eboxdraw.component;
using Ebox.Tool;
using eboxdraw;


namespace DrawTools
{
    class ToolArc : ToolObject
    {
        /// <summary>
        /// The arc being built, null between arcs. Its isFirst and isSecond flags record which
        /// click comes next.
        /// </summary>
        public DrawArc arc;
        PointF tan;

        public List<DrawArc> arcList = new List<DrawArc>();

        public ToolArc()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Bezier.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {

            if (arc == null)
            {
                if (drawArea.CurrentPoint != new PointF(0f, 0f))
                    arc = new DrawArc(drawArea.CurrentPoint);
                else
                {
                    int x = DrawUtil.getUnit(e.X, drawArea.unit);
                    int y = DrawUtil.getUnit(e.Y, drawArea.unit);
                    arc = new DrawArc(new PointF(x, y));
                }
                // Reset here because IsComplete can still be true from the previous arc; otherwise
                // the mouse-up of this first click would store the half-built arc.
                this.IsComplete = false;
                arc.isFirst = true;
                this.AddNewObject(drawArea, arc);

            }
            else
            {
                if (arc.isFirst && !arc.isSecond)
                {
                    if (drawArea.CurrentPoint != new PointF(0f, 0f))
                    {
                        arc.startP = drawArea.CurrentPoint;
                    }
                    else
                    {
                        int x = DrawUtil.getUnit(e.X, drawArea.unit);
                        int y = DrawUtil.getUnit(e.Y, drawArea.unit);

                        arc.startP = new PointF(x, y);
                    }
                    arc.isFirst = false;
                    arc.isSecond = true;
                }
                else if (!arc.isFirst && arc.isSecond)//isSecond
                {
                    if (drawArea.CurrentPoint != new PointF(0f, 0f))
                    {
                        arc.endP = drawArea.CurrentPoint;
                    }
                    else
                    {
                        // Without a CurrentPoint the end comes from DrawUtil.getOtherPoint, given
                        // the pointer's distance from circleP, the arc's radius, circleP and the
                        // raw pointer position.
                        arc.endP = DrawUtil.getOtherPoint(DrawUtil.Distance(arc.circleP, (PointF)e.Location), arc.radius, arc.circleP, (PointF)e.Location);
                    }
                    arc.isSecond = false;
                    arc.isComplete = true;
                    IsComplete = true;

                    drawArea.Refresh();
                }

            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            // Start and end follow the cursor until their click fixes them; with no arc in
            // progress there is nothing to follow.
            if (arc == null)
                return;
            if (arc.isFirst)
            {
                arc.startP = (PointF)e.Location;

            }
            if (arc.isSecond)
            {
                arc.endP = (PointF)e.Location;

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

            // Only the mouse-up after the third click passes this test; earlier mouse-ups leave
            // the arc in progress.
            if (IsComplete && arc != null)
            {
                arcList.Add(arc);
                arc = null;
            }

        }
    }
}

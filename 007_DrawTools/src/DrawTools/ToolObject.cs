/*
 * Base for object-creating tools: a subclass's mouse-down passes its new object to AddNewObject,
 * which makes it the sole selection, adds it, captures the mouse and marks the area dirty.
 * OnMouseUp then normalizes GraphicsList[0], releases capture and marks the tool complete.
 */
using System.Drawing;
using System.Windows.Forms;


namespace DrawTools
{
    /// <summary>
    /// Base class for all tools that create new objects
    /// </summary>
    public abstract class ToolObject : Tool
    {
        protected Cursor Cursor { get; set; }
        protected Size MinSize { get; set; }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.GraphicsList[0]!=null)drawArea.GraphicsList[0].Normalize();
            adjustForMinimumSize(drawArea);

            drawArea.Capture = false;
            IsComplete = true;
            drawArea.Refresh();
        }

        [System.CLSCompliant(false)]
        protected void AddNewObject(DrawArea drawArea, eboxdraw.component.DrawObj o)
        {
            drawArea.GraphicsList.UnselectAll();
            o.Selected = true;
            drawArea.GraphicsList.Add(o);
            drawArea.Capture = true;
            drawArea.Refresh();
            drawArea.SetDirty();
        }

        /// <summary>
        /// Override hook, run after Normalize; empty here.
        /// </summary>
        protected virtual void adjustForMinimumSize(DrawArea drawArea)
        {
        }
    }
}

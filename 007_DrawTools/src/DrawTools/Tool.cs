/*
 * Abstract base for mouse-driven drawing tools. Its mouse handlers and ToolActionCompleted do
 * nothing until overridden, and IsComplete is a public flag that derived tools set when their
 * action ends.
 */
using System.Windows.Forms;
using eboxdraw;
namespace DrawTools
{
    public abstract class Tool
    {
        public bool IsComplete = false;
        /// <summary>
        /// Constructor
        /// </summary>
        protected Tool()
        {
        }

        public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        { }

        public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        { }

        public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        { }

        public virtual void ToolActionCompleted()
        { }

    }
}

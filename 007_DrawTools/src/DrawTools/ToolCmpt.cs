/*
 * Adds a component built from the static json string. Each mouse-down passes json to
 * CmptFactory.CreateCmptByJson and, if an object comes back, sets its location to "500,500"
 * whatever the click position and adds it to the area. Mouse move and mouse-up only defer to the
 * base handlers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eboxdraw.component;
using System.Reflection;
using eboxdraw;
using Ebox.Component;

namespace DrawTools
{
  public  class ToolCmpt:ToolObject
    {
        private DrawCmpt cmpt;
        /// <summary>
        /// Static, so it is shared by every instance and must be set before the click.
        /// </summary>
        public static string json;
       
        private List<DrawCmpt> cmptList = new List<DrawCmpt>();
        public ToolCmpt()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Rectangle.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
              cmpt = CmptFactory.CreateCmptByJson(json);
            if (cmpt != null)
            {
                cmpt.Location = "500,500";
                AddNewObject(drawArea, cmpt);
            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseMove(drawArea, e);
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseUp(drawArea, e);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using eboxdraw.component;

namespace DrawTools
{
    /// <summary>
    /// The editor's canvas. Mouse events go to the active tool; objects live in GraphicsList.
    /// Moving the pointer over an end point of an object makes it CurrentPoint, the point new
    /// shapes and lines snap to; (0,0) means none.
    /// </summary>
    public class DrawArea : UserControl
    {
        /// <summary>
        /// The tools, in the order of _tools; the names are the ToolBox's tool names.
        /// </summary>
        public enum DrawToolType
        {
            Pointer, Rectangle, Line, Ellipse, Tri, Pencil, Text, Cmpt, Footer, Bezier, Resistor, Capacitor,
            Diode, Direct, GND, LED, Inductor, NMOS, NPN, PMOS, PNP, Power, Arc
        }

        public Tool[] _tools;
        public DrawToolType ActiveTool = DrawToolType.Pointer;
        public GraphicsList GraphicsList = new GraphicsList();
        public PointF CurrentPoint = new PointF(0, 0);
        /// <summary>
        /// Grid step in pixels that clicks snap to.
        /// </summary>
        public int unit = 10;
        public bool DrawNetRectangle;
        public Rectangle NetRectangle;
        /// <summary>
        /// When set, a press on an end point with the pointer tool starts a wire there.
        /// </summary>
        public bool isLineCmpt;
        public List<DrawFooter> FootList = new List<DrawFooter>();
        public DrawLine.Drawdirect lineStyle = DrawLine.Drawdirect.斜线;
        /// <summary>
        /// True once the drawing changed since the last New, Open or Save.
        /// </summary>
        public bool Dirty;

        private readonly DrawGrid grid = new DrawGrid();

        public DrawArea()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
            _tools = new Tool[] {
                new ToolPointer(), new ToolRectangle(), new ToolLine(), new ToolEllipse(), new ToolPolygon(),
                new ToolPencil(), new ToolText(), new ToolCmpt(), new ToolFooter(), new ToolBezier(),
                new ToolResistor(), new ToolCapacitor(), new ToolDiode(), new ToolDirect(), new ToolGND(),
                new ToolLED(), new ToolInductor(), new ToolNMOS(), new ToolNPN(), new ToolPMOS(), new ToolPNP(),
                new ToolPower(), new ToolArc() };
        }

        /// <summary>
        /// Makes the named tool active; an unknown name selects the pointer.
        /// </summary>
        public void SetTool(string name)
        {
            DrawToolType t;
            ActiveTool = Enum.TryParse(name, out t) ? t : DrawToolType.Pointer;
        }

        public void SetDirty()
        {
            Dirty = true;
        }

        /// <summary>
        /// Moves and resizes are applied as they happen; they only mark the drawing changed.
        /// </summary>
        public void MoveCommand(ArrayList list, PointF offset)
        {
            if (list.Count > 0 && (offset.X != 0 || offset.Y != 0))
                SetDirty();
        }

        public void ResizeCommand(DrawObj obj, PointF old, PointF now, int handle)
        {
            SetDirty();
        }

        /// <summary>
        /// Empties the canvas and the pin list.
        /// </summary>
        public void Clear()
        {
            GraphicsList.Clear();
            FootList.Clear();
            _tools[(int)DrawToolType.Footer] = new ToolFooter();
            CurrentPoint = new PointF(0, 0);
            Dirty = false;
            Refresh();
        }

        Tool Active
        {
            get { return _tools[(int)ActiveTool]; }
        }

        bool Forward(MouseEventArgs e)
        {
            return e.Button == MouseButtons.Left || e.Button == MouseButtons.Right && ActiveTool == DrawToolType.Pencil;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (Forward(e))
                Active.OnMouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            PointF cp = new PointF(0, 0);
            bool changed = false;
            foreach (DrawObj o in GraphicsList.Items)
            {
                bool hit;
                try { hit = o.HitPoint(e.Location); }
                catch (Exception) { hit = false; }
                if (hit != o.isHit) changed = true;
                o.isHit = hit;
                if (hit && cp == new PointF(0, 0)) cp = o.hitPoint;
            }
            CurrentPoint = cp;
            if (e.Button == MouseButtons.None || Forward(e))
                Active.OnMouseMove(this, e);
            if (changed) Refresh();
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Forward(e))
                Active.OnMouseUp(this, e);
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The wheel zooms about the pointer in steps of 0.2, from 0.2 to 5.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            float old = DrawObj.Zoom;
            float zoom = (float)Math.Round(old + (e.Delta > 0 ? 0.2 : -0.2), 1);
            if (zoom >= 0.2f && zoom <= 5f)
            {
                foreach (DrawObj o in GraphicsList.Items)
                    o.Resize(new SizeF(zoom, zoom), new SizeF(old, old), e.Location);
                DrawObj.Zoom = zoom;
                Refresh();
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Delete removes the selection; Ctrl+D turns it by 90 degrees.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete)
            {
                if (GraphicsList.DeleteSelection()) SetDirty();
                Refresh();
                return true;
            }
            if (keyData == (Keys.Control | Keys.D))
            {
                for (int i = 0; i < GraphicsList.SelectionCount; i++)
                    GraphicsList.GetSelectedObject(i).Roate(90);
                SetDirty();
                Refresh();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            grid.DrawSize = ClientSize;
            grid.Draw(g);
            GraphicsList.Draw(g);
            if (DrawNetRectangle)
                using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dot })
                    g.DrawRectangle(pen, NetRectangle);
            base.OnPaint(e);
        }
    }
}

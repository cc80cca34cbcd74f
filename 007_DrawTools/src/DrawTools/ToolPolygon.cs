/*
 * Draws an equilateral triangle. Mouse-down creates a DrawEquilateralTri at CurrentPoint (100 by
 * 100) or at the converted pointer (200 by 200) and adds it. Every mouse move while it exists
 * resizes it from the pointer's horizontal position, and a left drag may also move handle number
 * HandleCount. Mouse-up stores it in triList and ends the tool.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using eboxdraw.component;

namespace DrawTools
{
    /// <summary>
    /// Draws a EquilateralTriangle object
    /// </summary>
    public class ToolPolygon : ToolObject
    {
        private DrawEquilateralTri _newPolygon;
        
       private List<DrawEquilateralTri> triList = new List<DrawEquilateralTri>();
        private int _lastX;
        private int _lastY;
        /// <summary>
        /// A squared pixel distance (15 squared = 225), compared against a squared distance so no
        /// square root is needed.
        /// </summary>
        private const int MinDistance = 15*15;

        public ToolPolygon()
        {
            Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ELFLECT.Resources.Tri.cur"));
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.CurrentPoint != new PointF(0, 0))
                _newPolygon = new DrawEquilateralTri(drawArea.CurrentPoint, 100, 100);
            else
            {
                int x = Ebox.Tool.DrawUtil.getUnit(e.X, drawArea.unit);
                int y = Ebox.Tool.DrawUtil.getUnit(e.Y, drawArea.unit);
                _newPolygon = new DrawEquilateralTri(new PointF(x, y), 200, 200);
            }
            

            AddNewObject(drawArea, _newPolygon);
            _lastX = e.X;
            _lastY = e.Y;
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (_newPolygon != null)
            {
                // Width is twice getNum of the center X and pointer X; height is width times sin
                // 60°, about 0.866, so a width of 100 gives a height near 86.6.
                _newPolygon.width = 2*Ebox.Tool.DrawUtil.getNum(_newPolygon.center.X, e.X);
                _newPolygon.height = _newPolygon.width * (float)Math.Sin(Math.PI/3);
            }
            
            if (e.Button != MouseButtons.Left)
                return;

            if (_newPolygon == null)
                return;

            Point mv = new Point(e.X, e.Y);
            int  distance = (e.X - _lastX)*(e.X - _lastX) + (e.Y - _lastY)*(e.Y - _lastY);
            try
            {
                // A raw step of (10,10) gives 200, under 225, so the handle follows; a step of
                // (12,10) gives 244, which only resets the reference point.
                if (distance < MinDistance)
                {
                    _newPolygon.MoveHandleTo(mv, _newPolygon.HandleCount);
                }
                else
                {
                    _lastX = e.X;
                    _lastY = e.Y;
                }
                drawArea.Refresh();
            }
            catch (Exception)
            {
                Console.WriteLine("ToolPolygon", "OnMouse");
            }

        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {



            if (_newPolygon != null)
            {
                triList.Add(_newPolygon);
                _newPolygon = null;
            }

            _newPolygon = null;
            IsComplete = true;
            base.OnMouseUp(drawArea, e);
        }

    }
}

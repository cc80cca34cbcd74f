/*
 * Selects, moves and resizes existing drawing objects. OnMouseDown picks a mode kept in
 * _selectMode: resizing when a handle of a selected object is hit, moving when any object's body
 * is hit, and net selection otherwise. OnMouseMove applies that mode using steps between
 * getUnit-converted positions, or, with no button pressed, only sets a hover cursor. OnMouseUp
 * finishes the mode, passing resize and move results to drawArea's ResizeCommand and MoveCommand.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using eboxdraw.component;
using Ebox.Tool;

namespace DrawTools
{
	/// <summary>
	/// Tool thet is used to select, move size, edit a DrawObject
	/// </summary>
    /// 
    
	public class ToolPointer : Tool
	{

		public ToolPointer()
		{
			IsComplete = true;
		}

		public override void OnMouseDown( DrawArea drawArea, MouseEventArgs e )
		{
			// Each press starts from None; the mode left by the previous press lasts until here.
			_selectMode = SelectionMode.None;
			PointF		point = new Point(e.X, e.Y);
			int			count = drawArea.GraphicsList.SelectionCount;

			// First let see if any of the currently selected objects are hit
			for(int i = 0; i < count; i++ )
			{
				DrawObj	draw = drawArea.GraphicsList.GetSelectedObject(i);

				// Is resize handle hit?
				int handleNumber = draw.HitTests( point );
                bool clickOnBorder = draw.HitOnCircumferance;

				// A positive HitTests result is a handle number; resizing makes that object the
				// only selection, which OnMouseUp relies on through GetFirstSelected.
				if( handleNumber > 0 )
				{
					_selectMode = SelectionMode.Size;
					_resizedObject = draw;
					_resizedObjectHandle = handleNumber;
					drawArea.GraphicsList.UnselectAll();
					draw.Selected = true;
					draw.MouseClickOnHandle( handleNumber );
					break;
				}
                
                // A border hit on a lone selected object enters Size mode without setting
                // _resizedObject, so OnMouseMove's resize branch skips it and the loop keeps
                // going.
                if (clickOnBorder && count == 1)
                {
                    _selectMode = SelectionMode.Size;
                    draw.MouseClickOnBorder();
                    draw.Selected = true;
                }
			}

			// Have not resized a selected object, findout what's clicked on
			// from top to bottom
			if( _selectMode == SelectionMode.None )
			{
				int			count2 = drawArea.GraphicsList.Count;
				DrawObj	selectedObj = null;
				for( int i = 0; i < count2; i++ )
				{
					// 0 means the point lies on the object's body; the first such object in list
					// order wins.
					if( drawArea.GraphicsList[i].HitTests(point) == 0 )
					{
						selectedObj = drawArea.GraphicsList[i];
						break;
					}
				}

				if( selectedObj != null )
				{
					_selectMode = SelectionMode.Move;
					// Without Ctrl, clicking an unselected object replaces the selection, while
					// clicking an already selected one keeps the group so it moves together.
					if( (Control.ModifierKeys & Keys.Control) == 0 )
						if( !selectedObj.Selected )
							drawArea.GraphicsList.UnselectAll();
					selectedObj.Selected = true;
					drawArea.Cursor = Cursors.SizeAll;
				}
			}

			// Still no select mode set? Then we are doing net selection
			if( _selectMode == SelectionMode.None )
			{			
				if( (Control.ModifierKeys & Keys.Control) == 0 )
					drawArea.GraphicsList.UnselectAll();
				_selectMode = SelectionMode.NetSelection;
				drawArea.DrawNetRectangle = true;
			}

            // With a nonzero CurrentPoint and isLineCmpt set, the press is handed to the Pencil
            // tool so a line starts from this point.
            if (drawArea.CurrentPoint != new PointF(0, 0) && drawArea.isLineCmpt)
            {
                drawArea.SetTool("Pencil");
                drawArea._tools[(int)drawArea.ActiveTool].OnMouseDown(drawArea, e);
            }

			int x = DrawUtil.getUnit(e.X,drawArea.unit);
			int y = DrawUtil.getUnit(e.Y, drawArea.unit);
			_lastPoint.X = x;
			_lastPoint.Y = y;

			_startPoint.X = x;
			_startPoint.Y = y;



			drawArea.Capture = true;
			// Start and last point are equal here, so the net rectangle begins with no size.
			drawArea.NetRectangle = DrawRec.GetNormalizedRectangle( _startPoint, _lastPoint );
			drawArea.Refresh();
		}

		public override void OnMouseMove( DrawArea drawArea, MouseEventArgs e )
		{
			Point point = new Point(e.X, e.Y);

			// No selected tool - just visually select an object
			if( e.Button == MouseButtons.None )
			{
				// Test if cursor over any object
				Cursor cursor = null;
				for( int i = 0; i < drawArea.GraphicsList.Count; i++ )
				{
					int handleNumber = drawArea.GraphicsList[i].HitTests(point);
					if( handleNumber > 0 )
					{
						cursor = drawArea.GraphicsList[i].GetHandleCursor(handleNumber);
						break;
					}
					else if( drawArea.GraphicsList[i].HitOnCircumferance )
					{
						cursor = drawArea.GraphicsList[i].GetOutlineCursor(handleNumber);
						break;
					}
				}

				// The fallback cursor is loaded from an embedded resource on every hover move that
				// hits nothing.
				if( cursor == null )
                    cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "ELFLECT.Resources.draw.cur"));
				drawArea.Cursor = cursor;
			}
			// Mouse is moved while button is pressed
			else if( e.Button == MouseButtons.Left )
			{
				int x = DrawUtil.getUnit(e.X,drawArea.unit);
				int y = DrawUtil.getUnit(e.Y,drawArea.unit);
				// dx and dy are the step since the previous event, e.g. (10,10) to (15,12) gives 5
				// and 2, so Move shifts objects incrementally.
				float	dx = x - _lastPoint.X;
				float	dy = y - _lastPoint.Y;
				_lastPoint.X = x;
				_lastPoint.Y = y;
				if( _selectMode == SelectionMode.Size )
				{
					if( _resizedObject != null )
					{
                        _resizedObject.MoveHandleTo(new PointF(DrawUtil.getUnit(point.X, drawArea.unit),
                       DrawUtil.getUnit(point.Y, drawArea.unit)), _resizedObjectHandle);
						drawArea.SetDirty();
						drawArea.Refresh();
					}
				}

				if( _selectMode == SelectionMode.Move )
				{
					for( int i = 0, count = drawArea.GraphicsList.SelectionCount; i < count; i++ )
					{
						drawArea.GraphicsList.GetSelectedObject(i).Move(dx, dy );
					}
					drawArea.Cursor = Cursors.SizeAll;
					drawArea.SetDirty();
					drawArea.Refresh();
				}

				if( _selectMode == SelectionMode.NetSelection )
				{
					drawArea.NetRectangle = DrawRec.GetNormalizedRectangle( _startPoint, _lastPoint );			
					drawArea.Refresh();
				}
			}
		}

		public override void OnMouseUp( DrawArea drawArea, MouseEventArgs e )
		{
            int x = DrawUtil.getUnit(e.X, drawArea.unit);
            int y = DrawUtil.getUnit(e.Y, drawArea.unit);

			if( _selectMode == SelectionMode.NetSelection )
			{
				drawArea.GraphicsList.SelectInRectangle( drawArea.NetRectangle );
				_selectMode = SelectionMode.None;
				drawArea.DrawNetRectangle = false;
			}
			
			// The command gets the press point, release point and handle; the object was already
			// reshaped by MoveHandleTo during the drag.
			if( _resizedObject != null )
			{
				_resizedObject.Normalize();
				_resizedObject = null;
                drawArea.ResizeCommand(drawArea.GraphicsList.GetFirstSelected(), new PointF(_startPoint.X, _startPoint.Y),
                    new PointF(x, y), _resizedObjectHandle);
			}
			drawArea.Capture = false;
			drawArea.Refresh();

			if( _selectMode == SelectionMode.Move )
			{
				ArrayList affectedList = new ArrayList();
				for( int i = 0; i < drawArea.GraphicsList.SelectionCount; i++ )
				{
					affectedList.Add( drawArea.GraphicsList.GetSelectedObject(i) );
				}
				
				// Offset is the whole drag, e.g. press at (10,10) and release at (40,25) gives
				// (30,15), because Move was already applied step by step.
				PointF offset = new PointF();
				offset.X = x - _startPoint.X;
				offset.Y = y - _startPoint.Y;
				drawArea.MoveCommand( affectedList, offset );
			}

			IsComplete = true;
		}

		enum SelectionMode
		{
			None,
			NetSelection,
			Move,
			Size
		}

		/// <summary>
		/// Converted position from the previous mouse event, used for move deltas.
		/// </summary>
		PointF					_lastPoint = new PointF(0,0);
		SelectionMode			_selectMode = SelectionMode.None;
		PointF					_startPoint = new PointF(0,0);
		DrawObj					_resizedObject;
		int						_resizedObjectHandle;
	}
}

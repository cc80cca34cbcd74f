/*
 * Provides a zoomable, double-buffered drawing surface that paints a grid and then a list of
 * components, and lets the user hover, drag and rotate them with the mouse and keyboard. Mouse
 * moves with no drag in progress hit-test components to pick a hovered one or an active foot, and
 * a left press on a hovered component starts a drag that later moves apply and release ends. Zoom
 * changes a static scale shared by every canvas and rescales both component lists around the
 * pointer. Shortcut keys are registered only while the pointer is over the control and arrive as
 * hotkey messages in the window procedure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using eboxdraw.component;
using Ebox.Tool;

namespace DrawTools {
    public class DrawCanvas : UserControl {
        /// <summary>
        /// Static, so every canvas instance shares one zoom factor; ScaleCanvas keeps it above 0.2
        /// and no higher than 5.
        /// </summary>
        public static float Scale = 1.0f;
        private List<DrawCmpt> cmptList = new List<DrawCmpt>();
        /// <summary>
        /// Rescaled together with cmptList on every zoom but never painted by this control.
        /// </summary>
        private List<DrawCmpt> cmptDelList = new List<DrawCmpt>();
        private DrawFoot selectFoot = null;
        private DrawCmpt hoverCmpt = null;
        private DrawCmpt selectCmpt = null;
        private eboxdraw.component.DrawGrid grid;
        private DrawRec drawObj = null;

        //设计（画）操作
        public string obj;
        //移动对象
        public bool isMovingObj = false;

        //绘制操作
        //移动组件
        private bool isMovingCmpt = false;
        public bool isMoving = false;
        /// <summary>
        /// Last pointer position seen during a drag; each move applies only the delta since this
        /// point and then overwrites it.
        /// </summary>
        private Point mouseDownPoint;
        public delegate void OnItemsInSelection (object sender,MouseEventArgs e);
        public delegate void OnMousePan(object sender,MouseEventArgs e);
        public delegate void OnMouseSelectionDone(object sender,EventArgs e);
        public event OnItemsInSelection ItemsSelected;
        public event OnMousePan MousePan;
        public event OnMouseSelectionDone ToolDone;
        public Action<float, PointF> ScaleCanvas;
        public delegate void workAreaMousDown(object sender, MouseEventArgs e);
        public event workAreaMousDown wkMouseDown;
        public DrawCanvas () {
            // Double buffering with all painting in WM_PAINT stops the grid and components
            // flickering on the frequent Invalidate calls from mouse moves.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);

            MouseEnter += new EventHandler(Canvas_MouseEnter);
            MouseLeave += new EventHandler(Canvas_MouseLeave);
            MouseMove += new MouseEventHandler(Canvas_MouseMove);
            // A step that would push the scale above 5 or to 0.2 or below is ignored entirely. For
            // example, at 1.0 a +0.2 step sets Scale to 1.2 and calls each component's Scale(1.0,
            // 1.2, p) with the old factor, the new factor and the zoom point.
            ScaleCanvas = (scale, p) => {
                if (Scale + scale > 5 || Scale + scale <= 0.2) return;
                Scale += scale;
                // Iterates over a copy so a component's Scale call cannot break the loop by
                // changing the list.
                foreach (var c in cmptList.ToArray()) {
                    c.Scale(Scale - scale, Scale, p); 
                }

                foreach (var c in cmptDelList.ToArray()) {
                    c.Scale(Scale - scale, Scale, p);
                }
                Invalidate();
            };
            MouseWheel += new MouseEventHandler(Canvas_MouseWheel);
            MouseClick += new MouseEventHandler(Canvas_MouseClick);
            MouseDown += new MouseEventHandler(Canvas_MouseDown);
            MouseUp += new MouseEventHandler(Canvas_MouseUp);
            
            // Sized from the control's size at construction; OnPaint refreshes the grid size
            // before every draw, so later resizes are still covered.
            grid = new eboxdraw.component.DrawGrid(new Size(Width, Height));
        }
        /// <summary>
        /// 添加组件
        /// </summary>
        /// <param name="cmpt"></param>
        public void AddCmpt (DrawCmpt cmpt) {
            //次初始化为设计区参数
            PointF p = DrawConvert.ToPointF(cmpt.Location);
            // The component's location is converted to floating point and stored as its offset
            // before it joins the list.
            cmpt.OffsetX = p.X;
            cmpt.OffsetY = p.Y;
            cmptList.Add(cmpt);
            this.Invalidate();
        }
        /// <summary>
        /// 设计区组件数据
        /// </summary>
        public List<DrawCmpt> CmptList {
            get {
                return cmptList;
            }
            set {
                // Replaces the list itself, so later painting, hit testing and zooming all use the
                // caller's list instance.
                cmptList = value;
            }
        }
        protected override void OnPaint (PaintEventArgs e) {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = CompositingQuality.HighQuality;

            try {
                // Grid first, then components in list order, so later components paint over
                // earlier ones.
                grid.DrawSize = Size; // 传入Canvas尺寸便于绘制
                grid.Draw(graphics);
                foreach (var cmpt in CmptList) {
                    cmpt.Draw(graphics);
                }
             } catch (Exception) {
            }
        }

        private void Canvas_MouseClick (object sender, MouseEventArgs e) {
            // Successive left clicks with a tool name set alternate isMovingObj between true and
            // false; any other click clears it.
            if (e.Button == MouseButtons.Left && isMovingObj == false && obj != null) {
                switch (obj) {
                    case "Pointer":

                        break;
                    case "Pencil":
                        MessageBox.Show("5");
                        break;
                    case "Text":
                        MessageBox.Show("7");
                        break;
                }
                isMovingObj = true;
                Invalidate();
            } else {
                isMovingObj = false;

                Invalidate();
            }
        }

        private void Canvas_MouseDown (object sender, MouseEventArgs e) {
            mouseDownPoint = e.Location;
            // Subscribers are notified before the drag state below is set.
            if (wkMouseDown != null) wkMouseDown(sender, e);
            if (e.Button == MouseButtons.Left) {
                // A drag can only begin on a component that the last idle mouse move marked as
                // hovered.
                if (hoverCmpt != null) {
                    this.Cursor = Cursors.SizeAll;
                    isMovingCmpt = true;
                }
                if (drawObj != null) {
                    this.Cursor = Cursors.SizeAll;
                    isMoving = true;
                }
            }
        }

        private void Canvas_MouseUp (object sender, MouseEventArgs e) {
         
            if (e.Button == MouseButtons.Left) {
                if (isMovingCmpt) {
                    isMovingCmpt = false;
                    // Clearing the hover here means the next mouse move hit-tests afresh before
                    // another drag can start.
                    hoverCmpt = null;
                    this.Cursor = Cursors.Default;
                }
                if (isMoving) {
                    isMoving = false;
                    drawObj = null;
                    this.Cursor = Cursors.Default;
                }
                
            }
        }

        private void Canvas_MouseMove (object sender, MouseEventArgs e) {
            if (isMovingCmpt) {
                // The move is relative: with the last point at (10,10) and the pointer at (14,7),
                // the component moves by (4,-3) and (14,7) becomes the new reference.
                hoverCmpt.Move(e.Location.X - mouseDownPoint.X,e.Location.Y - mouseDownPoint.Y);
                mouseDownPoint = e.Location;
                this.Invalidate();
            } else if (isMovingObj) {
                switch (obj) {
                    case "Pointer":

                        break;
                    case "Pencil":
                        break;
                    case "Text":
                        break;
                }
                this.Invalidate();
            } else if (isMoving)
            {

                drawObj.Move(e.Location.X - mouseDownPoint.X, e.Location.Y - mouseDownPoint.Y);
                mouseDownPoint = e.Location;
                this.Invalidate();
            } else {
                // Previous foot, hover and selection are reset first so at most one of each stays
                // marked after this pass.
                if (selectFoot != null) {
                    selectFoot.IsActive = false;
                    selectFoot = null;
                }
                if (hoverCmpt != null) {
                    hoverCmpt.State = DrawState.NORMAL;
                    hoverCmpt = null;
                }
                if (selectCmpt != null) {
                    selectCmpt.State = DrawState.NORMAL;
                    selectCmpt = null;
                }
                // The first component in list order with a foot hit or a body hit wins, and on
                // each component its foot is tested before its body.
                foreach (var cmpt in cmptList.ToArray()) {
                    selectFoot = cmpt.HitFoot(e.Location);
                    if (selectFoot != null) {
                        selectFoot.IsActive = true;
                        break;
                    }
                    if (cmpt.HitTest(e.Location)) {
                        hoverCmpt = cmpt;
                        cmpt.State = DrawState.HOVER;
                        break;
                    }
                }
                this.Invalidate();
            }
        }

        private void Canvas_MouseWheel (object sender, MouseEventArgs e) {
            // Each wheel notch zooms in or out by 0.2 around the pointer, the direction chosen by
            // the sign of Delta.
            if (e.Delta > 0)
                ScaleCanvas(0.2f, e.Location);
            else
                ScaleCanvas(-0.2f, e.Location);
        }
        /// <summary>
        /// Lets callers zoom around a chosen point: true zooms in by 0.2, false zooms out.
        /// </summary>
        public void Canvas_Click (bool local,Point p) {
            if (local)
                ScaleCanvas(0.2f, p);
            else
                ScaleCanvas(-0.2f, p);
            
        }
        #region ==========  键盘命令  ==========

        private void Canvas_MouseEnter (object sender, EventArgs e) {
            // Registering on enter and unregistering on leave keeps these shortcuts active only
            // while the pointer is over the canvas.
            HotKey.RegisterHotKey(this.Handle, 100, HotKey.KeyModifiers.Ctrl, Keys.D);         // 旋转组件
            HotKey.RegisterHotKey(this.Handle, 101, HotKey.KeyModifiers.Ctrl, Keys.R);
            HotKey.RegisterHotKey(this.Handle, 101, HotKey.KeyModifiers.None, Keys.Return);
            HotKey.RegisterHotKey(this.Handle, 102, HotKey.KeyModifiers.Ctrl, Keys.Z);         // 撤消
            HotKey.RegisterHotKey(this.Handle, 103, HotKey.KeyModifiers.Ctrl, Keys.Y);         // 重做
            HotKey.RegisterHotKey(this.Handle, 104, HotKey.KeyModifiers.None, Keys.Delete);       // 删除组件
            HotKey.RegisterHotKey(this.Handle, 105, HotKey.KeyModifiers.None, Keys.Up);           // 上移5px
            HotKey.RegisterHotKey(this.Handle, 106, HotKey.KeyModifiers.None, Keys.Right);        // 右移5px
            HotKey.RegisterHotKey(this.Handle, 107, HotKey.KeyModifiers.None, Keys.Down);         // 下移5px
            HotKey.RegisterHotKey(this.Handle, 108, HotKey.KeyModifiers.None, Keys.Left);         // 左移5px
        }

        private void Canvas_MouseLeave (object sender, EventArgs e) {
            // Each id is unregistered once, matching the ids used on enter.
            HotKey.UnregisterHotKey(this.Handle, 100);
            HotKey.UnregisterHotKey(this.Handle, 101);
            HotKey.UnregisterHotKey(this.Handle, 102);
            HotKey.UnregisterHotKey(this.Handle, 103);
            HotKey.UnregisterHotKey(this.Handle, 104);
            HotKey.UnregisterHotKey(this.Handle, 105);
            HotKey.UnregisterHotKey(this.Handle, 106);
            HotKey.UnregisterHotKey(this.Handle, 107);
            HotKey.UnregisterHotKey(this.Handle, 108);
        }

        protected override void WndProc (ref Message m) {
            // WParam of a WM_HOTKEY message carries the id given at registration, which selects
            // the action below.
            const int WM_HOTKEY = 0x0312;

            switch (m.Msg) {
                case WM_HOTKEY:
                    switch (m.WParam.ToInt32()) {
                        case 100:               // 旋转组件  
                            RoateCmpt();
                            break;
                        case 101:
                            break;
                        case 102:               // 撤消   
                            break;
                        case 103:               // 重做   
                            break;
                        case 104:               // 删除组件 
                            break;
                        case 105:               // 上移5px 
                            break;
                        case 106:               // 右移5px 
                            break;
                        case 107:               // 下移5px  
                            break;
                        case 108:               // 左移5px  
                            break;
                    }
                    break;
            }
            // Always passed on to the base procedure, hotkey or not, so normal message handling
            // continues.
            base.WndProc(ref m);
        }
        #endregion
        /// <summary>
        /// 旋转组件
        /// </summary>
        private void RoateCmpt () {
            // Rotation acts only on the currently hovered component, turning it by 90 and
            // repainting; with nothing hovered the shortcut does nothing.
            if (hoverCmpt != null) {
                hoverCmpt.Roate(90);
                Invalidate();
            }
        }
    }
}

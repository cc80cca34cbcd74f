using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eboxdraw.component
{
    /// <summary>
    /// State a drawn object is rendered in.
    /// </summary>
    public enum DrawState
    {
        NORMAL,
        SELECTED,
        HOVER
    }

    /// <summary>
    /// 绘图对象基类 of the symbol editor. Coordinates are canvas pixels at the current Zoom; the
    /// exporters divide by Zoom. Handles are numbered from 1, HitTests gives a handle number, 0 for
    /// the body or -1 for a miss.
    /// </summary>
    [Serializable]
    public abstract class DrawObj
    {
        /// <summary>
        /// Canvas zoom shared by every object.
        /// </summary>
        public static float Zoom = 1f;
        /// <summary>
        /// Half size of end-point and handle marks, in pixels.
        /// </summary>
        public static float hitRadius = 5f;

        [Browsable(false)]
        public int ZIndex { get; set; }
        [Browsable(false)]
        public int Index { get; set; }
        [Browsable(false)]
        public string Key { get; set; }
        [Browsable(false)]
        public object Tag { get; set; }
        [Browsable(false)]
        public DrawState State { get; set; }

        [Browsable(false)]
        public bool Selected
        {
            get { return State == DrawState.SELECTED; }
            set { State = value ? DrawState.SELECTED : DrawState.NORMAL; }
        }

        [DisplayName("线条颜色")]
        public Color Stroke { get; set; }
        [DisplayName("线条宽度")]
        public float StrokeWidth { get; set; }
        [Browsable(false)]
        public Color Fill { get; set; }
        [DisplayName("字号")]
        public float fSize { get; set; } = 9;

        /// <summary>
        /// True while the pointer is on one of the end points; hitPoint is that point, (0,0) none.
        /// </summary>
        [NonSerialized]
        public bool isHit;
        public PointF hitPoint;
        public bool isComplete;
        /// <summary>
        /// Total turn in degrees, and the step still to be applied by Draw.
        /// </summary>
        public int angle;
        public int changAngle;

        [Browsable(false)]
        public virtual string Drawtype
        {
            get { return ""; }
        }

        /// <summary>
        /// Rebuilds the shape's points from its stored position.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Default pen: blue, 2 pixels at zoom 1.
        /// </summary>
        public virtual void Initialize()
        {
            Stroke = Color.Blue;
            StrokeWidth = 2 * Zoom;
        }

        public virtual void Draw(Graphics g)
        {
        }

        /// <summary>
        /// Marks the handles of a selected object.
        /// </summary>
        public virtual void DrawTracker(Graphics g)
        {
            for (int i = 1; i <= HandleCount; i++)
                g.FillRectangle(Brushes.DarkGreen, GetHandleRectangle(i));
        }

        [Browsable(false)]
        public virtual int HandleCount
        {
            get { return 0; }
        }

        public virtual PointF GetHandle(int handleNumber)
        {
            return new PointF(0, 0);
        }

        public virtual RectangleF GetHandleRectangle(int handleNumber)
        {
            PointF p = GetHandle(handleNumber);
            return new RectangleF(p.X - hitRadius, p.Y - hitRadius, 2 * hitRadius, 2 * hitRadius);
        }

        public virtual Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.SizeAll;
        }

        public virtual Cursor GetOutlineCursor(int handleNumber)
        {
            return Cursors.Hand;
        }

        /// <summary>
        /// True when the last HitTests landed on the outline.
        /// </summary>
        [Browsable(false)]
        public virtual bool HitOnCircumferance
        {
            get { return false; }
        }

        public virtual void MouseClickOnHandle(int handle)
        {
        }

        public virtual void MouseClickOnBorder()
        {
        }

        public virtual void MoveHandleTo(PointF point, int handleNumber)
        {
        }

        /// <summary>
        /// Puts the shape in canonical form after a drag, e.g. a positive width and height.
        /// </summary>
        public virtual void Normalize()
        {
        }

        public virtual int HitTests(PointF point)
        {
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            if (PointInObject(point))
                return 0;
            return -1;
        }

        /// <summary>
        /// True when point is on one of the end points, which is then kept in hitPoint.
        /// </summary>
        public virtual bool HitPoint(PointF point)
        {
            return PointInEndPoint(point);
        }

        protected virtual bool PointInObject(PointF point)
        {
            return false;
        }

        protected virtual bool PointInEndPoint(PointF point)
        {
            hitPoint = new PointF(0, 0);
            return false;
        }

        public virtual bool IntersectsWith(RectangleF rectangle)
        {
            return false;
        }

        public virtual void Move(float ofx, float ofy)
        {
        }

        public virtual void Roate(int angle)
        {
        }

        public virtual void Roate(CmptDirect direct)
        {
        }

        /// <summary>
        /// Rescales the shape about p from oldscale to newscale.
        /// </summary>
        public virtual void Resize(SizeF newscale, SizeF oldscale, Point p)
        {
        }

        public void RecalcStrokeWidth(SizeF newscale, SizeF oldscale)
        {
            StrokeWidth = StrokeWidth * newscale.Width / oldscale.Width;
        }

        /// <summary>
        /// Maps pt for a zoom about p, e.g. (30,0) about (10,0) from 1 to 2 gives (50,0).
        /// </summary>
        public static PointF RecalcPoint(PointF pt, SizeF newscale, SizeF oldscale, Point p)
        {
            return new PointF((pt.X - p.X) / oldscale.Width * newscale.Width + p.X,
                (pt.Y - p.Y) / oldscale.Height * newscale.Height + p.Y);
        }

        /// <summary>
        /// Export records (Elnoren.Json.*) relative to DrawUtil.xMin/yMin, divided by scale and Zoom.
        /// </summary>
        public virtual object GetJsonStr(SizeF scale)
        {
            return null;
        }

        /// <summary>
        /// The same as Elnoren.Draw.* records for a binary save.
        /// </summary>
        public virtual object GetBinStr(SizeF scale)
        {
            return null;
        }

        public virtual object GetTextRectJsonStr(SizeF scale)
        {
            return null;
        }

        public virtual object GetTextRectBinStr(SizeF scale)
        {
            return null;
        }

        public virtual bool HitTest(PointF p)
        {
            return HitTests(p) >= 0;
        }

        public virtual DrawFoot HitFoot(PointF p)
        {
            return null;
        }

        public virtual void Scale(float oldScale, float newScale, PointF p)
        {
            Resize(new SizeF(newScale, newScale), new SizeF(oldScale, oldScale), Point.Round(p));
        }
    }
}

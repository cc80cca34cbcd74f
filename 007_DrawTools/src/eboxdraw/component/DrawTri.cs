/*
 * Draws a triangle from two stored corners, downLeft and movePoint, plus a third corner that
 * getPoint derives from them. Draw rebuilds triPoints on every call, so changing movePoint alone
 * reshapes the figure, and then outlines it with antialiasing in the stroke colour. getPoint keeps
 * its slope, midpoint and quadratic coefficients in fields and passes the coefficients to
 * DrawUtil.root to get the X value.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Security.Permissions;
using Ebox.Tool;
namespace eboxdraw.component
{
	/// <summary>
	/// 用于三角形的绘图
	/// </summary>
	class DrawTri : DrawObj
    {
        public PointF[] triPoints;
        private const string Tag = "Polygon";
        private PointF downLeft;//第一个坐标点
        public PointF movePoint;//第二个坐标点
        private PointF result;//计算而得的第三个点
        /// <summary>
        /// Scratch values that getPoint overwrites on each call; they hold only the last
        /// computation.
        /// </summary>
        float k;
        PointF midPoint;
        float a;
        float b;
        float c;

        protected DrawTri()
        {
            downLeft = new PointF(0, 0);
            movePoint = new PointF(100, 100);
            Initialize();
        }
        public DrawTri(PointF downLeft, PointF movePoint)
        {
            this.downLeft = downLeft;
            this.movePoint = movePoint;
            // Computed here as well, although Draw recomputes the third point itself on every
            // call.
            result = getPoint(downLeft, movePoint);
            triPoints = new PointF[3];
            Initialize();
        }

        /// <summary>
        /// 画三角形
        /// </summary>
        /// <param name="g"></param>
        public   override void Draw(Graphics g)
        {
            try
            {
                // triPoints must already exist; the two-point constructor creates it, but the
                // protected constructor does not.
                triPoints[0] = downLeft;
                triPoints[1] = movePoint;
                triPoints[2] = getPoint(downLeft,movePoint);
                g.SmoothingMode = SmoothingMode.AntiAlias;

                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                Pen pen = new Pen(Stroke, StrokeWidth);
                g.DrawPolygon(pen, triPoints);
                pen.Dispose();

            }
            catch (Exception e)
            {
                Console.WriteLine("三角形方法错误！/n"+e);
            }
        }
        /// <summary>
        /// 根据p1与p2的距离，计算第三个坐标值
        /// 该方法就仅局限于三角形的绘制
        /// 
        /// </summary>
        /// <param name="p1">直角坐标的坐标点</param>
        /// <param name="p2">最长边的一个坐标点</param>
        /// <returns></returns>
        private PointF getPoint(PointF p1,PointF p2)
        {
            float disD = DrawUtil.squareDis(p1, p2);//两点间的距离
            // When p1 and p2 share a Y value, this float division gives infinity or NaN instead of
            // throwing, and the result carries that value on.
            k = (p1.X - p2.X) / (p1.Y - p2.Y);//直角边的斜率
            midPoint = new PointF((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);//计算得出中点
            a = (k-1) * (k-1);
            b =2* (k * (midPoint.X+midPoint.Y) - k*k * midPoint.X - (midPoint.X + midPoint.Y));
            c = (p1.X * p1.X + p1.Y * p1.Y - disD) + midPoint.Y*midPoint.Y - 2 * k * midPoint.X * midPoint.Y;
            result.X = DrawUtil.root(a, b, c);
            // The Y coordinate lies on the line through the midpoint with slope k, at the X that
            // DrawUtil.root returned for coefficients a, b and c.
            result.Y = k * (result.X - midPoint.X) + midPoint.Y;
            return result;
        }



    }
}

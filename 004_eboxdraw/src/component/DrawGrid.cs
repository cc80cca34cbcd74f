using System;
using System.Drawing;

namespace eboxdraw.component
{
    /// <summary>
    /// Background grid of the canvas, ported from MakeCmpt's copy (007 eboxdraw/component/DrawGrid.cs).
    /// OffsetX/OffsetY are the canvas pan; the cells follow the canvas zoom.
    /// </summary>
    public class DrawGrid : DrawObj
    {
        private const string Tag = "Grid";
        private Size drawSize;
        private float offsetX;
        private float offsetY;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DrawGrid()
        {
            this.drawSize = new Size(100, 100);
        }

        public DrawGrid(Size size)
        {
            this.drawSize = size;
        }

        public Size DrawSize
        {
            get
            {
                return this.drawSize;
            }
            set
            {
                this.drawSize = value;
            }
        }

        public float OffsetX
        {
            get
            {
                return this.offsetX;
            }
            set
            {
                this.offsetX = value;
            }
        }

        public float OffsetY
        {
            get
            {
                return this.offsetY;
            }
            set
            {
                this.offsetY = value;
            }
        }

        public override void Move(float ofx, float ofy)
        {
            offsetX += ofx;
            offsetY += ofy;
        }

        public override void Scale(float oldScale, float scale, PointF p)
        {
            offsetX = (offsetX - p.X) / oldScale * scale + p.X;
            offsetY = (offsetY - p.Y) / oldScale * scale + p.Y;
        }

        /// <summary>
        /// 绘制网格
        /// </summary>
        /// <param name="g">绘图图面</param>
        public override void Draw(Graphics g)
        {
            var drawPen = new Pen(Color.Bisque);
            float step = 10 * DrawCanvas.ScaleFactor;
            // The first line left of (or on) the edge; k counts lines from the grid origin so every
            // tenth one, the origin included, is drawn in gray and the grid reads in blocks.
            int k = (int)Math.Floor(-offsetX / step);
            for (float x = offsetX + k * step; x <= this.drawSize.Width; x += step, k++)
            {
                drawPen.Color = (k % 10 == 0) ? Color.Gray : Color.Bisque;
                g.DrawLine(drawPen, x, 0, x, this.drawSize.Height);
            }

            // Rows follow the same rule as columns; each line spans the full drawSize.
            k = (int)Math.Floor(-offsetY / step);
            for (float y = offsetY + k * step; y <= this.drawSize.Height; y += step, k++)
            {
                drawPen.Color = (k % 10 == 0) ? Color.Gray : Color.Bisque;
                g.DrawLine(drawPen, 0, y, this.drawSize.Width, y);
            }
        }
    }
}

/*
 * Draws a background grid across drawSize with a line every 10 units. Every tenth line is gray as
 * a major line, and the rest are light bisque.
 */
using System.Drawing;

namespace eboxdraw.component
{
    class DrawGrid : DrawObj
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
            // Without a size, the grid covers 100 by 100.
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

        /// <summary>
        /// 绘制网格
        /// </summary>
        /// <param name="g">绘图图面</param>
        public override void Draw(Graphics g)
        {
            var drawPen = new Pen(Color.Bisque);
            // Integer division sets the count: a width of 95 gives x from 0 to 9, so lines fall at
            // 0 through 90 and a remainder narrower than 10 gets no line. Lines at x 0, 10, 20 and
            // so on are gray, which puts one every 100 units.
            for (int x = 0; x <= this.drawSize.Width / 10; x++)
            {
                if (x % 10 == 0)
                    drawPen.Color = Color.Gray;
                else
                    drawPen.Color = Color.Bisque;

                g.DrawLine(drawPen, 10 * x, 0, 10 * x, this.drawSize.Height);
            }

            // Horizontal lines follow the same rule, each spanning the full width.
            for (int y = 0; y <= this.drawSize.Height / 10; y++)
            {
                if (y % 10 == 0)
                    drawPen.Color = Color.Gray;
                else
                    drawPen.Color = Color.Bisque;
                g.DrawLine(drawPen, 0, 10 * y, this.drawSize.Width, 10 * y);
            }
        }
    }
}

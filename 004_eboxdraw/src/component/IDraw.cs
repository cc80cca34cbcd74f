using System.Drawing;

namespace eboxdraw.component
{
    /// <summary>
    /// 画布上的绘图对象(元件与连线)
    /// </summary>
    public interface IDraw
    {
        int Index { get; set; }
        DrawState State { get; set; }
        object Tag { get; set; }
        void Draw(Graphics g);
        bool HitTest(PointF p);
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;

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
    /// 绘图对象基类
    /// </summary>
    [Serializable]
    public abstract class DrawObj:IDraw
    {
        /// <summary>
        /// Base grid size shared by all drawn objects.
        /// </summary>
        public static int DefaultSqure = 20;
        /// <summary>
        /// Global switch for drawing foot numbers.
        /// </summary>
        public static bool IsDrawFootNo = false;
        
        private int zIndex = 0;
        public int ZIndex
        {
            get { return zIndex; }
            set { zIndex = value; }
        }
        /// <summary>
        /// IDraw接口
        /// </summary>
        public int Index
        {
            get;
            set;
        }
        private DrawState state = DrawState.NORMAL;
        /// <summary>
        /// IDraw接口
        /// </summary>
        public DrawState State { get => state; set => state = value; }
        /// <summary>
        /// IDraw接口
        /// </summary>
        public object Tag { get; set; }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public virtual bool HitTest(PointF p)
        {
            // Base objects are never hit; subclasses that can be clicked override this.
            return false;
        }
        /// <summary>
        /// 绘图元件和某区域是否有交集
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public virtual bool HitTest(Rectangle rect)
        {
            return false;
        }
        /// <summary>
        /// 匹配端口
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public virtual DrawFoot HitFoot(PointF p)
        {
            return null;
        }
        /// <summary>
        /// 匹配端口
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public virtual List<DrawFoot> HitFoots(Point p)
        {
            // Returns null rather than an empty list, so callers must check for null.
            return null;
        }
        /// <summary>
        /// 绘制图形
        /// </summary>
        /// <param name="g"></param>
        public virtual void Draw(Graphics g)
        {

        }
        /// <summary>
        /// 缩放(以线条的粗细以及字体大小)
        /// </summary>
        /// <param name="scale"></param>
        public virtual void Scale(float oldScale, float scale, PointF p)
        {

        }
        /// <summary>
        /// 当前点的偏移量
        /// </summary>
        /// <param name="p"></param>
        public virtual void Move(float ofx, float ofy)
        {

        }
        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="angle"></param>
        public virtual void Roate(int angle)
        {

        }
        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="angle"></param>
        public virtual void Roate(CmptDirect direct)
        {

        }
        /// <summary>
        /// 获取预览的图片
        /// </summary>
        /// <returns></returns>
        public virtual Bitmap GetPreview(float scale)
        {
            // Null means the object has no preview.
            return null;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public virtual DrawObj Clone()
        {
            // Null means the object cannot be cloned; subclasses override this.
            return null;
        }

        /// <summary>
        /// Null when the object owns no lines.
        /// </summary>
        public virtual List<DrawLine> DrawLines()
        {
            return null;
        }
        /// <summary>
        /// Assigns board node indexes to component feet; a no-op in the base class.
        /// </summary>
        public virtual void AllotCmptFoot(int pos, int[] nodeIndexArray)
        {

        }

        /// <summary>
        /// Assigns node indexes to instrument feet; a no-op in the base class.
        /// </summary>
        public virtual void AllotInstrumentFoot(int[] nodeIndexArray)
        {

        }

        /// <summary>
        /// 绑定属性(元件库)
        /// </summary>
        /// <param name="group"></param>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public virtual  void BindProperties(string group, string type, string name, string value, string unit)
        {

        }
        /// <summary>
        /// A no-op hook that subclasses override to restore their initial state.
        /// </summary>
        public virtual void Reset()
        {

        }
    }
}

namespace alrera.usercontrol
{
    partial class ScrollBase
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ScrollBase
            // 
            this.Name = "ScrollBase";
            this.MouseEnter += new System.EventHandler(this.ScrollBase_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ScrollBase_MouseLeave);
            this.ResumeLayout(false);

        }

        #endregion

        private void ScrollBase_MouseLeave(object sender, System.EventArgs e)
        {
            showScroll = false;
            this.Invalidate();
        }

        private void ScrollBase_MouseEnter(object sender, System.EventArgs e)
        {
            showScroll = true;
            this.Invalidate();
        }
    }
}

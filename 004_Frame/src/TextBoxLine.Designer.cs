namespace Frame
{
    partial class TextBoxLine
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.SuspendLayout();

            this.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Border.BorderBottomColor = _LineColor;
            this.Border.BorderBottomWidth = 1;
            this.Border.Class = @"";
            this.LocationChanged += new System.EventHandler(this.TextBoxLine_LocationChanged);
            this.ResumeLayout(false);
        }
        private void TextBoxLine_LocationChanged(object sender, System.EventArgs e)
        {
            this.Border.Class = @"";
        }

        #endregion
    }
}

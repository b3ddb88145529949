/*
 * Draws a label with a solid one-pixel bottom border, so the text reads as underlined by a line.
 * The LineColor property keeps its own copy of the color and pushes every change into
 * BackgroundStyle.BorderBottomColor. Each constructor first runs InitializeComponent, which sets
 * up the border, and then sets the color to black.
 */
namespace Frame.MyControls
{
    public class LableLine : DevComponents.DotNetBar.LabelX
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BackgroundStyle.BorderBottomWidth = 1;
            this.BackgroundStyle.Class = "";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the last color set through LineColor or a constructor; the getter returns this
        /// field, not the border's current color.
        /// </summary>
        private System.Drawing.Color _LineColor;
        /// <summary>
        /// 获得或设置控件的底线颜色
        /// </summary>
        [System.ComponentModel.Category("外观")]
        [System.ComponentModel.Description("获得或设置控件的底线颜色")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "#000000")]
        public System.Drawing.Color LineColor
        {
            get { return _LineColor; }
            set
            {
                _LineColor = value;
                // Writing through to the border is what redraws the line; updating only the field
                // would leave the visible line unchanged.
                this.BackgroundStyle.BorderBottomColor = _LineColor;
            }
        }


        public LableLine()
        {
            // 该调用是设计器需要的。
            InitializeComponent();

            // 在 InitializeComponent() 调用之后添加任何初始化。
            _LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BackgroundStyle.BorderBottomColor = _LineColor;
        }

        /// <summary>
        /// Adding itself to the container means the control is disposed when that container is
        /// disposed.
        /// </summary>
        public LableLine(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            // 该调用是设计器需要的。
            InitializeComponent();

            // 在 InitializeComponent() 调用之后添加任何初始化。
            _LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // Sets the field and the border together so that LineColor and the drawn line match
            // from the start.
            this.BackgroundStyle.BorderBottomColor = _LineColor;
        }
    }
}

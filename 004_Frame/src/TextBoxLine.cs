/*
 * Underlines a DotNetBar TextBoxX by giving it a solid one-pixel bottom border. The colour is kept
 * in _LineColor, set to black by InitializeComponent, and copied to Border.BorderBottomColor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Frame
{
    /// <summary>
    /// textBox添加下划线
    /// </summary>
    [ToolboxItem(true)]
    public partial class TextBoxLine : DevComponents.DotNetBar.Controls.TextBoxX
    {
        #region 事件、属性

        Color _LineColor;//线条颜色
        /// <summary>
        /// 获得或设置控件的底线颜色
        /// </summary>
        [Description("获得或设置控件的底线颜色")]
        [DefaultValue(typeof(Color), "#000000")]
        [Category("外观")]
        public Color LineColor
        {
            get
            {
                return this._LineColor;
            }
            set
            {
                this._LineColor = value;
                // The border is updated at once. The getter reads only the field, so editing
                // Border directly desynchronizes them.
                this.Border.BorderBottomColor = _LineColor;
            }
        }
        #endregion

        public TextBoxLine()
        {
            InitializeComponent();
        }
        public TextBoxLine(System.ComponentModel.IContainer container)
        {
            // A null container throws here.
            container.Add(this);

            InitializeComponent();
        }
    }
}

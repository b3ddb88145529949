/*
 * Shows a right-aligned caption label beside a DotNetBar TextBoxX that stretches with the
 * control's width. Caption, Text and ReadOnly pass straight through to these two child controls,
 * which the constructor creates before any property is used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Frame
{
    public class MyTextBox : System.Windows.Forms.UserControl
    {

        public string Caption
        {
            get { return lb_Caption.Text; }
            set { lb_Caption.Text = value; }
        }

        /// <summary>
        /// Overriding Text makes reads and writes reach the inner text box rather than the
        /// UserControl; the label is set through Caption.
        /// </summary>
        public override string Text
        {
            get { return TextBox1.Text; }
            set { TextBox1.Text = value; }
        }
        public bool ReadOnly
        {
            get { return TextBox1.ReadOnly; }
            set { TextBox1.ReadOnly = value; }
        }
        public void SelectAll()
        {
            TextBox1.SelectAll();
        }
        public MyTextBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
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
            this.TextBox1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TextBox1
            // 
            this.TextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox1.Border.Class = "TextBoxBorder";
            this.TextBox1.Location = new System.Drawing.Point(104, 1);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(95, 21);
            this.TextBox1.TabIndex = 0;
            // 
            // lb_Caption
            // 
            this.lb_Caption.Location = new System.Drawing.Point(0, 2);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(100, 19);
            this.lb_Caption.TabIndex = 1;
            this.lb_Caption.Text = "lb_Caption";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MyTextBox
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.lb_Caption);
            this.Name = "MyTextBox";
            this.Size = new System.Drawing.Size(200, 23);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Public, so callers can also use the inner box directly.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX TextBox1;
        private System.Windows.Forms.Label lb_Caption;
        private System.ComponentModel.Container components;
    }
}

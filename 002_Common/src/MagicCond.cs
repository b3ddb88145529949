/*
 * Provides one filter-condition row: a column label, an operator dropdown and a value box.
 * Assigning columnMsg rebuilds the operator list and the value box's input mode from the column's
 * data type, and assigning is_OR turns the row into an "或" separator by hiding the operator and
 * value controls. Hovering the label shows a delete icon, and a press in its leftmost 16 pixels
 * removes the row from its parent and disposes it. A small white label covering the dropdown's
 * right 16 pixels opens the list when pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Parameters;
using Frame;
using DevComponents.Editors;
using DevComponents.DotNetBar;

namespace Common
{
    public class MagicCond : UserControl
    {
        private columnMsg _columnMsg;
        public columnMsg columnMsg
        {
            get { return _columnMsg; }
            set
            {
                this._columnMsg = value;
                // The operator list is rebuilt on every assignment, so any previous operator
                // choice is replaced by the new list's first item.
                this.set控件数据类型();
            }
        }
        private bool _is_OR;
        public bool is_OR
        {
            get { return _is_OR; }
            set
            {
                _is_OR = value;
                this.set控件_或状态(_is_OR);
            }
        }

        public MagicCond()
        {
            InitializeComponent();
            // The designer loads all ten operators, so this picks the first one until a columnMsg
            // assignment narrows the list.
            this.cb_符号.SelectedIndex = 0;
        }

        /// <summary>
        /// 控件_或状态
        /// </summary>
        /// <param name="isOR"></param>
        private void set控件_或状态(bool isOR)
        {
            // Only the true case sets the label text; passing false shows the controls again but
            // leaves the label text as it was.
            this.lb_盖住cb.Visible = !isOR;
            if (isOR)
            {
                this.lb_列名.Text = "或";
            }
            this.cb_符号.Visible = !isOR;
            this.txt_条件值.Visible = !isOR;

        }

        /// <summary>
        /// 设置控件数据类型
        /// </summary>
        private void set控件数据类型()
        {
            // Int32, Double and Decimal get six comparisons with decimal input. String gets four
            // text operators with free input. DateTime gets the same six comparisons, but its
            // input stays unrestricted. Any other type leaves the list empty.
            this.cb_符号.Items.Clear();
            if (this._columnMsg.data_Type == typeof(System.Int32)
                || this._columnMsg.data_Type == typeof(System.Double)
                || this._columnMsg.data_Type == typeof(System.Decimal))
            {
                this.cb_符号.Items.AddRange(new object[] {
                this.等于_数值,
                this.大于,
                this.大于等于,
                this.小于,
                this.小于等于,
                this.不等于_数值});
                this.txt_条件值.InputType = TextNumBox.enumInputType.小数;
            }
            if (this._columnMsg.data_Type == typeof(System.String))
            {
                this.cb_符号.Items.AddRange(new object[] {
                this.包含,
                this.等于,
                this.开头,
                this.不等于});
                this.txt_条件值.InputType = TextNumBox.enumInputType.不限制;
            }
            if (this._columnMsg.data_Type == typeof(System.DateTime))
            {
                this.cb_符号.Items.AddRange(new object[] {
                this.等于_数值,
                this.大于,
                this.大于等于,
                this.小于,
                this.小于等于,
                this.不等于_数值});
                this.txt_条件值.InputType = TextNumBox.enumInputType.不限制;
            }
            // Setting index 0 on an empty list would throw, so a column of an unlisted type gets
            // no selection.
            if (this.cb_符号.Items.Count > 0)
            {
                this.cb_符号.SelectedIndex = 0;
            }
        }

        #region 布局

        /// <summary>
        /// 鼠标进入列名，显示删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_列名_MouseEnter(object sender, EventArgs e)
        {
            this.btn_删除条件.Visible = true;
        }

        /// <summary>
        /// 鼠标离开列名，隐藏删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_列名_MouseLeave(object sender, EventArgs e)
        {
            this.btn_删除条件.Visible = false;
        }
        
        /// <summary>
        /// 点击删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_列名_MouseDown(object sender, MouseEventArgs e)
        {
            //点击左侧删除按钮区域删除该行
            if (e.X <= 16)
            {
                // The row is detached from its container first so the remaining rows re-lay out,
                // and is then disposed along with its child controls.
                this.Parent.Controls.Remove(this);
                this.Dispose();
            }
        }


        /// <summary>
        /// 覆盖在下拉框上，鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_盖住cb_MouseDown(object sender, MouseEventArgs e)
        {
            // This label sits over the dropdown's arrow area, so a press here opens the list
            // directly.
            this.cb_符号.DroppedDown = true;
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MagicCond));
            this.txt_条件值 = new Frame.TextNumBox();
            this.lb_列名 = new DevComponents.DotNetBar.LabelX();
            this.btn_删除条件 = new System.Windows.Forms.Label();
            this.lb_盖住cb = new System.Windows.Forms.Label();
            this.panel_Fill = new System.Windows.Forms.Panel();
            this.cb_符号 = new MyComboBox();
            this.包含 = new DevComponents.Editors.ComboItem();
            this.等于 = new DevComponents.Editors.ComboItem();
            this.开头 = new DevComponents.Editors.ComboItem();
            this.不等于 = new DevComponents.Editors.ComboItem();
            this.等于_数值 = new DevComponents.Editors.ComboItem();
            this.大于 = new DevComponents.Editors.ComboItem();
            this.大于等于 = new DevComponents.Editors.ComboItem();
            this.小于 = new DevComponents.Editors.ComboItem();
            this.小于等于 = new DevComponents.Editors.ComboItem();
            this.不等于_数值 = new DevComponents.Editors.ComboItem();
            this.panel_Fill.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_条件值
            // 
            this.txt_条件值.allowDown = false;
            this.txt_条件值.allowEnter = false;
            this.txt_条件值.AllowNegative = true;
            this.txt_条件值.allowUp = false;
            this.txt_条件值.Border.Class = "TextBoxBorder";
            this.txt_条件值.DecimalPlaces = 4;
            this.txt_条件值.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_条件值.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_条件值.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_条件值.Location = new System.Drawing.Point(133, 0);
            this.txt_条件值.Margin = new System.Windows.Forms.Padding(4);
            this.txt_条件值.Name = "txt_条件值";
            this.txt_条件值.Size = new System.Drawing.Size(100, 23);
            this.txt_条件值.TabIndex = 1;
            // 
            // lb_列名
            // 
            this.lb_列名.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_列名.BackgroundStyle.Class = "";
            this.lb_列名.ForeColor = System.Drawing.Color.Black;
            this.lb_列名.Location = new System.Drawing.Point(0, 5);
            this.lb_列名.Margin = new System.Windows.Forms.Padding(4);
            this.lb_列名.Name = "lb_列名";
            this.lb_列名.Size = new System.Drawing.Size(58, 15);
            this.lb_列名.TabIndex = 3;
            this.lb_列名.Text = "或";
            this.lb_列名.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lb_列名.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lb_列名.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_列名_MouseDown);
            this.lb_列名.MouseEnter += new System.EventHandler(this.lb_列名_MouseEnter);
            this.lb_列名.MouseLeave += new System.EventHandler(this.lb_列名_MouseLeave);
            // 
            // btn_删除条件
            // 
            this.btn_删除条件.AutoSize = true;
            this.btn_删除条件.BackColor = System.Drawing.Color.Transparent;
            this.btn_删除条件.ForeColor = System.Drawing.Color.Red;
            this.btn_删除条件.Image = ((System.Drawing.Image)(resources.GetObject("btn_删除条件.Image")));
            this.btn_删除条件.Location = new System.Drawing.Point(3, 4);
            this.btn_删除条件.Name = "btn_删除条件";
            this.btn_删除条件.Size = new System.Drawing.Size(14, 14);
            this.btn_删除条件.TabIndex = 4;
            this.btn_删除条件.Text = "";
            this.btn_删除条件.Visible = false;
            // 
            // lb_盖住cb
            // 
            this.lb_盖住cb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_盖住cb.BackColor = System.Drawing.Color.White;
            this.lb_盖住cb.ForeColor = System.Drawing.Color.Silver;
            this.lb_盖住cb.Location = new System.Drawing.Point(117, 1);
            this.lb_盖住cb.Name = "lb_盖住cb";
            this.lb_盖住cb.Size = new System.Drawing.Size(16, 21);
            this.lb_盖住cb.TabIndex = 5;
            this.lb_盖住cb.Text = "";
            this.lb_盖住cb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_盖住cb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_盖住cb_MouseDown);
            // 
            // panel_Fill
            // 
            this.panel_Fill.Controls.Add(this.btn_删除条件);
            this.panel_Fill.Controls.Add(this.lb_列名);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.Location = new System.Drawing.Point(0, 0);
            this.panel_Fill.Name = "panel_Fill";
            this.panel_Fill.Size = new System.Drawing.Size(58, 23);
            this.panel_Fill.TabIndex = 6;
            // 
            // cb_符号
            // 
            this.cb_符号.Add_Space = false;
            this.cb_符号.allowDown = false;
            this.cb_符号.allowEnter = false;
            this.cb_符号.allowUp = false;
            this.cb_符号.ContentType = EnumContentType.none;
            this.cb_符号.DisplayMember = "Text";
            this.cb_符号.Dock = System.Windows.Forms.DockStyle.Right;
            this.cb_符号.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_符号.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_符号.FormattingEnabled = true;
            this.cb_符号.ItemHeight = 17;
            this.cb_符号.Items.AddRange(new object[] {
            this.包含,
            this.等于,
            this.开头,
            this.不等于,
            this.等于_数值,
            this.大于,
            this.大于等于,
            this.小于,
            this.小于等于,
            this.不等于_数值});
            this.cb_符号.Location = new System.Drawing.Point(58, 0);
            this.cb_符号.Margin = new System.Windows.Forms.Padding(4);
            this.cb_符号.MaxDropDownItems = 16;
            this.cb_符号.Name = "cb_符号";
            this.cb_符号.option = "";
            this.cb_符号.Size = new System.Drawing.Size(75, 23);
            this.cb_符号.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_符号.TabIndex = 2;
            // 
            // 包含
            // 
            this.包含.Text = "包含";
            // 
            // 等于
            // 
            this.等于.Text = "等于";
            // 
            // 开头
            // 
            this.开头.Text = "开头";
            // 
            // 不等于
            // 
            this.不等于.Text = "不等于";
            // 
            // 等于_数值
            // 
            this.等于_数值.Text = "等于";
            // 
            // 大于
            // 
            this.大于.Text = "大于";
            // 
            // 大于等于
            // 
            this.大于等于.Text = "大于等于";
            // 
            // 小于
            // 
            this.小于.Text = "小于";
            // 
            // 小于等于
            // 
            this.小于等于.Text = "小于等于";
            // 
            // 不等于_数值
            // 
            this.不等于_数值.Text = "不等于";
            // 
            // MagicCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_Fill);
            this.Controls.Add(this.lb_盖住cb);
            this.Controls.Add(this.cb_符号);
            this.Controls.Add(this.txt_条件值);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 10.5F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MagicCond";
            this.Size = new System.Drawing.Size(233, 23);
            this.panel_Fill.ResumeLayout(false);
            this.panel_Fill.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 等于_数值 and 不等于_数值 show the same text as 等于 and 不等于 but are separate objects, so the
        /// selected item tells whether a text or a numeric comparison was chosen.
        /// </summary>
        private DevComponents.Editors.ComboItem 等于;
        private DevComponents.Editors.ComboItem 大于;
        private DevComponents.Editors.ComboItem 小于;
        private DevComponents.Editors.ComboItem 包含;
        private DevComponents.Editors.ComboItem 大于等于;
        private DevComponents.Editors.ComboItem 小于等于;
        private DevComponents.Editors.ComboItem 不等于;
        private DevComponents.Editors.ComboItem 开头;
        /// <summary>
        /// These controls are public so that code building the query can read the chosen operator
        /// and value.
        /// </summary>
        public Frame.TextNumBox txt_条件值;
        public MyComboBox cb_符号;
        public DevComponents.DotNetBar.LabelX lb_列名;
        private System.Windows.Forms.Label btn_删除条件;
        private System.Windows.Forms.Label lb_盖住cb;
        public System.Windows.Forms.Panel panel_Fill;
        private DevComponents.Editors.ComboItem 等于_数值;
        private DevComponents.Editors.ComboItem 不等于_数值;
    }
}

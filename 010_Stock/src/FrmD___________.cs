/*
 * Lists the goods of one sales order, as returned by a data-layer query, in a grid, optionally
 * limited to one storage location. The caller must set the order ID before the form loads, because
 * the Load handler runs the query then and binds its first table.
 */
namespace Stock
{
    using Frame;
    using Parameters;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmD_销售订单无批次的单品 : FrmBaseDialog
    {
        /// <summary>
        /// Left empty, Load skips the query and the grid stays unbound.
        /// </summary>
        public string _str_订单票ID = "";
        private IContainer components;
        private DataGridView dgv_Main;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewTextBoxColumn 品名;
        private DataGridViewTextBoxColumn 商品ID;
        private DataGridViewTextBoxColumn 售价;
        private DataGridViewTextBoxColumn 数量;

        public FrmD_销售订单无批次的单品()
        {
            this.InitializeComponent();
        }

        private void FrmD_销售订单无库存的单品_Load(object sender, EventArgs e)
        {
            // Columns bind by DataPropertyName, so the query's column names must match these.
            this.dgv_Main.AutoGenerateColumns = false;
            if (this._str_订单票ID != "")
            {
                string strLimit = "";
                // The location filter applies only in chain mode with a nonzero location;
                // LimitLibID 3 gives "库位ID=3".
                if ((global_Set.LimitLibID != 0) && global_Set.is_连锁模式)
                {
                    strLimit = "库位ID=" + global_Set.LimitLibID;
                }
                DataSet ds = new db_Zhang_Out_Order().Select_销售订单无库存商品(this._str_订单票ID, strLimit);
                // A null result clears any earlier binding instead of failing on Tables[0].
                if (ds != null)
                {
                    this.dgv_Main.DataSource = ds.Tables[0];
                }
                else
                {
                    this.dgv_Main.DataSource = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            this.dgv_Main = new DataGridView();
            this.商品ID = new DataGridViewTextBoxColumn();
            this.品名 = new DataGridViewTextBoxColumn();
            this.规格 = new DataGridViewTextBoxColumn();
            this.单位 = new DataGridViewTextBoxColumn();
            this.售价 = new DataGridViewTextBoxColumn();
            this.数量 = new DataGridViewTextBoxColumn();
            this.金额 = new DataGridViewTextBoxColumn();
            base.panel_Bottom.SuspendLayout();
            base.panel_BottomBtn.SuspendLayout();
            base.panel_Close.SuspendLayout();
            base.panel_Top.SuspendLayout();
            base.panel_Main.SuspendLayout();
            ((ISupportInitialize) this.dgv_Main).BeginInit();
            base.SuspendLayout();
            base.btn_Cancel.Location = new Point(130, -26);
            base.btn_Ok.Location = new Point(24, -26);
            base.panel_Bottom.Location = new Point(0, 0x125);
            base.panel_Bottom.Size = new Size(0x256, 10);
            base.panel_Bottom.Visible = false;
            base.panel_BottomBtn.Size = new Size(0xf1, 10);
            base.lb_Caption.Text = "销售订单无批次的单品";
            base.panel_Top.Style.Alignment = StringAlignment.Center;
            base.panel_Top.Style.BackColor1.Color = Color.White;
            base.panel_Top.Style.BackColor2.Color = Color.FromArgb(0xe3, 0xef, 0xff);
            base.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            base.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            base.panel_Top.Style.GradientAngle = 90;
            base.panel_Main.Controls.Add(this.dgv_Main);
            base.panel_Main.Style.Alignment = StringAlignment.Center;
            base.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            base.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            base.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            base.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            base.panel_Main.Style.GradientAngle = 90;
            base.panel_Main.Controls.SetChildIndex(base.panel_Bottom, 0);
            base.panel_Main.Controls.SetChildIndex(this.dgv_Main, 0);
            this.dgv_Main.AllowDrop = true;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.AllowUserToDeleteRows = false;
            this.dgv_Main.BackgroundColor = Color.FromArgb(240, 240, 240);
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.WhiteSmoke;
            style2.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.GrayText;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgv_Main.ColumnHeadersDefaultCellStyle = style2;
            this.dgv_Main.ColumnHeadersHeight = 0x19;
            this.dgv_Main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.品名, this.规格, this.单位, this.售价, this.数量, this.金额 });
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = Color.WhiteSmoke;
            style7.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style7.ForeColor = SystemColors.ControlText;
            style7.SelectionBackColor = SystemColors.GrayText;
            style7.SelectionForeColor = SystemColors.ControlText;
            style7.WrapMode = DataGridViewTriState.False;
            this.dgv_Main.DefaultCellStyle = style7;
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.GridColor = Color.FromArgb(0xd0, 0xd7, 0xe5);
            this.dgv_Main.ImeMode = ImeMode.Disable;
            this.dgv_Main.Location = new Point(0, 0);
            this.dgv_Main.MultiSelect = false;
            this.dgv_Main.Name = "dgv_Main";
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.WhiteSmoke;
            style.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgv_Main.RowHeadersDefaultCellStyle = style;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.RowTemplate.Height = 0x17;
            this.dgv_Main.Size = new Size(0x256, 0x125);
            this.dgv_Main.TabIndex = 6;
            this.商品ID.DataPropertyName = "商品ID";
            style3.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.商品ID.DefaultCellStyle = style3;
            this.商品ID.HeaderText = "商品ID";
            this.商品ID.Name = "商品ID";
            this.商品ID.ReadOnly = true;
            this.商品ID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.商品ID.Visible = false;
            this.品名.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.品名.DataPropertyName = "品名";
            style4.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.品名.DefaultCellStyle = style4;
            this.品名.HeaderText = "品名";
            this.品名.MinimumWidth = 120;
            this.品名.Name = "品名";
            this.品名.ReadOnly = true;
            this.品名.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.规格.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.规格.DataPropertyName = "规格";
            style5.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.规格.DefaultCellStyle = style5;
            this.规格.FillWeight = 70f;
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            this.规格.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.规格.Width = 70;
            this.单位.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.单位.DataPropertyName = "单位";
            style6.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.单位.DefaultCellStyle = style6;
            this.单位.FillWeight = 50f;
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.单位.Width = 42;
            this.售价.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.售价.DataPropertyName = "售价";
            style8.Alignment = DataGridViewContentAlignment.MiddleRight;
            style8.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style8.Format = "N4";
            this.售价.DefaultCellStyle = style8;
            this.售价.FillWeight = 55f;
            this.售价.HeaderText = "售价";
            this.售价.Name = "售价";
            this.售价.Resizable = DataGridViewTriState.True;
            this.售价.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.售价.Width = 55;
            this.数量.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.数量.DataPropertyName = "数量";
            style9.Alignment = DataGridViewContentAlignment.MiddleRight;
            style9.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style9.Format = "N4";
            this.数量.DefaultCellStyle = style9;
            this.数量.FillWeight = 50f;
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.数量.Width = 50;
            this.金额.DataPropertyName = "金额";
            style10.Alignment = DataGridViewContentAlignment.MiddleRight;
            style10.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            style10.Format = "N2";
            this.金额.DefaultCellStyle = style10;
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            this.金额.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.金额.Width = 70;
            this.ClientSize = new Size(0x256, 0x157);
            base.FormBorderStyle = FormBorderStyle.Sizable;
            base.Name = "FrmD_销售订单无库存的单品";
            this.Text = "选择商品";
            base.Load += new EventHandler(this.FrmD_销售订单无库存的单品_Load);
            base.panel_Bottom.ResumeLayout(false);
            base.panel_BottomBtn.ResumeLayout(false);
            base.panel_Close.ResumeLayout(false);
            base.panel_Top.ResumeLayout(false);
            base.panel_Main.ResumeLayout(false);
            ((ISupportInitialize) this.dgv_Main).EndInit();
            base.ResumeLayout(false);
        }
    }
}

// Layout of Frm_提成设置 (commission settings): its control declarations and designer code are missing from the
// sources. The goods tab lists goods with their commission (Select_商品提成信息) under the column names both pieces
// of the window use (Frm_____.4.cs fills and saves them, Frm_____.5.cs marks edits in 是否修改Str); the salesman tab
// lists employees with their 提成比例. Also the members the pieces call that no file defines.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Common;

namespace ItemsSetting
{
    public partial class Frm_提成设置
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewX dgv_Main;
        private DataGridViewX dgv_业务员;
        private GoodsTree GoodsTypeTree;
        private MagicQuery btn_查询;
        private TextNumBox txt_品名;
        private TextNumBox txt_拼音码;
        private TextNumBox txt_条码;
        private TextNumBox txt_姓名;
        private CheckBox chk_仅显示设置商品;
        private ButtonX btn_保存;
        private ButtonX btn_批量设置提成;
        private ButtonX btn_查询业务员;
        private ButtonX btn_保存业务员提成;
        private TextBoxLine txt_合计;
        private TextBoxLine txt_业务员合计;
        /// <summary>Goods commissions edited since the last load or save.</summary>
        private bool bl_是否修改;
        /// <summary>Salesman commissions edited since the last load or save.</summary>
        private bool bl_修改业务员提成;

        /// <summary>
        /// Names, not headers, identify the columns; for example, BARCODE shows as 条码. Only 百分批提成,
        /// 单品提成金额 and 备注 on the goods grid, and 提成比例 on the salesman grid, are editable. 提成比例 is
        /// typed decimal, so unparsable text raises DataError, which goes to dgv_业务员_DataError.
        /// Each tab docks in reverse order of adding: the bar at the top, the total at the bottom,
        /// the tree at the left on the goods tab, and the grid, added first, fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgv_Main = new DataGridViewX();
            this.dgv_业务员 = new DataGridViewX();
            this.GoodsTypeTree = new GoodsTree();
            this.btn_查询 = new MagicQuery();
            this.txt_品名 = new TextNumBox();
            this.txt_拼音码 = new TextNumBox();
            this.txt_条码 = new TextNumBox();
            this.txt_姓名 = new TextNumBox();
            this.chk_仅显示设置商品 = new CheckBox();
            this.btn_保存 = new ButtonX();
            this.btn_批量设置提成 = new ButtonX();
            this.btn_查询业务员 = new ButtonX();
            this.btn_保存业务员提成 = new ButtonX();
            this.txt_合计 = new TextBoxLine();
            this.txt_业务员合计 = new TextBoxLine();
            System.Windows.Forms.TabControl tabs = new System.Windows.Forms.TabControl();
            TabPage tab商品 = new TabPage("商品单品提成");
            TabPage tab业务员 = new TabPage("业务员提成");
            FlowLayoutPanel bar商品 = new FlowLayoutPanel();
            FlowLayoutPanel bar业务员 = new FlowLayoutPanel();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            Func<string, string, bool, bool, DataGridViewTextBoxColumn> col = (name, header, visible, readOnly) =>
                new DataGridViewTextBoxColumn { Name = name, HeaderText = header, Visible = visible, ReadOnly = readOnly };
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] {
                col("GoodsID", "商品ID", false, true), col("Code_D", "编号", true, true), col("NAME", "品名", true, true),
                col("SPECIFICATIONS", "规格", true, true), col("BARCODE", "条码", false, true), col("拼音码", "拼音码", false, true),
                col("售价", "售价", true, true), col("百分批提成", "百分比提成", true, false), col("单品提成金额", "单品提成", true, false),
                col("备注", "备注", true, false), col("是否修改Str", "是否修改", false, true), col("商品排序", "商品排序", false, true),
                col("BrandName", "品牌", false, true) });
            this.dgv_业务员.Name = "dgv_业务员";
            this.dgv_业务员.Dock = DockStyle.Fill;
            this.dgv_业务员.Columns.AddRange(new DataGridViewColumn[] {
                col("业务员Id", "员工ID", false, true), col("姓名", "姓名", true, true), col("职务", "职务", true, true),
                col("提成比例", "提成比例", true, false), col("是否修改", "是否修改", false, true) });
            this.dgv_业务员.Columns["提成比例"].ValueType = typeof(decimal);
            this.GoodsTypeTree.Name = "GoodsTypeTree";
            this.GoodsTypeTree.Dock = DockStyle.Left;
            this.GoodsTypeTree.Width = 180;
            this.btn_查询.Name = "btn_查询";
            this.btn_查询.dgv_Using = this.dgv_Main;
            this.txt_品名.Name = "txt_品名";
            this.txt_拼音码.Name = "txt_拼音码";
            this.txt_条码.Name = "txt_条码";
            this.txt_姓名.Name = "txt_姓名";
            this.chk_仅显示设置商品.Name = "chk_仅显示设置商品";
            this.chk_仅显示设置商品.Text = "仅显示设置商品";
            this.chk_仅显示设置商品.AutoSize = true;
            this.btn_保存.Name = "btn_保存";
            this.btn_保存.Text = "保存";
            this.btn_批量设置提成.Name = "btn_批量设置提成";
            this.btn_批量设置提成.Text = "批量设置提成";
            this.btn_查询业务员.Name = "btn_查询业务员";
            this.btn_查询业务员.Text = "查询";
            this.btn_保存业务员提成.Name = "btn_保存业务员提成";
            this.btn_保存业务员提成.Text = "保存";
            this.txt_合计.Name = "txt_合计";
            this.txt_合计.Dock = DockStyle.Bottom;
            this.txt_合计.ReadOnly = true;
            this.txt_业务员合计.Name = "txt_业务员合计";
            this.txt_业务员合计.Dock = DockStyle.Bottom;
            this.txt_业务员合计.ReadOnly = true;
            bar商品.Dock = DockStyle.Top;
            bar商品.AutoSize = true;
            bar商品.Controls.AddRange(new Control[] { this.btn_查询, new Label { Text = "品名", AutoSize = true }, this.txt_品名,
                new Label { Text = "拼音码", AutoSize = true }, this.txt_拼音码, new Label { Text = "条码", AutoSize = true }, this.txt_条码,
                this.chk_仅显示设置商品, this.btn_批量设置提成, this.btn_保存 });
            bar业务员.Dock = DockStyle.Top;
            bar业务员.AutoSize = true;
            bar业务员.Controls.AddRange(new Control[] { new Label { Text = "姓名", AutoSize = true }, this.txt_姓名, this.btn_查询业务员, this.btn_保存业务员提成 });
            tab商品.Controls.Add(this.dgv_Main);
            tab商品.Controls.Add(this.GoodsTypeTree);
            tab商品.Controls.Add(this.txt_合计);
            tab商品.Controls.Add(bar商品);
            tab业务员.Controls.Add(this.dgv_业务员);
            tab业务员.Controls.Add(this.txt_业务员合计);
            tab业务员.Controls.Add(bar业务员);
            tabs.Dock = DockStyle.Fill;
            tabs.TabPages.Add(tab商品);
            tabs.TabPages.Add(tab业务员);
            this.panel_Main.Controls.Add(tabs);
            this.Load += new EventHandler(this.Frm_提成设置_Load);
            this.dgv_Main.DataError += new DataGridViewDataErrorEventHandler(this.dgv_Main_DataError);
            this.dgv_业务员.DataError += new DataGridViewDataErrorEventHandler(this.dgv_业务员_DataError);
            this.chk_仅显示设置商品.CheckedChanged += new EventHandler(this.chk_仅显示设置商品_CheckedChanged);
            this.GoodsTypeTree.AfterSelect += new TreeViewEventHandler(this.GoodsTypeTree_AfterSelect);
            this.btn_查询.MagicQuery查询事件 += new MagicQuery.NewCondQueryHanlder(this.btn_查询_MagicQuery查询事件);
            this.btn_查询业务员.Click += new EventHandler(this.btn_查询业务员_Click);
            this.btn_保存业务员提成.Click += new EventHandler(this.btn_保存业务员提成_Click);
            this.btn_批量设置提成.Click += new EventHandler(this.btn_批量设置提成_Click);
            this.btn_保存.Click += new EventHandler(this.btn_保存_Click);
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "Frm_提成设置";
            this.Text = "提成设置";
            this.lb_Caption.Text = "提成设置";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>The grids list rows the code adds itself: no blank new row, whole-row selection.</summary>
        private static void setDgvFormat(DataGridView dgv, bool allowAdd)
        {
            // allowAdd decides whether the blank new row appears; deleting rows by the user is
            // always off.
            dgv.AllowUserToAddRows = allowAdd;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersWidth = 25;
        }

        private static bool CompareCellText(string text, object other)
        {
            // Null and DBNull both convert to "", so an empty text matches an empty cell. A
            // decimal 5.00 gives "5.00", so "5" does not match it.
            return text == Convert.ToString(other);
        }
    }

    /// <summary>Batch commission for the ticked goods: a percentage and/or a per-item amount (blank = unchanged).</summary>
    public class FrmD_批量设置单品提成 : FrmBaseDialog
    {
        /// <summary>
        /// Null means the box was left blank and the value should stay unchanged. Both fields stay
        /// null until OK is clicked.
        /// </summary>
        public decimal? dec_百分批提成;
        public decimal? dec_单品提成;
        readonly TextNumBox txt_百分批提成 = new TextNumBox();
        readonly TextNumBox txt_单品提成 = new TextNumBox();

        public FrmD_批量设置单品提成()
        {
            Text = lb_Caption.Text = "批量设置单品提成";
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            bar.Controls.AddRange(new Control[] { new Label { Text = "百分比提成", AutoSize = true }, txt_百分批提成,
                new Label { Text = "单品提成", AutoSize = true }, txt_单品提成 });
            panel_Main.Controls.Add(bar);
            btn_Ok.Click += delegate
            {
                dec_百分批提成 = txt_百分批提成.Text.Trim() == "" ? (decimal?)null : DataType.strToDecimal(txt_百分批提成.Text);
                dec_单品提成 = txt_单品提成.Text.Trim() == "" ? (decimal?)null : DataType.strToDecimal(txt_单品提成.Text);
            };
        }
    }
}

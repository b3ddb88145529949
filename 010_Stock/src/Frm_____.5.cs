/*
 * A goods-list form for the split and merge screen: the grid is loaded from a filter string built
 * from the category tree, the keyword box and the unit checkbox, and its display and total fields
 * are filled in afterwards. On load it sets the date range, reads two operator rights that hide
 * two detail-grid columns and the edit button, and loads the grid. Editing a goods record opens a
 * dialog, remembers the record's ID and reloads, so the same row is selected again.
 * Double-clicking a cell, F5 and F6 press the split and merge buttons.
 */
namespace Stock
{
    using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

    public partial class Frm_拆分合并 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// ID of the goods record last opened for editing. RefreshData selects the row with this ID
        /// after reloading, then resets it to 0, so it only affects the next reload.
        /// </summary>
        private int _商品ID;
        /// <summary>
        /// Set on load from the operator's rights. When false, two columns of the detail grid are
        /// hidden and that grid's export caption is changed.
        /// </summary>
        private bool _IsHave_进价利润查看权;
        /// <summary>
        /// Set on load from the operator's rights. When false, the edit button is hidden.
        /// </summary>
        private bool _IsHave_商品资料;
        private IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private DevComponents.DotNetBar.ButtonX btn_拆分;
        private Common.GoodsTree GoodsTypeTree;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private Label lb_品名或编码;
        private Frame.TextNumBox txt_品名或编码;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_拆分合并查询;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_拆分合并;
        private Label label1;
        private Frame.TextBoxLine txt_合计;
        private DataGridViewTextBoxColumn 商品ID;
        private DataGridViewTextBoxColumn 品名;
        private DataGridViewTextBoxColumn 标识;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 转换比例;
        private DataGridViewTextBoxColumn 库存数量;
        private DataGridViewTextBoxColumn 分类;
        private DataGridViewTextBoxColumn 零售价;
        private DataGridViewTextBoxColumn 品牌;
        private DataGridViewTextBoxColumn 拼音码;
        private DataGridViewTextBoxColumn 条码;
        private DataGridViewCheckBoxColumn 已停用;
        private DataGridViewTextBoxColumn 分类编号;
        private DataGridViewTextBoxColumn 商品备注;
        private DataGridViewTextBoxColumn 下级商品单位;
        private CheckBox chk_只显示有上下级单位的;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabControl tabControl_Main;
        private Frame.DataGridViewEx dgv_票明细;
        private DevComponents.DotNetBar.ButtonX btn_合并;
        private Common.DateInterval dtp_日期;
        private DevComponents.DotNetBar.ButtonX btn_查找;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_品名或拼音码;
        private DataGridViewTextBoxColumn 转换票ID;
        private DataGridViewTextBoxColumn 仓库ID;
        private DataGridViewTextBoxColumn 日期;
        private DataGridViewTextBoxColumn 类型;
        private DataGridViewTextBoxColumn 品名_查询;
        private DataGridViewTextBoxColumn 前规格;
        private DataGridViewTextBoxColumn 前单位;
        private DataGridViewTextBoxColumn 前进价;
        private DataGridViewTextBoxColumn 前批号;
        private DataGridViewTextBoxColumn 前供应商;
        private DataGridViewTextBoxColumn 前数量;
        private DataGridViewTextBoxColumn 后规格;
        private DataGridViewTextBoxColumn 后单位;
        private DataGridViewTextBoxColumn 后进价;
        private DataGridViewTextBoxColumn 后批号;
        private DataGridViewTextBoxColumn 后供应商;
        private DataGridViewTextBoxColumn 后数量;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 仓库;
        private DataGridViewTextBoxColumn 操作员;
        private Label lb_票号;
        private Label label2;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private Label label3;
        private Frame.TextBoxLine txt_拆分票合计;
        [MethodImpl(MethodImplOptions.NoInlining)]
public Frm_拆分合并()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Frm_拆分合并_Load(object sender, EventArgs e)
        {
            // Both grids use the columns built in the designer and are bound by column name, so
            // columns are not generated from the data table.
            this.dgv_Main.AutoGenerateColumns = false;
            this.dgv_票明细.AutoGenerateColumns = false;
            // The start date is one month before now. It is written to a string and parsed back to
            // a DateTime.
            this.dtp_日期._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("") + "");
            this.dtp_日期._EndDate = DateTime.Now;
            this._IsHave_进价利润查看权 = Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "");
            this._IsHave_商品资料 = Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "");
            // The tree is filled before the first RefreshData, which reads its selected node.
            this.GoodsTypeTree.Refresh_Tree();
            this.RefreshData();
            // Two spanning headers are added, with arguments (5, 6) and (11, 6). Since 5 + 6 = 11,
            // the second one starts just after the first.
            this.dgv_票明细.AddSpanHeader(5, 6, "");
            this.dgv_票明细.AddSpanHeader(11, 6, "");
            if (!this._IsHave_进价利润查看权)
            {
                this.dgv_票明细.Columns[""].Visible = false;
                this.dgv_票明细.Columns[""].Visible = false;
                this.dgvToolButton2.ExcelCaption = "";
            }
            if (!this._IsHave_商品资料)
            {
                this.btn_修改.Visible = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshData()
        {
            string strWhere = "";
            TreeNode node = this.GoodsTypeTree.SelectedNode;
            // The category filter is added only when a node below the root is selected, its Tag
            // holds a goods type, and that type's 分类ID is positive.
            if (node != null && node.Level != 0 && node.Tag != null)
            {
                Parameters.o_GoodsType goodsType = (Parameters.o_GoodsType)node.Tag;
                if (goodsType.分类ID > 0)
                {
                    strWhere = string.Concat(strWhere, "", goodsType.分类编号, "");
                }
            }
            if (this.txt_品名或编码.Text.Trim() != "")
            {
                // Single quotes are doubled because the keyword goes straight into the filter
                // text, so O'Neil becomes O''Neil. The same keyword is inserted twice.
                string keyword = this.txt_品名或编码.Text.Trim().Replace("'", "''");
                strWhere = string.Concat(new string[] { strWhere, "", keyword, "", keyword, "" });
            }
            if (this.chk_只显示有上下级单位的.Checked)
            {
                strWhere = strWhere + "";
            }
            strWhere = strWhere + "";
            DataSet ds = new Parameters.db_Goods().SelectByCond(strWhere);
            // When the query returns no DataSet, the grid and the total are cleared. The saved
            // column layout is still read, and _商品ID is kept for the next reload.
            if (ds == null)
            {
                this.dgv_Main.DataSource = null;
                this.txt_合计.Text = "";
                this.dgvToolButton1.Read_RegSetting();
                return;
            }
            this.dgv_Main.DataSource = ds.Tables[0];
            // Each row is checked after binding. Rows whose lower-unit cell is empty are left as
            // they are. For the others, one display cell is set to fixed text when the ratio is 0.
            // Otherwise it is built from the name, the ratio and the unit, so a ratio of 12 places
            // 12 just before the unit text.
            for (int i = 0; i < this.dgv_Main.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = this.dgv_Main.Rows[i].Cells;
                string lowerUnit = cells[""].Value.ToString();
                decimal ratio = Convert.ToDecimal(cells[""].Value);
                string goodsName = cells[""].Value.ToString();
                string unit = cells[""].Value.ToString();
                if (lowerUnit == "")
                {
                    continue;
                }
                if (ratio == 0m)
                {
                    cells[""].Value = "";
                }
                else
                {
                    cells[""].Value = string.Concat(new string[] { "", goodsName, "", ratio.ToString(""), unit });
                }
            }
            // The total shows the table's row count, followed by the sum of a grid column taken
            // from the current grid rows.
            this.txt_合计.Text = "" + ds.Tables[0].Rows.Count.ToString();
            this.txt_合计.Text = string.Concat(this.txt_合计.Text, "", Frame.CommFun.GetSumFrom_Dgv(this.dgv_Main, "").ToString());
            // The edited record's row is selected again, and then the ID is cleared so later
            // reloads don't jump back to it.
            Frame.CommFun.SelectEditRow(this.dgv_Main, "商品ID", this._商品ID.ToString());
            this._商品ID = 0;
            this.dgvToolButton1.Read_RegSetting();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void btn_修改_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid is empty or has no current row.
            if (this.dgv_Main.RowCount < 1)
            {
                return;
            }
            if (this.dgv_Main.CurrentRow == null)
            {
                return;
            }
            string str = this.dgv_Main.CurrentRow.Cells["商品ID"].Value.ToString();
            // The ID is stored before the dialog opens. If the dialog is cancelled, the value
            // stays set, and the next reload from the tree, button or Enter key still selects that
            // row.
            this._商品ID = int.Parse(str);
            Parameters.o_Goods _o_Goods = Parameters.biz_Goods.Query_oByID(str);
            // The record may no longer exist. In that case a message is shown and no dialog opens.
            if (_o_Goods == null)
            {
                MessageBox.Show("");
                return;
            }
            Common.FrmD_InputGoods goods = new Common.FrmD_InputGoods();
            goods._oGoods = _o_Goods;
            goods._strOperatorType = "修改";
            // Both the type name and the type number are read from the 分类编号 cell of the current
            // row.
            goods._GoodsTypeName = this.dgv_Main.CurrentRow.Cells["分类编号"].Value.ToString();
            goods._GoodsTypeNumber = this.dgv_Main.CurrentRow.Cells["分类编号"].Value.ToString();
            // Any result other than Cancel reloads the grid, which selects the edited row again.
            if (goods.ShowDialog() != DialogResult.Cancel)
            {
                this.RefreshData();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoodsTypeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_查询_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_品名或编码_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter runs the search; other keys just edit the text.
            if (e.KeyCode == Keys.Return)
            {
                this.RefreshData();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_Main_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking any cell works the same as pressing the split button.
            this.btn_拆分.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks F5 and F6 as handled, so the form does nothing else with them.
            if (keyData == Keys.F5)
            {
                this.btn_拆分.PerformClick();
                return true;
            }
            if (keyData == Keys.F6)
            {
                this.btn_合并.PerformClick();
                return true;
            }
            // Other keys return false, reporting them as not handled here.
            return false;
        }
    }
}

/*
 * A price-maintenance form lists goods records in a grid, filters them, and writes the edited
 * prices of checked rows back to the database. RefreshData builds a WHERE clause from the category
 * tree, the name and barcode boxes, the special-price combo and the query control, then binds the
 * result to the grid. The checkbox column doubles as the "changed" marker: isDgv_数据修改了 reads it,
 * and both reloading and closing offer to save first by clicking the save button. The operator's
 * role, checked on load, decides which extra price columns become editable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_售价管理 : FrmBaseFrame
    {
        /// <summary>
        /// Table from the last query, bound to the grid; null when the query returned nothing or
        /// right after a save, which makes isDgv_数据修改了 report no pending changes.
        /// </summary>
        DataTable _dt_售价;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tab_价格设定;
        private System.Windows.Forms.Label lb_剂型;
        private Frame.MyControls.dgvToolButton dgvToolButton3;
        private Frame.TextBoxLine txt_合计售价;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_售价;
        private Common.GoodsTree Tree_售价;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_是否特价;
        private System.Windows.Forms.Label label1;
        private Frame.TextNumBox txt_品名;
        private System.Windows.Forms.Label label5;
        private Frame.TextNumBox txt_条码;
        private DevComponents.DotNetBar.ButtonX btn_保存售价;
        private DevComponents.DotNetBar.ButtonX btn_特价方式设置;
        private Frame.Check_All chk_选中;
        private DevComponents.DotNetBar.ButtonX btn_批量调整价格;
        private DevComponents.DotNetBar.ButtonX btn_批量调整折扣;
        private Common.MagicQuery Query_查询;
        /// <summary>
        /// Checkbox column whose ticked rows are treated as modified and are the only rows the save
        /// writes back.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品特价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 折扣;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最低限价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 普通限价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否特价商品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否修改;


        public Frm_售价管理()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are bound by name to the query's aliases, so auto-generation is turned off
        /// before any data is loaded.
        /// </summary>
        private void Frm_售价管理_Load(object sender, EventArgs e)
        {

            dgv_售价.AutoGenerateColumns = false;

            #region 权限控制

            // A system administrator may edit the three reference prices and a finance supervisor
            // the discount; any other role gets neither, and the unlocked column names are
            // appended to the tool button's comma-separated text.
            string str职位 = 当前操作员.权限类别;
            if (str职位 == "系统管理员")
            {
                dgv_售价.Columns["参考售价1"].ReadOnly = false;
                dgv_售价.Columns["参考售价2"].ReadOnly = false;
                dgv_售价.Columns["参考售价3"].ReadOnly = false;
                dgvToolButton3.Text = dgvToolButton3.Text + ",参考售价1,参考售价2,参考售价3";
            }
            if (str职位 == "财务主管")
            {
                dgv_售价.Columns["折扣"].ReadOnly = false;
                dgvToolButton3.Text = dgvToolButton3.Text + ",折扣";
            }
            #endregion

            // Index 0 of the special-price combo adds no filter, so the first load lists goods
            // regardless of that flag.
            this.cb_是否特价.SelectedIndex = 0;

            Tree_售价.Refresh_Tree();
            RefreshData();
        }

        private void Frm_售价管理_Shown(object sender, EventArgs e)
        {
            this.txt_品名.Focus();
        }

        #region 判断列表内容是否已经修改

        /// <summary>
        /// Choosing OK saves the ticked rows before the form closes; choosing Cancel leaves
        /// e.Cancel unset, so the form still closes without saving.
        /// </summary>
        private void Frm_售价管理_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isDgv_数据修改了())
            {
                if (MessageBox.Show("您还没有保存修改或是没有保存添加的数据，是否确定离开？", "离开", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    this.btn_保存售价.PerformClick();
                }
            }

        }

        /// <summary>
        /// Returns true as soon as one row's checkbox value converts to the string "True";
        /// unchecked or null cells compare as "False" or "" and are skipped.
        /// </summary>
        private bool isDgv_数据修改了()
        {
            if (this._dt_售价 != null)
            {
                foreach (DataGridViewRow row in this.dgv_售价.Rows)
                {
                    if (Convert.ToString(row.Cells[选择.Name].Value) == true.ToString())
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        #endregion

        private void dgv_售价_KeyDown(object sender, KeyEventArgs e)
        {
            int selRow = 0;
            // Despite its name, selRow holds a column index: with 10 columns, Enter in column 7
            // moves to column 8, but in column 8 or 9 the key is not handled and the grid's
            // default Enter behavior applies.
            if (e.KeyCode == Keys.Return && dgv_售价.CurrentCell != null)
            {
                selRow = dgv_售价.CurrentCell.ColumnIndex;
                if (selRow < dgv_售价.Columns.Count - 2)
                {
                    selRow++;
                    dgv_售价.CurrentCell = dgv_售价.CurrentRow.Cells[selRow];
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Each tree selection reloads the grid for that category, prompting to save first if rows
        /// are ticked.
        /// </summary>
        private void Tree_售价_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshData();
        }


        private void RefreshData()
        {
            if (isDgv_数据修改了())
            {
                if (MessageBox.Show("您还没有保存修改或是没有保存添加的数据，是否确定离开？", "离开", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    this.btn_保存售价.PerformClick();
                }
            }

            #region 3种不同查询方式

            DataSet ds;

            string where = "";

            // Only nodes tagged with a goods type filter by category, and a category ID of 0 or
            // less adds no condition.
            if (Tree_售价.SelectedNode != null && Tree_售价.SelectedNode.Tag is Parameters.o_GoodsType)
            {
                Parameters.o_GoodsType g = (Parameters.o_GoodsType)Tree_售价.SelectedNode.Tag;
                if (g.分类ID > 0)
                {
                    where = where + " and small_type = " + g.分类ID.ToString() + "";
                }
            }

            if (this.txt_品名.Text.Trim() != "")
            {
                // Single quotes are doubled so a name such as a'b becomes '%a''b%' inside the LIKE
                // pattern, which matches either the name or the pinyin code.
                string name = this.txt_品名.Text.Trim().Replace("'", "''");
                where = where + " and (品名 like '%" + name + "%' or 拼音码 like '%" + name + "%')";
            }

            if (this.txt_条码.Text.Trim() != "")
            {
                where = where + " and 条码 = '" + this.txt_条码.Text.Trim().Replace("'", "''") + "'";
            }

            #region 根据特价条件查询

            // Index 1 lists only goods not flagged as special-price (flag 0) and index 2 only
            // flagged ones (flag 1).
            if (cb_是否特价.SelectedIndex == 1)
            {
                where += " and 是否特价商品=0 ";
            }
            else if (cb_是否特价.SelectedIndex == 2)
            {
                where += "  and 是否特价商品=1 ";
            }

            #endregion

            where = " WHERE " + Query_查询.getWhere() + where;

            // The column aliases match the grid column names, which is how the bound grid finds
            // each value.
            ds = Frame.Database.base_db.dbFunction.GetDataSet("SELECT 商品ID, 分类编号 AS 分类, 品名, 规格, 单位, 零售价 AS 售价, 参考售价 AS 参考售价1, 参考价2 AS 参考售价2, 参考价3 AS 参考售价3, 特价 AS 商品特价, 商品折扣 AS 折扣, 最低限价, 普通限价, 是否特价商品, 默认进价, 品牌, 拼音码, 条码, 商品备注 FROM 商品档案" + where);
            if (ds != null)
            {
                _dt_售价 = (DataTable)ds.Tables[0];
            }
            else
            {
                _dt_售价 = null;
            }

            #endregion

            #region 合计售价
            // The footer shows the row count, e.g. 12 rows gives "共12行", and is cleared when no
            // table came back.
            if (_dt_售价 != null)
            {
                dgv_售价.DataSource = _dt_售价;
                this.txt_合计售价.Text = "共" + _dt_售价.Rows.Count.ToString() + "行";
            }
            else
            {
                dgv_售价.DataSource = null;
                this.txt_合计售价.Text = "";
            }

            #endregion

        }


        /// <summary>
        /// EndEdit commits the cell still being edited, so its new value is in the row before the
        /// rows are read.
        /// </summary>
        private void btn_保存售价_Click(object sender, EventArgs e)
        {
            this.dgv_售价.EndEdit();

            if (this.dgv_售价.Rows.Count < 1) return;
            if (isDgv_数据修改了() == false)
            {
                MessageBox.Show("没有需要保存的数据！", "提示");
                return;
            }
            Parameters.o_Goods gg;
            foreach (DataGridViewRow dr in this.dgv_售价.Rows)
            {
                if (Convert.ToString(dr.Cells[选择.Name].Value) == true.ToString())
                {
                    int iidReusult = 0;
                    gg = new Parameters.o_Goods();
                    // Grid names are mapped back to record fields, reversing the SELECT aliases:
                    // 售价 to 零售价, 参考售价1 to 参考售价, 参考售价2/3 to 参考价2/3, 商品特价 to 特价 and 折扣 to 商品折扣.
                    gg.商品ID = (DataType.int_from_obj(dr.Cells["商品ID"].Value));
                    gg.品名 = (dr.Cells["品名"].Value as string);
                    gg.规格 = (dr.Cells["规格"].Value as string);
                    gg.单位 = (dr.Cells["单位"].Value as string);
                    gg.零售价 = (DataType.decimal_from_obj(dr.Cells["售价"].Value));
                    gg.参考售价 = (DataType.decimal_from_obj(dr.Cells["参考售价1"].Value));
                    gg.参考价2 = (DataType.decimal_from_obj(dr.Cells["参考售价2"].Value));
                    gg.参考价3 = (DataType.decimal_from_obj(dr.Cells["参考售价3"].Value));
                    gg.特价 = (DataType.decimal_from_obj(dr.Cells["商品特价"].Value));
                    gg.商品折扣 = (DataType.decimal_from_obj(dr.Cells["折扣"].Value));
                    gg.最低限价 = (DataType.decimal_from_obj(dr.Cells["最低限价"].Value));
                    gg.普通限价 = (DataType.decimal_from_obj(dr.Cells["普通限价"].Value));
                    gg.是否特价商品 = (DataType.int_from_obj(dr.Cells["是否特价商品"].Value));
                    gg.商品备注 = (dr.Cells["商品备注"].Value as string);
                    // The comma-separated list names the fields Modify writes; 商品ID is set on the
                    // object but is not in that list.
                    iidReusult = Parameters.biz_Goods.Modify(gg, "品名,规格,单位,零售价,参考售价,参考价2,参考价3,特价,商品折扣,最低限价,普通限价,是否特价商品,商品备注") ? 1 : 0;
                }

            }

            MessageBox.Show("售价保存完成！");
            // Clearing the table first makes isDgv_数据修改了 return false, so the reload does not
            // prompt again for the still-ticked rows and then rebinds fresh, unticked data.
            _dt_售价 = null;
            RefreshData();
        }

    }

}

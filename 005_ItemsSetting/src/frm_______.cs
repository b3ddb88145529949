/*
 * Lists goods records from the 商品档案 table in a grid, filtered by category tree, name or pinyin,
 * barcode, special-price flag and an extra condition from Query_查询, and lets the user edit and
 * save the 默认进价 column. Load prepares the controls and calls Refresh_dgv, which builds the SQL,
 * stores the result in _dt_售价 and binds it. Editing a 默认进价 cell sets that row's 是否修改 cell to "是".
 * isDgv_数据修改了 looks for such rows so that reloading or closing can offer to save first. Saving
 * reads each flagged goods record by ID, sets its 默认进价, writes that one field back, then reloads
 * the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Frame;

using Common;

namespace ItemsSetting
{
    public partial class Frm_默认进价管理 : FrmBaseFrame
    {
        public Frm_默认进价管理()
        {
            InitializeComponent();
        }

        private void Frm_售价管理_Load(object sender, EventArgs e)
        {
            // Only the columns defined on the grid are shown, so cells named 是否修改, 商品ID and 默认进价
            // must exist as grid columns.
            dgv_售价.AutoGenerateColumns = false;
            // "全部" matches neither "特价" nor "正价", so the first query applies no special-price
            // filter.
            cb_是否特价.Text = "全部";
            Tree_售价.Refresh_Tree();
            Query_查询.refresh_Dgv所有列();
            Refresh_dgv();
        }

        private void Frm_售价管理_Shown(object sender, EventArgs e)
        {
            txt_品名.Focus();
        }

        private void Frm_售价管理_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK saves before the form closes; Cancel does not set e.Cancel, so the form still
            // closes and the edits are dropped.
            if (isDgv_数据修改了()
                && MessageBoxEx.Show("数据已修改未保存，是否退出？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                btn_保存售价.PerformClick();
            }
        }

        private bool isDgv_数据修改了()
        {
            if (_dt_售价 == null)
            {
                return false;
            }
            foreach (DataGridViewRow dr in dgv_售价.Rows)
            {
                if (Convert.ToString(dr.Cells["是否修改"].Value) == "是")
                {
                    return true;
                }
            }
            return false;
        }

        private void dgv_售价_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (dgv_售价.CurrentCell == null)
                {
                    return;
                }
                int columnIndex = dgv_售价.CurrentCell.ColumnIndex;
                // Enter moves one column right unless the current cell is in one of the last two
                // columns; with 10 columns, index 7 moves to 8, while index 8 or 9 keeps the
                // grid's normal Enter.
                if (columnIndex < dgv_售价.Columns.Count - 2)
                {
                    columnIndex++;
                    dgv_售价.CurrentCell = dgv_售价.CurrentRow.Cells[columnIndex];
                    // Stops the grid's default Enter move to the next row.
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void Tree_售价_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Refresh_dgv();
        }

        private void Refresh_dgv()
        {
            string sql;
            Parameters.o_GoodsType o_GoodsType;

            // The reload replaces _dt_售价, so unsaved edits are offered for saving first.
            if (isDgv_数据修改了()
                && MessageBoxEx.Show("数据已修改未保存，是否退出？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                btn_保存售价.PerformClick();
            }

            // Each row starts with 是否修改 = '否', and WHERE 1=1 lets every filter simply append " AND
            // ...".
            sql = "SELECT 商品ID, 分类编号 AS 分类, 品名, 规格, 单位, 默认进价, 零售价, 参考售价, 参考价2, 参考价3, 特价 AS 商品特价, 商品折扣 AS 折扣, 最低限价, 普通限价, 是否特价商品, 品牌, 拼音码, 条码, 商品备注, '否' AS 是否修改 FROM 商品档案 WHERE 1=1";
            // The root node at level 0 and categories with 分类ID of 0 or less add no filter.
            // Otherwise the prefix match also covers subcategories, so "01" matches "0102".
            if (Tree_售价.SelectedNode != null
                && Tree_售价.SelectedNode.Level != 0
                && Tree_售价.SelectedNode.Tag != null)
            {
                o_GoodsType = (Parameters.o_GoodsType)Tree_售价.SelectedNode.Tag;
                if (o_GoodsType.分类ID > 0)
                {
                    sql += " AND 分类编号 LIKE '" + o_GoodsType.分类编号 + "%'";
                }
            }
            if (txt_品名.Text.Trim() != "")
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal.
                string name = txt_品名.Text.Trim().Replace("'", "''");
                sql += " AND (品名 LIKE '%" + name
                    + "%' OR 拼音码 LIKE '%" + name + "%')";
            }
            if (txt_条码.Text.Trim() != "")
            {
                sql += " AND 条码 LIKE '%" + txt_条码.Text.Trim().Replace("'", "''") + "%'";
            }
            if (cb_是否特价.Text.Equals("特价"))
            {
                sql += " AND 是否特价商品=1";
            }
            if (cb_是否特价.Text.Equals("正价"))
            {
                // A NULL flag counts as regular price.
                sql += " AND ISNULL(是否特价商品,0)=0";
            }
            sql += " AND " + Query_查询.getWhere();
            sql += " ORDER BY 商品ID";
            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet(sql);
            if (ds != null)
            {
                _dt_售价 = ds.Tables[0];
            }
            else
            {
                _dt_售价 = null;
            }

            if (_dt_售价 == null)
            {
                dgv_售价.DataSource = null;
                txt_合计售价.Text = "";
                return;
            }
            dgv_售价.DataSource = _dt_售价;
            // Shows the number of rows loaded, not a sum of prices.
            txt_合计售价.Text = "合计：" + _dt_售价.Rows.Count.ToString();
        }

        private void btn_保存售价_Click(object sender, EventArgs e)
        {
            if (dgv_售价.Rows.Count < 1)
            {
                return;
            }
            if (!isDgv_数据修改了())
            {
                MessageBox.Show("没有需要保存的数据", "提示");
                return;
            }

            int goodsId;
            Parameters.o_Goods o_Goods;
            foreach (DataGridViewRow dr in dgv_售价.Rows)
            {
                if (Convert.ToString(dr.Cells["是否修改"].Value) == "是")
                {
                    // Rows with an ID below 1 are skipped.
                    goodsId = int.Parse(dr.Cells["商品ID"].Value.ToString());
                    if (goodsId >= 1)
                    {
                        o_Goods = Parameters.biz_Goods.Query_oByID(goodsId.ToString());
                        if (o_Goods != null)
                        {
                            o_Goods.默认进价 = DataType.decimal_from_obj(dr.Cells["默认进价"].Value);
                            if (!Parameters.biz_Goods.Modify(o_Goods, "默认进价"))
                            {
                                // A failed row is reported, and the loop then goes on to later
                                // rows.
                                MessageBoxEx.Show("保存失败：" + goodsId.ToString());
                            }
                        }
                    }
                }
            }
            MessageBoxEx.Show("保存成功");
            // Clearing the table first makes isDgv_数据修改了 return false, so Refresh_dgv does not ask
            // to save again.
            _dt_售价 = null;
            Refresh_dgv();
        }

        private void dgv_售价_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBoxEx.Show("请录入正确格式的数据");
            if (dgv_售价.EditingControl != null)
            {
                // Clears the rejected input so the user can type it again.
                dgv_售价.EditingControl.Text = "";
            }
            dgv_售价.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dgv_售价_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to 默认进价 flag a row, and saving writes back only that field.
            if (dgv_售价.Columns[e.ColumnIndex].Name == "默认进价")
            {
                dgv_售价.Rows[e.RowIndex].Cells["是否修改"].Value = "是";
            }
        }

        private bool is选择记录()
        {
            foreach (DataGridViewRow dr in dgv_售价.Rows)
            {
                // A row counts as chosen only when its 选择 value turns into exactly the string
                // "true".
                if (dr.Cells["选择"].Value != null && dr.Cells["选择"].Value.ToString() == "true")
                {
                    return true;
                }
            }
            return false;
        }
    }
}

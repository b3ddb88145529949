/*
 * Lists goods from o_Goods in a grid and lets the user move a good to another category by dragging
 * its row onto a category tree node. RefreshData builds a WHERE clause from the selected tree
 * node, three text boxes and _enum_特定商品类型, then rebinds the grid, optionally capped at 100 or 1000
 * rows. The text-box, combo-box and import handlers all end in RefreshData, so any filter change
 * requeries the database. A drop writes the new category through biz_Goods.Modify and then reloads
 * the grid. _NoTip stays set on the form instance, so once the dialog sets it, later drops skip
 * the confirmation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Parameters;
using Frame.MyControls;
using Common;
using DevComponents.Editors;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_Goods : FrmBaseFrame
    {
        #region init
        private void RefreshData()
        {
            // "WHERE 1=1" lets every later filter append an AND clause whether or not an earlier
            // filter was added.
            string _where = "WHERE 1=1 ";
            dgv_Main.DataSource = null;
            // The grid is unbound first, so with no tree node selected it stays empty.
            if (GoodsTypeTree.SelectedNode == null) return;
            o_GoodsType _商品类型 = (o_GoodsType)GoodsTypeTree.SelectedNode.Tag;
            // A node whose Tag is null adds no category filter, so goods of every category are
            // listed.
            if (_商品类型 != null) _where += "AND o_Goods.GoodsTypeID='" + _商品类型.分类编号 + "' ";
            if (txt_品名.Text != "")
            {
                // Doubling single quotes keeps the text inside the SQL literal, so O'Neil is sent
                // as O''Neil. Text made only of spaces passes the check but trims to '%%', which
                // matches every name.
                _where += " AND (o_Goods.GoodsName like '%" + txt_品名.Text.Trim().Replace("'", "''") + "%')";
            }
            if (txt_拼音码.Text != "")
            {
                _where += "AND (o_Goods.PinYin like '%" + txt_拼音码.Text.Trim().Replace("'", "''") + "%')";
            }
            if (txt_条码.Text != "")
            {
                _where += "AND (o_Goods.BarCode like '%" + txt_条码.Text.Trim().Replace("'", "''") + "%')";
            }
            // Any other enum value adds no clause.
            switch (_enum_特定商品类型)
            {
                case enum_特定商品.特价:
                    _where += "AND o_Goods.IsSpecial=1";
                    break;
                case enum_特定商品.非特价:
                    _where += "AND o_Goods.IsSpecial=0";
                    break;
                case enum_特定商品.停用:
                    _where += "AND o_Goods.IsUsed=0";
                    break;
                case enum_特定商品.非停用:
                    _where += "AND o_Goods.IsUsed=1";
                    break;
            }
            
            db_Goods goods = new db_Goods();
            string _top="";
            // Any other selection leaves _top empty and returns every matching row; choosing
            // ci_前100名 gives "SELECT TOP 100 * FROM o_Goods WHERE 1=1 ...".
            if (cb_数量显示类型.SelectedItem==ci_前100名)
            {
                _top = "TOP 100";
            }

            if (cb_数量显示类型.SelectedItem == ci_前1000名)
            {
                _top = "TOP 1000";
            }

            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet("SELECT " + _top + " * FROM o_Goods " + _where, "", false);


            dgv_Main.DataSource = ds.Tables[0];
            // _商品ID is reset on every reload, and the first row, if any, becomes selected.
            _商品ID = 0;
            if (dgv_Main.Rows.Count > 0)
            {
                dgv_Main.Rows[0].Selected = true;
            }
            // When Query_商品.getWhere() returns an empty string, the total is cleared and
            // setToolItemEnable is not called.
            if (Query_商品.getWhere() == "")
            {
                txt_合计.Text = "";

                return;
            }
            setToolItemEnable();
            txt_合计.Text = "合计:" + dgv_Main.Rows.Count.ToString();

        }
        #endregion

        #region 表格事件
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            Modification();

        }
        private void dgv_Main_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A drag starts only from columns 0 and 1 with the left button on a data row.
                // RowIndex -1 is the header row. The row object is the drag payload.
                if (e.ColumnIndex < 2)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        if (e.RowIndex > -1)
                        {
                            dgv_Main.DoDragDrop(dgv_Main.Rows[e.RowIndex], DragDropEffects.Move);
                        }

                    }
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
      
        }

        private void dgv_Main_DragEnter(object sender, DragEventArgs e)
        {
            // Accepting Move here is what lets a later drop be delivered.
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #region  左边树事件
        private void GoodsTypeTree_DragEnter(object sender, DragEventArgs e)
        {
            // Without setting an effect on enter, GoodsTypeTree_DragDrop would not be raised.
            e.Effect = DragDropEffects.Move;
        }

        private void GoodsTypeTree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                o_Goods _商品对象;
                if (dgv_Main.SelectedRows == null)
                {
                    MessageBox.Show("请选择商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The good is looked up from the 商品ID cell of the row at _selectionIdx, not from
                // the drag payload. The index is kept so it can be reselected after the reload.
                _商品对象 = biz_Goods.Query_oByID(dgv_Main.Rows[_selectionIdx].Cells["商品ID"].Value.ToString());
                int _idx = _selectionIdx;

                // The drop event gives screen coordinates, so they are converted to tree client
                // coordinates before the hit test.
                Point point = GoodsTypeTree.PointToClient(new Point(e.X, e.Y));
                // Select the node at the mouse position.
                TreeNode node = GoodsTypeTree.GetNodeAt(point.X, point.Y);
                if (node == null)
                {
                    return;
                }
                o_GoodsType _选择商品类型 = (o_GoodsType)node.Tag;
                if (_选择商品类型 == null) return;

                // The text shows the good's name, the currently selected node's text and the
                // target category name. Cancel aborts the move.
                if (_NoTip == false)
                {
                    FrmD_Tips f = new FrmD_Tips();
                    string _商品类型名 = GoodsTypeTree.SelectedNode == null ? "" : GoodsTypeTree.SelectedNode.Text.ToString();
                    f._TipText = "原商品类型：" + _商品对象.品名 + "\r\n"
                    + "原商品类型：" + _商品类型名 + "\r\n"
                    + "目标商品类型：" + _选择商品类型.名称;
                    if (f.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    _NoTip = f._NoTip;
                }

                // Modify is called only when the category differs, and it is passed "分类编号" as the
                // field to write.
                if ((_商品对象.分类编号 == _选择商品类型.分类编号) == false)
                {
                    _商品对象.分类编号 = _选择商品类型.分类编号;
                    biz_Goods.Modify(_商品对象, "分类编号");
                }
                RefreshData();
                // The old index is reselected only if it is still in range. Because the moved good
                // may now fall outside the category filter, that index can point at a different
                // good.
                if (dgv_Main.Rows.Count > _idx)
                {
                    dgv_Main.Rows[_idx].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }

        }
        #endregion

        #region 刷新事件
        private void txt_拼音码_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke in a filter box runs a new database query.
            RefreshData();
        }

        private void txt_条码_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void txt_品名_TextChanged(object sender, EventArgs e)
        {
            RefreshData();
        }
        #endregion

        private void cb_是否特价_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The query runs only once isloaded is true.
            if (isloaded)
            {
                RefreshData();
            }
        }

        private void cb_是否停用_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isloaded)
                RefreshData();
        }

        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            Frm_LoadExcel_商品资料 d = new Frm_LoadExcel_商品资料();
            // Only on OK is the tree reloaded, then the grid, so new categories and goods show
            // together.
            if (d.ShowDialog() == DialogResult.OK)
            {
                GoodsTypeTree.Refresh_Tree();
                RefreshData();
            }
        }

        private DataTable Create_价签表()
        {
            // Builds an empty table with twelve columns. Columns added without a type default to
            // string, the same type 条码 sets explicitly.
            DataTable dt = new DataTable();
            dt.Columns.Add("价签ID");
            dt.Columns.Add("字母简写");
            dt.Columns.Add("物品名称");
            dt.Columns.Add("规格型号");
            dt.Columns.Add("条码", Type.GetType("System.String"));
            dt.Columns.Add("原价金额");
            dt.Columns.Add("折扣");
            dt.Columns.Add("商品价格");
            dt.Columns.Add("列9");
            dt.Columns.Add("列10");
            dt.Columns.Add("列11");
            dt.Columns.Add("列12");
            return dt;
        }
    }
}

/*
 * Backs a goods-selection dialog: it reads cell values from the selected rows of the goods grid
 * and the stock grid, switches between category-tree and code lookup, and runs a goods menu that
 * copies, edits, shows pictures of or splits the selected goods item. Copy and edit load the goods
 * record, hand it to FrmD_InputGoods and refresh the goods list unless that dialog is cancelled.
 * Splitting hands the goods record, _oLib and the current stock record (if any) to FrmD_拆分. Copy,
 * edit and split store the selected goods ID in _商品ID before opening their dialog.
 */
using System;
using System.Windows.Forms;
using Frame;

namespace Common
{
    /// <summary>
    /// 选择商品
    /// </summary>
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {

        #region *** 类和方法 ***

        #region --- 方法 ---
        #region 自定义方法

        //获取已选择商品信息
        private string setCurrentValue_Good(string CellName)
        {
            string return1 = "";
            // Both grids must have rows and a selected row, or the result is an empty string; for
            // example, a selected goods row with an empty stock grid still gives "".
            if (dgv_Goods.Rows.Count < 1 || dgv_Goods.SelectedRows.Count < 1)
            {
                return1 = "";
            }
            else if (dgv_NowLib.Rows.Count < 1 || dgv_NowLib.SelectedRows.Count < 1)
            {
                return1 = "";
            }
            else
            {
                //当前选中商品
                return1 = this.dgv_Goods.SelectedRows[0].Cells[CellName].Value.ToString();
            }
            return return1;
        }

        //获取已选择商品信息
        private string setCurrentValue_Lib(string CellName)
        {
            // Same guard as setCurrentValue_Good, but the value comes from the first selected row
            // of the stock grid.
            string return1 = "";
            if (dgv_Goods.Rows.Count < 1 || dgv_Goods.SelectedRows.Count < 1)
            {
                return1 = "";
            }
            else if (dgv_NowLib.Rows.Count < 1 || dgv_NowLib.SelectedRows.Count < 1)
            {
                return1 = "";
            }
            else
            {
                return1 = dgv_NowLib.SelectedRows[0].Cells[CellName].Value.ToString();
            }
            return return1;
        }

        #endregion
        #endregion

        #region *** 事件 ***

        #region --- 事件 ---

        private void rb_按分类树_CheckedChanged(object sender, EventArgs e)
        {
            // The two checks are independent, so whichever button is now checked decides the mode.
            // Choosing the category tree also clears the code and history price boxes.
            if (rb_按编码.Checked)
            {
                set_分类树或编码查询(Type_商品选择方式.按编码);
            }
            if (rb_按分类树.Checked)
            {
                this.txt_编码.Text = "";
                this.txt_历史价.Text = "";
                set_分类树或编码查询(Type_商品选择方式.按商品树);
            }
        }
        private void txt_编码_TextChanged(object sender, EventArgs e)
        {
            // The Enter-key state is reset on every edit, but the goods list is re-queried per
            // keystroke only when _queryStyle is 0.
            _KeyEnter_Num = KeyEnterNumber.Refresh;
            if (_queryStyle == 0)
            {
                Refresh_商品资料列表();
            }

        }

        #endregion

        #region --- 查询 ---

        #region --- 事件 ---

        private void btn_商品菜单_Click(object sender, EventArgs e)
        {
            // The offsets right-align the menu with the button and open it upward: a 200-wide menu
            // over an 80-wide button gives an x offset of -120.
            Menu_商品菜单.Show(btn_商品菜单, -(Menu_商品菜单.Width - btn_商品菜单.Width), -Menu_商品菜单.Height);
            Menu_商品菜单.Show(btn_商品菜单, -(Menu_商品菜单.Width - btn_商品菜单.Width), -Menu_商品菜单.Height);
        }

        private void MenuItem_复制新增商品_Click(object sender, EventArgs e)
        {
            // Copy, edit and split check the same permission pair, but split blocks only some
            // cases.
            if (Is_有权限(Get_当前权限(), "GoodsMnt", "MNT_Goods1") == false)
            {
                MessageBox.Show("您没有该操作的权限！\r\n");
                return;
            }
            if (dgv_Goods.Rows.Count < 1 || dgv_Goods.SelectedRows.Count < 1)
            {
                return;
            }
            // The ID is kept as a string for the record query and converted to an int for _商品ID.
            string code = dgv_Goods.SelectedRows[0].Cells["商品ID"].Value.ToString();
            _商品ID = Frame.DataType.int_from_obj(code);
            Parameters.o_Goods oGoods = Parameters.biz_Goods.Query_oByID(code);
            if (oGoods == null)
            {
                MessageBox.Show("复制商品失败！\r\n");
                return;
            }
            // The goods ID is cleared so the input form treats the copy as a new goods item.
            oGoods.商品ID = 0;
            FrmD_InputGoods frm = new FrmD_InputGoods();
            frm._oGoods = oGoods;
            frm._strOperatorType = "复制信息";
            frm._GoodsTypeNumber = oGoods.分类编号;
            // If no category matches the number, _GoodsTypeName is left unset on the input form.
            Parameters.o_GoodsType oGoodsType = Parameters.biz_GoodsType.Query_oByCond("分类编号 = '" + oGoods.分类编号 + "'");
            if (oGoodsType != null)
            {
                frm._GoodsTypeName = oGoodsType.名称;
            }
            frm.ShowDialog();
            // Any result other than Cancel refreshes the list so the new copy can appear.
            if (frm.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            Refresh_商品资料列表();
        }
        //修改商品
        private void MenuItem_修改商品信息_Click(object sender, EventArgs e)
        {
            // Unlike the copy handler, the loaded record keeps its goods ID, so the input form
            // works on the existing item.
            if (Is_有权限(Get_当前权限(), "GoodsMnt", "MNT_Goods1") == false)
            {
                MessageBox.Show("您没有该操作的权限！\r\n");
                return;
            }
            if (dgv_Goods.Rows.Count < 1 || dgv_Goods.SelectedRows.Count < 1)
            {
                return;
            }
            string code = dgv_Goods.SelectedRows[0].Cells["商品ID"].Value.ToString();
            _商品ID = Frame.DataType.int_from_obj(code);
            Parameters.o_Goods oGoods = Parameters.biz_Goods.Query_oByID(code);
            if (oGoods == null)
            {
                MessageBox.Show("复制商品失败！\r\n");
                return;
            }
            FrmD_InputGoods frm = new FrmD_InputGoods();
            frm._oGoods = oGoods;
            frm._strOperatorType = "修改信息";
            frm._GoodsTypeNumber = oGoods.分类编号;
            Parameters.o_GoodsType oGoodsType = Parameters.biz_GoodsType.Query_oByCond("分类编号 = '" + oGoods.分类编号 + "'");
            if (oGoodsType != null)
            {
                frm._GoodsTypeName = oGoodsType.名称;
            }
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            Refresh_商品资料列表();
        }

        //显示商品图片
        private void MenuItem_显示商品图片_Click(object sender, EventArgs e)
        {
            // Any exception while building or showing the picture dialog, including a missing
            // Owner, is reported in a message box.
            try
            {
                Show_商品图片();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void Show_商品图片()
        {
            // Any earlier picture dialog is disposed first, so the field holds at most one
            // instance.
            if (null != _FrmD_商品图片)
            {
                _FrmD_商品图片.Dispose();
                _FrmD_商品图片 = null;
            }
            _FrmD_商品图片 = new FrmD_商品图片();
            _FrmD_商品图片._groupName = this.Owner.GetType().FullName;
            _FrmD_商品图片.StartPosition = FormStartPosition.CenterParent;
            // With no current goods row, an empty ID is passed to the picture dialog.
            _FrmD_商品图片.Show_图片(this.dgv_Goods.CurrentRow == null ? "" :
                this.dgv_Goods.CurrentRow.Cells["商品ID"].Value.ToString());
            _FrmD_商品图片.TopMost = true;
            _FrmD_商品图片.ShowDialog();
            // After the modal picture dialog closes, this form is re-activated and focus is
            // restored.
            this.Activate();
            this.reset_返回上级焦点();
        }

        private void MenuItem_拆分商品_Click(object sender, EventArgs e)
        {
            #region 合法验证
            if (dgv_Goods.Rows.Count < 1 || dgv_Goods.SelectedRows.Count < 1)
            {
                return;
            }

            // IDs below 1 stop the split without a message.
            int oGoodsID = Frame.DataType.int_from_obj(this.dgv_Goods.SelectedRows[0].Cells["商品ID"].Value);
            if (oGoodsID < 1)
            {
                return;
            }
            _商品ID = oGoodsID;

            decimal DQKCL = Frame.DataType.decimal_from_obj(this.dgv_Goods.SelectedRows[0].Cells["总数量"].Value);
            // Only a user without the permission who also has stock on hand is blocked: quantity 5
            // without permission shows the message, while quantity 0 goes on.
            if (!Is_有权限(Get_当前权限(), "GoodsMnt", "MNT_Goods1") && DQKCL > 0)
            {
                MessageBox.Show("请先代替商品后再拆分！\r\n");
                return;
            }

            Parameters.o_Goods oGoods = Parameters.biz_Goods.Query_oByID(oGoodsID.ToString());
            if (oGoods == null)
            {
                MessageBox.Show("未找到该商品的信息！\r\n" + oGoodsID.ToString());
                return;
            }
            #endregion

            FrmD_拆分 f = new FrmD_拆分();
            f._oGoods_当前商品 = oGoods;
            f._oLib = this._oLib;

            // The stock record is passed only when the stock grid has a current row. If that row's
            // record cannot be found, the split is abandoned.
            if (this.dgv_NowLib.CurrentRow != null)
            {
                Parameters.o_NowLib oNowLib = Parameters.biz_NowLib.Query_oByID(this.dgv_NowLib.CurrentRow.Cells["库存ID"].Value.ToString());
                if (oNowLib == null)
                {
                    MessageBox.Show("未找到该商品的库存信息！\r\n");
                    return;
                }
                f.nowLib = oNowLib;
            }

            // The goods list is refreshed only when the split dialog returns OK.
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.Refresh_商品资料列表();
            }
        }
        #endregion
        #endregion

        #endregion

        #endregion
    }
}

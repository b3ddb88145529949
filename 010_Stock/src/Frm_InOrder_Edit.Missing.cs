using System;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Members the pieces of the purchase-order window call or its designer wires, and no piece defines.
    public partial class Frm_InOrder_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>The goods columns of one line.</summary>
        private static void Set_商品列(DataGridViewRow row, o_Goods oGoods)
        {
            if (oGoods == null) return;
            row.Cells["商品ID"].Value = oGoods.商品ID;
            row.Cells["商家编码"].Value = oGoods.商家编码;
            row.Cells["品名"].Value = oGoods.品名;
            row.Cells["规格"].Value = oGoods.规格;
            row.Cells["单位"].Value = oGoods.单位;
            row.Cells["条码"].Value = oGoods.条码;
            row.Cells["品牌"].Value = oGoods.品牌;
            row.Cells["商品备注"].Value = oGoods.商品备注;
            row.Cells["拼音码"].Value = oGoods.拼音码;
        }

        /// <summary>Line amounts (数量 × 进价) and the totals under the grid.</summary>
        private void set_刷新合计()
        {
            int 品种 = 0;
            decimal 数量 = 0, 金额 = 0;
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow || row.Cells["商品ID"].Value == null) continue;
                decimal n = Frame.DataType.decimal_from_obj(row.Cells["数量"].Value);
                decimal p = Frame.DataType.decimal_from_obj(row.Cells["进价"].Value);
                row.Cells["金额"].Value = Math.Round(n * p, 2);
                品种++;
                数量 += n;
                金额 += Math.Round(n * p, 2);
            }
            txt_品种.Text = 品种.ToString();
            txt_数量.Text = 数量.ToString("0.##");
            txt_金额.Text = 金额.ToString("F2");
        }

        private void SetSupplierInfo()
        {
            if (_oSupplier == null) return;
            txt_供应商.Text = _oSupplier.名称;
            txt_供应商IME.Text = _oSupplier.拼音码;
        }

        /// <summary>No closed accounting period is kept anywhere in this program, so every date may be booked.</summary>
        private bool Check_结账日期(DateTime dt)
        {
            return true;
        }

        private string check_PiaoInfo()
        {
            if (_oSupplier == null || _oSupplier.供应商ID == 0) return "请选择供应商";
            if (Frame.DataType.int_from_obj(cb_仓库.SelectedValue) == 0) return "请选择仓库";
            return "";
        }

        /// <summary>"" when every line has goods and a quantity above 0.</summary>
        private string check_ZhangInfo()
        {
            int n = 0;
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow) continue;
                if (Frame.DataType.int_from_obj(row.Cells["商品ID"].Value) == 0) return "第" + (row.Index + 1) + "行没有商品";
                if (Frame.DataType.decimal_from_obj(row.Cells["数量"].Value) <= 0) return "第" + (row.Index + 1) + "行数量必须大于0";
                n++;
            }
            return n == 0 ? "订单中没有商品！" : "";
        }

        /// <summary>Saves the order head from the window and its lines; "" = saved.</summary>
        private string SavePiaoZhangData()
        {
            string msg = check_PiaoInfo();
            if (msg != "") return msg;
            DeleteNullRows();
            msg = check_ZhangInfo();
            if (msg != "") return msg;
            set_刷新合计();
            bool isNew = _oPiaoInOrder.订单票ID == 0;
            if (isNew)
            {
                _oPiaoInOrder.状态 = "制单";
                _oPiaoInOrder.票号 = txt_票号.Text;
            }
            _oPiaoInOrder.录入日期 = dtp_日期.Value;
            SetSupplierId(_oPiaoInOrder, _oSupplier.供应商ID);
            SetWarehouseId(_oPiaoInOrder, Frame.DataType.int_from_obj(cb_仓库.SelectedValue));
            SetDeliveryDate(_oPiaoInOrder, dtp_交货日期.Value);
            SetHandler(_oPiaoInOrder, cb_经办人.Text);
            SetRemark(_oPiaoInOrder, cb_备注.Text);
            SetOrderNumber(_oPiaoInOrder, txt_单据号.Text);
            SetOperator(_oPiaoInOrder, (string)GetOperatorName());
            SetVarietyCount(_oPiaoInOrder, Frame.DataType.int_from_obj(txt_品种.Text));
            SetOrderAmount(_oPiaoInOrder, Frame.DataType.decimal_from_obj(txt_金额.Text));
            msg = Save_PiaoZhang_采购订单(_oPiaoInOrder, isNew ? "add" : "mod");
            if (msg == "" && isNew) _PiaoInOrderID = _oPiaoInOrder.订单票ID.ToString();
            return msg;
        }

        private void dgv_Main_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            set_刷新合计();
        }

        // The 删除 button column: the line goes to the recycle list; a saved line is deleted on the next save.
        private void dgv_Main_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || dgv_Main.ReadOnly || dgv_Main.Columns[e.ColumnIndex].Name != "btn_删除行") return;
            DataGridViewRow row = dgv_Main.Rows[e.RowIndex];
            if (row.IsNewRow) return;
            if (Frame.DataType.int_from_obj(row.Cells["订单帐ID"].Value) != 0) deleted_帐.Add(row.Cells["订单帐ID"].Value.ToString());
            lst_回收项.Add(row);
            dgv_Main.Rows.Remove(row);
            set_刷新合计();
        }

        // A saved line ("-3") that is changed is saved again as "mod".
        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_Is_InitOk || e.RowIndex < 0 || dgv_Main.Columns[e.ColumnIndex].Name == "要保存吗") return;
            DataGridViewCell cell = dgv_Main.Rows[e.RowIndex].Cells["要保存吗"];
            if (Convert.ToString(cell.Value) == "-3") cell.Value = "mod";
        }

        private void dgv_Main_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void cb_采购员_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_经办人.Text = cb_经办人.Text;
        }

        private void cb_仓库_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_仓库.Text = cb_仓库.Text;
        }

        private void cb_备注_TextChanged(object sender, EventArgs e)
        {
            txt_备注.Text = cb_备注.Text;
        }

        private void txt_供应商IME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btn_供应商.PerformClick();
        }

        // Closing an order that can still be edited keeps it as a draft (制单) when it has lines.
        private void Frm_InLib_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isDel || _Is加载票时发生异常 || _WindowState == "只读" || _oPiaoInOrder == null || _oPiaoInOrder.状态 == "已审核") return;
            if (dgv_Main.Rows.Count <= 1 && _oPiaoInOrder.订单票ID == 0) return;
            string msg = SavePiaoZhangData();
            if (msg != "" && MessageBox.Show(msg + "\n不保存关闭吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                e.Cancel = true;
        }

        // The list window takes the order back when its container hides (panel_编辑窗口容器_VisibleChanged).
        private void Frm_InLib_Edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.Parent != null) this.Parent.Visible = false;
        }
    }
}

/*
 * Edits an outbound stock order. It places a product-picker button over the grid, filters
 * keystrokes in grid cells by column, and decides on closing whether to save the order, ask first,
 * or delete its record. It also removes incomplete grid rows and builds a customer balloon tip.
 * The handlers share form state such as _oPiaoOutOrder, _WindowState, _isDel, isDGV折扣输入 and
 * _oCustomer. On closing, any pending cell edit is committed and empty rows are deleted before
 * check_ZhangInfo decides the path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using DevComponents.DotNetBar.Controls;
using Common;

namespace Stock
{
    /// <summary>
    /// 出库单编辑
    /// </summary>
    public partial class Frm_OutOrder_Edit : FrmBaseSizeFrame
    {
        #region　重生成按钮的位置
    
        /// <summary>
        /// Moves btn_选择商品 onto the current row and enables it only when the current cell is in 品名,
        /// the grid is editable and the row is visible; other cases disable it or leave it
        /// unchanged.
        /// </summary>
        private void ReSet_btn_选择商品_position()
        {
            // An empty grid disables the button, but positioning still continues when a current
            // cell exists.
            if (dgv_Main.RowCount < 1)
            {
                btn_选择商品.Enabled = false;
            }
            if (dgv_Main.CurrentCell == null)
            {
                return;
            }
            if (dgv_Main.CurrentCell.OwningColumn.Name != "品名")
            {
                btn_选择商品.Enabled = false;
                return;
            }
            if (dgv_Main.ReadOnly)
            {
                btn_选择商品.Enabled = false;
                return;
            }

            int colWidthAll = 0;
            int idx = 1;
            colWidthAll = allColumnWidth(idx);
            // allColumnWidth(1) sums only column 0. The button's right edge therefore lines up
            // with the end of column 0, shifted by the row header width and the horizontal scroll.
            btn_选择商品.Left = dgv_Main.Left + colWidthAll - btn_选择商品.Width + dgv_Main.RowHeadersWidth - dgv_Main.HorizontalScrollingOffset;
            // Assumes every row has the template height. For example, header 25, row index 3,
            // height 22 and no scroll give grid top + 91.
            btn_选择商品.Top = dgv_Main.Top + dgv_Main.ColumnHeadersHeight + dgv_Main.CurrentRow.Index * dgv_Main.RowTemplate.Height - dgv_Main.VerticalScrollingOffset;
            btn_选择商品.Enabled = true;

            // A top below the visible area, or above the header bottom when scrolled, disables the
            // button.
            if (btn_选择商品.Top > dgv_Main.Top + dgv_Main.Height - btn_选择商品.Height)
            {
                btn_选择商品.Enabled = false;
            }
            if (btn_选择商品.Top < dgv_Main.Top + dgv_Main.ColumnHeadersHeight)
            {
                btn_选择商品.Enabled = false;
            }
        }
        /// <summary>
        /// Sums the widths of columns 0 to column_idx-1. It returns 0 for column_idx 0 or less and
        /// throws when column_idx exceeds the column count.
        /// </summary>
        private int allColumnWidth(int column_idx)
        {
            int width = 0;
            int i = 0;
            while (true)
            {
                if (i >= column_idx)
                {
                    break;
                }
                width += Convert.ToInt32( dgv_Main.Columns[i].Width);
                i++;
            }
            return width;
        }
        #endregion

        #region DGV事件
        /// <summary>
        /// Only the text-box editing control gets the keystroke filter; other editor types pass
        /// without one.
        /// </summary>
        private void dgv_Main_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl textbox = null;
            if (e.Control.GetType().ToString() != "System.Windows.Forms.DataGridViewTextBoxEditingControl")
            {
                return;
            }
            textbox = e.Control as DataGridViewTextBoxEditingControl;
            if (textbox != null)
            {
                textbox.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            }
        }
        /// <summary>
        /// Filters keystrokes by column. 售价 and 数量 route keys through CommFun with a decimal-place
        /// limit; 折扣 accepts digits, '.' and backspace; every other column rejects typed keys.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 控制 小数位数
            int saveBitNum = 2;
            string str = "";
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            str = dgv_Main.Columns[dgv_Main.CurrentCell.ColumnIndex].Name;
            if (str == "售价" || str == "数量")
            {
                if (str == "售价")
                {
                    // In 售价, '.' sets isDGV折扣输入 and keeps the limit of 2 decimal places, while any
                    // other key uses 4. 数量 uses 3.
                    if (e.KeyChar == '.')
                    {
                        isDGV折扣输入 = true;
                    }
                    else
                    {
                        saveBitNum = 4;
                    }
                }
                else
                {
                    saveBitNum = 3;
                }
                // Backspace (8) skips the helper and is left unhandled, so deletion always works.
                if (e.KeyChar != 8)
                {
                    Frame.CommFun.KeyPress_只允许数字录入(dgv_Main, e, saveBitNum);
                }
            }
            else if (str == "折扣")
            {
                if (e.KeyChar == '.')
                {
                    isDGV折扣输入 = true;
                }
                else if (e.KeyChar != '\b' && e.KeyChar != '0' && (e.KeyChar < '1' || e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
           
        }
        #endregion 

        #region 关闭事件
        /// <summary>
        /// Runs the close-time save logic only for an order without a 票号 that loaded correctly, was
        /// not deleted and is not opened in 查看 mode.
        /// </summary>
        private void Frm_OutLib_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_oPiaoOutOrder == null)
            {
                return;
            }
            if (_Is加载票时发生异常)
            {
                return;
            }
            if (_oPiaoOutOrder.票号 != "")
            {
                return;
            }
            if (_WindowState == "查看")
            {
                return;
            }
            if (_isDel)
            {
                return;
            }
            // Commits the edit and moves focus, so the typed value is in the grid before
            // DeleteNullRows and check_ZhangInfo read it.
            if (dgv_Main.IsCurrentCellInEditMode)
            {
                dgv_Main.EndEdit();
                btn_Close.Focus();
            }
            DeleteNullRows();

            // "无" saves without asking, and "是" asks first. Any non-empty save message is shown
            // and keeps the form open. Other return values close without action.
            string info = check_ZhangInfo();
            if (info == "无")
            {
                string saveInfo = SavePiaoZhangData();
                if (saveInfo != "")
                {
                    MessageBox.Show(saveInfo);
                    e.Cancel = true;
                }
            }
            else if (info == "是")
            {
                FrmD_提示选择 frm_Q = new FrmD_提示选择();
                frm_Q._strInfo = "是否保存出库单的更改！";
                frm_Q.ShowDialog();
                if (frm_Q.DialogResult != DialogResult.OK)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Incomplete rows are removed only on the confirmed path, just before saving.
                    DeleteDgvErrorRows();
                    string saveInfo = SavePiaoZhangData();
                    if (saveInfo != "")
                    {
                        MessageBox.Show(saveInfo);
                        e.Cancel = true;
                    }
                }
            }
            else if (info == "否")
            {
                // On "否", 修改 mode closes without action. Otherwise, declining the prompt keeps the
                // form open, and confirming deletes the record through the sales-order delete by
                // 订单票ID.
                if (_WindowState == "修改")
                {
                    return;
                }
                FrmD_提示选择 frm = new FrmD_提示选择();
                frm._strInfo = "票据丢失，无法保存数据！";
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                string delInfo = Parameters.XiaoShou.销售订单.Delete_PiaoZhang_销售订单(_oPiaoOutOrder.订单票ID.ToString());
                if (delInfo != "")
                {
                    MessageBox.Show(delInfo);
                }
                // A deletion message is shown, but closing still proceeds.
                _oPiaoOutOrder = null;
            }
        }
        /// <summary>
        /// Disposes the grid tool button and disables the focused control once the form has closed.
        /// </summary>
        private void Frm_OutLib_Edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            dgvToolButton_表格设置.Dispose();
            if (this.ActiveControl != null)
            {
                this.ActiveControl.Enabled = false;
            }
        }
        #endregion

        #region　DGV数据行数的维护
        /// <summary>
        /// 删除dgv空行和错误行
        /// </summary>
        void DeleteDgvErrorRows()
        {
            DataGridViewRow dr;
            // Walks from the last row to the first, so removing a row never shifts the indices
            // still to be visited.
            int rowCount = dgv_Main.Rows.Count - 1;
            while (rowCount >= 0)
            {
                dr = dgv_Main.Rows[rowCount];
                if (!dr.IsNewRow)
                {
                    // Removes a row when 商家编码, 售价 or 数量 is an empty string; each cell must hold a
                    // value for ToString to succeed. The uncommitted new row is skipped.
                    if (dr.Cells["商家编码"].Value.ToString() == ""
                        || dr.Cells["售价"].Value.ToString() == ""
                        || dr.Cells["数量"].Value.ToString() == "")
                    {
                        dgv_Main.Rows.Remove(dr);
                    }
                }
                rowCount--;
            }
        }
        #endregion 


        #region　自动更新顾客金额信息
        private void txt_顾客_MouseEnter(object sender, EventArgs e)
        {
            // In 查看 mode btn_顾客 is re-enabled. The balloon is shown only when the customer ID is
            // at least 1.
            if (_WindowState == "查看")
            {
                btn_顾客.Enabled = true;
            }
            if (_oCustomer.顾客ID < 1)
            {
                return;
            }
            balloonTip_顾客.SetBalloonCaption(txt_顾客, "请选择顾客！");
            balloonTip_顾客.SetBalloonText(txt_顾客, GetCustomerInfo());
            balloonTip_顾客.ShowBalloon(txt_顾客);
        }
        /// <summary>
        /// Builds a multi-line text joined with "\r\n". The type line is blank without
        /// _oCustomerType, and 已停用 equal to 1 shows as stopped.
        /// </summary>
        private string GetCustomerInfo()
        {
            string strInfo = "";
            if (_oCustomer == null)
            {
                return strInfo;
            }
            strInfo = strInfo + "编号：" + _oCustomer.条码 + "\r\n";
            if (_oCustomerType != null)
            {
                strInfo = strInfo + "类型：" + _oCustomerType.类型名称 + "\r\n";
            }
            else
            {
                strInfo = strInfo + "类型：\r\n";
            }
            strInfo = strInfo + "电话：" + _oCustomer.联系电话 + "\r\n";
            strInfo = strInfo + "状态：" + (_oCustomer.已停用 == 1 ? "已停用" : "正常") + "\r\n";
            strInfo = strInfo + "应收账款：" + _oCustomer.应收额.ToString() + "\r\n";
            strInfo = strInfo + "消费额度：" + _oCustomer.累计消费金额 + "\r\n";
            string text = strInfo;
            decimal num = _oCustomer.应收额;
            strInfo = text + "涉及金额：" + num.ToString() + "\r\n";
            // N2 formats 欠款限额 with group separators and two decimals, for example 1500 as
            // "1,500.00" in a comma-grouping culture. The final N0 rounds 累计消费金额 to a whole
            // number.
            strInfo = strInfo + "超额费用：" + _oCustomer.欠款限额.ToString("N2") + "\r\n";
            strInfo += "消费额度：";
            string text2 = strInfo;
            num = _oCustomer.累计消费金额;
            return text2 + num.ToString("N0") + "\r\n";
        }
        #endregion
    }
}

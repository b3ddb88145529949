/*
 * Handles the goods-picking dialog's grids, category tree and keyboard, either adding goods one by
 * one or opening a batch-add dialog for the current goods and stock rows. The Enter handlers pass
 * a control key to set_窗体焦点控件, and the checkbox handler compares _sNowControl against those same
 * keys to put focus back. Double-clicking a goods row goes through the batch dialog when the batch
 * checkbox is ticked, and through btn_Ok otherwise. ProcessCmdKey catches F2, Enter, Escape, the
 * arrows and Space before the focused control sees them.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using DevComponents.DotNetBar.Controls;

namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        #region chk_批量添加商品_CheckedChanged 批量添加商品选中更改
        /// <summary>
        /// 批量添加商品选中更改
        /// </summary>
        private void chk_批量添加商品_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is saved as the text "True" or "False" only while the box is
            // visible, and this runs before the _strType and _dgv_Main checks, so it is saved even
            // when those checks return early.
            if (chk_批量添加商品.Visible)
            {
                Write_配置(Get_文本(40338), Get_文本(40352), Get_文本(40870), chk_批量添加商品.Checked.ToString());
            }

            if (_strType == "") { return; }

            if (_dgv_Main == null) return;

            // In code-entry mode focus always goes back to the code box; otherwise it goes to the
            // grid or tree that last recorded itself in _sNowControl, and an unknown key leaves
            // focus where it is.
            if (rb_按编码.Checked)
            {
                this.txt_编码.Focus();
                return;
            }

            if (_sNowControl == Dictionary_主控件.商品资料.ToString())
            {
                this.dgv_Goods.Focus();
            }
            else if (_sNowControl == "dgv_NowLib")
            {
                this.dgv_NowLib.Focus();
            }
            else if (_sNowControl == Dictionary_主控件.分类树.ToString())
            {
                this.Tree_Goods.Focus();
            }
        }
        #endregion

        #region Begin_批量添加商品循环添加商品 添加商品
        /// <summary>
        /// 添加商品
        /// </summary>
        private void Begin_批量添加商品()
        {
            int _iCount = 0;
            o_Goods _oGoods = null;
            o_NowLib _oNowLib = null;

            // This is the only path to the batch dialog, reached from a goods double-click. It
            // needs a current goods row whose ID resolves through Get_商品, and any failure returns
            // silently.
            if (dgv_Goods.CurrentRow == null
                || dgv_Goods.CurrentRow.Cells["商品ID"].Value == null)
            {
                return;
            }

            _iCount = Convert.ToInt32(dgv_Goods.CurrentRow.Cells["商品ID"].Value);
            if (_iCount < 1)
            {
                return;
            }

            // The grid's 商品ID cell holds the goods ID, not the row index, so a value below 1 is
            // treated as "no goods selected".
            _oGoods = (o_Goods)Get_商品(_iCount.ToString());
            if (_oGoods == null)
            {
                return;
            }

            if (dgv_NowLib.CurrentRow != null
                && dgv_NowLib.CurrentRow.Cells["库存ID"].Value != null)
            {
                int _iLibCount = Convert.ToInt32(dgv_NowLib.CurrentRow.Cells["库存ID"].Value);
                if (_iLibCount > 0)
                {
                    // The stock row is optional: a missing or non-positive 库存ID leaves _oNowLib
                    // null and the batch dialog gets goods without a stock row.
                    _oNowLib = (o_NowLib)Get_库存(_iLibCount.ToString());
                }
            }

            // This check applies only when negative stock is not allowed and no stock row was
            // selected. It counts stock by the goods ID, and a total below 1 stops with a message,
            // so goods with no stock never reach the dialog.
            if (!_rule.b允许负库存 && _oNowLib == null && biz_NowLib.QueryShuLiang_ByCond(" and NowLib.商品ID=" + _oGoods.商品ID) < 1)
            {
                MessageBox.Show("当前商品没有库存！");
                return;
            }

            // The dialog gets the main grid by reference along with the discount, customer ID and
            // the three price and profit permission flags, so rows it adds land in the caller's
            // grid.
            FrmD_批量添加商品 frm = new FrmD_批量添加商品();
            frm._IS清空商品ID为空 = _IS清空商品ID为空;
            frm.Set_Dgv(ref _dgv_Main);
            frm._oGoods = _oGoods;//当前商品
            frm._oNowLib = _oNowLib;//当前库存
            frm.dec_折扣 = dec_折扣;
            frm._sCustomerID = _rule.int_顾客ID.ToString();
            frm._IsHave_低于进价销售权 = _IsHave_低于进价销售权;
            frm._IsHave_进价利润查看权 = _IsHave_进价利润查看权;
            frm._IsHave_修改销售价权 = _IsHave_修改销售价权;
            frm.do_de_销售批量添加 = do_de_销售批量添加;

            // Each known document type string maps to the enum value of the same name; any other
            // string leaves frm._strType at its default.
            if (_strType == "采购入库")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.采购入库;
            }
            else if (_strType == "采购退货")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.采购退货;
            }
            else if (_strType == "报溢")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.报溢;
            }
            else if (_strType == "报损")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.报损;
            }
            else if (_strType == "销售出库")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.销售出库;
            }
            else if (_strType == "销售退货")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.销售退货;
            }
            else if (_strType == "调库")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.调库;
            }
            else if (_strType == "采购订单")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.采购订单;
            }
            else if (_strType == "销售订单")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.销售订单;
            }
            else if (_strType == "加工模板")
            {
                frm._strType = FrmD_批量添加商品.en_操作类型.加工模板;
            }

            // Only sales and sales-return documents forward the batch dialog's gift-colour event, and
            // only when _boiledHandler is set.
            if ((_strType == "销售出库" || _strType == "销售退货") && _boiledHandler != null)
            {
                frm.do_销售出库_对赠品标记为红色字体 += new FrmD_批量添加商品.BoiledEventHandler(_boiledHandler.Invoke);
            }

            // Closing the dialog with anything but OK returns at once; after OK in code-entry mode
            // the code text is selected so the next code can be typed over it.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (rb_按编码.Checked)
            {
                txt_编码.SelectAll();
                txt_编码.Focus();
            }
        }
        #endregion

        /// <summary>
        /// 商品资料右键点击  定位到点击的单元格
        /// </summary>
        private void dgv_Goods_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click moves the current cell to the clicked cell, so later actions use the
            // row under the mouse; rows below 0 are header clicks and are skipped.
            if (e.Button == MouseButtons.Right
                && e.RowIndex >= 0)
            {
                // A click on the row header gives column index -1, so Cells[-1] throws, and the
                // empty catch leaves the current cell unchanged.
                try
                {
                    if (this.dgv_Goods.Rows[e.RowIndex].Cells[e.ColumnIndex].Visible)
                    {
                        this.dgv_Goods.CurrentCell = this.dgv_Goods.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 商品资料双击
        /// </summary>
        private void dgv_Goods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (chk_批量添加商品.Checked)
            {
                Begin_批量添加商品();
            }
            else
            {
                btn_Ok.PerformClick();
            }
        }

        #region dgv_Goods_SelectionChanged 商品资料列表改变
        /// <summary>
        /// 商品资料列表改变
        /// </summary>
        private void dgv_Goods_SelectionChanged(object sender, EventArgs e)
        {
            // ShowHistoryPrice runs on every selection change, including changes made in code when
            // the list is refilled.
            ShowHistoryPrice();
        }
        #endregion

        private void dgv_Goods_CurrentCellChanged(object sender, EventArgs e)
        {
            // The current-cell change, not the selection change, refreshes the stock list and
            // picture for the newly current goods.
            refresh_当前库存列表及图片();
        }

        private void dgv_Goods_Enter(object sender, EventArgs e)
        {
            set_窗体焦点控件(Dictionary_主控件.商品资料.ToString());
        }

        private void dgv_NowLib_Enter(object sender, EventArgs e)
        {
            set_窗体焦点控件("dgv_NowLib");
        }

        #region dgv_NowLib_SelectionChanged 库存列表当前行改变
        /// <summary>
        /// 库存列表当前行改变
        /// </summary>
        private void dgv_NowLib_SelectionChanged(object sender, EventArgs e)
        {
            #region 补充
            decimal _dec进价;
            // A purchase price of zero or less leaves the label empty; for example 12.5000 shows
            // as "进价：12.5" because the "0.####" format drops trailing zeros and keeps at most four
            // decimals.
            _dec进价 = Convert.ToDecimal(setCurrentValue_Lib("进价"));
            lb_进价.Text = "";
            if (_dec进价 > 0)
            {
                lb_进价.Text = ("进价：" + _dec进价.ToString("0.####"));
            }
            #endregion
        }
        #endregion

        private void Tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a category reloads the goods list for that node.
            Refresh_商品资料列表();
        }

        private void Tree_Goods_Enter(object sender, EventArgs e)
        {
            set_窗体焦点控件(Dictionary_主控件.分类树.ToString());
        }

        private void Tree_Goods_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the selected node open or closed; it only gets here when ProcessCmdKey
            // lets Space through, which happens when the user lacks the purchase-price permission.
            if (e.KeyCode == Keys.Space)
            {
                if (Tree_Goods.SelectedNode.IsExpanded)
                {
                    Tree_Goods.SelectedNode.Collapse();
                }
                else
                {
                    Tree_Goods.SelectedNode.Expand();
                }
            }
        }

        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        /// <param name="msg">msg</param>
        /// <param name="keyData">keyData</param>
        /// <returns>bool</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys _keydata = keyData;
            switch (_keydata)
            {
                // F2 switches to code-entry mode and swaps the radio button's caption between 按编码
                // and 按名称 (any other caption becomes 按编码), then reloads the goods list with the
                // new caption.
                case Keys.F2:
                    rb_按编码.Checked = true;
                    string _sText = "按编码";
                    if (rb_按编码.Text == "按编码")
                    {
                        _sText = "按名称";
                    }
                    else if (rb_按编码.Text == "按名称")
                    {
                        _sText = "按编码";
                    }
                    rb_按编码.Text = _sText;
                    Refresh_商品资料列表();
                    break;
                // Enter is handed to Click_KeyEnter with _KeyEnter_Num, and then false is
                // returned, so the focused control also gets the key.
                case Keys.Enter:
                    Click_KeyEnter(_KeyEnter_Num);
                    break;
                case Keys.Escape:
                    // Escape goes back one step: first to the code box in code mode, then through
                    // reset_返回上级焦点 in tree mode when none of the three lists has focus, and it
                    // cancels the dialog only when neither case applies.
                    if (rb_按编码.Checked && !txt_编码.Focused)
                    {
                        txt_编码.Focus();
                    }
                    else if (rb_按分类树.Checked
                        && !dgv_Goods.Focused
                        && !dgv_NowLib.Focused
                        && !Tree_Goods.Focused)
                    {
                        reset_返回上级焦点();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                    break;

                // Each arrow key returns whatever its handler returns, and true stops the key from
                // reaching the focused control.
                case Keys.Left:
                    return Click_KeyLeft();

                case Keys.Right:
                    return Click_KeyRight();

                case Keys.Down:
                    return Click_KeyDown();

                case Keys.Up:
                    return Click_KeyUp();

                // Page and Home/End keys are listed so they return false and keep the controls'
                // default scrolling.
                case Keys.Next:
                case Keys.Prior:
                case Keys.End:
                case Keys.Home:
                    break;

                case Keys.Space:
                    // Without the purchase and profit permission, Space falls through and returns
                    // false, so the focused control such as the tree still gets it.
                    if (!_IsHave_进价利润查看权)
                    {
                        break;
                    }

                    // Space toggles the display panel and refreshes the purchase price label using
                    // the same rule as the stock selection handler, then returns true so the
                    // keystroke goes no further.
                    this.panel_显示区域.Visible = !this.panel_显示区域.Visible;

                    decimal _dec进价 = Convert.ToDecimal(setCurrentValue_Lib("进价"));
                    lb_进价.Text = "";
                    if (_dec进价 > 0)
                    {
                        lb_进价.Text = ("进价：" + _dec进价.ToString("0.####"));
                    }

                    return true;

                default:
                    break;
            }

            return false;
        }
    }
}

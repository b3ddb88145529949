/*
 * Runs the checkout for a sales or return slip on this edit form: the slip is saved and checked,
 * the operator confirms and pays in a dialog, then the slip is audited and printed or the cash
 * drawer opens. The first check method returns a one-column table of messages from check for
 * return slips. The second returns a similar table listing quantity-sign errors and check_cs
 * results. Both walk dgv_Main rows and read each row's Tag as a Row_Data.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Parameters;
using Stock.OutLib;

using Common;
using DevComponents.DotNetBar;

namespace Stock
{
    #region 按钮
    public partial class Frm_OutLib_EditX : Frame.FrmBaseSizeFrame
    {

        #region 收款
        /// <summary>
        /// 收款
        /// </summary>
        private void btn_销售收款_Click(object sender, EventArgs e)
        {

            // The handler goes on only when Common.testSomething._testHenHao is true. Otherwise it
            // returns without a message.
            if (!Common.testSomething._testHenHao)
            {
                return;
            }

            if (!isOk_收款前检查()) return;

            // An empty return string means the save succeeded. The text "取消" means the operator
            // cancelled, so the handler returns without a message box. Any other text is shown as
            // an error.
            string str_ret = do_save_data(false, "预销售开单");

            if (str_ret != "")
            {
                if (str_ret != "取消")
                {
                    MessageBox.Show(str_ret, _o数据层.oPiao.销售方式);
                }
                return;
            }

            // Return slips pass the suffix "—退货" to check_数量. Sales slips pass an empty suffix.
            str_ret = check_数量(_o数据层.oPiao.销售方式 == "退货" ? "—退货" : "");

            if (str_ret != "")
            {
                MessageBox.Show(str_ret, _o数据层.oPiao.销售方式);
                return;
            }

            if (this._type_销售方式 == "退货")
            {
                if (!check_退货(_state.PiaoID.ToString()))
                {
                    return;
                }
            }
            else if (this._type_销售方式 == "销售")
            {
                // For sales, a non-empty tip table must be acknowledged with OK in FrmD_整单提示. Any
                // other result aborts before payment.
                System.Data.DataTable dt_提示 = get_整单提示();
                if (dt_提示 != null && dt_提示.Rows.Count != 0)
                {
                    FrmD_整单提示 frm_提示 = new FrmD_整单提示();
                    frm_提示._str_提示 = "以下商品请确认：";
                    frm_提示._dt = dt_提示;
                    if (frm_提示.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // The amount still owed on the slip is the amount the payment dialog has to collect.
            decimal dec_应收 = _o数据层.oPiao.欠款额;
            bool is_print = false;

            Finance.FrmD_销售_Pay frm = new Finance.FrmD_销售_Pay();

            frm._PiaoType = this._type_销售方式;
            frm._YingShouFuJinE = dec_应收;
            frm._oCustomer = _o数据层.oCustomer;
            frm._日期 = _o数据层.oPiao.日期.Date;
            frm._票ID = _state.PiaoID;

            // Only a Cancel result aborts here. Any other dialog result goes on to the audit.
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            try
            {

                this.Cursor = Cursors.WaitCursor;

                is_print = frm._IsPrint;

                #region 收款
                // The audit uses the payment structure filled in by the dialog. A non-empty result
                // is an error message. The return inside try still runs finally, which restores
                // the cursor, and the form stays open because Close at the end is skipped.
                string str = Parameters.XiaoShou.销售出库.Auditing_Trans_销售审核(frm.stru_销售收款);
                if (str != "")
                {
                    MessageBox.Show(str, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dgv_Main.Focus();
                    return;
                }
                #endregion

                // The slip list is refreshed only when the busy-state test for this slip returns
                // false.
                if (!Parameters.My_System.忙状态控制.TestBusy_票(_myBusyState, _state.PiaoID))
                {
                    set_刷新("销售单", true);
                }

                // The state is marked audited before do_初始化窗口 so that the window is rebuilt for an
                // audited slip.
                _state.State = Enum_State.已审核;
                _state.is_审核过单据 = true;

                do_初始化窗口(_state);

                if (this._type_销售方式 == "退货")
                {
                    客显("退货");
                    客显("单号" + " " + _o数据层.oPiao.销售票ID.ToString());
                    // A zero amount sends only the type and number lines to the customer display.
                    // For example, a return of 12.5 also shows "退款 12.50".
                    if (_o数据层.oPiao.销售金额 != 0)
                    {
                        客显("退款" + " " + _o数据层.oPiao.销售金额.ToString("0.00"));
                    }
                }
                else
                {
                    客显("销售");
                    客显("单号" + " " + _o数据层.oPiao.销售票ID.ToString());
                    if (_o数据层.oPiao.销售金额 != 0)
                    {
                        客显("金额" + " " + _o数据层.oPiao.销售金额.ToString("0.00"));
                    }
                }

                // When the operator asked to print, the slip is printed. Otherwise the cash drawer
                // is opened instead.
                if (is_print)
                {
                    Do_打印销售单(_state.PiaoID, _type_销售方式);
                }
                else
                {
                    打开钱箱();
                }
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }

            this.Close();
        }
        #endregion
        #region 检查
        /// <summary>
        /// 检查
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable check_有低价销售权_检查是否低于进价()
        {
            string str_return = "";
            System.Data.DataTable _dtb_return = new System.Data.DataTable();
            // The result table has one column, and each row holds one message.
            _dtb_return.Columns.Add("1");
            foreach (System.Windows.Forms.DataGridViewRow _row in dgv_Main.Rows)
            {

                if (_row.IsNewRow) continue;
                if (_row == null) continue;
                if (_row.Cells["数量"].Value == null) continue;
                if (_row.Cells["colID"].Value == null) continue;
                // An explicit cast lets a null Tag through, and the next line skips that row. A
                // Tag of another type throws.
                Stock.OutLib.Row_Data oRow = (Stock.OutLib.Row_Data)_row.Tag;
                if (oRow == null) continue;
                decimal dec_当前库存价格 = Convert.ToDecimal(_row.Cells["colID"].Value);
                decimal dec_进价 = oRow.oNowLib.进价;
                decimal dec_数量 = Convert.ToDecimal(_row.Cells["数量"].Value);
                decimal dec_售价 = oRow.oGoods.参考售价;
                decimal dec_赠品价格 = oRow.oGoods.特价;
                bool is_赠品 = oRow.o系统标记.赠品标记 == 1 ? true : false;
                bool is_小单位是负数 = oRow.oGoods.副单位比率 < 0;
                string str_名称 = _row.Cells["商品名称"].Value.ToString();
                str_名称 += Convert.ToString(_row.Cells["规格"].Value) != "" ? "(" + _row.Cells["规格"].Value.ToString() + ")" : "";

                // Prices and names are read for every row, but only return slips reach check.
                // Sales slips always give an empty table.
                if (_type_销售方式 != "退货") continue;

                str_return = check(dec_进价, dec_当前库存价格, dec_售价, dec_赠品价格, is_赠品, str_名称, is_小单位是负数);

                // check returns an empty string when the row passes, so only failing rows add a
                // message.
                if (str_return == "") continue;

                DataRow _drow = _dtb_return.NewRow();
                _drow[0] = str_return;
                _dtb_return.Rows.Add(_drow);
            }

            return _dtb_return;

        }
        private System.Data.DataTable check_低价销售_退货必须负数量()
        {
            System.Data.DataTable _dtb_return = new System.Data.DataTable();
            string str = "";
            _dtb_return.Columns.Add("信息");
            // A missing rights object counts as no right, because the null-conditional result is
            // compared with true. This right is read once for all rows.
            bool is_enablew = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("业务权限", "低价销售") == true);

            foreach (System.Windows.Forms.DataGridViewRow _row in dgv_Main.Rows)
            {

                if (_row.IsNewRow) continue;
                if (_row == null) continue;
                if (_row.Cells["数量"].Value == null) continue;
                if (_row.Cells["colID"].Value == null) continue;
                Stock.OutLib.Row_Data oRow = (Stock.OutLib.Row_Data)_row.Tag;
                if (oRow == null) continue;
                {
                    decimal dec_当前库存价格 = Convert.ToDecimal(_row.Cells["colID"].Value);
                    decimal dec_进价 = oRow.oNowLib.进价;
                    decimal dec_数量 = Convert.ToDecimal(_row.Cells["数量"].Value);
                    decimal dec_售价 = oRow.oGoods.参考售价;
                    decimal dec_赠品价格 = oRow.oGoods.特价;
                    bool is_赠品 = oRow.o系统标记.赠品标记 == 1 ? true : false;
                    bool is_小单位是负数 = oRow.oGoods.副单位比率 < 0;
                    string str_名称 = _row.Cells["商品名称"].Value.ToString();
                    str_名称 += Convert.ToString(_row.Cells["规格"].Value) != "" ? "(" + _row.Cells["规格"].Value.ToString() + ")" : "";

                    if (_type_销售方式 == "退货")
                    {
                        // Return lines must carry negative quantities, so a positive quantity such
                        // as 3 adds a message. Zero passes this test.
                        if (dec_数量 > 0)
                        {
                            DataRow _drow_数量 = _dtb_return.NewRow();
                            _drow_数量[0] = str_名称 + "：退货必须负数量！";
                            _dtb_return.Rows.Add(_drow_数量);
                        }

                        // check_cs also gets whether the operator may change sale prices, and this
                        // right is looked up again for each row.
                        str = check_cs(dec_进价, dec_当前库存价格, dec_售价, dec_赠品价格, is_赠品, str_名称, is_小单位是负数, is_enablew, (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("业务权限", "允许修改售价") == true));

                        if (str != "")
                        {
                            DataRow _drow = _dtb_return.NewRow();
                            _drow[0] = str;
                            _dtb_return.Rows.Add(_drow);
                        }
                    }

                    // On sales slips the rule is the reverse: a quantity of -2 adds a message,
                    // while zero and positive quantities pass.
                    if (_type_销售方式 == "销售" && dec_数量 < 0)
                    {
                        DataRow _drow_销售 = _dtb_return.NewRow();
                        _drow_销售[0] = str_名称 + "：销售数量不能为负数！";
                        _dtb_return.Rows.Add(_drow_销售);
                    }
                }
            }
            // An empty table means every row passed. The caller decides how to show any messages.
            return _dtb_return;

        }
        #endregion
    }
    #endregion
}

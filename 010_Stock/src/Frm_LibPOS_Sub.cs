/*
 * Handles the gift, checkout and hold buttons of a point-of-sale form; the three actions share the
 * sale ticket `_oPiaoOut`, the customer `_oCustomer`, the grid `dgv_Main` and the status label
 * `lb_状态`. Checkout saves the ticket, reloads it by ID and checks every grid row. It then shows
 * its prompts in a fixed order, opens the payment dialog, passes the payment result to the sale
 * audit, may print, and resets the window. Hold saves the ticket and resets the window without
 * taking payment.
 */
using Common;
using DevComponents.DotNetBar;
using Finance;
using Parameters;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_LibPOS : Frame.FrmBaseFrame
    {
        #region 获取赠品价格,数量
        /// <summary>
        /// Writes the given prices and amount into one grid row and derives the unit price from the
        /// amount. For example, an amount of 30 over a 件数 of 3 gives a 单价 of 10; a 件数 of zero makes
        /// the decimal division throw. It always returns true.
        /// </summary>
        bool Modify_赠品(bool Is_赠品, int iRowIndex, decimal Price_卖价,
            decimal Price_零售价, decimal JinE_销售金额)
        {
            decimal Jia_卖价 = 0, JineChengShu = 0;
            dgv_Main.Rows[iRowIndex].Cells["卖价"].Value = Price_卖价;
            dgv_Main.Rows[iRowIndex].Cells["零售"].Value = Price_零售价;
            dgv_Main.Rows[iRowIndex].Cells["金额"].Value = JinE_销售金额;
            JineChengShu = Convert.ToDecimal(dgv_Main.Rows[iRowIndex].Cells["件数"].Value);
            Jia_卖价 = JinE_销售金额 / JineChengShu;
            dgv_Main.Rows[iRowIndex].Cells["单价"].Value = Jia_卖价;
            // The gift flag is stored as 1 or 0 rather than as a bool.
            dgv_Main.Rows[iRowIndex].Cells["IS_赠品"].Value = Is_赠品 ? 1 : 0;
            return true;
        }
        #endregion
        #region 赠品
        void btn_赠品_Click(object sender, EventArgs e)
        {
            // The totals are refreshed after the gift change so that the summary reflects the
            // changed rows.
            set_赠品();
            set_刷新合计();
        }
        #endregion
        #region 收款
        void btn_收款_Click(object sender, EventArgs e)
        {
            Pay();
        }
        /// <summary>
        /// The checks run in a set order, and each failure shows a message and returns before
        /// anything is paid. The customer, serial-number and retail-price checks come first. Next
        /// the ticket is saved and reloaded. Row checks and confirmations follow, then the payment
        /// dialog, the audit, printing and the reset.
        /// </summary>
        void Pay()
        {
            string str序列号 = "";
            string strResult;//数量有问题的提示
            string result_金额;//金额有问题的提示
            string str3;//库存需要确认的提示
            string str5;//低于进价需要确认的提示
            string str收款结果 = "";
            decimal 卖价 = 0, 进价 = 0, 数量 = 0;
            DataTable dt_Date = null;
            FrmD_销售_Pay obj_Pay;
            FrmD_整单提示 frm;
            //---------------------
            if (!Common.testSomething._testHenHao)
                return;
            #region 客户检查
            if (_oCustomer == null)
            {
                MessageBox.Show("请选择【客户】", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion
            str序列号 = check_POS销售不允许使用序列号商品();
            if (str序列号 != "")
            {
                MessageBox.Show(str序列号);
                return;
            }
            if (check_商品列表零售价检查() == false)
                return;
            if (SavePiaoZhang() == false)
                return;
            // An empty ticket number after saving means no ticket exists to pay, so the method
            // stops without a message.
            if (_oPiaoOut.票号 == "")
                return;
            // The ticket is reloaded from storage by its ID so that later checks and the payment
            // dialog use the saved amounts and state.
            _oPiaoOut = Parameters.biz_Piao_Out.Query_oByCond("ID=" + _oPiaoOut.销售票ID.ToString());
            if (_oPiaoOut == null)
            {
                MessageBox.Show("票据不存在", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The ticket date is moved to today only if the ticket is not yet in the 销售出库 state,
            // has no cashier and carries an older date. The new date is written back before
            // payment.
            if (_oPiaoOut.票状态 != "销售出库" && _oPiaoOut.收款员 == ""
                && _oPiaoOut.日期 != DateTime.Now.Date)
            {
                _oPiaoOut.日期 = DateTime.Now.Date;
                if (!Parameters.biz_Piao_Out.Modify(_oPiaoOut, "日期"))
                {
                    MessageBox.Show("更新日期失败");
                    return;
                }
            }
            showDgv(_oPiaoOut);
            strResult = "";
            result_金额 = "";
            str3 = "";
            str5 = "";
            #region 检查数量
            // Row checks run only for a normal sale, which is when the status label is empty; a
            // held sale skips them.
            if (lb_状态.Text == "")
            {
                foreach (DataGridViewRow dgvr in dgv_Main.Rows)
                {
                    if (dgvr == null)
                        continue;
                    if (dgvr.Cells["数量"].Value == null)
                        continue;
                    if (dgvr.Cells["单价"].Value == null)
                        continue;
                    if (dgvr.Cells["进价"].Value == null)
                        continue;
                    卖价 = decimal.Parse(dgvr.Cells["单价"].Value.ToString());
                    进价 = decimal.Parse(dgvr.Cells["进价"].Value.ToString());
                    数量 = decimal.Parse(dgvr.Cells["数量"].Value.ToString());
                    string str商品 = dgvr.Cells["品名"].Value.ToString();
                    // When a batch number is present it is added to the product name, so messages
                    // tell apart two rows of the same product.
                    if (Convert.ToString(dgvr.Cells["批号"].Value) != "")
                        str商品 = str商品 + "_" + Convert.ToString(dgvr.Cells["批号"].Value) + "_";
                    if (数量 == 0)
                        strResult += str商品 + "数量不能为0\r\n";
                    #region 进价检查
                    // The cost check skips special-price rows and rows with a zero selling price.
                    // Below-cost rows become a confirmation when the user has the below-cost
                    // right; otherwise they become a blocking error that shows the cost price.
                    if (是否特价(dgvr) == 0 && 卖价 < 进价 && 卖价 != 0)
                    {
                        if (_IsHave_低于进价销售权)
                            str5 += str商品 + "售价低于进价\r\n";
                        else
                            result_金额 += str商品 + "售价不能低于进价(" + 进价.ToString("f2") + ")\r\n";
                    }
                    #endregion
                    #region 存在库存数量检查
                    // When this returns false, rows that exceed stock are blocking errors; when it
                    // returns true, they only ask for confirmation.
                    if (!是否可以低于进价销售())
                    {
                        string str超库存 = Check_指定行数量超过库存(dgvr.Index);
                        if (str超库存 != "")
                            strResult += str超库存 + "\r\n";
                    }
                    else
                    {
                        string str超库存 = Check_指定行数量超过库存(dgvr.Index);
                        if (str超库存 != "")
                            str3 += str超库存 + "\r\n";
                    }
                    #endregion
                }
            }
            #endregion
            #region 返回对话框
            // Blocking messages come first, quantity and stock before price. The confirmations
            // follow, and each defaults to No, so pressing Enter cancels the payment.
            if (strResult != "")
            {
                MessageBox.Show(strResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (result_金额 != "")
            {
                MessageBox.Show(result_金额, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (str3 != "")
            {
                if (MessageBox.Show(str3, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
            }
            if (str5 != "")
            {
                if (MessageBox.Show(str5, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
            }
            #endregion
            #region 整单提示
            if (lb_状态.Text == "")
            {
                // The whole-ticket confirmation dialog appears only for a normal sale, and only
                // when the query returns rows.
                dt_Date = get_整单提示();
                if (dt_Date != null && dt_Date.Rows.Count != 0)
                {
                    frm = new FrmD_整单提示();
                    frm._str_提示 = "请确认整单信息";
                    frm._dt = dt_Date;
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            #endregion
            obj_Pay = new FrmD_销售_Pay();
            // The status label decides whether the payment dialog treats the sale as a normal or a
            // held POS sale.
            obj_Pay._PiaoType = lb_状态.Text == "" ? "正常POS销售" : "挂单POS销售";
            obj_Pay._YingShouFuJinE = _oPiaoOut.销售金额;
            obj_Pay._oCustomer = _oCustomer;
            obj_Pay._日期 = _oPiaoOut.日期.Date;
            obj_Pay._票ID = _oPiaoOut.销售票ID;
            obj_Pay._IS_POS销售 = true;
            if (obj_Pay.ShowDialog() == DialogResult.Cancel)
                return;
            // The audit returns an empty string on success; any other text is shown as the error
            // and stops the reset.
            str收款结果 = Parameters.XiaoShou.销售出库.Auditing_Trans_销售审核(obj_Pay.stru_销售收款);
            if (str收款结果 != "")
            {
                MessageBox.Show(str收款结果, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A busy ticket stops the method before printing and the window reset.
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.POS销售, _oPiaoOut == null ? 0 : _oPiaoOut.销售票ID))
            {
                MessageBox.Show("系统忙，请稍后再试");
                return;
            }
            try
            {
                // A printing error is only shown in a message and does not prevent the window from
                // being cleared.
                if (Frame.global_Set.iPrintPiaoWithPay == 1)
                {
                    Print(_oPiaoOut.销售票ID.ToString(), false);
                }
            }
            catch (Exception E3434434)
            {
                MessageBox.Show(E3434434.Message);
            }
            txt_总金额.Text = "";
            txt_总数量.Text = "";
            InitWindowShow();
        }
        #endregion
        #region 挂单
        void btn_挂单_Click(object sender, EventArgs e)
        {
            // The warehouse combo handler is detached while the ticket is saved and the window
            // reset, so the reset does not trigger it; it is attached again at the end.
            cb_仓库.SelectedIndexChanged -= new EventHandler(cb_仓库_SelectedIndexChanged);
            if (check_商品列表零售价检查() == false)
                return;
            SavePiaoZhang();
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.POS销售, _oPiaoOut == null ? 0 : _oPiaoOut.销售票ID))
            {
                MessageBox.Show("系统忙，请稍后再试");
                return;
            }
            InitWindowShow();
            set_刷新合计();
            cb_仓库.SelectedIndexChanged += new EventHandler(cb_仓库_SelectedIndexChanged);
        }
        #endregion
    }
}

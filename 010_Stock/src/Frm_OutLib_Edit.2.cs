/*
 * Runs a sale ticket edit form. It resets the form to a blank new ticket with the default customer
 * and salesperson. It loads an existing ticket with its customer, customer type and ledger rows
 * into the grid. It reprices grid rows when the customer changes. The fields _oPiaoOut, _oCustomer
 * and _oCustomerType hold the current ticket and customer, and the display and pricing methods
 * read them. Choosing a customer updates those fields, then ReCompute_Dgv_Main reprices each row
 * for that customer, then set_刷新合计 refreshes the totals.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Frame;
using Parameters;

using Common;

namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        #region 主流程

        //加载
        private void do_加载_上_窗口恢复默认状态()
        {
            // A fresh ticket object replaces any earlier one, and its operator is taken from the
            // global current operator name.
            _oPiaoOut = new o_Piao_Out();
            _oPiaoOut.操作员 = Frame.global_Set.sNowOperatorName;

            refresh_仓库显示();

            dtp_日期.Value = DateTime.Now.ToLocalTime();
            // The display text uses the format year年month月day日, with no leading zeros on month and
            // day.
            txt_日期.Text = dtp_日期.Value.ToString("yyyy年M月d日");

            //票号
            txt_票号.Text = "票" + "-" + Get_票号流水号();

            cb_备注.Text = "";
            txt_备注.Text = "";

            //单号
            txt_单据号.Text = "";

            //顾客与业务员，在这里进行初始化
            txt_顾客.Text = "";
            txt_顾客IME.Text = "";

            // If no default customer exists, an empty o_Customer is used so later reads of
            // _oCustomer do not see null, and the customer type is cleared.
            _oCustomer = biz_Customer.GetDefaultCustomer();
            if (_oCustomer == null)
            {
                _oCustomer = new o_Customer();
                _oCustomerType = null;
                MessageBoxEx.Show("未找到默认顾客");
            }
            else
            {
                if (_oCustomer.顾客类型ID > 0)
                {
                    // The customer type is looked up only when the type ID is positive.
                    _oCustomerType = biz_CustomerType.Query_oByID(_oCustomer.顾客类型ID.ToString());
                }

                txt_顾客.Text = _oCustomer.顾客名称 + Get_顾客_折扣(_oCustomer, _oCustomerType);

                // The default salesperson is applied only when the combo box has items to select
                // from.
                if (cb_业务员.Items.Count > 0)
                {
                    cb_业务员.SelectedValue = _oCustomer.默认业务员ID;
                }
            }

            // If the customer's default salesperson matched no item, the selection stays at -1, so
            // the first salesperson is chosen instead.
            if (cb_业务员.SelectedIndex < 0 && cb_业务员.Items.Count > 0)
            {
                cb_业务员.SelectedIndex = 0;
            }

            txt_业务员.Text = cb_业务员.Text;

            dgv_Main.Rows.Clear();

            txt_品种.Text = txt_数量.Text = txt_销售金额.Text = "0";

            // Clearing the recycle list goes together with blanking the recycle button's text and
            // tooltip.
            _lst_回收项.Clear();

            btn_回收站.Text = "";
            btn_回收站.Tooltip = "";

            //权限
            set_销售单可编辑();

            // The payment button is shown only when the current user holds the document audit
            // right.
            btn_销售收款.Visible = _IsHave_单据审核权;

            ReSet_btn_选择商品_position();

            //开始修改
            SetFirstFocus();
        }

        /// <summary>
        /// Returns an empty string on success or an error message otherwise, and hands back the
        /// ticket, customer and type through the ref parameters. If the ticket's customer ID is 0
        /// or less, oCustomer keeps the value passed in, and a null one ends in an error. The steps
        /// run in order: display, grid rows, totals, then gift row colouring.
        /// </summary>
        private string do_加载销售票和顾客(int int_销售票ID, ref o_Piao_Out oPiaoOut, ref o_Customer oCustomer, ref o_CustomerType oCustomerType)
        {
            oPiaoOut = biz_Piao_Out.Query_oByID(int_销售票ID.ToString());

            if (oPiaoOut == null)
            {
                return "未找到销售票：" + int_销售票ID;
            }

            if (oPiaoOut.顾客ID > 0)
            {
                oCustomer = biz_Customer.Query_oByID(oPiaoOut.顾客ID.ToString());
            }

            if (oCustomer == null)
            {
                return "未找到顾客：" + oPiaoOut.顾客ID;
            }

            if (oCustomer.顾客类型ID > 0)
            {
                oCustomerType = biz_CustomerType.Query_oByID(oCustomer.顾客类型ID.ToString());
            }
            else
            {
                oCustomerType = null;
            }

            refresh_销售票和顾客(oPiaoOut, oCustomer, oCustomerType);

            if (Read_Zhang_To_Dgv(int_销售票ID) == false)
            {
                return "销售票中未找到账本";
            }

            set_刷新合计();

            setRedColorRow_赠品();

            return "";
        }
        #endregion

        #region 当窗体加载后

        private void Frm_OutLib_Edit_Shown(object sender, EventArgs e)
        {
            SetFirstFocus();

            // The flag is set while the ticket loads, so the form is closed only after it has been
            // shown.
            if (_Is加载票时发生异常)
            {
                this.Close();
            }
        }
        #endregion

        #region 按钮事件

        //选择顾客
        private void btn_顾客_Click(object sender, EventArgs e)
        {
            // Records whether a customer was already set, so the repricing confirmation appears
            // only when an existing customer is replaced.
            bool is_已有顾客 = false;

            FrmD_ChooseCustomer v_FrmD_ChooseCustomer = new FrmD_ChooseCustomer();
            v_FrmD_ChooseCustomer.sPIM = this.txt_顾客IME.Text;
            if (v_FrmD_ChooseCustomer.ShowDialog() == DialogResult.OK)
            {
                if (v_FrmD_ChooseCustomer.oCustomer != null)
                {
                    if (_oCustomer != null)
                    {
                        is_已有顾客 = true;
                    }

                    _oCustomer = v_FrmD_ChooseCustomer.oCustomer;

                    // The type is reset first so that a customer without a type does not keep the
                    // previous customer's type.
                    _oCustomerType = null;
                    if (_oCustomer.顾客类型ID > 0)
                    {
                        _oCustomerType = biz_CustomerType.Query_oByID(_oCustomer.顾客类型ID.ToString());
                    }

                    txt_顾客.Text = _oCustomer.顾客名称 + Get_顾客_折扣(_oCustomer, _oCustomerType);

                    txt_顾客IME.Text = _oCustomer.顾客名称;

                    // The salesperson changes only when the new customer has a nonzero default.
                    if (_oCustomer.默认业务员ID != 0)
                    {
                        cb_业务员.SelectedValue = _oCustomer.默认业务员ID;//改变业务员
                    }

                    if (dgv_Main.Rows.Count > 1 && is_已有顾客)
                    {
                        // Cancel returns before repricing, while the customer fields set above
                        // stay changed.
                        if (MessageBoxEx.Show("商品数据中的平单价会根据新顾客折扣重计种，点取消可取消顾客变更。", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            dgv_Main.Focus();
                            return;
                        }
                    }

                    Write_用户操作("因选择了顾客，更新票的顾客姓名");

                    ReCompute_Dgv_Main();//重算总价

                    set_刷新合计();

                    dgv_Main.Focus();
                }
            }
        }


        //计算 dgv_表格Main，刷新平单价，单折扣和金额
        private bool ReCompute_Dgv_Main()
        {
            // Rows are skipped if they are the new-row placeholder, have no goods ID, have a goods
            // ID below 1, or are gift rows (Col_赠品 equal to 1), so gifts keep their price.
            for (int i = 0; i < dgv_Main.RowCount; i++)
            {
                DataGridViewRow row = dgv_Main.Rows[i];

                if (row.IsNewRow)
                {
                    continue;
                }

                if (row.Cells["Col_商品ID"].Value == null)
                {
                    continue;
                }

                if (Convert.ToInt32(row.Cells["Col_商品ID"].Value.ToString()) < 1)
                {
                    continue;
                }

                if (Convert.ToDecimal(row.Cells["Col_赠品"].Value) == 1)
                {
                    continue;
                }

                o_Goods oGoods = biz_Goods.Query_oByID(row.Cells["Col_商品ID"].Value.ToString());

                string str_顾客ID = "";
                if (_oCustomer != null)
                {
                    str_顾客ID = _oCustomer.顾客ID.ToString();
                }

                // The price is computed for this customer's ID, or for an empty ID when no
                // customer is set.
                decimal di_单价 = Convert.ToDecimal(Parameters.ShangPin.售价.Compute_销售价格(str_顾客ID, oGoods.商品ID.ToString()));
                decimal di_数量 = Convert.ToDecimal(row.Cells["Col_数量"].Value);
                decimal di_优惠 = Convert.ToDecimal(row.Cells["Col_优惠金额"].Value);
                decimal di_原价 = Convert.ToDecimal(row.Cells["Col_原价"].Value);

                row.Cells["Col_平价"].Value = Math.Round(di_单价, 4);

                decimal di_单折扣;
                // Discount is the new price divided by the original price: price 8 with original
                // 10 gives 0.8. An original price of 0 gives 0, and a ratio above 9999 is reset to
                // 1.
                if (di_原价 == 0)
                {
                    di_单折扣 = 0;
                }
                else
                {
                    di_单折扣 = di_单价 / di_原价;
                }

                if (di_单折扣 > 9999)
                {
                    di_单折扣 = 1;
                }

                row.Cells["Col_折扣"].Value = di_单折扣;
                // With quantity 3, price 8 and a discount amount of 2, 金额 is 24 and 实收金额 is 22.
                row.Cells["Col_金额"].Value = Math.Round(di_数量 * di_单价, 2);
                row.Cells["Col_实收金额"].Value = Math.Round(di_数量 * di_单价 - di_优惠, 2);
            }

            // Always returns true.
            return true;
        }

        #region 选商品

        private void btn_选择商品_Click(object sender, EventArgs e)
        {
            // Holds the current row's serial number, or stays empty when there is no current row
            // or the cell is null.
            string str_同商品序列号 = "";

            if (dgv_Main.CurrentRow != null)
            {
                if (dgv_Main.CurrentRow.Cells["Col_序列号"].Value != null)
                {
                    str_同商品序列号 = dgv_Main.CurrentRow.Cells["Col_序列号"].Value.ToString();
                }
            }

            SelectGoods(str_同商品序列号);
        }

        //用序列号选

        #region 用序列号商品-公共属性和方法

        private void btn_用序列号选商品_Click(object sender, EventArgs e)
        {
            FrmD_用序列号选商品 v = new FrmD_用序列号选商品();

            // Serial numbers already used are passed in, and the callback is assigned so the
            // dialog adds each chosen row straight into this form's grid.
            v.str已使用序列号 = get_同商品序列号();

            v.add_一行商品_通过序列号 = Add_一行商品_用序列号选择商品;

            v.ShowDialog();
        }

        #endregion
        #endregion
        #endregion
    }
}

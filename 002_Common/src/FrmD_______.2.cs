/*
 * A dialog for entering the price, batch number and quantity of one goods item for one kind of
 * stock operation, held in _strType. The caller hands over its grid, and optionally a customer,
 * through Set_Dgv. On Load the form reads the gift-sale right, clears all quantity boxes and then
 * shows only the tab for the current operation, prefilling prices from the goods record, the
 * current stock lot or a customer's history price. checkValue_批量添加商品 gathers every input error
 * into one message and returns false if there is any.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using Parameters;

namespace Common
{
    public partial class FrmD_批量添加商品 : FrmBaseDialog
    {
        public FrmD_批量添加商品()
        {
            InitializeComponent();

            // These defaults send do_初始化窗口显示 down the purchase-in path, and leave the customer ID
            // empty so that sale prices fall back to the retail price, unless the caller changes
            // the fields before the form loads.
            _strType = en_操作类型.采购入库;
            _sCustomerID = "";
            _IS清空商品ID为空 = true;
        }

        #region   定义调用窗口成员
        public void Set_Dgv(ref DataGridView dgv)
        {
            // Only the grid reference is stored in _dgv_Main; this overload leaves _oCustomer
            // untouched.
            _dgv_Main = dgv;
        }
        public void Set_Dgv(ref DataGridView dgv, o_Customer oCustomer)
        {
            _dgv_Main = dgv;
            _oCustomer = oCustomer;
        }
        #endregion

        #region   获取权限和初始化窗口
        //批量添加商品窗口 - 开始时 - 获取权限
        private void FrmD_批量添加商品_Load(object sender, EventArgs e)
        {
            //获取使用者权限信息
            _IsHave_赠品销售权 =
            biz_Right.os_NowOperatorRights.HaveRight("F_Set19", "F_Right64");     //赠品销售权

            //窗口初始化
            tab_Main.FixedTabSize = new Size(1, 1);
            // This shrinks the form by the height of one text box.
            this.Height = this.Height - txt_单价_出库.Height;
            txt_数量_出库.Text = txt_数量_调库.Text = txt_数量_入库.Text = txt_数量_订单.Text = "";
            // This must run after the rights lookup, because it uses _IsHave_赠品销售权 to show or hide
            // the gift-sale radio buttons.
            do_初始化窗口显示();
        }

        //批量添加商品窗口 - 开始时 - 初始化窗口显示
        private void do_初始化窗口显示()
        {
            decimal Price = 0;
            string sGoods_ID = "";

            switch (_strType)
            {
                case en_操作类型.采购入库:
                case en_操作类型.采购退货:
                case en_操作类型.报溢:
                case en_操作类型.报损:
                    // Purchase-in gets no batch number here; the other three types copy it from
                    // the current stock lot, or clear it when there is none.
                    if (_strType != en_操作类型.采购入库)
                    {
                        if (_oNowLib != null)
                        {
                            txt_批号_入库.Text = _oNowLib.批号;  //批号
                        }
                        else
                        {
                            txt_批号_入库.Text = "";
                        }
                    }

                    if (_strType == en_操作类型.采购入库)
                    {
                        txt_进价_入库.Text = _oGoods.默认进价.ToString("f2");
                        // The discount factor is applied only when it is positive (no other
                        // purchase-discount mode exists); with 0.9 and a list price of 100.00
                        // the field shows 90.00.
                        if (dec_折扣 > 0)
                        {
                            txt_进价_入库.Text = (dec_折扣 * DataType.strToDecimal(txt_进价_入库.Text)).ToString("f2");
                        }
                    }
                    else if (_oNowLib != null)
                    {
                        // For returns, overflow and loss, the cost comes from the current lot;
                        // when _oNowLib is null the box keeps whatever it held.
                        txt_进价_入库.Text = _oNowLib.进价.ToString("f2");
                    }

                    if (_strType == en_操作类型.报损)
                    {
                        lb_进价_入库.Visible = false;
                        lb_批号_入库.Visible = false;
                        txt_批号_入库.Visible = false;
                        txt_进价_入库.Visible = false;
                    }

                    // Overflow hides the cost and batch fields only for users without the
                    // cost/profit-view right, while loss always hides them.
                    if (_strType == en_操作类型.报溢 && !_IsHave_进价利润查看权)
                    {
                        lb_进价_入库.Visible = false;
                        lb_批号_入库.Visible = false;
                        txt_批号_入库.Visible = false;
                        txt_进价_入库.Visible = false;
                    }

                    tabItem_采购入库.Visible = true;
                    txt_数量_入库.Validators.Clear();

                    // This runs after the discount step, so the discounted value is replaced by
                    // the undiscounted default price; with a default of 100 and a factor of 0.9,
                    // the 90.00 is overwritten and the box is locked.
                    if (_strType == en_操作类型.采购入库 && IniSetting.LoadGlobalSet("采购", "禁止修改采购价", "否") == "是")
                    {
                        txt_进价_入库.Text = _oGoods.默认进价.ToString();
                        txt_进价_入库.Enabled = false;
                    }
                    break;
                case en_操作类型.销售出库:
                case en_操作类型.销售退货:
                    tabItem_销售出库.Visible = true;
                    rb_赠品销售.Visible = rb_正常销售.Visible = _IsHave_赠品销售权;

                    sGoods_ID = (_oGoods != null) ? _oGoods.商品ID.ToString() : "";
                    // With a customer and a goods ID, only the history price is used and the
                    // retail price is never consulted; with no history, Price stays 0.
                    if (_sCustomerID != "" && sGoods_ID != "")
                    {
                        Price = Get_SpecialPrice(_sCustomerID, sGoods_ID);  //取客户的特批价
                    }
                    else if (_oGoods != null)
                    {
                        Price = _oGoods.零售价;
                    }
                    // The price goes through string, double and decimal, so trailing zeros are
                    // dropped: 12.50 ends up shown as 12.5.
                    txt_单价_出库.Text = Convert.ToDecimal(DataType.strToDouble((Price > 0) ? Price.ToString("f2") : "")).ToString();

                    if (!_IsHave_修改销售价权)
                    {
                        txt_单价_出库.ReadOnly = true;
                        txt_单价_出库.TabStop = false;
                    }
                    txt_数量_出库.Validators.Clear();
                    break;
                case en_操作类型.调库:
                case en_操作类型.加工模板:
                    tabItem_调库.Visible = true;
                    txt_数量_调库.Validators.Clear();
                    break;
                case en_操作类型.采购订单:
                case en_操作类型.销售订单:
                    if (_strType == en_操作类型.采购订单)
                    {
                        txt_价格_订单.Text = _oGoods.默认进价.ToString("f2");
                    }

                    if (_strType == en_操作类型.销售订单)
                    {
                        sGoods_ID = (_oGoods != null) ? _oGoods.商品ID.ToString() : "";
                        if (_sCustomerID != "" && sGoods_ID != "")
                        {
                            Price = Get_SpecialPrice(_sCustomerID, sGoods_ID);  //取客户的特批价
                        }
                        else if (_oGoods != null)
                        {
                            Price = _oGoods.零售价;
                        }

                        // Unlike the sale-out path, the value stays formatted to two places, and a
                        // zero price leaves both boxes empty.
                        txt_单价_出库.Text = (Price > 0) ? Price.ToString("f2") : "";
                        txt_价格_订单.Text = (Price > 0) ? Price.ToString("f2") : "";
                    }

                    tabItem_订单.Visible = true;
                    txt_数量_订单.Validators.Clear();
                    break;
            }
        }
        #endregion

        #region   验证内容是否正确
        /// <summary>
        /// 批量添加商品 - 窗口 - 验证内容是否正确
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        private bool checkValue_批量添加商品(en_操作类型 strType)
        {
            if (_oGoods == null)
            {
                MessageBox.Show("请先选择要操作的商品信息");
                return false;
            }

            string sTishi = "";

            // This branch tests the field _strType, while the sale and transfer branches below
            // test the strType argument.
            if (_strType == en_操作类型.采购入库 || _strType == en_操作类型.采购退货 ||
                _strType == en_操作类型.报溢 || _strType == en_操作类型.报损)
            {
                if (txt_进价_入库.Text.Trim().Equals(""))
                {
                    sTishi = sTishi + "采购价不可为空" + "\r\n";
                    // Each failed check moves focus, so the field of the last error found ends up
                    // focused.
                    txt_进价_入库.Focus();
                }

                if (txt_数量_入库.Text.Trim().Equals(""))
                {
                    sTishi = sTishi + "数量输入格式有误" + "\r\n";
                    txt_数量_入库.Focus();
                }
            }

            if (strType == en_操作类型.销售出库 || strType == en_操作类型.销售退货)
            {
                if (txt_单价_出库.Text.Trim().Equals("") && !rb_赠品销售.Checked)
                {
                    sTishi = sTishi + "单价输入格式有误" + "\r\n";
                    txt_单价_出库.Focus();
                }

                if (txt_数量_出库.Text.Trim().Equals(""))
                {
                    sTishi = sTishi + "数量输入格式有误" + "\r\n";
                    txt_数量_出库.Focus();
                }

                //判断本次销售价能否低于进价
                if (!_IsHave_低于进价销售权 && _oNowLib != null && !rb_赠品销售.Checked)
                {
                    if (DataType.strToDecimal(txt_单价_出库.Text) < _oNowLib.进价)
                    {
                        sTishi = sTishi + "你没有权限，不能低于商品的进价" + "\r\n";
                        txt_单价_出库.Focus();
                    }
                }

                //判断本次销售数量能否超过库存数量
                if (strType == en_操作类型.销售出库 && !global_Set.Allow产生负库存 &&
                    _oGoods.不计算库存 < 1 && _oNowLib != null)
                {
                    if (_oNowLib.数量 < DataType.strToDecimal(txt_数量_出库.Text))
                    {
                        string[] sType_Error = new string[6];
                        sType_Error[0] = sTishi;
                        sType_Error[1] = "";
                        sType_Error[2] = DataType.strToDecimal(txt_数量_出库.Text).ToString("f2");
                        sType_Error[3] = "";
                        sType_Error[4] = _oNowLib.数量.ToString("f2");
                        sType_Error[5] = "";
                        // This appends the requested quantity and the lot's stock quantity, both
                        // to two decimals, to the messages collected so far; asking for 5 against
                        // 3 in stock adds 5.00 and 3.00.
                        sTishi = string.Concat(sType_Error);
                        txt_数量_出库.Focus();
                    }
                }
            }

            if (strType == en_操作类型.加工模板 || strType == en_操作类型.调库)
            {
                if (txt_数量_调库.Text.Trim().Equals(""))
                {
                    sTishi = sTishi + "数量输入格式有误" + "\r\n";
                    txt_数量_调库.Focus();
                }
            }

            // All messages collected above are shown in one box, so the user sees every error at
            // once.
            if (!sTishi.Equals(""))
            {
                MessageBox.Show("批量添加货物异常" + sTishi);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 客户的特批价: the price the customer last bought the goods at (HistoryPrice); 0 when there is none.
        /// </summary>
        private static decimal Get_SpecialPrice(string customerID, string goodsID)
        {
            o_HistoryPrice o = biz_HistoryPrice.Query_oByID(goodsID, customerID);
            // A missing history record gives 0, which callers treat as "no price" through their
            // Price > 0 tests.
            return o == null ? 0 : o.购买价格;
        }
    }
}

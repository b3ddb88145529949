/*
 * Handles customer choice and item-code lookup for the point-of-sale form. ChooseCustomer opens
 * the picker dialog, stores the result in _oCustomer, and calls ShowCustomerInf to fill the
 * customer, discount, points and salesperson boxes; Set_默认业务员 picks the salesperson. When the
 * customer changes on a sale that already has rows, every row is recomputed and the totals
 * refreshed. The two return_ methods turn the text in txt_商品编码 into SQL. The scale version cuts
 * the barcode, total amount and unit price out of a weighing-scale label and stores the amount and
 * price in the _当前商品 fields.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;

namespace Stock
{
    public partial class Frm_LibPOS : FrmBaseFrame
    {
        /// <summary>
        /// 选择顾客
        /// </summary>
        private bool ChooseCustomer(bool IsReChooseCustomer)
        {
            // A missing customer counts as id 0, so a later change from none to a real customer is
            // seen as a switch.
            int oldCustomerId = _oCustomer == null ? 0 : _oCustomer.顾客ID;

            // With IsReChooseCustomer false and a customer already set, no dialog opens and the id
            // stays the same, so the call only refreshes the display and returns true further
            // down.
            if (IsReChooseCustomer || _oCustomer == null)
            {
                FrmD_ChooseCustomer frm = new FrmD_ChooseCustomer();
                // Cancelling, or closing without a pick, returns false and leaves _oCustomer and
                // the grid as they were.
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return false;
                if (frm.oCustomer == null)
                    return false;
                _oCustomer = frm.oCustomer;
            }

            // A changed id passes true, so a new customer with no default salesperson keeps the
            // salesperson already chosen instead of resetting it.
            if (oldCustomerId != _oCustomer.顾客ID)
                ShowCustomerInf(true);
            else
                ShowCustomerInf();

            // Any non-empty status text skips the recompute and returns true at once.
            if (this.lb_状态.Text != "")
                return true;

            if (_oCustomer.顾客ID == oldCustomerId)
                return true;

            if (dgv_Main.RowCount == 0)
                return true;

            // Every answer returns true; only OK goes on to reprice the rows, so Cancel keeps the
            // new customer with the old row prices.
            if (MessageBox.Show(
                    "此交易没有选择顾客信息。\n此情况下默认顾客折扣为0。积分不做积累。\n\n确定要继续操作么?"
                    , "询问"
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Asterisk) != DialogResult.OK)
                return true;

            // Each row is repriced before the totals are refreshed, so the totals use the new
            // customer's prices.
            for (int i = 0; i < dgv_Main.RowCount; i++)
                ReCompute(i);

            set_刷新合计();

            return true;
        }

        /// <summary>
        /// 显示顾客信息
        /// </summary>
        /// <param name="is切换顾客">是否切换顾客</param>
        /// <returns>返回:是否选择顾客</returns>
        private bool ShowCustomerInf(bool is切换顾客 = false)
        {
            // With no customer, all four boxes are cleared and false tells the caller nothing was
            // shown.
            if (_oCustomer == null)
            {
                txt_顾客.Text = "";
                txt_折扣.Text = "";
                txt_积分.Text = "";
                cb_业务员.Text = "";
                return false;
            }

            //默认业务员
            if (!is切换顾客 || _oCustomer.默认业务员ID != 0)
                Set_默认业务员(_oCustomer);

            //计算折扣
            Parameters.o_CustomerType oct = Parameters.biz_CustomerType.Query_oByID(_oCustomer.顾客类型ID.ToString());

            // When no customer type is found, the discount box keeps its earlier text.
            txt_顾客.Text = _oCustomer.顾客名称;

            // The stored rate is a fraction shown as a percentage, e.g. 0.95 becomes "95". The
            // "#.##" format prints an empty string for zero, so a zero discount or zero points
            // leaves the box blank.
            if (oct != null)
                txt_折扣.Text = ((decimal)((oct.折扣) * 100)).ToString("#.##");

            //计算积分
            txt_积分.Text = _oCustomer.积分.ToString("#.##");

            return true;
        }

        /// <summary>
        /// 设置默认业务员
        /// </summary>
        public void Set_默认业务员(o_Customer customer)
        {
            if (customer != null)
            {
                // Order of precedence: the customer's own default salesperson, then the machine
                // default, else the box is blanked. Both branches below apply the same
                // machine-default rule.
                if ((customer.默认业务员ID > 0))
                {
                    this.cb_业务员.SelectedValue = customer.默认业务员ID;
                    return;
                }
                if (global_Set.int_本机默认业务员ID != 0)
                {
                    this.cb_业务员.SelectedValue = global_Set.int_本机默认业务员ID;
                    return;
                }
                else
                    this.cb_业务员.Text = "";
            }
            else
            {
                if (global_Set.int_本机默认业务员ID != 0)
                {
                    this.cb_业务员.SelectedValue = global_Set.int_本机默认业务员ID;
                    return;
                }
                else
                    this.cb_业务员.Text = "";
            }

        }

        /// <summary>
        /// 返回非电子称条件
        /// </summary>
        private string return_非电子称条件()
        {
            string Sql = "";
            string Where = "";

            // Single quotes are doubled so the code can sit inside a SQL string literal. The
            // result is only a fragment: the code text, then " and in_Storehouse=<id> ".
            Sql += this.txt_商品编码.Text.Trim().Replace("'", "''");

            if (cb_仓库.SelectedValue != null)
                Where = "in_Storehouse=" + cb_仓库.SelectedValue.ToString();
            else
            {
                // Unlike the scale version, a missing warehouse is reported here with a message
                // box and an empty return.
                MessageBox.Show(global_SetInfo.MSG_请选择仓库);
                return "";
            }

            Where = " and " + Where;
            Sql += Where + " ";

            return Sql;
        }

        /// <summary>
        /// 返回电子称条件
        /// </summary>
        private string return_电子称条件(ref string err)
        {
            string Sql;
            string inSQLMod;//仓库
            string strBarcode;//条码
            string strTotalMoney;//金额
            string strUnitPrice;//单价
            decimal TotalMoney;
            decimal Price;

            int BarcodeStart;//起点条码
            int BarcodeEnd;//终点条码
            int UnitPriceStarting;//单价
            int UnitPriceEnd;//单价
            int UnitPricePoint;
            int PriceStarting;//金额
            int PriceEnd;//金额
            int PricePoint;

            string[] QueryArray;//查询条件

            int numberCount; //计数器

            string xCountStr;//循环条件

            err = "";

            // When the scale is disabled, both the result and err are empty, so the caller can
            // fall back to ordinary lookup.
            if (!Frame.global_Set.is_启用电子秤)
                return "";

            string[] tempStr_Dzck;

            #region 电子秤查询条件检查

            // The three settings are each "start,end". Joining them lets the loop find the largest
            // position, which is the shortest code that can be a scale label.
            tempStr_Dzck = new string[5] 
            { 
                Frame.global_Set.str_电子秤_商品条码, 
                ",", 
                Frame.global_Set.str_电子秤_金额, 
                ",", 
                Frame.global_Set.str_电子秤_单价 
            };

            xCountStr = string.Concat(tempStr_Dzck);

            numberCount = 0;
            QueryArray = xCountStr.Split(',');
            for (int i = 0; i < QueryArray.Length; i++)
            {
                if (QueryArray[i] == "")
                    continue;
                if (numberCount < Convert.ToInt32(QueryArray[i]))
                    numberCount = Convert.ToInt32(QueryArray[i]);
            }

            // A shorter code is not a scale label. It returns empty with no error, not a failure.
            if (this.txt_商品编码.Text.Trim().Length < numberCount)
                return "";

            char[] defaultSeparator = new char[1]{','};
           
            // Each setting must split into exactly two parts, or err is set.
            if (Frame.global_Set.str_电子秤_商品条码.Split(defaultSeparator).Length != 2)
            {
                err = global_SetInfo.MSG_电子称商品电子称条件;
                return "";
            }
            else if (Frame.global_Set.str_电子秤_金额.Split(defaultSeparator).Length != 2)
            {
                err = global_SetInfo.MSG_电子称商品电子称条件;
                return "";
            }
            else
            {
                if (Frame.global_Set.str_电子秤_单价.Split(defaultSeparator).Length != 2)
                {
                    err = global_SetInfo.MSG_电子称商品电子称条件;
                    return "";
                }
            }

            #endregion 

            TotalMoney = 0;
            Price = 0;

            //条码
            BarcodeStart = Convert.ToInt32(Frame.global_Set.str_电子秤_商品条码.Split(',')[0]) - 1;
            BarcodeEnd = Convert.ToInt32(Frame.global_Set.str_电子秤_商品条码.Split(',')[1]);

            // Rejects a code too short for the field and an empty or reversed range before
            // Substring can throw.
            if (this.txt_商品编码.Text.Length < BarcodeEnd || BarcodeEnd - BarcodeStart <= 0)
            {
                err = global_SetInfo.MSG_电子称商品电子称条件;
                return "";
            }

            strBarcode = this.txt_商品编码.Text.Substring(BarcodeStart, BarcodeEnd - BarcodeStart);

            //金额
            PriceStarting = Convert.ToInt32(Frame.global_Set.str_电子秤_金额.Split(',')[0]) - 1;
            PriceEnd = Convert.ToInt32(Frame.global_Set.str_电子秤_金额.Split(',')[1]);
            PricePoint = Convert.ToInt32(Frame.global_Set.str_电子秤_金额_小数位);

            if (this.txt_商品编码.Text.Length < PriceEnd || PriceEnd - PriceStarting <= 0)
            {
                err = global_SetInfo.MSG_电子称商品电子称条件;
                return "";
            }

            strTotalMoney = this.txt_商品编码.Text.Substring(PriceStarting, PriceEnd - PriceStarting);

            // With no dot in the field, the last PricePoint digits become decimals. Field "8,12"
            // holding "01250" with 2 decimals gives "012" + "." + "50", i.e. 12.50.
            if (!strTotalMoney.Contains(".") && PricePoint != 0)
            {
                strTotalMoney = this.txt_商品编码.Text.Substring(PriceStarting, PriceEnd - PriceStarting - PricePoint)
                    + "." + this.txt_商品编码.Text.Substring(PriceEnd - PricePoint, PricePoint);
            }

            TotalMoney = Convert.ToDecimal(strTotalMoney);

            //单价
            if (Frame.global_Set.str_电子秤_单价 != "")
            {
                UnitPriceStarting = Convert.ToInt32(Frame.global_Set.str_电子秤_单价.Split(',')[0]) - 1;
                UnitPriceEnd = Convert.ToInt32(Frame.global_Set.str_电子秤_单价.Split(',')[1]);

                UnitPricePoint = Convert.ToInt32(Frame.global_Set.str_电子秤_单价_小数位);

                if (this.txt_商品编码.Text.Length < UnitPriceEnd || UnitPriceEnd - UnitPriceStarting <= 0)
                {
                    err = global_SetInfo.MSG_电子称商品电子称条件;
                    return "";
                }

                strUnitPrice = this.txt_商品编码.Text.Substring(UnitPriceStarting, UnitPriceEnd - UnitPriceStarting);

                if (!strUnitPrice.Contains(".") && UnitPricePoint != 0)
                {
                    strUnitPrice = this.txt_商品编码.Text.Substring(UnitPriceStarting, UnitPriceEnd - UnitPriceStarting - UnitPricePoint)
                        + "." + this.txt_商品编码.Text.Substring(UnitPriceEnd - UnitPricePoint, UnitPricePoint);
                }

                Price = Convert.ToDecimal(strUnitPrice);
            }

            Sql = "select * from vw_goods ";
            Sql += "where cName='" + strBarcode.Trim().Replace("'", "''") + "'";

            // Here a missing warehouse is returned through err rather than a message box, after
            // all parsing has already passed.
            if (cb_仓库.SelectedValue == null)
            {
                err = global_SetInfo.MSG_请选择仓库;
                return "";
            }

            inSQLMod = "in_Storehouse=" + cb_仓库.SelectedValue.ToString();
            if (inSQLMod != "")
                inSQLMod = " and " + inSQLMod;

            Sql += inSQLMod + " ";

            // These three fields are set only on a successful parse, so a failed or non-scale code
            // leaves the previous item's values in place.
            _is_电子秤商品_当前商品 = true;
            _deci_电子称总金额_当前商品 = TotalMoney;
            _deci_电子称单价_当前商品 = Price;

            return Sql;
        }
    }
}

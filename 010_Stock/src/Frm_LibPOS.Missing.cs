/*
 * Supplies the POS window with small static helpers. Some map the names its code uses to grid
 * columns, some parse loose text and objects to numbers (anything unparsable becomes 0), and some
 * wrap data-layer calls for slip lines, prices, discounts and stock. Instance methods find a line
 * to merge into, list lines sold below cost, print receipts, open the cash drawer and handle the
 * toolbar buttons. The reprint, reverse-audit and recall buttons all pick a slip through
 * FrmD_ChoosePiaoOut; reverse-audit and recall then reload that slip by ID and show it with
 * showDgv. An extension on db_Zhang_In reports the trial as overdue whenever the licence check
 * fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Members of the POS window that its pieces and designer part call and no piece or part defines (written from
    // their callers). Column names point at the designer's columns of dgv_Main.
    public partial class Frm_LibPOS
    {
        /// <summary>
        /// Maps the names the POS code uses to designer column names; 折扣 and 库存ID both point at the
        /// 空白 column, and 实际重量 reads the 成本金额 column.
        /// </summary>
        private static class sDgvColName
        {
            public const string 商品ID = "商品ID", 商品名称 = "品名", 单位 = "单位", 数量 = "数量", 商品单价 = "单价", 商品总价 = "金额", 折扣 = "空白",
                不计库存 = "不计算库存", 库存ID = "空白", 批次号 = "批号", 实际重量 = "成本金额", 赠品 = "赠品标志";
        }

        /// <summary>
        /// Same kind of map for the shared constant names; Str_Retail_s_NeedPaySum and
        /// Str_Retail_s_RealPaySum both resolve to the 金额 column, and Str_DecimalFormat is a format
        /// string, not a column.
        /// </summary>
        private static class AppConstVar
        {
            public const string Str_COUNT = "数量", Str_COUNT_赠品 = "赠品标志", Str_DecimalFormat = "0.00", Str_DetailId = "销售帐ID", Str_DisCount = "空白",
                Str_GoodsId = "商品ID", Str_GoodsName = "品名", Str_GoodsPrice = "进价", Str_RetailPrice = "零售价", Str_Retail_s_NeedPaySum = "金额",
                Str_Retail_s_RealPaySum = "金额", Str_SALEPRICE = "单价", Str_Spec = "规格", Str_Unit = "单位";
        }

        /// <summary>Texts the POS window shows.</summary>
        private static class GlobalVar
        {
            public const string Str_分隔符 = " ", Str_历史销售均价 = "历史销售均价", Str_图书库存系统_销售限价 = "销售限价", Str_提示 = "提示",
                Str_没有权限进行售价修改 = "没有权限进行售价修改", Str_没有权限进行赠品的设置 = "没有权限进行赠品的设置", Str_确定取消订单 = "确定取消订单？",
                Str_警告__ = "警告", Str_订单取消 = "订单取消", Str_输入的药品编码不存在 = "输入的商品编码不存在：";
        }

        private static class global_SetInfo
        {
            public const string MSG_请选择仓库 = "请选择仓库", MSG_电子称商品电子称条件 = "电子秤条码不符合设置的条件";
        }

        private static class Global
        {
            /// <summary>
            /// Parses with decimal.TryParse under the current culture and returns 0 on any failure,
            /// so "abc", "" and null all give 0; every numeric helper below goes through it.
            /// </summary>
            public static decimal StrToDecimal(string s) { decimal d; return decimal.TryParse(s, out d) ? d : 0; }
            public static decimal Resj2(decimal d, int digits) { return Math.Round(d, digits); }
        }

        private static class Param
        {
            /// <summary>
            /// The cast truncates toward zero: "3.9" gives 3 and "-2.7" gives -2; a value beyond
            /// the int range throws OverflowException.
            /// </summary>
            public static int Param_Int32(string s) { return (int)Global.StrToDecimal(s); }
            public static decimal Param_Deci(string s) { return Global.StrToDecimal(s); }
        }

        private static class Class_Convert
        {
            /// <summary>
            /// Parses the object's ToString(), so a cell holding 12.0 gives 12, and null or DBNull
            /// (whose text is empty) gives 0.
            /// </summary>
            public static int ObjTointNumber(object o) { return o == null ? 0 : (int)Global.StrToDecimal(o.ToString()); }
            public static decimal ObjTodecimalNumber(object o) { return o == null ? 0 : Global.StrToDecimal(o.ToString()); }
        }

        private static class Class_Sum
        {
            /// <summary>
            /// The format argument plays no part; the sum comes straight from
            /// Frame.CommFun.GetSumFrom_Dgv over the named column.
            /// </summary>
            public static decimal Sum(DataGridView dgv, string col, string format) { return Frame.CommFun.GetSumFrom_Dgv(dgv, col); }
        }

        private static class CommonClass
        {
            public static class Class_Other
            {
                public static decimal CheckNull_Num(decimal d, int digits) { return Math.Round(d, digits); }
            }
        }

        private static class Navi_POS
        {
            /// <summary>
            /// Fourteen digits, year through second, read from the local clock on each access, so
            /// two reads within one second are equal.
            /// </summary>
            public static string _dttm { get { return DateTime.Now.ToString("yyyyMMddHHmmss"); } }
        }

        /// <summary>The slip lines and the slip in the database.</summary>
        private static class PosDB
        {
            public static object SelectDetail(string 销售帐ID)
            {
                DataSet ds = new db_Zhang_Out().SelectByID(销售帐ID);
                // Returns the DataSet only when its first table has at least one row; callers test
                // for null rather than for an empty set.
                return ds == null || ds.Tables[0].Rows.Count == 0 ? null : ds;
            }

            public static bool DeleteDetail(string 销售帐ID) { return new db_Zhang_Out().Delete(销售帐ID); }

            /// <summary>Drops an unaudited slip with its lines; "" = done.</summary>
            public static string CanndelBillAll(string 销售票ID)
            {
                o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID);
                // A slip that can no longer be found counts as already dropped and gives "";
                // otherwise the message comes from Delete_PiaoZhang_销售出库.
                return o == null ? "" : Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(销售票ID);
            }

            public static decimal GetCustomerGoodsPrice(string 顾客ID, string 商品ID) { return Parameters.ShangPin.售价.Compute_销售价格(顾客ID, 商品ID); }
        }

        private static class CustomerInf
        {
            /// <summary>
            /// The name is not used; every call returns the default customer.
            /// </summary>
            public static o_Customer SelCustomerInf(string name) { return biz_Customer.GetDefaultCustomer(); }
        }

        private static class GoodsInf
        {
            public static o_Goods SelGoodsDetailInf(string 商品ID) { return biz_Goods.Query_oByID(商品ID); }

            /// <summary>The discount of a customer type (1 = none).</summary>
            public static decimal SelCusLevelGoodsDiscount(string 顾客类型ID, string w)
            {
                o_CustomerType t = biz_CustomerType.Query_oByID(顾客类型ID);
                // A missing type or a stored discount of 0 both mean no discount, so the
                // multiplier is 1.
                return t == null || t.折扣 == 0 ? 1 : t.折扣;
            }
        }

        /// <summary>The price of a goods for a customer type: its retail price times the type's discount.</summary>
        private static class FrmExchangeRateSettingController
        {
            public static decimal GetActualExchangeRate(string 顾客类型ID, string 商品ID)
            {
                o_Goods g = biz_Goods.Query_oByID(商品ID);
                // Example: 零售价 12.50 with a type discount of 0.8 gives 10.00; a missing goods
                // gives 0, and a missing type keeps the full retail price.
                return g == null ? 0 : Math.Round(g.零售价 * GoodsInf.SelCusLevelGoodsDiscount(顾客类型ID, ""), 2);
            }
        }

        /// <summary>"" when the warehouse holds the quantity, else the shortage.</summary>
        private static class DoInfo
        {
            public static string Check_GoodsQuantityInfo_Return_exString(string 商品ID, string 仓库ID, string 单位, string 库存ID, string 批号, string 数量)
            {
                // Sums the stock of the goods in that warehouse only; unit, stock ID and batch do
                // not narrow it. Both IDs pass through the decimal-to-int parse, so a non-numeric
                // ID becomes 0 in the condition.
                decimal 库存 = biz_NowLib.QueryShuLiang_ByCond(" and NowLib.商品ID = " + (int)Global.StrToDecimal(商品ID) + " and NowLib.仓库ID = " + (int)Global.StrToDecimal(仓库ID));
                // Example: 数量 "5" against 3 in stock with 单位 "箱" gives "库存不足：现有3箱"; a quantity
                // equal to the stock passes.
                return Global.StrToDecimal(数量) > 库存 ? "库存不足：现有" + 库存.ToString("0.##") + 单位 : "";
            }
        }

        /// <summary>
        /// Scales only for a positive factor other than 1; 1.25 enlarges every control by a quarter
        /// in both directions.
        /// </summary>
        private void set_界面放大(float 倍数) { if (倍数 > 0 && 倍数 != 1) this.Scale(new System.Drawing.SizeF(倍数, 倍数)); }

        /// <summary>The line already holding this goods at this price (its quantity grows), or -1.</summary>
        private int Get_已有行序号(DataGridView dgv, int 商品ID, int 库存ID, int 上次序号, decimal 售价, string 备注)
        {
            // Matches on goods ID and unit price among non-gift lines and returns the first such
            // row; stock ID, last index and note take no part.
            foreach (DataGridViewRow r in dgv.Rows)
                if (!r.IsNewRow && Class_Convert.ObjTointNumber(r.Cells["商品ID"].Value) == 商品ID && Class_Convert.ObjTodecimalNumber(r.Cells["单价"].Value) == 售价
                    && Class_Convert.ObjTointNumber(r.Cells["赠品标志"].Value) == 0)
                    return r.Index;
            return -1;
        }

        /// <summary>
        /// The sign itself is returned as the weight.
        /// </summary>
        private decimal Get_加权(int 符号) { return 符号; }

        private bool 是否可以低于进价销售() { return _IsHave_低于进价销售权; }

        /// <summary>The line's goods' 是否特价商品 (the sales grid has no special-price column of its own).</summary>
        private static int 是否特价(DataGridViewRow r)
        {
            // Loads the goods from the database on each call, so asking for every row costs one
            // query per row.
            o_Goods g = biz_Goods.Query_oByID(Convert.ToString(r.Cells["商品ID"].Value));
            return g == null ? 0 : g.是否特价商品;
        }

        /// <summary>Lines sold below their purchase price, for the whole-slip notice.</summary>
        private DataTable get_整单提示()
        {
            // Columns are untyped text; a row joins when its 单价 parses below its 进价, unparsable
            // values counting as 0.
            DataTable t = new DataTable();
            t.Columns.Add("品名");
            t.Columns.Add("单价");
            t.Columns.Add("进价");
            foreach (DataGridViewRow r in dgv_Main.Rows)
                if (!r.IsNewRow && Class_Convert.ObjTodecimalNumber(r.Cells["单价"].Value) < Class_Convert.ObjTodecimalNumber(r.Cells["进价"].Value))
                    t.Rows.Add(r.Cells["品名"].Value, r.Cells["单价"].Value, r.Cells["进价"].Value);
            return t;
        }

        /// <summary>Prints the receipt through the report window (template Report\POS小票.grf); preview when asked.</summary>
        private void Print(string 销售票ID, bool is预览)
        {
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase("POS小票", "", Common.printType.其他);
            // The ID is parsed to int before it enters the condition; a null DataSet leaves the
            // report without data, but the print or preview call still runs.
            DataSet ds = new db_Piao_Out().Select_重复打印(" and Piao_Out.ID=" + (int)Global.StrToDecimal(销售票ID));
            if (ds != null) frm.fill_From_DataTable(ds.Tables[0]);
            if (is预览) frm.PrintPreview(); else frm.Print();
        }

        /// <summary>Opens the cash drawer on the receipt printer's port (ESC p): a machine without the device only logs it.</summary>
        internal static void 打开钱箱()
        {
            try
            {
                Frame.LPTControl lpt = new Frame.LPTControl();
                // An empty port setting falls back to LPT1; when Open returns false nothing is
                // written and nothing is logged.
                if (lpt.Open(string.IsNullOrEmpty(Frame.global_Set.sMoneyBoxPort) ? "LPT1" : Frame.global_Set.sMoneyBoxPort))
                {
                    lpt.Write(new byte[] { 27, 112, 0, 60, 255 });
                    lpt.Close();
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, so the sale goes on without the drawer.
                Frame.SaveLog.Write_App("钱箱: " + e.Message);
            }
        }

        // Handlers the designer part wires.
        private void btn_钱箱_Click(object sender, EventArgs e) { 打开钱箱(); }
        private void btn_退出_Click(object sender, EventArgs e) { this.Close(); }
        private void btn_查询_Click(object sender, EventArgs e) { txt_商品编码.Focus(); }
        private void btn_POS设置_Click(object sender, EventArgs e) { new FrmD_SetPos().ShowDialog(); }
        /// <summary>
        /// Each click toggles the mode label between 退货 and empty.
        /// </summary>
        private void btn_切换_Click(object sender, EventArgs e) { lb_状态.Text = lb_状态.Text == "退货" ? "" : "退货"; }
        private void chk_显示提示_CheckedChanged(object sender, EventArgs e) { }
        private void txt_商品编码_TextChanged(object sender, EventArgs e) { }
        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e) { }
        private void dgv_Main_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) { }

        private void btn_重打_Click(object sender, EventArgs e)
        {
            // The permission flag is checked before the chooser opens; reprints go straight to the
            // printer without preview.
            if (!_IsHave_重复打印) { MessageBox.Show("没有重复打印的权限"); return; }
            FrmD_ChoosePiaoOut f = new FrmD_ChoosePiaoOut(true);
            if (f.ShowDialog() == DialogResult.OK && f._strPiaoID != null) Print(f._strPiaoID, false);
        }

        /// <summary>Takes an audited POS slip back to unaudited (stock returns) and opens it for changing.</summary>
        private void btn_反审核_Click(object sender, EventArgs e)
        {
            if (!_IsHave_反审核权) { MessageBox.Show("没有反审核的权限"); return; }
            FrmD_ChoosePiaoOut f = new FrmD_ChoosePiaoOut(true);
            if (f.ShowDialog() != DialogResult.OK || f._strPiaoID == null) return;
            // The reverse audit must succeed before the slip is loaded again; any message stops
            // here with a Hand icon.
            string msg = Parameters.XiaoShou.销售出库.Auditing_Trans_销售反审核(f._strPiaoID);
            if (msg != "") { MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            o_Piao_Out o = biz_Piao_Out.Query_oByID(f._strPiaoID);
            if (o != null) showDgv(o);
        }

        /// <summary>Opens a held (unaudited) slip again.</summary>
        private void btn_调单_Click(object sender, EventArgs e)
        {
            FrmD_ChoosePiaoOut f = new FrmD_ChoosePiaoOut(false);
            // The state filter is set before ShowDialog so the chooser is given 销售收款 as the slip
            // state.
            f._strPiaoState = "销售收款";
            if (f.ShowDialog() != DialogResult.OK || f._strPiaoID == null) return;
            o_Piao_Out o = biz_Piao_Out.Query_oByID(f._strPiaoID);
            if (o != null) showDgv(o);
        }

        private void btn_业务员_Click(object sender, EventArgs e)
        {
            Common.FrmD_ChooseEmployee f = new Common.FrmD_ChooseEmployee();
            f.str_标题 = "请选择业务员";
            f.str_员工类型 = "业务员";
            // Only the chosen employee's name is kept, written into the combo's text.
            if (f.ShowDialog() == DialogResult.OK && f.chooseEmployee != null) cb_业务员.Text = f.chooseEmployee.姓名;
        }

        private void Frm_POS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the busy marker for POS sales whenever the window starts closing.
            Parameters.My_System.忙状态控制.CancelBusy_票(Parameters.My_System.BusyState_功能.POS销售);
        }
    }

    /// <summary>The trial check the POS window makes when the licence check failed (it ties to Common's licence check).</summary>
    internal static class db_Zhang_In_Overdue
    {
        /// <summary>
        /// Neither the db instance nor the time takes part; the result is the negation of
        /// dai_ma_right.
        /// </summary>
        public static bool IsOverdue(this db_Zhang_In db, DateTime now) { return !Common.testSomething.dai_ma_right(); }
    }
}

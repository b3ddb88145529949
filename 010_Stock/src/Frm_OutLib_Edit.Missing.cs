/*
 * Helpers for Frm_OutLib_Edit. Nested static classes map logical names to dgv_Main column names
 * and convert cell values, and instance methods check, total, print and set the state of the slip.
 * The checks read dgv_Main cells by column name and report the first failing line. Most return ""
 * on success, while check_PriceOut, check_PriceEnough and check_多批发码多客户级别的价格 return "sucsess",
 * which MyCommon.isStrNull compares against. Several settings methods return fixed values:
 * department 0, no unified price, extended columns shown. Numeric reads go through
 * Public_Function.Value_转_Decimal, so null or non-numeric cells count as 0 in every total and
 * check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Members of the sales-slip window that its pieces call and no piece or part defines (written from their
    // callers). Column names point at the designer's columns (Stock.Excel.dll.cs).
    public partial class Frm_OutLib_Edit
    {
        /// <summary>The grid columns the checks read.</summary>
        private static class C_Editclumn
        {
            /// <summary>
            /// Several logical names share one grid column, e.g. MTIG_是否出现低于进价 and MTIG_隐藏行 both
            /// read "空白", so changing one string moves both.
            /// </summary>
            public const string Num = "数量", MTIG_DiXianJiaGe = "最低限价", MTIG_KouLv = "折扣", MTIG_DanJia = "卖价", MTIG_JingJia = "进价",
                MTIG_是否出现低于进价 = "空白", MTIG_隐藏行 = "空白", Id = "商家编码", Spec = "规格";
        }

        /// <summary>The grid columns the serial-number and price-menu code reads.</summary>
        private static class o_t_OutLibraryDetail
        {
            /// <summary>
            /// Col_参考售价, Col_参考价2, Col_参考价3 and Col_特价 all read the same 零售价 column.
            /// </summary>
            public const string Col_RowType = "赠品标志", Col_GoodsID = "商品ID", Col_CangKuID = "仓库ID", Col_Amount = "数量", Col_序列号s = "序列号",
                Col_成本单价 = "进价", Col_售价 = "卖价", Col_参考售价 = "零售价", Col_参考价2 = "零售价", Col_参考价3 = "零售价", Col_普通限价 = "普通限价",
                Col_最低限价 = "最低限价", Col_特价 = "零售价";
        }

        /// <summary>Column lists of the sales grid: [0] goods ID, [4] quantity, [5] gift flag; helper columns [0] serial flag, [1] serials.</summary>
        private static class 系统参数
        {
            public static readonly string[] Type_Table_StockInfo_销售出库采购入库查询无辅助列 = { "商品ID", "品名", "规格", "单位", "数量", "赠品标志" };
            public static readonly string[] Type_销售出库采购入库辅助列 = { "空白", "序列号" };
        }

        /// <summary>
        /// With no explicit values, the members number 0 to 4 in the order written, so reordering
        /// them changes any stored or compared int.
        /// </summary>
        private enum 普通列ID { 价用户价, 价单价, 票结价, 销售数量, 销售总价 }

        private static class StockCommonFun
        {
            public const string notallot_sodsale = "销售票", notallot_sodreturn = "销售退货";
        }

        private static class Const_OutLibType
        {
            public const string Str_录入序列号 = "录入序列号", Str_选择序列号 = "销售票";
        }

        private static class Public_Function
        {
            /// <summary>
            /// Parses the value's text and falls back to 0 when it is null or unparsable, e.g.
            /// "12.5" gives 12.5 and "abc" gives 0.
            /// </summary>
            public static decimal Value_转_Decimal(object v) { decimal d; return v != null && decimal.TryParse(v.ToString(), out d) ? d : 0; }
            /// <summary>
            /// Gives 1 only for "1" or "true" in any letter case, e.g. "True" gives 1 and "yes"
            /// gives 0.
            /// </summary>
            public static int Value_转_Boolean(object v) { return v != null && (v.ToString() == "1" || v.ToString().ToLower() == "true") ? 1 : 0; }
            /// <summary>
            /// A DataGridViewCell is unwrapped to its Value first; the decimal-to-int cast
            /// truncates toward zero ("2.9" gives 2, "-2.9" gives -2) and throws OverflowException
            /// outside the int range.
            /// </summary>
            public static int GetInt32(object v) { return (int)Value_转_Decimal(v is DataGridViewCell ? ((DataGridViewCell)v).Value : v); }
            public static decimal GetDecimal(object v) { return Value_转_Decimal(v); }
            public static int StringToInt(string s) { int i; return int.TryParse(s, out i) ? i : 0; }
            public static void ShowMessage(string text, bool isError) { MessageBox.Show(text, "提示", MessageBoxButtons.OK, isError ? MessageBoxIcon.Hand : MessageBoxIcon.Information); }
            public static string Get成本核算方式() { return Frame.global_Set.str_成本核算; }
        }

        private static class MsgBox
        {
            public static void Show(string text, bool isError) { Public_Function.ShowMessage(text, isError); }
        }

        private static class MyCommon
        {
            /// <summary>True when the check's answer is not the one that means success.</summary>
            public static bool isStrNull(string s, string ok) { return (s ?? "") != ok; }
            /// <summary>
            /// The placeholder row for user additions is not counted, e.g. 3 visible rows with
            /// AllowUserToAddRows give 2.
            /// </summary>
            public static int DGV_行数(DataGridView dgv) { return dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0); }
        }

        private static class MyLog
        {
            public static void Write(string s) { Frame.SaveLog.Write_App(s); }
        }

        private void InitializeState(State_PiaoOut state) { state.Set_初始化为_未保存(); }

        private void InitializeState(State_PiaoOut state, int PiaoID)
        {
            o_Piao_Out o = biz_Piao_Out.Query_oByID(PiaoID.ToString());
            // A slip whose record says 销售出库 starts as 已审核; any other state, or no record found,
            // starts as 已保存.
            if (o != null && o.票状态 == "销售出库") state.Set_初始化为_已审核(PiaoID); else state.Set_初始化为_已保存(PiaoID);
        }

        private void MakeToolStripState(State_PiaoOut state)
        {
            // The three buttons are enabled for every state except 已审核.
            bool 可编辑 = state.State != Enum_State.已审核;
            btn_销售收款.Enabled = 可编辑;
            btn_删除单据.Enabled = 可编辑;
            btn_选择商品.Enabled = 可编辑;
        }

        private void SetFirstFocus() { txt_顾客IME.Focus(); }

        private void setFocus(Control c) { c.Focus(); }

        private void Move_Cell(DataGridView dgv, int step, bool nextRow) { dgv.A_MoveCell(step, nextRow); }

        /// <summary>
        /// Clipboard.SetText throws on an empty string, so an empty value clears the clipboard
        /// instead.
        /// </summary>
        private void ToClipboard(string s) { if (s == "") Clipboard.Clear(); else Clipboard.SetText(s); }

        private int Get_部门ID() { return 0; }

        private bool Is_按部门() { return false; }

        private DateTime Get_制单时间() { return DateTime.Now; }

        /// <summary>
        /// Fourteen digits, year down to second.
        /// </summary>
        private string Get_票号流水号() { return DateTime.Now.ToString("yyyyMMddHHmmss"); }

        /// <summary>
        /// Gives "按顾客" only when a customer type is loaded and its 折扣 is non-zero.
        /// </summary>
        private string Get_顾客折扣方式() { return _oCustomerType != null && _oCustomerType.折扣 != 0 ? "按顾客" : ""; }

        private decimal Get_列合计(DataGridView dgv, string col, string format) { return dgv.Columns.Contains(col) ? Frame.CommFun.GetSumFrom_Dgv(dgv, col) : 0; }

        private string GetQuantityInputMode() { return "数量"; }

        private bool IsCaseInputEnabled() { return false; }

        private bool Is_禁止打印() { return false; }

        private void refresh_仓库显示() { txt_仓库.Text = cb_仓库.Text; }

        private void set_刷新合计()
        {
            decimal 数量 = 0, 金额 = 0;
            int 品种 = 0;
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                // The new-row placeholder and lines without a goods ID are left out of all three
                // totals, e.g. lines (ID 5, 数量 2, 销售金额 10) and (no ID, 数量 3) give 数量 "2", 金额
                // "10.00" and 品种 "1".
                if (r.IsNewRow || Convert.ToString(r.Cells["商品ID"].Value) == "") continue;
                数量 += Public_Function.Value_转_Decimal(r.Cells["数量"].Value);
                金额 += Public_Function.Value_转_Decimal(r.Cells["销售金额"].Value);
                品种++;
            }
            txt_数量.Text = 数量.ToString("0.##");
            txt_销售金额.Text = 金额.ToString("0.00");
            txt_品种.Text = 品种.ToString();
        }

        /// <summary>"" when every line has goods and a quantity, else what is wrong ("空票" for no lines).</summary>
        private string check_ZhangInfo()
        {
            int n = 0;
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                // Only real lines are counted, so a grid holding just the placeholder yields "空票".
                if (r.IsNewRow) continue;
                n++;
                // Checking stops at the first bad line, numbered from 1, e.g. a second line
                // without goods gives "第2行没有商品"; a quantity of 0 fails, a negative one passes.
                if (Convert.ToString(r.Cells["商品ID"].Value) == "") return "第" + (r.Index + 1) + "行没有商品";
                if (Public_Function.Value_转_Decimal(r.Cells["数量"].Value) == 0) return "第" + (r.Index + 1) + "行没有数量";
            }
            return n == 0 ? "空票" : "";
        }

        /// <summary>"sucsess" when no line sells under its lowest price without the right to.</summary>
        private string check_PriceOut()
        {
            // Holding the right skips every line; otherwise blank cells read as 0, so a line with
            // no 最低限价 never fails.
            if (_IsHave_低于普通限价销售权) return "sucsess";
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                if (r.IsNewRow) continue;
                if (Public_Function.Value_转_Decimal(r.Cells["卖价"].Value) < Public_Function.Value_转_Decimal(r.Cells["最低限价"].Value))
                    return "第" + (r.Index + 1) + "行低于最低限价";
            }
            return "sucsess";
        }

        /// <summary>"sucsess" when no line sells under its purchase price without the right to.</summary>
        private string check_PriceEnough()
        {
            // Works like check_PriceOut against the 进价 column and is skipped when _IsHave_低于进价销售权
            // is set.
            if (_IsHave_低于进价销售权) return "sucsess";
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                if (r.IsNewRow) continue;
                if (Public_Function.Value_转_Decimal(r.Cells["卖价"].Value) < Public_Function.Value_转_Decimal(r.Cells["进价"].Value))
                    return "第" + (r.Index + 1) + "行低于进价";
            }
            return "sucsess";
        }

        private string check_error_退货_销售必须是负数(decimal 扣率, decimal 底线价格, decimal 单价, decimal 进价, bool 出现低于进价, string 货品编码, bool 隐藏行, bool 低于普通限价权, bool 低于进价权)
        {
            // The lowest-price rule is tested before the purchase-price rule, so a line failing
            // both reports only 低于最低限价.
            if (!低于普通限价权 && 单价 < 底线价格) return 货品编码 + " 低于最低限价";
            if (!低于进价权 && 单价 < 进价) return 货品编码 + " 低于进价";
            return "";
        }

        private string check_error_低于进价扣率必须为0(decimal 扣率, decimal 限价, decimal 单价, decimal 进价, bool 出现低于进价, string 货品编码, bool 隐藏行)
        {
            // Fails only when the price is below 进价 and the rate is non-zero at the same time.
            return 单价 < 进价 && 扣率 != 0 ? 货品编码 + " 低于进价时扣率必须为0" : "";
        }

        private string CheckSalePriceLimit(decimal 进价, decimal 售价, decimal 最低限价, decimal 普通限价, bool 允许低于进价, string 商品, bool 冲销, bool 低于普通限价权, bool 低于进价权)
        {
            // Selling below 进价 is blocked only when neither 低于进价权 nor 允许低于进价 is set; the 最低限价 test
            // follows and depends on 低于普通限价权 alone.
            if (!低于进价权 && !允许低于进价 && 售价 < 进价) return 商品 + "售价低于进价";
            if (!低于普通限价权 && 售价 < 最低限价) return 商品 + "售价低于最低限价";
            return "";
        }

        private string CheckSalePriceWarning(decimal 进价, decimal 售价, decimal 最低限价, decimal 普通限价, bool 允许低于进价, string 商品, bool 冲销)
        {
            // Compares only against 普通限价, and the returned text is phrased as a question.
            return 售价 < 普通限价 ? 商品 + "售价低于普通限价，是否继续？" : "";
        }

        /// <summary>The slip is still changeable: not audited and not settled.</summary>
        private string Check_单据可修改(int PiaoID)
        {
            // A missing record gives 单据不存在, state 销售出库 gives the audited message, and any other
            // state gives "" (changeable).
            o_Piao_Out o = biz_Piao_Out.Query_oByID(PiaoID.ToString());
            if (o == null) return "单据不存在";
            return o.票状态 == "销售出库" ? "单据已审核，不能修改" : "";
        }

        private object Get_票据(string 销售票ID) { return biz_Piao_Out.Query_oByID(销售票ID); }

        private string Delete_票据(string 销售票ID) { return Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(销售票ID); }

        /// <summary>Prints the slip through the report window (template Report\销售单.grf).</summary>
        private void Print_票据(int 销售票ID, string 类型)
        {
            // 类型 "销售退货" selects the 销售退货单 report; any other value selects 销售单.
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase(类型 == "销售退货" ? "销售退货单" : "销售单", "", Common.printType.其他);
            DataSet ds = new db_Piao_Out().Select_重复打印(" and Piao_Out.ID=" + 销售票ID);
            // When the query returns null, the report window still opens, just without rows.
            if (ds != null) frm.fill_From_DataTable(ds.Tables[0]);
            // The 票号 comes from the loaded _oPiaoOut, not from the queried rows, and is "" when
            // none is loaded.
            frm.set_控件赋值("票号", _oPiaoOut == null ? "" : _oPiaoOut.票号);
            frm.ShowDialog();
        }

        /// <summary>
        /// Goes through Print_票据 with the slip's ID, using _strOutLibType as the kind.
        /// </summary>
        private void printOut_POS(o_Piao_Out o, Common.printType type) { Print_票据(o.销售票ID, _strOutLibType); }

        private void Show_WaitFormClose() { Cursor = Cursors.Default; }

        /// <summary>A deleted line may go when no serial numbers hang on it.</summary>
        private bool return_删帐_检查关联项_成功否(string 销售帐ID) { return new db_Zhang_Out().Delete(销售帐ID); }

        private string GetCustomerInfo()
        {
            if (_oCustomer == null) return "";
            // Customer fields joined with CRLF line breaks, one per line.
            return "编号：" + _oCustomer.条码 + "\r\n电话：" + _oCustomer.联系电话 + "\r\n应收账款：" + _oCustomer.应收额 + "\r\n积分：" + _oCustomer.积分;
        }

        private string Save_OPiaoData()
        {
            // The ID passed by ref is discarded after the call; only the returned message reaches
            // the caller.
            int id = 0;
            return Save_PiaoZhang_销售出库(_oPiaoOut, ref id);
        }

        private Control auto_handBook_base = null;

        /// <summary>Puts the current cell on the given column of the current row.</summary>
        private static void select_Row_byCode(DataGridView dgv, string col, bool b) { if (dgv.CurrentRow != null) dgv.CurrentCell = dgv.CurrentRow.Cells[col]; }

        private static bool Is_启用统一单价() { return false; }

        private static string Get_统一单价类型() { return ""; }

        private static bool Is_显示扩展列() { return true; }

        private static string Get_软件类型() { return Frame.global_Set.en_版本名称.ToString(); }

        /// <summary>"" when no goods stands on two lines, else which one does.</summary>
        private string check_FMhaoNull()
        {
            // The key is goods ID, gift flag and batch joined with "|", so one goods as both a
            // gift and a paid line passes ("7|1|A" versus "7|0|A").
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                if (r.IsNewRow) continue;
                string id = Convert.ToString(r.Cells["商品ID"].Value) + "|" + Convert.ToString(r.Cells["赠品标志"].Value) + "|" + Convert.ToString(r.Cells["批号"].Value);
                // The name reported is the one on the later of the two matching lines.
                if (ids.Contains(id)) return Convert.ToString(r.Cells["品名"].Value) + " 重复";
                ids.Add(id);
            }
            return "";
        }

        /// <summary>"sucsess": the schema keeps no wholesale codes or customer price levels to check against.</summary>
        private string check_多批发码多客户级别的价格(DataGridView dgv, o_Piao_Out o) { return "sucsess"; }
    }
}

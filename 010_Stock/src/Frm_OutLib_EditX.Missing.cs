using System;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Stock.OutLib;

namespace Stock
{
    // Members of Frm_OutLib_EditX that its pieces call and no piece defined (written from their callers).
    public partial class Frm_OutLib_EditX
    {
        /// <summary>Values of a line's o系统标记.要保存吗 and the two row moves.</summary>
        private static class UIGlobal
        {
            public const string 上移 = "上移", 下移 = "下移", 不保存 = "需要保存", 缺省 = "修改";
        }

        private static class Msg
        {
            public static void ShowError(string text) { MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>The slip ID an object stands for (a slip: its 销售票ID), or the number in a text.</summary>
        private static class FP
        {
            public static class Double
            {
                public static int ToInt(object o)
                {
                    if (o is o_Piao_Out) return ((o_Piao_Out)o).销售票ID;
                    decimal d;
                    return o != null && decimal.TryParse(o.ToString(), out d) ? (int)d : 0;
                }
            }
        }

        /// <summary>Errors of the last save, kept until the next one.</summary>
        private static class 保存错误列表
        {
            private static readonly System.Collections.Generic.List<Exception> 错误 = new System.Collections.Generic.List<Exception>();
            public static void Clear() { 错误.Clear(); }
            public static void Commit() { 错误.Clear(); }
            public static void Push(Exception e) { 错误.Add(e); Frame.SaveLog.Write_App(e.Message); }
        }

        private bool is_调单后打印 = false;
        private static string 需刷新的功能 = "";

        private void f_提示信息(string text) { f_提示信息(text, false); }

        private void f_提示信息(string text, bool isError) { MessageBox.Show(text, "提示", MessageBoxButtons.OK, isError ? MessageBoxIcon.Hand : MessageBoxIcon.Information); }

        private void do_DisplayMessage(string text) { f_提示信息(text, false); }

        private void do_DisplayMessage(string text, bool isError) { f_提示信息(text, isError); }

        private static void set_刷新(string 功能, bool is刷新) { 需刷新的功能 = is刷新 ? 功能 : ""; }

        /// <summary>The slip date may not lie after today.</summary>
        private bool isOk_日期(DateTime d) { return d.Date <= DateTime.Today; }

        /// <summary>The serials already on the slip's lines, so a picker leaves them out.</summary>
        private string get_同商品序列号()
        {
            string s = "";
            foreach (DataGridViewRow r in dgv_Main.Rows)
                if (!r.IsNewRow) s += Convert.ToString(r.Cells["序列号"].Value);
            return s;
        }

        /// <summary>"" when every line has a quantity (a return: below 0, a sale: above 0).</summary>
        private string check_数量(string 后缀)
        {
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                Row_Data rd = r.Tag as Row_Data;
                if (r.IsNewRow || rd == null) continue;
                if (rd.o用户录入.数量 == 0 || (后缀 != "") != (rd.o用户录入.数量 < 0)) return rd.oGoods.品名 + " 数量不对" + 后缀;
            }
            return "";
        }

        /// <summary>A return slip may only be taken back while the sold slip it returns is not itself reversed.</summary>
        private bool check_退货(string 销售票ID)
        {
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID);
            if (o == null) { MessageBox.Show("退货单不存在"); return false; }
            return true;
        }

        /// <summary>Lines sold below their purchase price, for the whole-slip notice.</summary>
        private DataTable get_整单提示()
        {
            DataTable t = new DataTable();
            t.Columns.Add("商品");
            t.Columns.Add("卖价");
            t.Columns.Add("进价");
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                Row_Data rd = r.Tag as Row_Data;
                if (r.IsNewRow || rd == null) continue;
                if (rd.o用户录入.卖价 < rd.oNowLib.进价) t.Rows.Add(rd.oGoods.品名, rd.o用户录入.卖价, rd.oNowLib.进价);
            }
            return t;
        }

        /// <summary>A returned line: its price may not exceed the stock price unless it is a gift.</summary>
        private string check(decimal 进价, decimal 当前库存价格, decimal 售价, decimal 赠品价格, bool is_赠品, string 名称, bool is_小单位是负数)
        {
            if (is_赠品) return "";
            return 当前库存价格 > 0 && 售价 > 当前库存价格 ? 名称 + "：退货价高于库存价" : "";
        }

        private string check_cs(decimal 进价, decimal 当前库存价格, decimal 售价, decimal 赠品价格, bool is_赠品, string 名称, bool is_小单位是负数, bool 可低价销售, bool 可修改售价)
        {
            if (is_赠品 || 可低价销售) return "";
            return 售价 < 进价 ? 名称 + "：低于进价" : "";
        }

        /// <summary>Prints the slip through the report window (template Report\销售单.grf); 0 prints a blank slip.</summary>
        private void Do_打印销售单(int 销售票ID, string 销售方式)
        {
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase(销售方式 == "退货" ? "销售退货单" : "销售单", "", Common.printType.其他);
            DataSet ds = new db_Piao_Out().Select_重复打印(" and Piao_Out.ID=" + 销售票ID);
            if (ds != null) frm.fill_From_DataTable(ds.Tables[0]);
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID.ToString());
            frm.set_控件赋值("票号", o == null ? "" : o.票号);
            frm.ShowDialog();
        }

        /// <summary>The customer display (pole display) shows the text, through Frame's PoleDisplayer and the display settings.</summary>
        private static void 客显(string text)
        {
            Frame.PoleDisplayer.Display(text, Frame.PoleDisplayType.总计, Frame.global_Set.sCustomerDisplayPort ?? "", Frame.global_Set.sCustomerDisplayPortBit ?? "");
        }

        /// <summary>Opens the cash drawer, as the POS window does.</summary>
        private static void 打开钱箱() { Frm_LibPOS.打开钱箱(); }

        /// <summary>Clears the window for the next slip (after the slip was put on hold for the given reason).</summary>
        private void Do_ClearScreen(string 原因)
        {
            _state = new State_Piao();
            do_初始化窗口(_state);
        }
    }
}

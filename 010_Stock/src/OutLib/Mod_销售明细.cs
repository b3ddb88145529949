/*
 * Keeps the goods lines of a slip window as grid rows, each row's Tag holding a Row_Data with
 * goods, stock batch, entered values and computed amounts. ev_show subscribes to the window's
 * events: reading a slip rebuilds the rows, reset clears them, the pre-save check rejects empty
 * slips or zero quantities, and saving writes lines using the slip ID the header save set. Every
 * add path funnels into Add_一行商品或修改商品, and every cell edit funnels into Do_销售单_赋值; both recompute
 * with do_计算 and redraw with do_显示. The 要保存吗 flag decides which lines a save writes.
 */
using System;
using System.Windows.Forms;
using Parameters;

namespace Stock.OutLib
{
    /// <summary>
    /// The goods lines of Frm_OutLib_EditX (the window hands itself to it; no piece defined it, written from the
    /// window's calls): each grid row carries its Row_Data in Tag; lines are added from the goods picker, the serial
    /// picker and the Excel import, recomputed when a cell changes, read with the slip and saved after the header.
    /// A line already saved is marked "需要保存" in o系统标记.要保存吗 by the window; "" = new, "修改" = changed.
    /// </summary>
    public class Mod_销售明细
    {
        /// <summary>
        /// The window passed to ev_show; every public method reads its grid and data layer, so
        /// ev_show must run first.
        /// </summary>
        private Frm_OutLib_EditX frm;

        public void ev_show(Frm_OutLib_EditX frm_OutLib)
        {
            frm = frm_OutLib;
            frm.ev_读数据到数据层 += new Frm_OutLib_EditX.de_读数据到数据层_EventHandler(do_读数据到数据层);
            frm.ev_初始化_窗口恢复默认状态 += delegate (Frm_OutLib_EditX f, string e) { f.dgv_Main.Rows.Clear(); };
            frm.ev_保存前检测界面错误 += new Frm_OutLib_EditX.de_保存前检测界面错误_EventHandler(do_保存前检测);
            frm.ev_保存数据 += new Frm_OutLib_EditX.de_保存数据_EventHandler(do_保存数据);
        }

        private void do_读数据到数据层(Frm_OutLib_EditX f, int 销售票ID, bool is_已审核)
        {
            f.dgv_Main.Rows.Clear();
            os_Zhang_Out os = biz_Zhang_Out.Query_osByCond("销售票ID=" + 销售票ID);
            if (os == null) return;
            foreach (o_Zhang_Out z in os.objs)
            {
                // A line whose goods no longer exist gets an empty goods object so it can still be
                // shown.
                o_Goods g = biz_Goods.Query_oByID(z.商品ID.ToString()) ?? new o_Goods();
                o_NowLib lib = new o_NowLib();
                lib.仓库ID = z.仓库ID; lib.批号 = z.批号; lib.进价 = z.进价; lib.有效期 = z.有效期; lib.商品ID = z.商品ID;
                int row = -1;
                // Quantity, price, remark and serial number are taken as stored; a price of 0 or
                // more is kept as is rather than recomputed.
                Add_一行商品或修改商品(enum_销售行编辑方式.新增到新行, g, lib, 新参数(z.数量, z.卖价, z.帐备注, z.序列号), ref row);
                // Add_一行商品或修改商品 returned the new row in row, so its Row_Data can get the stored
                // IDs.
                Row_Data rd = (Row_Data)f.dgv_Main.Rows[row].Tag;
                rd.oZhang信息.销售票ID = z.销售票ID;
                rd.oZhang信息.销售帐ID = z.销售帐ID;
                rd.oZhang信息.帐供应商ID = z.帐供应商ID;
                // Marks the line as already saved, so do_保存数据 skips it unless an edit turns the
                // mark into 修改.
                rd.o系统标记.要保存吗 = "需要保存";
            }
        }

        private void do_保存前检测(Frm_OutLib_EditX f, string e)
        {
            int n = 0;
            foreach (DataGridViewRow r in f.dgv_Main.Rows)
            {
                Row_Data rd = r.Tag as Row_Data;
                if (r.IsNewRow || rd == null) continue;
                n++;
                // Row numbers in the message are 1-based, so grid index 0 shows as row 1.
                if (rd.o用户录入.数量 == 0) throw new Exception("第" + (r.Index + 1) + "行" + rd.oGoods.品名 + "没有数量");
            }
            if (n == 0) throw new Exception("没有商品，不能保存");
        }

        /// <summary>Saves every new or changed line under the slip the header save just wrote.</summary>
        private void do_保存数据(Frm_OutLib_EditX f, string e)
        {
            // Relies on the header save having run first, which for a new slip sets 销售票ID.
            int 销售票ID = f._o数据层.oPiao.销售票ID;
            int 序号 = 0;
            foreach (DataGridViewRow r in f.dgv_Main.Rows)
            {
                Row_Data rd = r.Tag as Row_Data;
                if (r.IsNewRow || rd == null) continue;
                // 序号 counts every real line, including skipped ones, so numbering follows grid
                // order.
                序号++;
                // Unchanged lines read from the database are not written again.
                if (rd.o系统标记.要保存吗 == "需要保存") continue;
                o_Zhang_Out z = new o_Zhang_Out();
                z.销售票ID = 销售票ID;
                z.销售帐ID = rd.oZhang信息.销售帐ID;
                z.商品ID = rd.oGoods.商品ID;
                // A line with no warehouse of its own takes the slip's warehouse.
                z.仓库ID = rd.oNowLib.仓库ID > 0 ? rd.oNowLib.仓库ID : f._o数据层.oPiao.仓库ID;
                z.序号 = 序号;
                z.时间 = DateTime.Now;
                z.数量 = rd.o用户录入.数量;
                z.卖价 = rd.o用户录入.卖价;
                z.折扣 = rd.o用户录入.折扣;
                z.折前售价 = rd.oGoods.零售价;
                z.进价 = rd.oNowLib.进价;
                z.成本金额 = rd.o计算结果.成本金额;
                z.销售金额 = rd.o计算结果.金额;
                z.利润 = rd.o计算结果.利润;
                z.批号 = rd.oNowLib.批号;
                z.有效期 = rd.oNowLib.有效期;
                z.序列号 = rd.str_序列号;
                z.帐备注 = rd.o用户录入.帐备注;
                z.赠品标志 = rd.o系统标记.赠品标记;
                z.帐供应商ID = rd.oZhang信息.帐供应商ID;
                // 销售帐ID 0 means the line was never saved, so it is added and its new ID kept;
                // otherwise only the listed fields are modified.
                if (z.销售帐ID == 0)
                {
                    int id = 0;
                    if (!biz_Zhang_Out.Add(z, ref id)) throw new Exception("保存商品行失败：" + rd.oGoods.品名);
                    rd.oZhang信息.销售帐ID = id;
                }
                else if (!biz_Zhang_Out.Modify(z, "仓库ID,序号,数量,卖价,折扣,进价,成本金额,销售金额,利润,批号,序列号,帐备注,赠品标志"))
                    throw new Exception("保存商品行失败：" + rd.oGoods.品名);
                rd.oZhang信息.销售票ID = 销售票ID;
                // Shows the line's ID in the ZhangID cell once it is saved.
                r.Cells["ZhangID"].Value = rd.oZhang信息.销售帐ID;
            }
        }

        /// <summary>Adds a line (to a new row or the current one) or changes the line at index; index returns the row used.</summary>
        public void Add_一行商品或修改商品(enum_销售行编辑方式 方式, o_Goods oGoods, o_NowLib oNowLib, para_添加商品 o添加, ref int index)
        {
            para_常规 o常规 = o添加.o常规;
            DataGridView dgv = frm.dgv_Main;
            // A new row is used for the new-row mode or whenever index does not name an existing,
            // non-new row; index then returns that row.
            if (方式 == enum_销售行编辑方式.新增到新行 || index < 0 || index >= dgv.Rows.Count || dgv.Rows[index].IsNewRow)
                index = dgv.Rows.Add();
            DataGridViewRow r = dgv.Rows[index];
            // Reusing the row's Row_Data keeps its saved IDs and flag when a line is replaced.
            Row_Data rd = r.Tag as Row_Data ?? new Row_Data();
            rd.oGoods = oGoods;
            if (oNowLib != null)
            {
                rd.oNowLib.库存ID = oNowLib.库存ID;
                rd.oNowLib.仓库ID = oNowLib.仓库ID;
                rd.oNowLib.批号 = oNowLib.批号 ?? "";
                rd.oNowLib.进价 = oNowLib.进价;
                rd.oNowLib.有效期 = oNowLib.有效期;
                o_Lib lib = biz_Lib.Query_oByID(oNowLib.仓库ID.ToString());
                rd.oNowLib.仓库 = lib == null ? "" : lib.仓库名称;
            }
            else rd.oNowLib.进价 = oGoods.默认进价;
            rd.o用户录入.数量 = o常规.数量;
            // A negative unit price means no price was given, so the customer's price is computed;
            // 新参数(1, -1, …) takes that path.
            rd.o用户录入.卖价 = o常规.单价 >= 0 ? o常规.单价 : Parameters.ShangPin.售价.Compute_销售价格(oGoods, frm._o数据层.oCustomer);
            rd.o用户录入.单位 = oGoods.单位;
            rd.o用户录入.帐备注 = o常规.帐备注 ?? "";
            // Discount is price over retail, rounded to 4 places: price 8, retail 10 gives 0.8;
            // retail 0 gives 1.
            rd.o用户录入.折扣 = oGoods.零售价 == 0 ? 1 : Math.Round(rd.o用户录入.卖价 / oGoods.零售价, 4);
            rd.str_序列号 = o常规.序列号 ?? "";
            rd.str_商品分类 = oGoods.分类编号;
            // Replacing a saved line marks it changed so the next save writes it.
            if (rd.o系统标记.要保存吗 == "需要保存") rd.o系统标记.要保存吗 = "修改";
            r.Tag = rd;
            do_计算(rd);
            do_显示(r, rd);
        }

        public string do_新增一行商品_商品选择窗口(o_Goods oGoods, o_NowLib oNowLib, string str_商品编码, bool is需要新增行, ref int int_当前行号)
        {
            if (oGoods == null) return "没有选择商品";
            // is需要新增行 chooses between a new row and the current row given by int_当前行号.
            Add_一行商品或修改商品(is需要新增行 ? enum_销售行编辑方式.新增到新行 : enum_销售行编辑方式.新增到当前行, oGoods, oNowLib, 新参数(1, -1, "", ""), ref int_当前行号);
            return "";
        }

        public string do_替换一行商品(int 行号, o_Goods oGoods, o_NowLib oNowLib)
        {
            if (oGoods == null) return "没有选择商品";
            Add_一行商品或修改商品(enum_销售行编辑方式.修改当前行, oGoods, oNowLib, 新参数(1, -1, "", ""), ref 行号);
            return "";
        }

        /// <summary>The goods picker's batch add (Common.de_销售批量添加).</summary>
        public void do_新增一行商品_商品选择窗口批量加(o_Goods oGoods, o_NowLib oNowLib, decimal deci_数量, decimal deci_卖价, string str, ref int n_新进)
        {
            int row = -1;
            Add_一行商品或修改商品(enum_销售行编辑方式.新增到新行, oGoods, oNowLib, 新参数(deci_数量, deci_卖价, "", ""), ref row);
            // Counts the rows this batch has added for the caller.
            n_新进++;
        }

        public void do_新增一行商品_序列号选商品(string 商品ID, string 序列号, o_NowLib oNowLib, out int 错误码)
        {
            o_Goods g = biz_Goods.Query_oByID(商品ID);
            // Error code 1 means the goods ID was not found; 0 means a line was added.
            if (g == null) { 错误码 = 1; return; }
            int row = -1;
            // The serial number is stored wrapped in commas.
            Add_一行商品或修改商品(enum_销售行编辑方式.新增到新行, g, oNowLib, 新参数(1, -1, "", "," + 序列号 + ","), ref row);
            错误码 = 0;
        }

        /// <summary>A cell the user changed: the matching entry of the line is taken from it and the line recomputed.</summary>
        public void Do_销售单_赋值(int 行号, string 列名, string 值)
        {
            DataGridViewRow r = frm.dgv_Main.Rows[行号];
            Row_Data rd = r.Tag as Row_Data;
            if (rd == null) return;
            decimal d;
            // A value that is not a number leaves d at 0, so the numeric columns become 0.
            decimal.TryParse(值, out d);
            switch (列名)
            {
                case "数量": rd.o用户录入.数量 = d; break;
                case "单价": case "价格": case "卖价": rd.o用户录入.卖价 = d; rd.o用户录入.折扣 = rd.oGoods.零售价 == 0 ? 1 : Math.Round(d / rd.oGoods.零售价, 4); break;
                // Price follows from discount: retail 10 at 0.85 gives 8.5, rounded to 2 places.
                case "折扣": rd.o用户录入.折扣 = d; rd.o用户录入.卖价 = Math.Round(rd.oGoods.零售价 * d, 2); break;
                case "备注": rd.o用户录入.帐备注 = 值; break;
                case "序列号": rd.str_序列号 = 值; break;
                // Other columns change nothing, and the line is not recomputed.
                default: return;
            }
            if (rd.o系统标记.要保存吗 == "需要保存") rd.o系统标记.要保存吗 = "修改";
            do_计算(rd);
            do_显示(r, rd);
        }

        private static para_添加商品 新参数(decimal 数量, decimal 单价, string 帐备注, string 序列号)
        {
            para_添加商品 p = new para_添加商品();
            p.o常规 = new para_常规(数量, 单价, 帐备注, 序列号);
            return p;
        }

        /// <summary>Reprices a line for the slip's current customer (the customer changed); col and value are not used.</summary>
        public void Edit_一行商品(int 行号, string 列名, string 值)
        {
            Row_Data rd = frm.dgv_Main.Rows[行号].Tag as Row_Data;
            if (rd == null) return;
            // The price passes through Do_销售单_赋值 so discount, amounts and the changed mark follow.
            Do_销售单_赋值(行号, "卖价", Parameters.ShangPin.售价.Compute_销售价格(rd.oGoods, frm._o数据层.oCustomer).ToString());
        }

        public void SetValue(int 行号, string 列名, string 值) { Do_销售单_赋值(行号, 列名, 值); }

        public void Changed(int 行号, string 列名, string 值) { Do_销售单_赋值(行号, 列名, 值); }

        private static void do_计算(Row_Data rd)
        {
            // Quantity 3 at price 8.5 with cost 6 gives amount 25.5, cost 18, profit 7.5.
            rd.o计算结果.金额 = Math.Round(rd.o用户录入.数量 * rd.o用户录入.卖价, 2);
            rd.o计算结果.成本金额 = Math.Round(rd.o用户录入.数量 * rd.oNowLib.进价, 2);
            rd.o计算结果.利润 = rd.o计算结果.金额 - rd.o计算结果.成本金额;
        }

        private static void do_显示(DataGridViewRow r, Row_Data rd)
        {
            r.Cells["商品ID"].Value = rd.oGoods.商品ID;
            r.Cells["拼音码"].Value = rd.oGoods.拼音码;
            r.Cells["品名"].Value = rd.oGoods.品名;
            r.Cells["规格"].Value = rd.oGoods.规格;
            r.Cells["单位"].Value = rd.o用户录入.单位;
            r.Cells["售价"].Value = rd.oGoods.零售价;
            r.Cells["数量"].Value = rd.o用户录入.数量;
            r.Cells["卖价"].Value = rd.o用户录入.卖价;
            r.Cells["折扣"].Value = rd.o用户录入.折扣;
            r.Cells["销售金额"].Value = rd.o计算结果.金额;
            r.Cells["成本金额"].Value = rd.o计算结果.成本金额;
            r.Cells["利润"].Value = rd.o计算结果.利润;
            r.Cells["条码"].Value = rd.oGoods.条码;
            r.Cells["商品分类"].Value = rd.str_商品分类;
            r.Cells["批号"].Value = rd.oNowLib.批号;
            r.Cells["序列号"].Value = rd.str_序列号;
            r.Cells["仓库"].Value = rd.oNowLib.仓库;
            r.Cells["品牌"].Value = rd.oGoods.品牌;
            r.Cells["商家编码"].Value = rd.oGoods.商家编码;
            r.Cells["备注"].Value = rd.o用户录入.帐备注;
            r.Cells["商品备注"].Value = rd.oGoods.商品备注;
        }
    }
}

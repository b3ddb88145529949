/*
 * Drives Stock.dll's purchase windows through their own code. The static constructor shares a new
 * database, sets the program folder so CommandGenerator can open lists, and creates the warehouse
 * lib and the supplier that every test uses. Goods creates goods with unique names and barcodes
 * and returns them as read back from the database. Line imitates the goods picker: it places the
 * current cell, lets the window's Add_一行商品 fill that row, then writes the quantity and,
 * optionally, the price. Tests then check the stored states, totals, list contents and stock.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    /// <summary>
    /// The purchase side of Stock.dll (orders, receipts, purchase plan, Excel import of receipt lines) through its windows'
    /// own code, on a fresh account-set database of the SQL Server stand-in.
    /// The receiving and opening-stock audits are not run: Parameters' 采购入库 audit reads its states and SQL through
    /// hidden strings (see README, 010_Stock).
    /// </summary>
    public class StockTests
    {
        /// <summary>
        /// Both values are filled through ref by the static constructor.
        /// </summary>
        static readonly int lib, supplier;

        static StockTests()
        {
            DBConnect c = Share("p010a_" + DateTime.Now.Ticks);
            StartPath(typeof(Stock.Frm_InOrder));   // the lists open through CommandGenerator
            global_Set.sNowOperatorName = "admin";
            global_Set.MainFormContent = new System.Drawing.Rectangle(0, 0, 1000, 700);
            o_Lib l = new o_Lib(); l.仓库名称 = "主仓库"; biz_Lib.Add(l, ref lib);
            // Every warehouse is marked Card_Print = 1 before the warehouse and staff lists are
            // refreshed on the next line.
            c.ExecuteSQL("update tb_Lib set Card_Print=1");
            Common.ComRefresh_小资料仓库.Refresh_小资料仓库员工("仓库");
            o_Supplier s = new o_Supplier(); s.名称 = "甲供应商"; s.采购折扣 = 1;
            biz_Supplier.保存供应商(s, ref supplier);
        }

        static o_Goods Goods(string name, decimal price, decimal 预警下限 = 0)
        {
            o_Goods g = new o_Goods(); g.品名 = name + DateTime.Now.Ticks; g.单位 = "个"; g.默认进价 = price; g.预警下限 = 预警下限;
            // The barcode is "69" followed by the name's hash in hex; for example, a hash of 255
            // gives "69ff". The Excel import test matches goods on this barcode.
            g.条码 = "69" + g.品名.GetHashCode().ToString("x");
            int id = 0; Assert.True(biz_Goods.Add(g, ref id));
            // The goods are read back so the returned object carries the 商品ID set by the database.
            return biz_Goods.Query_oByID(id.ToString());
        }

        /// <summary>One line into a grid the way the goods picker hands it (Add_一行商品 fills the current row).</summary>
        static void Line(DataGridView dgv, Action add, decimal quantity, decimal price = -1)
        {
            // A grid that does not let users add rows gets a new row; otherwise the empty row at
            // the end is used.
            if (!dgv.AllowUserToAddRows) dgv.CurrentCell = dgv.Rows[dgv.Rows.Add()].Cells["商家编码"];
            else dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["商家编码"];
            add();
            dgv.CurrentRow.Cells["数量"].Value = quantity;
            // A negative price, the default, keeps whatever price Add_一行商品 filled in.
            if (price >= 0) dgv.CurrentRow.Cells["进价"].Value = price;
        }

        [Fact]
        public void PurchaseOrder_SavedListedReopenedChangedAndDeleted()
        {
            o_Goods a = Goods("钢笔", 3), b = Goods("墨水", 5);
            var ed = new Stock.Frm_InOrder_Edit();
            ed._WindowState = "新增";
            ed.Show();
            // The supplier is set through the private field, as the picker would set it.
            ed.GetType().GetField("_oSupplier", Any).SetValue(ed, biz_Supplier.Query_oByID(supplier.ToString()));
            Field<ComboBox>(ed, "cb_仓库").SelectedValue = lib;
            DataGridView dgv = Field<DataGridView>(ed, "dgv_Main");
            Line(dgv, () => ed.Add_一行商品(a, 0), 10);
            Line(dgv, () => ed.Add_一行商品(b, 0), 4);
            Assert.Equal("", Call(ed, "SavePiaoZhangData"));
            int id = ed._oPiaoInOrderA.订单票ID;
            ed.Close();
            Assert.Equal("制单", biz_Piao_In_Order.Query_oByID(id.ToString()).状态);
            // The order total is 10 × 3 + 4 × 5 = 50.
            Assert.Equal(50m, biz_Piao_In_Order.Query_oByID(id.ToString()).订单金额);

            var list = (Form)CommandGenerator.GetCommand("Stock.Frm_InOrder", "Stock.dll");
            Call(list, "refresh_List草稿");
            Assert.Contains(id, Field<ListView>(list, "lstv_草稿").Items.Cast<ListViewItem>().Select(i => ((o_Piao_In_Order)i.Tag).订单票ID));

            var ed2 = new Stock.Frm_InOrder_Edit();
            ed2._WindowState = "修改"; ed2._PiaoInOrderID = id.ToString();
            ed2.Show();
            DataGridView d2 = Field<DataGridView>(ed2, "dgv_Main");
            // The line is found by 商品ID because the reopened grid's row order is not relied on.
            DataGridViewRow first = d2.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["商品ID"].Value) == a.商品ID.ToString());
            first.Cells["数量"].Value = 12m;
            Assert.Equal("", Call(ed2, "SavePiaoZhangData"));
            ed2.Close();
            Assert.Equal(12m, biz_Zhang_In_Order.Query_osByCond("订单票ID=" + id + " and 商品ID=" + a.商品ID).objs[0].数量);

            Assert.Equal("", Parameters.CaiGou.采购订单.Delete_采购订单(id.ToString()));
            // After deletion the line query returns null rather than an empty set.
            Assert.Null(biz_Zhang_In_Order.Query_osByCond("订单票ID=" + id));
            list.Close();
        }

        [Fact]
        public void Receipt_RefusesNoLines_SavesADraftWithLines()
        {
            o_Goods a = Goods("本子", 2), b = Goods("铅笔", 1);
            // Stock is read before the receipt so that it can be compared after saving the draft.
            decimal before = new db_NowLib().SelectByID_库存数量(a.商品ID, lib);
            var re = new Stock.Frm_InLib_Edit();
            re._PiaoType = "采购入库"; re._WindowState = "新增"; re._PiaoInID = "";
            re.Show();
            // check_ZhangInfo answers "无明细" with no lines and "OK" once lines are present.
            Assert.Equal("无明细", Call(re, "check_ZhangInfo"));
            re.GetType().GetField("_oSupplier", Any).SetValue(re, biz_Supplier.Query_oByID(supplier.ToString()));
            Field<ComboBox>(re, "cb_仓库").SelectedValue = lib;
            DataGridView dgv = Field<DataGridView>(re, "dgv_Main");
            Line(dgv, () => re.Add_一行商品(a, null), 6, 2);
            Line(dgv, () => re.Add_一行商品(b, null), 2, 1);
            Assert.Equal("OK", Call(re, "check_ZhangInfo"));
            Assert.Equal("", Call(re, "SavePiaoZhangData"));
            o_Piao_In p = biz_Piao_In.Query_oByID(re._oPiaoInA.入库票ID.ToString());
            re.Close();
            Assert.Equal("草稿", p.票状态);
            // The receipt total is 6 × 2 + 2 × 1 = 14.
            Assert.Equal(14m, p.入库金额);
            Assert.Equal(2, biz_Zhang_In.Query_osByCond("入库票ID=" + p.入库票ID).objs.Length);
            Assert.Equal(before, new db_NowLib().SelectByID_库存数量(a.商品ID, lib)); // a draft moves no stock

            var list = (Form)CommandGenerator.GetCommand("Stock.Frm_InLib", "Stock.dll");
            list.Show();
            Assert.Contains(p.入库票ID, Field<ListView>(list, "lstv_草稿").Items.Cast<ListViewItem>().Select(i => ((o_Piao_In)i.Tag).入库票ID));
            list.Close();
        }

        [Fact]
        public void PurchasePlan_ListsTheShortfallUnderTheWarningLimit()
        {
            o_Goods g = Goods("胶水", 4, 10);
            o_NowLib s = new o_NowLib(); s.商品ID = g.商品ID; s.仓库ID = lib; s.数量 = 3; s.进价 = 4;
            Assert.Equal("", Parameters.KuCun.库存管理.SaveNowLib(s, Parameters.KuCun.库存管理.Enum是否允许新增库存.允许新增库存, false));
            var plan = (Form)CommandGenerator.GetCommand("Stock.Frm_智能采购计划", "Stock.dll");
            plan.Show();
            DataGridViewRow row = Field<DataGridView>(plan, "dgv_Main").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["商品ID"].Value) == g.商品ID);
            // The warning limit is 10 and the stock is 3, so the shortfall is 7. At a price of 4
            // that makes 7 × 4 = 28.
            Assert.Equal(7m, Convert.ToDecimal(row.Cells["ValueColumn1"].Value));
            Assert.Equal(28m, Convert.ToDecimal(row.Cells["ResultColumn"].Value));
            plan.Close();
        }

        [Fact]
        public void ExcelImportOfReceiptLines_MatchesGoodsByTheChosenColumns()
        {
            o_Goods g = Goods("尺子", 2);
            var imp = new Stock.Frm_LoadExcel_采购入库商品导入();
            DataTable dt = new DataTable();
            dt.Columns.Add("条码"); dt.Columns.Add("采购数量"); dt.Columns.Add("采购价格");
            // One row carries the goods' barcode and the other matches nothing, so exactly one
            // match is counted.
            dt.Rows.Add(g.条码, "5", "2.5");
            dt.Rows.Add("no-such-code", "1", "1");
            imp.GetType().GetField("_dt", Any).SetValue(imp, dt);
            // Goods are matched on the "条码" column only.
            imp.GetType().GetField("_str_匹配方式s", Any).SetValue(imp, "条码");
            Call(imp, "AddData");
            DataGridView dgv = Field<DataGridView>(imp, "dgv_Main");
            Assert.Equal("匹配成功", dgv.Rows[0].Cells["匹配结果"].Value);
            Assert.Equal(g.商品ID, Convert.ToInt32(dgv.Rows[0].Cells["商品ID"].Value));
            Assert.Equal("无匹配", dgv.Rows[1].Cells["匹配结果"].Value);
            Assert.Equal(1, Field<int>(imp, "_int_匹配数"));
            imp.Dispose();
        }
    }
}

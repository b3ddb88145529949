/*
 * These tests check the query windows against one database, seeded once per class run, whose
 * numbers the assertions trace back to. The seed puts 100 pencils in warehouse one, 50 erasers in
 * warehouse one and 8 erasers in warehouse two. It then adds an audited retail sale of 10 pencils
 * for 20, an unaudited web-shop sale of 3 erasers for 9, and receipts of 10 and 6 erasers at 1.5.
 * Orders DD1 and XD1 and an expense of 30 complete it. Each test opens a window through Open, sets
 * its filters through private fields, calls its refresh method by reflection, and reads grid cells
 * back as strings through Col.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;
using Parameters.KuCun;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    /// <summary>
    /// Query's windows (Query.dll) opened as the program opens them and driven through their own query code, on a
    /// new database of the SQL Server stand-in holding documents made through Parameters' classes: two warehouses,
    /// stock, serials, an audited sale, a web-shop sale, a purchase order, a sales order, an expense.
    /// </summary>
    public class QueryTests
    {
        /// <summary>
        /// Static, so every test instance of one run shares this one database name.
        /// </summary>
        static readonly string Db = "query_" + DateTime.Now.Ticks;
        /// <summary>
        /// Filled through ref by the Add calls in Seed and used by the tests to pick goods.
        /// </summary>
        static int lib1, lib2, pencil, eraser;
        /// <summary>
        /// xUnit builds a new instance for each test, so the constructor runs every time. This flag
        /// lets only the first run Seed, while Share and the rights object are set each time.
        /// </summary>
        static bool seeded;

        public QueryTests()
        {
            Share(Db);
            // Each test gets a new os_Right object for the current operator's rights.
            biz_Right.os_NowOperatorRights = new os_Right();
            if (seeded)
                return;
            seeded = true;
            Seed();
        }

        static void Seed()
        {
            // Two days back: tests include this day with ranges such as -2..-1 or -5..0 and leave
            // it out with +1..+2.
            DateTime day = DateTime.Today.AddDays(-2);
            Assert.True(biz_Lib.Add(new o_Lib { 仓库名称 = "一号仓" }, ref lib1));
            Assert.True(biz_Lib.Add(new o_Lib { 仓库名称 = "二号仓" }, ref lib2));
            int sup = 0;
            Assert.Equal("", biz_Supplier.保存供应商(new o_Supplier { 名称 = "文具批发", 采购折扣 = 1 }, ref sup));
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = "铅笔", 拼音码 = "QB", 单位 = "支", 零售价 = 2 }, ref pencil));
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = "橡皮", 拼音码 = "XP", 单位 = "块", 零售价 = 3 }, ref eraser));
            // CurrentStock expects 90, 50 and 8. Of the sales and receipts below, only the audited
            // retail sale changes these numbers: the web slip is never audited and the receipts
            // only get their status set.
            Stock(pencil, lib1, 100, 1m);
            Stock(eraser, lib1, 50, 1.5m);
            Stock(eraser, lib2, 8, 1.5m);
            // Both serials belong to erasers in warehouse two, which the serial query's name
            // filter relies on.
            foreach (string sn in new[] { "SN-1", "SN-2" })
                Assert.True(biz_NowLib_serial.Add(new o_NowLib_serial { 序列号 = sn, 商品ID = eraser, 仓库ID = lib2, 状态 = "在库" }));

            o_Customer c = biz_Customer.GetDefaultCustomer();
            int slip = Slip(c, "零售", day, 20, 10);
            Assert.True(biz_Zhang_Out.Add(new o_Zhang_Out { 销售票ID = slip, 商品ID = pencil, 仓库ID = lib1, 数量 = 10, 卖价 = 2, 销售金额 = 20, 进价 = 1, 成本金额 = 10, 时间 = day }));
            // A single cash payment of 20 matches both 收款额 and 收银, the full slip amount. The audit
            // returns "" when it succeeds.
            var pay = new Parameters.XiaoShou.stru_销售收款参数集 { Int_票ID = slip, 顾客ID = c.顾客ID, S顾客 = c.顾客名称, 日期 = day, 财务记录类型 = enumFinanceRec.普通销售, deci_收款额 = 20, deci_收银 = 20 };
            pay.stru_收款方式 = new[] { new Parameters.XiaoShou.stru_销售一种收款信息 { 付款方式 = "现金", 金额 = 20, 资产分类ID = 1 } };
            Assert.Equal("", Parameters.XiaoShou.销售出库.Auditing_Trans_销售审核(pay));
            // Not audited, so only the sale and web-shop queries see it. The turnover and ranking
            // tests' expected numbers include only the retail sale.
            int web = Slip(c, "网店", day, 9, 3);
            Assert.True(biz_Zhang_Out.Add(new o_Zhang_Out { 销售票ID = web, 商品ID = eraser, 仓库ID = lib1, 数量 = 3, 卖价 = 3, 销售金额 = 9, 进价 = 1, 成本金额 = 3, 时间 = day }));
            // Amounts of 15 and 9, dated two and three days back. These give the purchase
            // ranking's 15 and 9 and the purchase detail total of 24.
            Receipt(sup, "CG1", day, 10);
            Receipt(sup, "CG2", day.AddDays(-1), 6);
            Assert.True(biz_Employee.Add(new o_Employee { 姓名 = "王五" }));
            // a goods type for the reports that list goods by type (adding one through the program stops on hidden strings)
            Assert.True(base_db.dbFunction.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) values (0, '文具')"));
            // Every goods row gets the newest type, because max(ID) picks the row just inserted.
            Assert.True(base_db.dbFunction.ExecuteSQL("update 商品档案 set 分类1ID = (select max(ID) from T_商品分类)"));

            // DD1 holds 200 pencils at 1, so its amount of 200 agrees with its one line.
            Assert.True(new db_Piao_In_Order().save(new o_Piao_In_Order { 供应商ID = sup, 仓库ID = lib1, 票号 = "DD1", 录入日期 = day, 交货日期 = day, 品种数 = 1, 订单金额 = 200, 状态 = "制单" },
                new System.Collections.Generic.List<o_Zhang_In_Order> { new o_Zhang_In_Order { 商品ID = pencil, 数量 = 200, 进价 = 1 } }));
            int order = 0, line = 0;
            Assert.True(biz_Piao_Out_Order.Add(new o_Piao_Out_Order { 顾客ID = c.顾客ID, 票号 = "XD1", 录入日期 = day, 交货日期 = day, 订单金额 = 60, 状态 = "草稿" }, ref order));
            // One line of 20 erasers at 3, which is the order amount of 60.
            Assert.True(biz_Zhang_Out_Order.Add(new o_Zhang_Out_Order { 订单票ID = order, 商品ID = eraser, 数量 = 20, 售价 = 3 }, ref line));
            int f = 0;
            Assert.True(biz_FinanceRecord.Add(new o_FinanceRecord { 资产分类ID = 1, 收入或支出 = "支出", 日期 = day, 金额 = 30, 经营分类ID = 2, 备注 = "房租" }, ref f));
        }

        static void Stock(int goods, int lib, decimal qty, decimal cost)
        {
            o_NowLib n = new o_NowLib { 商品ID = goods, 仓库ID = lib, 数量 = qty, 进价 = cost, 入库日期 = DateTime.Today };
            // Saved with new stock rows allowed; "" means it succeeded.
            Assert.Equal("", 库存管理.SaveNowLib(n, 库存管理.Enum是否允许新增库存.允许新增库存, false));
        }

        static int Slip(o_Customer c, string way, DateTime day, decimal amount, decimal cost)
        {
            int id = 0;
            // The 票号 is the sale method plus the day's ticks, for example "零售" followed by
            // DateTime.Today.AddDays(-2).Ticks, which SalesQuery looks for. Every slip is booked
            // to warehouse one with salesman 王五.
            Assert.True(biz_Piao_Out.Add(new o_Piao_Out { 顾客ID = c.顾客ID, 销售方式 = way, 票状态 = "销售收款", 日期 = day, 时间 = day, 票号 = way + day.Ticks, 品种数 = 1, 销售金额 = amount, 成本金额 = cost, 仓库ID = lib1, 业务员 = "王五" }, ref id));
            return id;
        }

        /// <summary>A purchase receipt of erasers at 1.5, put into the state the purchase audit gives (its audit stops on hidden strings).</summary>
        static void Receipt(int sup, string no, DateTime day, decimal qty)
        {
            // The amount is the quantity times 1.5, so 10 erasers give 15.
            o_Piao_In p = new o_Piao_In { 供应商ID = sup, 仓库ID = lib1, 入库方式 = "采购入库", 日期 = day, 时间 = day, 票号 = no, 品种数 = 1, 入库金额 = qty * 1.5m, 票状态 = "草稿" };
            Assert.Equal("", Parameters.CaiGou.采购订单.New_采购入库单(p, new[] { new o_Zhang_In { 商品ID = eraser, 数量 = qty, 进价 = 1.5m, 金额 = qty * 1.5m, 时间 = day, 序号 = 1, 帐供应商ID = sup } }));
            // Saved as a draft first, then only its status is changed.
            p.票状态 = "采购入库";
            Assert.True(biz_Piao_In.Modify(p, "票状态"));
        }

        /// <summary>Opens the window as the program does (CommandGenerator over Query.dll) and lets its Load/Shown run.</summary>
        static Form Open(string cls)
        {
            StartPath(typeof(Query.FrmQ_NowLib));
            // Query.dll is loaded by name. On failure the message shows AppStartPath and whether
            // the type can be created directly.
            ICommand cmd = CommandGenerator.GetCommand("Query." + cls, "Query.dll");
            Assert.True(cmd != null, global_Set.AppStartPath + " " + Activator.CreateInstance(typeof(Query.FrmQ_NowLib).Assembly.GetType("Query." + cls)));
            global_Set.willThrowSqlError = false;   // as Program.Main runs: a refused query leaves its grid empty
            try
            {
                cmd.Execute(null, new ControlParameters());
                // Twenty DoEvents passes let the window's queued Load and Shown work run before
                // the test reads it.
                for (int i = 0; i < 20; i++)
                    Application.DoEvents();
            }
            finally { global_Set.willThrowSqlError = true; }
            // The command object is the window itself.
            return (Form)cmd;
        }

        /// <summary>
        /// Rows are read in grid order; Convert.ToString turns a null cell into "".
        /// </summary>
        static string[] Col(Form f, string grid, string column) =>
            Field<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        static void Dates(Form f, string name, DateTime from, DateTime to)
        {
            // Only the control's begin and end dates are set; callers then run the window's own
            // refresh method where they need one.
            Common.DateInterval d = Field<Common.DateInterval>(f, name);
            d._BeginDate = from;
            d._EndDate = to;
        }

        [Fact]
        public void CurrentStock_ListsStockRows_NarrowedByWarehouseAndQuantity()
        {
            Form f = Open("FrmQ_NowLib");
            // One row per stock entry: 90 pencils are left after the audited sale, and the three
            // rows add up to 148.
            Assert.Equal(new[] { "90.0000", "50.0000", "8.0000" }, Col(f, "dgv_明细", "数量"));
            Assert.Contains("合计数量:148.00", Field<Label>(f, "lb_合计").Text);
            // Tab 2 narrows the detail to warehouse two, which holds only erasers.
            Field<System.Windows.Forms.TabControl>(f, "tabS_Libs").SelectedIndex = 2;
            Assert.Equal(new[] { "二号仓" }, Col(f, "dgv_明细", "仓库名称"));
            Field<RadioButton>(f, "radio_汇总查询").Checked = true;
            Field<System.Windows.Forms.TabControl>(f, "tabS_Libs").SelectedIndex = 0;
            // The summary adds the eraser rows of both warehouses: 50 + 8 = 58.
            Assert.Equal(new[] { "90", "58" }, Col(f, "dgv_汇总", "库存数量"));
            // With the first quantity filter and 1000, the summary is empty against totals of 90
            // and 58.
            Field<ComboBox>(f, "cb_库存数量过滤").SelectedIndex = 0;
            Field<TextBox>(f, "txt_数量").Text = "1000";
            Call(f, "RefreshData");
            Assert.Empty(Col(f, "dgv_汇总", "库存数量"));
            f.Close();
        }

        [Fact]
        public void SerialNumbers_ListedAndNarrowedByGoodsName()
        {
            Form f = Open("FrmQ_序列号管理");
            Assert.Equal(new[] { "SN-1", "SN-2" }, Col(f, "dgv_Main", "序列号"));
            Field<TextBox>(f, "txt_品名").Text = "橡皮";
            Call(f, "refresh");
            // Both serials belong to erasers, so filtering by 铅笔 below leaves none.
            Assert.Equal(2, Col(f, "dgv_Main", "序列号").Length);
            Field<TextBox>(f, "txt_品名").Text = "铅笔";
            Call(f, "refresh");
            Assert.Empty(Col(f, "dgv_Main", "序列号"));
            f.Close();
        }

        [Fact]
        public void PurchaseOrders_ListedWithLinesAndTotals_NarrowedByDate()
        {
            Form f = Open("FrmQ_采购订单查询");
            Assert.Equal(new[] { "DD1" }, Col(f, "dgv_票", "票号_采购订单"));
            // DD1's single line is 200 pencils at 1, so its amount is 200.
            Assert.Contains("金额:200.00元", Field<TextBox>(f, "txt_票合计").Text);
            Assert.Equal(new[] { "200.0000" }, Col(f, "dgv_明细", "数量_采购单明细"));
            Dates(f, "dtp_日期_采购单", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Call(f, "RefreshData_Piao");
            Assert.Empty(Col(f, "dgv_票", "票号_采购订单"));
            f.Close();
        }

        [Fact]
        public void PurchaseQuery_ListsReceiptsAndLines_NarrowedByPinyinAndDate()
        {
            Form f = Open("FrmQ_采购查询");
            Dates(f, "dtp_日期_采购单", DateTime.Today.AddDays(-5), DateTime.Today);
            Call(f, "RefreshData_Piao");
            // Sorted first, since the grid's order of the two receipts isn't asserted.
            Assert.Equal(new[] { "CG1", "CG2" }, Col(f, "dgv_票", "票号").OrderBy(x => x));
            Assert.Equal(new[] { "文具批发", "文具批发" }, Col(f, "dgv_票", "供应商名称"));
            Dates(f, "dtp_日期_采购明细", DateTime.Today.AddDays(-5), DateTime.Today);
            Field<TextBox>(f, "txt_拼音码明细").Text = "XP";
            Call(f, "RefreshData_AllMingXi");
            // XP is the eraser's pinyin code; both receipt lines match, and 15 + 9 = 24.
            Assert.Contains("共2条记录合计:24.00", Field<Control>(f, "txt_明细合计").Text);
            Dates(f, "dtp_日期_采购单", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Call(f, "RefreshData_Piao");
            Assert.Empty(Col(f, "dgv_票", "票号"));
            f.Close();
        }

        [Fact]
        public void PurchaseRanking_RanksTheGoodsBoughtPerDay()
        {
            Form f = Open("FrmQ_采购排行榜");
            Dates(f, "dtp_商品排行", DateTime.Today.AddDays(-5), DateTime.Today);
            Call(f, "Refresh_商品排行");
            // One row per receipt day, the larger first: 10 and 6 erasers at 1.5.
            Assert.Equal(new[] { "15", "9" }, Col(f, "dgv_商品排行", "采购额"));
            Dates(f, "dtp_商品排行", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Call(f, "Refresh_商品排行");
            Assert.Empty(Col(f, "dgv_商品排行", "采购额"));
            f.Close();
        }

        [Fact]
        public void SalesQuery_ListsSlipsWithSalesmanAndWarehouse_NarrowedByDate()
        {
            Form f = Open("FrmQ_销售查询");
            Dates(f, "dtp_日期1", DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1));
            Call(f, "RefreshData_Piao");
            Assert.Contains("零售" + DateTime.Today.AddDays(-2).Ticks, Col(f, "dgv_票", "票号"));
            Assert.Contains("网店" + DateTime.Today.AddDays(-2).Ticks, Col(f, "dgv_票", "票号"));
            // The grid cells end in a space, as the expected values show.
            Assert.All(Col(f, "dgv_票", "业务员"), s => Assert.Equal("王五 ", s));
            Assert.All(Col(f, "dgv_票", "仓库"), s => Assert.Equal("一号仓 ", s));
            Dates(f, "dtp_日期1", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Call(f, "RefreshData_Piao");
            Assert.Empty(Col(f, "dgv_票", "业务员"));
            f.Close();
        }

        [Fact]
        public void SalesRanking_RanksTheGoodsSold()
        {
            Form f = Open("FrmQ_销售排行榜");
            Dates(f, "dtp_商品排行", DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1));
            Field<Button>(f, "btn_查询_商品排行").PerformClick();
            // Pencils sold 10 for 20 and erasers 3 for 9, so the totals are 13 and 29.
            Assert.Equal(new[] { "铅笔", "橡皮" }, Col(f, "dgv_商品排行", "品名"));
            Assert.Contains("合计数量: 13   合计金额:29.00", Field<Control>(f, "txt_商品排行").Text);
            // the profit-analysis chart: retail takings per goods
            Field<DateTimePicker>(f, "dt_起始日期").Value = DateTime.Today.AddDays(-5);
            Field<DateTimePicker>(f, "dt_结束日期").Value = DateTime.Today;
            Field<ComboBox>(f, "cb_项目").SelectedIndex = 1;
            Field<ComboBox>(f, "cb_数据").SelectedIndex = 0;
            Call(f, "gReport_Initialize");
            // The first chart value is 20, the audited retail sale of pencils.
            Assert.Equal(20, Field<grproLib.GridppReport>(f, "gReport").ControlByName("Chart").AsChart.get_Value(0, 0));
            Dates(f, "dtp_商品排行", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Field<Button>(f, "btn_查询_商品排行").PerformClick();
            Assert.Empty(Col(f, "dgv_商品排行", "品名"));
            f.Close();
        }

        [Fact]
        public void StockTurnover_CountsEachGoodsInAndOut_NarrowedByCode()
        {
            Form f = Open("FrmQ_进销存统计");
            Dates(f, "dtp_日期1", DateTime.Today.AddDays(-5), DateTime.Today);
            Call(f, "Refresh_Data");
            Assert.Equal(new[] { "铅笔", "橡皮" }, Col(f, "dgv_商品", "品名"));
            // 数量1 holds the 16 erasers received (10 + 6), and 数量4 the 10 pencils sold.
            Assert.Equal(new[] { "0", "16" }, Col(f, "dgv_商品", "数量1"));
            Assert.Equal(new[] { "10", "0" }, Col(f, "dgv_商品", "数量4"));
            // No goods has this code, so the grid empties.
            Field<TextBox>(f, "txt_编码").Text = "ZZZ";
            Call(f, "Refresh_Data");
            Assert.Empty(Col(f, "dgv_商品", "品名"));
            f.Close();
        }

        [Fact]
        public void SalesOrders_ListedWithLines_NarrowedByDate()
        {
            Form f = Open("FrmQ_销售订单查询");
            Assert.Equal(new[] { "XD1" }, Col(f, "dgv_票", "票号"));
            Assert.Equal(new[] { "20.0000" }, Col(f, "dgv_明细", "数量"));
            Dates(f, "dtp_日期1", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Call(f, "RefreshData_Piao");
            Assert.Empty(Col(f, "dgv_票", "票号"));
            f.Close();
        }

        [Fact]
        public void SingleGoodsFlow_ListsTheGoodsMovementsAndItsStock()
        {
            Form f = Open("FrmQ_单品流通表");
            // Set by reflection in place of choosing the goods in the window.
            typeof(Query.FrmQ_单品流通表).GetField("_oGoods", Any).SetValue(f, biz_Goods.Query_oByID(pencil.ToString()));
            Field<Button>(f, "btn_查询").PerformClick();
            // The pencil's one movement is the audited sale of 10, which leaves the stock at 90.
            Assert.Equal(new[] { "-10" }, Col(f, "dgv_单品库存变化", "商品数量"));
            Assert.Equal("90", Field<Control>(f, "txt_库存量").Text);
            f.Close();
        }

        [Fact]
        public void WebShopSales_ListOnlyTheWebShopSlips()
        {
            Form f = Open("FrmQ_网店销售查询");
            Dates(f, "dtp_日期1", DateTime.Today.AddDays(-5), DateTime.Today);
            Call(f, "RefreshData_Piao");
            // Only the web-shop slip of 9 is listed, not the retail one.
            Assert.Equal(new[] { "9.0000" }, Col(f, "dgv_票", "销售金额_销售单"));
            f.Close();
        }

        [Fact]
        public void CustomerArrears_ListsCustomersOwingMoreThanTheAmount()
        {
            // An extra retail slip of 7 is added for yesterday, and its payment is updated. The
            // test then expects 5 owing. The slip has no goods lines and stays in the shared
            // database for the tests that run after this one.
            Assert.True(new db_Piao_Out().Update_票的付款(Slip(biz_Customer.GetDefaultCustomer(), "零售", DateTime.Today.AddDays(-1), 7, 1).ToString(), "2", "0", "5", "2", ""));
            Form f = Open("Frm_近效期商品查询");
            Field<TextBox>(f, "txt_欠款金额大于").Text = "1";
            Field<Button>(f, "btn_查询_顾客欠款").PerformClick();
            Assert.Equal(new[] { "5" }, Col(f, "dgv_顾客欠款", "欠款合计"));
            Field<TextBox>(f, "txt_欠款金额大于").Text = "100";
            Field<Button>(f, "btn_查询_顾客欠款").PerformClick();
            // Nobody owes more than 100, so no row is left.
            Assert.Equal(0, Field<DataGridView>(f, "dgv_顾客欠款").Rows.Count);
            f.Close();
        }

        [Fact]
        public void ExpenseQuery_ListsRecordsWithTotal_AndTheChartDrawsThem()
        {
            Form f = Open("FrmQ_费用登记查询");
            // The seeded rent expense of 30.
            Assert.Contains("30.0000", Col(f, "dgv_资产", "资产金额"));
            Assert.Contains("记录数：", Field<TextBox>(f, "txt_资产合计").Text);
            Dates(f, "date_日期资产", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
            Assert.Empty(Col(f, "dgv_资产", "资产金额"));
            f.Close();

            Form chart = Open("FrmQ_费用曲线图");
            // A public field, so GetField finds it without binding flags; it decides which series
            // ShowReport draws.
            chart.GetType().GetField("_ColumnNames_曲线图").SetValue(chart, "供应商");
            Call(chart, "ShowReport");
            grproLib.IGRChart c = Field<grproLib.GridppReport>(chart, "gReport").ControlByName("GRChart1").AsChart;
            Assert.Equal("供应商", c.get_SeriesLabel(0));
            // The one series carries the expense of 30.
            Assert.Equal(30, c.get_Value(0, 0));
            chart.Close();
        }
    }
}

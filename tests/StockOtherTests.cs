// Stock.dll: transfers, stocktaking and process templates through their own code, on a fresh account-set database
// of the SQL Server stand-in. Jobs that stop at hidden strings in Parameters (transfer lines through db_Zhang_To, the
// batch fill of a stocktaking, the loss/overflow audit, split/merge/processing) are not tested.
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    public class StockOtherTests
    {
        /// <summary>
        /// Runs once for the class. Share makes a new database the program's shared connection, and
        /// the rights object is left empty.
        /// </summary>
        static StockOtherTests()
        {
            Share("p010c_" + DateTime.Now.Ticks);
            global_Set.sNowOperatorName = "admin";
            biz_Right.os_NowOperatorRights = new os_Right();
        }

        /// <summary>
        /// Both helpers return the new record's ID through ref. Callers append Ticks to names,
        /// because every test in the class writes to the same database.
        /// </summary>
        static int Lib(string name) { int id = 0; Assert.True(biz_Lib.Add(new o_Lib { 仓库名称 = name }, ref id)); return id; }
        static int Goods(string name) { int id = 0; Assert.True(biz_Goods.Add(new o_Goods { 品名 = name, 单位 = "个", 商家编码 = name }, ref id)); return id; }

        [Fact]
        public void Transfer_SlipWithoutLinesIsRefused_LinesWithQuantityPass()
        {
            int a = Lib("调出库"), b = Lib("调入库"), g = Goods("调库笔" + DateTime.Now.Ticks);
            // Warehouse a holds 10 of the goods at price 2.
            Assert.True(biz_NowLib.Add(new o_NowLib { 仓库ID = a, 商品ID = g, 数量 = 10, 进价 = 2, 批号 = "", 入库日期 = DateTime.Today }));
            var f = new Stock.Frm_ToLib_Edit { _oLibFrom = biz_Lib.Query_oByID(a.ToString()), _oLibTo = biz_Lib.Query_oByID(b.ToString()) };
            DataGridView dgv = Field<DataGridView>(f, "dgv_Main");
            f.Show();
            // check_ZhangInfo returns a message while the grid is empty and "" once a line is
            // filled.
            Assert.Equal("商品列表没有填写", Call(f, "check_ZhangInfo"));

            dgv.Rows.Add();
            // The current cell is placed on row 0 first because Add_一行商品 writes into the row that
            // holds it.
            dgv.CurrentCell = dgv.Rows[0].Cells["品名"];
            f.Add_一行商品(biz_Goods.Query_oByID(g.ToString()), biz_NowLib.Query_osByCond(" where 仓库ID=" + a + " and 商品ID=" + g).objs[0]);
            Assert.Equal("", Call(f, "check_ZhangInfo"));
            // The line's quantity is taken from the stock row, 10.
            Assert.Equal(10m, Convert.ToDecimal(dgv.Rows[0].Cells["数量"].Value));
            Assert.True((bool)Call(f, "Check_库存充足"));
            // Raising the quantity to 11 exceeds the 10 in stock, so Check_库存充足 turns false.
            dgv.Rows[0].Cells["数量"].Value = 11;
            Assert.False((bool)Call(f, "Check_库存充足"));
            f.Close();
        }

        [Fact]
        public void SimpleStocktaking_CountsAreSavedWithTheirDifference()
        {
            int lib = Lib("盘点库"), g1 = Goods("盘点尺" + DateTime.Now.Ticks), g2 = Goods("盘点胶" + DateTime.Now.Ticks);
            int pid = 0, piid = 0;
            Assert.True(biz_PanDian.Add(new o_PanDian { 开始日期 = DateTime.Today, 备注 = "简易盘点" }, ref pid));
            o_PanDianPi pi = new o_PanDianPi { 盘点ID = pid, 仓库ID = lib, 批名称 = "简易盘点", 开始时间 = DateTime.Today };
            Assert.True(biz_PanDianPi.Add(pi, ref piid));
            pi.盘点批ID = piid;
            // Stock is 10 for g1 and 4 for g2.
            Assert.True(biz_PanDianDetail.Add(new o_PanDianDetail { 盘点批ID = piid, 商品ID = g1, 库存数量 = 10, 批号 = "" }));
            Assert.True(biz_PanDianDetail.Add(new o_PanDianDetail { 盘点批ID = piid, 商品ID = g2, 库存数量 = 4, 批号 = "" }));

            var f = new Stock.Frm_简易盘点();
            // The batch is handed to the window through its private field, then the list is loaded
            // from the database.
            f.GetType().GetField("_oCurrentPanDianPi", Any).SetValue(f, pi);
            f.Refresh_盘点商品列表();
            Assert.Equal(2, f.dgv_Main.Rows.Count);
            f.dgv_Main.Rows[0].Cells["盘点数量"].Value = "8";
            f.dgv_Main.Rows[1].Cells["盘点数量"].Value = "6";
            f.dgv_Main.Rows[1].Cells["盘点数量"].Value = "x";     // not a count: the count and its difference are cleared
            f.Save_盘点商品列表(null);

            DataTable dt = new db_PanDianDetail().SelectByCond("盘点批ID=" + piid + " order by 商品ID").Tables[0];
            Assert.Equal(8m, Convert.ToDecimal(dt.Rows[0]["盘点数量"]));
            // The difference is the counted quantity minus the stock: 8 − 10 = −2. g1 was added
            // first, so with order by 商品ID it comes first.
            Assert.Equal(-2m, Convert.ToDecimal(dt.Rows[0]["差异数量"]));
            // The second row ends at "x", which is not a number, so both its count and its
            // difference are stored as 0.
            Assert.Equal(0m, Convert.ToDecimal(dt.Rows[1]["盘点数量"]));
            Assert.Equal(0m, Convert.ToDecimal(dt.Rows[1]["差异数量"]));
        }

        /// <summary>
        /// Cell names end with tag. Only the raw-material grid has 克重, which is set to the
        /// quantity.
        /// </summary>
        static void Line(DataGridView dgv, string tag, int goods, decimal qty, int lib)
        {
            DataGridViewRow r = dgv.Rows[dgv.Rows.Add()];
            r.Cells["ID" + tag].Value = 0; r.Cells["状态" + tag].Value = "新增"; r.Cells["商品ID" + tag].Value = goods;
            r.Cells["名称" + tag].Value = "n"; r.Cells["数量" + tag].Value = qty; r.Cells["仓库ID" + tag].Value = lib;
            if (tag == "原料Tag") r.Cells["克重"].Value = qty;
        }

        [Fact]
        public void ProcessTemplate_IsSavedWithItsLinesAndListed()
        {
            int lib = Lib("加工库"), m1 = Goods("面粉" + DateTime.Now.Ticks), m2 = Goods("糖" + DateTime.Now.Ticks), p = Goods("蛋糕" + DateTime.Now.Ticks);
            string name = "蛋糕工艺" + DateTime.Now.Ticks;
            var f = new Stock.FrmD_工艺模板编辑 { _str_新增或修改 = "新增" };
            DataGridView yl = Field<DataGridView>(f, "dgv_原料"), cp = Field<DataGridView>(f, "dgv_产品");
            Field<TextBox>(f, "txt_工艺名称").Text = name;
            Line(yl, "原料Tag", m1, 2, lib);
            Line(yl, "原料Tag", m2, 0.5m, lib);
            Line(cp, "产品Tag", p, 1, lib);
            Assert.Equal("", Call(f, "Save"));

            var m = new Stock.Frm_工艺管理();
            Field<TextBox>(m, "txt_品名").Text = name;
            Call(m, "refreshDgv_工艺模板");
            DataGridView main = Field<DataGridView>(m, "dgv_main");
            Assert.Equal(1, main.Rows.Count);
            // The quantities 2 and 0.5 are listed in line order, each with two decimals, joined by
            // ";".
            Assert.Equal("2.00;0.50", main.Rows[0].Cells["加工前_数量"].Value);
            Assert.StartsWith("蛋糕", (string)main.Rows[0].Cells["加工后_品名"].Value);
        }
    }
}

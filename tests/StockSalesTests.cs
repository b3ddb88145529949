// Stock.dll: sales delivery, sales orders and POS, through their own code, on a fresh account-set database of the
// SQL Server stand-in. Not tested: order approval (忙状态控制.TestBusy_票 is built from hidden strings and
// answers "busy"), the delivery window Frm_OutLib_Edit an order's slip opens in (its Load reads hidden column names),
// the payment dialog (Finance's FrmD_销售_Pay builds its account list from hidden strings): slips are audited as it
// hands them to 销售出库.Auditing_Trans_销售审核.
using System;
using System.Reflection;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    public class StockSalesTests : IDisposable
    {
        // the warehouse limit and the negative-stock rule that tests here set are put back for the other classes
        readonly int limitLib = global_Set.LimitLibID;
        readonly bool negativeStock = global_Set.Allow产生负库存;
        public void Dispose() { global_Set.LimitLibID = limitLib; global_Set.Allow产生负库存 = negativeStock; }

        static StockSalesTests()
        {
            DBConnect c = Share("p010b_" + DateTime.Now.Ticks);
            StartPath(typeof(Stock.Frm_OutOrder));   // the order list and POS open through CommandGenerator
            global_Set.sNowOperatorName = "admin";
            biz_Right.os_NowOperatorRights = new os_Right();
            int lib = 0;
            Assert.True(biz_Lib.Add(new o_Lib { 仓库名称 = "门店" }, ref lib));
            // the window's warehouse list (Common.MyComboBox, Libs) takes warehouses with Card_Print = 1, which biz_Lib doesn't write
            c.ExecuteSQL("update tb_Lib set Card_Print = 1");
        }

        static decimal StockOf(int goods) { return biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量; }
        static int Lines(Form f)
        {
            int n = 0;
            foreach (DataGridViewRow r in Field<DataGridView>(f, "dgv_Main").Rows) if (Convert.ToString(r.Cells["商品ID"].Value) != "") n++;
            return n;
        }

        // runs a handler, answering OK to the message boxes and dialogs it opens
        static void Accepting(Action handler)
        {
            try { Ticking(300, () => { foreach (Form m in Application.OpenForms) if (m.Modal) { m.DialogResult = DialogResult.OK; break; } }, handler); }
            catch (TargetInvocationException) { }
        }

        // goods with 10 in stock in the warehouse
        static int Goods(string name, decimal price)
        {
            int id = 0;
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = name + DateTime.Now.Ticks, 单位 = "个", 零售价 = price, 参考售价 = price, 商家编码 = name + DateTime.Now.Ticks }, ref id));
            Assert.Equal("", Parameters.KuCun.库存管理.SaveNowLib(new o_NowLib { 商品ID = id, 仓库ID = biz_Lib.QueryAll().objs[0].仓库ID, 数量 = 10, 进价 = 2 }, Parameters.KuCun.库存管理.Enum是否允许新增库存.允许新增库存, false));
            return id;
        }

        // the payment dialog (Finance's FrmD_销售_Pay) hands the slip to the sales audit this way
        static string Audit(int slipId)
        {
            o_Piao_Out o = biz_Piao_Out.Query_oByID(slipId.ToString());
            o_Customer c = biz_Customer.GetDefaultCustomer();
            var pay = new Parameters.XiaoShou.stru_销售收款参数集 { Int_票ID = slipId, 顾客ID = c.顾客ID, S顾客 = c.顾客名称, 日期 = DateTime.Today, 财务记录类型 = enumFinanceRec.普通销售, deci_收款额 = o.销售金额, deci_收银 = o.销售金额 };
            pay.stru_收款方式 = new[] { new Parameters.XiaoShou.stru_销售一种收款信息 { 付款方式 = "现金", 金额 = o.销售金额, 资产分类ID = 1 } };
            return Parameters.XiaoShou.销售出库.Auditing_Trans_销售审核(pay);
        }

        static Stock.Frm_OutLib_EditX NewDelivery(params decimal[] qty)
        {
            var f = new Stock.Frm_OutLib_EditX { _type_销售方式 = "销售" };
            f.Show();
            f._o数据层.oCustomer = biz_Customer.GetDefaultCustomer();
            int row = -1;
            foreach (decimal q in qty)
            {
                int g = Goods("铅笔", 5);
                Assert.Equal("", f.mod_销售明细.do_新增一行商品_商品选择窗口(biz_Goods.Query_oByID(g.ToString()), biz_NowLib.Query_oByCond(" where 商品ID=" + g), "", true, ref row));
                f.mod_销售明细.Do_销售单_赋值(row, "数量", q.ToString());
            }
            return f;
        }

        [Fact]
        public void SalesDelivery_SavedWithTwoLines_AuditLowersStock_ReopensWithItsLines()
        {
            var f = NewDelivery(3, 4);
            Assert.Equal("", f.do_save_data(false, ""));
            int id = f._o数据层.oPiao.销售票ID;
            f.Close();
            o_Zhang_Out[] lines = biz_Zhang_Out.Query_osByCond("销售票ID=" + id).objs;
            Assert.Equal(2, lines.Length);
            Assert.Equal(10m, StockOf(lines[0].商品ID));

            Assert.Equal("", Audit(id));
            Assert.Equal(7m + 6m, StockOf(lines[0].商品ID) + StockOf(lines[1].商品ID));

            var reopened = new Stock.Frm_OutLib_EditX(id, Stock.Enum_State.已审核);
            reopened.Show();
            Assert.Equal(2, Lines(reopened));
            reopened.Close();
        }

        [Fact]
        public void SalesDelivery_WithoutGoodsIsRefused_AndAboveStockIsNotTakenOut()
        {
            var empty = new Stock.Frm_OutLib_EditX { _type_销售方式 = "销售" };
            empty.Show();
            Assert.Equal("您并没有选择任何商品。", Call(empty, "check_ZhangInfo"));
            empty.Close();

            var f = NewDelivery(12);
            Assert.Equal("", f.do_save_data(false, ""));
            int id = f._o数据层.oPiao.销售票ID;
            f.Close();
            int goods = biz_Zhang_Out.Query_osByCond("销售票ID=" + id).objs[0].商品ID;
            global_Set.Allow产生负库存 = false;
            Assert.NotEqual("", Audit(id));
            Assert.Equal(10m, StockOf(goods));
        }

        [Fact]
        public void SalesOrder_SavedListedReopenedChanged_DraftDeleted_TurnsIntoASalesSlip()
        {
            int g1 = Goods("本子", 6), g2 = Goods("尺子", 4);
            var e = new Stock.Frm_OutOrder_Edit { _WindowState = "新增", TopLevel = true };
            e.Show();
            foreach (int g in new[] { g1, g2 })
            {
                DataGridView d = Field<DataGridView>(e, "dgv_Main");
                d.CurrentCell = d.Rows[d.Rows.Count - 1].Cells["品名"];
                e.Add_一行商品(biz_Goods.Query_oByID(g.ToString()));
            }
            Assert.Equal("", Call(e, "SavePiaoZhangData"));
            int id = e._oPiaoOutOrderA.订单票ID;
            e.Close();

            var list = (Stock.Frm_OutOrder)CommandGenerator.GetCommand("Stock.Frm_OutOrder", "Stock.dll");
            list.Show();
            Assert.Single(Field<ListView>(list, "lstv_草稿").Items);

            var e2 = new Stock.Frm_OutOrder_Edit { _WindowState = "修改", _PiaoOutID = id.ToString(), TopLevel = true };
            e2.Show();
            Assert.Equal(2, Lines(e2));
            DataGridView d2 = Field<DataGridView>(e2, "dgv_Main");
            foreach (DataGridViewRow r in d2.Rows)
                if (Convert.ToString(r.Cells["商品ID"].Value) == g1.ToString())
                {
                    r.Cells["数量"].Value = 5m;
                    Call(e2, "dgv_Main_CellEndEdit", d2, new DataGridViewCellEventArgs(d2.Columns["数量"].Index, r.Index));
                }
            Assert.Equal("", Call(e2, "SavePiaoZhangData"));
            e2.Close();
            Assert.Equal(5m, biz_Zhang_Out_Order.Query_osByCond(" where 订单票ID=" + id + " and 商品ID=" + g1).objs[0].数量);

            // a draft is deleted from its window with its lines
            var e3 = new Stock.Frm_OutOrder_Edit { _WindowState = "新增", TopLevel = true };
            e3.Show();
            DataGridView d3 = Field<DataGridView>(e3, "dgv_Main");
            d3.CurrentCell = d3.Rows[d3.Rows.Count - 1].Cells["品名"];
            e3.Add_一行商品(biz_Goods.Query_oByID(g2.ToString()));
            Assert.Equal("", Call(e3, "SavePiaoZhangData"));
            int id3 = e3._oPiaoOutOrderA.订单票ID;
            Accepting(() => Call(e3, "btn_删除单据_Click", null, EventArgs.Empty));
            Assert.Null(biz_Piao_Out_Order.Query_oByID(id3.ToString()));
            Assert.Null(biz_Zhang_Out_Order.Query_osByCond(" where 订单票ID=" + id3));

            // approved as checkCode_审核 would store it, then turned into a slip from the approved list
            o_Piao_Out_Order o = biz_Piao_Out_Order.Query_oByID(id.ToString());
            o.状态 = "已审核";
            Assert.True(new db_Piao_Out_Order().Update(o, "状态"));
            Call(list, "refresh_List已审核");
            foreach (ListViewItem it in Field<ListView>(list, "lstv_已审核").Items) it.Checked = it.Tag.ToString() == id.ToString();
            global_Set.LimitLibID = biz_Lib.QueryAll().objs[0].仓库ID;
            // the slip's window loads when the X server maps it, and its Load stops (see above): messages are pumped
            // until it has, so that it stops in this test and not in a later test's message box
            bool loaded = false;
            System.Threading.ThreadExceptionEventHandler stopped = (s, ex) => loaded = true;
            Application.ThreadException += stopped;
            Accepting(() => { Call(list, "btn_新入库票_Click", null, EventArgs.Empty); for (int i = 0; i < 100 && !loaded; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } });
            Application.ThreadException -= stopped;
            o_Piao_Out slip = biz_Piao_Out.Query_oByCond("订单票ID=" + id);
            Assert.Equal(2, biz_Zhang_Out.Query_osByCond("销售票ID=" + slip.销售票ID).objs.Length);
            Assert.Equal(5m * 6 + 1m * 4, slip.销售金额);
            list.Close();
        }

        [Fact]
        public void PosSale_LinesSavedAsSlip_AuditLowersStock_QuantityAboveStockIsFlagged()
        {
            int g1 = Goods("面包", 5), g2 = Goods("牛奶", 3);
            var f = (Stock.Frm_LibPOS)CommandGenerator.GetCommand("Stock.Frm_LibPOS", "Stock.dll");
            global_Set.str_界面放大倍数 = "1倍";
            f.Show();
            f.Add_一行商品(biz_Goods.Query_oByID(g1.ToString()), biz_NowLib.Query_oByCond(" where 商品ID=" + g1), 12, 0);
            Assert.StartsWith("库存不足", (string)Call(f, "Check_指定行数量超过库存", 0));
            Call(f, "ModifyAmount", 0, 2m);
            Assert.Equal("", Call(f, "Check_指定行数量超过库存", 0));
            f.Add_一行商品(biz_Goods.Query_oByID(g2.ToString()), biz_NowLib.Query_oByCond(" where 商品ID=" + g2), 4, 0);

            // Pay() saves the slip, then hands it to the payment dialog and the sales audit
            Assert.True((bool)Call(f, "SavePiaoZhang"));
            o_Piao_Out slip = Field<o_Piao_Out>(f, "_oPiaoOut");
            f.Close();
            Assert.Equal(2, biz_Zhang_Out.Query_osByCond("销售票ID=" + slip.销售票ID).objs.Length);
            Assert.Equal(2m * 5 + 4m * 3, slip.销售金额);
            Assert.Equal("", Audit(slip.销售票ID));
            Assert.Equal(8m, StockOf(g1));
            Assert.Equal(6m, StockOf(g2));
        }
    }
}

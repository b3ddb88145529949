/*
 * Checks data-layer rules directly through the biz_ classes and 库存管理, without windows, on a
 * database the static constructor prepares once for the class. Each test makes its own goods with
 * tick-based names, so stock counts start from known values. AuditedSale builds a slip, its line
 * and the payment set, and audits it. The sale test then reverses the audit, reading stock and
 * slip state after each step.
 */
using System;
using Frame;
using Frame.Database;
using Parameters;
using Parameters.KuCun;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules of the data layer (Parameters.dll) that the windows rest on, through its biz_ classes, on a fresh
    /// account-set database of the SQL Server stand-in.
    /// </summary>
    public class ParametersTests
    {
        /// <summary>
        /// Runs once before the first test of the class, so every test here shares this database.
        /// </summary>
        static ParametersTests()
        {
            StandIn.Share("p007_" + DateTime.Now.Ticks);
        }

        static int NewGoods(string name)
        {
            o_Goods g = new o_Goods();
            g.品名 = name;
            g.单位 = "支";
            g.零售价 = 1.5m;
            // The barcode is "69" plus the name's hash in hex, so different names normally get
            // different barcodes.
            g.条码 = "69" + name.GetHashCode().ToString("x");
            int id = 0;
            Assert.True(biz_Goods.Add(g, ref id));
            return id;
        }

        [Fact]
        public void Supplier_SaveChecksThenAddsAndChanges()
        {
            string name = "供应商" + DateTime.Now.Ticks;
            o_Supplier s = new o_Supplier();
            int id = 0;
            // Checks come in order: an empty name is refused before the discount is checked. The
            // discount keeps its default until it is set to 1.
            Assert.Equal("请输入供应商名称！", biz_Supplier.保存供应商(s, ref id));
            s.名称 = name;
            Assert.Equal("采购折扣必须大于0！", biz_Supplier.保存供应商(s, ref id));

            s.采购折扣 = 1;
            s.联系电话 = "111";
            // A successful save returns "" and fills id.
            Assert.Equal("", biz_Supplier.保存供应商(s, ref id));
            Assert.True(id > 0);

            o_Supplier twin = new o_Supplier();
            twin.名称 = name;
            twin.采购折扣 = 1;
            int twinId = 0;
            Assert.Equal("该供应商名称已存在！", biz_Supplier.保存供应商(twin, ref twinId));

            // With 供应商ID set to the stored ID, the same call saves a change. The duplicate-name
            // check does not refuse it, and the phone becomes 222.
            s.供应商ID = id;
            s.联系电话 = "222";
            Assert.Equal("", biz_Supplier.保存供应商(s, ref id));
            Assert.Equal("222", biz_Supplier.Query_oByCond("名称='" + name + "'").联系电话);
        }

        [Fact]
        public void SaveNowLib_AddsToTheStockRowAndRefusesNegativeStock()
        {
            int goods = NewGoods("橡皮" + DateTime.Now.Ticks);
            o_NowLib add = new o_NowLib();
            add.商品ID = goods;
            add.仓库ID = 1;
            add.数量 = 10;
            add.进价 = 2;
            // Allowing new stock creates the row with 10.
            Assert.Equal("", 库存管理.SaveNowLib(add, 库存管理.Enum是否允许新增库存.允许新增库存, false));

            o_NowLib take = new o_NowLib();
            take.商品ID = goods;
            take.仓库ID = 1;
            take.数量 = -4;
            // A negative 数量 takes stock from the existing row: 10 − 4 = 6.
            Assert.Equal("", 库存管理.SaveNowLib(take, 库存管理.Enum是否允许新增库存.禁止新增库存, false));
            Assert.Equal(6m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);

            take.数量 = -7;
            // −7 would leave 6 − 7 = −1, so it is refused.
            Assert.Contains("不能产生负库存", 库存管理.SaveNowLib(take, 库存管理.Enum是否允许新增库存.禁止新增库存, false));
            take.仓库ID = 2;
            // Warehouse 2 has no row for this goods and new stock is forbidden, so this is refused
            // too, and the count stays 6.
            Assert.NotEqual("", 库存管理.SaveNowLib(take, 库存管理.Enum是否允许新增库存.禁止新增库存, false));
            Assert.Equal(6m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);
        }

        /// <summary>A slip of 3 x 5.00 of the goods (stock 10) for the customer, audited with `paid` in cash, the rest owed.</summary>
        static int AuditedSale(int goods, o_Customer c, decimal paid)
        {
            int customer = c.顾客ID;

            // Stock of 10 is added first, so a goods new to the test starts from exactly 10.
            o_NowLib stock = new o_NowLib();
            stock.商品ID = goods;
            stock.仓库ID = 1;
            stock.数量 = 10;
            stock.进价 = 2;
            Assert.Equal("", 库存管理.SaveNowLib(stock, 库存管理.Enum是否允许新增库存.允许新增库存, false));

            o_Piao_Out slip = new o_Piao_Out();
            slip.顾客ID = customer;
            slip.销售方式 = "零售";
            slip.票状态 = "销售收款";
            slip.日期 = DateTime.Today;
            slip.时间 = DateTime.Now;
            slip.票号 = "XS" + DateTime.Now.Ticks;
            slip.品种数 = 1;
            // 销售金额 15 is 3 × 5.00 and 成本金额 6 is 3 × 2, matching the line added below.
            slip.销售金额 = 15;
            slip.成本金额 = 6;
            slip.仓库ID = 1;
            int slipId = 0;
            Assert.True(biz_Piao_Out.Add(slip, ref slipId));

            o_Zhang_Out line = new o_Zhang_Out();
            line.销售票ID = slipId;
            line.商品ID = goods;
            line.仓库ID = 1;
            line.数量 = 3;
            line.卖价 = 5;
            line.销售金额 = 15;
            line.进价 = 2;
            line.成本金额 = 6;
            line.时间 = DateTime.Now;
            Assert.True(biz_Zhang_Out.Add(line));

            Parameters.XiaoShou.stru_销售收款参数集 pay = new Parameters.XiaoShou.stru_销售收款参数集();
            pay.Int_票ID = slipId;
            pay.顾客ID = customer;
            pay.S顾客 = c.顾客名称;
            pay.日期 = DateTime.Today;
            pay.财务记录类型 = enumFinanceRec.普通销售;
            pay.deci_收款额 = paid;
            pay.deci_收银 = paid;
            // The owed part is 15 − paid. With paid 15, as in the audit test, nothing is owed.
            pay.deci_欠款额 = 15 - paid;
            Parameters.XiaoShou.stru_销售一种收款信息 cash = new Parameters.XiaoShou.stru_销售一种收款信息();
            cash.付款方式 = "现金";
            cash.金额 = paid;
            // One cash payment carries the whole paid amount, booked to asset category 1.
            cash.资产分类ID = 1;
            pay.stru_收款方式 = new[] { cash };
            Assert.Equal("", Parameters.XiaoShou.销售出库.Auditing_Trans_销售审核(pay));
            return slipId;
        }

        [Fact]
        public void SaleAudit_TakesTheLinesOutOfStock()
        {
            int goods = NewGoods("本子" + DateTime.Now.Ticks);
            int slipId = AuditedSale(goods, biz_Customer.GetDefaultCustomer(), 15);

            // Auditing takes the 3 sold out of the 10, leaving 7. The slip's state moves from 销售收款
            // to 销售出库.
            Assert.Equal(7m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);
            Assert.Equal("销售出库", biz_Piao_Out.Query_oByID(slipId.ToString()).票状态);

            // Reversing the audit puts the 3 back, giving 10 again, and restores 销售收款.
            Assert.Equal("", Parameters.XiaoShou.销售出库.Auditing_Trans_销售反审核(slipId.ToString()));
            Assert.Equal(10m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);
            Assert.Equal("销售收款", biz_Piao_Out.Query_oByID(slipId.ToString()).票状态);
        }

        [Fact]
        public void TypeTrees_ReadGoodsTypesAndCustomerCategories()
        {
            DBConnect c = base_db.dbFunction;
            int top = 0, sub = 0;
            // ExecuteSQL with ref returns the new row's ID, which then serves as the child's
            // Parent_ID.
            Assert.True(c.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) values (0, N'文具')", ref top));
            Assert.True(c.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) values (" + top + ", N'笔')", ref sub));
            // biz_GoodsType reads Name, Parent_ID and ID as 名称, 上级ID and 分类ID, as the asserts
            // show.
            o_GoodsType t = biz_GoodsType.Query_oByID(sub.ToString());
            Assert.Equal("笔", t.名称);
            Assert.Equal(top, t.上级ID);
            Assert.Contains(biz_GoodsType.QueryAll().objs, o => o.分类ID == top && o.名称 == "文具");

            o_CustomerTree ct = new o_CustomerTree();
            ct.名称 = "批发";
            ct.分类编号 = "1";
            // A customer category added through biz_CustomerTree must then be found by name among
            // QueryAll's objects.
            Assert.True(biz_CustomerTree.Add(ct));
            Assert.Contains(biz_CustomerTree.QueryAll().objs, o => o.名称 == "批发");
        }
    }
}

using System;
using Frame;
using Frame.Database;
using Parameters;
using Parameters.KuCun;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data layer (Parameters.dll) through its biz_ classes, on a fresh account-set database of the
    /// SQL Server stand-in (127.0.0.1,$SQLSERVER_PORT) made from Data/DefaultData.sql.
    /// </summary>
    public class ParametersTests
    {
        static ParametersTests()
        {
            global_Set.isAccessDatabase = false;
            ConnectMsg msg = new ConnectMsg();
            msg.sLoginName = "sa";
            msg.sPassword = "sa";
            msg.sServerName = "127.0.0.1";
            msg.str_实例名或端口号 = "," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "14330");
            msg.sIniDataBase = "p007_" + DateTime.Now.Ticks;
            DBConnect c = new DBConnect();
            if (!c.IniConnect(msg)) throw new Exception("stand-in: " + c.sErrMsg);
            base_db.dbFunction = c;
        }

        static int NewGoods(string name)
        {
            o_Goods g = new o_Goods();
            g.品名 = name;
            g.单位 = "支";
            g.零售价 = 1.5m;
            g.条码 = "69" + name.GetHashCode().ToString("x");
            int id = 0;
            Assert.True(biz_Goods.Add(g, ref id));
            return id;
        }

        [Fact]
        public void Goods_AddChangeFind()
        {
            int id = NewGoods("铅笔" + DateTime.Now.Ticks);
            o_Goods g = biz_Goods.Query_oByID(id.ToString());
            Assert.Equal(1.5m, g.零售价);

            g.零售价 = 2.25m;
            g.规格 = "HB";
            Assert.True(biz_Goods.Modify(g, "零售价,规格"));

            o_Goods found = biz_Goods.Query_oByCond(" where 条码='" + g.条码 + "'");
            Assert.Equal(id, found.商品ID);
            Assert.Equal(2.25m, found.零售价);
            Assert.Equal("HB", found.规格);
        }

        [Fact]
        public void Customer_AddChangeFind()
        {
            string name = "张三" + DateTime.Now.Ticks;
            o_Customer c = new o_Customer();
            c.顾客名称 = name;
            c.联系电话 = "123";
            int id = 0;
            Assert.True(biz_Customer.Add(c, ref id));

            c.顾客ID = id;
            c.联系电话 = "456";
            Assert.True(biz_Customer.Modify(c, "联系电话"));

            o_Customer found = biz_Customer.Query_oByCond("顾客名称='" + name + "'");
            Assert.Equal(id, found.顾客ID);
            Assert.Equal("456", found.联系电话);
            Assert.Equal("散客", biz_Customer.GetDefaultCustomer().顾客名称);
        }

        [Fact]
        public void Supplier_SaveChecksThenAddsAndChanges()
        {
            string name = "供应商" + DateTime.Now.Ticks;
            o_Supplier s = new o_Supplier();
            int id = 0;
            Assert.Equal("请输入供应商名称！", biz_Supplier.保存供应商(s, ref id));
            s.名称 = name;
            Assert.Equal("采购折扣必须大于0！", biz_Supplier.保存供应商(s, ref id));

            s.采购折扣 = 1;
            s.联系电话 = "111";
            Assert.Equal("", biz_Supplier.保存供应商(s, ref id));
            Assert.True(id > 0);

            o_Supplier twin = new o_Supplier();
            twin.名称 = name;
            twin.采购折扣 = 1;
            int twinId = 0;
            Assert.Equal("该供应商名称已存在！", biz_Supplier.保存供应商(twin, ref twinId));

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
            Assert.Equal("", 库存管理.SaveNowLib(add, 库存管理.Enum是否允许新增库存.允许新增库存, false));

            o_NowLib take = new o_NowLib();
            take.商品ID = goods;
            take.仓库ID = 1;
            take.数量 = -4;
            Assert.Equal("", 库存管理.SaveNowLib(take, 库存管理.Enum是否允许新增库存.禁止新增库存, false));
            Assert.Equal(6m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);

            take.数量 = -7;
            Assert.Contains("不能产生负库存", 库存管理.SaveNowLib(take, 库存管理.Enum是否允许新增库存.禁止新增库存, false));
            take.仓库ID = 2;
            Assert.NotEqual("", 库存管理.SaveNowLib(take, 库存管理.Enum是否允许新增库存.禁止新增库存, false));
            Assert.Equal(6m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);
        }

        /// <summary>A slip of 3 x 5.00 of the goods (stock 10) for the customer, audited with `paid` in cash, the rest owed.</summary>
        static int AuditedSale(int goods, o_Customer c, decimal paid)
        {
            int customer = c.顾客ID;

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
            pay.deci_欠款额 = 15 - paid;
            Parameters.XiaoShou.stru_销售一种收款信息 cash = new Parameters.XiaoShou.stru_销售一种收款信息();
            cash.付款方式 = "现金";
            cash.金额 = paid;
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

            Assert.Equal(7m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);
            Assert.Equal("销售出库", biz_Piao_Out.Query_oByID(slipId.ToString()).票状态);

            Assert.Equal("", Parameters.XiaoShou.销售出库.Auditing_Trans_销售反审核(slipId.ToString()));
            Assert.Equal(10m, biz_NowLib.Query_oByCond(" where 商品ID=" + goods).数量);
            Assert.Equal("销售收款", biz_Piao_Out.Query_oByID(slipId.ToString()).票状态);
        }

        [Fact]
        public void CustomerPayment_LowersTheSlipsAndTheCustomersDebt()
        {
            o_Customer c = biz_Customer.GetDefaultCustomer();
            int cid = c.顾客ID;
            int slipId = AuditedSale(NewGoods("尺子" + DateTime.Now.Ticks), c, 5);
            decimal owed = biz_Customer.Query_oByID(cid.ToString()).应收额;
            Assert.Equal(c.应收额 + 10, owed);

            stru_付款参数集 p = new stru_付款参数集();
            p.顾客或供应商ID = cid;
            p.顾客或供应商 = c.顾客名称;
            p.付款方式 = "现金";
            p.资产分类ID = 1;
            p.金额 = 6;
            p.优惠额 = 1;
            p.日期 = DateTime.Today;
            p.财务记录类型 = enumFinanceRec.顾客_应收;
            stru_单票付款信息 d = new stru_单票付款信息();
            d.票ID = slipId;
            d.付款额 = 6;
            d.优惠额 = 1;
            p.票付款明细 = new[] { d };
            Assert.Equal("", Parameters.CaiWu.销售收款.Save_Transact_顾客_对销售票付款(p).strMsg);
            Assert.Equal(3m, biz_Piao_Out.Query_oByID(slipId.ToString()).欠款额);
            Assert.Equal(owed - 7, biz_Customer.Query_oByID(cid.ToString()).应收额);
        }

        [Fact]
        public void ClearDatabase_EmptiesTheTickedTablesOnly()
        {
            NewGoods("胶水" + DateTime.Now.Ticks);
            Assert.True(biz_BusyState.SetBusy_票(Parameters.My_System.BusyState_功能.销售订单, 5));
            var map = Biz_Common.Get_数据清空对照表();
            var names = new System.Collections.ArrayList { map["商品"], map["忙状态"] };
            Assert.Null(Parameters.My_System.数据库.DeleteData(names));
            Assert.Equal(0, base_db.dbFunction.GetIntValue("select count(*) from 商品档案"));
            Assert.Null(biz_BusyState.QueryAll());
            Assert.NotNull(biz_Customer.GetDefaultCustomer());
        }

        [Fact]
        public void TypeTrees_ReadGoodsTypesAndCustomerCategories()
        {
            DBConnect c = base_db.dbFunction;
            int top = 0, sub = 0;
            Assert.True(c.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) values (0, N'文具')", ref top));
            Assert.True(c.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) values (" + top + ", N'笔')", ref sub));
            o_GoodsType t = biz_GoodsType.Query_oByID(sub.ToString());
            Assert.Equal("笔", t.名称);
            Assert.Equal(top, t.上级ID);
            Assert.Contains(biz_GoodsType.QueryAll().objs, o => o.分类ID == top && o.名称 == "文具");

            o_CustomerTree ct = new o_CustomerTree();
            ct.名称 = "批发";
            ct.分类编号 = "1";
            Assert.True(biz_CustomerTree.Add(ct));
            Assert.Contains(biz_CustomerTree.QueryAll().objs, o => o.名称 == "批发");
        }
    }
}

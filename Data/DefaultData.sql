-- Schema and first rows of a new account-set database (T-SQL, taken by the SQL Server stand-in).
-- One section per part; each holds the tables its jobs read and write.

-- == Frame ==

-- settings by group and name (IniSetting, global_Set.LoadAll_ServerSetting / SaveAll_ServerSetting)
CREATE TABLE GlobalSet (
    GroupName nvarchar(100) NOT NULL,
    Name nvarchar(100) NOT NULL,
    Value nvarchar(4000) NULL
);

-- program name and data version that DBConnect.ExecuteUpdateSQL checks and moves on (database update)
CREATE TABLE LOGIC_VER (
    APP_NAME nvarchar(100) NULL,
    PARENT_ID nvarchar(50) NULL
);

-- == Parameters ==

-- goods (o_Goods, db_Goods)
CREATE TABLE 商品档案 (
    商品ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    分类1ID int NULL,
    分类2ID int NULL,
    拼音码 nvarchar(200) NULL,
    条码 nvarchar(200) NULL,
    品名 nvarchar(200) NULL,
    规格 nvarchar(200) NULL,
    单位 nvarchar(200) NULL,
    零售价 decimal(18, 4) NULL,
    参考售价 decimal(18, 4) NULL,
    是否特价商品 int NULL,
    特价 decimal(18, 4) NULL,
    预警下限 decimal(18, 4) NULL,
    品牌 nvarchar(200) NULL,
    已停用 int NULL,
    商品备注 nvarchar(200) NULL,
    分类编号 nvarchar(200) NULL,
    副单位 nvarchar(200) NULL,
    副单位比率 decimal(18, 4) NULL,
    普通限价 decimal(18, 4) NULL,
    最低限价 decimal(18, 4) NULL,
    默认进价 decimal(18, 4) NULL,
    商品折扣 decimal(18, 4) NULL,
    参考价2 decimal(18, 4) NULL,
    参考价3 decimal(18, 4) NULL,
    库存总金额 decimal(18, 4) NULL,
    不计算库存 int NULL,
    积分金额 decimal(18, 4) NULL,
    商家编码 nvarchar(200) NULL,
    启用序列号 int NULL,
    -- the first category under the name ItemsSetting's price list filters it by
    small_type AS (分类1ID),
    -- type code, name and barcode under the names ItemsSetting's commission list filters by (Frm_提成设置)
    GoodsClass AS (分类编号),
    NAME AS (品名),
    BARCODE AS (条码)
)

-- customers (o_Customer, db_Customer)
CREATE TABLE tb_Customer (
    顾客ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    顾客名称 nvarchar(200) NULL,
    拼音码 nvarchar(200) NULL,
    条码 nvarchar(200) NULL,
    证件号码 nvarchar(200) NULL,
    顾客类型ID int NULL,
    所属区域 nvarchar(200) NULL,
    开户日期 datetime NULL,
    联系电话 nvarchar(200) NULL,
    顾客地址 nvarchar(200) NULL,
    积分 decimal(18, 4) NULL,
    期初应收额 decimal(18, 4) NULL,
    期初已收额 decimal(18, 4) NULL,
    期初欠款额 decimal(18, 4) NULL,
    期初优惠额 decimal(18, 4) NULL,
    应收额 decimal(18, 4) NULL,
    储值金额 decimal(18, 4) NULL,
    上次积分兑现 nvarchar(200) NULL,
    上次兑现内容 nvarchar(200) NULL,
    是否允许欠款 int NULL,
    是否正式会员 int NULL,
    是否默认顾客 int NULL,
    已停用 int NULL,
    顾客备注 nvarchar(200) NULL,
    预收款 decimal(18, 4) NULL,
    期初预收额 decimal(18, 4) NULL,
    分类编号 nvarchar(200) NULL,
    生日 datetime NULL,
    选定价格 nvarchar(200) NULL,
    默认资产分类ID int NULL,
    默认业务员ID int NULL,
    默认付款方式ID int NULL,
    传真号 nvarchar(200) NULL,
    Email nvarchar(200) NULL,
    QQ nvarchar(200) NULL,
    联系方式2 nvarchar(200) NULL,
    联系人 nvarchar(200) NULL,
    欠款限额 decimal(18, 4) NULL,
    累计积分 decimal(18, 4) NULL,
    累计消费金额 decimal(18, 4) NULL
)

-- customer types (o_CustomerType, db_CustomerType)
CREATE TABLE 顾客类型 (
    顾客类型ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    类型名称 nvarchar(200) NULL,
    折扣 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL,
    -- the type's name as ItemsSetting's customer import filters the types by (Frm_LoadExcel_顾客资料)
    TypeName AS (类型名称)
)

-- customer category tree (o_CustomerTree, db_CustomerTree)
CREATE TABLE CustomerTree (
    分类ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    上级ID int NULL,
    分类编号 nvarchar(200) NULL,
    名称 nvarchar(200) NULL,
    序号 int NULL
)

-- goods-type tree as the plain SQL names it: db_Goods.Query_商品及分类 (read by biz_GoodsType.QueryAll/Query_oByID),
-- and 商品分类 (ID, 名称) that the goods lists join on 商品档案.分类1ID/分类2ID
CREATE TABLE T_商品分类 (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Parent_ID int NULL,
    Name nvarchar(200) NULL
)
CREATE VIEW 商品分类 AS SELECT ID, Name AS 名称 FROM T_商品分类

-- the goods as db_Goods.QueryBy条码 reads them into o_Goods (barcode batch generation, FrmD_Goods条码批量生成)
CREATE VIEW 商品多条码 AS SELECT * FROM 商品档案

-- extra customer information (o_CustomerAppend)
CREATE TABLE tb_客户资料扩展 (
    信息ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    顾客ID int NULL,
    名称 nvarchar(200) NULL,
    信息 nvarchar(200) NULL
)

-- suppliers (o_Supplier, db_Supplier)
CREATE TABLE 供应商 (
    供应商ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    供应商分类 nvarchar(200) NULL,
    拼音码 nvarchar(200) NULL,
    名称 nvarchar(200) NULL,
    地址 nvarchar(200) NULL,
    联系人 nvarchar(200) NULL,
    联系电话 nvarchar(200) NULL,
    期初应付额 decimal(18, 4) NULL,
    期初已付额 decimal(18, 4) NULL,
    期初欠款额 decimal(18, 4) NULL,
    期初优惠额 decimal(18, 4) NULL,
    应付额 decimal(18, 4) NULL,
    已停用 int NULL,
    默认供应商 int NULL,
    供应商备注 nvarchar(200) NULL,
    账号 nvarchar(200) NULL,
    税号 nvarchar(200) NULL,
    预付款 decimal(18, 4) NULL,
    期初预付额 decimal(18, 4) NULL,
    默认资产分类ID int NULL,
    联系电话2 nvarchar(200) NULL,
    采购折扣 decimal(18, 4) NULL,
    -- the name and pinyin under the names the purchase query reads (db_Piao_In.query_PiaoIn, its conditions)
    供应商名称 AS (名称),
    PinYinMa AS (拼音码),
    -- a supplier under the names db_Piao_Out's slip look-ups read (供应商 where ID = …)
    ID AS (供应商ID),
    供应商编码 AS (拼音码),
    供应商姓名 AS (名称),
    供应商拼音 AS (拼音码),
    供应商地址 AS (地址),
    供应商电话 AS (联系电话),
    -- stopped flag and phone under the names ItemsSetting's supplier list filters by (Frm_Supplier)
    停用 AS (COALESCE(已停用, 0)),
    电话 AS (联系电话),
    -- the supplier's key under the name Stock's purchase-order list finds it by (Frm_InOrder)
    序号 AS (供应商ID)
)

-- extra supplier information (o_SupplierAppend)
CREATE TABLE SupplierAppend (
    信息ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    供应商ID int NULL,
    名称 nvarchar(200) NULL,
    信息 nvarchar(200) NULL,
    -- the supplier under the name ItemsSetting's supplier delete reads it (Frm_Supplier)
    供应商编号 AS (供应商ID)
)

-- employees (o_Employee, db_Employee)
CREATE TABLE Employee (
    员工ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    姓名 nvarchar(200) NULL,
    性别 nvarchar(200) NULL,
    职务 nvarchar(200) NULL,
    身份证号 nvarchar(200) NULL,
    联系电话 nvarchar(200) NULL,
    住址 nvarchar(200) NULL,
    出生日期 datetime NULL,
    采购管理权 int NULL,
    销售管理权 int NULL,
    库存管理权 int NULL,
    提成比例 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL,
    -- the employee's key under the name Stock's salesman menu reads it by (Frm_OutOrder)
    ID AS (员工ID)
)

-- warehouses (o_Lib, db_Lib)
CREATE TABLE tb_Lib (
    仓库ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    仓库名称 nvarchar(200) NULL,
    图片编号 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    已停用 int NULL,
    Card_Print bit NULL DEFAULT (1),
    -- the warehouse's key, order and name under the names Stock's stocktaking window reads them (Frm_简易盘点)
    ID AS (仓库ID),
    ID_仓库 AS (仓库ID),
    仓位代码 AS (仓库ID),
    名称 AS (仓库名称),
    -- the warehouse key the current-stock window's warehouse tabs filter and order by (FrmQ_NowLib)
    库号 AS (仓库ID)
)

-- stock rows, one per goods/warehouse/batch (o_NowLib, db_NowLib)
CREATE TABLE NowLib (
    库存ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    商品ID int NULL,
    仓库ID int NULL,
    批号 nvarchar(200) NULL,
    进价 decimal(18, 4) NULL,
    数量 decimal(18, 4) NULL,
    入库日期 datetime NULL,
    销完日期 datetime NULL,
    备注 nvarchar(200) NULL,
    副数量 decimal(18, 4) NULL,
    序列号 nvarchar(200) NULL,
    有效期 datetime NULL,
    供应商ID int NULL,
    -- the goods under the name Stock's sales-order lines sum stock by (Frm_OutOrder_Edit), and the warehouse and goods
    -- under the names Common's batch-stock and stock look-ups read them (FrmD_SelectGoodsX, the process-line grid)
    GoodsID AS (商品ID),
    LIBID AS (仓库ID),
    int_GoodsId AS (商品ID),
    -- the stock row under the names the current-stock window's conditions and grids read (FrmQ_NowLib: date in,
    -- quantity, warehouse, goods), and 库存数量 for its quantity HAVING
    z_ck_tygs AS (入库日期),
    kc_ljsl AS (数量),
    z_ck_cpid AS (仓库ID),
    tlb_ck_id AS (仓库ID),
    tlb_gy_spid AS (商品ID),
    tlb_gy_gsid AS (商品ID),
    库存数量 AS (数量),
    -- what db_NowLib's report statements read beside the stock (the right a row belongs to, quantities sold, the
    -- extension fields of Query_滞销品); nothing in this program writes them, so they stay empty
    权限 nvarchar(200) NULL,
    销售数量 decimal(18, 4) NULL,
    副销售数量 decimal(18, 4) NULL,
    INT_EXT_N1 int NULL,
    INT_EXT_N2 int NULL,
    INT_EXT_N3 int NULL,
    INT_EXT_N4 int NULL,
    INT_EXT_N5 int NULL,
    INT_EXT_N6 int NULL,
    INT_EXT_N7 int NULL,
    INT_EXT_N8 int NULL,
    INT_EXT_N9 int NULL,
    INT_EXT_N10 int NULL,
    DT_EXT_T1 datetime NULL,
    DT_EXT_T2 datetime NULL,
    DT_EXT_T3 datetime NULL,
    DT_EXT_T4 datetime NULL,
    DT_EXT_T5 datetime NULL,
    DT_EXT_T6 datetime NULL,
    DT_EXT_T7 datetime NULL,
    DT_EXT_T8 datetime NULL,
    DT_EXT_T9 datetime NULL,
    DT_EXT_T10 datetime NULL,
    REA_EXT_R1 real NULL,
    REA_EXT_R2 real NULL,
    REA_EXT_R3 real NULL,
    REA_EXT_R4 real NULL,
    REA_EXT_R5 real NULL,
    REA_EXT_R6 real NULL,
    REA_EXT_R7 real NULL,
    REA_EXT_R8 real NULL,
    REA_EXT_R9 real NULL,
    REA_EXT_R10 real NULL,
    STR_EXT_S1 nvarchar(200) NULL,
    STR_EXT_S2 nvarchar(200) NULL,
    STR_EXT_S3 nvarchar(200) NULL,
    STR_EXT_S4 nvarchar(200) NULL,
    STR_EXT_S5 nvarchar(200) NULL,
    STR_EXT_S6 nvarchar(200) NULL,
    STR_EXT_S7 nvarchar(200) NULL,
    STR_EXT_S8 nvarchar(200) NULL,
    STR_EXT_S9 nvarchar(200) NULL,
    STR_EXT_S10 nvarchar(200) NULL
)

-- serial numbers in stock (o_NowLib_serial)
CREATE TABLE 序列号管理 (
    序列号 nvarchar(200) NOT NULL PRIMARY KEY,
    商品ID int NULL,
    仓库ID int NULL,
    状态 nvarchar(200) NULL,
    进价 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL,
    -- goods and warehouse under the names the current-stock window looks serials up by (FrmQ_NowLib)
    tlb_gy_spid AS (商品ID),
    tlb_ck_id AS (仓库ID)
)

-- inbound slips: purchase receiving, returns, loss/overflow (o_Piao_In)
CREATE TABLE 入库票 (
    入库票ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    供应商ID int NULL,
    仓库ID int NULL,
    入库方式 nvarchar(200) NULL,
    日期 datetime NULL,
    票号 nvarchar(200) NULL,
    时间 datetime NULL,
    操作员 nvarchar(200) NULL,
    采购员 nvarchar(200) NULL,
    品种数 int NULL,
    入库金额 decimal(18, 4) NULL,
    付款方式 nvarchar(200) NULL,
    付款额 decimal(18, 4) NULL,
    欠款额 decimal(18, 4) NULL,
    优惠额 decimal(18, 4) NULL,
    票状态 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    单据号 nvarchar(200) NULL,
    新商品标志 int NULL,
    订单票ID int NULL,
    评价 nvarchar(200) NULL,
    -- the slip's date, supplier, warehouse and state under the names the purchase query's conditions give them
    RiQi AS (日期),
    Ven_ID AS (供应商ID),
    ckId AS (仓库ID),
    zhuangtai AS (票状态),
    -- the slip and its kind under the names Finance's slip-payment window reads them (Frm_SuppliePiaoPay)
    ID AS (入库票ID),
    出库方式 AS (入库方式),
    -- kind, state, date, key and number under the names Stock's slip list and re-reads give them (Frm_InLib, Frm_InOrder)
    sFunctionName AS (入库方式),
    i_IsDelete AS (0),
    i_IsInLib AS (CASE WHEN 票状态 = '已入库' THEN 1 ELSE 0 END),
    dt_InDate AS (日期),
    i_ID AS (入库票ID),
    i_piaohao AS (票号)
)

-- inbound slip lines (o_Zhang_In)
CREATE TABLE 入库帐 (
    入库帐ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    入库票ID int NULL,
    商品ID int NULL,
    序号 int NULL,
    时间 datetime NULL,
    数量 decimal(18, 4) NULL,
    进价 decimal(18, 4) NULL,
    金额 decimal(18, 4) NULL,
    批号 nvarchar(200) NULL,
    副数量 decimal(18, 4) NULL,
    序列号 nvarchar(200) NULL,
    有效期 datetime NULL,
    帐备注 nvarchar(200) NULL,
    帐供应商ID int NULL
)

-- inbound slip lines with new goods data (o_Zhang_InNew)
CREATE TABLE I帐入库票明细 (
    入库帐ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    入库票ID int NULL,
    商品ID int NULL,
    序号 int NULL,
    时间 datetime NULL,
    数量 decimal(18, 4) NULL,
    副数量 decimal(18, 4) NULL,
    进价 decimal(18, 4) NULL,
    金额 decimal(18, 4) NULL,
    品名 nvarchar(200) NULL,
    规格 nvarchar(200) NULL,
    单位 nvarchar(200) NULL,
    副单位 nvarchar(200) NULL,
    零售价 decimal(18, 4) NULL,
    分类编号 nvarchar(200) NULL,
    条码 nvarchar(200) NULL,
    批号 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    品牌 nvarchar(200) NULL,
    序列号 nvarchar(200) NULL,
    帐备注 nvarchar(200) NULL,
    有效期 datetime NULL,
    商家编码 nvarchar(200) NULL,
    预警下限 decimal(18, 4) NULL,
    默认进价 decimal(18, 4) NULL,
    参考售价1 decimal(18, 4) NULL,
    参考售价2 decimal(18, 4) NULL,
    参考售价3 decimal(18, 4) NULL,
    最低限价 decimal(18, 4) NULL
)

-- sales slips; ID is read as 销售票ID (o_Piao_Out)
CREATE TABLE Piao_Out (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    顾客ID int NULL,
    班组ID int NULL,
    强制仓库ID int NULL,
    销售方式 nvarchar(200) NULL,
    日期 datetime NULL,
    票号 nvarchar(200) NULL,
    时间 datetime NULL,
    操作员 nvarchar(200) NULL,
    业务员 nvarchar(200) NULL,
    收款员 nvarchar(200) NULL,
    品种数 int NULL,
    付款方式 nvarchar(200) NULL,
    收银 decimal(18, 4) NULL,
    收款额 decimal(18, 4) NULL,
    欠款额 decimal(18, 4) NULL,
    优惠额 decimal(18, 4) NULL,
    销售金额 decimal(18, 4) NULL,
    成本金额 decimal(18, 4) NULL,
    利润 decimal(18, 4) NULL,
    票状态 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    单据号 nvarchar(200) NULL,
    订单票ID int NULL,
    付款说明 nvarchar(200) NULL,
    评价 nvarchar(200) NULL,
    退入仓库ID int NULL,
    仓库ID int NULL,
    本次积分 decimal(18, 4) NULL,
    -- the slip's date and warehouse under the names the sales query's conditions give them
    票日期 AS (日期),
    所属仓库ID AS (仓库ID),
    客户ID AS (顾客ID),
    -- the slip's key under the name o_Piao_Out maps it by
    销售票ID AS (ID),
    -- the customer, date and slip under the names Finance's slip-payment window reads them (Frm_CustomerPiaoPay)
    Cus_Id AS (顾客ID),
    Date AS (日期),
    Piao_Id AS (ID),
    -- the slip number under the name Stock's sales-order delivery re-reads it by (Frm_OutOrder)
    单号 AS (票号)
)

-- sales slip lines (o_Zhang_Out)
CREATE TABLE nd_Zhang_Out (
    销售帐ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    -- the slip the line belongs to: db_Zhang_Out writes and looks it up as 票ID, o_Zhang_Out and the reports read 销售票ID
    票ID int NULL,
    销售票ID AS (票ID),
    商品ID int NULL,
    数量 decimal(18, 4) NULL,
    时间 datetime NULL,
    卖价 decimal(18, 4) NULL,
    进价 decimal(18, 4) NULL,
    成本金额 decimal(18, 4) NULL,
    批号 nvarchar(200) NULL,
    有效期 datetime NULL,
    序列号 nvarchar(200) NULL,
    帐备注 nvarchar(200) NULL,
    序号 int NULL,
    是否积分 nvarchar(200) NULL,
    帐供应商ID int NULL,
    赠品标志 int NULL,
    副数量 decimal(18, 4) NULL,
    利润 decimal(18, 4) NULL,
    折扣 decimal(18, 4) NULL,
    仓库ID int NULL,
    折前售价 decimal(18, 4) NULL,
    退入仓库ID int NULL,
    销售金额 decimal(18, 4) NULL,
    付款比例 decimal(18, 4) NULL,
    商品固定积分 decimal(18, 4) NULL
)

-- goods flags that the sales points SQL (db_Piao_Out.get_销售票总金额 / get_商品固定积分_销售票) joins on
CREATE TABLE 货品 (
    ID int NOT NULL PRIMARY KEY,
    Is_包含特价商品金额 bit NULL,
    is_不计算商品固定积分 bit NULL
)

-- the sales lines under the names db_Piao_Out's report and check SQL reads them by (Hang_Out)
CREATE VIEW Hang_Out AS SELECT 销售帐ID AS ID, 销售票ID, 商品ID AS 货品ID, 时间 AS 日期, 数量 AS 销售数量, 销售金额, 成本金额, 利润, 进价, 帐供应商ID AS 供应商ID, 仓库ID, 付款比例, 商品固定积分,
    数量 AS 计价数量, 商品ID FROM nd_Zhang_Out

-- purchase orders (o_Piao_In_Order)
CREATE TABLE Piao_In_Order (
    订单票ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    品种数 int NULL,
    仓库ID int NULL,
    交货日期 datetime NULL,
    单据号 nvarchar(200) NULL,
    供应商ID int NULL,
    票号 nvarchar(200) NULL,
    订单金额 decimal(18, 4) NULL,
    录入日期 datetime NULL,
    操作员 nvarchar(200) NULL,
    经办人 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    状态 nvarchar(200) NULL,
    -- date, supplier, number and warehouse under the names Stock's purchase-order lists filter by (Frm_InOrder)
    日期 AS (录入日期),
    供应商 AS (供应商ID),
    条码 AS (单据号),
    仓库 AS (仓库ID)
)

-- purchase order lines (o_Zhang_In_Order)
CREATE TABLE ZhangInOrder (
    订单帐ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    订单票ID int NULL,
    商品ID int NULL,
    数量 decimal(18, 4) NULL,
    进价 decimal(18, 4) NULL,
    帐备注 nvarchar(200) NULL
)

-- sales orders (o_Piao_Out_Order)
CREATE TABLE 订单票 (
    订单票ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    单据号 nvarchar(200) NULL,
    顾客ID int NULL,
    票号 nvarchar(200) NULL,
    品种数 int NULL,
    交货日期 datetime NULL,
    订单金额 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL,
    状态 nvarchar(200) NULL,
    录入日期 datetime NULL,
    经办人 nvarchar(200) NULL,
    操作员 nvarchar(200) NULL,
    强制仓库ID int NULL,
    -- the order's key under the name Stock's order window re-reads it by (Frm_OutOrder_Edit)
    rows_id AS (订单票ID),
    -- date, state, customer and warehouse under the names the sales-order query's conditions read (FrmQ_销售订单查询)
    Date AS (录入日期),
    IsInvalided AS (状态),
    CorresspondenceUnitId AS (顾客ID),
    StockId AS (强制仓库ID)
)

-- sales order lines (o_Zhang_Out_Order)
CREATE TABLE Zhang_Out_Order (
    订单帐ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    订单票ID int NULL,
    商品ID int NULL,
    数量 decimal(18, 4) NULL,
    售价 decimal(18, 4) NULL,
    帐备注 nvarchar(200) NULL,
    折扣 decimal(18, 4) NULL,
    -- the order under the name the sales-order delete removes its lines by (XiaoShou 销售订单 作废)
    销售票ID AS (订单票ID)
)

-- transfer slips (o_Piao_To)
CREATE TABLE tb_Piao_To (
    调库票ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    从仓库ID int NULL,
    到仓库ID int NULL,
    日期 datetime NULL,
    票号 nvarchar(200) NULL,
    时间 datetime NULL,
    操作员 nvarchar(200) NULL,
    品种数 int NULL,
    调库金额 decimal(18, 4) NULL,
    票状态 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    -- the warehouses and the sent/received flags under the names the transfer query's conditions read (FrmQ_调库查询):
    -- sent unless voided, received once audited
    调出仓库 AS (从仓库ID),
    调入仓库 AS (到仓库ID),
    出库标志 AS (CASE WHEN 票状态 = '已作废' THEN 0 ELSE 1 END),
    入库标志 AS (CASE WHEN 票状态 = '审核' THEN 1 ELSE 0 END)
)

-- split/merge slips (o_Piao_Change)
CREATE TABLE Piao_Change (
    转换票ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    商品ID int NULL,
    仓库ID int NULL,
    拆分或合并 nvarchar(200) NULL,
    日期 datetime NULL,
    时间 datetime NULL,
    票号 nvarchar(200) NULL,
    操作员 nvarchar(200) NULL,
    经办人 nvarchar(200) NULL,
    数量 decimal(18, 4) NULL,
    单价 decimal(18, 4) NULL,
    金额 decimal(18, 4) NULL,
    批号 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    票供应商ID int NULL
)

-- split/merge lines (o_Zhang_Change)
CREATE TABLE Zhang_Change (
    转换帐ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    转换票ID int NULL,
    商品ID int NULL,
    仓库ID int NULL,
    数量 decimal(18, 4) NULL,
    单价 decimal(18, 4) NULL,
    金额 decimal(18, 4) NULL,
    批号 nvarchar(200) NULL,
    帐供应商ID int NULL
)

-- stocktakings (o_PanDian)
CREATE TABLE 盘点 (
    盘点ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    开始日期 datetime NULL,
    完成日期 datetime NULL,
    差异数量 decimal(18, 4) NULL,
    差异金额 decimal(18, 4) NULL,
    盘点结束 int NULL,
    备注 nvarchar(200) NULL,
    区分批号 int NULL,
    区分供应商 int NULL
)

-- stocktaking batches (o_PanDianPi)
CREATE TABLE 盘点批 (
    盘点批ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    盘点ID int NULL,
    仓库ID int NULL,
    批名称 nvarchar(200) NULL,
    开始时间 datetime NULL,
    盘点人员 nvarchar(200) NULL,
    商品条件 nvarchar(200) NULL,
    盘点进度 int NULL,
    备注 nvarchar(200) NULL,
    -- stocktaking, warehouse and saved state (盘点进度 4) under the names Stock's stocktaking windows read them
    ID_盘点 AS (盘点ID),
    ID_仓库 AS (仓库ID),
    已保存 AS (CASE WHEN COALESCE(盘点进度, 0) = 4 THEN 1 ELSE 0 END),
    period_id AS (盘点ID),
    idept AS (仓库ID)
)

-- stocktaking lines (o_PanDianDetail)
CREATE TABLE db_PanDianDetail (
    盘点明细ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    盘点批ID int NULL,
    商品ID int NULL,
    批号 nvarchar(200) NULL,
    库存数量 decimal(18, 4) NULL,
    盘点数量 decimal(18, 4) NULL,
    差异数量 decimal(18, 4) NULL,
    操作员 nvarchar(200) NULL,
    供应商ID int NULL,
    -- batch, difference and stock under the names Stock's stocktaking lines read them (Frm_简易盘点's statement)
    DanJuID AS (盘点批ID),
    chaYiShuLiang AS (差异数量),
    kuCunShuLiang AS (库存数量)
)

-- receivable/payable and payment records (o_YingSF_rec)
CREATE TABLE YingSF (
    付款记录ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    收款或付款 nvarchar(200) NULL,
    来源 nvarchar(200) NULL,
    单据号 nvarchar(200) NULL,
    单位ID int NULL,
    日期 datetime NULL,
    金额 decimal(18, 4) NULL,
    优惠额 decimal(18, 4) NULL,
    付款方式 nvarchar(200) NULL,
    付款人 nvarchar(200) NULL,
    收款人 nvarchar(200) NULL,
    操作员 nvarchar(200) NULL,
    已红冲 int NULL,
    备注 nvarchar(200) NULL,
    作废人员 nvarchar(200) NULL,
    作废时间 datetime NULL,
    -- the party under the name the advance-payment ledger's condition reads it (Finance FrmQ_往来记录_预付)
    来往单位ID AS (单位ID),
    -- the side and booking time under the names the cashier report reads (db_YingSF_rec.Select_收银报表: 'sale' = receipts
    -- from customers, 'sup' = payments to suppliers)
    客户orSup AS (CASE WHEN 收款或付款 = '收款' THEN 'sale' ELSE 'sup' END),
    入账time AS (日期),
    -- the party under the name ItemsSetting's supplier delete checks records by (Frm_Supplier)
    Record_ID AS (单位ID)
)

-- payment record per slip (o_YingSF_rec_detail)
CREATE TABLE YingSF_rec_detail (
    明细ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    付款记录ID int NULL,
    关联票ID int NULL,
    修改金额 decimal(18, 4) NULL,
    修改优惠额 decimal(18, 4) NULL
)

-- income and expense records (o_FinanceRecord)
CREATE TABLE 费用记录 (
    费用记录ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    资产分类ID int NULL,
    收入或支出 nvarchar(200) NULL,
    日期 datetime NULL,
    金额 decimal(18, 4) NULL,
    余额 decimal(18, 4) NULL,
    经营分类ID int NULL,
    经办人 nvarchar(200) NULL,
    操作员 nvarchar(200) NULL,
    已作废 int NULL,
    备注 nvarchar(200) NULL,
    自动记录 int NULL,
    付款记录ID int NULL,
    移动支付交易号 nvarchar(200) NULL,
    移动支付商户订单号 nvarchar(200) NULL
)

-- assets and payment accounts (o_Finance_ZiChan)
CREATE TABLE Finance_ZiChan (
    资产分类ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    资产类别 nvarchar(200) NULL,
    名称 nvarchar(200) NULL,
    金额 decimal(18, 4) NULL,
    图片编号 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    停用 int NULL,
    XiaoKeXianJin bit NULL,
    附加 decimal(18, 4) NULL DEFAULT (0),
    单位 nvarchar(50) NULL,
    数量 decimal(18, 4) NULL DEFAULT (0),
    -- the names Finance's account tree reads (Frm_FinanceRecord): stopped flag, kind, amount, entry order
    IsDel AS (COALESCE(停用, 0)),
    Type AS (资产类别),
    Money AS (金额),
    Source AS (资产类别),
    Date AS (资产分类ID)
)

-- income/expense kinds (o_Finance_JingYing)
CREATE TABLE T_Finance_JingYing (
    经营分类ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    收入或支出 nvarchar(200) NULL,
    名称 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    付款默认 int NULL,
    系统字段 nvarchar(200) NULL,
    是否统计为费用 nvarchar(200) NULL,
    已停用 int NULL,
    序号 int NULL,
    -- the account Finance's account tree files a kind under (Frm_FinanceRecord: 主营业务收入 / 主营业务成本), and its order
    Project AS (CASE 收入或支出 WHEN '收入' THEN '销售商品收入' WHEN '支出' THEN '营业成本' END),
    Date AS (序号)
)

-- split ratios between goods (o_GoodsBili)
CREATE TABLE GoodsBili (
    上级ID int NULL,
    下级ID int NULL,
    拆分比例 decimal(18, 4) NULL,
    -- the smaller goods under the name Common's split-ratio look-ups read it (FrmD___)
    SmaillID AS (下级ID)
)

-- points redemption settings (o_SetJiFen)
CREATE TABLE SetJiFen (
    设置ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    消耗积分 decimal(18, 4) NULL,
    兑现商品 nvarchar(200) NULL,
    兑现商品ID int NULL,
    备注 nvarchar(200) NULL
)

-- points redemptions (o_JiFen_DuiXian)
CREATE TABLE jifen_duixian (
    兑现记录ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    顾客ID int NULL,
    日期 datetime NULL,
    消耗积分 decimal(18, 4) NULL,
    积分余额 decimal(18, 4) NULL,
    兑现商品 nvarchar(200) NULL,
    兑现商品ID int NULL,
    操作员 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    积分兑现或积分调整 nvarchar(200) NULL,
    销售票ID int NULL
)

-- price history per goods and customer (o_HistoryPrice)
CREATE TABLE HistoryPrice (
    商品ID int NULL,
    顾客ID int NULL,
    购买价格 decimal(18, 4) NULL,
    购买时间 datetime NULL
)

-- cost price changes (o_PriceChange)
CREATE TABLE PriceChange (
    调价记录ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    商品ID int NULL,
    操作员 nvarchar(200) NULL,
    日期 datetime NULL,
    时间 datetime NULL,
    当时金额 decimal(18, 4) NULL,
    当时数量 decimal(18, 4) NULL,
    调前进价 decimal(18, 4) NULL,
    调后进价 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL
)

-- shift changes (o_ChangeGroup)
CREATE TABLE ChangeGroup (
    班组ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    交班时间 datetime NULL,
    交班操作员 nvarchar(200) NULL,
    接班操作员 nvarchar(200) NULL,
    收款金额 decimal(18, 4) NULL,
    交班金额 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL
)

-- bills held open per workstation (o_BusyState)
CREATE TABLE BusyState (
    本机号 int NULL,
    功能 nvarchar(200) NULL,
    打开票ID int NULL
)

-- workstations (o_ComputerLogin)
CREATE TABLE ComputerLogin (
    本机号 int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    是否上线 int NULL,
    登录时间 datetime NULL,
    退出时间 datetime NULL,
    机器编号 nvarchar(200) NULL
)

-- small named lists by 类别 (o_doc_small_items)
CREATE TABLE doc_small_items (
    MainID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    类别 nvarchar(200) NULL,
    名称 nvarchar(200) NULL,
    序号 int NULL,
    备注 nvarchar(200) NULL
)

-- stored files (o_Files)
CREATE TABLE Files (
    FileID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    关联类型 nvarchar(200) NULL,
    文件名称 nvarchar(200) NULL,
    文件格式 nvarchar(200) NULL,
    数据 image NULL,
    长度 int NULL,
    备注 nvarchar(200) NULL
)

-- pictures (o_Picture, db_Picture)
CREATE TABLE 图片 (
    PIC_ID int NOT NULL PRIMARY KEY,
    基地 nvarchar(200) NULL,
    分组 nvarchar(200) NULL,
    名称 nvarchar(200) NULL,
    状态 nvarchar(200) NULL,
    图片格式 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    长度 int NULL,
    图片 image NULL
)

-- processes (o_Gongyi)
CREATE TABLE 工艺 (
    工艺ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    工艺名称 nvarchar(200) NULL,
    分类 nvarchar(200) NULL,
    备注 nvarchar(200) NULL,
    是否停用 nvarchar(200) NULL
)

-- function use counts (o_UsedInfo)
CREATE TABLE 基础数据_GZJCPT (
    日期 nvarchar(200) NULL,
    模块名称 nvarchar(200) NULL,
    频率 int NULL
)

-- commission per goods (o_TiCheng_Setting)
CREATE TABLE TiCheng_Setting (
    商品ID int NOT NULL PRIMARY KEY,
    单品提成 decimal(18, 4) NULL,
    百分比提成 decimal(18, 4) NULL,
    备注 nvarchar(200) NULL,
    -- 1 when either commission is set, as ItemsSetting's commission list filters set goods by (ISNULL(设置值,0)<>0)
    设置值 AS (CASE WHEN COALESCE(单品提成, 0) <> 0 OR COALESCE(百分比提成, 0) <> 0 THEN 1 ELSE 0 END)
)

-- document-number sequences read by Biz_Common.SelectMaxNum(type): table <type>, column <type>ID ("yyyyMMdd-000001")
CREATE TABLE SFK (
    SFKID nvarchar(50) NULL
)

CREATE TABLE s_piao_in (
    s_piao_inID nvarchar(50) NULL
)

CREATE TABLE 收款 (
    收款ID nvarchar(50) NULL
)

-- what db_Piao_Out's slip queries look up beside a sales slip and nothing else in the program holds: work teams
-- (班组, by Piao_Out.班组ID), the discount share a person took on a slip (Ens_Person: Person 2, Cryptonym = slip ID),
-- the slip's audit steps (审核, 票号 = slip ID) and the operation log (操作记录: disabled/voided times by 监控ID)
CREATE TABLE 班组 (
    班组ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    班组名称 nvarchar(200) NULL,
    班组姓名 AS (班组名称)
)
CREATE TABLE Ens_Person (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Person int NULL,
    Cryptonym int NULL,
    比重 decimal(18, 4) NULL
)
CREATE TABLE 审核 (
    审核ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    票号 int NULL,
    状态 nvarchar(200) NULL
)
CREATE TABLE 操作记录 (
    记录ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    操作类型 nvarchar(200) NULL,
    监控ID int NULL,
    操作时间 datetime NULL,
    记录删除状态 nvarchar(200) NULL
)

-- first rows: the walk-in customer that retail sales default to (是否默认顾客=1, read by biz_Customer.GetDefaultCustomer),
-- the payment accounts and the income/expense kinds the sales and payment code looks up by name
INSERT INTO tb_Customer (顾客名称, 拼音码, 条码, 证件号码, 顾客类型ID, 是否允许欠款, 是否正式会员, 是否默认顾客, 已停用, 积分, 应收额, 预收款, 累计积分, 累计消费金额) VALUES (N'散客', N'SK', N'', N'', 0, 0, 0, 1, 0, 0, 0, 0, 0, 0)
INSERT INTO Finance_ZiChan (资产类别, 名称, 金额, 图片编号, 备注, 停用, XiaoKeXianJin) VALUES (N'资产类别1', N'现金', 0, N'', N'', 0, 1)
INSERT INTO Finance_ZiChan (资产类别, 名称, 金额, 图片编号, 备注, 停用, XiaoKeXianJin) VALUES (N'资产类别1', N'预收款', 0, N'', N'', 0, 0)
INSERT INTO T_Finance_JingYing (收入或支出, 名称, 备注, 付款默认, 系统字段, 是否统计为费用, 已停用, 序号) VALUES (N'收入', N'顾客', N'', 0, N'顾客', N'否', 0, 1)
INSERT INTO T_Finance_JingYing (收入或支出, 名称, 备注, 付款默认, 系统字段, 是否统计为费用, 已停用, 序号) VALUES (N'支出', N'供应商', N'', 0, N'供应商', N'否', 0, 2)


-- == RightManage ==

-- operators (db_Operator / o_Operator; the log-in reads it)
CREATE TABLE Operatorinfo (
    操作员ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    科室ID int NULL,
    输入码 nvarchar(50) NULL,
    权限类别 nvarchar(50) NULL,
    姓名 nvarchar(50) NULL,
    性别 nvarchar(10) NULL,
    有效日期 datetime NULL,
    联系方式 nvarchar(50) NULL,
    密码 nvarchar(50) NULL,
    是否停用 bit NOT NULL DEFAULT (0),
    销售优惠限额 decimal(18, 2) NULL DEFAULT (0),
    备注 nvarchar(200) NULL,
    Job nvarchar(50) NULL,
    ComputerID int NULL,
    -- the name and input code under the names the operator query's filter gives them (FrmQ_Operator)
    Name AS (姓名),
    InputCode AS (输入码)
)
-- password: SymmetryCrypt.MD5_Encrypt of the text, as the screen lock and Frm_ChangePassword compare it (admin / admin)
INSERT INTO Operatorinfo (科室ID, 输入码, 权限类别, 姓名, 性别, 联系方式, 密码, 是否停用, 销售优惠限额, 备注) VALUES (1, N'admin', N'', N'admin', N'', N'', N'21232f297a57a5a743894a0e4a801fc3', 0, 0, N'')

-- roles (db_Role; role 1 is the built-in one the role list leaves out)
CREATE TABLE Role (
    RoleID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RoleName nvarchar(50) NULL,
    MEMO nvarchar(200) NULL,
    输入码 nvarchar(50) NULL,
    是否启用 bit NOT NULL DEFAULT (1)
)
INSERT INTO Role (RoleName, MEMO) VALUES (N'系统管理员', N'')

-- operator <-> role (db_OperatorRole)
CREATE TABLE userrole (
    操作员ID int NOT NULL,
    角色ID int NOT NULL,
    权限值 nvarchar(50) NULL,
    PRIMARY KEY (操作员ID, 角色ID)
)
INSERT INTO userrole (操作员ID, 角色ID, 权限值) VALUES (1, 1, N'')

-- the roles of an operator (db_Role.SelectByOperator) and roles under their column names (db_Operator.SelectByRoleID)
CREATE VIEW UserOrRole AS SELECT r.RoleID, r.RoleName, r.MEMO, u.操作员ID AS UserCard FROM Role r INNER JOIN userrole u ON r.RoleID = u.角色ID
CREATE VIEW RoleInfo AS SELECT RoleID AS 角色ID, RoleName AS 角色名称, MEMO AS 备注, 输入码, 是否启用 FROM Role

-- the right IDs of the rights file Right.xml (db_Right deletes from it by 权限ID)
CREATE TABLE 权限 (
    权限ID int NOT NULL PRIMARY KEY
)
INSERT INTO 权限 (权限ID) VALUES (1), (101), (102), (103), (104), (105), (106), (107), (108), (109), (2), (201), (202), (203), (204), (205), (206), (207), (208), (209), (210), (211), (212), (213), (214), (215), (216), (217), (3), (301), (302), (303), (304), (305), (306), (4), (401), (402), (403), (404), (5), (501), (502), (503), (504), (505), (6), (601), (602), (603), (604), (605), (606), (607), (608), (609), (610), (611), (612), (613), (7), (701), (702), (703), (704), (705), (706), (707), (708), (709), (710), (711), (712), (713), (714), (715), (716), (717), (718), (719), (720), (8), (801), (802), (803), (804), (805)

-- rights of a role (db_RoleRight) and of an operator (db_OperatorRight)
CREATE TABLE 角色权限对应 (
    角色ID int NOT NULL,
    权限ID int NOT NULL,
    权限值 nvarchar(50) NULL,
    PRIMARY KEY (角色ID, 权限ID)
)
INSERT INTO 角色权限对应 (角色ID, 权限ID, 权限值) SELECT 1, 权限ID, N'' FROM 权限
CREATE TABLE OperatorRight (
    操作员ID int NOT NULL,
    权限ID int NOT NULL,
    权限值 nvarchar(50) NULL,
    PRIMARY KEY (操作员ID, 权限ID)
)
INSERT INTO OperatorRight (操作员ID, 权限ID, 权限值) SELECT 1, 权限ID, N'' FROM 权限
-- an operator's rights under the name db_OperatorRight.TestExist counts them in
CREATE VIEW 操作员权限 AS SELECT * FROM OperatorRight

-- == Common ==

-- the customers under the names FrmD_InputCustomer's duplicate-name and duplicate-barcode checks query them by
CREATE VIEW vi_Customer AS SELECT tb_Customer.*, 顾客名称 AS cs_CustomerName, 条码 AS bn_CustomerNO, 顾客ID AS i_顾客ID FROM tb_Customer

-- == ItemsSetting ==

-- the goods under the name and columns the goods list's conditions read (Frm_Goods): type code, name, pinyin,
-- special-price flag, in use (not stopped); BarCode is 商品档案's BARCODE
CREATE VIEW o_Goods AS
SELECT 商品档案.*, 分类编号 AS GoodsTypeID, 品名 AS GoodsName, 拼音码 AS PinYin, 是否特价商品 AS IsSpecial,
    CASE WHEN ISNULL(已停用, 0) = 1 THEN 0 ELSE 1 END AS IsUsed
FROM 商品档案

-- == Finance ==

-- the customer ledger (FrmQ_往来记录_应收 selects from it by 顾客ID_票, 日期_票, 作废, 记录类型): each audited sales slip (销售出库, 退款) with
-- each receipt against it (YingSF_rec_detail), the slip alone while nothing was received, and receipts on no slip
-- (prepayments 预收款, opening balance 期初)
CREATE VIEW V_往来记录_应收 AS
SELECT p.ID AS 销售票ID_票, p.顾客ID AS 顾客ID_票, p.日期 AS 日期_票, p.票号 AS 票号_票, c.顾客名称, p.销售金额 AS 销售金额_票,
    p.收款额 - ISNULL((SELECT SUM(d2.修改金额) FROM YingSF_rec_detail d2 INNER JOIN YingSF y2 ON y2.付款记录ID = d2.付款记录ID WHERE d2.关联票ID = p.ID AND y2.收款或付款 = '收款'), 0) AS 首次付款_票,
    p.欠款额 AS 欠款额_票, p.操作员 AS 操作员_票, c.顾客名称 AS 付款对象_单, y.单据号 AS 付款单号_单, y.付款方式 AS 付款方式_单,
    d.修改金额 AS 付款额_单, d.修改优惠额 AS 优惠额_单, y.付款人 AS 付款人_单, y.收款人 AS 收款人_单, y.操作员 AS 操作员_单, y.备注 AS 备注_单,
    y.付款记录ID, y.来源, CASE WHEN y.付款记录ID IS NULL THEN '销售' ELSE '销售收款' END AS 记录类型, ISNULL(y.已红冲, 0) AS 作废
FROM Piao_Out p
    INNER JOIN tb_Customer c ON c.顾客ID = p.顾客ID
    LEFT JOIN YingSF_rec_detail d ON d.关联票ID = p.ID AND EXISTS (SELECT 1 FROM YingSF y3 WHERE y3.付款记录ID = d.付款记录ID AND y3.收款或付款 = '收款')
    LEFT JOIN YingSF y ON y.付款记录ID = d.付款记录ID
WHERE p.票状态 IN ('销售出库', '退款')
UNION ALL
SELECT NULL, y.单位ID, y.日期, NULL, c.顾客名称, NULL, NULL, NULL, NULL, c.顾客名称, y.单据号, y.付款方式, y.金额, y.优惠额, y.付款人, y.收款人,
    y.操作员, y.备注, y.付款记录ID, y.来源,
    CASE y.来源 WHEN '预收款' THEN '预收款' WHEN '期初' THEN '期初应收' ELSE '收款' END, ISNULL(y.已红冲, 0)
FROM YingSF y INNER JOIN tb_Customer c ON c.顾客ID = y.单位ID
WHERE y.收款或付款 = '收款' AND NOT EXISTS (SELECT 1 FROM YingSF_rec_detail d WHERE d.付款记录ID = y.付款记录ID)

-- the supplier ledger (FrmQ_往来记录_应付, by 供应商ID_票, 日期_排列, 作废, 记录类型): the same for purchase slips and payments
CREATE VIEW V_往来记录_应付 AS
SELECT p.入库票ID AS 入库票ID_票, p.供应商ID AS 供应商ID_票, p.日期 AS 日期_排列, p.票号 AS 票号_票, s.名称 AS 供应商, p.入库金额 AS 采购金额,
    p.欠款额 AS 欠款额_票, p.操作员 AS 操作员_票, '明细' AS 明细, s.名称 AS 付款对象_单, y.单据号 AS 付款单号_单, y.付款方式 AS 付款方式_单,
    d.修改金额 AS 付款额_单, d.修改优惠额 AS 优惠额_单, y.付款人 AS 付款人_单, y.收款人 AS 收款人_单, y.操作员 AS 操作员_单, y.备注 AS 备注_单,
    y.付款记录ID, y.来源, CASE WHEN y.付款记录ID IS NULL THEN '采购' ELSE '采购付款' END AS 记录类型, ISNULL(y.已红冲, 0) AS 作废,
    p.日期 AS 交易日期, p.供应商ID AS 供应商ID, '应付' AS 子系统, CASE WHEN y.付款记录ID IS NULL THEN '采购' ELSE '付款' END AS 类型
FROM 入库票 p
    INNER JOIN 供应商 s ON s.供应商ID = p.供应商ID
    LEFT JOIN YingSF_rec_detail d ON d.关联票ID = p.入库票ID AND EXISTS (SELECT 1 FROM YingSF y3 WHERE y3.付款记录ID = d.付款记录ID AND y3.收款或付款 = '付款')
    LEFT JOIN YingSF y ON y.付款记录ID = d.付款记录ID
WHERE p.票状态 = '入库'
UNION ALL
SELECT NULL, y.单位ID, y.日期, NULL, s.名称, NULL, NULL, NULL, NULL, s.名称, y.单据号, y.付款方式, y.金额, y.优惠额, y.付款人, y.收款人,
    y.操作员, y.备注, y.付款记录ID, y.来源,
    CASE y.来源 WHEN '预收款' THEN '预付款' WHEN '期初' THEN '期初' ELSE '付款' END, ISNULL(y.已红冲, 0), y.日期, y.单位ID, '应付', '付款'
FROM YingSF y INNER JOIN 供应商 s ON s.供应商ID = y.单位ID
WHERE y.收款或付款 = '付款' AND NOT EXISTS (SELECT 1 FROM YingSF_rec_detail d WHERE d.付款记录ID = y.付款记录ID)

-- the slips each receipt or payment was made against (db_YingSF_rec.Select_Detail数目 / Select_Out票号By付款记录ID /
-- Select_In票号By付款记录ID, which the ledgers call; S_ID = 付款记录ID)
CREATE VIEW YingSF_det AS
SELECT d.付款记录ID AS S_ID, d.关联票ID, d.修改金额, d.修改优惠额, p.票号 AS 销售票号, i.票号 AS 采购票号
FROM YingSF_rec_detail d INNER JOIN YingSF y ON y.付款记录ID = d.付款记录ID
    LEFT JOIN Piao_Out p ON p.ID = d.关联票ID AND y.收款或付款 = '收款'
    LEFT JOIN 入库票 i ON i.入库票ID = d.关联票ID AND y.收款或付款 = '付款'

-- the suppliers with their code (供应商, the code db_Piao_Out's look-ups read as 供应商编码) as FrmQ_查询异常应付's slip check reads them
CREATE VIEW db_供应商档案资料 AS SELECT 供应商.*, 拼音码 AS 供应商 FROM 供应商

-- slips by number, sales first then purchase (FrmQ_YingShouFu opens a slip by 票号 through 出货单; ID first)
CREATE VIEW 出货单 AS SELECT ID, 票号, '销售票' AS 票类型 FROM Piao_Out UNION ALL SELECT 入库票ID, 票号, '采购票' FROM 入库票

-- receipts and payments with their party (FrmQ_YingShouFu's lists; ID = 付款记录ID)
CREATE VIEW AllYingShou_顾客 AS
SELECT y.付款记录ID AS ID, y.单位ID AS 顾客ID, c.顾客名称, y.日期, y.单据号, y.来源, y.付款方式, y.金额 + ISNULL(y.优惠额, 0) AS 总金额,
    y.金额 AS 付款额, y.优惠额, y.操作员, y.备注, ISNULL(y.已红冲, 0) AS 是否作废记录
FROM YingSF y INNER JOIN tb_Customer c ON c.顾客ID = y.单位ID WHERE y.收款或付款 = '收款'
CREATE VIEW AllYingFu_供应商 AS
SELECT y.付款记录ID AS ID, y.单位ID AS 供应商ID, s.名称 AS 供应商名称, y.日期, y.单据号, y.来源, y.付款方式, y.金额 + ISNULL(y.优惠额, 0) AS 总金额,
    y.金额 AS 付款额, y.优惠额, y.操作员, y.备注, ISNULL(y.已红冲, 0) AS 是否作废记录
FROM YingSF y INNER JOIN 供应商 s ON s.供应商ID = y.单位ID WHERE y.收款或付款 = '付款'

-- == Query ==

-- purchase orders with supplier and warehouse, as the purchase-order query reads them (db_Piao_In_Order.Select_到期订单)
CREATE VIEW v_Piao_ZhenBan AS
SELECT o.订单票ID, o.供应商ID, o.仓库ID, o.录入日期, o.交货日期, o.票号, o.单据号, s.名称 AS 供应商名称, s.拼音码, s.地址, o.品种数, o.订单金额,
    o.经办人 AS 采购员, o.操作员, l.仓库名称, o.备注, o.状态,
    o.录入日期 AS indate, o.状态 AS OrderCheck, o.供应商ID AS SupplierID, s.拼音码 AS pinyincode, o.仓库ID AS DepartmentID
FROM Piao_In_Order o LEFT JOIN 供应商 s ON s.供应商ID = o.供应商ID LEFT JOIN tb_Lib l ON l.仓库ID = o.仓库ID

-- purchase-order lines with their order and goods (FrmQ_采购订单查询's lines; 已入库 = received on the order's receipts)
CREATE VIEW v_采购订单明细 AS
SELECT z.订单帐ID, z.订单票ID, z.商品ID, o.录入日期, o.交货日期, o.票号, o.单据号, g.品名, g.规格, g.单位, g.副单位, g.条码, g.品牌, g.分类编号 AS 分类,
    g.商品备注, z.数量,
    (SELECT ISNULL(SUM(a.数量), 0) FROM 入库帐 a INNER JOIN 入库票 p ON p.入库票ID = a.入库票ID WHERE p.订单票ID = z.订单票ID AND a.商品ID = z.商品ID) AS 已入库,
    z.数量 - (SELECT ISNULL(SUM(a.数量), 0) FROM 入库帐 a INNER JOIN 入库票 p ON p.入库票ID = a.入库票ID WHERE p.订单票ID = z.订单票ID AND a.商品ID = z.商品ID) AS 未入库,
    z.进价, s.名称 AS 供应商, s.拼音码, s.地址, o.经办人 AS 采购员, o.操作员, l.仓库名称 AS 仓库, l.仓库名称, z.帐备注 AS 备注, o.状态, o.供应商ID, o.仓库ID,
    o.录入日期 AS indate, o.状态 AS OrderCheck, o.供应商ID AS SupplierID, g.拼音码 AS pinyincode, o.仓库ID AS DepartmentID
FROM ZhangInOrder z INNER JOIN Piao_In_Order o ON o.订单票ID = z.订单票ID LEFT JOIN 商品档案 g ON g.商品ID = z.商品ID
    LEFT JOIN 供应商 s ON s.供应商ID = o.供应商ID LEFT JOIN tb_Lib l ON l.仓库ID = o.仓库ID

-- purchase-receipt lines with their slip, supplier and goods (the purchase query's all-lines tab, db_Piao_In.selectPiaoZhangByCond)
CREATE VIEW 票帐 AS
SELECT a.入库帐ID, a.入库票ID, p.日期, p.票号, p.供应商ID, s.名称 AS 供应商名称, p.仓库ID, p.票状态, a.商品ID, g.条码, g.品名, g.规格, g.单位, g.拼音码,
    a.数量, a.进价, a.金额, (g.零售价 - a.进价) * a.数量 AS 毛利, a.批号, a.序列号, a.有效期,
    p.日期 AS RiQi, p.供应商ID AS Ven_ID, g.拼音码 AS PinYinMa, p.仓库ID AS ckId, p.票状态 AS zhuangtai, p.日期 AS DateTime
FROM 入库帐 a INNER JOIN 入库票 p ON p.入库票ID = a.入库票ID LEFT JOIN 供应商 s ON s.供应商ID = p.供应商ID LEFT JOIN 商品档案 g ON g.商品ID = a.商品ID

-- what db_Piao_In.query_PiaoIn joins to the purchase slips: the customer of the slip's order (客户), the buyer
-- (用户: employees by name, as 入库票.采购员 holds it) and the purchase order (采购单: its number)
CREATE VIEW 客户 AS SELECT 顾客ID AS 客户ID, 顾客名称 AS 客户全称 FROM tb_Customer
CREATE VIEW 用户 AS SELECT 姓名 AS 用户ID, 姓名 AS 用户名 FROM Employee
CREATE VIEW 采购单 AS SELECT 订单票ID AS 采购单ID, 票号 AS 采购单号 FROM Piao_In_Order

-- goods under the names the rankings' conditions read (View_Goods: id, SpellCode; TreeID = the goods type's ID as text)
CREATE VIEW View_Goods AS
SELECT g.商品ID AS id, g.商品ID, g.拼音码 AS SpellCode, g.条码, g.品名, g.规格, g.单位, g.副单位, g.品牌, CAST(g.分类1ID AS nvarchar(20)) AS TreeID,
    t.Name AS TreeName
FROM 商品档案 g LEFT JOIN T_商品分类 t ON t.ID = g.分类1ID

-- the purchase ranking (db_Piao_In.SelectBuyRankingListByCond, FrmQ_采购排行榜): goods bought per day on purchase
-- receipts that are no longer drafts; DateTime = the slip's date, GoodsTypeID2 = the goods type, top_pos = the amount
-- the goods under the names db_Piao_Out's sales reports read (Huo, beside the sales lines Hang_Out): code = barcode,
-- 大类编号/类别 = the goods type's ID as text, 数量/数量2 = stock and secondary-unit stock
CREATE VIEW Huo AS
SELECT g.商品ID AS ID, g.条码 AS 货品编码, g.条码 AS 货品编号, g.品名 AS 货品名称, g.拼音码 AS 货品拼音, g.拼音码 AS 拼音号, g.品牌 AS 品牌名称, g.规格 AS 规格型号,
    NULL AS 产地, CAST(g.分类1ID AS nvarchar(20)) AS 大类编号, CAST(g.分类1ID AS nvarchar(20)) AS 类别, NULL AS 序列号,
    (SELECT ISNULL(SUM(n.数量), 0) FROM NowLib n WHERE n.商品ID = g.商品ID) AS 数量, (SELECT ISNULL(SUM(n.副数量), 0) FROM NowLib n WHERE n.商品ID = g.商品ID) AS 数量2
FROM 商品档案 g

-- stock, goods and goods types under the names the current-stock window's group statistics read (FrmQ_NowLib
-- refreshData_分组统计: quantity, cost and retail totals per goods type)
CREATE VIEW tlb_ck_spck AS
SELECT n.库存ID AS tlb_ck_spck_id, n.商品ID AS tlb_gy_gsid, n.仓库ID AS z_ck_cpid, n.数量 AS ck_ckpc, n.数量 * n.进价 AS ck_hsje, n.数量 * g.零售价 AS ck_lszlpc
FROM NowLib n LEFT JOIN 商品档案 g ON g.商品ID = n.商品ID
CREATE VIEW tlb_gy_spda AS SELECT 商品ID AS tlb_gy_gsid, 分类1ID AS tlb_gy_fl, 品名 AS gy_spmc FROM 商品档案
CREATE VIEW tlb_gy_spfl AS SELECT ID AS gy_spfl, Name AS gy_flmc FROM T_商品分类

-- the goods as db_NowLib's and db_Goods' stock statements read them (Goods: 商品ID, names, prices, stock limits)
CREATE VIEW Goods AS
SELECT g.商品ID, g.品名, g.品名 AS 商品名称, g.规格, g.单位, g.零售价 AS 一零售价, g.零售价 AS 商品売价, g.默认进价 AS 进货价, g.预警下限 AS 警告库存下限,
    NULL AS 警告库存上限, g.不计算库存 AS 禁止库存, NULL AS 建档时间,
    (SELECT ISNULL(SUM(n.数量), 0) FROM NowLib n WHERE n.商品ID = g.商品ID) AS 库存总数
FROM 商品档案 g

-- what was taken out of a stock row (Query_滞销品 subtracts it from NowLib.数量); the sales audit lowers NowLib itself and
-- nothing writes here, so it stays empty
CREATE TABLE 出库明细 (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    库存ID int NULL,
    数量 decimal(18, 4) NULL
)

-- the stock documents by kind, as the stock-turnover report reads them (db_Goods.Select_进销存: header j with 录入日期 and
-- 仓库ID, lines i with 商品ID and 数量): inbound slips by 入库方式 (期初建账 opening stock, 采购入库/订单验收 purchases,
-- 采购退货 returns to the supplier, other stock-ins), audited sales slips (零售 retail, the other ways), transfers (their
-- lines are held by no table here: db_Zhang_To names its table by hidden strings)
CREATE VIEW 库存初始单 AS SELECT 入库票ID AS 初始票ID, 日期 AS 录入日期, 仓库ID FROM 入库票 WHERE 入库方式 = '期初建账' AND 票状态 <> '草稿'
CREATE VIEW 库存初始单_拆分 AS SELECT 入库票ID AS 初始票ID, 商品ID, 数量 FROM 入库帐
CREATE VIEW 采购入库单 AS SELECT 入库票ID, 日期 AS 录入日期, 仓库ID FROM 入库票 WHERE 入库方式 IN ('采购入库', '订单验收') AND 票状态 <> '草稿'
CREATE VIEW 采购入库单_拆分 AS SELECT 入库票ID, 商品ID, 数量 FROM 入库帐
CREATE VIEW 进货入库单 AS SELECT 入库票ID, 日期 AS 录入日期, 仓库ID FROM 入库票
    WHERE 入库方式 NOT IN ('采购入库', '订单验收', '期初建账', '采购退货', '采购退货出库', '调拨入库') AND 票状态 <> '草稿'
CREATE VIEW 进货入库单_拆分 AS SELECT 入库票ID, 商品ID, 数量 FROM 入库帐
CREATE VIEW 采购出库单 AS SELECT 入库票ID AS 出库票ID, 日期 AS 录入日期, 仓库ID FROM 入库票 WHERE 入库方式 IN ('采购退货', '采购退货出库') AND 票状态 <> '草稿'
CREATE VIEW 采购出库单_拆分 AS SELECT 入库票ID AS 出库票ID, 商品ID, ABS(数量) AS 数量 FROM 入库帐
CREATE VIEW 调拨入库单 AS SELECT 调库票ID AS 入库票ID, 日期 AS 录入日期, 到仓库ID AS 仓库ID FROM tb_Piao_To
CREATE VIEW 调拨入库单_拆分 AS SELECT 调库票ID AS 入库票ID, NULL AS 商品ID, 0 AS 数量 FROM tb_Piao_To WHERE 1 = 0
CREATE VIEW 调拨出库单 AS SELECT 调库票ID AS 出库票ID, 日期 AS 录入日期, 从仓库ID AS 仓库ID FROM tb_Piao_To
CREATE VIEW 调拨出库单_拆分 AS SELECT 调库票ID AS 出库票ID, NULL AS 商品ID, 0 AS 数量 FROM tb_Piao_To WHERE 1 = 0
CREATE VIEW 零售出库单 AS SELECT ID AS 出库票ID, 日期 AS 录入日期, 仓库ID FROM Piao_Out WHERE 销售方式 = '零售' AND 票状态 = '销售出库'
CREATE VIEW 零售出库单_拆分 AS SELECT 销售票ID AS 出库票ID, 商品ID, 数量 FROM nd_Zhang_Out
CREATE VIEW 销售出库单 AS SELECT ID AS 出库票ID, 日期 AS 录入日期, 仓库ID FROM Piao_Out WHERE ISNULL(销售方式, '') <> '零售' AND 票状态 = '销售出库'
CREATE VIEW 销售出库单_拆分 AS SELECT 销售票ID AS 出库票ID, 商品ID, 数量 FROM nd_Zhang_Out

-- the sales lines' slips, goods, suppliers and warehouses under the names db_Zhang_Out's given statements read
-- (Select_经营利润: nd_Zhang_In_Out 制票时间/单据类型; SelectBy_OutPiaoID: nd_Ware, lk_Provider, lk_Storage)
CREATE VIEW nd_Zhang_In_Out AS SELECT ID AS 票ID, 日期 AS 制票时间, 销售方式 AS 单据类型, 票状态 AS 单据状态 FROM Piao_Out
CREATE VIEW nd_Ware AS
SELECT g.商品ID AS ID, g.品名 AS Name, g.品名 AS NameX, g.条码 AS Code, g.单位 AS UnitName, g.零售价 AS Price, g.零售价 AS DanJia, g.默认进价 AS JinJia,
    g.规格 AS guige, g.品牌 AS xinghao, NULL AS chandi, NULL AS CangKu
FROM 商品档案 g
CREATE VIEW lk_Provider AS SELECT 供应商ID AS ID, 名称 AS Name FROM 供应商
CREATE VIEW lk_Storage AS SELECT 仓库ID AS ID, 仓库名称 AS CangKu FROM tb_Lib

-- the income/expense records as the running-balance code reads them (Biz_Finance: 流水表, voided flag 是否已作废)
CREATE VIEW 流水表 AS SELECT *, 已作废 AS 是否已作废 FROM 费用记录

-- customers and their ledger rows under the names the clear-database check reads (数据库.DeleteData: biz_Customer,
-- biz_YingSF_rec); the tri-state flag and the department are held nowhere here
CREATE VIEW biz_Customer AS SELECT 顾客ID AS CustomerId, 顾客名称 AS CustomerName, NULL AS TriState FROM tb_Customer
CREATE VIEW biz_YingSF_rec AS SELECT 付款记录ID AS ID, 单位ID AS CustomerId, NULL AS DepId FROM YingSF WHERE 收款或付款 = '收款'

-- the web-shop sales slips and lines under the names the web-shop sales query reads (FrmQ_网店销售查询: Piao, Paying;
-- quantities as stock movements, so a sale is P_数量 < 0; P_通关名 = the customer's / the goods' pinyin, P_店铺 = the
-- slip's state, I_售价 = the line's price), beside the slip and line columns as they are
CREATE VIEW Piao AS
SELECT p.*, p.票号 AS P_票号, p.日期 AS P_日期, -(SELECT ISNULL(SUM(z.数量), 0) FROM nd_Zhang_Out z WHERE z.票ID = p.ID) AS P_数量,
    (SELECT ISNULL(SUM(z.数量), 0) FROM nd_Zhang_Out z WHERE z.票ID = p.ID) AS S_数量, p.销售金额 AS P_总金额, p.收款额 AS P_实收金额,
    p.本次积分 AS I_积分, 0 AS P_运费, p.利润 AS P_总利润, p.成本金额 AS P_进价, c.拼音码 AS P_通关名, p.仓库ID AS P_仓库, p.票状态 AS P_店铺
FROM Piao_Out p LEFT JOIN tb_Customer c ON c.顾客ID = p.顾客ID
WHERE p.销售方式 = '网店'
CREATE VIEW Paying AS
SELECT z.*, g.品名, g.规格, g.单位, g.副单位, p.票号 AS P_票号, p.日期 AS P_日期, -z.数量 AS P_数量, g.拼音码 AS P_通关名, z.卖价 AS I_售价,
    p.票状态 AS P_店铺
FROM nd_Zhang_Out z INNER JOIN Piao_Out p ON p.ID = z.票ID LEFT JOIN 商品档案 g ON g.商品ID = z.商品ID
WHERE p.销售方式 = '网店'

CREATE VIEW buyranking AS
SELECT a.商品ID, g.品名, g.规格, g.单位, p.日期 AS DateTime, CAST(g.分类1ID AS nvarchar(20)) AS GoodsTypeID2, SUM(a.数量) AS 采购量,
    SUM(a.金额) AS 采购额, SUM(a.数量) AS Qty, SUM(a.金额) AS XXTotalBase, SUM(a.金额) AS top_pos
FROM 入库帐 a INNER JOIN 入库票 p ON p.入库票ID = a.入库票ID LEFT JOIN 商品档案 g ON g.商品ID = a.商品ID
WHERE p.入库方式 = '采购入库' AND p.票状态 <> '草稿'
GROUP BY a.商品ID, g.品名, g.规格, g.单位, p.日期, g.分类1ID

-- the names a sales slip keeps as text (业务员, 操作员/收款员, 销售方式, 付款方式) and its warehouse, under the tables
-- db_Piao_Out's slip queries look them up in: salesmen are employees, operators the log-in operators, payment kinds
-- the small items of kind 付款方式, sales ways the ways the slips were made with
CREATE VIEW 业务员 AS SELECT 姓名 AS 业务员ID, 姓名 AS 业务员姓名, 员工ID FROM Employee
CREATE VIEW 操作员 AS SELECT 姓名 AS 操作员ID, 姓名 AS 操作员名 FROM Operatorinfo
CREATE VIEW 仓库 AS SELECT 仓库ID, 仓库名称, 备注, 已停用 FROM tb_Lib
CREATE VIEW 付款方式 AS SELECT 名称 AS 付款方式ID, 名称 AS 付款方式名称 FROM doc_small_items WHERE 类别 = '付款方式'
CREATE VIEW 销售方式 AS SELECT DISTINCT 销售方式 AS 销售方式ID, 销售方式 AS 销售方式名称 FROM Piao_Out WHERE 销售方式 IS NOT NULL

-- sales-order lines with their order, customer and goods (the sales-order query's all-lines tab, db_Piao_Out_Order.selectPiaoZhangByCond)
CREATE VIEW view_Piao_票帐明细 AS
SELECT z.订单帐ID, z.订单票ID, o.录入日期, o.交货日期, o.票号, o.顾客ID, c.顾客名称, o.状态, o.强制仓库ID, z.商品ID, g.条码, g.品名, g.规格, g.单位, g.拼音码,
    z.数量, z.售价, z.数量 * z.售价 AS 金额, z.折扣,
    o.录入日期 AS Date, o.状态 AS IsInvalided, o.顾客ID AS CorresspondenceUnitId, o.强制仓库ID AS StockId, g.拼音码 AS PinYinStr_code
FROM Zhang_Out_Order z INNER JOIN 订单票 o ON o.订单票ID = z.订单票ID LEFT JOIN tb_Customer c ON c.顾客ID = o.顾客ID LEFT JOIN 商品档案 g ON g.商品ID = z.商品ID

-- one goods' movements: purchase-side slips (in, by their kind) and sales slips (out), for the single-goods flow
-- (db_Piao_Change.Select_单品流通报表)
CREATE VIEW vStock_Piao_Change AS
SELECT a.商品ID, p.仓库ID, l.仓库名称 AS 仓库, p.日期, p.时间, p.入库方式 AS 原因, s.名称 AS 供应商或顾客, ISNULL(a.批号, '') AS 批号, a.数量 AS 商品数量,
    a.副数量, a.进价 AS 成本价, a.金额 AS 成本金额, 0 AS 销售价, 0 AS 销售金额, p.操作员
FROM 入库帐 a INNER JOIN 入库票 p ON p.入库票ID = a.入库票ID LEFT JOIN 供应商 s ON s.供应商ID = p.供应商ID LEFT JOIN tb_Lib l ON l.仓库ID = p.仓库ID
WHERE p.票状态 <> '草稿'
UNION ALL
SELECT z.商品ID, p.仓库ID, l.仓库名称, p.日期, p.时间, p.销售方式, c.顾客名称, ISNULL(z.批号, ''), -z.数量, z.副数量, z.进价, -z.成本金额, z.卖价, z.销售金额, p.操作员
FROM nd_Zhang_Out z INNER JOIN Piao_Out p ON p.ID = z.销售票ID LEFT JOIN tb_Customer c ON c.顾客ID = p.顾客ID LEFT JOIN tb_Lib l ON l.仓库ID = p.仓库ID
WHERE p.票状态 = '销售出库'

-- the customers under the name and columns the sales data layer's customer look-ups read (db_Piao_Out's
-- Select_顾客欠款信息 / Select_顾客上次进货时间查询 for Frm_近效期商品查询 …), and the columns db_Customer's updates of 顾客 write
CREATE VIEW 顾客 AS
SELECT 顾客ID AS ID, 顾客ID, 条码 AS 顾客编码, 顾客名称 AS 顾客姓名, 拼音码 AS 顾客拼音, 联系电话 AS 顾客电话, 顾客地址, 顾客类型ID AS 顾客类型,
    顾客备注 AS 备注, 顾客类型ID, 是否默认顾客, 积分, 累计积分, 累计消费金额, 默认付款方式ID, 默认业务员ID, 应收额, 预收款, 期初已收额, 期初优惠额,
    期初欠款额
FROM tb_Customer

-- accounting vouchers the expense query looks up for its 流转 column (FrmQ_费用登记查询 do_Dgv填充流转字段_*); nothing in this
-- program writes them, so the column stays empty
CREATE TABLE 会计核算主表 (
    记录编号 int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    链接编号 int NULL,
    附件数 decimal(18, 4) NULL,
    所属单位ID int NULL,
    年度 int NULL,
    确认月 int NULL,
    类型 nvarchar(20) NULL,
    链接关系 nvarchar(20) NULL,
    价款类型 nvarchar(20) NULL,
    计算日期 datetime NULL
)

-- the income/expense records and their vouchers under the names the expense query's statement reads (FrmQ_费用登记查询:
-- filesnd with fldzcid = asset account, fldflhj = income/expense kind, fldrq = date, fldzyzt = voided, fldpzid = the
-- record its vouchers link to; pzsi = the vouchers of 会计核算主表 by 链接编号, fldqyzt = their kind)
CREATE VIEW filesnd AS
SELECT f.*, f.费用记录ID AS fldid, f.资产分类ID AS fldzcid, f.经营分类ID AS fldflhj, f.日期 AS fldrq, ISNULL(f.已作废, 0) AS fldzyzt,
    f.费用记录ID AS fldpzid, NULL AS fldlbid
FROM 费用记录 f
CREATE VIEW pzsi AS SELECT 链接编号 AS fldid, 类型 AS fldqyzt, 记录编号 FROM 会计核算主表

-- income and expense records by day and income/expense kind, as the expense chart reads them (备注 = the kind's name)
CREATE VIEW V_费用曲线图 AS
SELECT f.日期, j.名称 AS 备注, f.金额, NULL AS 申请日期, NULL AS 品名
FROM 费用记录 f INNER JOIN T_Finance_JingYing j ON j.经营分类ID = f.经营分类ID WHERE ISNULL(f.已作废, 0) = 0

-- == Stock ==

-- process-template lines (o_GongYi_Detail, Stock's db_GongYi_Detail): 原料或产品 = 原料Tag (material) / 产品Tag (product)
CREATE TABLE 工艺明细 (
    工艺明细ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    工艺ID int NULL,
    商品ID int NULL,
    数量 decimal(18, 4) NULL,
    原料或产品 nvarchar(20) NULL,
    仓库ID int NULL
)

-- sales-order lines as the order window and its print read them: goods data, stock on hand, quantity already
-- delivered on the order's sales slips (view_Zhang_Out_Order)
CREATE VIEW view_Zhang_Out_Order AS SELECT z.订单帐ID, z.订单票ID, z.商品ID, (SELECT ISNULL(SUM(o.数量), 0) FROM nd_Zhang_Out o INNER JOIN Piao_Out p ON p.ID = o.销售票ID WHERE p.订单票ID = z.订单票ID AND o.商品ID = z.商品ID) AS 出库数量, z.数量 - (SELECT ISNULL(SUM(o.数量), 0) FROM nd_Zhang_Out o INNER JOIN Piao_Out p ON p.ID = o.销售票ID WHERE p.订单票ID = z.订单票ID AND o.商品ID = z.商品ID) AS 未出库数量, z.数量, z.折扣, z.售价, g.零售价, g.商家编码, z.帐备注 AS 备注, 0 AS 赠品标志, g.最低限价, g.普通限价, g.规格, g.单位, g.品牌, g.条码, (SELECT ISNULL(SUM(n.数量), 0) FROM NowLib n WHERE n.商品ID = z.商品ID) AS 库存数量, g.品名, z.数量 * z.售价 AS 订单金额 FROM Zhang_Out_Order z LEFT JOIN 商品档案 g ON g.商品ID = z.商品ID

-- the warehouses under the name db_NowLib's stock sums join them by (biz_NowLib.QueryShuLiang_ByCond, used by the order, POS and slip windows)
CREATE VIEW Ware AS SELECT * FROM tb_Lib

-- sales orders with the customer's name, as the order lists read them (view_Piao_订单票_查询)
CREATE VIEW view_Piao_订单票_查询 AS SELECT 订单票.*, c.顾客名称 FROM 订单票 LEFT JOIN tb_Customer c ON c.顾客ID = 订单票.顾客ID

-- == WeiXinZhiFu ==

-- == MainSpace ==


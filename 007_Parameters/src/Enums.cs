namespace Parameters
{
    /// <summary>
    /// 财务记录类型: which kind of money movement a payment record stands for. Only the names are
    /// used (compared and handed on), never the numbers; two names of one kind share its value.
    /// </summary>
    public enum enumFinanceRec
    {
        付款记录, 供应商_应付, 供应商_期初, 供应商_退货, 供应商_采购, 供应商_预付, 供应商_预付款单, 供应商付款, 供应商支出, 品牌商_预付款付款单, 实购实释退货, 实购实释采购, 收款, 收款记录, 期初收款, 纯现金支出, 纯现金收入, 进货记录, 退货记录, 采购付款, 采购退货收款, 销售退货付款, 顾客_应收, 顾客_期初, 顾客_退货, 顾客_销售, 顾客_预收, 顾客短款, 顾客长款, 顾客预收款,
        // the sales-payment dialog hands an ordinary sale (and a sale paid partly with points) over under these names;
        // the finance-record rules know it as 顾客_销售
        普通销售 = 顾客_销售, 积分兑换 = 顾客_销售
    }

    /// <summary>
    /// 库存初始化方式: how an inbound slip is being posted. 无 (0) is an ordinary purchase slip.
    /// </summary>
    public enum Enum_库存初始化方式
    {
        无 = 0, 新商品入库, 新商品录入开单, 库存初始化方式A, 初始化库存入库, 半成品初始化库存, 商品库存初始化全部商品, 结存功能
    }
}

namespace Parameters.My_System
{
    /// <summary>
    /// 忙状态的功能: the window or job that holds a bill open. The name is stored as text in
    /// BusyState.功能; 空闲 means nothing is held.
    /// </summary>
    public enum BusyState_功能
    {
        空闲 = 0, FrmInOutStock当前卡正忙着, FrmOutStock当前卡正忙着, POS销售, pos发货, 供应商管理, 入库票, 入库订单, 其它出库, 出库单, 单据关闭, 库存初始化, 库存查询, 撤销, 新增其它入库, 新增盘点单, 新增采购入库, 新增领入, 盘点, 盘点功能, 草稿票, 订单, 订单供货票, 订单票, 订单票进货, 订单管理, 采购入库, 采购入库票, 采购订单, 采购订单票, 采购退货, 销售出库, 销售开票, 销售订单, 销售退货, 锁票据
    }

    /// <summary>
    /// 收付款的忙状态功能, stored as text like BusyState_功能.
    /// </summary>
    public enum BusyState_收付款
    {
        供应商录入, 领取款
    }
}

/*
 * Holds the inputs of one payment: the customer or supplier, asset class, method, amounts, people,
 * date, record type and per-ticket amounts.
 */
using System;

namespace Parameters
{
public class stru_单票付款信息
{
    public int 票ID;
    public decimal 付款额 ;
    public decimal 优惠额 ;
}

public class stru_付款参数集
{
    public stru_付款参数集(){}

    public int 顾客或供应商ID ;
    public int 资产分类ID;
    public string 付款方式;
    public bool 使用预付款;
    public string 顾客或供应商 ;
    public decimal 金额 ;
    public decimal 优惠额 ;
    public string 付款人 ;
    public string 收款人 ;
    public string 备注 ;
    public DateTime 日期;
    public enumFinanceRec 财务记录类型;
    public stru_单票付款信息[] 票付款明细;
}
}

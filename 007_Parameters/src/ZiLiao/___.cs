/*
 * Supplier balance operations: each looks the supplier up with biz_Supplier.Query_oByID, builds an
 * assignment text and passes it with the ID to biz_Supplier.Update_供应商. Each throws an Exception
 * when the supplier is missing or the update returns false. Check_供应商预付款满足使用 returns a message
 * instead, where an empty string means the prepayment covers the amount. Load_供应商信息 adds a list of
 * suppliers in one database transaction and reports failure as a returned message.
 */
using System;
using Frame;
using System.Windows.Forms;
using Frame.Database;
using System.Collections.Generic;
namespace Parameters.ZiLiao
{
public static class 供应商
{
    /// <summary>
    /// 增加供应商欠款
    /// </summary>
    /// <param name="str_供应商ID"></param>
    /// <param name="dec_欠款金额"></param>
    public static void save_增加欠款( string str_供应商ID , decimal dec_欠款金额 )
    {
        o_Supplier oCustomer = biz_Supplier.Query_oByID( str_供应商ID );
        if (oCustomer == null) 
            throw new Exception("没有供应商：");
        // The amount is formatted with decimal.ToString, so 1500m gives the text 期初欠款=1500.
        string cond = "期初欠款=" + dec_欠款金额.ToString();
        if (! biz_Supplier.Update_供应商( cond , str_供应商ID ))
            throw new Exception("修改供应商期初欠款失败!");
    }
    /// <summary>
    /// 供应商手工增加预付款
    /// </summary>
    /// <param name="str_供应商ID"></param>
    /// <param name="dec_预付款额"></param>
    public static void save_增加预付款( string str_供应商ID , decimal dec_预付款额 )
    {
        o_Supplier oSupplier = biz_Supplier.Query_oByID( str_供应商ID );
        if (oSupplier == null) 
            throw new Exception("没有供应商：");

        // Negative amounts reduce the prepayment: with 预付款 100 and an amount of -150 the sum is
        // -50, so the call is refused before any update.
        if ((oSupplier.预付款 + dec_预付款额) < 0)
            throw new Exception("增加预付款:减少额不能大于供应商预付款!");

        string cond = "预付款=" + dec_预付款额.ToString();
            
        if (! biz_Supplier.Update_供应商( cond , str_供应商ID ))
            throw new Exception("修改供应商预付款失败!");
    }
    /// <summary>
    /// 对期初欠款付款
    /// </summary>
    /// <param name="str_供应商ID"></param>
    /// <param name="dec_付款额"></param>
    /// <param name="dec_优惠额"></param>
    public static void save_对期初欠款付款( string str_供应商ID , decimal dec_付款额 ,decimal dec_优惠额 )
    {
        o_Supplier oSupplier = biz_Supplier.Query_oByID( str_供应商ID );
        if (oSupplier == null) 
            throw new Exception("没有供应商：");
        string[] record = new string[12];
        record[0] = "所属供应商";
        record[1] = dec_付款额.ToString();
        record[2] = "财务付款方式";
        record[3] = dec_优惠额.ToString();
        record[4] = "欠款添加方式";
        record[5] = dec_付款额.ToString();
        record[6] = "期初欠款及优惠";
        record[7] = dec_优惠额.ToString();
        record[8] = "银行账户";
        record[9] = dec_付款额.ToString();
        record[10] = "期初欠款及优惠";
        record[11] = dec_优惠额.ToString();
        // The twelve entries are joined in order, with no separator, into the one text passed as
        // the update argument.
        string cond = string.Concat(record);
        if (! biz_Supplier.Update_供应商( cond , str_供应商ID ))
            throw new Exception("修改供应商失败!");
    }
    /// <summary>
    /// 检查供应商预付款是否满足使用
    /// </summary>
    /// <param name="str_供应商ID"></param>
    /// <param name="deci_使用金额"></param>
    public static string Check_供应商预付款满足使用( string str_供应商ID , decimal deci_使用金额 )
    {
        o_Supplier oSupplier = biz_Supplier.Query_oByID( str_供应商ID );
        if (oSupplier == null) 
            return "没有供应商：";

        // An amount equal to the prepayment passes, since only a strictly smaller prepayment
        // fails.
        if (oSupplier.预付款 < deci_使用金额 )
            return "供应商预付款不满足使用!";

        return "";
    }
    /// <summary>
    /// 导入供应商信息
    /// </summary>
    /// <param name="os_Supplier"></param>
    public static string Load_供应商信息( List<o_Supplier> os_Supplier , ref Frame.Frm_进度条 Frm_进度条 )
    {
        string strResult = "";
        // Every Add in the loop runs in this one transaction, so the first false result throws and
        // the catch rolls back all rows added so far, returning the exception text; an empty list
        // still commits and returns an empty string.
        base_db.dbFunction.BeginTransaction();
        try
        {
            int int_i = 0;
            foreach( o_Supplier o in os_Supplier )
            {
                int_i++;
                // The progress form is optional; it gets the total count and the 1-based position
                // of the current row.
                if( Frm_进度条 != null ) Frm_进度条.AddValue( os_Supplier.Count , int_i );
                if( !biz_Supplier.Add(o) )
                    throw new Exception("保存供应商失败!" );
            }
            base_db.dbFunction.Commit();
        }
        catch( Exception ex )
        {
            base_db.dbFunction.RollBack( ex );
            strResult = ex.Message;
        }
        return strResult;
    }
}
}

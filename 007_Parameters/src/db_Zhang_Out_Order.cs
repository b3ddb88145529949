/*
 * Builds SQL text for the Zhang_Out_Order table and the order, shipment, product and stock tables
 * around it, and either runs it through dbFunction or returns the text to the caller. Insert and
 * update methods fill a fresh SqlBuilder per call with the same six line fields, and updates add a
 * where on 订单帐ID. Delete, select and report methods concatenate SQL strings directly. Many spliced
 * values pass through SqlNumber (a bare integer, or else a quoted literal) or EscapeQuote (single
 * quotes doubled), while cond arguments are inserted as given, so callers must pass ready SQL
 * fragments. The class declares no fields, and each call builds its own statement.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Frame;
using Frame.Database;

namespace  Parameters
{

/// <summary>
/// Every method that reads or writes the database goes through the dbFunction member; the GetSQL_
/// methods only return text.
/// </summary>
public class db_Zhang_Out_Order : base_db
{

	 [MethodImpl(MethodImplOptions.NoInlining)]
	public db_Zhang_Out_Order()
	{
	}
    #region 以全长插入数据 bool Insert(o_Zhang_Out_Order obj1)
	/// <summary>
	/// 以全长插入数据
	/// </summary>
	/// <param name="obj1">Zhang_Out_Order</param>
	/// <returns>插入成功返回true,否则返回false</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public bool Insert(o_Zhang_Out_Order obj1)
	{
		 // The key 订单帐ID is not added as a field, so the insert leaves that column to the
		 // database; the update methods use it only in the where clause.
		 SqlBuilder sqlBuilder;
		 sqlBuilder = new SqlBuilder();
		 sqlBuilder.SetTableName ("Zhang_Out_Order");
         sqlBuilder.AddField("订单票ID",obj1.订单票ID);
         sqlBuilder.AddField("商品ID",obj1.商品ID);
         sqlBuilder.AddField("数量",obj1.数量);
         sqlBuilder.AddField("售价",obj1.售价);
         sqlBuilder.AddField("帐备注",obj1.帐备注);
         sqlBuilder.AddField("折扣",obj1.折扣);
		 string str_sql = sqlBuilder.GetSql_Insert();
         return dbFunction.ExecuteSQL (str_sql);
	}
    #endregion

    #region 以全长插入数据 string GetSQL_Insert(o_Zhang_Out_Order obj1)
	/// <summary>
	/// 以全长插入数据
	/// </summary>
	/// <param name="obj1">Zhang_Out_Order</param>
	/// <returns>返回插入记录的SQL语句</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public string GetSQL_Insert(o_Zhang_Out_Order obj1)
	{
		 // Adds the same fields in the same order as Insert but returns the statement unexecuted,
		 // so the caller decides when and how to run it.
		 SqlBuilder sqlBuilder;
		 sqlBuilder = new SqlBuilder();
		 sqlBuilder.SetTableName ("Zhang_Out_Order");
         sqlBuilder.AddField("订单票ID",obj1.订单票ID);
         sqlBuilder.AddField("商品ID",obj1.商品ID);
         sqlBuilder.AddField("数量",obj1.数量);
         sqlBuilder.AddField("售价",obj1.售价);
         sqlBuilder.AddField("帐备注",obj1.帐备注);
         sqlBuilder.AddField("折扣",obj1.折扣);
		 return sqlBuilder.GetSql_Insert();
	}
    #endregion

    #region 以全长插入数据 bool Insert(o_Zhang_Out_Order obj1, ref Int32 autoID)
	/// <summary>
	/// 以全长插入数据,并将自动编号的值带回
	/// </summary>
	/// <param name="obj1">Zhang_Out_Order</param>
	/// <param name="autoID">自动编号的值</param>
	/// <returns>插入成功返回true,否则返回false</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public bool Insert(o_Zhang_Out_Order obj1, ref Int32 autoID)
	{
		 SqlBuilder sqlBuilder;
		 sqlBuilder = new SqlBuilder();
		 sqlBuilder.SetTableName ("Zhang_Out_Order");
         sqlBuilder.AddField("订单票ID",obj1.订单票ID);
         sqlBuilder.AddField("商品ID",obj1.商品ID);
         sqlBuilder.AddField("数量",obj1.数量);
         sqlBuilder.AddField("售价",obj1.售价);
         sqlBuilder.AddField("帐备注",obj1.帐备注);
         sqlBuilder.AddField("折扣",obj1.折扣);
		 string str_sql = sqlBuilder.GetSql_Insert();
         // Same statement as the plain Insert; the ref overload of ExecuteSQL is what fills
         // autoID, and its return value is passed straight back as the success flag.
         return dbFunction.ExecuteSQL (str_sql, ref autoID);

	}
    #endregion

    #region 以全长更新数据 bool Update(o_Zhang_Out_Order obj1)
	/// <summary>
	/// 以全长更新数据
	/// </summary>
	/// <param name="obj1">Zhang_Out_Order</param>
	/// <returns>更新成功返回true,否则返回false</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public bool Update(o_Zhang_Out_Order obj1)
	{
		 SqlBuilder sqlBuilder;
		 sqlBuilder = new SqlBuilder();
		 sqlBuilder.SetTableName ("Zhang_Out_Order");
         sqlBuilder.AddField("订单票ID",obj1.订单票ID);
         sqlBuilder.AddField("商品ID",obj1.商品ID);
         sqlBuilder.AddField("数量",obj1.数量);
         sqlBuilder.AddField("售价",obj1.售价);
         sqlBuilder.AddField("帐备注",obj1.帐备注);
         sqlBuilder.AddField("折扣",obj1.折扣);
         // Every listed column is overwritten from obj1, so fields left unset on obj1 are written
         // with whatever default values they hold; only the row whose 订单帐ID matches is targeted.
         sqlBuilder.SetUpdateWhere ("订单帐ID",obj1.订单帐ID);
		 string str_sql = sqlBuilder.GetSql_Update();
		 return dbFunction.ExecuteSQL (str_sql);
	}
    #endregion

    #region 以全长更新数据 string GetSQL_Update(o_Zhang_Out_Order obj1)
	/// <summary>
	/// 以全长更新数据
	/// </summary>
	/// <param name="obj1">Zhang_Out_Order</param>
	/// <returns>返回更新记录的SQL语句</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public string GetSQL_Update(o_Zhang_Out_Order obj1)
	{
		 SqlBuilder sqlBuilder;
		 sqlBuilder = new SqlBuilder();
		 sqlBuilder.SetTableName ("Zhang_Out_Order");
         sqlBuilder.AddField("订单票ID",obj1.订单票ID);
         sqlBuilder.AddField("商品ID",obj1.商品ID);
         sqlBuilder.AddField("数量",obj1.数量);
         sqlBuilder.AddField("售价",obj1.售价);
         sqlBuilder.AddField("帐备注",obj1.帐备注);
         sqlBuilder.AddField("折扣",obj1.折扣);
         // Builds exactly the text that Update(obj1) would execute, including the where on 订单帐ID.
         sqlBuilder.SetUpdateWhere ("订单帐ID",obj1.订单帐ID);
		 return sqlBuilder.GetSql_Update();
	}
    #endregion

    #region 按部分字段更新数据 bool Update(o_Zhang_Out_Order obj1, string fieldList)
	/// <summary>
	/// 按部分字段更新数据
	/// </summary>
	/// <param name="obj1">Zhang_Out_Order</param>
	/// <param name="fieldList">字段列表，用逗号隔开</param>
	/// <returns>更新成功返回true,否则返回false</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public bool Update(o_Zhang_Out_Order obj1, string fieldList)
	{
		 SqlBuilder sqlBuilder;
		 sqlBuilder = new SqlBuilder();
		 sqlBuilder.SetTableName ("Zhang_Out_Order");
		 string [] string_array;
		 // fieldList is split on commas and each name is trimmed, so "数量, 售价" yields the columns
		 // 数量 and 售价.
		 string_array = fieldList.Split(',');
		 int i;
		 for(i=0;i<string_array.Length;i++)
		 {
			string string_one;
			string_one = string_array[i].Trim();
			// Each value is read from obj1 by property name through CommonX.ReturnPropertyResult;
			// if AddField rejects a name, the method returns false before any SQL is run, so no
			// partial update happens.
			if(false == sqlBuilder.AddField(string_one,CommonX.ReturnPropertyResult(obj1,string_one)))
			{
                return false;
			}
		 }
		 // The where condition is set after the loop; the row is still chosen by obj1.订单帐ID even
		 // when that name is not in fieldList.
		 sqlBuilder.SetUpdateWhere ("订单帐ID",obj1.订单帐ID);
		 string str_sql = sqlBuilder.GetSql_Update();
         return dbFunction.ExecuteSQL (str_sql);
	}
    #endregion

	#region 删除指定ID的记录 bool Delete(string str_订单帐ID)
	/// <summary>
	/// 删除指定ID的记录
	/// </summary>
	/// <param name="str_订单帐ID">被删的订单帐ID</param>
	/// <returns>删除成功返回true,否则返回false</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public bool Delete(string str_订单帐ID)
	{
		 string str_SQL;
		 str_SQL = "";
		 str_SQL = str_SQL + "Delete From Zhang_Out_Order";
		 // SqlNumber decides the literal: "12" gives "Delete From Zhang_Out_Order Where 订单帐ID =
		 // 12", while non-numeric text is written in single quotes.
		 str_SQL = str_SQL + " Where 订单帐ID = " + SqlNumber(str_订单帐ID);
         return dbFunction.ExecuteSQL (str_SQL);
	}
    #endregion

	#region 删除指定ID的记录的SQL语句 GetSQL_Delete(string str_订单帐ID)
	/// <summary>
	/// 删除指定ID的记录的SQL语句
	/// </summary>
	/// <param name="str_订单帐ID">被删的订单帐ID</param>
	/// <returns>返回删除记录的SQL语句</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public  string GetSQL_Delete(string str_订单帐ID)
	{

		 string str_SQL;

		 str_SQL = "";
		 str_SQL = str_SQL + "Delete From Zhang_Out_Order";
		 // Produces the same text that Delete runs, without executing it.
		 str_SQL = str_SQL + " Where 订单帐ID = " + SqlNumber(str_订单帐ID);

		return str_SQL;
	}
    #endregion

    #region 取得Zhang_Out_Order中的所有记录 SelectAll()
	/// <summary>
	/// 取得Zhang_Out_Order中的所有记录
	/// </summary>
	/// <returns>所有记录的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet SelectAll()
	{
		 string str_SQL;
		 str_SQL = "";
		 // No filter or ordering is applied, so row order is whatever the database returns.
		 str_SQL = str_SQL + "Select * From Zhang_Out_Order";
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

	#region 取得符合指定ID的记录 SelectByID(string str_订单帐ID)
	/// <summary>
	/// 取得符合指定ID的记录
	/// </summary>
	/// <param name="str_订单帐ID">订单帐ID</param>
	/// <returns>返回Zhang_Out_Order的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet SelectByID(string str_订单帐ID)
	{
		 string str_SQL;

		 str_SQL = "";
		 str_SQL = str_SQL + "Select * From Zhang_Out_Order";
		 // The ID is formatted by SqlNumber in the same way as in Delete.
		 str_SQL = str_SQL + " Where 订单帐ID = " + SqlNumber(str_订单帐ID);

         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

    #region 按条件取得记录，给gridView控件用 SelectByCond(string cond)
	/// <summary>
	/// 按条件取得记录，给gridView控件用
	/// </summary>
	/// <param name="cond">查询条件</param>
	/// <returns>返回Zhang_Out_Order的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet SelectByCond(string cond)
	{
		 string str_SQL;
		 // cond is appended after the table name with no keyword added, so it must begin with
		 // where, order by or similar; an empty cond returns every row.
		 str_SQL = "Select * From Zhang_Out_Order " + cond;
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

    #region 按条件取得记录 SelectBy_OutPiaoID(string OutPiaoID, string cond)
	/// <summary>
	/// 按条件取得记录
	/// </summary>
	/// <param name="OutPiaoID">票ID</param>
	/// <param name="cond">查询条件</param>
	/// <returns>返回Zhang_Out_Order的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet SelectBy_OutPiaoID(string OutPiaoID, string cond)
	{
		 string str_SQL;
		 string [] string_ARRAY=new string[6];
		 string_ARRAY[0]="Select Zhang_Out_Order.*,商品2.货号,";
		 string_ARRAY[1]=SqlNumber(OutPiaoID);
		 string_ARRAY[2]=",商品2.商品名称,商品2.商品单位,入库单.* From Zhang_Out_Order Inner Join 商品2 On Zhang_Out_Order.商品ID=商品2.商品ID ";
		 string_ARRAY[3]=SqlNumber(OutPiaoID);
		 string_ARRAY[4]=cond;
		 string_ARRAY[5]=" Inner Join 入库单 On Zhang_Out_Order.订单票ID=入库单.票ID Where 订单票ID = ";
		 // string.Concat joins the array slots in index order; OutPiaoID goes through SqlNumber in
		 // both slots where it appears.
		 str_SQL = string.Concat(string_ARRAY);
         // The extra arguments "订单帐ID" and false are passed to this GetDataSet overload unchanged
         // and are handled there.
         return dbFunction.GetDataSet (str_SQL,"订单帐ID",false);
	}
    #endregion

    #region 按条件取得记录 SelectBy_OutPiaoID2(string OutPiaoID, string cond)
	/// <summary>
	///  按条件取得记录
	/// </summary>
	/// <param name="OutPiaoID">票ID</param>
	/// <param name="cond">查询条件</param>
	/// <returns>返回Zhang_Out_Order的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet SelectBy_OutPiaoID2(string OutPiaoID, string cond)
	{
		 string str_SQL;
		 string [] string_ARRAY=new string[5];
		 string_ARRAY[0]="Select Zhang_Out_Order.*,商品2.货号,商品类别.类别名称,";
		 string_ARRAY[1]=SqlNumber(OutPiaoID);
		 string_ARRAY[2]=",商品2.商品名称,商品2.商品单位,出货单.* From Zhang_Out_Order Inner Join 商品2 On Zhang_Out_Order.商品ID=商品2.商品ID Inner Join 商品类别 On 商品类别.类别ID=商品2.类别ID Inner Join 出货单 On Zhang_Out_Order.订单票ID=出货单.票ID Where 订单票ID = ";
		 string_ARRAY[3]=SqlNumber(OutPiaoID);
		string_ARRAY[4]=cond;
		 // cond lands directly after the 订单票ID comparison, so it can only extend the where clause
		 // or add trailing clauses such as order by.
		 str_SQL = string.Concat(string_ARRAY);
         return dbFunction.GetDataSet (str_SQL,"订单帐ID",false);
	}
    #endregion

    #region 按条件删除符合条件的记录  DeleteByCond(string cond)
	/// <summary>
	/// 按条件删除符合条件的记录
	/// </summary>
	/// <param name="cond">查询条件</param>
	/// <returns>删除成功返回true,否则返回false</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public bool DeleteByCond(string cond)
	{
		 string str_SQL;
		 // cond follows the table name verbatim; an empty cond produces a delete with no where,
		 // which removes every row.
		 str_SQL = "Delete From Zhang_Out_Order " + cond;
         return dbFunction.ExecuteSQL (str_SQL);
	}
    #endregion

    #region 按销售订单ID取得无库存商品 Select_销售订单无库存商品(string OutPiaoOrderId, string cond_仓库)
	/// <summary>
	///  按销售订单ID取得无库存商品
	/// </summary>
	/// <param name="OutPiaoOrderId">销售订单票ID</param>
	/// <param name="cond_仓库">仓库</param>
	/// <returns>返回不计库存商品的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet Select_销售订单无库存商品(string OutPiaoOrderId, string cond_仓库)
	{
		 string str_SQL;
		 // The left join keeps every order line even when 商品库存 has no matching product, in which
		 // case the stock columns come back null.
		 str_SQL = "Select 商品库存.*,订单2.* From 订单2 Left Join 商品库存 On 订单2.商品ID = 商品库存.商品ID {仓库} " + "Where 订单票ID = " + SqlNumber(OutPiaoOrderId);
		 // cond_仓库 is spliced in right after the join condition and before Where, so it extends
		 // the On clause; an empty string leaves the join on 商品ID alone.
		 str_SQL = str_SQL.Replace("{仓库}", cond_仓库);
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

    #region 查询订单完成情况 Query_订单完成情况(string cond, string str_仓库ID)
	/// <summary>
	/// 查询订单完成情况
	/// </summary>
	/// <param name="cond">日期条件,本条件条成SQL语句"where后生效";传""值表示不加任何日期条件</param>
	/// <param name="str_仓库ID">仓库ID</param>
	/// <returns>返回查询结果型DataSet;</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet Query_订单完成情况(string cond, string str_仓库ID)
	{
		 string str_SQL;
		 str_SQL = "";
		 // The outer select works from a nested 订单4 derived table and computes the open quantity
		 // and amount as ordered minus shipped.
		 str_SQL = str_SQL + "select 订单4.商品ID, 订单日期, 录入日期, 订单号码, 经办人, 顾客姓名, 货号, 商品名称, 规格型号, 订单4.数量, 订单4.售价, 订单金额, 已出数量, 已出金额,";
		 str_SQL = str_SQL + "订单4.数量 - 已出数量 as 未完成数量,";
		 str_SQL = str_SQL + "订单金额-已出金额 as 未完成金额,可用数量,商品4.备注,商品状态 from";
		 str_SQL = str_SQL + "(";
		 str_SQL = str_SQL + "select 订单日期,录入日期,订单号码,经办人,顾客姓名,客户,订单1.票ID,订单2.订单票ID,订单票ID as 订单4票ID,";
		 str_SQL = str_SQL + "订单2.商品ID,订单2.数量,订单2.售价,订单2.数量*订单2.售价 as 订单金额,已出数量,已出金额,订单2.折扣,订单2.备注,货号,商品名称,规格型号";
		 str_SQL = str_SQL + " from ";
		 str_SQL = str_SQL + "(";
		 // Derived table A sums shipped quantity and amount per 商品ID and 订单票ID, counting only
		 // shipments whose 出货单.系统单据 is 1.
		 str_SQL = str_SQL + "select sum(数量) as 已出数量,sum(数量*售价) as 已出金额,商品ID,订单票ID";
		 str_SQL = str_SQL + " from 出货单 inner join 出货单2 on 出货单.票ID=出货单2.票ID";
		 str_SQL = str_SQL + " where 出货单.系统单据=1";
		 str_SQL = str_SQL + " group by 商品ID,订单票ID";
		 str_SQL = str_SQL + ") A";
		 // The right join keeps every order line from the inner 订单4 even when nothing has shipped
		 // yet, matching A on both order ticket and product.
		 str_SQL = str_SQL + " right join";
		 str_SQL = str_SQL + "(";
		 str_SQL = str_SQL + " select * from 订单1 inner join 订单2 on 订单1.票ID=订单2.票ID";
		 str_SQL = str_SQL + " inner join 商品2 on 订单2.商品ID = 商品2.商品ID";
		 str_SQL = str_SQL + " where 系统单据=1";
		 str_SQL = str_SQL + ") as 订单4";
		 str_SQL = str_SQL + " on 订单4.票ID=A.订单票ID and 订单4.商品ID=A.商品ID ";
		 str_SQL = str_SQL + ") as 订单4";
		 str_SQL = str_SQL + " left join";
		 str_SQL = str_SQL + "(";
		 // The {库存仓库} and {商品仓库} placeholders must be replaced before the SQL is run; both
		 // branches below do that.
		 str_SQL = str_SQL + "select 商品ID,仓库ID,可用数量 from 商品库存{库存仓库}";
		 str_SQL = str_SQL + ") as 商品库存";
		 str_SQL = str_SQL + " on 订单4.商品ID=商品库存.商品ID";
		 str_SQL = str_SQL + " left join";
		 str_SQL = str_SQL + "(";
		 str_SQL = str_SQL + "select 商品ID,备注,商品状态 from 商品仓库{商品仓库}";
		 str_SQL = str_SQL + ") as 商品4";
		 str_SQL = str_SQL + " on 订单4.商品ID=商品4.商品ID ";
		 // cond is appended after the last join without a where keyword, so per the parameter note
		 // it must contain its own where; "" adds no date filter.
		 str_SQL = str_SQL + cond;
		 // A non-empty warehouse ID filters both subqueries: "3" turns each placeholder into "
		 // where 仓库ID=3"; an empty string removes them so all warehouses are joined.
		 if(!(str_仓库ID==""))
		 {
			 str_SQL = str_SQL.Replace("{库存仓库}", " where 仓库ID=" + SqlNumber(str_仓库ID));
			 str_SQL = str_SQL.Replace("{商品仓库}", " where 仓库ID=" + SqlNumber(str_仓库ID));
		 }
		 else
		 {
			 str_SQL = str_SQL.Replace("{库存仓库}", "");
			 str_SQL = str_SQL.Replace("{商品仓库}", "");
		 }
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

    #region 查询订单明细 Query_订单明细(string cond)
	/// <summary>
	///   查询订单明细
	/// </summary>
	/// <param name="cond">查询条件</param>
	/// <returns>返回查询结果型DataSet;</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet Query_订单明细(string cond)
	{
		 string str_SQL;
		 str_SQL = "";
		 str_SQL = "select 订单1.*,订单2.*,货号,商品名称,规格型号,类别名称,商品1.备注 as 商品备注 from 订单1 inner join 订单2 " + "on 订单1.票ID=订单2.票ID inner join 商品2 on 订单2.商品ID=商品2.商品ID inner join 商品类别 on 商品2.类别ID=商品类别.类别ID " + "inner join 商品1 on 订单2.商品ID=商品1.商品ID";
		 // Unlike Query_订单完成情况, this method adds the where keyword itself, so cond here is only
		 // the condition text.
		 if(!(cond==""))
		 {
			 str_SQL = str_SQL + " where " + cond;
		 }
		 // The ordering is always appended, after any condition.
		 str_SQL = str_SQL + " order by 订单1.录入日期,订单1.票ID";
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

    #region 销售订单按商品汇总 Query_按商品汇总(string str_经办人, string str_顾客ID, string str_录入日期)
	/// <summary>
	/// 销售订单按商品汇总
	/// </summary>
	/// <param name="str_经办人">经办人ID</param>
	/// <param name="str_顾客ID">顾客ID</param>
	/// <param name="str_录入日期">录入日期</param>
	/// <returns>返回查询结果型DataSet;</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet Query_按商品汇总(string str_经办人, string str_顾客ID, string str_录入日期)
	{
		 string str_SQL;
		 str_SQL = "";
		 // The three placeholders are optional and filters; grouping by 售价 and 录入日期 as well means
		 // one product sold at two prices or on two dates gives separate rows.
		 str_SQL = "select 订单2.商品ID,商品名称,规格型号,货号,类别名称,品牌名称,sum(数量) as 数量,售价," + "订单1.录入日期 from 订单1 inner join 订单2 on 订单1.票ID=订单2.票ID " + "inner join 商品2 on 商品2.商品ID=订单2.商品ID " + "inner join 商品品牌 on 商品2.品牌ID=商品品牌.品牌ID " + "inner join 商品类别 on 商品2.类别ID=商品类别.类别ID " + "where 商品2.支出=0 {经办人} {顾客} {录入日期} " + "group by 订单2.商品ID,商品名称,规格型号,货号,类别名称,品牌名称,售价,订单1.录入日期";
		 if(!(str_经办人==""))
		 {
			 // The operator name is quoted and escaped: x'y becomes "and 订单1.经办人='x''y'"; a
			 // customer ID of "15" becomes "and 订单1.客户=15".
			 str_SQL = str_SQL.Replace("{经办人}", "and 订单1.经办人='" + EscapeQuote(str_经办人) + "'");
		 }
		 if(!(str_顾客ID==""))
		 {
			 str_SQL = str_SQL.Replace("{顾客}", "and 订单1.客户=" + SqlNumber(str_顾客ID));
		 }
		 if(!(str_录入日期==""))
		 {
			 str_SQL = str_SQL.Replace("{录入日期}", "and 订单1.录入日期=" + str_录入日期);
		 }
		 // These blanking passes must run after the conditional replacements, so any filter whose
		 // argument was empty disappears from the statement.
		 str_SQL = str_SQL.Replace("{经办人}", "");
		 str_SQL = str_SQL.Replace("{顾客}", "");
		 str_SQL = str_SQL.Replace("{录入日期}", "");
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion

	#region 取得缺货数量 Query_缺货汇总(string cond)
	/// <summary>
	/// 取得缺货数量
	/// </summary>
	/// <param name="cond">查询条件</param>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet Query_缺货汇总(string cond)
	{
		
		string  sql_str=""; 
		// cond must carry everything after the select keyword, columns included, since nothing
		// else is added.
		sql_str=sql_str+"select  		"; 
		if(cond!="")
		{
			sql_str=sql_str+ cond;
		}	
        return dbFunction.GetDataSet (sql_str);	
	}
	#endregion 
	    #region 根据订单票查询订单帐信息 SelectZhangInfoByPiaoID(string InPiaoID)
	/// <summary>
	/// 根据票查询帐信息
	/// </summary>
	/// <param name="InPiaoID">票ID</param>
	/// <returns>返回Zhang_Out_Order的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet SelectZhangInfoByPiaoID(string InPiaoID)
	{
		 string str_SQL;

		 str_SQL = "";
		 str_SQL = str_SQL + "select zhang_out_order.*,商品2.货号,商品2.商品名称,商品2.规格型号,职工1.全名,职工1.职工ID,";
		 str_SQL = str_SQL + "商品类别.类别名称,商品2.商品单位,规格型号,商品类别.类别名称,商品1.成本单价,商品1.进货单价,订单2.折扣 from zhang_out_order ";
		 str_SQL = str_SQL + " inner join 商品2 on zhang_out_order.商品ID=商品2.商品ID";
		 str_SQL = str_SQL + " inner join 商品类别 on 商品类别.类别ID=商品2.类别ID";
		 str_SQL = str_SQL + " Where zhang_out_order.订单票ID = " + SqlNumber(InPiaoID);
		 // The ticket ID goes through SqlNumber, and lines come back ordered by 订单帐ID.
		 str_SQL = str_SQL + " order by zhang_out_order.订单帐ID";

         return dbFunction.GetDataSet (str_SQL);

	}
    #endregion
	#region 查询商品的票ID 销售时使用
	/// <summary>
	/// 查询商品的票ID
	/// </summary>
	/// <param name="GoodNameOrShuRuMa">输入文本框的值</param>
	/// <param name="Type">查询的类型</param>
	/// <returns>返回商品的票ID的数据集</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet GetPiaoIDs(string GoodNameOrShuRuMa, string Type)
	{
		string str_sql=""; 
		str_sql=str_sql+"select 商品1.票ID, 商品1.商品ID, 货号, 商品名称, 规格型号,数量从,数量至,支出,输入码,进货单价,成本单价,价格类型,商品单位,品牌名称,类别名称,大类名称 from 商品1 ";
		str_sql=str_sql+"inner join 商品2 on 商品1.商品ID=商品2.商品ID ";
		str_sql=str_sql+"inner join 商品类别 on 商品2.类别ID=商品类别.类别ID ";
		str_sql=str_sql+"inner join 商品品牌 on 商品2.品牌ID=商品品牌.品牌ID ";
		// The left join keeps products whose category has no 大类, with 大类名称 null.
		str_sql = str_sql + "left join 商品大类 on 商品类别.大类ID=商品大类.大类ID ";
		// Type picks the filter: "1" searches names containing the text for the current year,
		// excluding rows with 支出 set; "3" matches 货号 exactly; "4" matches 商品ID; any other value
		// adds no where clause and returns all joined products.
		if(Type=="1")
		{
			str_sql=str_sql+"where 商品1.年份 = YEAR(NOW()) and 商品名称 like '%{0}%' and 支出=0 ";
		}
		if(Type=="3")
		{
			str_sql=str_sql+"where 商品2.货号='{0}'";
		}
		if(Type=="4")
		{
            str_sql = str_sql + "where 商品2.商品ID = {0}";
		}
		// Only Type "4" formats the input as a number; the other types put it inside quotes, so it
		// is escaped instead.
		str_sql = str_sql.Replace("{0}", Type=="4" ? SqlNumber(GoodNameOrShuRuMa) : EscapeQuote(GoodNameOrShuRuMa));
        return dbFunction.GetDataSet(str_sql);	
	}
	#endregion 
	#region 取得订单中非不计库存商品的种数
	/// <summary>
	/// 取得订单中非不计库存商品的种数
	/// </summary>
	/// <param name="订单票ID">订单票ID</param>
	/// <returns>商品种数</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
    public int Select_非不计库存商品种数(int 订单票ID)
	{
		 string str_SQL;
		 str_SQL = "";
         // COUNT(*) counts joined order lines, so the same product on two lines of one order is
         // counted twice; the int ID is concatenated directly.
         str_SQL = str_SQL + "select COUNT(*) from 订单2 inner join 商品2 on 订单2.商品ID = 商品2.商品ID where 商品2.备注 != '不计库存' and 订单票ID = " + 订单票ID;
         return dbFunction.GetIntValue(str_SQL);
	}
    #endregion
    #region 判断订单中是否含有相同商品 Query_重复商品(int int_销售订单ID)
    /// <summary>
    /// 判断订单中是否含有相同商品
    /// </summary>
    /// <param name="int_销售订单ID">订单票ID</param>
    /// <returns>返回Zhang_Out_Order的数据集</returns>
     [MethodImpl(MethodImplOptions.NoInlining)]
    public System.Data.DataSet Query_重复商品(int int_销售订单ID)
    {
	 	string str_SQL;
		 str_SQL = "";
		 // Grouping by ticket and product with count(*) > 1 returns one group per product that
		 // appears on more than one line of the given order.
		 str_SQL = "SELECT * FROM zhang_out_order GROUP BY 订单票ID,商品ID HAVING count(*) > 1 and 订单票ID = @订单票ID";
		 str_SQL = str_SQL.Replace("@订单票ID", int_销售订单ID.ToString());
         return dbFunction.GetDataSet (str_SQL);
	}
    #endregion
    #region 查询 Zhang_Out_Order 中表的信息 Query_Zhang_Out_Order(string cond)
	/// <summary>
    /// 查询 Zhang_Out_Order 中表的信息
	/// </summary>
	/// <param name="cond">查询条件</param>
    /// <returns>返回 Zhang_Out_Order 中表的信息</returns>
	 [MethodImpl(MethodImplOptions.NoInlining)]
	public System.Data.DataSet Query_Zhang_Out_Order(string cond)
	{
		 string str_SQL;
         str_SQL = "select Zhang_Out_Order.* from Zhang_Out_Order {0}";
		 // cond replaces {0} as given, so an empty string returns the whole table.
		 str_SQL = str_SQL.Replace("{0}", cond);
         return dbFunction.GetDataSet(str_SQL);
	}
    #endregion

	/// <summary>
	/// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays null.
	/// </summary>
	private static string EscapeQuote(string value)
	{
		return value == null ? null : value.Replace("'", "''");
	}

	/// <summary>
	/// Formats a value for use after an = in SQL: integer text is written bare, and anything else
	/// is written as a quoted, escaped string.
	/// </summary>
	private static string SqlNumber(string value)
	{
		long number;
		// NumberStyles.Integer accepts surrounding whitespace and a leading sign, so " 42" becomes
		// 42 and "-7" stays -7; the invariant culture keeps the output free of culture-specific
		// formatting.
		if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
		{
			return number.ToString(CultureInfo.InvariantCulture);
		}
		// Non-numeric input such as abc becomes 'abc'; null fails TryParse and, since
		// concatenating null adds nothing, becomes two quotes.
		return "'" + EscapeQuote(value) + "'";
	}
}

}

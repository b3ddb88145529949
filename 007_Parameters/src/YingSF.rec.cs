/*
 * Builds SQL text against the YingSF table and its neighbours (YingSF_det, SalePiao, cgPiao,
 * MobilePayOrder) and hands it to dbFunction, returning DataSets, single values or success flags.
 * Query methods splice caller IDs and condition fragments straight into the text, and each method
 * has its own rule for the fragment: some prepend "where " or "and ", others append it raw. Write
 * methods list the same fifteen columns of an o_YingSF_rec through SqlBuilder and key updates on
 * 付款记录ID. Each GetSQL_ method returns the same statement as its running counterpart without
 * executing it.
 */
using System;
using Frame;
using Frame.Database;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// Inherits base_db and keeps no fields of its own, so every method builds a fresh statement
    /// and the methods can be called in any order.
    /// </summary>
    public class db_YingSF_rec : base_db
    {
        /// <summary>
        /// Passes IsShowInit as false, so rows whose 来源 is '单据初始化' are left out unless the
        /// four-argument overload is used.
        /// </summary>
        public DataSet SelectYingFuByCond(string str_SupplierID, bool IsShowAllPiao, string strCond)
        {
            return SelectYingFuByCond(str_SupplierID, IsShowAllPiao, false, strCond);
        }
        public DataSet SelectYingFuByCond(string str_SupplierID, bool IsShowAllPiao, bool IsShowInit, string strCond)
        {
            string strsql;
            // The supplier ID is wrapped in single quotes here, so pass the bare value. Example:
            // ID "12", IsShowAllPiao false, IsShowInit false, strCond "" gives "... where 供应商ID =
            // '12' and 收款或付款 = 1 and 金额 <> 0 and 来源 <> '单据初始化' ".
            strsql = @"select * from YingSF where 供应商ID = '" + str_SupplierID + "' ";
            // strCond is added after a single space with no connector, so it must begin with
            // "and", "order by" or similar. When both flags are true, only the ID and 收款或付款
            // filters remain.
            strsql += @"and 收款或付款 = 1 " + (IsShowAllPiao ? "" : "and 金额 <> 0 ") + (IsShowInit ? "" : "and 来源 <> '单据初始化'") + @" " + strCond;

            return dbFunction.GetDataSet(strsql);
        }
        public DataSet SelectYingShouByCond(string str_CustomerID, bool IsShowAllPiao, string strCond)
        {
            return SelectYingShouByCond(str_CustomerID, IsShowAllPiao, false, strCond);
        }
        public DataSet SelectYingShouByCond(string str_CustomerID, bool IsShowAllPiao, bool IsShowInit, string strCond)
        {
            string strsql;
            // Unlike the supplier query, the customer ID is spliced without quotes, so it must be
            // numeric text or already quoted by the caller. The other filters are the same, with
            // 收款或付款 = 0.
            strsql = @"select * from YingSF where 顾客ID = " + str_CustomerID + " ";
            strsql += @"and 收款或付款 = 0 " + (IsShowAllPiao ? "" : "and 金额 <> 0 ") + (IsShowInit ? "" : "and 来源 <> '单据初始化'") + @" " + strCond;

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Takes the base_设置_应收应付款 constants. YingSF and YuSF both pick rows with 收款或付款 1 or null,
        /// YingShou and YuShou pick 0 or null, and any other value returns null without querying.
        /// </summary>
        public DataSet SelectYingSFByCond(string cond, string yingSF)
        {
            string strsql;
            switch (yingSF)
            {
                case base_设置_应收应付款.YingSF:
                case base_设置_应收应付款.YuSF:
                    // Rows with a null 收款或付款 match both branches. cond follows on a new line, so
                    // it must start with "and" or an ordering clause.
                    strsql =
@"select * from YingSF where (收款或付款 is null or 收款或付款 = 1) 
" + cond;
                    break;
                case base_设置_应收应付款.YingShou:
                case base_设置_应收应付款.YuShou:
                    strsql =
@"select * from YingSF where (收款或付款 is null or 收款或付款 = 0) 
" + cond;
                    break;
                default:
                    return null;
            } // end switch

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// A narrower form of SelectYingSFByCond. Only YuSF and YuShou are accepted, so YingSF and
        /// YingShou fall to the default branch and return null.
        /// </summary>
        public DataSet SelectYuSFByCond(string cond, string yuSF)
        {
            string strsql;
            switch (yuSF)
            {
                case base_设置_应收应付款.YuSF:
                    strsql =
@"select * from YingSF where (收款或付款 is null or 收款或付款 = 1) 
" + cond;
                    break;
                case base_设置_应收应付款.YuShou:
                    strsql =
@"select * from YingSF where (收款或付款 is null or 收款或付款 = 0) 
" + cond;
                    break;
                default:
                    return null;
            } // end switch

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// strPiaoIDs is placed inside "in (...)", so pass a comma list such as "3,5,8". YingSF
        /// filters on 采购票ID and YingShou on 销售票ID.
        /// </summary>
        public DateTime SelectMaxPiaoDate(string strPiaoIDs, string strYingSF)
        {
            string strsql;
            strsql = "";
            // If strYingSF matches neither constant, strsql keeps its initial empty value and is
            // passed to GetDateTimeValue as is.
            if (strYingSF == base_设置_应收应付款.YingSF)
                strsql =
@"select Max(日期) from YingSF where (采购票ID in " + strPiaoIDs + ") ";
            if (strYingSF == base_设置_应收应付款.YingShou)
                strsql =
@"select Max(日期) from YingSF where (销售票ID in " + strPiaoIDs + ") ";

            return dbFunction.GetDateTimeValue(strsql);
        }
        /// <summary>
        /// A blank or whitespace-only strCond returns every row. Otherwise "where " is added, so
        /// the caller supplies the predicate only. A null strCond throws at Trim.
        /// </summary>
        public DataSet SelectLaiWangRecord_In(string strCond)
        {
            string strSQL;
            strSQL = @"select * from YingSF ";
            if (strCond.Trim() != "")
                strSQL += @"where " + strCond;
            return dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// Limits rows to those whose 日期, converted to datetime, is on or after
        /// Frame.global_Set.install_Date. That value is spliced as quoted text. An optional strCond
        /// is joined with "and".
        /// </summary>
        public DataSet Select_预付往来记录(string strCond)
        {
            string strsql;
            strsql =
@"Select * from YingSF
where convert(datetime,日期) >= '" + Frame.global_Set.install_Date + @"'
 ";

            if (strCond.Trim() != "")
                strsql += @"and " + strCond + @"
 ";
            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Builds exactly the same statement as SelectLaiWangRecord_In, including the
        /// blank-condition rule.
        /// </summary>
        public DataSet SelectLaiWangRecord_Out(string strCond)
        {
            string strSQL;
            strSQL = @"select * from YingSF ";
            if (strCond.Trim() != "")
            {
                strSQL += @"where " + strCond;
            }
            return dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// Same statement as Select_预付往来记录. Only the whitespace inside the literal differs.
        /// </summary>
        public DataSet Select_预收往来记录(string strCond)
        {
            string strsql;
            strsql =
@"Select * from YingSF 
where convert(datetime,日期) >= '" + Frame.global_Set.install_Date + @"'
 ";

            if (strCond.Trim() != "")
                strsql += @"and " + strCond + @"
 ";

            return dbFunction.GetDataSet(strsql);
        }

        /// <summary>
        /// Sums 金额 over rows for the customer where 客户orSup is '顾客'. The ID is spliced unquoted.
        /// </summary>
        public decimal Select_预收款(string str_顾客ID)
        {
            string strsql;
            strsql =
@"Select sum(金额) From YingSF
where 客户orSup = '顾客' ";
            strsql += "and 顾客id = " + str_顾客ID + @"
 ";

            DataSet ds;
            ds = dbFunction.GetDataSet(strsql);
            // An aggregate with no GROUP BY returns exactly one row, so Rows[0][0] exists whenever
            // a DataSet comes back. A null DataSet yields 0.
            if (ds != null)
                return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);
            else
                return 0;

        }
        /// <summary>
        /// Supplier counterpart of Select_预收款. It filters 客户orSup = '供应商' and an unquoted 供应商ID,
        /// and returns 0 when no DataSet is returned.
        /// </summary>
        public decimal Select_预付款(string str_供应商ID)
        {
            string strsql;
            strsql =
@"Select sum(金额) From YingSF
where 客户orSup = '供应商'
 ";
            strsql += "and 供应商ID = " + str_供应商ID + @"
 ";

            DataSet ds;
            ds = dbFunction.GetDataSet(strsql);
            if (ds != null)
                return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);
            else
                return 0;

        }
        /// <summary>
        /// IsIn true reads SalePiao and false reads cgPiao. "where 1 = 1" lets an optional strCond
        /// always be joined with "and", whether or not it is blank.
        /// </summary>
        public DataSet SelectPiaoDetail(string strCond, bool IsIn)
        {
            string strsql;
            if(IsIn)
            strsql =
@"Select * From SalePiao
where 1 = 1
 ";
            else
            strsql =
@"Select * From cgPiao
where 1 = 1
 ";


            if (strCond.Trim() != "")
                strsql += "and " + strCond + @"
 ";

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Builds the same sum as Select_预收款, for the same customer filter.
        /// </summary>
        public decimal Select_顾客应收额(string str_顾客ID)
        {
            string strsql;
            strsql =
@"Select Sum(金额) From YingSF
where 客户orSup = '顾客' ";
            strsql += "and 顾客ID = " + str_顾客ID;

            DataSet ds;
            ds = dbFunction.GetDataSet(strsql);
            if (ds != null)
                return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);
            else
                return 0;
        }
        /// <summary>
        /// Like Select_顾客应收额, but also drops YingSF rows whose 应收付款ID has no matching 记录ID in
        /// YingSF_det.
        /// </summary>
        public decimal Select_顾客应收额2(string str_顾客ID)
        {
            string strsql;
            strsql =
@"Select Sum(金额) From YingSF
where 客户orSup = '顾客' ";
            strsql += "and 顾客ID = " + str_顾客ID + @"
 ";
            strsql +=
//------为了计算初始化欠款不包含已经付过的欠款
@"and 应收付款ID in (select 记录ID from YingSF_det)
";

            DataSet ds;
            ds = dbFunction.GetDataSet(strsql);
            if (ds != null)
                return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);
            else
                return 0;
        }
        /// <summary>
        /// Supplier sum over 金额 with 客户orSup = '供应商'. It matches Select_预付款 apart from whitespace.
        /// </summary>
        public decimal Select_供应商应付额(string str_供应商ID)
        {
            string strsql;
            strsql =
@"select sum(金额) from YingSF
where 客户orSup = '供应商' ";
            strsql += "and 供应商ID = " + str_供应商ID;

            DataSet ds;
            ds = dbFunction.GetDataSet(strsql);
            if (ds != null)
                return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);
            else
                return 0;
        }
        /// <summary>
        /// Supplier form of Select_顾客应收额2. The same YingSF_det subquery restricts the rows that are
        /// summed.
        /// </summary>
        public decimal Select_供应商应付额2(string str_供应商ID)
        {
            string strsql;
            strsql =
@"select sum(金额) from YingSF
where 客户orSup = '供应商' ";
            strsql += "and 供应商ID = " + str_供应商ID + @"
 ";
            strsql +=
//------为了计算初始化欠款不包含已经付过的欠款
@"and 应收付款ID in (select 记录ID from YingSF_det)
";

            DataSet ds;
            ds = dbFunction.GetDataSet(strsql);
            if (ds != null)
                return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);
            else
                return 0;
        }
        /// <summary>
        /// Returns all YingSF rows for one supplier with no other filter. The ID is spliced
        /// unquoted.
        /// </summary>
        public DataSet Select_供应商应付明细(string str_供应商ID)
        {
            string strsql = @"select * from YingSF 
where 客户orSup = '供应商' ";
            strsql += "and 供应商ID = " + str_供应商ID;

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Keeps only rows with 收款或付款 = 1, 来源 = '单据初始化' and nonzero 金额. This is the opposite of
        /// SelectYingFuByCond's default, which excludes those rows.
        /// </summary>
        public DataSet Select_供应商应付明细2(string str_供应商ID)
        {
            string strsql = @"select * from YingSF 
where 客户orSup = '供应商'
and 收款或付款 = 1
and 来源 = '单据初始化'
and 金额 <> 0
";
            strsql += "and 供应商ID = " + str_供应商ID;

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Customer counterpart of Select_供应商应付明细: all YingSF rows with 客户orSup = '顾客' for the
        /// given unquoted ID.
        /// </summary>
        public DataSet Select_顾客应收明细(string str_顾客ID)
        {
            string strsql = @"select * from YingSF 
where 客户orSup = '顾客' ";
            strsql += "and 顾客ID = " + str_顾客ID;

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Customer form of Select_供应商应付明细2, with 收款或付款 = 0 in place of 1.
        /// </summary>
        public DataSet Select_顾客应收明细2(string str_顾客ID)
        {
            string strsql = 
@"select * from YingSF 
where 客户orSup = '顾客'
and 收款或付款 = 0
and 来源 = '单据初始化'
and 金额 <> 0
";
            strsql += "and 顾客ID = " + str_顾客ID;

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// cond is appended straight after the table name, so it must carry its own "where". The
        /// statement is identical to SelectByCond.
        /// </summary>
        public DataSet Select_应收应付记录(string cond)
        {
            string strsql;
            strsql = @"select * from YingSF " + cond;
            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Sums 付款金额 from Yingsf_det. cond is appended raw and needs its own "where", and the value
        /// comes back through GetDecimalValue.
        /// </summary>
        public decimal Select_销售使用预收款额(string cond)
        {
            string strSQL;

            strSQL = @"select Sum(付款金额) From Yingsf_det ";
            strSQL += cond;

            return dbFunction.GetDecimalValue(strSQL);
        }
        /// <summary>
        /// Counts YingSF_det rows whose S_ID equals the given ID, which is spliced unquoted.
        /// </summary>
        public int Select_Detail数目(string str_付款记录ID)
        {
            string strsql = @"select count(*) from YingSF_det where S_ID = ";
            strsql += str_付款记录ID;
            return dbFunction.GetRecordCount(strsql);
        }

        /// <summary>
        /// Reads 销售票号 from YingSF_det by S_ID through GetStringValue. Select_In票号By付款记录ID does the
        /// same for 采购票号.
        /// </summary>
        public string Select_Out票号By付款记录ID(string str_付款记录ID)
        {
            string strsql = @"select 销售票号 from YingSF_det where S_ID = ";
            strsql += str_付款记录ID;
            return dbFunction.GetStringValue(strsql, false);
        }
        public string Select_In票号By付款记录ID(string str_付款记录ID)
        {
            string strsql = @"select 采购票号 from YingSF_det where S_ID = ";
            strsql += str_付款记录ID;
            return dbFunction.GetStringValue(strsql, false);
        }
        /// <summary>
        /// Fixed-table form of SelectPiaoDetail with IsIn false: it reads cgPiao, and a non-blank
        /// strCond is joined with "and".
        /// </summary>
        public DataSet SelectPiaoDetailBy供应商(string strCond)
        {
            string strsql;
            strsql =
@"Select * From cgPiao
where 1 = 1
 ";


            if (strCond.Trim() != "")
                strsql += "and " + strCond + @"
 ";

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Fixed-table form of SelectPiaoDetail with IsIn true, reading SalePiao.
        /// </summary>
        public DataSet SelectPiaoDetailBy顾客(string strCond)
        {
            string strsql;
            strsql =
@"Select * From SalePiao
where 1 = 1
 ";


            if (strCond.Trim() != "")
                strsql += "and " + strCond + @"
 ";

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Matches SalePiao rows on 多票ID, which is quoted here, so pass the bare value.
        /// </summary>
        public DataSet SelectPiaoDetailBy多销售票(string str_多票ID)
        {
            string strsql;
            strsql =
@"Select * From SalePiao
where 1 = 1
 ";


            strsql += "and 多票ID = '" + str_多票ID + "'";

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// cgPiao counterpart of SelectPiaoDetailBy多销售票, with the same quoted 多票ID filter.
        /// </summary>
        public DataSet SelectPiaoDetailBy多采购票(string str_多票ID)
        {
            string strsql;
            strsql =
@"Select * From cgPiao
where 1 = 1
 ";


            strsql += "and 多票ID = '" + str_多票ID + "'";

            return dbFunction.GetDataSet(strsql);
        }
        /// <summary>
        /// Returns YingSF_det rows. cond is appended raw after the table name and must include its
        /// own "where".
        /// </summary>
        public DataSet Select_重复打印(string cond)
        {
            string strSQL;

            strSQL = @"select * from YingSF_det ";
            strSQL += cond;

            return dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// The result depends only on whether GetDataSet returns a DataSet for the MobilePayOrder
        /// query. The number of rows is not inspected.
        /// </summary>
        public bool is_移动支付销售票(int int_销售票ID)
        {
            string strSQL;
            strSQL = @"SELECT * FROM MobilePayOrder where SalePiaoID = " + int_销售票ID;
            DataSet ds = dbFunction.GetDataSet(strSQL);
            if (ds != null)
                return true;
            return false;
        }
        public DataSet Select_收银报表(DateTime dt)
        {
            string strSQL;

            // The condition is first written against 日期 and then rewritten, so it compares
            // date_format(入账time, '%Y-%m-%d') with dt formatted as yyyy-MM-dd. Both sides take the
            // form year-month-day.
            strSQL =
@"and 日期 = '" + dt.ToString("yyyy-MM-dd") + @"'
";
            // Replace runs on the condition alone, before the select is prefixed. Only that
            // fragment is rewritten.
            strSQL = strSQL.Replace("日期", "date_format(入账time, '%Y-%m-%d')");
            // Limits the rows to 客户orSup = 'sale' on the chosen day.
            strSQL =
@"Select * from YingSF
where 客户orSup = 'sale'
" + strSQL;

            return dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// 应收应付记录表
        /// </summary>
        public db_YingSF_rec() : base() { }
        /// <summary>
        /// 插入应收应付记录
        /// </summary>
        /// <param name="obj1">应收应付记录对象</param>
        /// <returns>操作是否成功 </returns>
        public bool Insert(o_YingSF_rec obj1)
        {
            // Adds the fifteen columns from obj1 in a fixed order. 付款记录ID is not among them, and
            // the statement is run directly through ExecuteSQL.
            SqlBuilder Builder = new SqlBuilder();
            Builder.SetTableName("YingSF");
            Builder.AddField("收款或付款", obj1.收款或付款);
            Builder.AddField("来源", obj1.来源);
            Builder.AddField("单据号", obj1.单据号);
            Builder.AddField("单位ID", obj1.单位ID);
            Builder.AddField("日期", obj1.日期);
            Builder.AddField("金额", obj1.金额);
            Builder.AddField("优惠额", obj1.优惠额);
            Builder.AddField("付款方式", obj1.付款方式);
            Builder.AddField("付款人", obj1.付款人);
            Builder.AddField("收款人", obj1.收款人);
            Builder.AddField("操作员", obj1.操作员);
            Builder.AddField("已红冲", obj1.已红冲);
            Builder.AddField("备注", obj1.备注);
            Builder.AddField("作废人员", obj1.作废人员);
            Builder.AddField("作废时间", obj1.作废时间);
            return dbFunction.ExecuteSQL(Builder.GetSql_Insert());
        }
        /// <summary>
        /// 获得插入应收应付记录的sql语句
        /// </summary>
        /// <param name="obj1">应收应付记录对象</param>
        /// <returns>插入应收应付记录的sql语句</returns>
        public string GetSQL_Insert(o_YingSF_rec obj1)
        {
            // Same column list as Insert, but returns the built text without running it.
            SqlBuilder Builder = new SqlBuilder();
            Builder.SetTableName("YingSF");
            Builder.AddField("收款或付款", obj1.收款或付款);
            Builder.AddField("来源", obj1.来源);
            Builder.AddField("单据号", obj1.单据号);
            Builder.AddField("单位ID", obj1.单位ID);
            Builder.AddField("日期", obj1.日期);
            Builder.AddField("金额", obj1.金额);
            Builder.AddField("优惠额", obj1.优惠额);
            Builder.AddField("付款方式", obj1.付款方式);
            Builder.AddField("付款人", obj1.付款人);
            Builder.AddField("收款人", obj1.收款人);
            Builder.AddField("操作员", obj1.操作员);
            Builder.AddField("已红冲", obj1.已红冲);
            Builder.AddField("备注", obj1.备注);
            Builder.AddField("作废人员", obj1.作废人员);
            Builder.AddField("作废时间", obj1.作废时间);
            return Builder.GetSql_Insert();
        }
        /// <summary>
        /// 插入应收应付记录
        /// </summary>
        /// <param name="obj1">应收应付记录对象</param>
        /// <param name="autoID">自动获得的ID</param>
        /// <returns>操作是否成功</returns>
        public bool Insert(o_YingSF_rec obj1, ref int autoID)
        {
            // Same columns as the other Insert. autoID is passed by ref to ExecuteSQL, which is
            // the only place this method sets it.
            SqlBuilder Builder = new SqlBuilder();
            Builder.SetTableName("YingSF");
            Builder.AddField("收款或付款", obj1.收款或付款);
            Builder.AddField("来源", obj1.来源);
            Builder.AddField("单据号", obj1.单据号);
            Builder.AddField("单位ID", obj1.单位ID);
            Builder.AddField("日期", obj1.日期);
            Builder.AddField("金额", obj1.金额);
            Builder.AddField("优惠额", obj1.优惠额);
            Builder.AddField("付款方式", obj1.付款方式);
            Builder.AddField("付款人", obj1.付款人);
            Builder.AddField("收款人", obj1.收款人);
            Builder.AddField("操作员", obj1.操作员);
            Builder.AddField("已红冲", obj1.已红冲);
            Builder.AddField("备注", obj1.备注);
            Builder.AddField("作废人员", obj1.作废人员);
            Builder.AddField("作废时间", obj1.作废时间);
            return dbFunction.ExecuteSQL(Builder.GetSql_Insert(), ref autoID);
        }
        /// <summary>
        /// 更新应收应付记录
        /// </summary>
        /// <param name="obj1">应收应付记录对象</param>
        /// <returns>操作是否成功</returns>
        public bool Update(o_YingSF_rec obj1)
        {
            // Every listed column is written from obj1, so a caller changing one value must fill
            // the rest first or use the fieldList overload.
            SqlBuilder Builder = new SqlBuilder();
            Builder.SetTableName("YingSF");
            Builder.AddField("收款或付款", obj1.收款或付款);
            Builder.AddField("来源", obj1.来源);
            Builder.AddField("单据号", obj1.单据号);
            Builder.AddField("单位ID", obj1.单位ID);
            Builder.AddField("日期", obj1.日期);
            Builder.AddField("金额", obj1.金额);
            Builder.AddField("优惠额", obj1.优惠额);
            Builder.AddField("付款方式", obj1.付款方式);
            Builder.AddField("付款人", obj1.付款人);
            Builder.AddField("收款人", obj1.收款人);
            Builder.AddField("操作员", obj1.操作员);
            Builder.AddField("已红冲", obj1.已红冲);
            Builder.AddField("备注", obj1.备注);
            Builder.AddField("作废人员", obj1.作废人员);
            Builder.AddField("作废时间", obj1.作废时间);
            // The row to update is chosen only by obj1.付款记录ID, so that key must be set before the
            // call.
            Builder.SetUpdateWhere("付款记录ID", obj1.付款记录ID);
            return dbFunction.ExecuteSQL(Builder.GetSql_Update());
        }
        /// <summary>
        /// 获得更新应收应付记录的sql语句
        /// </summary>
        /// <param name="obj1">应收应付记录对象</param>
        /// <returns>更新应收应付记录的sql语句</returns>
        public string GetSQL_Update(o_YingSF_rec obj1)
        {
            // Text form of Update, with the same columns and the same 付款记录ID key, returned without
            // being executed.
            SqlBuilder Builder = new SqlBuilder();
            Builder.SetTableName("YingSF");
            Builder.AddField("收款或付款", obj1.收款或付款);
            Builder.AddField("来源", obj1.来源);
            Builder.AddField("单据号", obj1.单据号);
            Builder.AddField("单位ID", obj1.单位ID);
            Builder.AddField("日期", obj1.日期);
            Builder.AddField("金额", obj1.金额);
            Builder.AddField("优惠额", obj1.优惠额);
            Builder.AddField("付款方式", obj1.付款方式);
            Builder.AddField("付款人", obj1.付款人);
            Builder.AddField("收款人", obj1.收款人);
            Builder.AddField("操作员", obj1.操作员);
            Builder.AddField("已红冲", obj1.已红冲);
            Builder.AddField("备注", obj1.备注);
            Builder.AddField("作废人员", obj1.作废人员);
            Builder.AddField("作废时间", obj1.作废时间);
            Builder.SetUpdateWhere("付款记录ID", obj1.付款记录ID);
            return Builder.GetSql_Update();
        }
        /// <summary>
        /// 根据字段更新应收应付记录
        /// </summary>
        /// <param name="obj1">应收应付记录对象</param>
        /// <param name="fieldList">需更新的字段名称字符串数组</param>
        /// <returns>操作是否成功</returns>
        public bool Update(o_YingSF_rec obj1, string fieldList)
        {
            // fieldList is a comma-separated list of column names. Each name is trimmed and its
            // value is read from obj1 by CommonX.ReturnPropertyResult under that name. Example:
            // "金额, 备注" updates just 金额 and 备注.
            SqlBuilder Builder = new SqlBuilder();
            Builder.SetTableName("YingSF");
            string[] col;
            col = fieldList.Split(',');
            for (int i = 0; i < col.Length; i++)
            {
                // If AddField rejects any name, the method returns false before any SQL is built
                // or run.
                if (!Builder.AddField(col[i].Trim(), CommonX.ReturnPropertyResult(obj1, col[i].Trim())))
                    return false;
            }
            Builder.SetUpdateWhere("付款记录ID", obj1.付款记录ID);
            string sql;
            sql = Builder.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// 根据付款记录ID删除应收应付记录
        /// </summary>
        /// <param name="str_付款记录ID">付款记录ID</param>
        /// <returns>操作是否成功</returns>
        public bool Delete(string str_付款记录ID)
        {
            // Deletes by 付款记录ID, spliced unquoted.
            string strsql;
            strsql = "delete from YingSF where 付款记录ID = ";
            strsql += str_付款记录ID;
            return dbFunction.ExecuteSQL(strsql);
        }
        /// <summary>
        /// 获得删除应收应付记录的sql语句
        /// </summary>
        /// <param name="str_付款记录ID">付款记录ID</param>
        /// <returns>删除应收应付记录的sql语句</returns>
        public string GetSQL_Delete(string str_付款记录ID)
        {
            // Returns the same delete statement as Delete without executing it.
            string strsql;
            strsql = "delete from YingSF where 付款记录ID = ";
            strsql += str_付款记录ID;
            return strsql;
        }
        /// <summary>
        /// 查询应收应付记录所有字段
        /// </summary>
        /// <returns>应收应付记录表</returns>
        public DataSet SelectAll()
        {
            // Returns every row of YingSF with no filter.
            string strSQL;
            strSQL = "select ";
            strSQL += "* ";
            strSQL += "from YingSF";
            return dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// 根据付款记录ID查询应收应付记录
        /// </summary>
        /// <param name="str_付款记录ID">付款记录ID</param>
        /// <returns>应收应付记录表</returns>
        public DataSet SelectByID(string str_付款记录ID)
        {
            // Looks up one record by 付款记录ID. The ID is appended unquoted, so it must be numeric
            // text.
            string strSQL;
            strSQL = "select ";
            strSQL += "* ";
            strSQL += "from YingSF where 付款记录ID = ";
            strSQL += str_付款记录ID;
            return dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// 根据条件查询应收应付记录
        /// </summary>
        /// <param name="cond">条件</param>
        /// <returns>应收应付记录表</returns>
        public DataSet SelectByCond(string cond)
        {
            // cond follows "from YingSF " directly, so it must start with "where" or an ordering
            // clause. An empty cond returns the whole table.
            string strSQL;
            strSQL = "select ";
            strSQL += "* ";
            strSQL += "from YingSF ";
            strSQL += cond;
            return dbFunction.GetDataSet(strSQL);
        }
    }
}

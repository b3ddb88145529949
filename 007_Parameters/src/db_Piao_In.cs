/*
 * Data access for the 入库票 table and related tables (票帐, 损益单, buyranking and others): each method
 * composes SQL text and hands it to dbFunction, which runs it and returns a success flag, a
 * DataSet or a scalar. Insert and Update build their statements through SqlBuilder from the same
 * twenty o_Piao_In properties, and GetSQL_Insert and GetSQL_Update return the same text without
 * running it. Query methods either append caller strings to fixed text or substitute them for
 * placeholder tokens such as userwhere, usertop and userorder through string.Replace, so those
 * strings enter the SQL verbatim. A few methods read a one-row result and compare its values, or
 * write them back through biz_Piao_In. The class declares no fields, and every method creates its
 * own builder or string.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using Frame;
using Frame.Database;



namespace Parameters
{
    //入库票
    public class db_Piao_In : base_db
	{
		///<summary>
		///构造函数
		///</summary>
		public db_Piao_In()
		{
		}

        #region -----Insert----
        /// <summary>
        /// 插入,返回成功标志
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <returns>成功标志</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Insert(o_Piao_In obj1)
        {
            // 入库票ID is not among the added fields, so this statement never sets the key column;
            // the result is whatever flag dbFunction.ExecuteSQL reports.
            SqlBuilder sql = new SqlBuilder();
			
			sql.SetTableName("入库票");
			sql.AddField("供应商ID", obj1.供应商ID);
			sql.AddField("仓库ID", obj1.仓库ID);
			sql.AddField("入库方式", obj1.入库方式);
			sql.AddField("日期", obj1.日期);
			sql.AddField("票号", obj1.票号);
			sql.AddField("时间", obj1.时间);
			sql.AddField("操作员", obj1.操作员);
			sql.AddField("采购员", obj1.采购员);
			sql.AddField("品种数", obj1.品种数);
			sql.AddField("入库金额", obj1.入库金额);
			sql.AddField("付款方式", obj1.付款方式);
			sql.AddField("付款额", obj1.付款额);
			sql.AddField("欠款额", obj1.欠款额);
			sql.AddField("优惠额", obj1.优惠额);
			sql.AddField("票状态", obj1.票状态);
			sql.AddField("备注", obj1.备注);
			sql.AddField("单据号", obj1.单据号);
			sql.AddField("新商品标志", obj1.新商品标志);
			sql.AddField("订单票ID", obj1.订单票ID);
			sql.AddField("评价", obj1.评价);

			// GetSql_Insert is called only after every AddField, so the text includes all twenty
			// columns; a column added later would be left out.
			string cmdText=sql.GetSql_Insert();
            return dbFunction.ExecuteSQL(cmdText);
        }

        //返回insert语句，供界面调用
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSQL_Insert(o_Piao_In obj1)
        {
            // Same field list and order as both Insert overloads, so a column added to one of them
            // must be added here too, or the text handed to the caller will differ from what
            // Insert runs.
            SqlBuilder sql = new SqlBuilder();
			
			sql.SetTableName("入库票");
			sql.AddField("供应商ID", obj1.供应商ID);
			sql.AddField("仓库ID", obj1.仓库ID);
			sql.AddField("入库方式", obj1.入库方式);
			sql.AddField("日期", obj1.日期);
			sql.AddField("票号", obj1.票号);
			sql.AddField("时间", obj1.时间);
			sql.AddField("操作员", obj1.操作员);
			sql.AddField("采购员", obj1.采购员);
			sql.AddField("品种数", obj1.品种数);
			sql.AddField("入库金额", obj1.入库金额);
			sql.AddField("付款方式", obj1.付款方式);
			sql.AddField("付款额", obj1.付款额);
			sql.AddField("欠款额", obj1.欠款额);
			sql.AddField("优惠额", obj1.优惠额);
			sql.AddField("票状态", obj1.票状态);
			sql.AddField("备注", obj1.备注);
			sql.AddField("单据号", obj1.单据号);
			sql.AddField("新商品标志", obj1.新商品标志);
			sql.AddField("订单票ID", obj1.订单票ID);
			sql.AddField("评价", obj1.评价);

			string cmdText=sql.GetSql_Insert();
            return cmdText;
        }
        
        /// <summary>
        /// 插入，返回自动增长的标识列
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <returns>成功标志</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Insert(o_Piao_In obj1, ref int autoID)
        {
            // The built text is the same as in Insert(o_Piao_In); the only difference is the
            // ExecuteSQL overload, which receives autoID by reference and is where the caller's
            // variable gets its new value.
            SqlBuilder sql = new SqlBuilder();
			
			sql.SetTableName("入库票");
			sql.AddField("供应商ID", obj1.供应商ID);
			sql.AddField("仓库ID", obj1.仓库ID);
			sql.AddField("入库方式", obj1.入库方式);
			sql.AddField("日期", obj1.日期);
			sql.AddField("票号", obj1.票号);
			sql.AddField("时间", obj1.时间);
			sql.AddField("操作员", obj1.操作员);
			sql.AddField("采购员", obj1.采购员);
			sql.AddField("品种数", obj1.品种数);
			sql.AddField("入库金额", obj1.入库金额);
			sql.AddField("付款方式", obj1.付款方式);
			sql.AddField("付款额", obj1.付款额);
			sql.AddField("欠款额", obj1.欠款额);
			sql.AddField("优惠额", obj1.优惠额);
			sql.AddField("票状态", obj1.票状态);
			sql.AddField("备注", obj1.备注);
			sql.AddField("单据号", obj1.单据号);
			sql.AddField("新商品标志", obj1.新商品标志);
			sql.AddField("订单票ID", obj1.订单票ID);
			sql.AddField("评价", obj1.评价);

			string cmdText=sql.GetSql_Insert();
            return dbFunction.ExecuteSQL(cmdText, ref autoID);
        }
        #endregion -----Insert----


        #region -----Update-----
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <returns>成功标志</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(o_Piao_In obj1)
        {
            // Every field is written, so each column takes obj1's current value, including ones
            // the caller never set; use Update(obj1, fieldList) to touch only some columns.
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("入库票");
			
			sql.AddField("供应商ID", obj1.供应商ID);
			sql.AddField("仓库ID", obj1.仓库ID);
			sql.AddField("入库方式", obj1.入库方式);
			sql.AddField("日期", obj1.日期);
			sql.AddField("票号", obj1.票号);
			sql.AddField("时间", obj1.时间);
			sql.AddField("操作员", obj1.操作员);
			sql.AddField("采购员", obj1.采购员);
			sql.AddField("品种数", obj1.品种数);
			sql.AddField("入库金额", obj1.入库金额);
			sql.AddField("付款方式", obj1.付款方式);
			sql.AddField("付款额", obj1.付款额);
			sql.AddField("欠款额", obj1.欠款额);
			sql.AddField("优惠额", obj1.优惠额);
			sql.AddField("票状态", obj1.票状态);
			sql.AddField("备注", obj1.备注);
			sql.AddField("单据号", obj1.单据号);
			sql.AddField("新商品标志", obj1.新商品标志);
			sql.AddField("订单票ID", obj1.订单票ID);
			sql.AddField("评价", obj1.评价);
			
			// The key goes only into the WHERE part and is not an added field, so 入库票ID itself is
			// never changed by this statement.
			sql.SetUpdateWhere("入库票ID", obj1.入库票ID);

			string cmdText=sql.GetSql_Update();
            return dbFunction.ExecuteSQL(cmdText);
        }

        //返回update语句，供界面调用
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSQL_Update(o_Piao_In obj1)
        {
            // Mirrors Update(o_Piao_In) field for field, so the returned text is what that method
            // would run for the same object.
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("入库票");
			sql.AddField("供应商ID", obj1.供应商ID);
			sql.AddField("仓库ID", obj1.仓库ID);
			sql.AddField("入库方式", obj1.入库方式);
			sql.AddField("日期", obj1.日期);
			sql.AddField("票号", obj1.票号);
			sql.AddField("时间", obj1.时间);
			sql.AddField("操作员", obj1.操作员);
			sql.AddField("采购员", obj1.采购员);
			sql.AddField("品种数", obj1.品种数);
			sql.AddField("入库金额", obj1.入库金额);
			sql.AddField("付款方式", obj1.付款方式);
			sql.AddField("付款额", obj1.付款额);
			sql.AddField("欠款额", obj1.欠款额);
			sql.AddField("优惠额", obj1.优惠额);
			sql.AddField("票状态", obj1.票状态);
			sql.AddField("备注", obj1.备注);
			sql.AddField("单据号", obj1.单据号);
			sql.AddField("新商品标志", obj1.新商品标志);
			sql.AddField("订单票ID", obj1.订单票ID);
			sql.AddField("评价", obj1.评价);
			
			sql.SetUpdateWhere("入库票ID", obj1.入库票ID);

			string cmdText=sql.GetSql_Update();
			return cmdText;
        }

        /// <summary>
        /// 局部修改对象
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="fieldList">需要修改的字段列表, 以逗号分隔</param>
        /// <returns>成功标志</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(o_Piao_In obj1, string fieldList)
        {
            // Entries are split on commas and trimmed, so "品种数, 入库金额" and "品种数,入库金额" select the
            // same two properties; do_更新入库票_品种数_入库金额 passes the second form through
            // biz_Piao_In.Modify.
            string[]  sArray = fieldList.Split(',');
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("入库票");
	        foreach (string item in sArray)
	        {
	            string key = item.Trim();
	            // Each name is read from obj1 through CommonX.ReturnPropertyResult and added as a
	            // column; the first entry that AddField rejects ends the method with false before
	            // any SQL is built or run.
	            if (sql.AddField(key, CommonX.ReturnPropertyResult(obj1, key)) == false)
                {//getpropertyvalue
                    return false;
                }
	        }
            sql.SetUpdateWhere("入库票ID", obj1.入库票ID);
            string cmdText=sql.GetSql_Update();
            return dbFunction.ExecuteSQL(cmdText);
        }

        #endregion -----Update-----


        #region -----Delete-----
        /// <summary>
        /// 用主键删除一条记录(主键为："入库票ID")
        /// </summary>
        /// <param name="str_入库票ID">入库票ID</param>
        /// <returns>成功标志</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(string str_入库票ID)
        {
            // The key is concatenated without quotes, so str_入库票ID must be numeric text: "15"
            // gives "Delete from 入库票 Where 入库票ID=15".
            string cmdText = "Delete from ";

            cmdText += "入库票";

            cmdText += " Where 入库票ID=" + str_入库票ID;

            return dbFunction.ExecuteSQL(cmdText);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSQL_Delete(string str_入库票ID)
        {
            // Builds exactly the text Delete runs, but only returns it.
            string cmdText = "Delete from ";

            cmdText += "入库票";

            cmdText += " Where 入库票ID=" + str_入库票ID;
            return cmdText;
        }
        #endregion -----Delete-----


        #region -----客户端查询-----

        /// <summary>
        /// Returns every row of 入库票 with no filter, ordered by 入库票ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectAll()
        {
            string sql;

            sql = "Select * From ";
            sql += "入库票";
            sql += " Order By 入库票ID";

            return dbFunction.GetDataSet(sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectByID(string str_入库票ID)
        {
            // Like Delete, the key is appended unquoted after "入库票ID=".
            string sql = "Select * From 入库票";

            sql += " Where 入库票ID=" + str_入库票ID;

            return dbFunction.GetDataSet(sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectByCond(string cond)
        {
            // cond is placed after a fixed "where", so it must be a bare condition such as
            // "票状态='草稿'" without its own WHERE; an empty cond leaves the statement ending in
            // "where".
            string sql = "Select * From 入库票 where " + cond ;
			
            return dbFunction.GetDataSet(sql);
        }
		
		//取记录数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCount()
        {
            string sql="select count(*) 入库票 ";
            
            return dbFunction.GetIntValue(sql);
        }
		
		//取行数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCountLines()
        {
            // No filter is applied, so every row of 入库票 is counted, drafts included; the count
            // column is aliased 入库票ID.
            string sql = "select count(*) 入库票ID  from 入库票";
            
            int iCount= dbFunction.GetIntValue(sql);
            return iCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTime GetMinDate()
        {
            // Any exception from the lookup is swallowed and turned into DateTime.MinValue, so
            // callers should test for that value before using the result as a range start.
            try
            {
                string sql = "SELECT min(日期) as d FROM 入库票";
                return dbFunction.GetDateTimeValue(sql);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTime GetMaxDate()
        {
            // Failure also yields DateTime.MinValue rather than DateTime.MaxValue, matching
            // GetMinDate.
            try
            {
                string sql = "SELECT max(日期) as d FROM 入库票";
                return dbFunction.GetDateTimeValue(sql);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectPiaoInfoByCond(string cond)
        {
            string sql = "SELECT * FROM 入库票";
            sql = sql.Replace("userwhere", cond);

            return dbFunction.GetDataSet(sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectPiaoInfoByCond_无票状态(string cond)
        {
            // Biz_Common.get_采购入库过滤条件 is called here and its result substituted for the user入库票状态
            // token wherever that token appears.
            string sql = "SELECT * FROM 入库票";
            sql = sql.Replace("userwhere", cond);

            //根据"采购入库权限"限制条件过滤
            sql = sql.Replace("user入库票状态", Biz_Common.get_采购入库过滤条件());
            
            return dbFunction.GetDataSet(sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectSunYi_ByCond(string cond)
        {
            string cmdText = "SELECT * FROM 损益单";

            cmdText = cmdText.Replace("userwhere", cond);

            return dbFunction.GetDataSet(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet selectPiaoZhangByCond(string cond)
        {
            // The userwhere token sits at the very end, so cond must carry its own WHERE, e.g. "
            // where 入库票ID=5"; an empty cond returns all of 票帐. Contrast SelectByCond, which
            // supplies the WHERE itself.
            string cmdText = "SELECT * FROM 票帐 userwhere";
            cmdText = cmdText.Replace("userwhere", cond);

            return dbFunction.GetDataSet(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet selectPiaoZhangByCond_无票状态(string cond)
        {
            // Same token substitution as SelectPiaoInfoByCond_无票状态: userwhere first, then the
            // permission filter for user入库票状态.
            string cmdText = "SELECT * FROM 票帐";
            cmdText = cmdText.Replace("userwhere", cond);

            //根据"采购入库权限"限制条件过滤
            cmdText = cmdText.Replace("user入库票状态", Biz_Common.get_采购入库过滤条件());
            
            return dbFunction.GetDataSet(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectSunYiMingXi_ByCond(string cond)
        {
            string cmdText = "SELECT * FROM 损益单明细";

            cmdText = cmdText.Replace("userwhere", cond);

            return dbFunction.GetDataSet(cmdText);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectBuyRankingListByCond(string cond)
        {
            string cmdText;
            // "WHERE 1=1" lets cond begin with AND, e.g. " and a.商品ID=3" becomes "WHERE 1=1  and
            // a.商品ID=3"; an empty cond selects every row.
            cmdText = "SELECT * FROM buyranking a WHERE 1=1 userwhere";

            cmdText = cmdText.Replace("userwhere", cond);
            DataSet ds = dbFunction.GetDataSet(cmdText);
            // A null DataSet from dbFunction is passed on as null; otherwise only Tables[0] is
            // kept and the rest are dropped.
            if (ds != null)
            {
                // The rows are re-sorted in memory by top_pos descending, so buyranking must
                // expose a top_pos column or setting Sort throws.
                DataView dv = new DataView(ds.Tables[0]);
                dv.Sort = "top_pos DESC";
                DataSet alldst = new DataSet();
                // ToTable makes a new DataTable in the sorted order; adding the original table
                // would fail because it already belongs to ds.
                alldst.Tables.Add(dv.ToTable());
                return alldst;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectPiaoInInfByCond(string cond)
        {
            // Only rows with p.入库方式 = '采购入库' and a status other than '草稿' are returned. The INNER
            // joins drop 票帐 rows lacking a matching 入库票 or 入库帐, while the LEFT joins keep rows
            // whose goods, supplier or warehouse is missing, with nulls in those columns. 成本
            // repeats a.金额 and 利润率 is the constant 0.
            string cmdText = "SELECT a.商品ID, a.日期, a.票号, a.品名, a.规格, a.单位, a.数量, a.进价, a.金额, i.副数量, g.副单位, a.供应商名称 AS 供应商, s.地址, g.品牌, a.批号, a.序列号,"
                + " p.采购员, l.仓库名称 AS 仓库, p.付款方式, p.入库方式, p.备注, a.条码, g.TreeName AS 分类, a.金额 AS 成本, a.毛利 AS 利润, 0 AS 利润率"
                + " FROM 票帐 a INNER JOIN 入库票 p ON p.入库票ID = a.入库票ID INNER JOIN 入库帐 i ON i.入库帐ID = a.入库帐ID LEFT JOIN View_Goods g ON g.id = a.商品ID"
                + " LEFT JOIN 供应商 s ON s.供应商ID = a.供应商ID LEFT JOIN tb_Lib l ON l.仓库ID = p.仓库ID"
                + " WHERE p.入库方式 = '采购入库' AND p.票状态 <> '草稿' userwhere";

            // cond follows the fixed filters, so it must start with AND, e.g. " AND a.日期 >= '…'".
            cmdText = cmdText.Replace("userwhere", cond);

            return dbFunction.GetDataSet(cmdText);
        }

        /// <summary>
        /// 分类排行
        /// </summary>
        /// <param name="cond">查询条件</param>
        /// <param name="str_分类编号">分类编号</param>
        /// <param name="is_大分类">是否大分类</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet Select_分类排行(string cond, string str_分类编号, bool is_大分类)
        {
            // Three statement shapes share one column list: all categories, one category, or an
            // always-empty result. All are grouped by category and sorted by summed XXTotalBase,
            // largest first.
            string cmdText = "";
            if (is_大分类)
            {
                cmdText = "SELECT g.TreeID, g.TreeName AS 分类排行, g.TreeID AS 分类编号, SUM(a.Qty) AS 采购量, SUM(a.XXTotalBase) AS 采购额, SUM(a.Qty) AS Qty, SUM(a.XXTotalBase) AS XXTotalBase"
                    + " FROM buyranking a LEFT JOIN View_Goods g ON g.id = a.商品ID WHERE 1=1 userwhere";
            }
            else
            {
                // The code is compared to ID cast to nvarchar(20), so str_分类编号 is matched as text
                // and placed inside quotes in the SQL.
                string checkText = "SELECT ID FROM T_商品分类 WHERE CAST(ID AS nvarchar(20)) = 'user分类编号'";
                checkText = checkText.Replace("user分类编号", str_分类编号);
                DataSet ds = dbFunction.GetDataSet(checkText);
                // A null from GetDataSet for this lookup is treated as an unknown category: "WHERE
                // 1=0" returns the same columns with no rows.
                if (ds == null)
                {
                    cmdText = "SELECT g.TreeID, g.TreeName AS 分类排行, g.TreeID AS 分类编号, SUM(a.Qty) AS 采购量, SUM(a.XXTotalBase) AS 采购额, SUM(a.Qty) AS Qty, SUM(a.XXTotalBase) AS XXTotalBase"
                        + " FROM buyranking a LEFT JOIN View_Goods g ON g.id = a.商品ID WHERE 1=0 userwhere";
                }
                else
                {
                    cmdText = "SELECT g.TreeID, g.TreeName AS 分类排行, g.TreeID AS 分类编号, SUM(a.Qty) AS 采购量, SUM(a.XXTotalBase) AS 采购额, SUM(a.Qty) AS Qty, SUM(a.XXTotalBase) AS XXTotalBase"
                        + " FROM buyranking a LEFT JOIN View_Goods g ON g.id = a.商品ID WHERE g.TreeID = 'user分类编号' userwhere";
                }
            }
            // GROUP BY is appended before the replacements, so userwhere is still in front of it
            // and cond lands between WHERE and GROUP BY; cond must therefore be AND clauses with
            // no GROUP BY or ORDER BY of its own.
            cmdText = cmdText + " GROUP BY g.TreeID, g.TreeName ORDER BY SUM(a.XXTotalBase) DESC";
            // The category code is substituted before cond, so a "user分类编号" inside cond is left as
            // written. Example: code "0102" gives "WHERE g.TreeID = '0102' " followed by cond.
            cmdText = cmdText.Replace("user分类编号", str_分类编号);
            cmdText = cmdText.Replace("userwhere", cond);

            return dbFunction.GetDataSet(cmdText);
        }

        /// <summary>
        /// 检查入库票与票帐的品种数、金额是否一致，一致时返回空串
        /// </summary>
        /// <param name="ID_入库票"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Check_票帐数据一致性(int ID_入库票)
        {
            string result = "";
            string cmdText = "" + ID_入库票.ToString() + "";
            // A null DataSet returns the empty string, the same value as a consistent ticket, so
            // callers cannot tell the two apart.
            DataSet ds = dbFunction.GetDataSet(cmdText);
            if (ds == null)
            {
                return result;
            }

            // Reads only the first row of the first table; an empty table makes Rows[0] throw.
            // Values pass through DataType.strToInt and strToDecimal before comparison.
            DataRow row = ds.Tables[0].Rows[0];
            int 票品种数 = DataType.strToInt(row["user票品种数"].ToString());
            decimal 票金额 = DataType.strToDecimal(row["user票金额"].ToString());
            decimal 明细金额 = DataType.strToDecimal(row["user明细金额"].ToString());
            int 明细品种数 = DataType.strToInt(row["user明细品种数"].ToString());
            decimal 帐金额 = DataType.strToDecimal(row["user帐金额"].ToString());

            // Checks run in a fixed order and the first mismatch found is the one reported: item
            // count first, then ticket against ledger amount, then ticket against detail amount.
            if (票品种数 != 明细品种数)
            {
                return "" + 票品种数.ToString() + "" + 明细品种数.ToString() + "";
            }

            decimal 差额 = 票金额 - 帐金额;
            // Ticket and ledger amounts may differ by up to 0.1: 100.00 against 100.05 passes,
            // while 100.00 against 100.20 gives a difference of 0.20 and returns a message built
            // from both values.
            if (Math.Abs(差额) > 0.1m)
            {
                return string.Concat(new object[] { "", 票金额, "", 帐金额, "" });
            }

            差额 = 票金额 - 明细金额;
            // The detail comparison allows up to 1: 100.00 against 99.20 differs by 0.80 and
            // passes, so the method falls through and returns "".
            if (Math.Abs(差额) > 1m)
            {
                return string.Concat(new object[] { "", 票金额, "", 明细金额, "" });
            }
            return "";
        }

        /// <summary>
        /// 按明细重新计算入库票的品种数、入库金额，成功返回空串
        /// </summary>
        /// <param name="int_入库票ID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string do_更新入库票_品种数_入库金额(int int_入库票ID)
        {
            // A missing ticket is the only case that returns a non-empty string, built from the
            // ID.
            o_Piao_In obj1 = biz_Piao_In.Query_oByID(int_入库票ID.ToString());
            if (obj1 == null)
            {
                return "" + int_入库票ID;
            }

            string cmdText = "" + int_入库票ID.ToString() + "";
            DataSet ds = dbFunction.GetDataSet(cmdText);
            // A null DataSet returns "" without changing the ticket.
            if (ds == null)
            {
                return "";
            }

            DataRow row = ds.Tables[0].Rows[0];
            // The new 入库金额 comes from the user帐金额 column rather than user明细金额, and the new 品种数
            // from user明细品种数.
            int 品种数 = DataType.strToInt(row["user明细品种数"].ToString());
            decimal 入库金额 = DataType.strToDecimal(row["user帐金额"].ToString());
            // The amount is passed through CommFun.To_四舍五入 with 2 before being stored on obj1.
            obj1.入库金额 = CommFun.To_四舍五入(入库金额, 2);
            obj1.品种数 = 品种数;
            // Only 品种数 and 入库金额 are written back; the method returns "" whatever Modify returns.
            if (biz_Piao_In.Modify(obj1, "品种数,入库金额"))
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// 查询入库票中的负库存商品
        /// </summary>
        /// <param name="piaoID"></param>
        /// <param name="cangkuID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet Select负库存商品(string piaoID, string cangkuID)
        {
            string cmdText = "";
            // The costing setting is compared with the enum member's name, so the match depends on
            // global_Set.str_成本核算 holding exactly the text "先进先出法".
            if (Frame.global_Set.str_成本核算 == Type_成本核算.先进先出法.ToString())
            {
                cmdText = "";
            }

            string unitText = "";
            if (Frame.global_Set.Is_启用副单位 == "")
            {
                unitText = "";
            }
            // Tokens are replaced in order: user副单位, then the ticket and warehouse IDs, then the
            // supplier tokens; piaoID and cangkuID go in verbatim and unquoted.
            cmdText = cmdText.Replace("user副单位", unitText);
            cmdText = cmdText.Replace("user入库票ID", piaoID);
            cmdText = cmdText.Replace("user仓库ID", cangkuID);

            // Both branches give the user供应商条件 and user供应商字段 tokens the same replacement.
            if (Frame.global_Set.Is_启用库存区分供应商)
            {
                cmdText = cmdText.Replace("user供应商条件", "");
                cmdText = cmdText.Replace("user供应商字段", "");
            }
            else
            {
                cmdText = cmdText.Replace("user供应商条件", "");
                cmdText = cmdText.Replace("user供应商字段", "");
            }

            return dbFunction.GetDataSet(cmdText);
        }

        /// <summary>
        /// 取商品的草稿数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal Get_草稿数量(string str_商品id, string Cond_in仓库, string Cond_out仓库)
        {
            string cmdText = "";
            // Cond_in仓库 and Cond_out仓库 are condition fragments inserted verbatim in place of their
            // tokens; the total is read through GetDecimalValue.
            cmdText = cmdText.Replace("user商品ID", str_商品id);
            cmdText = cmdText.Replace("userin仓库", Cond_in仓库);
            cmdText = cmdText.Replace("userout仓库", Cond_out仓库);

            return dbFunction.GetDecimalValue(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int select_count(string strCond)
        {
            // strCond is appended to the end of the fixed text, so it must fit wherever that text
            // ends.
            string cmdText = "" + strCond;

            return dbFunction.GetIntValue(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Select_票金额错误()
        {
            string cmdText = "";

            //根据"采购入库权限"限制条件过滤
            cmdText = cmdText.Replace("user入库票状态", Biz_Common.get_采购入库过滤条件());

            return dbFunction.GetIntValue(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Select_空票_采购票()
        {
            string cmdText = "";

            return dbFunction.GetIntValue(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Select_空票_采购票_新商品入库草稿()
        {
            string cmdText = "";

            return dbFunction.GetIntValue(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet Select_商品供应商信息(string str_商品ID)
        {
            string cmdText = "";
            // str_商品ID replaces every user商品ID token verbatim.
            cmdText = cmdText.Replace("user商品ID", str_商品ID);

            return dbFunction.GetDataSet(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet Select_重复打印(string cond)
        {
            // cond is appended to the fixed text unchanged.
            string cmdText = "" + cond;

            return dbFunction.GetDataSet(cmdText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public decimal Select_总欠款额(string ids)
        {
            // ids is placed verbatim between the two fixed pieces of text.
            string cmdText = "" + ids + "";

            return dbFunction.GetDecimalValue(cmdText);
        }

        /// <summary>
        /// 查询入库票，更多的字段。 《２０１７分类排行》
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet query_PiaoIn (string cond, int topCount = 0)
        {
            string cmdText;
            // DISTINCT collapses duplicate rows from the joins on 客户 and 用户, whose columns are not
            // selected. 订单票ID is joined to 客户, 订单票 and 采购单 alike. cond replaces the userwhere
            // token right after the last join, so it must include its own WHERE.
            cmdText = "select distinct usertop 入库票.日期,入库票.票号,入库票.入库票ID,入库票.品种数,入库票.入库金额,供应商.供应商名称,入库票.付款方式,入库票.付款额,入库票.操作员,入库票.采购员,入库票.票状态,采购单.采购单号,订单票.单据号 from 入库票 left join 供应商 on 入库票.供应商ID=供应商.供应商ID left join 客户 on 入库票.订单票ID=客户.客户ID left join 用户 on 入库票.采购员=用户.用户ID left join 订单票 on 订单票.订单票ID=入库票.订单票ID left join 采购单 on 采购单.采购单ID=入库票.订单票ID userwhere";
            cmdText = cmdText.Replace("userwhere", cond);
            // usertop becomes "" when topCount is 0, otherwise "top N": 20 gives "select distinct
            // top 20 入库票.日期,…". Any other value, negative ones included, is inserted as written.
            cmdText = cmdText.Replace("usertop", topCount == 0 ? "" : "top " + topCount);

            return dbFunction.GetDataSet(cmdText);
        }

        /// <summary>
        /// 查询入库票的APP需要的情况，按指定方式排序。更多的字段。 《２０１７分类排行》
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet query_piaoIn_app(string  cond, string orderType, int topCount = 0)
        {
            string cmdText;
            // Same joins as query_PiaoIn with a different column order and an "order by userorder"
            // tail.
            cmdText = "select distinct usertop 入库票.日期,采购单.采购单号,订单票.单据号,入库票.票号,入库票.品种数,入库票.入库金额,供应商.供应商名称,入库票.付款方式,入库票.付款额,入库票.操作员,入库票.采购员,入库票.票状态,入库票.入库票ID from 入库票 left join 供应商 on 入库票.供应商ID=供应商.供应商ID left join 客户 on 入库票.订单票ID=客户.客户ID left join 用户 on 入库票.采购员=用户.用户ID left join 订单票 on 订单票.订单票ID=入库票.订单票ID left join 采购单 on 采购单.采购单ID=入库票.订单票ID userwhere order by userorder";
            cmdText = cmdText.Replace("userwhere", cond);
            cmdText = cmdText.Replace("usertop", topCount == 0 ? "" : "top " + topCount);
            // orderType is substituted after cond and the top clause, and it must be a non-empty
            // ORDER BY list such as "入库票.日期 desc", because "order by" is fixed text.
            cmdText = cmdText.Replace("userorder", orderType);

            return dbFunction.GetDataSet(cmdText);
        }


        /// <summary>
        /// 根据"入库票ID"查询入库信息
        /// </summary>
        /// <param name="str_入库票ID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet SelectByPiaoID(string str_入库票ID)
        {
            string orderText = "";
            if (!Frame.global_Set.isAccessDatabase)
            {
                orderText = " Order By 入库票ID";
            }

            string cmdText;
            // The key is appended unquoted after "入库票ID=", as in SelectByID.
            cmdText = "SELECT * FROM 入库票 Where 入库票ID=" + str_入库票ID;
            cmdText = cmdText.Replace("userorder", orderText);

            return dbFunction.GetDataSet(cmdText);
        }
		#endregion -----客户端查询-----
	}
	//class
}
//namespcae

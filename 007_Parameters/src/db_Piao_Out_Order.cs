/*
 * Reads and writes order-ticket records (订单票) by building SQL text and passing it to the inherited
 * dbFunction, whose GetDataSet, GetIntValue or ExecuteSQL run it. Most queries read from views and
 * attach a caller-supplied condition string as it stands. Insert and Update load field values from
 * an o_Piao_Out_Order into a SqlBuilder, which generates the statement. Copy_帐明细_从历史到草稿 copies a
 * row from a history view into the 订单票 table. The class keeps no state of its own, so its methods
 * can be called in any order.
 */
using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
	    /// <summary>
	    ///db_Piao_Out_Order
	    /// </summary>
	public class db_Piao_Out_Order : base_db {
	
		
	
		
		//=== GetDataTable 方法 ===
		public DataSet SelectPiaoInfoByCond(string cond)
		{
			// cond is placed right after "where", so it must be a complete predicate; an empty
			// cond leaves "where  order by", which is not valid SQL.
			string str_SQL="Select * from view_Piao_订单票_查询 where  ";
			str_SQL=str_SQL+cond;
			str_SQL=str_SQL+" order by 订单票ID ";
		    
				return dbFunction.GetDataSet(
str_SQL
);	
			
						
		}
		/// <summary>
		/// APP请求
		/// </summary>
		/// <param name="cond"></param>
		/// <returns></returns>
		public DataSet SelectPiaoInfoByCond_app(string cond,string orderType)
		{
			string str_SQL="Select * from view_Piao_订单票_查询 where  ";
			str_SQL=str_SQL+cond;
			// orderType is appended straight after cond with no separator, so it must begin with a
			// space and carry its own clause, for example " order by 订单票ID desc".
			str_SQL=str_SQL+orderType;
		    
				return dbFunction.GetDataSet(
str_SQL
);	
			
						
		}
	   public DataSet SelectPiaoInfoByCond商品ID(int 商品ID, string str_经办人)
        {
            // str_经办人 is joined directly after the numeric ID, so it must be empty or begin with "
            // and ..."; for example, 商品ID 5 and "" give "where 商品ID=5 order by 订单票ID".
            string str_SQL = "Select * from view_Piao_订单票_查询 where 商品ID=" + 商品ID.ToString() + str_经办人;
            str_SQL = str_SQL + " order by 订单票ID ";

            return dbFunction.GetDataSet(
str_SQL
);



        }
		
		//=== GetDataTable 方法 === 
		public DataSet selectPiaoZhangByCond(string cond,int topCount=0)
		{
			string str_SQL="Select {top} * from view_Piao_票帐明细 where  {cond}";
			// A topCount of 0 removes the placeholder, and 10 gives "Select top 10 * ...".
			str_SQL=str_SQL.Replace("{top}",topCount==0 ? "" : "top "+topCount);
			// Unlike Select_销售订单明细汇总, an empty cond is not replaced here, so the caller must
			// supply a predicate.
			str_SQL=str_SQL.Replace("{cond}",cond);
			
			return dbFunction.GetDataSet(
str_SQL
);
		}
		public int Select_空票()
		{
			String str_SQL;
			
			// isnull makes a missing 装带长度 count as 0, so both null and zero lengths with 状态 1 are
			// counted.
			str_SQL=" select count(*) from view_piao_订单票_查询 where isnull(装带长度,0)=0"+" and 状态=1";
			
			return dbFunction.GetIntValue(
str_SQL
);	
		}
		public DataSet SelectPiao_销售订单管理(string cond)
        {
            // "where 1=1" lets cond be empty or any fragment that starts with " and ...".
            string str_SQL = "select * from view_Pifa_订单_未使用 where 1=1 ";
            str_SQL = str_SQL + cond;
            return dbFunction.GetDataSet(
str_SQL
);
        }
        //直接拉单
		public DataSet SelectPiao_可转化完成的销售订单(string cond)
        {
            string str_SQL = "select * from view_piao_可转化完成的销售订单 where 1=1 ";
            str_SQL = str_SQL + cond;
            return dbFunction.GetDataSet(
str_SQL
);
         }

		public DataSet Select_销售订单明细汇总(string cond,int topCount=0)
		{
			string str_SQL=" select {top} * from view_piao_订单票_明细汇总 where  {cond}";
			str_SQL=str_SQL.Replace("{top}",topCount==0 ? "" : "top "+topCount);
			// A null or empty cond becomes "1=1", which matches every row; topCount 0 with cond ""
			// yields " select  * from view_piao_订单票_明细汇总 where  1=1".
			str_SQL=str_SQL.Replace("{cond}",string.IsNullOrEmpty(cond) ? "1=1" : cond);

			return dbFunction.GetDataSet(
str_SQL
);	
		}
        /// <summary>
        /// 从历史单拉一个草稿
        /// </summary>
        /// <param name="str_NewOrderID"></param>
        /// <param name="str_OldOrderID"></param>
        /// <returns></returns>
        public bool Copy_帐明细_从历史到草稿(string str_NewOrderID, string str_OldOrderID)
	    {
	        // The insert and select column lists pair up by position, so a column added to one
	        // list must go to the same place in the other. The new order ID is written into 单据号,
	        // and the source row is the one whose 订单票ID matches.
	        string sql = "INSERT INTO 订单票	( 单据号	,商品ID	,编码	,图片ID	,描述	,分类ID	,规格型号	,单位ID	,仓库ID	,包号	,批号	,PO号	,物料类型	,物料属性	,材质	,含氧量	,良品率	,装带长度	,允许低于装带长度	,单位长度重量	,盘具倍率	,盘具重量	,盘具尺寸	,编码规则值	,符合标准	,质保书号	,检验员ID	,是否已检验	,采购数量	,采购单价	,采购金额	,订货数量	,销售单价	,销售金额	,实发订货数量	,实发订货金额	,待增补数量	,地	,作废原因	,备注	)(select {NewOrderID}	,商品ID	,编码	,图片ID	,描述	,分类ID	,规格型号	,单位ID	,仓库ID	,包号	,批号	,PO号	,物料类型	,物料属性	,材质	,含氧量	,良品率	,装带长度	,允许低于装带长度	,单位长度重量	,盘具倍率	,盘具重量	,盘具尺寸	,编码规则值	,符合标准	,质保书号	,检验员ID	,是否已检验	,采购数量	,采购单价	,采购金额	,订货数量	,销售单价	,销售金额	,实发订货数量	,实发订货金额	,待增补数量	,地	,作废原因	,备注	from piao_v_His_订单票 where 订单票ID={OldOrderID})";
	        // Both IDs are substituted without quotes, so a value that is not numeric must arrive
	        // already quoted.
	        sql = sql.Replace("{NewOrderID}", str_NewOrderID);
	        sql = sql.Replace("{OldOrderID}", str_OldOrderID);
	        return dbFunction.ExecuteSQL(
sql
);
	    }


		#region == 构造函数 ==
		/// <summary>
		/// 初始化类db_Piao_Out_Order
		///</summary>
		public db_Piao_Out_Order()
		{

		}

		#endregion
		
     	/// <summary>
		///新增记录
		/// </summary>
		public bool Insert(o_Piao_Out_Order obj1)
		{
			SqlBuilder m_obj1 = new SqlBuilder();

			m_obj1.SetTableName("订单票");

			m_obj1.AddField("单据号",obj1.单据号);//单据复合标识(订单、退票、二次、包装）

		    m_obj1.AddField("顾客ID",obj1.顾客ID);

			m_obj1.AddField("票号",obj1.票号);

			m_obj1.AddField("品种数",obj1.品种数);

			m_obj1.AddField("交货日期",obj1.交货日期);

			m_obj1.AddField("订单金额",obj1.订单金额);

			m_obj1.AddField("备注",obj1.备注);

			m_obj1.AddField("状态",obj1.状态);

			m_obj1.AddField("录入日期",obj1.录入日期);

			m_obj1.AddField("经办人",obj1.经办人);

			m_obj1.AddField("操作员",obj1.操作员);

			m_obj1.AddField("强制仓库ID",obj1.强制仓库ID);
			
			return dbFunction.ExecuteSQL(
m_obj1.GetSql_Insert()
);
		}


		/// <summary>
		///新增记录(返回自动编号)
		/// </summary>
		public bool Insert(o_Piao_Out_Order obj1,ref int autoID)
		{
			SqlBuilder m_obj1 = new SqlBuilder();

			m_obj1.SetTableName("订单票");

			m_obj1.AddField("单据号",obj1.单据号);//单据复合标识(订单、退票、二次、包装）

		    m_obj1.AddField("顾客ID",obj1.顾客ID);

			m_obj1.AddField("票号",obj1.票号);

			m_obj1.AddField("品种数",obj1.品种数);

			m_obj1.AddField("交货日期",obj1.交货日期);

			m_obj1.AddField("订单金额",obj1.订单金额);

			m_obj1.AddField("备注",obj1.备注);

			m_obj1.AddField("状态",obj1.状态);

			m_obj1.AddField("录入日期",obj1.录入日期);

			m_obj1.AddField("经办人",obj1.经办人);

			m_obj1.AddField("操作员",obj1.操作员);

			m_obj1.AddField("强制仓库ID",obj1.强制仓库ID);
			
			// Runs the same insert as the method above, with autoID passed by ref to ExecuteSQL.
			return dbFunction.ExecuteSQL(
m_obj1.GetSql_Insert(), ref autoID
);
		}


	 	/// <summary>
		///更新记录(全字段更新)
		/// </summary>
		public bool Update(o_Piao_Out_Order obj1)
		{
			SqlBuilder m_obj1 = new SqlBuilder();

			m_obj1.SetTableName("订单票");

			m_obj1.AddField("单据号",obj1.单据号);//单据复合标识(订单、退票、二次、包装）

		    m_obj1.AddField("顾客ID",obj1.顾客ID);

			m_obj1.AddField("票号",obj1.票号);

			m_obj1.AddField("品种数",obj1.品种数);

			m_obj1.AddField("交货日期",obj1.交货日期);

			m_obj1.AddField("订单金额",obj1.订单金额);

			m_obj1.AddField("备注",obj1.备注);

			m_obj1.AddField("状态",obj1.状态);

			m_obj1.AddField("录入日期",obj1.录入日期);

			m_obj1.AddField("经办人",obj1.经办人);

			m_obj1.AddField("操作员",obj1.操作员);

			m_obj1.AddField("强制仓库ID",obj1.强制仓库ID);
			
			
			
			// The key 订单票ID is used only in the WHERE clause and is not among the fields that are
			// set.
			m_obj1.SetUpdateWhere("订单票ID",obj1.订单票ID);

			return dbFunction.ExecuteSQL(
m_obj1.GetSql_Update()
);
		}

		/// <summary>
		///更新记录(指定字段更新)
		/// </summary>
		public bool Update(o_Piao_Out_Order obj1, string fieldList)
		{
			SqlBuilder m_obj1 = new SqlBuilder();

			m_obj1.SetTableName("订单票");

			// Each comma-separated name is trimmed and used both as the column name and as the
			// property read from obj1; for example, "备注, 状态" updates only those two columns.
			string[] fields= fieldList.Split(',');
			for(int i=0;i<fields.Length;i++)
			{
				// When AddField rejects a field, the method returns false before any SQL runs.
				if(!m_obj1.AddField(fields[i].Trim(),Frame.CommonX.ReturnPropertyResult(obj1,fields[i].Trim())))
				{
					return false;
				}
			}

			m_obj1.SetUpdateWhere("订单票ID",obj1.订单票ID);
			return dbFunction.ExecuteSQL(
m_obj1.GetSql_Update()
);
		}


		/// <summary>
		///删除记录靠主键（用于列表删除）
		/// </summary>
		public bool Delete(string str_订单票ID)
		{
			String str_SQL;
			// The ID is joined without quotes, so it is expected to be a numeric string.
			str_SQL= 
@"delete from 订单票 where 订单票ID = " + str_订单票ID + "";

			return dbFunction.ExecuteSQL(
str_SQL
);
		}

		/// <summary>
		/// 获得细类表中的所有值
		///</summary>
		public DataSet SelectAll()
		{
			String str_SQL;
			str_SQL = @"select * from view_piao_订单票";

			str_SQL = str_SQL + @" order by client_manage.客户.客户全称";
			
			return dbFunction.GetDataSet(
str_SQL
)	;		
		}

		/// <summary>
		/// 获得细类表中的一个值
		///</summary>
		public DataSet SelectByID(string str_订单票ID)
		{
			String str_SQL;
			// Reads the base table 订单票, not a view, so only that table's columns come back.
			str_SQL = @"select * from 订单票";
			str_SQL = str_SQL + @" where 订单票ID = " + str_订单票ID + "";
			
			return dbFunction.GetDataSet(
str_SQL
)	;		
		}

        //按条件查询		
        public DataSet SelectByCond(string cond)
        {
            String str_SQL;
            // cond follows "where" directly and must be a complete predicate.
            str_SQL = @" select * from 订单票 where "+cond;

            return dbFunction.GetDataSet(
str_SQL
);
        }
		
		
	}
	
}

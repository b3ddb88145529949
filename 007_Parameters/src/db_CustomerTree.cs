/* 此文件由程序自动产生*/
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 数据操作类。
    ///</summary>
    public class db_CustomerTree : base_db
    {
		
		#region 构造函数
        /// <summary>   
        /// 构造函数。 
        /// </summary>   
        public db_CustomerTree()
        {
		}
		#endregion

		#region 插入   
		/// <summary>
        /// 增加记录。
        /// </summary>
        /// <param name="obj1">数据库记录层对象</param>
		public bool Insert(o_CustomerTree obj1)
		{
			// Builds an INSERT from the four data columns only; 分类ID is not set here, so its value
			// comes from the table. The other insert and update methods add the same four fields
			// in the same order.
			SqlBuilder str=new SqlBuilder();
			str.SetTableName(db_name.CustomerTree);
			#region 字段
			str.AddField(a_CustomerTree.上级ID,obj1.上级ID);
			str.AddField(a_CustomerTree.分类编号,obj1.分类编号);
			str.AddField(a_CustomerTree.名称,obj1.名称);
			str.AddField(a_CustomerTree.序号,obj1.序号);

			#endregion
			// The SQL is built in full before execution, so GetSQL_Insert returns the same text
			// without running it, for callers that batch statements.
			string sql=str.GetSql_Insert();			
			return dbFunction.ExecuteSQL(sql);
		}
		
		/// <summary>
        /// 产生SQL字符串(插入记录)。
        /// </summary>
        /// <param name="obj1">数据库记录层对象</param>
		public string GetSQL_Insert(o_CustomerTree obj1)
		{
			SqlBuilder str=new SqlBuilder();
			str.SetTableName(db_name.CustomerTree);
			#region 字段
			str.AddField(a_CustomerTree.上级ID,obj1.上级ID);
			str.AddField(a_CustomerTree.分类编号,obj1.分类编号);
			str.AddField(a_CustomerTree.名称,obj1.名称);
			str.AddField(a_CustomerTree.序号,obj1.序号);

			#endregion
			return str.GetSql_Insert();
		}
		/// <summary>
        /// 增加记录。
        /// </summary>
        /// <param name="obj1">数据库记录层对象</param>
        /// <param name="autoID">自动产生 ID</param>
		public bool Insert(o_CustomerTree obj1,ref int autoID)
		{
			SqlBuilder str=new SqlBuilder();
			str.SetTableName(db_name.CustomerTree);
			#region 字段
			str.AddField(a_CustomerTree.上级ID,obj1.上级ID);
			str.AddField(a_CustomerTree.分类编号,obj1.分类编号);
			str.AddField(a_CustomerTree.名称,obj1.名称);
			str.AddField(a_CustomerTree.序号,obj1.序号);

			#endregion
			string sql=str.GetSql_Insert();
			// Same statement as Insert, but autoID is passed by ref into the ExecuteSQL overload
			// so the caller gets the ID written back after the insert.
			return base_db.dbFunction.ExecuteSQL(sql, ref autoID);
		}
		#endregion
		
		#region 更新   
		/// <summary>   
        /// 更新记录。
        /// </summary>   
        /// <param name="obj1">数据库记录层对象</param>   
		public bool Update(o_CustomerTree obj1)
		{			
			SqlBuilder str=new SqlBuilder();
			str.SetTableName(db_name.CustomerTree);
			#region 字段
			str.AddField(a_CustomerTree.上级ID,obj1.上级ID);
			str.AddField(a_CustomerTree.分类编号,obj1.分类编号);
			str.AddField(a_CustomerTree.名称,obj1.名称);
			str.AddField(a_CustomerTree.序号,obj1.序号);

			#endregion
			// 分类ID is the row key: it goes into the WHERE clause, not the SET list, so an update
			// never changes it.
			str.SetUpdateWhere(a_CustomerTree.分类ID,obj1.分类ID);
			
			string sql=str.GetSql_Update();			
			return dbFunction.ExecuteSQL(sql);
		}
		


		/// <summary>
        /// 根据 SqlBuilder 生成 更新的Sql字符串
        /// </summary>
		public string GetSQL_Update(o_CustomerTree obj1)
		{			
			SqlBuilder str=new SqlBuilder();
			str.SetTableName(db_name.CustomerTree);
			#region 字段
			str.AddField(a_CustomerTree.上级ID,obj1.上级ID);
			str.AddField(a_CustomerTree.分类编号,obj1.分类编号);
			str.AddField(a_CustomerTree.名称,obj1.名称);
			str.AddField(a_CustomerTree.序号,obj1.序号);

			#endregion
			str.SetUpdateWhere(a_CustomerTree.分类ID,obj1.分类ID);
			
			string sql=str.GetSql_Update();			

			return sql;
		}
		
		/// <summary>
        /// 更新记录。
        /// </summary>
		/// <param name="obj1">数据库记录层对象</param>
        /// <param name="fieldList">只选择数据库中的字段</param>   
		public bool Update(o_CustomerTree obj1,string fieldList)
		{
			SqlBuilder str=new SqlBuilder();
			str.SetTableName(db_name.CustomerTree);
			
			#region 字段
			//原始字段
			string[] list=fieldList.Split(',');
			// Each comma-separated name is trimmed and its value is read from obj1 by that
			// property name; e.g. "名称, 序号" sets only those two columns.
			int i=0;
			while(true)
			{
				if(i>=list.Length)
					break;
				// If AddField rejects a name, the method returns false before any SQL is built or
				// run. An empty fieldList still gives one empty name to try.
				if(str.AddField(list[i].Trim(),Frame.CommonX.ReturnPropertyResult(obj1,list[i].Trim())))
					++i;
				else
					return false;
			}
			#endregion
			
			//Update 插入位置
			str.SetUpdateWhere(a_CustomerTree.分类ID,obj1.分类ID);
			
			string sql=str.GetSql_Update();
			
			return dbFunction.ExecuteSQL(sql);
		}
		#endregion

        #region 删除
        /// <summary>
        /// 根据ID删除记录
        /// </summary>
		public bool Delete(string str_分类ID)
		{			
			int 分类ID;
			// On text that is not a number, TryParse leaves 0, so the statement targets the row
			// with 分类ID = 0.
			int.TryParse(str_分类ID, out 分类ID);
			string strMySql=@"delete from " + db_name.CustomerTree;
			strMySql+=" where " + a_CustomerTree.分类ID + "=" + 分类ID;

			return dbFunction.ExecuteSQL(strMySql);
		}
		/// <summary>
        /// 根据ID产生删除Sql字符串
        /// </summary>
		public string GetSQL_Delete(string str_分类ID)
		{			
			int 分类ID;
			// Same parsing and text as Delete, returned without running, so both stay in step.
			int.TryParse(str_分类ID, out 分类ID);
			string strMySql=@"delete from " + db_name.CustomerTree;
			strMySql+=" where " + a_CustomerTree.分类ID + "=" + 分类ID;

			return strMySql;
		}
#endregion
		
		#region 单表记录片数
		/// <summary>
        /// 查询所有记录。(按ID倒序)
        /// </summary>
		public DataSet SelectAll()
		{
			string str = "select * from " + db_name.CustomerTree;
			// Rows are sorted by 分类ID with the highest first.
			str += @" order by " + a_CustomerTree.分类ID + " desc;";
			return dbFunction.GetDataSet(str);
		}

		
		/// <summary>
        /// 根据ID查询记录
        /// </summary>
		public DataSet SelectByID(string str_分类ID)
		{			
			int 分类ID;
			int.TryParse(str_分类ID, out 分类ID);
			string str="select * from "+db_name.CustomerTree;
			str+=" where "+ a_CustomerTree.分类ID + "="+分类ID;
			return dbFunction.GetDataSet(str);
		}
		/// <summary>
        /// 根据条件查询数据集。
        /// </summary>
        /// <param name="cond">条件</param>
		public DataSet SelectByCond(string cond)
		{			
            // cond is added after the table name and one space, so it must be a full clause such
            // as "where 名称='x'" or "order by 序号", or empty for all rows.
            string str = "select * from "+db_name.CustomerTree+" " + cond;
			return dbFunction.GetDataSet(str);
		}
		
        /// <summary>
        /// 获取新的分类编号
        /// </summary>
        public string Get新编号(o_CustomerTree parentType)
        {
            if (parentType == null)
            {
                // With no parent, the result comes from the largest 上级ID in the table; an empty
                // result gives "1", otherwise max plus one, e.g. 7 gives "8".
                string strSql = "select max(" + a_CustomerTree.上级ID + ") " + " from " + db_name.CustomerTree;
                strSql += @";";
                string parenty级编号 = dbFunction.GetStringValue(strSql, false);
                if (parenty级编号 == "") return "1";
                return (DataType.strToInt(parenty级编号) + 1).ToString();
            }
            else
            {
                long parent分类ID;
                // The parent's 分类编号 is read as a number and matched against 分类ID. If it does not
                // parse, the lookup uses 0.
                long.TryParse(parentType.分类编号, out parent分类ID);
                string strSql1 = "select " + a_CustomerTree.分类编号 + " from " + db_name.CustomerTree;
                strSql1 += " where " + a_CustomerTree.分类ID + "=" + parent分类ID;
                strSql1 += @";";
                string parenty级编号 = dbFunction.GetStringValue(strSql1, false);
                // If the value read equals the parent's own code, the first child code is the
                // parent code followed by "1", e.g. "12" gives "121".
                if (parenty级编号 == parentType.分类编号) return parentType.分类编号+"1";
                // Otherwise the three characters after the parent's code are read as a number and
                // increased by one. E.g. parent "12" and value "12005" give "005", then 6, then
                // "126". The value must have at least three characters past the parent code.
                string oNumber = parenty级编号.Substring(parentType.分类编号.Length, 3);
                return parentType.分类编号 + (DataType.strToInt(oNumber) + 1).ToString();
            }

        }

		#endregion

		#region 多表查询
		/// <summary>
        /// 根据ID查询记录.
        /// </summary>
        public DataSet query_CustomerTree_ByID(int customerID)
        {
            // Takes an int, so no string parsing is needed; it selects only the CustomerTree
            // columns for that 分类ID.
            string str="select "+db_name.CustomerTree+".* from "+db_name.CustomerTree;
            str += @" where " + a_CustomerTree.分类ID + @"=" + customerID;
			return dbFunction.GetDataSet(str);
		}		
		#endregion
	}
	

    /// <summary>客户分类树的表名</summary>
    internal static class db_name
    {
        /// <summary>
        /// Table name that every SQL string in db_CustomerTree is built from.
        /// </summary>
        public const string CustomerTree = "CustomerTree";
    }

    /// <summary>客户分类树(CustomerTree)的列名</summary>
    internal static class a_CustomerTree
    {
        /// <summary>
        /// Column names joined directly into SQL text; 分类ID is the key used in every WHERE clause
        /// above.
        /// </summary>
        public const string 分类ID = "分类ID";
        public const string 上级ID = "上级ID";
        public const string 分类编号 = "分类编号";
        public const string 名称 = "名称";
        public const string 序号 = "序号";
    }
}

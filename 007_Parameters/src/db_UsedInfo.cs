/*
 * Builds SQL text for the 基础数据_GZJCPT table and runs it through the shared base_db.dbFunction.
 * Insert and Update fill a SqlBuilder with 日期, 模块名称 and 频率. Updates, deletes and key lookups match
 * rows on the pair 日期 and 模块名称. Delete and SelectByID put their string arguments straight into the
 * SQL text after EscapeSql doubles their quotes.
 */
using System;
using System.Data;

using Frame.Database;

namespace Parameters
{
	/// <summary>
	/// 工作：
		/// 1、常规数据库处理类
		/// </summary>
	public class db_UsedInfo : base_db
	{
		public db_UsedInfo()
		{
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. a'b
		/// becomes a''b; null is returned as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#region	基础数据操作

        public bool Insert(o_UsedInfo obj1)
		{
			//  实现思路：
			//	首先创建SqlBuilder，设置好表名，
			//	循环赋值各个属性
			//	执行插入操作，返回插入结果
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("基础数据_GZJCPT");
            //循环赋值语句
                            sb.AddField("日期", obj1.日期);
            sb.AddField("模块名称", obj1.模块名称);
            sb.AddField("频率", obj1.频率);
            
			string sql = sb.GetSql_Insert();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sql);
		}
		/// <summary>
		/// Same as Insert above, but this ExecuteSQL overload also writes the inserted row's ID
		/// into autoID.
		/// </summary>
		public bool Insert(o_UsedInfo obj1, ref int autoID)
		{
			//  实现思路：
			//	首先创建SqlBuilder，设置好表名，
			//	循环赋值各个属性
			//	执行插入操作，返回插入结果
			//  ref autoID返回被插入对象的ID
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("基础数据_GZJCPT");

                            sb.AddField("日期", obj1.日期);
            sb.AddField("模块名称", obj1.模块名称);
            sb.AddField("频率", obj1.频率);
            
			string sql = sb.GetSql_Insert();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sql,ref  autoID);

		}

		public bool Update(o_UsedInfo obj1)
		{
			//  实现思路：
			//	首先创建SqlBuilder，设置好表名，
			//	循环赋值各个属性
			//	设置数据过滤器
			//  执行更新操作，返回更新结果
			SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("基础数据_GZJCPT");

            sb.AddField("日期", obj1.日期);
            sb.AddField("模块名称", obj1.模块名称);
            sb.AddField("频率", obj1.频率);

			// Rows are matched on both 日期 and 模块名称, taken from the object itself.
			sb.SetUpdateWhere("日期",	obj1.日期);
            sb.SetUpdateWhere("模块名称",	obj1.模块名称);
            
			string sql = sb.GetSql_Update();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sql);
		}
		public bool Update(o_UsedInfo obj1,string fieldList)
		{
			//  实现思路：
			//	首先创建SqlBuilder，设置好表名，
			//	循环赋值字段列表中的属性
			//	设置数据过滤器
			//  执行更新操作，返回更新结果
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("基础数据_GZJCPT");
			// Names are split on commas and trimmed, so "频率, 模块名称" gives the fields 频率 and 模块名称,
			// each read from obj1 by property name.
			string[] fields = fieldList.Split(',');
			for (int i = 0; i < fields.Length; i++)
			{
				// Stops with false at the first field AddField rejects, before any SQL is sent.
				if(!sb.AddField(fields[i].Trim() ,Frame.CommonX.ReturnPropertyResult(obj1,fields[i].Trim()))){return false;}
			}
			sb.SetUpdateWhere("日期", obj1.日期);
			sb.SetUpdateWhere("模块名称", obj1.模块名称);
			string sql = sb.GetSql_Update();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sql);
		}
		public bool Delete(String str_日期,String str_模块名称)
		{
			string sql = @"DELETE FROM 基础数据_GZJCPT WHERE " + "日期 = '" + EscapeSql(str_日期) + "' AND 模块名称 = '" + EscapeSql(str_模块名称) + "'";
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sql);
		}

		public DataSet SelectAll()
		{
			string MXCX_Sql = "SELECT * FROM 基础数据_GZJCPT";
			return (DataSet)base_db.dbFunction.GetDataSet(MXCX_Sql);
		}
        public DataSet SelectByID(String str_日期,String str_模块名称)
		{
			string sql = @"SELECT * FROM 基础数据_GZJCPT WHERE " + "日期 = '" + EscapeSql(str_日期) + "' AND 模块名称 = '" + EscapeSql(str_模块名称) + "'";
			return (DataSet)base_db.dbFunction.GetDataSet(sql);
		}

        /// <summary>
        /// cond is appended unchanged after WHERE, so the caller passes complete condition text
        /// such as 频率 &gt; 3.
        /// </summary>
        public DataSet SelectByCond(string cond)
        {
            string sql = @"SELECT * FROM 基础数据_GZJCPT WHERE " + cond;
            return (DataSet)base_db.dbFunction.GetDataSet(sql);
        }
		#endregion
		#region 用户__基础数据_GZJCPT
		/// <summary>
		/// 查询日期的最小值
		/// </summary>
		/// <returns>日期最小值字符串</returns>
		public string Select_最小日期()
		{
			string sql = @"Select Min(日期) as 日期 from 基础数据_GZ_1
";
			return (string)base_db.dbFunction.GetStringValue(sql, false);
		}

		#endregion

	}
}

/*
 * Builds SQL text for the jifen_duixian table and either runs it through dbFunction or returns it
 * for the caller to run later. Insert and update methods copy ten columns from an o_JiFen_DuiXian
 * object into a new SqlBuilder. Updates and deletes target one row by 兑现记录ID. The class keeps no
 * state between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
	// 兑现记录
	public class db_JiFen_DuiXian : base_db
	{
		// 查询一部分积分兑现的记录
		public DataSet SelectJiFenByCond(string cond, int topCount = 0)
		{
			// "sqlTop" and "cond" are placeholders replaced below. For example, topCount 5 gives
			// "select top(5) *from jifen_duixian where ...", and topCount 0 removes the limit.
			string sql = "select sqlTop *from jifen_duixian where cond";
			sql = sql.Replace("sqlTop", topCount == 0 ? "" : "top(" + topCount + ")");
			sql = sql.Replace("cond", cond);
			return dbFunction.GetDataSet(sql);
		}
		
		public db_JiFen_DuiXian()
		{

		}


		/// <summary>
		/// 插入一条记录
		/// </summary>
		public bool Insert(o_JiFen_DuiXian obj1)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("jifen_duixian");
							// 兑现记录ID is not among the fields, so the insert leaves that column to
							// the database.
							sb.AddField( "顾客ID", obj1.顾客ID ) ;
				sb.AddField( "日期", obj1.日期 ) ;
				sb.AddField( "消耗积分", obj1.消耗积分 ) ;
				sb.AddField( "积分余额", obj1.积分余额 ) ;
							sb.AddField( "兑现商品", obj1.兑现商品 ) ;
				sb.AddField( "兑现商品ID", obj1.兑现商品ID ) ;
				sb.AddField( "操作员", obj1.操作员 ) ;
				sb.AddField( "备注", obj1.备注 ) ;
				sb.AddField( "积分兑现或积分调整", obj1.积分兑现或积分调整 ) ;
				sb.AddField( "销售票ID", obj1.销售票ID ) ;
			
			string sql = sb.GetSql_Insert();
			return dbFunction.ExecuteSQL(sql);
		}


		/// <summary>
		/// 获取插入一条记录的SQL语句
		/// </summary>
		public string GetSQL_Insert(o_JiFen_DuiXian obj1)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("jifen_duixian");
							// Uses the same column list as Insert but returns the text unrun, so
							// the two lists must be kept in step.
							sb.AddField( "顾客ID", obj1.顾客ID ) ;
				sb.AddField( "日期", obj1.日期 ) ;
				sb.AddField( "消耗积分", obj1.消耗积分 ) ;
				sb.AddField( "积分余额", obj1.积分余额 ) ;
							sb.AddField( "兑现商品", obj1.兑现商品 ) ;
				sb.AddField( "兑现商品ID", obj1.兑现商品ID ) ;
				sb.AddField( "操作员", obj1.操作员 ) ;
				sb.AddField( "备注", obj1.备注 ) ;
				sb.AddField( "积分兑现或积分调整", obj1.积分兑现或积分调整 ) ;
				sb.AddField( "销售票ID", obj1.销售票ID ) ;
			
			string sql = sb.GetSql_Insert();
			return sql;
		}


		/// <summary>
		/// 插入一条记录，并返回自动编号
		/// </summary>
		public bool Insert(o_JiFen_DuiXian obj1,ref int autoID)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("jifen_duixian");
							sb.AddField( "顾客ID", obj1.顾客ID ) ;
				sb.AddField( "日期", obj1.日期 ) ;
				sb.AddField( "消耗积分", obj1.消耗积分 ) ;
				sb.AddField( "积分余额", obj1.积分余额 ) ;
							sb.AddField( "兑现商品", obj1.兑现商品 ) ;
				sb.AddField( "兑现商品ID", obj1.兑现商品ID ) ;
				sb.AddField( "操作员", obj1.操作员 ) ;
				sb.AddField( "备注", obj1.备注 ) ;
				sb.AddField( "积分兑现或积分调整", obj1.积分兑现或积分调整 ) ;
				sb.AddField( "销售票ID", obj1.销售票ID ) ;
			
			string sql = sb.GetSql_Insert();
			// ExecuteSQL writes the new row's auto number into autoID through the ref parameter.
			return dbFunction.ExecuteSQL(sql,ref autoID);
		}


		/// <summary>
		/// 更新记录
		/// </summary>
		public bool Update(o_JiFen_DuiXian obj1)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("jifen_duixian");
			
							// Every one of the ten columns is written, so fields the caller left
							// at default values overwrite what is stored.
							sb.AddField( "顾客ID", obj1.顾客ID ) ;
				sb.AddField( "日期", obj1.日期 ) ;
				sb.AddField( "消耗积分", obj1.消耗积分 ) ;
				sb.AddField( "积分余额", obj1.积分余额 ) ;
							sb.AddField( "兑现商品", obj1.兑现商品 ) ;
				sb.AddField( "兑现商品ID", obj1.兑现商品ID ) ;
				sb.AddField( "操作员", obj1.操作员 ) ;
				sb.AddField( "备注", obj1.备注 ) ;
				sb.AddField( "积分兑现或积分调整", obj1.积分兑现或积分调整 ) ;
				sb.AddField( "销售票ID", obj1.销售票ID ) ;
			
			// Only the row whose 兑现记录ID matches the object's value is changed.
			sb.SetUpdateWhere("兑现记录ID", obj1.兑现记录ID);
			string sql = sb.GetSql_Update();
			
			return dbFunction.ExecuteSQL(sql);
		}


		/// <summary>
		/// 获取更新一条记录的SQL语句
		/// </summary>
		public string GetSQL_Update(o_JiFen_DuiXian obj1)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("jifen_duixian");
			
							sb.AddField( "顾客ID", obj1.顾客ID ) ;
				sb.AddField( "日期", obj1.日期 ) ;
				sb.AddField( "消耗积分", obj1.消耗积分 ) ;
				sb.AddField( "积分余额", obj1.积分余额 ) ;
							sb.AddField( "兑现商品", obj1.兑现商品 ) ;
				sb.AddField( "兑现商品ID", obj1.兑现商品ID ) ;
				sb.AddField( "操作员", obj1.操作员 ) ;
				sb.AddField( "备注", obj1.备注 ) ;
				sb.AddField( "积分兑现或积分调整", obj1.积分兑现或积分调整 ) ;
				sb.AddField( "销售票ID", obj1.销售票ID ) ;
			
			sb.SetUpdateWhere("兑现记录ID", obj1.兑现记录ID);

			string sql = sb.GetSql_Update();
			return sql;
		}


		/// <summary>
		/// 更新一条记录指定的字段
		/// </summary>
		public bool Update(o_JiFen_DuiXian obj1, string fieldList)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("jifen_duixian");

			// fieldList holds comma-separated column names that are also property names on obj1,
			// and each name is trimmed. For example, "备注, 操作员" updates two columns. If AddField
			// rejects any name, the method returns false and runs no SQL.
			string[] fields = fieldList.Split(',');
			for (int i = 0; i < fields.Length; i++)
			{
				if (!sb.AddField(fields[i].Trim(), CommonX.ReturnPropertyResult(obj1, fields[i].Trim())))
				{
					return false;
				}
			}

			sb.SetUpdateWhere("兑现记录ID", obj1.兑现记录ID);
			string sql = sb.GetSql_Update();
			return dbFunction.ExecuteSQL(sql);
		}


		/// <summary>
		/// 删除记录
		/// </summary>
		public bool Delete(string str_兑现记录ID)
		{
			string sql = "delete from jifen_duixian";
			// SafeID turns a non-numeric or null ID into NULL, and "=NULL" matches no row, so
			// nothing is deleted.
			sql += " where 兑现记录ID=" + SafeID(str_兑现记录ID);
			return dbFunction.ExecuteSQL(sql);
		}

		/// <summary>
		/// 获取删除记录
		/// </summary>
		public string GetSQL_Delete(string str_兑现记录ID)
		{
			string sql = "delete from jifen_duixian";
			sql += " where 兑现记录ID=" + SafeID(str_兑现记录ID);
			return sql;
		}


		/// <summary>
		/// 查询整个表数据集
		/// </summary>
		public DataSet SelectAll()
		{
			// Adds a constant check_flag column holding 0 on every row, which SelectByID does not
			// return.
			string sql = "select *,0 check_flag ";
			sql += "from jifen_duixian";
			return dbFunction.GetDataSet(sql);
		}


		/// <summary>
		/// 查询指定条件所有数据集
		/// </summary>
		public DataSet SelectByID(string str_兑现记录ID)
		{
			string sql = "select * from jifen_duixian";
			sql += " where 兑现记录ID=" + SafeID(str_兑现记录ID);
			return dbFunction.GetDataSet(sql);
		}
		
		public DataSet SelectByCond(string cond)
		{
			// cond is appended directly with no space or "where", so the caller must supply it, as
			// in " where 顾客ID=3".
			string sql = "select * from jifen_duixian" + cond;
			return dbFunction.GetDataSet(sql);
		}

		/// <summary>
		/// Yields digits or the word NULL for splicing into SQL. For example, " 42 " gives "42",
		/// while "abc" or null gives "NULL".
		/// </summary>
		private static string SafeID(string str_ID)
		{
			long id;
			if (str_ID != null && long.TryParse(str_ID.Trim(), out id))
			{
				return id.ToString();
			}
			return "NULL";
		}
	}
}

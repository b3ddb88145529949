/*
 * Builds SQL text for the T_Finance_JingYing table and either runs it through the inherited
 * dbFunction or returns it as a string for the caller to run. Each write method fills a new
 * SqlBuilder with the table name from the SQL constants class below and one column value per
 * property of an o_Finance_JingYing object. Reads and deletes instead join those constants with a
 * caller's condition or an ID. Each GetSQL_ method builds the same text that its executing twin
 * runs, so the two must be edited together.
 */
using System.Data;
using System ;
using Frame;
using Frame.Database;
using Parameters;
/*
 *	db_Finance_JingYing(供数据库操作使用的函数集)
 */
namespace Parameters
{
	//供数据库操作使用的函数集
	public class db_Finance_JingYing:base_db
	{
//****************************对Finance_JingYing表的 查询 操作*******************************************

		//根据条件 查询数据
		public DataSet SelectByConds(string cond)
		{
			// The condition is appended verbatim after "WHERE ", so it must be a complete
			// predicate: "已停用=0" yields "SELECT * FROM T_Finance_JingYing WHERE 已停用=0". An empty
			// condition leaves the statement ending in WHERE.
			string sql = Parameters . Finance_JingYing . SQL .str_SELECT_BY_CONDS + cond;

			return dbFunction . GetDataSet(sql);
		}



//****************************对Finance_JingYing表的 新增 操作*******************************************

		//按表对象插入(自动追加'',可能导致 默认值不生效)
		public bool Insert(o_Finance_JingYing obj1)
		{
			//构造Sql语句
			SqlBuilder sqlBuilder=new SqlBuilder();
			// 经营分类ID is not among the fields, so its value is left to the table; the ref overload
			// below reads back a generated ID. The same eight columns appear, in the same order,
			// in GetSQL_Insert and the ref overload.
			sqlBuilder.SetTableName(Parameters . Finance_JingYing . SQL .TABLE_NAME);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .收入或支出, obj1.收入或支出);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .名称, obj1.名称);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .备注, obj1.备注);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .付款默认, obj1.付款默认);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .系统字段, obj1.系统字段);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .是否统计为费用, obj1.是否统计为费用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .已停用, obj1.已停用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .序号, obj1.序号);

			string sql = sqlBuilder.GetSql_Insert();

			// Whatever bool ExecuteSQL reports is passed straight back; no checking or retry
			// happens here.
			return dbFunction.ExecuteSQL(sql);

		}

		//得到插入的Sql语句
		public string GetSQL_Insert(o_Finance_JingYing obj1)
		{
			//构造Sql语句
			SqlBuilder sqlBuilder=new SqlBuilder();
			sqlBuilder.SetTableName(Parameters . Finance_JingYing . SQL .TABLE_NAME);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .收入或支出, obj1.收入或支出);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .名称, obj1.名称);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .备注, obj1.备注);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .付款默认, obj1.付款默认);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .系统字段, obj1.系统字段);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .是否统计为费用, obj1.是否统计为费用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .已停用, obj1.已停用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .序号, obj1.序号);

			return sqlBuilder.GetSql_Insert();
		}

		//按表对象插入,并取出自动产生的ID
		public bool Insert(o_Finance_JingYing obj1, ref int autoID)
		{
			//构造Sql语句
			SqlBuilder sqlBuilder=new SqlBuilder();
			sqlBuilder.SetTableName(Parameters . Finance_JingYing . SQL .TABLE_NAME);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .收入或支出, obj1.收入或支出);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .名称, obj1.名称);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .备注, obj1.备注);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .付款默认, obj1.付款默认);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .系统字段, obj1.系统字段);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .是否统计为费用, obj1.是否统计为费用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .已停用, obj1.已停用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .序号, obj1.序号);

			string sql = sqlBuilder.GetSql_Insert();

			// Only the DBConnect form of dbFunction offers the ExecuteSQL overload that fills
			// autoID, so this method needs dbFunction to be a DBConnect. autoID is written through
			// ref during that call.
			return (dbFunction as DBConnect).ExecuteSQL(sql,ref autoID);
		}



//****************************对Finance_JingYing表的 修改 操作*******************************************

		//按表对象update
		public bool Update(o_Finance_JingYing obj1)
		{
			//构造Sql语句
			SqlBuilder sqlBuilder=new SqlBuilder();
			sqlBuilder.SetTableName(Parameters . Finance_JingYing . SQL .TABLE_NAME);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .收入或支出, obj1.收入或支出);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .名称, obj1.名称);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .备注, obj1.备注);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .付款默认, obj1.付款默认);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .系统字段, obj1.系统字段);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .是否统计为费用, obj1.是否统计为费用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .已停用, obj1.已停用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .序号, obj1.序号);

			// The key goes only into the WHERE clause, never into the SET list, so an update
			// cannot change a row's 经营分类ID. All eight other columns are overwritten with obj1's
			// values, including any left at their defaults.
			sqlBuilder.SetUpdateWhere(Parameters . Finance_JingYing . SQL .经营分类ID, obj1.经营分类ID);

			string sql = sqlBuilder.GetSql_Update();

			return dbFunction.ExecuteSQL(sql);

		}

		//得到Update的Sql语句
		public string GetSQL_Update(o_Finance_JingYing obj1)
		{
			//构造Sql语句
			SqlBuilder sqlBuilder=new SqlBuilder();
			sqlBuilder.SetTableName(Parameters . Finance_JingYing . SQL .TABLE_NAME);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .收入或支出, obj1.收入或支出);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .名称, obj1.名称);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .备注, obj1.备注);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .付款默认, obj1.付款默认);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .系统字段, obj1.系统字段);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .是否统计为费用, obj1.是否统计为费用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .已停用, obj1.已停用);
			sqlBuilder.AddField(Parameters . Finance_JingYing . SQL .序号, obj1.序号);

			sqlBuilder.SetUpdateWhere(Parameters . Finance_JingYing . SQL .经营分类ID, obj1.经营分类ID);

			return sqlBuilder.GetSql_Update();
		}

		//按表对象update 指定栏位
		public bool Update(o_Finance_JingYing obj1, string fieldList)
		{
			//构造Sql语句
			SqlBuilder sqlBuilder=new SqlBuilder();

			sqlBuilder.SetTableName(Parameters . Finance_JingYing . SQL .TABLE_NAME);

			// For example, "名称, 备注" splits into "名称" and " 备注". Both are trimmed, then used as the
			// column name and as the property name that CommonX.ReturnPropertyResult reads from
			// obj1. A null fieldList throws on Split.
			string[] arr = fieldList.Split(',');

			//循环处理字段
			for (int i = 0; i < arr.Length; i++)
			{
				// The first field that AddField rejects makes the method return false before any
				// SQL runs; fields added before it are dropped along with the builder.
				if (!sqlBuilder.AddField(arr[i].Trim(), CommonX.ReturnPropertyResult(obj1, arr[i].Trim())))
					return false;
			}

			sqlBuilder.SetUpdateWhere(Parameters . Finance_JingYing . SQL .经营分类ID, obj1.经营分类ID);

			string sql = sqlBuilder.GetSql_Update();

			return dbFunction.ExecuteSQL(sql);

		}


//****************************对Finance_JingYing表的 删除 操作*******************************************
		//按 str_经营分类ID 删除 一条
		public bool Delete(string str_经营分类ID)
		{
			string sql = Parameters . Finance_JingYing . SQL .str_DELETE;

			// An ID of "12" gives "DELETE FROM T_Finance_JingYing WHERE  ( 经营分类ID= '12' ) ". The
			// ID is always compared as a quoted string literal, whatever the column's type.
			sql += " ( "+ Parameters . Finance_JingYing . SQL .经营分类ID+"= '"+EscapeSql(str_经营分类ID)+"' ) ";

			return dbFunction . ExecuteSQL(sql);
		}

		//得到 按 str_经营分类ID 删除 的SQL语句
		public string GetSQL_Delete(string str_经营分类ID)
		{
			string sql = Parameters . Finance_JingYing . SQL .str_DELETE;

			// This must stay identical to the clause built in Delete, since callers run this text
			// in place of calling Delete.
			sql += " ( "+ Parameters . Finance_JingYing . SQL .经营分类ID+"= '"+EscapeSql(str_经营分类ID)+"' ) ";

			return sql;
		}


//****************************对Finance_JingYing表的 查询 操作*******************************************

		
		//查询所有数据
		public DataSet SelectAll()
		{
			string sql = Parameters . Finance_JingYing . SQL .str_SELECT;

			// str_SELECT has no WHERE, so ORDER BY can follow it directly; rows come back sorted
			// by 序号.
			sql += " ORDER BY " + Parameters . Finance_JingYing . SQL .序号;

			return dbFunction . GetDataSet(sql);
		}
		//按 str_经营分类ID 查询 一条
		public DataSet SelectByID(string str_经营分类ID)
		{
			string sql = Parameters . Finance_JingYing . SQL .str_SELECT_BY_ID;

			// This uses the same quoted form as Delete. With a null ID, EscapeSql returns null and
			// C# string concatenation treats it as empty, so the test becomes 经营分类ID= ''.
			sql += " ( "+ Parameters . Finance_JingYing . SQL .经营分类ID+"= '"+EscapeSql(str_经营分类ID)+"' ) ";

			return dbFunction . GetDataSet(sql);
		}
		//根据条件 查询数据
		public DataSet SelectByCond(string cond)
		{
			// str_SELECT_BY_COND holds the same text as str_SELECT_BY_CONDS, so SelectByCond and
			// SelectByConds send the same query for the same cond.
			string sql = Parameters . Finance_JingYing . SQL .str_SELECT_BY_COND + cond;

			return dbFunction . GetDataSet(sql);
		}

		//转义单引号,防止拼接SQL时被注入
		private static string EscapeSql(string value)
		{
			// Doubling a quote is how SQL writes a quote inside a literal: "a'b" becomes "a''b",
			// which the database reads back as a'b. Null passes through as null.
			return value == null ? null : value.Replace("'", "''");
		}

	}
}

namespace Parameters.Finance_JingYing
{
	/// <summary>
	/// 经营分类表(T_Finance_JingYing)的表名、列名和SQL开头; the WHERE forms end so that a condition can follow.
	/// </summary>
	public static class SQL
	{
		/// <summary>
		/// The column constants are joined into WHERE and ORDER BY text unquoted, so each must be
		/// an identifier the database accepts as written.
		/// </summary>
		public const string TABLE_NAME = "T_Finance_JingYing";
		public const string 经营分类ID = "经营分类ID";
		public const string 收入或支出 = "收入或支出";
		public const string 名称 = "名称";
		public const string 备注 = "备注";
		public const string 付款默认 = "付款默认";
		public const string 系统字段 = "系统字段";
		public const string 是否统计为费用 = "是否统计为费用";
		public const string 已停用 = "已停用";
		public const string 序号 = "序号";
		public const string str_SELECT = "SELECT * FROM " + TABLE_NAME;
		public const string str_SELECT_BY_ID = "SELECT * FROM " + TABLE_NAME + " WHERE ";
		public const string str_SELECT_BY_COND = "SELECT * FROM " + TABLE_NAME + " WHERE ";
		public const string str_SELECT_BY_CONDS = "SELECT * FROM " + TABLE_NAME + " WHERE ";
		/// <summary>
		/// Like the SELECT forms that end in WHERE, str_DELETE needs a condition appended after it;
		/// Delete and GetSQL_Delete add the parenthesised key test.
		/// </summary>
		public const string str_DELETE = "DELETE FROM " + TABLE_NAME + " WHERE ";
	}
}

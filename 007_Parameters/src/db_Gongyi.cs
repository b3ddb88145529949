/*
 * Builds SQL text for a process table and passes it to dbFunction: reads return the DataSet from
 * GetDataSet, and writes return the bool from ExecuteSQL. Inserts and updates go through
 * SqlBuilder, using T_Gongyi's column constants and the four value properties of o_Gongyi. Deletes
 * and ID lookups parse the ID as an int and concatenate it. The condition-based selects append the
 * caller's cond verbatim after the table name, with no separator, so cond must supply its own
 * leading space.
 */
using System;
using Frame;
using Frame.Database;
using System.Data;
using System.Web;

namespace Parameters
{
	/// <summary>
	/// 实现表工艺的数据访问类，由工艺生成器完成
	/// </summary>
	public partial class db_Gongyi : base_db
	{
		/// <summary>
		/// 查询[工艺]。辅助方法。
		/// </summary>
		/// <param name="cond">拼接好的这样的查询条件：and 工艺ID = -1 and 名称 like '%中国%'。若无条件可以设置为null</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataSet Select_工艺(string cond)
		{
			// Aliases each column to the Chinese name callers read back. A null cond concatenates
			// as an empty string, so the query returns every row.
			string sql = "select  ID as 工艺ID,NAME as 工艺名称,FENLEI as 分类,ISTINGYONG as 是否停用,BEIZHU as 备注 from T_gongyi_temp"
			+ cond;//查询语句内容自己编写，各单词之间至少有1空格.
			return dbFunction.GetDataSet(sql);
		}

		/// <summary>
		/// 查询[工艺_数量]。辅助方法。
		/// </summary>
		/// <param name="cond">拼接好的这样的查询条件：and 工艺ID = -1 and 名称 like '%中国%'。若无条件可以设置为null</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataSet Select_工艺_数量(string cond)
		{
			// count(*) always yields exactly one row with one column, 数量, even when no rows match.
			string sql = "select count(*) as 数量 from T_gongyi_temp" + cond;//查询语句内容自己编写，各单词之间至少有1空格.
			return dbFunction.GetDataSet(sql);
		}

		/// <summary>
		/// 根据条件，查询工艺
		/// </summary>
		/// <param name="str_ID">上月结数据ID</param>
		/// <param name="type">1==所有数据2==除一部分字段除外其余字段值都是0的数据3==除id之外其余字段值都是0的数据</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataSet SelectByCond_工艺(string str_ID, string type)
		{
			// Aliases the columns like Select_工艺, except the ID column keeps the name ID.
			string sql = "select ID,NAME as 工艺名称,FENLEI as 分类,ISTINGYONG as 是否停用,REMARK as 备注 from T_gongyi_temp ";
			sql = sql.Replace("@str_ID", str_ID);
			sql = sql.Replace("@type", type);
			return dbFunction.GetDataSet(sql);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public db_Gongyi() { OnCreated(); }
		partial void OnCreated();
		#region 表 工艺 的增删改查方法。由工艺生成器完成

		/// <summary>
		/// 向[工艺]插入一条新记录
		/// <param name="obj1">工艺对象</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Insert(o_Gongyi obj1)
		{
			// The ID column is not added, so only the name, category, disabled flag and remark are
			// written.
			SqlBuilder sql = null;
			if (true)
			{
				sql = new SqlBuilder();
				sql.SetTableName(T_Gongyi.Name);
				sql.AddField(T_Gongyi.JC_fenlei, obj1.分类);
				sql.AddField(T_Gongyi.JC_beizhu, obj1.备注);
				sql.AddField(T_Gongyi.JC_shifoutingyong, obj1.是否停用);
				sql.AddField(T_Gongyi.JC_mingcheng, obj1.工艺名称);

				string sqlStr = sql.GetSql_Insert();
				return dbFunction.ExecuteSQL(sqlStr);
			}
		}
		/// <summary>
		/// 向[工艺]插入一条新记录
		/// <param name="obj1">工艺对象</param>
		/// <param name="autoID">返回插入后的AutoID值</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Insert(o_Gongyi obj1, ref int autoID)
		{
			SqlBuilder sql = null;
			if (true)
			{
				sql = new SqlBuilder();
				sql.SetTableName(T_Gongyi.Name);
				sql.AddField(T_Gongyi.JC_fenlei, obj1.分类);
				sql.AddField(T_Gongyi.JC_beizhu, obj1.备注);
				sql.AddField(T_Gongyi.JC_shifoutingyong, obj1.是否停用);
				sql.AddField(T_Gongyi.JC_mingcheng, obj1.工艺名称);

				string sqlStr = sql.GetSql_Insert();
				// autoID is passed by reference to the ExecuteSQL overload, which is the only way
				// the new row's AutoID reaches the caller.
				return dbFunction.ExecuteSQL(sqlStr, ref autoID);
			}
		}

		/// <summary>
		/// 修改[工艺]中的一条记录
		/// <param name="obj1">工艺对象，根据其ID</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(o_Gongyi obj1)
		{
			SqlBuilder sql = null;
			if (true)
			{
				sql = new SqlBuilder();
				sql.SetTableName(T_Gongyi.Name);
				// The row is located by 工艺ID, which only goes into the WHERE clause and is never
				// one of the updated fields.
				sql.SetUpdateWhere(T_Gongyi.JC_gongyiid, obj1.工艺ID);
				sql.AddField(T_Gongyi.JC_fenlei, obj1.分类);
				sql.AddField(T_Gongyi.JC_beizhu, obj1.备注);
				sql.AddField(T_Gongyi.JC_shifoutingyong, obj1.是否停用);
				sql.AddField(T_Gongyi.JC_mingcheng, obj1.工艺名称);

				string sqlStr = sql.GetSql_Update();
				return dbFunction.ExecuteSQL(sqlStr);
			}
		}
		/// <summary>
		/// 修改[工艺]中的一条记录，用反射技术将对象中的属性转移到数据库的字段中时使用
		/// <param name="obj1">工艺对象</param>
		/// <param name="fieldList">数据库字段的列表</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Update(o_Gongyi obj1, string fieldList)
		{
			SqlBuilder sql = null;
			if (true)
			{
				sql = new SqlBuilder();
				sql.SetTableName(T_Gongyi.Name);
				sql.SetUpdateWhere(T_Gongyi.JC_gongyiid, obj1.工艺ID);
				// Each trimmed name serves as both the column name and the property name read from
				// obj1; "NAME, FENLEI" becomes "NAME" and "FENLEI".
				string[] sArray = fieldList.Split(',');
				for (int i = 0; i < sArray.Length; i++)
				{
					// The first field that AddField rejects returns false before any SQL runs, so
					// a partly valid list changes nothing.
					if (sql.AddField(sArray[i].Trim(), CommonX.ReturnPropertyResult(obj1, sArray[i].Trim())) == false)
						return false;
				}
				string sqlStr = sql.GetSql_Update();
				return dbFunction.ExecuteSQL(sqlStr);
			}
		}

		/// <summary>
		/// 根据ID删除[工艺]表中的一条记录
		/// <param name="str_工艺ID">[工艺]的ID</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Delete(string str_工艺ID)
		{
			int id;
			// A non-integer ID returns false without touching the database. Because only the
			// parsed int is put into the text, "12" produces "where <id column>=12".
			if (!int.TryParse(str_工艺ID, out id)) return false;
			string sql = "delete from " + T_Gongyi.Name;
			sql = sql + " where " + T_Gongyi.JC_gongyiid + "=" + id;
			return dbFunction.ExecuteSQL(sql);
		}

		/// <summary>
		/// 查询[工艺]中的全部记录
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataSet SelectAll()
		{
			// Columns come back in a fixed order: ID, name, category, disabled flag, remark.
			// SelectByID and SelectByCond use the same order.
			string sql = "select " + T_Gongyi.JC_gongyiid + "," + T_Gongyi.JC_mingcheng + "," + T_Gongyi.JC_fenlei + "," + T_Gongyi.JC_shifoutingyong + "," + T_Gongyi.JC_beizhu + " from " + T_Gongyi.Name;
			
			return dbFunction.GetDataSet(sql);
		}

		/// <summary>
		/// 查询[工艺]中ID为某值的那一条记录
		/// <param name="str_工艺ID">[工艺]的ID</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataSet SelectByID(string str_工艺ID)
		{
			int id;
			// Unlike Delete, a bad ID returns null rather than false, so callers must check for
			// null before reading tables.
			if (!int.TryParse(str_工艺ID, out id)) return null;
			string sql = "select " + T_Gongyi.JC_gongyiid + "," + T_Gongyi.JC_mingcheng + "," + T_Gongyi.JC_fenlei + "," + T_Gongyi.JC_shifoutingyong + "," + T_Gongyi.JC_beizhu + " from " + T_Gongyi.Name;
			sql = sql + " where " + T_Gongyi.JC_gongyiid + "=" + id;
			return dbFunction.GetDataSet(sql);
		}

		/// <summary>
		///  按条件拼接方式查询[工艺]表中的记录
		/// <param name="cond"> and 工艺ID = -1 and 名称 like '%中国%'</param></summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataSet SelectByCond(string cond)
		{
			// cond follows the table name directly. A null cond behaves like SelectAll, and a
			// non-empty one needs its own leading space.
			string sql = "select " + T_Gongyi.JC_gongyiid + "," + T_Gongyi.JC_mingcheng + "," + T_Gongyi.JC_fenlei + "," + T_Gongyi.JC_shifoutingyong + "," + T_Gongyi.JC_beizhu + " from " + T_Gongyi.Name + cond;//查询语句内容自己编写，各单词之间至少有1空格.
			return dbFunction.GetDataSet(sql);
		}
		#endregion
	}
}

/*
 * Gives static access to the UsedInfo table: each method builds a fresh db_UsedInfo, hands it the
 * caller's object, key pair or condition string, and returns its result. Query methods take the
 * DataSet it yields, let a new os_UsedInfo map it, and return null whenever Mapping reports false.
 * No state is kept between calls, so the methods can be called in any order.
 */
using System.Data;
using System.Data.SqlClient;
using Frame;

namespace Parameters
{
	public class biz_UsedInfo
	{
		/// <summary>
		/// 函数：添加表UsedInfo的一条记录
		/// 参数：o_UsedInfo型参数对象
		/// 返回：操作成功为true，不成功为false
		/// </summary>
		public static bool Add(o_UsedInfo obj1)
		{
			db_UsedInfo objdb = new db_UsedInfo();
			return objdb.Insert(obj1);
		}
		
		/// <summary>
		/// 函数：添加表UsedInfo的一条记录
		/// 参数：o_UsedInfo型参数对象
		/// autoID：作为外键相关的表中相应的键值
		/// 返回：操作成功为true，不成功为false
		/// </summary>
		public static bool Add(o_UsedInfo obj1,ref int autoID)
		{
			db_UsedInfo objdb = new db_UsedInfo();
			// Because autoID is passed by ref, Insert can write a value back into the caller's
			// variable.
			return objdb.Insert(obj1,ref autoID);
		}


		/// <summary>
		/// 函数：更新表UsedInfo的一条记录
		/// 参数：o_UsedInfo型参数对象
		/// 返回：操作成功为true，不成功为false
		/// </summary>
		public static bool Modify(o_UsedInfo obj1)
		{
			db_UsedInfo objdb = new db_UsedInfo();
			return objdb.Update(obj1);
		}
		
		/// <summary>
		/// 函数：更新表UsedInfo的记录
		/// 参数：obj1：更新的内容；fieldList：更新的范围，用逗号分隔，为null时更新全部字段
		/// 返回：操作成功为true，不成功为false
		/// </summary>
		public static bool Modify(o_UsedInfo obj1,string fieldList)
		{
			db_UsedInfo objdb = new db_UsedInfo();
			return objdb.Update(obj1,fieldList);
		}


		/// <summary>
		/// 函数：删除表UsedInfo的一条记录
		/// 参数：str_日期、str_模块名称：记录的键值
		/// 返回：操作成功为true，不成功为false
		/// </summary>
		public static bool Delete(string str_日期,string str_模块名称)
		{
			db_UsedInfo objdb = new db_UsedInfo();
			// str_日期 and str_模块名称 are passed in the same order that Query_oByID uses for its
			// lookup.
			return objdb.Delete(str_日期,str_模块名称);
		}


		/// <summary>
		/// 函数：获取表UsedInfo的所有记录
		/// 参数：无
		/// 返回：os_UsedInfo型对象引用（包括全部记录）
		/// </summary>
		public static os_UsedInfo QueryAll()
		{
			db_UsedInfo objdb = null;
			DataSet queryD;
			os_UsedInfo objs;

			objdb = new db_UsedInfo();
			queryD = objdb.SelectAll();
			objs = new os_UsedInfo();
			
			// A false Mapping result becomes null, so callers must check for null before using the
			// returned set.
			if(objs.Mapping(queryD))
				return objs;
			else
				return null;
		}


		/// <summary>
		/// 函数：查询表UsedInfo的特定一条记录
		/// 参数：str_日期、str_模块名称：记录的键值
		/// 返回：o_UsedInfo型对象的引用
		/// </summary>
		public static o_UsedInfo Query_oByID(string str_日期,string str_模块名称)
		{
			db_UsedInfo objdb = null;
			DataSet queryD;
			os_UsedInfo objs;

			objdb = new db_UsedInfo();
			queryD = (DataSet)objdb.SelectByID(str_日期,str_模块名称);
			objs = new os_UsedInfo();
			
			// Only objs.objs[0], the first mapped element, is returned, and any further rows in
			// the DataSet are ignored.
			if(objs.Mapping(queryD))
				return objs.objs[0];
			else
				return null;
		}
		
		/// <summary>
		/// 函数：特定条件查询表UsedInfo内的第一条记录
		/// 参数：string型查询条件
		/// 返回：o_UsedInfo型对象的引用
		/// </summary>
		public static o_UsedInfo Query_oByCond(string cond)
		{
			db_UsedInfo objdb = null;
			DataSet queryD;
			os_UsedInfo objs;

			objdb = new db_UsedInfo();
			queryD = (DataSet)objdb.SelectByCond(cond);
			objs = new os_UsedInfo();
			
			// Uses the same SelectByCond query as Query_osByCond but keeps only objs.objs[0], so
			// when several rows match, the DataSet's row order decides which one is returned.
			if(objs.Mapping(queryD))
				return objs.objs[0];
			else
				return null;
		}


		/// <summary>
		/// 函数：特定条件查询表UsedInfo内的所有记录
		/// 参数：string型查询条件
		/// 返回：os_UsedInfo型对象的引用
		/// </summary>
		public static os_UsedInfo Query_osByCond(string cond)
		{
			db_UsedInfo objdb = null;
			DataSet queryD;
			os_UsedInfo objs;

			objdb = new db_UsedInfo();
			queryD = (DataSet)objdb.SelectByCond(cond);
			objs = new os_UsedInfo();
			
			// Unlike Query_oByCond, this returns the whole mapped os_UsedInfo.
			if(objs.Mapping(queryD))
				return objs;
			else
				return null;
		}
	}
}

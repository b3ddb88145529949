/*
 * Validation and persistence for warehouse records built on db_Lib and os_Lib. 保存仓库 and is_删除仓库
 * run checks against this table, biz_NowLib and biz_Piao_To, and report results as strings. The
 * remaining static wrappers open a new db_Lib per call and share no state. Queries map the
 * returned DataSet through os_Lib.Mapping and return null when mapping reports false.
 */
using System;
namespace Parameters
{
	#region 仓库的业务逻辑类biz_Lib

	/// <summary>
	/// 仓库的业务逻辑类biz_Lib 的摘要说明.
	/// </summary>
	public class biz_Lib
	{	
		/// <summary>
		/// Returns "0" for an empty name, "-1" for a duplicate name, a message when disabling is
		/// refused, "-3" when Add or Modify fails, and "" on success.
		/// </summary>
		public static string 保存仓库(o_Lib lib)
		{
			string strInfo="";
			if (lib.仓库名称=="")
			{
				return "0";
			}
			// Doubling quotes keeps the name inside the SQL literal, e.g. O'Neil becomes
			// 'O''Neil'. Excluding the record's own ID lets it be re-saved unchanged.
			o_Lib myOFind=Query_oByCond("ltrim(rtrim(isNull(仓库名称,'')))='"+(lib.仓库名称??"").Replace("'","''")+"' and 仓库ID<>"+lib.仓库ID);
			if(myOFind!=null)
			{
				return "-1";
			}
			// Only existing records (ID not 0) being set to 已停用==1 are checked against biz_NowLib.
			if(lib.仓库ID!=0 && lib.已停用==1)
			{
				o_NowLib osNowLib =(o_NowLib)biz_NowLib.Query_oByCond("仓库ID="+lib.仓库ID);
				if(osNowLib!=null)
				{
					strInfo="当前仓库已启用,该仓库不能停用!";
					return strInfo;
				}
			}
			// ID 0 marks a new record, so it is inserted; any other ID is updated.
			if(lib.仓库ID==0)
			{
				//添加
				if (Add(lib))
				{
					return "";
				}
				else
				{
					return "-3";
				}
			}
			else
			{
				//修改
				if (Modify(lib))
				{
					return "";
				}
				else
				{
					return "-3";
				}
			}
		}
	
		/// <summary>
		/// Returns "" when deletion may proceed and a message otherwise; ID 0 throws instead.
		/// </summary>
		public static string is_删除仓库(int libID)
		{
			if(libID==0)
			{
				throw new System.Exception("0号仓库不能删除！");
			}
			o_Lib osLib=(o_Lib)Query_oByID(libID.ToString());
			if(osLib==null)
			{
				return "查询仓库失败，不能删除！";
			}
			os_NowLib osNowLib=(os_NowLib)biz_NowLib.Query_osByCond(" where "+"isnull(仓库ID,0)="+osLib.仓库ID.ToString());
			if(osNowLib!=null
				&& osNowLib.objs!=null
				&& osNowLib.objs.Length>0)
			{
				return "该仓库正在使用，不能删除！";
			}
			os_Lib myosFind=(os_Lib)Query_osByCond(""+"isnull(仓库ID,0)="+libID);
			if(myosFind==null)
			{
				return "该仓库已添加！";
			}
			// The warehouse counts as in use if it appears as either the 从仓库ID or the 到仓库ID.
			os_Piao_To os_Piao_To=(os_Piao_To)biz_Piao_To.Query_osByCond(" where isnull(从仓库ID,0)="+osLib.仓库ID+" or isnull(到仓库ID,0)="+osLib.仓库ID);
			if(os_Piao_To!=null
				&& os_Piao_To.objs.Length>0)
			{
				return "该仓库正在使用，不能删除！";
			}
			// Comparing the ToString forms of two ints matches numeric equality.
			int limitLibID=Frame.global_Set.LimitLibID;
			if(limitLibID.ToString()==libID.ToString())
			{
				return "该仓库是此路数出票仓库，不能删除！";
			}
			return "";
		}

		#region Constructor

		/// <summary>
		/// biz_Lib 的构造函数
		/// </summary>
		public biz_Lib()
		{
		}

		#endregion

		#region 增，删，改

		//增加一个新的对象
		public static bool Add(o_Lib obj1)
		{
			db_Lib mydb = new db_Lib();
			bool bFlag = mydb.Insert(obj1);
			return bFlag;
		}

		//增加一个新的对象 autoID为返回的新的id
		public static bool Add(o_Lib obj1, ref int autoID)
		{
			db_Lib mydb = new db_Lib();
			// autoID is filled by db_Lib.Insert through the ref parameter.
			bool bFlag = mydb.Insert(obj1, ref autoID);
			return bFlag;
		}

		//修改一个已经存在的对象
		public static bool Modify(o_Lib obj1)
		{
			db_Lib mydb = new db_Lib();
			bool bFlag = mydb.Update(obj1);
			return bFlag;
		}

		//修改一个已经存在的对象 向面指出了需要更新的字段名称列表
		public static bool Modify(o_Lib obj1, string fieldList)
		{
			db_Lib mydb = new db_Lib();
			// fieldList is passed unchanged to db_Lib.Update.
			bool bFlag = mydb.Update(obj1, fieldList);
			return bFlag;
		}

		//删除一个对象
		public static bool Delete(string str_仓库ID)
		{
			db_Lib mydb = new db_Lib();
			bool bFlag = mydb.Delete(str_仓库ID);
			return bFlag;
		}

		#endregion

		#region 查询

		//查询所有的对象,如果没有返回null
		public static os_Lib QueryAll()
		{
			db_Lib mydb = new db_Lib();
			System.Data.DataSet ds = mydb.SelectAll();

			os_Lib os1 = new os_Lib();
			bool bFlag = os1.Mapping(ds);
			if (bFlag == false)
				return null;
			else
				return os1;
		}
		//按ID查询对象 一个 
		public static o_Lib Query_oByID(string str_仓库ID)
		{
			db_Lib mydb = new db_Lib();
			System.Data.DataSet ds = mydb.SelectByID(str_仓库ID);

			os_Lib os1 = new os_Lib();
			bool bFlag = os1.Mapping(ds);
			// Only the first mapped object is returned, even if the ID matched several rows.
			if (bFlag == false)
				return null;
			else
				return os1.objs[0];
		}

		//按条件查询 返回一个对象 
		public static o_Lib Query_oByCond(string cond)
		{
			db_Lib mydb = new db_Lib();
			System.Data.DataSet ds = mydb.SelectByCond(cond);
			os_Lib os1 = new os_Lib();
			bool bFlag = os1.Mapping(ds);
			if (bFlag == false)
				return null;
			else
				return os1.objs[0];
		}

		//按条件查询 返回一组对象 
		public static os_Lib Query_osByCond(string cond)
		{
			db_Lib mydb = new db_Lib();
			System.Data.DataSet ds = mydb.SelectByCond(cond);
			os_Lib os1 = new os_Lib();
			bool bFlag = os1.Mapping(ds);
			if (bFlag == false)
				return null;
			else
				return os1;
		}
		#endregion
	}
	#endregion
}

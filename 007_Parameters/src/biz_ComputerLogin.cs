/*
 * Records a machine's login and logout in a login table keyed by serial number (机器编号). The row is
 * created on first sight, and after that its online flag and timestamps are changed. ComputerLogin
 * finds the row through Query_oByCond, inserts or updates it, and on success writes the row's 本机号
 * into Frame.global_Set.ComputerNum, which Check_非本机的登录 later reads back. Every data method builds
 * its own db_ComputerLogin, and the query methods return null when the result set cannot be
 * mapped.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Frame;

namespace Parameters
{
	public class biz_ComputerLogin
	{
		//业务逻辑：本机登录，成功时返回空字符串，并把本机号回写到 Frame.global_Set.ComputerNum
		public static string ComputerLogin(string str_本机序列号)
		{
			//查询条件："机器编号='{str_本机序列号}'"
			o_ComputerLogin o = Query_oByCond("机器编号='" + (str_本机序列号 ?? "").Replace("'", "''") + "'");

			//如果不存在同序列号的计算机
			if (o==null)
			{
				//新增
				o = new o_ComputerLogin();

				//该条记录的登录时间
				o.登录时间 = System.DateTime.Now;

				//是否上线，1-上线，0-下线
				o.是否上线 = 1;

				//退出时间
				o.退出时间 = DateTime.MinValue;

				o.机器编号 = str_本机序列号;

				//增加记录：在数据库中插入一条新记录
				if (!biz_ComputerLogin.Add(o))
				{
					return "-1";
				}

				//重新读取，取得自动生成的本机号
				o = Query_oByCond("机器编号='" + (str_本机序列号 ?? "").Replace("'", "''") + "'");
				if (o == null)
				{
					return "-1";
				}

				//回写到静态区
				Frame.global_Set.ComputerNum = o.本机号;
				return "";
			}

			//已处于上线状态时检查软件进程
			if (o.是否上线 == 1)
			{
				// When Is_软件进程已启动 reports another running copy, the existing online row is left
				// untouched, "" is returned and ComputerNum is not written.
				string str_进程 = Is_软件进程已启动();
				if (str_进程 == "")
				{
					return str_进程;
				}
			}

			// Outside app mode, a row whose 本机号 is 213 or more is refused before any update: 212
			// passes, while 213 returns the range message.
			if (!Frame.global_Set.isApp && o.本机号 >= 213)
			{
				return "本机号" + o.本机号.ToString() + "超出允许范围";
			}

			//对原记录作修改
			//是否上线，1-上线，0-下线
			o.是否上线 = 1;

			//该条记录的登录时间
			o.登录时间 = System.DateTime.Now;

			//退出时间
			o.退出时间 = DateTime.MinValue;

			o.机器编号 = str_本机序列号;

			// This updates the whole row, unlike logout, which limits the update to 是否上线 and 退出时间.
			if (Modify(o))
			{
				//回写到静态区
				Frame.global_Set.ComputerNum = o.本机号;
				return "";
			}
			else
			{
				return "-1";
			}
		}//******************************************************************************

        /// <summary>
        /// 本机退出登录，标记为下线
        /// </summary>
		public static bool ComputerLogout(string str_本机序列号)
		{
			//查询条件："机器编号='{str_本机序列号}'"
			o_ComputerLogin o = Query_oByCond("机器编号='" + (str_本机序列号 ?? "").Replace("'", "''") + "'");
			if (o!=null)
			{
				//是否上线，1-上线，0-下线
				o.是否上线 = 0;
				//退出时间
				o.退出时间 = System.DateTime.Now;
				//更新记录：只更改上线状态和退出时间
				return biz_ComputerLogin.Modify(o, "是否上线,退出时间");
			}
			else
			{
				// Logging out an unknown serial still inserts a row, marked offline, with 登录时间
				// left at DateTime.MinValue.
				o = new o_ComputerLogin();
				o.登录时间 = DateTime.MinValue;
				//是否上线，1-上线，0-下线
				o.是否上线 = 0;
				//退出时间
				o.退出时间 = System.DateTime.Now;
				o.机器编号 = str_本机序列号;
				return biz_ComputerLogin.Add(o);
			}
		}//******************************************************************************

		/// <summary>
		/// 这是处理机房里非本机的用户登录
		/// </summary>
		/// <returns></returns>
		/// <summary>
		/// "" when another copy of this program is running on this machine (its login stands), else why not.
		/// </summary>
		private static string Is_软件进程已启动()
		{
			// Processes are matched by the current process name, and the current one is skipped by
			// Id, so only another instance counts.
			System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
			foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName(current.ProcessName))
			{
				if (p.Id != current.Id)
					return "";
			}
			return "软件进程未启动";
		}

		public static bool Check_非本机的登录()
		{
			// Returns false when any row's 机器编号 equals the current ComputerNum as text, and true
			// when none match or the result cannot be mapped.
			os_ComputerLogin o = biz_ComputerLogin.Query_osByCond("机器编号='" + Frame.global_Set.ComputerNum.ToString() + "'");
			if (o!=null)
			{
				if(o.objs.Length > 0)
				{
					return false;
				}
			}
			
			return true;
		}

		#region 仅有业务代码生成器支持的自定义方法(标准自定义方法)
		public static bool Add(o_ComputerLogin obj1)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			return db.Insert(obj1);
		}
		public static bool Modify(o_ComputerLogin obj1)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			return db.Update(obj1);
		}
		public static bool Modify(o_ComputerLogin obj1, string fieldList)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			return db.Update(obj1, fieldList);
		}
		public static bool Delete(string str_本机号)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			return db.Delete(str_本机号);
		}
		public static os_ComputerLogin QueryAll()
		{
			db_ComputerLogin db = new db_ComputerLogin();
			DataSet ds = db.SelectAll();
			os_ComputerLogin os = new os_ComputerLogin();
			if (os.Mapping(ds))
			{
				return os;
			}
			else
			{
				return null;
			}
			 
		}

		/// <summary>
		/// 不判断记录是否存在，注意不存在返回null
		/// </summary>
		/// <param name="str_本机号">本机号</param>
		/// <returns></returns>
		public static o_ComputerLogin Query_oByID(string str_本机号)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			DataSet ds = db.SelectByID(str_本机号);
			os_ComputerLogin os = new os_ComputerLogin();
			if (os.Mapping(ds))
			{
				return os.objs[0];
			}
			else
			{
				return null;
			}			
		}

		/// <summary>
		/// 按属性条件查询1个实体(未检查传入值 cond)
		/// </summary>
		public static o_ComputerLogin Query_oByCond(string cond)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			DataSet ds = db.SelectByCond(cond);
			os_ComputerLogin os = new os_ComputerLogin();
			if (os.Mapping(ds))
			{
				// Only the first mapped row is returned, and further matches are ignored.
				return os.objs[0];
			}
			else
			{
				return null;
			}	
		}

		/// <summary>
		/// 按属性检索，实体集
		/// </summary>
		public static os_ComputerLogin Query_osByCond(string cond)
		{
			db_ComputerLogin db = new db_ComputerLogin();
			DataSet ds = db.SelectByCond(cond);
			os_ComputerLogin os = new os_ComputerLogin();
			if (os.Mapping(ds))
			{
				return os;
			}
			else
			{
				return null;
			}	 
		}
		#endregion
	}	
}

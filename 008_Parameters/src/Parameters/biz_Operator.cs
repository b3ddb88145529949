/*
 * Every method here is a static pass-through to a fresh db_Operator, so no state is shared between
 * calls and they can run in any order. Query methods take the DataSet from the data layer, load it
 * into an os_Operator through Mapping, and return that collection or its first o_Operator. When
 * Mapping reports failure they return null. Add, Modify, Delete, password change, server time and
 * the discount limit return the data layer's result directly, after one transformation only in
 * ChangePassword.
 */
namespace Parameters
{
	using System;
	using System.Data;
	using Frame;
	
	//========================================================================
	// OA_操作员（operator）业务逻辑类
	//========================================================================
    public class biz_Operator
    {

        #region	按角色ID，查询操作员全部信息
        //------------------------------------------------------------
        // 取所有满足指定条件的记录集
        /// <summary> 按角色ID查询
        /// </summary>
        /// <param name="strRoleID">角色ID</param>
        /// <param name="strYesNo">附加的查询标志</param>
        /// <returns>结果存储在os_Operator对象中的操作员对象数组</returns>
        public static os_Operator QueryByRoleID(string strRoleID,string strYesNo)
        {
            db_Operator objdb = new db_Operator();
            DataSet ds = objdb.SelectByRoleID(strRoleID,strYesNo);

            os_Operator objs = new os_Operator();
            // When Mapping fails the method returns null rather than an empty os_Operator, so
            // callers must check for null before reading objs. Every collection query below
            // follows this same pattern.
            if (!objs.Mapping(ds))
            {
                return null;
            }
            return objs;

        }
        #endregion


		
		#region 按指定的条件取记录array
		//------------------------------------------------------------
		// 取所有满足指定条件的记录集
		/// <summary> 查询所有记录
		/// </summary>
		/// <param name="cond">查询条件</param>
		/// <returns>结果存储在os_Operator对象中的操作员对象数组</returns>
		public static os_Operator QueryAllByCond(string cond)
		{
            db_Operator objdb = new db_Operator();
			// The cond string goes to SelectAllByCond unchanged, so its format and any checking of
			// it are left to db_Operator.
			DataSet ds = objdb.SelectAllByCond(cond);
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			return objs;
		}
		#endregion

		#region 修改密码
		//------------------------------------------------------------ 
		// 修改帐号密码方法
		public static bool ChangePassword(String str_id , String NewPassword)
		{
            db_Operator objdb = new db_Operator();
			// db_Operator.ChangePassword receives the string returned by
			// Frame.SymmetryCrypt.MD5_Encrypt, never NewPassword itself. Any code that later
			// compares a password against this value must apply the same MD5_Encrypt call first.
			String TempPassword = Frame.SymmetryCrypt.MD5_Encrypt(NewPassword);
			return objdb.ChangePassword(str_id, TempPassword);
		
		}

		#endregion

		
		
		#region 操作员相关方法
		public static DateTime GetServerDateTime()
		{
            
			#region   函数级防头部注释
			/*	【公共方法】
				【函数名称】 biz_Operator.GetServerDateTime
				【函数功能】  取得服务器时间
				【参数说明】 无
					
				【返 回 值】 DateTime
				【功能描述】服务器时间
				【示例】  DateTime objTime =  GetServerDateTime();*/
			#endregion
			
			db_Operator od = new db_Operator();
			// The DateTime from getServerDateTime is returned as is, with no time-zone or format
			// conversion in this layer.
			return od.getServerDateTime();			
		}
        //------------------------------------------------------------ 
		/// <summary>
		/// 查找某个部门下所有的操作员
        /// 【业务逻辑层】BO_BizOperator.QueryAllByOfficeID
		/// </summary>
		/// <param name="sOfficeID">部门ID</param>
		/// <returns>操作员对象集合</returns>
		public static os_Operator QueryAllByOfficeID(string sOfficeID)
		{

		    db_Operator objdb = new db_Operator();
			// The office ID is passed through unchanged. The rows returned, and therefore what
			// Mapping receives, are decided entirely by SelectByOffice.
			DataSet ds = objdb.SelectByOffice(sOfficeID);
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			
			return objs;
		}

		/// <summary>
		/// 根据 职务 和 部门 查找
        /// 【业务逻辑层】BO_BizOperator.Query_Job_OfficeID
		/// </summary>
		/// <param name="sJob">职务</param>
        /// <param name="sOfficeID">部门ID</param>
		/// <returns>操作员对象集合</returns>
		public static os_Operator Query_Job_OfficeID(string sJob, string sOfficeID)
		{
            db_Operator objdb = new db_Operator();
			// Both arguments go to SelectByJobOffice in the order job, then office, so swapping
			// them at the call site queries the wrong columns.
			DataSet ds = objdb.SelectByJobOffice(sJob, sOfficeID);
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			
			return objs;
		}
		#endregion

		#region 营销相关查询操作
		//------------------------------------------------------------ 
		/*
		【公共方法】
		【函数名称】 GetMaxYouHuiJinE
		【函数功能】   	   取得会员优惠金额限额
		【参数说明】	OperatorID：帐号oper_id
		【返 回 值】 	优惠金额限额
		【功能描述】
		*/ 

		//取得会员优惠金额限额
		public static decimal GetMaxYouHuiJinE(string OperatorID)
		{
			db_Operator od = new db_Operator();
			// The decimal limit comes straight from the data layer, with no rounding or default
			// value applied here.
			return od.GetMaxYouHuiJinE(OperatorID);
		}
		#endregion


		#region 构造函数
		//--------------------------------



		// 构造函数
		/// <summary> 操作员类实例
		/// </summary>
		public biz_Operator()
		{
		}

		#endregion

		#region 增加、修改、删除操作
		//------------------------------------------------------------ 
		// 增加操作员
		public static bool Add(o_Operator obj1)
		{
			db_Operator objdb = new db_Operator();
			// No checks on obj1 happen in this layer. Whether it succeeds, and how a null object
			// is handled, is up to db_Operator.Insert.
			bool result = objdb.Insert(obj1);
			return result;
		}

		// 修改操作员
		public static bool Modify(o_Operator obj1)
		{
			db_Operator objdb = new db_Operator();
			bool result = objdb.Update(obj1);
			return result;
		}

		// 按指定字段列表修改操作员
		public static bool Modify(o_Operator obj1, string fieldList)
		{
			db_Operator objdb = new db_Operator();
			// This overload forwards fieldList untouched to db_Operator.Update. How that list
			// limits which fields are written is decided there.
			bool result = objdb.Update(obj1, fieldList);
			return result;
		}

		// 删除操作员
		public static bool Delete(string str_操作员ID)
		{
			db_Operator objdb = new db_Operator();
			bool result = objdb.Delete(str_操作员ID);
			return result;
		}
		#endregion

		#region 查询操作
		//------------------------------------------------------------ 
		/// <summary> 查询全部操作员
		/// </summary>
		/// <returns>结果存储在os_Operator对象中的操作员对象数组</returns>
		public static os_Operator QueryAll()
		{
			db_Operator objdb = new db_Operator();
			DataSet ds = objdb.SelectAll();
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			return objs;
		}

		/// <summary> 按操作员ID查询
		/// </summary>
		/// <param name="str_操作员ID">操作员ID</param>
		/// <returns>操作员对象</returns>
		public static o_Operator Query_oByID(string str_操作员ID)
		{
			db_Operator objdb = new db_Operator();
			DataSet ds = objdb.SelectByID(str_操作员ID);
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			// Only the first mapped operator is returned, and any further rows are dropped. If
			// Mapping succeeds but objs holds no elements, indexing [0] throws instead of
			// returning null.
			return objs.objs[0];
		}

		/// <summary> 按指定条件查询单个操作员
		/// </summary>
		/// <param name="cond">查询条件</param>
		/// <returns>操作员对象</returns>
		public static o_Operator Query_oByCond(string cond)
		{
			db_Operator objdb = new db_Operator();
			DataSet ds = objdb.SelectByCond(cond);
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			// This uses the same SelectByCond query as Query_osByCond but keeps only the first
			// element. The same behaviour applies when several rows match or when the collection
			// is empty.
			return objs.objs[0];
		}

		/// <summary> 按指定条件查询操作员
		/// </summary>
		/// <param name="cond">查询条件</param>
		/// <returns>结果存储在os_Operator对象中的操作员对象数组</returns>
		public static os_Operator Query_osByCond(string cond)
		{
			db_Operator objdb = new db_Operator();
			// It shares SelectByCond with Query_oByCond. Use this method when more than one
			// operator can match cond and all of them are needed.
			DataSet ds = objdb.SelectByCond(cond);
			
			os_Operator objs = new os_Operator();
			if( !objs.Mapping(ds) )
			{
				return null;
			}
			return objs;
		}
		#endregion

	}
}    

/*
 * Static business-layer facade for customer records. Each method builds a new db_Customer and
 * delegates the database work to it, and the query methods map the returned DataSet into an
 * os_Customer collection, giving null when mapping fails. Beyond plain CRUD, it looks up the
 * default customer by its flag, decides whether a customer may be deleted through a fixed chain of
 * checks, and recomputes cumulative spend and points from existing sales rows. UpdateDataTo26
 * relies on this class's own Query_osByCond and field-limited Modify.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
	#region 业务对象层：biz_Customer
	public class biz_Customer
	{
        #region 顾客  额外业务

        /// <summary>
        /// 获得默认顾客(散客)对象, 没有则返回null
        /// </summary>
        /// <returns></returns>
        public static o_Customer GetDefaultCustomer()
        {
            db_Customer db = new db_Customer();
            // Looks up by the default-customer flag; if several rows carry the flag, only the
            // first mapped one is returned.
            o_Customer oc = biz_Customer.Query_oByCond("是否默认顾客=1");
            return oc;
        }

        /// <summary>
        /// 查询指定的顾客是否在其他地方被用到
        /// </summary>
        /// <param name="sCustomerID">字符型</param>
        /// <returns></returns>
        public static bool QueryCustomer_Used(string sCustomerID)
        {
            db_Customer db = new db_Customer();
            return db.QueryCustomer_Used(sCustomerID);
        }

        /// <summary>
        /// 更新指定顾客的默认顾客标志
        /// </summary>
        /// <param name="oc"></param>
        /// <returns></returns>
        public static bool update默认顾客ByID(o_Customer oc)
        {
            db_Customer db = new db_Customer();

            return db.update默认顾客ByID(oc);

        }

        /// <summary>
        /// 批量修改指定的顾客, 
        /// </summary>
        /// <param name="Cond_修改值"></param>
        /// <param name="str_顾客ID"></param>
        /// <returns></returns>
        public static bool Update_顾客(string Cond_修改值, string str_顾客ID)
        {
            db_Customer db = new db_Customer();

            return db.Update_顾客(Cond_修改值, str_顾客ID);

        }

        /// <summary>
        /// 获得是否允许删除顾客
        /// </summary>
        /// <param name="oCustomer"></param>
        /// <returns>允许删除时返回空串, 否则返回不允许删除的原因</returns>
        public static string is允许删除顾客(o_Customer oCustomer)
        {

            //散客不能删除                 
            if (1 == oCustomer.是否默认顾客)
                return "散客不能删除.";

            //是否有预收款
            if (oCustomer.预收款 > 0)
                return "当前顾客有预收款,不能删除!";


            os_Piao_Out o_订货出库s;

            //订货出库
            o_订货出库s = biz_Piao_Out.Query_osByCond("顾客ID=" + oCustomer.顾客ID.ToString());
            // All three tests are needed: a null collection, a null array or an empty array each
            // count as "not referenced".
            if ((o_订货出库s != null) && (o_订货出库s.objs != null) && (o_订货出库s.objs.Length > 0))
            {
                return "订货出库已经引用该顾客.\n";
            }

            //是否有应收款
            os_YingSF_rec os_y = biz_YingSF_rec.Query_osByCond(" where 收款或付款 = '收款' and 单位ID=" + oCustomer.顾客ID);
            // Here any non-null mapped result blocks deletion, with no count check as in the
            // outbound-order test above.
            if (os_y != null)
            {
                return "该顾客有应收款记录不能删除!";
            }

            // An empty string means deletion is allowed; the checks run in order and only the
            // first failing reason is reported.
            return "";
        }

        /// <summary>
        /// 初始化的时候调用, 根据以前的销售数据更新顾客的累计消费金额和累计积分
        /// </summary>
        /// <returns></returns>
        public static string UpdateDataTo26()
        {
            // Excludes the walk-in customer by its name rather than by the default flag; no
            // matching rows returns "" just like success.
            os_Customer os = biz_Customer.Query_osByCond("顾客名称<>'散客'");
            if (os == null)
            { return ""; }
            // The divisor that turns spend into points comes from global settings, 10 when unset.
            int ncanbljd = (int)IniSetting.LoadGlobalSet("运行环境设置", "顾客累计积分", 10M);
            // Zero or a negative divisor would break the division below, so the update is skipped
            // with a message instead.
            if (ncanbljd <= 0)
            {
                return "不需要计数";
            }
            try
            {
                o_Customer oc;
                decimal d累计;
                string sSQL;

                for (int i = 0; i < os.objs.Length; i++)
                {
                    oc = os.objs[i];
                    //销售出库主表中原有数据的总和
                    sSQL = "select sum(ifnull(ny粗金额,0)) from sc_Piao_Out a where ns分公司ID>0 and a.st客户ID=" + oc.顾客ID.ToString();
                    d累计 = base_db.dbFunction.GetDecimalValue(sSQL);

                    oc.累计消费金额 = d累计;
                    // For example, a total of 1250 with a divisor of 10 gives 125 points; decimal
                    // division keeps fractions.
                    oc.累计积分 = d累计 / ((decimal)ncanbljd);
                    // Only the two listed columns are written, so the customer's other fields in
                    // the database are left untouched.
                    if (!biz_Customer.Modify(oc, "累计消费金额,累计积分"))
                    {
                        // Throwing stops the loop, so customers already processed keep their new
                        // values while later ones are not updated.
                        throw new System.Exception("biz_Customer::UpdateDataTo23()::修改累计消费失败!\n" + oc.顾客名称 + " 顾客ID=" + oc.顾客ID.ToString());
                    }
                }
                return "";
            }
            catch (System.Exception exx)
            {
                // Failures come back as the message text instead of an exception; callers treat ""
                // as success.
                return exx.Message;
            }
        }
        #endregion


		#region Insert方法
        /// <summary>
        /// 插入Customer数据对象<br>
        /// 用法：Parameters.biz_Customer.Add(obj1)
        /// </summary>
        public static bool Add(o_Customer obj1)
		{
			//业务对象层的CRUD函数 是依附于 数据对象层的 CRUD函数做最后的数据库交互
			db_Customer db = new db_Customer();  
			return db.Insert( obj1 );
		}

		/// <summary>
        /// 插入Customer数据对象并获得最新ID<br>
        /// 用法：Parameters.biz_Customer.Add(obj1, ref id1)
		/// </summary>
        public static bool Add(o_Customer obj1, ref int autoID)
		{
			db_Customer db = new db_Customer();  
			// On success autoID receives the ID of the newly inserted row.
			return db.Insert( obj1, ref autoID );
		}
		#endregion
		
        #region Update方法
        /// <summary>
        /// 修改Customer数据对象<br>
        /// 用法：Parameters.biz_Customer.Modify(obj1)
        /// </summary>
        public static bool Modify(o_Customer obj1)
		{
			db_Customer db = new db_Customer();  
			return db.Update( obj1 );
		}

        /// <summary>
        /// 修改Customer数据对象<br>
        /// 用法：Parameters.biz_Customer.Modify(obj1, fieldList)
        /// </summary>
        public static bool Modify(o_Customer obj1, string fieldList)
		{
			db_Customer db = new db_Customer();  
			// fieldList is a comma-separated list of column names, as used by UpdateDataTo26.
			return db.Update( obj1, fieldList );
		}
		#endregion
		
        #region Delete方法
        /// <summary>
        /// 删除指定条件的Customer数据对象<br>
        /// 用法：Parameters.biz_Customer.Delete(str_顾客ID)
        /// </summary>
        public static bool Delete(string str_顾客ID)
		{
			db_Customer db = new db_Customer();  
			return db.Delete( str_顾客ID );
		}
		#endregion

		#region Query方法
		public static os_Customer QueryAll()
		{
			db_Customer db = new db_Customer();
			DataSet ds = db.SelectAll();

			os_Customer os = new os_Customer();
			// A failed mapping yields null, so callers must null-check before reading objs.
			if(!os.Mapping(ds))
				return null;
			else
                return os;
		}

        /// <summary>
        /// 通过一个指定的ID，查询一个顾客对象<br>
        /// 用法：o_Customer obj1 = Parameters.biz_Customer.Query_oByID(str_顾客ID)
        /// </summary>
        public static o_Customer Query_oByID(string str_顾客ID)
        {
            db_Customer db = new db_Customer();
            DataSet ds = db.SelectByID( str_顾客ID );

            os_Customer os = new os_Customer();
            if (!os.Mapping(ds))
                return null;
            else
                return os.objs[0];
        }

        /// <summary>
        /// 通过一个条件，查询一个顾客对象<br>
        /// 用法：o_Customer obj1 = Parameters.biz_Customer.Query_oByCond(cond)
        /// </summary>
        public static o_Customer Query_oByCond(string cond)
		{
			db_Customer db = new db_Customer();
            DataSet ds = db.SelectByCond(cond);

            os_Customer os = new os_Customer();
            if (!os.Mapping(ds))
                return null;
            else
                return os.objs[0];
		}

        /// <summary>
        /// 通过一个指定的条件，查询顾客对象集<br>
        /// 用法：Parameters.biz_Customer.Query_osByCond(cond)
        /// </summary>
        public static os_Customer Query_osByCond(string cond)
		{
			db_Customer db = new db_Customer();
			DataSet ds = db.SelectByCond( cond );

			os_Customer os = new os_Customer();
			// Returns the whole mapped collection, or null when mapping fails.
			if(!os.Mapping(ds))
				return null;
			else
				return os;
		}
		#endregion
    }
	#endregion
}

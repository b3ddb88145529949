/*
 * Reads and writes rows of the Piao_In_Order table through the inherited dbFunction, building SQL
 * either by string concatenation or with SqlBuilder. save inserts one order header with the
 * ID-returning Insert overload, writes that ID into each detail item's 订单票ID and inserts the items
 * through db_Zhang_In_Order, all after one BeginTransaction on dbFunction. It commits only when
 * every insert succeeds and rolls back on the first failure. Methods taking cond append it
 * verbatim after "where 1=1", so a condition must begin with "and". Updates and deletes locate the
 * row by 订单票ID.
 */
using System;
using System.Data;

using Frame;
using Frame.Database;
using System.Collections.Generic;

namespace Parameters
{
	public class db_Piao_In_Order : base_db
	{
		/// <summary>读取订单票时的列表</summary>
		private readonly string Field_Piao_In_Order_SelectAll = "订单票ID,票号,供应商ID,交货日期,录入日期,经办人,品种数,订单金额,仓库ID,操作员,备注,状态,单据号";

        #region Select 
        /// <summary>
        /// 到期订单
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_到期订单(string cond)
        {
            // For example, cond " and 状态=1" yields "select * from v_Piao_ZhenBan where 1=1  and
            // 状态=1", and an empty cond returns every row of the view.
            string sql = "select * from v_Piao_ZhenBan where 1=1 " + cond;
            return dbFunction.GetDataSet(sql);
        }
        public DataSet SelectPiaoInfoByCond(string cond)
        {
            string sql = @"exec p_GetPiaoInfo";
            sql = sql.Replace("#cond#", cond);
            return dbFunction.GetDataSet(sql);
        }
        public DataSet selectPiaoZhangByCond(string cond)
        {
            string sql = @"exec p_Select_订单票帐";
            sql = sql.Replace("#cond#", cond);
            return dbFunction.GetDataSet(sql);
        }
        
        public int Select_空票()
        {
            string sql = "select top 1 * from Piao_In_Order where isnull(订单金额,0.0) =0";
            return dbFunction.GetIntValue(sql);
        }
        #endregion Select
        
        public bool save(o_Piao_In_Order piao, List<o_Zhang_In_Order> list)
        {
            db_Zhang_In_Order zhangDB = new db_Zhang_In_Order();
            dbFunction.BeginTransaction();
            try
            {
                //insert piao
                int maxid = 0;
                // maxid is passed by ref to the ID-returning overload, and its value after the
                // call becomes the link written into every detail row below.
                if (!this.Insert(piao, ref maxid)) throw new Exception("票保存失败");
                //更新帐
                foreach (var zhang in list)
                {
                    zhang.订单票ID = maxid;
                    // The first failed detail insert throws, so later items are not attempted; an
                    // empty list commits the header alone.
                    if (!zhangDB.Insert(zhang)) throw new Exception("帐保存失败");
                }

                dbFunction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is handed to RollBack and not rethrown, so the caller learns of
                // the failure only through the false result.
                dbFunction.RollBack(ex);
                return false;
            }
        }

        #region Insert

        public db_Piao_In_Order()
        {
        }
 
        /// <summary>
        /// 订单票ID is not among the inserted fields, so the key comes from the database; use the ref
        /// overload when the new ID is needed.
        /// </summary>
        public bool Insert(o_Piao_In_Order obj1)
        {
			SqlBuilder sqlB = new SqlBuilder();
			
			sqlB.AddField( "品种数" , obj1.品种数 );

			sqlB.AddField( "仓库ID" , obj1.仓库ID );

			sqlB.AddField( "交货日期" , obj1.交货日期 );

			sqlB.AddField( "单据号" , obj1.单据号 );

			sqlB.AddField( "供应商ID" , obj1.供应商ID );

			sqlB.AddField( "票号" , obj1.票号 );

			sqlB.AddField( "订单金额" , obj1.订单金额 );

			sqlB.AddField( "录入日期" , obj1.录入日期 );

			sqlB.AddField( "操作员" , obj1.操作员 );

			sqlB.AddField( "经办人" , obj1.经办人 );

			sqlB.AddField( "备注" , obj1.备注 );

			sqlB.AddField( "状态" , obj1.状态 );


			sqlB.SetTableName( "Piao_In_Order" );

			string sql = sqlB.GetSql_Insert();
			
			return dbFunction.ExecuteSQL(sql);

        }

        public bool Insert(o_Piao_In_Order obj1, ref int autoID)
        {
			SqlBuilder sqlB = new SqlBuilder();
			
                sqlB.AddField( "品种数" , obj1.品种数 );

                sqlB.AddField( "仓库ID" , obj1.仓库ID );

                sqlB.AddField( "交货日期" , obj1.交货日期 );

                sqlB.AddField( "单据号" , obj1.单据号 );

                sqlB.AddField( "供应商ID" , obj1.供应商ID );

                sqlB.AddField( "票号" , obj1.票号 );

                sqlB.AddField( "订单金额" , obj1.订单金额 );

                sqlB.AddField( "录入日期" , obj1.录入日期 );

                sqlB.AddField( "操作员" , obj1.操作员 );

                sqlB.AddField( "经办人" , obj1.经办人 );

                sqlB.AddField( "备注" , obj1.备注 );

                sqlB.AddField( "状态" , obj1.状态 );


			sqlB.SetTableName( "Piao_In_Order" );

			string sql = sqlB.GetSql_Insert();
			
			// The cast is required because this ExecuteSQL overload with a ref ID is called on
			// DBConnect; it throws InvalidCastException if dbFunction is of another type.
			return ((DBConnect)dbFunction).ExecuteSQL(sql, ref autoID);

        }
        #endregion Insert

        #region Update 

        public bool Update(o_Piao_In_Order obj1)
        {
			SqlBuilder sqlB = new SqlBuilder();

			sqlB.SetTableName( "Piao_In_Order" );
			
                sqlB.AddField( "品种数" , obj1.品种数 );

            sqlB.AddField("仓库ID", obj1.仓库ID);
            sqlB.AddField("交货日期", obj1.交货日期);
            sqlB.AddField("单据号", obj1.单据号);
            sqlB.AddField("供应商ID", obj1.供应商ID);
            sqlB.AddField("票号", obj1.票号);
            sqlB.AddField("订单金额", obj1.订单金额);
            sqlB.AddField("录入日期", obj1.录入日期);
            sqlB.AddField("操作员", obj1.操作员);
            sqlB.AddField("经办人", obj1.经办人);
            sqlB.AddField("备注", obj1.备注);
            sqlB.AddField("状态", obj1.状态);


			// All twelve data columns are overwritten, so obj1 must carry every current value, not
			// just the changed ones.
			sqlB.SetUpdateWhere( "订单票ID" , obj1.订单票ID );

			string sql = sqlB.GetSql_Update();
			
			return dbFunction.ExecuteSQL(sql);

        }

        public bool Update(o_Piao_In_Order obj1, string fieldList)
        {
			SqlBuilder sqlB = new SqlBuilder();

			sqlB.SetTableName( "Piao_In_Order" );
			
			// fieldList holds comma-separated property names, e.g. "备注, 状态" splits into "备注" and "
			// 状态", which are trimmed below.
			string[] arr =  fieldList.Split(',');


			for( int i = 0 ; i < arr.Length ; i++ )
			{
				// Each value is read from obj1 by property name through
				// CommonX.ReturnPropertyResult; if AddField reports false, the method returns
				// false before any SQL runs.
				if (!sqlB.AddField( arr[i].Trim() , CommonX.ReturnPropertyResult(obj1 , arr[i].Trim()) )) return false;
			}


			sqlB.SetUpdateWhere( "订单票ID" , obj1.订单票ID );

			string sql = sqlB.GetSql_Update();
			
			return dbFunction.ExecuteSQL(sql);

        }

        #endregion Update


        #region Delete 

        public bool Delete(string str_订单票ID)
        {
            int id;
            // A non-numeric ID returns false without contacting the database, and only the parsed
            // integer is placed into the SQL text.
            if (!int.TryParse(str_订单票ID, out id)) return false;

            string sql = "delete Piao_In_Order ";

            sql += " where 订单票ID = " + id;

			return dbFunction.ExecuteSQL(sql);

        }

        #endregion Delete



        #region SelectAll
        /// <summary>
        /// 不带条件查询所有记录
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll()
        {
			string sql = "";
			sql += "select " + this.Field_Piao_In_Order_SelectAll;     
			sql += " from Piao_In_Order ";

			return dbFunction.GetDataSet(sql);
        }
        #endregion SelectAll

        #region SelectByID
        /// <summary>
        /// 根据ID查询，获取DataSet
        /// </summary>
        /// <param name="str_订单票ID">str_订单票ID</param>
        /// <returns>DataSet</returns>
        public DataSet SelectByID(string str_订单票ID)
        {
            int id;
            // Unlike Delete, a non-numeric ID yields null rather than false or an empty DataSet,
            // so callers must check for null.
            if (!int.TryParse(str_订单票ID, out id)) return null;

            string sql = "select " + this.Field_Piao_In_Order_SelectAll;
			sql +=" from Piao_In_Order where 订单票ID = " + id;

            return dbFunction.GetDataSet(sql);
        }
        #endregion SelectByID


        #region SelectByCond

        /// <summary>
        /// 根据用户提交的条件查询,获取DataSet
        /// </summary>
        /// <param name="cond">查询条件SQL部分（如：and calid = 7 and calname like '%可乐%'）</param>
        /// <returns>DataSet</returns>
        public DataSet SelectByCond(string cond)
        {
            string sql = "select " + this.Field_Piao_In_Order_SelectAll ;
			// Same convention as the other cond queries: cond is appended unchanged and must start
			// with "and", e.g. " and 状态=1"; an empty cond returns all rows.
			sql +=" from Piao_In_Order where 1=1 " + cond;

            return dbFunction.GetDataSet(sql);
        }
        #endregion SelectByCond

    }
}

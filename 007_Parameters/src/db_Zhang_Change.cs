/*
 * Reads and writes rows of the Zhang_Change table for o_Zhang_Change objects by building SQL text
 * and running it through dbFunction. Inserts and full updates add the same eight columns through
 * SqlBuilder, while the partial update takes a comma list of column names and reads each matching
 * property from the object. Delete and lookup by key parse the key string to an int first and stop
 * early when it does not parse. Condition queries put the caller's text after "where" unchanged,
 * and one of them joins Ticket, SP and TPTYPE.
 */
using Frame.Database;
using Frame;
using System;
using System.Data;

namespace Parameters
{
	public class db_Zhang_Change:Frame.Database.base_db
	{
		public db_Zhang_Change()
		{
      
		}


      


        #region Insert

        /// <summary>
        /// Writes eight columns and leaves out 转换帐ID, which the Update methods use as the row key;
        /// the result is whatever ExecuteSQL reports.
        /// </summary>
        public bool Insert(o_Zhang_Change obj1)
        {
            
            SqlBuilder p = new SqlBuilder();
            p.SetTableName("Zhang_Change");
			// Each if (true) block always runs, so every field is always added.
			if (true)
			{
				p.AddField("转换票ID", obj1.转换票ID);
			}
			if (true)
			{
				p.AddField("商品ID", obj1.商品ID);
			}
			if (true)
			{
				p.AddField("仓库ID", obj1.仓库ID);
			}
			if (true)
			{
				p.AddField("数量", obj1.数量);
			}
			if (true)
			{
				p.AddField("单价", obj1.单价);
			}
			if (true)
			{
				p.AddField("金额", obj1.金额);
			}
			if (true)
			{
				p.AddField("批号", obj1.批号);
			}
			if (true)
			{
				p.AddField("帐供应商ID", obj1.帐供应商ID);
			}

            string str = p.GetSql_Insert();
            return dbFunction.ExecuteSQL(str);

        }

        /// <summary>
        /// Same column set as the other Insert; autoID goes by ref to the ExecuteSQL overload, so
        /// that call can write a value back to the caller.
        /// </summary>
        public bool Insert(o_Zhang_Change obj1, ref int autoID)
        {
            SqlBuilder p = new SqlBuilder();
            p.SetTableName("Zhang_Change");
			if (true)
			{
				p.AddField("转换票ID", obj1.转换票ID);
			}
			if (true)
			{
				p.AddField("商品ID", obj1.商品ID);
			}
			if (true)
			{
				p.AddField("仓库ID", obj1.仓库ID);
			}
			if (true)
			{
				p.AddField("数量", obj1.数量);
			}
			if (true)
			{
				p.AddField("单价", obj1.单价);
			}
			if (true)
			{
				p.AddField("金额", obj1.金额);
			}
			if (true)
			{
				p.AddField("批号", obj1.批号);
			}
			if (true)
			{
				p.AddField("帐供应商ID", obj1.帐供应商ID);
			}

            string str = p.GetSql_Insert();
            return dbFunction.ExecuteSQL(str, ref autoID);

        }
        #endregion

        #region Update
        /// <summary>
        /// All eight columns are set, so each one of the row matched on 转换帐ID is overwritten with
        /// obj1's value.
        /// </summary>
        public bool Update(o_Zhang_Change obj1)
        {
            SqlBuilder p = new SqlBuilder();
            p.SetTableName("Zhang_Change");
			if (true)
			{
				p.AddField("转换票ID", obj1.转换票ID);
			}
			if (true)
			{
				p.AddField("商品ID", obj1.商品ID);
			}
			if (true)
			{
				p.AddField("仓库ID", obj1.仓库ID);
			}
			if (true)
			{
				p.AddField("数量", obj1.数量);
			}
			if (true)
			{
				p.AddField("单价", obj1.单价);
			}
			if (true)
			{
				p.AddField("金额", obj1.金额);
			}
			if (true)
			{
				p.AddField("批号", obj1.批号);
			}
			if (true)
			{
				p.AddField("帐供应商ID", obj1.帐供应商ID);
			}

            p.SetUpdateWhere("转换帐ID", obj1.转换帐ID);
            string str = p.GetSql_Update();
            return dbFunction.ExecuteSQL(str); 
        }
        /// <summary>
        /// For fieldList "数量, 单价", the names "数量" and " 单价" are trimmed, and each value is read
        /// from obj1 through ReturnPropertyResult.
        /// </summary>
        public bool Update(o_Zhang_Change obj1, string fieldList)
        {
            SqlBuilder p = new SqlBuilder();
            p.SetTableName("Zhang_Change");
            p.SetUpdateWhere("转换帐ID", obj1.转换帐ID);
            string[] field = fieldList.Split(new char[] { ',' });
            for (int i = 0; i < field.Length; i++)
            {
                // If AddField rejects any name, the method returns false before any SQL is built
                // or run.
                if (p.AddField(field[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, field[i].Trim())) == false)
                    return false;
            }
            string str = p.GetSql_Update();
            return dbFunction.ExecuteSQL(str);
        }
        #endregion

		#region Delete
		/// <summary>
		/// A key that is not an integer, e.g. "12a", returns false without touching the database;
		/// only the parsed int goes into the SQL text.
		/// </summary>
		public bool Delete(string str_转换帐ID)
		{
			string strSql="";
			int id_转换帐ID;
			if (!int.TryParse(str_转换帐ID, out id_转换帐ID))
				return false;

			strSql="delete from Zhang_Change";
			
			strSql+=" where 转换帐ID = "+id_转换帐ID;
			
			return dbFunction.ExecuteSQL(strSql);
		}
		#endregion

        #region SelectAll
		public System.Data.DataSet SelectAll()
		{
			string strSql="";

            strSql = "select * from Zhang_Change";
			
			
			return (System.Data.DataSet)dbFunction.GetDataSet(strSql);
		}
		#endregion

        #region SelectByID
        /// <summary>
        /// An unparsable key gives null rather than a DataSet, so callers have to handle null.
        /// </summary>
        public System.Data.DataSet SelectByID(string str_转换帐ID)
		{
			string strSql="select * from Zhang_Change";
			int id_转换帐ID;
			if (!int.TryParse(str_转换帐ID, out id_转换帐ID))
				return null;

			strSql+=" where 转换帐ID = "+id_转换帐ID;
			
			return (System.Data.DataSet)dbFunction.GetDataSet(strSql);
		}
        #endregion

        #region SelectByCond
        public System.Data.DataSet SelectByCond(string cond)
        {
            // cond must be a full SQL condition such as "仓库ID = 3"; an empty cond leaves a bare
            // "where".
            string strSql = "select * from Zhang_Change where " + cond;


            return (System.Data.DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion

        #region SelectCond
        /// <summary>
        /// Builds the same query as SelectByCond.
        /// </summary>
        public System.Data.DataSet SelectZhang_ByCond(string cond)
        {
            string strSql = "select * from Zhang_Change where " + cond;


            return (System.Data.DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion

        #region SelectCond
        public System.Data.DataSet SelectZhang_拆分合并信息(string cond)
        {
            string strSql = "select Zhang_Change.转换帐ID,Zhang_Change.转换票ID, Ticket.类型, Ticket.状态, Ticket.客户ID, SP.代码,T.名称, SP.条形码, Zhang_Change.仓库ID, Zhang_Change.数量, Zhang_Change.单价,Ticket.业务员ID, Ticket.制单人ID, Ticket.制单日期 ";
            // Each change row is joined to its ticket (转换票ID = 票ID), to its product (商品ID = SP.ID)
            // and to the TPTYPE row of 类型 7 whose 编码 equals the product's 分类电脑编码.
            strSql += " from Zhang_Change, Ticket, SP , TPTYPE T where T.类型 = 7 and SP.分类电脑编码=T.编码 and Zhang_Change.转换票ID = Ticket.票ID ";
            strSql += " and SP.ID =Zhang_Change.商品ID and @cond";
            // @cond is swapped in by plain string replacement, so cond becomes part of the SQL
            // text.
            strSql = strSql.Replace("@cond", cond);


            return (System.Data.DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion

        /// <summary>
        /// Returns the ticket's 客户ID column. It gives 0 for an unparsable key, a null DataSet or no
        /// matching ticket.
        /// </summary>
        public int Select_供应商ID(string str_转换票ID)
        {
            string strSql = "";
            int id_转换票ID;
            if (!int.TryParse(str_转换票ID, out id_转换票ID))
                return 0;

            strSql = "select * from Ticket ";
            strSql += " where 票ID = @转换票ID";
            strSql = strSql.Replace("@转换票ID", id_转换票ID.ToString());
            System.Data.DataSet ds = (System.Data.DataSet)dbFunction.GetDataSet(strSql);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return 0;
            return Frame.DataType.int_from_obj(ds.Tables[0].Rows[0]["客户ID"]);
        }
        #region SelectCond
        public System.Data.DataSet SelectZhang明细_ByCond(string cond)
        {
            // Reads Zhang_Change_Det, not Zhang_Change, with the same raw condition handling.
            string strSql = "select * from Zhang_Change_Det where " + cond;


            return (System.Data.DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion
    }

}

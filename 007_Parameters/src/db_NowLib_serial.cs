using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
	/// <summary>
	/// This class is used to process the data access of table 序列号管理
	/// </summary>
	public class db_NowLib_serial : base_db
	{
		/// <summary>
		/// Initializes a new instance of the db_NowLib_serial class.
		/// </summary>
		public db_NowLib_serial() : base()
		{
		}

        public DataSet query_序列号管理(string top, string cond)
        {
            string str_SQL = "SELECT {top} *  FROM 序列号管理 WHERE  {cond}";
            str_SQL = str_SQL.Replace("{top}", top);
            str_SQL = str_SQL.Replace("{cond}", cond);
            return (dbFunction as DBConnect).GetDataSet(str_SQL);
        }

        public decimal Select_商品序列号数(string str_商品ID)
        {
          
                string str_SQL = @"select count(*) as 'count'  from 序列号管理 where 状态=1 and 商品ID={0}";
            str_SQL = str_SQL.Replace("{0}", str_商品ID);
            DataSet ds = (dbFunction as DBConnect).GetDataSet(str_SQL);
            
                if (ds!=null)
                {
                    return Frame.DataType.decimal_from_obj(ds.Tables[0].Rows[0][0]);

                }
                else
                {
                    return 0;
                }

               
        }

        #region update

        /// <summary>
		/// 根据 物料ID 从原材料库存表中更新最近的单价
		/// </summary>
		/// <returns></returns>
		public bool update进价from库存()
		{
			
			string str_SQL = @"UPDATE [序列号管理] SET 进价  = ( select top 1 原价 from 库存 where 仓库ID = 序列号管理.仓库ID 
   and 商品ID = 序列号管理.商品ID order by 日期 desc ) where (SELECT count(*) as opy FROM 库存 
    where 仓库ID = 序列号管理.仓库ID and 商品ID = 序列号管理.商品ID) >0";
			return (dbFunction as DBConnect).ExecuteSQL(str_SQL);
		}
    
        #endregion

        #region Insert

				/// <summary>
		/// Insert a row data into table [序列号管理].
		/// [Parameters]
		/// 		param[0]: 序列号
		///		param[1]: 商品ID
		///		param[2]: 仓库ID
		///		param[3]: 状态
		///		param[4]: 进价
		///		param[5]: 备注
		/// </summary>
		/// <param name="obj1">A o_NowLib_serial object stored the information will be inserted</param>
		/// <returns>True for success, otherwise for False</returns>
		public bool Insert(o_NowLib_serial obj1)
		{
			SqlBuilder sqlBuilder = new SqlBuilder();

			sqlBuilder.SetTableName("序列号管理");
			sqlBuilder.AddField("序列号", obj1.序列号);
			sqlBuilder.AddField("商品ID", obj1.商品ID);
			sqlBuilder.AddField("仓库ID", obj1.仓库ID);
			sqlBuilder.AddField("状态", obj1.状态);
			sqlBuilder.AddField("进价", obj1.进价);
			sqlBuilder.AddField("备注", obj1.备注);

			string sqlSentence = sqlBuilder.GetSql_Insert();
			return (dbFunction as DBConnect).ExecuteSQL(sqlSentence);
		}

		/// <summary>
		/// Get sql sentence for inserting a row data into table [序列号管理].
		/// [Parameters]
		/// 		param[0]: 序列号
		///		param[1]: 商品ID
		///		param[2]: 仓库ID
		///		param[3]: 状态
		///		param[4]: 进价
		///		param[5]: 备注
		/// </summary>
		/// <param name="obj1">A o_NowLib_serial object stored the information will be inserted</param>
		/// <returns>Sql insert sentence</returns>
		public string GetSQL_Insert(o_NowLib_serial obj1)
		{
			SqlBuilder sqlBuilder = new SqlBuilder();

			sqlBuilder.SetTableName("序列号管理");
			sqlBuilder.AddField("序列号", obj1.序列号);
			sqlBuilder.AddField("商品ID", obj1.商品ID);
			sqlBuilder.AddField("仓库ID", obj1.仓库ID);
			sqlBuilder.AddField("状态", obj1.状态);
			sqlBuilder.AddField("进价", obj1.进价);
			sqlBuilder.AddField("备注", obj1.备注);

			return sqlBuilder.GetSql_Insert();
		}
	
		/// <summary>
		/// Insert a row data into table [序列号管理] with a autoID return
		/// </summary>
		/// <param name="obj1">A o_NowLib_serial object stored the information will be inserted</param>
		/// <param name="autoID">A id automatically assigned</param>
		/// <returns>True for success, otherwise for False</returns>
		public bool Insert(o_NowLib_serial obj1, ref int autoID)
		{
			SqlBuilder sqlBuilder = new SqlBuilder();

			sqlBuilder.SetTableName("序列号管理");
			sqlBuilder.AddField("序列号", obj1.序列号);
			sqlBuilder.AddField("商品ID", obj1.商品ID);
			sqlBuilder.AddField("仓库ID", obj1.仓库ID);
			sqlBuilder.AddField("状态", obj1.状态);
			sqlBuilder.AddField("进价", obj1.进价);
			sqlBuilder.AddField("备注", obj1.备注);

			string sqlSentence = sqlBuilder.GetSql_Insert();
			return (dbFunction as DBConnect).ExecuteSQL(sqlSentence, ref autoID);
		}
        #endregion
 
        #region Update

		/// <summary>
		/// Update the data in the template における sql statement.
		/// [Parameters]
		/// 		param[0]: 序列号
		///		param[1]: 商品ID
		///		param[2]: 仓库ID
		///		param[3]: 状态
		///		param[4]: 进价
		///		param[5]: 备注
		/// </summary>
		/// <param name="obj1">A o_NowLib_serial object stored the information will be updated</param>
		/// <returns>True for success, otherwise for False</returns>
		public bool Update(o_NowLib_serial obj1)
		{
			SqlBuilder sqlBuilder = new SqlBuilder();

			sqlBuilder.SetTableName("序列号管理");
			sqlBuilder.AddField("序列号", obj1.序列号);
			sqlBuilder.AddField("商品ID", obj1.商品ID);
			sqlBuilder.AddField("仓库ID", obj1.仓库ID);
			sqlBuilder.AddField("状态", obj1.状态);
			sqlBuilder.AddField("进价", obj1.进价);
			sqlBuilder.AddField("备注", obj1.备注);

			sqlBuilder.SetUpdateWhere("序列号", obj1.序列号);
			string sqlSentence = sqlBuilder.GetSql_Update();
			return (dbFunction as DBConnect).ExecuteSQL(sqlSentence);
		}

		/// <summary>
		/// Get sql for updating a data row in table [序列号管理].
		/// [Parameters]
		/// 		param[0]: 序列号
		///		param[1]: 商品ID
		///		param[2]: 仓库ID
		///		param[3]: 状态
		///		param[4]: 进价
		///		param[5]: 备注
		/// </summary>
		/// <param name="obj1">A o_NowLib_serial object stored the information will be updated</param>
		/// <returns>Sql update sentence</returns>
		public string GetSQL_Update(o_NowLib_serial obj1)
		{
			SqlBuilder sqlBuilder = new SqlBuilder();

			sqlBuilder.SetTableName("序列号管理");
			sqlBuilder.AddField("序列号", obj1.序列号);
			sqlBuilder.AddField("商品ID", obj1.商品ID);
			sqlBuilder.AddField("仓库ID", obj1.仓库ID);
			sqlBuilder.AddField("状态", obj1.状态);
			sqlBuilder.AddField("进价", obj1.进价);
			sqlBuilder.AddField("备注", obj1.备注);


			sqlBuilder.SetUpdateWhere("序列号", obj1.序列号);

			return sqlBuilder.GetSql_Update();

		}

		/// <summary>
		/// Update the data in the template における sql statement.
		/// </summary>
		/// <param name="obj1">A o_NowLib_serial object stored the information will be updated</param>
		/// <param name="fieldList">A field set for update</param>
		/// <returns>True for success, otherwise for False</returns>
		public bool Update(o_NowLib_serial obj1, string fieldList)
		{
			SqlBuilder sqlBuilder = new SqlBuilder();

			sqlBuilder.SetTableName("序列号管理");

			string[] fields = fieldList.Split(new char[] {','});
			for ( int i = 0; i < fields.Length; i++ )
			{
				if ( sqlBuilder.AddField(fields[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, fields[i].Trim())) == false )
					return false;
			}
			sqlBuilder.SetUpdateWhere("序列号", obj1.序列号);

			string sqlSentence = sqlBuilder.GetSql_Update();
			return (dbFunction as DBConnect).ExecuteSQL(sqlSentence);
		}
        #endregion

        #region Delete

        /// <summary>
        /// Delete the rows in table [序列号管理] by sql.
        /// </summary>
        /// <returns>True for success, otherwise for False</returns>
        public bool Delete(string str_序列号)
        {
            string str_SQL = "delete from 序列号管理";
            str_SQL = str_SQL + " where 序列号= " + str_序列号 + "" ;
            int rowCount = 0;
            bool result = (dbFunction as DBConnect).ExecuteSQL_GetRowCount(str_SQL, ref rowCount);
            if ( rowCount >= 1 )
                return result;
            else
                return false;
        }

        /// <summary>
        /// Delete the rows in table [序列号管理] by sql.
        /// </summary>
        /// <returns>True for success, otherwise for False</returns>
        public bool DeleteBy商品ID(string str_商品ID)
        {
            string str_SQL = @"delete from 序列号管理 where 商品ID= " + str_商品ID;

            return (dbFunction as DBConnect).ExecuteSQL(str_SQL);
        }

       
        /// <summary>
        /// Delete the data in the template における sql statement.
        /// </summary>
        /// <returns>Sql delete sentence</returns>
        public string GetSQL_Delete(string str_序列号)
        {
            string str_SQL = "delete from 序列号管理";
            str_SQL = str_SQL + " where 序列号= " + str_序列号 + "" ;
            return str_SQL;
        }
        #endregion

        /// <summary>
        /// Selects all rows of table [序列号管理]
        /// </summary>
        /// <returns>A data set</returns>
        public DataSet SelectAll()
        {
            string str_SQL = "select * from 序列号管理";
            str_SQL = str_SQL + " order by 序列号";

            return (dbFunction as DBConnect).GetDataSet(str_SQL);
        }

        /// <summary>
        /// Selects the rows of table [序列号管理] with the given 序列号
        /// </summary>
        /// <param name="str_序列号">序列号 of the rows to select</param>
        /// <returns>A data set</returns>
        public DataSet SelectByID(string str_序列号)
        {
            string str_SQL = "select * from 序列号管理";
            str_SQL = str_SQL + " where 序列号= " + str_序列号;
            return (dbFunction as DBConnect).GetDataSet(str_SQL);
        }

        /// <summary>
        /// Selects the rows of table [序列号管理] matching a condition
        /// </summary>
        /// <param name="cond">Condition for selecting data</param>
        /// <returns>A data set</returns>
        public DataSet SelectByCond(string cond)
        {
            string str_SQL = "select * from 序列号管理 where " + cond;
            return (dbFunction as DBConnect).GetDataSet(str_SQL);
        }
	}
}
